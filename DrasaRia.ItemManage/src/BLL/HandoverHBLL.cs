/*
 * Business layer over HandoverHDAL for shift-handover records in the local SQLite store.
 * GetResultMoudle turns a filter model into a condition fragment plus parameters. It hands that
 * same pair to GetRecordCount and GetListByPage, so the total and the page are counted from the
 * same matches. The other methods forward to the DAL, wrap Add and Update results in ResultModel,
 * and map DataSets to HandoverHMaster lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.BLL
{
    public class HandoverHBLL
    {
        private static HandoverHBLL instance;
        private readonly HandoverHDAL dal = new HandoverHDAL();

        /// <summary>
        /// The constructor is private, so code outside the class obtains the object through
        /// GetInstance.
        /// </summary>
        private HandoverHBLL()
        {
        }

        /// <summary>
        /// Creates the instance on the first call; later calls return the same object.
        /// </summary>
        public static HandoverHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new HandoverHBLL();
            }

            return instance;
        }
        /// <summary>
        /// 交接班获取
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<HandoverHMaster>> GetResultMoudle(HandoverHMaster model, int pageSize, int pageIndex)
        {
            // The cleaned values are written back onto the caller's model, so the passed object is
            // changed. The LIKE patterns below declare ^ as their escape character.
            model.StaffName = Utils.ReplaceSQLiteCharacters(model.StaffName);
            model.StaffCode = Utils.ReplaceSQLiteCharacters(model.StaffCode);
            model.POSId = Utils.ReplaceSQLiteCharacters(model.POSId);
            
            string strWhere = string.Empty;
            List<SQLiteParameter> parms = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(model.StaffName))
            {
                // StaffName is matched as a substring against both StaffCode and StaffName. For
                // example, "li" becomes the pattern %li% and matches either column that contains
                // it.
                strWhere = @" and (StaffCode like @nameOrCode ESCAPE '^'  or StaffName like @nameOrCode ESCAPE '^') ";
                parms.Add(new SQLiteParameter("@nameOrCode", "%" + model.StaffName + "%"));
            }

            if (!string.IsNullOrEmpty(model.POSId))
            {
                // Each fragment begins with "and" and is appended in order, so any subset of the
                // filters can be combined.
                strWhere += " and POSId = @POSId  ";
                parms.Add(new SQLiteParameter("@POSId", model.POSId));
            }

            if (model.StartTime.HasValue)
            {
                // Both time bounds are inclusive.
                strWhere += " and PostingTime >= @StartTime ";
                parms.Add(new SQLiteParameter("@StartTime", model.StartTime));
            }

            if (model.EndTime.HasValue)
            {
                strWhere += " and PostingTime <= @EndTime ";
                parms.Add(new SQLiteParameter("@EndTime", model.EndTime));
            }

            // TTLCount is the count of every match, while Data holds only the requested page.
            ResultModel<List<HandoverHMaster>> result = new ResultModel<List<HandoverHMaster>>()
            {
                TTLCount = GetRecordCount(strWhere, parms.ToArray()),
                Data = GetInstance().GetListByPage(strWhere, parms.ToArray(), pageSize, pageIndex)
            };

            return result;
        }

        public ResultModel<string> Add(HandoverHMaster model)
        {
            var result = new ResultModel<string>();
            bool b = dal.Add(model);
            result.IsSuccess = b;
            return result;
        }

        public ResultModel<string> Update(HandoverHMaster model)
        {
            var result = new ResultModel<string>();
            bool b = dal.Update(model);
            result.IsSuccess = b;
            return result;
        }

        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }

        public HandoverHMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = { new SQLiteParameter("@Id", DbType.String, 50) };
            parameter[0].Value = Id;

            // Looks up by Id and returns the first mapped row, or null when nothing matches.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<HandoverHMaster> listData = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                listData = dal.DataTableToList(ds.Tables[0]);
                if (listData != null && listData.Count > 0)
                {
                    return listData[0];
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

        #region BasicMethod
        /// <summary>
        /// 获到List
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// 通过条件获取头档List
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter">参数</param>
        /// <returns>List结果</returns>
        public List<HandoverHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Unlike GetListByPage, this passes the table straight to the DAL mapper, skipping the
            // null and empty checks in DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
        }

        public List<HandoverHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 转换Datatable成List
        /// </summary>
        /// <param name="dt">源码Datatable</param>
        /// <returns>返回List</returns>
        public List<HandoverHMaster> DataTableToList(DataTable dt)
        {
            List<HandoverHMaster> modelList = new List<HandoverHMaster>();
            // Returns an empty list, not null, when the table is null or has no rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        #endregion  BasicMethod
    }
}
