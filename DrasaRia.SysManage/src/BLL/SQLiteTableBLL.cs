/*
 * Reads the rows of a named table through SQLiteTableDAL and maps them to SQLiteTableMaster
 * objects, using a shared instance that is created on first use.
 */
using System.Collections.Generic;
using System.Data;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    public class SQLiteTableBLL
    {
        private static SQLiteTableBLL instance;
        private readonly SQLiteTableDAL dal = new SQLiteTableDAL();
        private SQLiteTableBLL()
        {
        }
        /// <summary>
        /// 单例获数据源取实例.
        /// </summary>
        /// <returns></returns>
        public static SQLiteTableBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SQLiteTableBLL();
            }

            return instance;
        }        
        /// <summary>
        /// 获得指定数据表和指定条件的数据列表
        /// </summary>
        /// <param name="strTabName"></param>
        /// <returns>List《SQLiteTableMaster》</returns>
        public List<SQLiteTableMaster> GetListByTabName(string strTabName)
        {
            // Only the first table of the DataSet is mapped; strTabName goes to the DAL unchanged,
            // and no row filter is added here.
            DataSet ds = dal.GetList(strTabName);
            return dal.DataTableToList(ds.Tables[0]);
        }
    }
}
