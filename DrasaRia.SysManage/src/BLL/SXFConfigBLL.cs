/*
 * Wraps one SXFConfigDAL in a lazily created shared instance, and turns its results into
 * ResultModel flags, single SXFConfigMaster records or lists of them. Lookups build a SQLite
 * string parameter and pass a where fragment beginning with AND to dal.GetList. The first table of
 * the returned DataSet is then converted through dal.DataTableToList.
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
    /// SXFConfig所有的业务逻辑操作
    /// </summary>
    public class SXFConfigBLL
    {
        /// <summary>
        /// 实例对象
        /// </summary>
        private static SXFConfigBLL instance = null;
        /// <summary>
        /// SXFConfig数据库操作对象
        /// </summary>
        private readonly SXFConfigDAL dal = new SXFConfigDAL();

        /// <summary>
        /// 构造函数
        /// </summary>
        private SXFConfigBLL()
        {

        }

        /// <summary>
        /// 获取SXFConfigBLL对象
        /// </summary>
        /// <returns></returns>
        public static SXFConfigBLL GetInstance()
        {
            // Created on the first call; every later call returns the same object, so all callers
            // share its single dal.
            if (instance == null)
            {
                instance = new SXFConfigBLL();
            }
            return instance;
        }

        /// <summary>
        /// 添加实体对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Add(SXFConfigMaster model)
        {
            var result = new ResultModel<string>();
            //数据保存

            var Flag = dal.Add(model);
            // Only the data layer's flag is copied; the result carries no message or data.
            result.IsSuccess = Flag;
            return result;
        }

        /// <summary>
        /// 修改SXFConfig
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(SXFConfigMaster model)
        {
            var result = new ResultModel<string>();
            //数据保存
            var opflag = dal.Update(model);
            result.IsSuccess = opflag;
            return result;
        }

        /// <summary>
        /// 删除SXFConfig
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool Delete(string Id)
        {
            // Unlike Add and Update, the raw bool from the data layer is returned without a
            // ResultModel wrapper.
            var opflag = dal.Delete(Id);
            return opflag;
        }

        /// <summary>
        /// 得到一个model对象。
        /// </summary>
        public SXFConfigMaster GetModel(string Id)
        {

            // Any exception from the query or from row mapping ends in the catch below and returns
            // null, the same value as "no such Id".
            try
            {
                SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id",System.Data.DbType.String,50)};
                parameter[0].Value = Id;

                // The fragment starts with AND, so it extends the condition dal.GetList builds; if
                // several rows match, only the first is returned.
                DataSet ds = dal.GetList(" AND Id=@Id", parameter);
                List<SXFConfigMaster> sxfconfigs = null;
                // Tables[0] is read before its null test, so a DataSet with no tables throws here,
                // and the catch turns that into null.
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    sxfconfigs = dal.DataTableToList(ds.Tables[0]);
                    if (sxfconfigs != null && sxfconfigs.Count > 0)
                    {
                        return sxfconfigs[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
            catch { return null; }
        }


        /// <summary>
        /// 得到所有
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }


        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<SXFConfigMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // No try/catch or row check here; exceptions from the query or from Tables[0] reach
            // the caller.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<SXFConfigMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through this class's DataTableToList, so a rowless page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得对象实体
        /// </summary>
        public List<SXFConfigMaster> DataTableToList(DataTable dt)
        {
            // A null or rowless table gives this empty list instead of null; otherwise the dal's
            // list replaces it.
            List<SXFConfigMaster> sxfconfigs = new List<SXFConfigMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                sxfconfigs = dal.DataTableToList(dt);
            }

            return sxfconfigs;
        }
    }
}
