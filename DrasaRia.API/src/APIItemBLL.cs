/*
 * Keeps one lazily created instance. It asks the data layer for a table's id and update-time rows,
 * then turns the first returned table into ItemDataSwap objects.
 */
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class APIItemBLL
    {
        private static APIItemBLL instance = null;
        private readonly APIItemDAL dal = new APIItemDAL();

        private APIItemBLL()
        {
        }

        public static APIItemBLL getInstance()
        {
            if (instance == null)
            {
                instance = new APIItemBLL();
            }
            return instance;
        }

        /// <summary>
        /// Passes tableName unchanged to the data layer, which quotes it, and maps only Tables[0]
        /// of the returned set.
        /// </summary>
        public List<ItemDataSwap> GetItemListByIdTime(string tableName)
        {
            System.Data.DataSet ds = this.dal.GetItemListByIdTime(tableName);          
            return dal.DataItemTableToList(ds.Tables[0]);
        }

    }
}
