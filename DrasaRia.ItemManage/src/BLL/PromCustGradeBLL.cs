/*
 * Business-layer access to member-grade discount promotion records through one lazily created
 * instance that wraps a PromCustGradeDAL. Add, Update and Delete only return the DBSQLCommand
 * built by the DAL without executing it, so the caller decides when and in which transaction the
 * commands run. Reads pass " AND" WHERE fragments with SQLite parameters to the DAL and map the
 * resulting tables to PromCustGradeMaster lists.
 */
using System;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 会员折扣活动表
    /// </summary>
    public  class PromCustGradeBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static PromCustGradeBLL instance =null;
        private readonly PromCustGradeDAL dal = new PromCustGradeDAL();

        private PromCustGradeBLL()
        {
        }

        public static PromCustGradeBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PromCustGradeBLL();
            }
            return instance;
        }

        #region 固定函数

        /// <summary>
        /// Nothing is written here; the returned command must be executed by the caller, for
        /// example in a batch with other commands.
        /// </summary>
        public DBSQLCommand Add(PromCustGradeMaster model)
        {
            return dal.Add(model);
        }


        public DBSQLCommand Update(PromCustGradeMaster model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// Like Add and Update, this only builds the delete command for the given Id.
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }


        /// <summary>
        /// Returns the first row mapped for the Id, or null when the DataSet is null, has no rows,
        /// or maps to an empty list.
        /// </summary>
        public PromCustGradeMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] { 
				new SQLiteParameter("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = " AND Id=@Id";
            DataSet ds = dal.GetList(strWhere, parameter);
            List<PromCustGradeMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = dal.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }


        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        #endregion

        #region "function"
        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获取一个对象实体列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<PromCustGradeMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Tables[0] is mapped directly, with no null or row-count guard.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<PromCustGradeMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Maps the page through this class's DataTableToList, so an empty page gives an empty
            // list.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 转换数据表为实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<PromCustGradeMaster> DataTableToList(DataTable dt)
        {
            // Starts from an empty list and calls the DAL mapper only when there are rows, so null
            // is never returned.
            List<PromCustGradeMaster> modelList = new List<PromCustGradeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion

     

    }
}
