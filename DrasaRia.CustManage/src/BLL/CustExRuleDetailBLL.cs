/*
 * Business layer for exchange-rule detail records. A lazily created singleton forwards adds,
 * updates, deletes and queries to one CustExRuleDetailDAL and turns DataSet rows into
 * CustExRuleDetailMaster models. Add and Update wrap the DAL's boolean in a ResultModel with no
 * checks. The lookups either build a parameterized Id filter or pass the caller's fragment
 * through.
 */
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.CustManage.BLL
{
    public class CustExRuleDetailBLL
    {
        private CustExRuleDetailBLL() { }

        /// <summary>
        /// Created on the first GetInstance call; every later call returns the same object and its
        /// DAL.
        /// </summary>
        private static CustExRuleDetailBLL instance;
        readonly CustExRuleDetailDAL dal = new CustExRuleDetailDAL();
        /// <summary>
        /// 获取单例
        /// </summary>
        /// <returns></returns>
        public static CustExRuleDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CustExRuleDetailBLL();
            }
            return instance;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(CustExRuleDetailMaster model)
        {
            // Only IsSuccess is filled from the DAL's result; there is no duplicate check before
            // the insert.
            ResultModel<string> resultM = new ResultModel<string>();
            bool ret = dal.Add(model);
            resultM.IsSuccess = ret;
            return resultM;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(CustExRuleDetailMaster model)
        {
            ResultModel<string> resultM = new ResultModel<string>();

            bool ret = dal.Update(model);
            resultM.IsSuccess = ret;

            return resultM;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public CustExRuleDetailMaster GetModel(string Id)
        {
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50)
                };
            parameters[0].Value = Id;
            // Returns the first record that matches the Id, or null when no row converts.
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);

            List<CustExRuleDetailMaster> custExDetailMaster = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                custExDetailMaster = dal.DataTableToList(ds.Tables[0]);
                if (custExDetailMaster != null && custExDetailMaster.Count > 0)
                {
                    return custExDetailMaster[0];
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获得兑换活动的数据列表
        /// </summary>
        public DataSet GetListForExItem(string strWhere)
        {
            // No parameters are passed, so strWhere must be a complete condition with no @
            // placeholders; the query goes through the DAL's GetListForDetail, not GetList.
            return dal.GetListForDetail(strWhere, null);
        }

        /// <summary>
        /// 获得数据列表记录数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CustExRuleDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Reads Tables[0] directly, without the null and empty check that DataTableToList
            // applies.
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CustExRuleDetailMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through DataTableToList, so an empty page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        public List<CustExRuleDetailMaster> DataTableToList(DataTable dt)
        {
            List<CustExRuleDetailMaster> models = new List<CustExRuleDetailMaster>();
            // A null or empty table gives an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                models = dal.DataTableToList(dt);
            }
            return models;
        }
    }
}
