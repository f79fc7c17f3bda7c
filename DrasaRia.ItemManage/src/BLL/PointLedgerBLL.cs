/*
 * Validation and querying for point ledger entries through one lazily created PointLedgerBLL that
 * wraps a PointLedgerDAL. AddDBCommand runs ModelVertify before asking the DAL for an insert
 * command and returns null when validation fails, so callers must check for null before queuing
 * the command in a transaction. Read methods build " AND" WHERE fragments with SQLite parameters
 * for the DAL. GetCustPointList composes optional filters, counts the matches, fetches an extra
 * totals table when on the last page, then appends ordering and paging before passing everything
 * to Utils.SetCountRow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TLog;


namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 积分流水表
    /// </summary>
    public  class PointLedgerBLL
    {
        /// <summary>
        /// Set on the first GetInstance call and shared afterwards.
        /// </summary>
        private static PointLedgerBLL instance =null;
        private readonly PointLedgerDAL dal = new PointLedgerDAL();

        private PointLedgerBLL()
        {
        }

        /// <summary>
        /// The checks run in a fixed order, and only the first failing one is reported. On failure
        /// it shows a message box to the user and writes an error log before returning false, so
        /// calling it has UI side effects.
        /// </summary>
        public bool ModelVertify(PointLedgerMaster model)
        {
            string strErrorInfo = string.Empty;
            bool isSuccess = true;

            if (string.IsNullOrEmpty(model.id))
            {
                strErrorInfo = "记录Id为空，请联系管理员!";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(model.storeId))
            {
                strErrorInfo = "商户Id为空，请联系管理员!";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(model.storeCode))
            {
                strErrorInfo = "无法获取店铺编号!";
                isSuccess = false;
            }
            else if(model.transDate==null)
            {
                strErrorInfo = "无法获取交易时间，请联系管理员!";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(model.pointType) || (model.pointType != "S" && model.pointType != "E" && model.pointType != "A" && model.pointType != "s" && model.pointType != "e" && model.pointType != "a"))
            {
                strErrorInfo = "交易类型错误!";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(model.custId))
            {
                strErrorInfo = "无法获取会员Id ,请联系管理员!";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(model.custCode))
            {
                strErrorInfo = "无法获取会员编号 ,请联系管理员!";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(model.custName))
            {
                strErrorInfo = "无法获取会员姓名 ,请联系管理员!";
                isSuccess = false;
            }

            // Reporting happens once, after the chain, with the message from whichever check
            // failed.
            if (isSuccess==false)
            {
                DrasaRiaMessageBox.ShowMsg(strErrorInfo);
                Log.SaveLogByError(string.Format("保存积分流水数据失败,失败信息:{0}",strErrorInfo));
            }
            return isSuccess;
        }

        public static PointLedgerBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PointLedgerBLL();
            }
            return instance;
        }

        #region 固定函数
        public DrasaRia.TData.DBSQLCommand AddDBCommand(PointLedgerMaster model)
        {
            // A null return means validation failed and the message was already shown; a non-null
            // return is an insert command that has not been executed.
            if (ModelVertify(model))
            {

            
                return dal.Add(model);
            }
            return null;
        }



        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }


        public PointLedgerMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] { 
				new SQLiteParameter("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = " AND Id=@Id";
            DataSet ds = dal.GetList(strWhere, parameter);
            List<PointLedgerMaster> lst = null;
            // Returns the first row mapped for the Id, or null when the DataSet is null, empty, or
            // maps to no entries.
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

        /// <summary>
        /// 赠送积分值
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public decimal GetPointValue(string salesId)
        {
            SQLiteParameter[] p =
               { 
              new SQLiteParameter("@TransId",DbType.String,50)
            };
            p[0].Value = salesId;
            var strWhere = " AND TransId=@TransId";
            var ds = dal.GetList(strWhere, p);

            // A value is returned only when exactly one ledger row has this TransId. Zero rows, or
            // two or more rows, both return 0.
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                return DataParse.GetDecimal(ds.Tables[0].Rows[0]["PointValue"]);
            }
            return 0;
        }

        /// <summary>
        /// 分页获取会员积分交易数据
        /// </summary>
        /// <param name="transCode"></param>
        ///  <param name="nameOrCode"></param>
        /// <param name="pointType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetCustPointList(string transCode, string nameOrCode, string pointType, string startTime, string endTime, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            var result = new ResultModel<DataSet>();
            var parms = new List<SQLiteParameter>();

            if (!string.IsNullOrEmpty(pointType))
            {
                // The point type is matched exactly, while the other text filters below use
                // substring matches.
                strWhere += " AND PointType = @pointType ";
                parms.Add(new SQLiteParameter("@pointType", pointType));
            }
            if (!string.IsNullOrEmpty(transCode))
            {
                strWhere += " AND (TransCode Like @transCode OR TransCode Like @transCode)";
                // The transaction code is wrapped in % for a substring match, without the ESCAPE
                // handling used elsewhere, so % or _ typed by the user act as wildcards.
                parms.Add(new SQLiteParameter("@transCode", "%" + transCode + "%"));
            }
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere += " AND (CustCode Like @nameOrCode OR CustName Like @nameOrCode)";
                parms.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                // date() reduces TransDate to its YYYY-MM-DD day, which is then compared as text,
                // so both bounds are inclusive whole days and must be given in that form.
                strWhere += " AND date(TransDate) >= @startTime ";
                parms.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere +=  " AND date(TransDate) <= @endTime ";
                parms.Add(new SQLiteParameter("@endTime", endTime));
            }
            // The count is taken before ordering and paging are appended, so it reflects all
            // matching rows.
            result.TTLCount = GetRecordCount(strWhere, parms.ToArray());
            DataTable dtTotal = null;
            // The totals table is fetched only past the first page, when this page reaches or
            // passes the last record. For example, with pageSize 20, 45 records and pageIndex 3,
            // 60 >= 45 holds, so it is fetched; at pageIndex 2, 40 < 45, so it is not.
            if (pageSize * pageIndex >= result.TTLCount && pageIndex > 1)
            {
                dtTotal = dal.GetListCount(strWhere.ToString(), parms.ToArray());
            }
            //分页
            if (SQLHelper.DBType == DBSQLType.SQLITE)
            {
                // Paging is appended directly to the WHERE text, newest first. For example,
                // pageSize 20 and pageIndex 3 give limit 20 offset 40, which is records 41 to 60.
                strWhere += string.Format(" Order By CreatedTime DESC limit {0} offset {1}", pageSize, (pageIndex - 1) * pageSize);
            }
            else if (SQLHelper.DBType == DBSQLType.SQLSERVER)
            {
                int sumResult = (pageIndex - 1) * pageSize;
                strWhere += " Order By CreatedTime DESC limit " + pageSize + " offset " + sumResult;
            }
            // The same parameter list serves both the count and the page, because the paging text
            // adds no new parameters.
            result.Data = GetList(strWhere, parms.ToArray());
            // The page table is handed on together with the optional totals table and the
            // TransCode and PointValue column names.
            Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, result.Data.Tables[0], dtTotal, "TransCode", "PointValue");
            return result;
        }
        /// <summary>
        /// 判断交易号是否存在
        /// </summary>
        /// <param name="transCode"></param>
        /// <returns></returns>
        public bool IsExistTransCode(string transCode)
        {
            return dal.IsExistTransCode(transCode);
        }

        /// <summary>
        /// 判断交易Id是否存在
        /// </summary>
        /// <param name="transId"></param>
        /// <returns></returns>
        public bool IsExistTransId(string transId)
        {
            return dal.IsExistTransId(transId);
        }

        /// <summary>
        /// 根据交易Id获取积分流水
        /// </summary>
        /// <param name="transId"></param>
        /// <returns></returns>
        public DataSet GetPointList(string transId)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] {
                new SQLiteParameter("@TransId",DbType.String,50)};
            parameter[0].Value = transId;
            string strWhere = " AND TransId= @TransId";
            // Rows come from the DAL's GetReturnVoidList query. When there are no rows, null is
            // returned instead of an empty DataSet.
            DataSet ds = dal.GetReturnVoidList(strWhere, parameter);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds;
            }
            return null;
        }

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
        public List<PointLedgerMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // The table is mapped without the emptiness guard that DataTableToList below applies.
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
        public List<PointLedgerMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 转换数据表为实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<PointLedgerMaster> DataTableToList(DataTable dt)
        {
            // Always returns a list; it stays empty when the table is null or has no rows.
            List<PointLedgerMaster> modelList = new List<PointLedgerMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion
    }
}
