/*
 * Business layer for handover detail records: one lazily created instance passes adds and lookups
 * to a HandoverDetailDAL and shapes the query results. The two report methods clean the handover
 * id, query with a parameterized filter, store the row count and then call Utils.SetCountRow with
 * PayAmt as the amount column, keyed on DocNo or on PayName. The list method turns the first
 * returned table into entity objects.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 交班明细表
    /// </summary>
    public class HandoverDetailBLL
    {
        private static HandoverDetailBLL instance;
        private readonly HandoverDetailDAL dal = new HandoverDetailDAL();

        private HandoverDetailBLL() { }

        /// <summary>
        /// Builds the shared instance on the first call and returns that same object on later
        /// calls.
        /// </summary>
        public static HandoverDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new HandoverDetailBLL();
            }

            return instance;
        }

        /// <summary>
        /// 新增
        /// </summary>
        public DBSQLCommand Add(HandoverDetailMater model)
        {
            return dal.Add(model);
        }

        public ResultModel<DataSet> GetResultMoudle(string handoverId)
        {
            //替换特殊因特
            handoverId = Utils.ReplaceSQLiteCharacters(handoverId);

            ResultModel<DataSet> result = new ResultModel<DataSet>();

            string strWhere = string.Empty;

            // A null or empty id skips the query, so Data and TTLCount are never assigned on the
            // returned result.
            if (!string.IsNullOrEmpty(handoverId))
            {
                SQLiteParameter[] paras = 
                {
                    new SQLiteParameter("@handoverId",DbType.String,50)
                };
                paras[0].Value = handoverId;

                // The filter text starts with AND and binds the id through @handoverId instead of
                // splicing it into the SQL.
                result.Data = this.dal.GetList(" AND handoverId = @handoverId ", paras);

                // TTLCount is read before SetCountRow is called, so it holds the number of rows as
                // fetched.
                result.TTLCount = result.Data.Tables[0].Rows.Count;

                Utils.SetCountRow(int.MaxValue, 1, result.TTLCount, result.Data.Tables[0], null, "DocNo",
                    new string[] { "PayAmt" });
            }

            return result;
        }

        public ResultModel<DataSet> GetPayNameMoudle(string handoverId)
        {
            //替换特殊因特
            handoverId = Utils.ReplaceSQLiteCharacters(handoverId);

            ResultModel<DataSet> result = new ResultModel<DataSet>();

            string strWhere = string.Empty;

            if (!string.IsNullOrEmpty(handoverId))
            {
                SQLiteParameter[] paras =
                {
                    new SQLiteParameter("@handoverId",DbType.String,50)
                };
                paras[0].Value = handoverId;

                // Same flow as GetResultMoudle, but it queries GetPayNameList and hands PayName to
                // SetCountRow in place of DocNo.
                result.Data = this.dal.GetPayNameList(" AND handoverId = @handoverId ", paras);

                result.TTLCount = result.Data.Tables[0].Rows.Count;

                Utils.SetCountRow(int.MaxValue, 1, result.TTLCount, result.Data.Tables[0], null, "PayName",
                    new string[] { "PayAmt" });
            }

            return result;
        }

        /// <summary>
        /// 交接班详情回显
        /// </summary>
        /// <param name="strId"></param>
        /// <returns></returns>
        public DataSet GetHandoverDetailById(string strId)
        {
            return dal.GetHandoverDetailById(strId);
        }

        /// <summary>
        /// 根据单据ID查询其明细信息
        /// </summary>
        public List<HandoverDetailMater> GetHandDetailbyHandId(string strHandId)
        {
            // Stays null when the checks below fail, so callers must test for null rather than for
            // an empty list.
            List<HandoverDetailMater> LTHandDetail = null;

            DataSet ds = this.dal.GetHandDetailbyHandId(strHandId);

            if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null)
            {
                // Only the first table of the set is converted.
                DataTable dt = ds.Tables[0];
                LTHandDetail = this.dal.DataTableToList(dt);
            }
           
            return LTHandDetail;
        }
    }
}
