/*
 * Business layer for per-store configuration records, reached through one StoreConfigDAL held by a
 * lazily created shared instance. GetModel looks a record up by its Id column and GetModelById by
 * its StoreId column. Each builds one string parameter, passes an AND fragment to dal.GetList and
 * returns the first mapped row or null. Update and UpdateLkL call different data-layer update
 * methods and both wrap the flag in a ResultModel.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.DAL;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// StoreConfig所有的业务逻辑操作
    /// </summary>
    public class StoreConfigBLL
    {
        /// <summary>
        /// 实例对象
        /// </summary>
        private static StoreConfigBLL instance = null;
        /// <summary>
        /// StoreConfig数据库操作对象
        /// </summary>
        private readonly StoreConfigDAL dal = new StoreConfigDAL();

        /// <summary>
        /// 构造函数
        /// </summary>
        private StoreConfigBLL()
        {

        }

        /// <summary>
        /// 获取StoreConfigBLL对象
        /// </summary>
        /// <returns></returns>
        public static StoreConfigBLL GetInstance()
        {
            // Created on the first call and returned on every later one, so all callers share one
            // dal.
            if (instance == null)
            {
                instance = new StoreConfigBLL();
            }
            return instance;
        }

        /// <summary>
        /// 修改StoreConfig
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(StoreConfigMaster model)
        {
            var result = new ResultModel<string>();
            //数据保存
            var opflag = dal.Update(model);
            // Only the success flag is set; the result carries no message.
            result.IsSuccess = opflag;
            return result;
        }


        /// <summary>
        /// 得到一个model对象。
        /// </summary>
        public StoreConfigMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id",System.Data.DbType.String,50)};
            parameter[0].Value = Id;

            // Several matching rows still yield only the first; no row gives null. Query errors
            // propagate, since there is no try/catch.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<StoreConfigMaster> storeconfigs = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                storeconfigs = dal.DataTableToList(ds.Tables[0]);
                if (storeconfigs != null && storeconfigs.Count > 0)
                {
                    return storeconfigs[0];
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the StoreId column rather than the record Id, so it finds a store's
        /// configuration from the store's key.
        /// </summary>
        public StoreConfigMaster GetModelById(string StoreId)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@StoreId",System.Data.DbType.String,50)};
            parameter[0].Value = StoreId;

            DataSet ds = dal.GetList(" AND StoreId=@StoreId", parameter);
            List<StoreConfigMaster> storeconfigs = null;
            // Tables[0] is read before its null test, so a DataSet with no tables throws here.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                storeconfigs = dal.DataTableToList(ds.Tables[0]);
                if (storeconfigs != null && storeconfigs.Count > 0)
                {
                    return storeconfigs[0];
                }
                else
                {
                    return null;
                }
            }

            return null;
        }
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        private List<StoreConfigMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Passes the first table to the dal with no row check, unlike DataTableToList below.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得对象实体
        /// </summary>
        private List<StoreConfigMaster> DataTableToList(DataTable dt)
        {
            // A null or rowless table yields this empty list instead of null.
            List<StoreConfigMaster> storeconfigs = new List<StoreConfigMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                storeconfigs = dal.DataTableToList(dt);
            }

            return storeconfigs;
        }
        #region 拉卡啦接口
        /// <summary>
        /// Saves through dal.UpdateStroeConfig instead of dal.Update, so the columns written may
        /// differ from those written by Update.
        /// </summary>
        public ResultModel<string> UpdateLkL(StoreConfigMaster model)
        {
            var result = new ResultModel<string>();
            //数据保存
            var opflag = dal.UpdateStroeConfig(model);
            result.IsSuccess = opflag;
            return result;
        }
        #endregion
    }
}
