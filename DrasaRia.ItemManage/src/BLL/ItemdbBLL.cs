/*
 * Lists ItemDB records. GetItemDBLists asks the shared ItemdbDAL for its list and converts the
 * first table, giving an empty list instead of null when that table is null or has no rows.
 */
using System.Collections.Generic;
using System.Data;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemdbBLL
    {
        /// <summary>
        /// The instance and DAL fields are public, so callers can read or replace them directly;
        /// getInstance fills instance only while it is null.
        /// </summary>
        public static ItemdbBLL instance;
        public readonly ItemdbDAL dal = new ItemdbDAL();
        public ItemdbBLL()
        { }

        public static ItemdbBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemdbBLL();
            }
            return instance;
        }

        /// <summary>
        /// DataTable转为List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ItemDBMaster> DataTableToList(DataTable dt)
        {
            List<ItemDBMaster> model = new List<ItemDBMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                model = dal.DataTableToList(dt);
            }
            return model;
        }

        /// <summary>
        /// 获取指定列表数据
        /// </summary>
        /// <returns></returns>
        public List<ItemDBMaster> GetItemDBLists()
        {
            DataSet ds = dal.GetItemDBList();
            return DataTableToList(ds.Tables[0]);
        }
    }
}
