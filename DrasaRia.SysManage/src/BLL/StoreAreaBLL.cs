/*
 * Returns one page of store areas through StoreAreaDAL, mapping the first result table to
 * StoreArea objects; callers reach the class through a shared instance created on first use.
 */
using System.Collections.Generic;
using System.Data;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    public class StoreAreaBLL
    {
        private static StoreAreaBLL instance;

        private readonly StoreAreaDAL dal = new StoreAreaDAL();

        private StoreAreaBLL()
        {
        }

        /// <summary>
        /// 单例获数据源取实例.
        /// </summary>
        /// <returns></returns>
        public static StoreAreaBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StoreAreaBLL();
            }
            return instance;
        }
        /// <summary>
        /// 获得指定数据表和指定条件的数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize">当前页面显示多少条数据</param>
        /// <param name="pageIndex"></param>
        public List<StoreArea> GetList(string strWhere, int pageSize, int pageIndex)
        {
            // Null is passed for the parameter array, so strWhere must carry any filter as plain
            // text and cannot rely on bound parameters.
            DataSet ds = dal.GetList(strWhere,null, pageSize, pageIndex);
            return dal.DataTableToList(ds.Tables[0]);
        }
    }
}
