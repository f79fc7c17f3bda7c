/*
 * Loads every ItemSimpleMaster row through ItemSimpleDAL with no filter and returns them as a
 * list, behind one lazily created instance.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemSimpleBLL
    {
        private static ItemSimpleBLL instance;
        private readonly ItemSimpleDAL dal = new ItemSimpleDAL();

        private ItemSimpleBLL() { }

        public static ItemSimpleBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ItemSimpleBLL();
            }
            return instance;
        }

        public List<ItemSimpleMaster> GetModelList()
        {
            List<ItemSimpleMaster> modelList = new List<ItemSimpleMaster>();
            // An empty WHERE fragment and null parameters ask the DAL for its unfiltered list.
            DataSet ds = dal.GetList(string.Empty, null);
            // When the DataSet is null the method returns an empty list rather than null.
            if (ds != null && ds.Tables[0] != null)
            {
                modelList = dal.DataTableToList(ds.Tables[0]);
            }
            return modelList;
        }

    }
}
