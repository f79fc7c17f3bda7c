/*
 * Provides settlement header records through one shared instance that delegates to a
 * VendorSettleHDAL. Add, Update, Delete and Take return DBSQLCommand objects for the caller to
 * run. The read methods convert the DAL's first result table into VendorSettleHMaster lists.
 * GetResultMoudle builds a parameterised filter from the search inputs and skips any input that is
 * empty or holds its sentinel value (0 for vendor and payment, -1 for status). It then uses that
 * one filter for both the total count and the requested page.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.DAL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace DrasaRia.StockManage.BLL
{
    public class VendorSettleHBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards, so every caller shares the
        /// same dal.
        /// </summary>
        private static VendorSettleHBLL instance;
        private readonly VendorSettleHDAL dal = new VendorSettleHDAL();

        private VendorSettleHBLL()
        {

        }
        public static VendorSettleHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new VendorSettleHBLL();
            }
            return instance;
        }

        public DBSQLCommand Add(VendorSettleHMaster model)
        {
            return dal.Add(model);
        }
        public DBSQLCommand Update(VendorSettleHMaster model)
        {
            return dal.Update(model);
        }
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }
        public VendorSettleHMaster GetModel(string Id)
        {
            // The id is bound as a 50-character string parameter and is never concatenated into
            // the SQL.
            SQLiteParameter[] parameter = new SQLiteParameter[] 
            {   
                    new SQLiteParameter("@Id", DbType.String,50)        
            };
            parameter[0].Value = Id;

            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<VendorSettleHMaster> modelList = null;
            // Returns null if the DataSet is null, if its first table is null or empty, or if
            // conversion yields nothing; otherwise only the first row is returned.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                modelList = dal.DataTableToList(ds.Tables[0]);
                if (modelList != null && modelList.Count > 0)
                {
                    return modelList[0];
                }
                return null;
            }
            return null;
        }
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        public List<VendorSettleHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // The table goes straight to the DAL converter without the empty-table check done in
            // DataTableToList below.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        public List<VendorSettleHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// A null or zero-row table yields a new empty list, so GetListByPage hands GetResultMoudle
        /// a list even when nothing matches.
        /// </summary>
        public List<VendorSettleHMaster> DataTableToList(DataTable dt)
        {
            List<VendorSettleHMaster> modelList = new List<VendorSettleHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        /// <summary>
        /// Take only builds a command; VendorSettleHCommBLL.Take puts it first in a batch with the
        /// detail updates.
        /// </summary>
        public DBSQLCommand Take(VendorSettleHMaster model)
        {
            return dal.Take(model);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="sdate"></param>
        /// <param name="edate"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<VendorSettleHMaster>> GetResultMoudle(string nameOrCode, string VendorId, string PayId, string Status,string sdate, string edate, int pageSize, int pageIndex)
        {
            // strWhere starts empty; the first condition assigns it and later conditions append to
            // it, each one beginning with "and".
            string strWhere = string.Empty;
            //过滤
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            VendorId = Utils.ReplaceSQLiteCharacters(VendorId);
            PayId = Utils.ReplaceSQLiteCharacters(PayId);
            Status = Utils.ReplaceSQLiteCharacters(Status);
            sdate = Utils.ReplaceSQLiteCharacters(sdate);
            edate = Utils.ReplaceSQLiteCharacters(edate);

            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            //模糊关键字 结款编码
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // ESCAPE '^' makes a ^ in the pattern mark the following % or _ as literal; the
                // value is wrapped in %, so "JK" matches any SettleNo that contains JK.
                strWhere = " and (SettleNo like @nameOrCode ESCAPE '^')  ";
                parameter.Add(new SQLiteParameter("@nameOrCode", string.Format("%{0}%", nameOrCode)));
            }
            //供应商
            if (!string.IsNullOrEmpty(VendorId) && VendorId != "0")
            {
                // A VendorId of "0" is treated like an empty one and adds no condition.
                strWhere += " and VendorId = @VendorId ";
                parameter.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            
            //支付方式
            if (!string.IsNullOrEmpty(PayId) && PayId != "0")
            {
                // A PayId of "0" is skipped the same way, so only a real payment id narrows the
                // result.
                strWhere += " and PayId = @PayId ";
                parameter.Add(new SQLiteParameter("@PayId", PayId));
            }
            //状态
            if (!string.IsNullOrEmpty(Status) && Status != "-1")
            {
                // A Status of "-1" adds no condition; any other non-empty value is matched against
                // ApprovedStatus.
                strWhere += " and ApprovedStatus = @Status ";
                parameter.Add(new SQLiteParameter("@Status", Status));
            }
            
            //时间
            if (!string.IsNullOrEmpty(sdate))
            {
                // Date() drops the time part of SettleDate, so both bounds compare whole days as
                // YYYY-MM-DD text and both are inclusive; sdate and edate must use that form to
                // compare correctly.
                strWhere += "  AND Date(SettleDate)>=@sdate";
                parameter.Add(new SQLiteParameter("@sdate", sdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                strWhere += "  AND Date(SettleDate)<=@edate";
                parameter.Add(new SQLiteParameter("@edate", edate));
            }
                // The count and the page use the same filter and parameters, so TTLCount is the
                // total across all pages and not the size of Data.
                return new ResultModel<List<VendorSettleHMaster>>()
            {
                TTLCount = GetRecordCount(strWhere, parameter.ToArray()),
                Data = VendorSettleHBLL.GetInstance().GetListByPage(strWhere, parameter.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 根据主键ID查询是否已结算
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetStatus(string id)
        {
            // Returns the DAL's integer status for the given header id, with no conversion here.
            return dal.GetStatus(id);
        }

    }
}
