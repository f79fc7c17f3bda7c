/*
 * Looks up one store account by store id: it builds a parameterised condition, reads the matching
 * rows through StoreAccountDAL, and returns the first mapped StoreAccountMaster or null.
 */
using System.Collections.Generic;
using System.Data;
using DrasaRia.SysManage.DAL;
using DrasaRia.TData;
using System.Data.SQLite;
using DrasaRia.SysManage.Entity;
namespace DrasaRia.SysManage.BLL
{
    public class StoreAccountBLL
    {
        private static StoreAccountBLL instance;

        private readonly StoreAccountDAL dal = new StoreAccountDAL();

        private StoreAccountBLL()
        {
        }

        /// <summary>
        /// 单例获数据源取实例.
        /// </summary>
        /// <returns></returns>
        public static StoreAccountBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StoreAccountBLL();
            }

            return instance;
        }

        /// <summary>
        /// 获得指定数据表和指定条件的门店账号
        /// </summary>
        /// <param name="strStoreId"></param>
        /// <returns></returns>
        public StoreAccountMaster GetModelById(string strStoreId)
        {
            // The id is bound as the @storeId string parameter (size 50) rather than spliced into
            // the condition text.
            SQLiteParameter[] parameter ={new SQLiteParameter("@storeId",DbType.String,50)}; 
            parameter[0].Value=strStoreId;
            DataSet ds = dal.GetList(" AND storeId = @storeId",parameter);

            List<StoreAccountMaster> lstStoreAccountMaster = null;

            // A missing DataSet, no rows, or an empty mapped list all give null; when several rows
            // match, only the first is returned, e.g. two rows for storeId 'S1' yield the one the
            // query returned first.
            if (null != ds && null != ds.Tables[0] && ds.Tables[0].Rows.Count > 0)
            {
                lstStoreAccountMaster = dal.DataTableToList(ds.Tables[0]);
                if (null != lstStoreAccountMaster && lstStoreAccountMaster.Count > 0)
                {
                    return lstStoreAccountMaster[0];
                }
                return null;
            }
            else
            {
                return null;
            }
        }
    }
}
