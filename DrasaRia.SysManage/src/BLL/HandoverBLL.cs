/*
 * Provides the business layer for shift handover records, sitting between callers and one
 * HandoverHDAL instance that does all database work. The search methods turn filter values into a
 * SQL fragment plus a matching SQLiteParameter list, and hand the same pair to both the count
 * query and the paged query so totals and pages agree. Lookups by id or POS turn the returned
 * DataSet into HandoverHMaster entities and return the first one or null. SubmitHandover refuses a
 * shift already marked handed over, adds payment details into business income, and writes the
 * update inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.DAL;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    public class HandoverHBLL
    {
        /// <summary>
        /// Lazily created shared instance; because the constructor is private, GetInstance is the
        /// only way callers obtain this class.
        /// </summary>
        private static HandoverHBLL instance;
        /// <summary>
        /// Every method in the class goes through this one DAL object.
        /// </summary>
        private readonly HandoverHDAL dal = new HandoverHDAL();
        private HandoverHBLL()
        { }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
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
        /// Builds the filtered, paged handover grid. The dbStr value is passed to the count, page
        /// and totals queries, so all three read from the same database.
        /// </summary>
        public ResultModel<DataSet> GetResultMoudle(HandoverHMaster model, int pageSize, int pageIndex, bool unOverStatus,string dbStr)
        {
            // The like clauses below declare '^' as their escape character, so whatever this
            // replacement inserts to neutralise wildcards must use that same character.
            model.StaffName = Utils.ReplaceSQLiteCharacters(model.StaffName);
            model.StaffCode = Utils.ReplaceSQLiteCharacters(model.StaffCode);
            model.POSId = Utils.ReplaceSQLiteCharacters(model.POSId);
            string strWhere = string.Empty;
            List<SQLiteParameter> sqlParaList = new List<SQLiteParameter>();
            // The name box is matched against both StaffCode and StaffName, wrapped in % for a
            // substring match; for example, "01" finds a code containing 01 or a name containing
            // 01.
            if (!string.IsNullOrEmpty(model.StaffName))
            {
                // Each fragment begins with " and ", so the combined string is a run of
                // conjunctions that must follow an existing condition in the query it is appended
                // to.
                strWhere = " and (StaffCode like @nameOrCode ESCAPE '^'  or StaffName like @nameOrCode ESCAPE '^') ";
                sqlParaList.Add(new SQLiteParameter("@nameOrCode", "%" + model.StaffName + "%"));
            }
            if (!string.IsNullOrEmpty(model.POSId))
            {
                strWhere += " and ( POSId  like @POSId  ESCAPE '^')";
                sqlParaList.Add(new SQLiteParameter("@POSId", "%" + model.POSId + "%"));
            }
            // date(HandoverDate) drops the time part, so the range is inclusive by day: equal
            // start and end values select every handover on that day. SQLite compares the values
            // as text, so they must use the same YYYY-MM-DD form that date() produces.
            if (model.StartTime != null && !string.IsNullOrEmpty(model.StartTime))
            {
                strWhere += " and date(HandoverDate) >= @StartTime  ";
                sqlParaList.Add(new SQLiteParameter("@StartTime", model.StartTime));
            }
            if (model.EndTime != null && !string.IsNullOrEmpty(model.EndTime))
            {
                strWhere += " and date(HandoverDate) <= @EndTime  ";
                sqlParaList.Add(new SQLiteParameter("@EndTime", model.EndTime));
            }

            // ifnull maps a null HandoverDate to 0, so only shifts with no handover date (or a
            // stored 0) remain. Combined with a start or end time this yields no rows, because
            // date() of null is null and the comparison fails.
            if (unOverStatus)
            {
                strWhere += " and ifnull(HandoverDate,0)=0 ";
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // ToArray is called once per query, giving each call its own array that holds the same
            // parameter objects.
            result.TTLCount = GetRecordCount(strWhere, sqlParaList.ToArray(), dbStr);
            result.Data = dal.GetListByPage(strWhere, sqlParaList.ToArray(), pageSize, pageIndex, dbStr);
            // Stays null unless the totals query below runs, and SetCountRow receives it either
            // way.
            DataTable ttlCountDT = null;
            //当前页大于1且为最后一页时才加载合计数据
            if (pageSize * pageIndex >= result.TTLCount && pageIndex > 1)
            {
                // Runs only on a last page other than the first. With pageSize 20 and 45 records,
                // page 3 gives 60 >= 45 and loads totals, while page 2 gives 40 < 45 and does not.
                // Page 1 never loads totals, even when it is the only page.
                ttlCountDT = dal.GetTTLCountDT(strWhere, sqlParaList.ToArray(), dbStr);
            }
            // Passes the page position, total count, the page's table and the optional totals
            // table, together with HandoverCode and six amount column names; renaming any of these
            // columns in the DAL query means renaming them here too.
            Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, result.Data.Tables[0], ttlCountDT, "HandoverCode",new string[] {"TTLAmt","TTLFreeAmt","TTLRechargeAmt","TTLVoidAmt","TTLReturntAmt","TTLSalesAmt"});
            return result;
        }

        /// <summary>
        /// Unlike GetResultMoudle, this search takes no dbStr, so both queries use the DAL's
        /// default. It returns only the first table and never requests a totals table.
        /// </summary>
        public ResultModel<DataTable> GetResultTable(string txtBoxValue, string startTime, string endTime, int pageSize, int pageIndex)
        {
            txtBoxValue = Utils.ReplaceSQLiteCharacters(txtBoxValue);
            ResultModel<DataTable> result = new ResultModel<DataTable>();
            string strWhere = string.Empty;
            List<SQLiteParameter> sqlParaList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(txtBoxValue))
            {
                // One parameter is referenced three times, so the search text matches staff code,
                // staff name or handover code.
                strWhere = " and (StaffCode like @txtBoxValue ESCAPE '^'  or StaffName like @txtBoxValue ESCAPE '^' or HandoverCode like @txtBoxValue) ";
                sqlParaList.Add(new SQLiteParameter("@txtBoxValue", "%" + txtBoxValue + "%"));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                strWhere += " and date(HandoverDate) >= @StartTime ";
                sqlParaList.Add(new SQLiteParameter("@StartTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and date(HandoverDate) <= @EndTime ";
                sqlParaList.Add(new SQLiteParameter("@EndTime", endTime));
            }

            result.TTLCount = GetRecordCount(strWhere, sqlParaList.ToArray());
            result.Data = dal.GetListByPage(strWhere, sqlParaList.ToArray(), pageSize, pageIndex).Tables[0];
            return result;
        }

        /// <summary>
        /// Copies the DAL's boolean into IsSuccess; Data and ErrorMessage are left unset.
        /// </summary>
        public ResultModel<string> Add(HandoverHMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            bool tbool = dal.Add(model);
            result.IsSuccess = tbool;
            return result;
        }

        /// <summary>
        /// Forwards the handover id to the DAL and reports its boolean result as IsSuccess.
        /// </summary>
        public ResultModel<string> UpdateQxNum(string handoverId)
        {
            ResultModel<string> result = new ResultModel<string>();
            bool b = dal.UpdateQxNum(handoverId);
            result.IsSuccess = b;
            return result;
        }

        /// <summary>
        /// Returns the command the DAL builds instead of a result; SubmitHandover runs such a
        /// command through ExecuteSqlTran.
        /// </summary>
        public DBSQLCommand Update(HandoverHMaster model)
        {
            return dal.Update(model);
        }

        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }
        /// <summary>
        /// 获取数据集.
        /// </summary>
        /// <returns></returns>
        public HandoverHMaster GetModel(string Id)
        {
            // The id is bound as a string parameter with size 50, the same shape the POS and
            // handover-id lookups use.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@Id",DbType.String,50)
                };
            parameter[0].Value = Id;
            var ds = dal.GetList(" AND Id=@Id", parameter);
            List<HandoverHMaster> lstSaleH = null;
            // Returns null when the DataSet is null, the table has no rows, or conversion yields
            // an empty list; otherwise it returns the first row's entity.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lstSaleH = dal.DataTableToList(ds.Tables[0]);
                if (lstSaleH != null && lstSaleH.Count > 0)
                {
                    return lstSaleH[0];
                }
                return null;
            }
            return null;
        }
        /// <summary>
        ///  获取记录集
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter,string dbStr=null)
        {
            // A null dbStr is passed through unchanged, which is what GetResultTable relies on.
            return dal.GetRecordCount(strWhere, parameter, dbStr);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<HandoverHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {

            // Calls the DAL conversion directly, without the empty-table guard that
            // DataTableToList below applies.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public List<HandoverHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr = null)
        {
            // Goes through the local DataTableToList, so a page with no rows gives an empty list.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex, dbStr);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// DataTable 转换成 Ientity
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<HandoverHMaster> DataTableToList(DataTable dt)
        {
            // Starts as an empty list, so a null or rowless table yields an empty list and the DAL
            // conversion is skipped.
            List<HandoverHMaster> list = new List<HandoverHMaster>(); ;
            if (dt != null && dt.Rows.Count > 0)
            {
                list= dal.DataTableToList(dt);
            }
            return list;
        }


        /// <summary>
        /// 判断本次登录时是否需要强制交班
        /// 1.若有未交班记录，则强制交班
        /// 2.反之，若没有未交班记录，则登录成功
        /// </summary>
        /// <returns></returns>
        public bool GetHandOverStatus(string POSId)
        {
            // Any unhanded record for this POS returns false, which means a handover is required;
            // a count of zero returns true.
            if (dal.GetUnhandOverCount(POSId) > 0)
            {
                return false;
            }
            return true;
        }

        public HandoverHMaster GetModelByPOSId(string POSId)
        {
            // Status 0 marks an open shift on the given POS. If several match, the first row the
            // query returns is used.
            string strWhere = " AND Status = 0 AND POSId = @POSId ";
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                        new SQLiteParameter("@POSId",DbType.String,50)
                    };
            parameter[0].Value = POSId;
            List<HandoverHMaster> handList = GetModelList(strWhere, parameter);
            if (handList != null && handList.Count > 0)
            {
                return handList[0];
            }
            return null;
        }

        public HandoverHMaster GetModelByHandoverId(string handoverId)
        {
            // Looks up the record by primary id; SubmitHandover uses it to re-read the stored
            // status before writing.
            string strWhere = "  AND id = @handoverId ";
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                        new SQLiteParameter("@handoverId",DbType.String,50)
                    };
            parameter[0].Value = handoverId;
            List<HandoverHMaster> handList = GetModelList(strWhere, parameter);
            if (handList != null && handList.Count > 0)
            {
                return handList[0];
            }
            return null;
        }

        /// <summary>
        /// 获取交班时，不同的付款方式的大金额 根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLSalesPayByHandoverId(string HandoverId)
        {
            return dal.GetTTLSalesPayByHandoverId(HandoverId);
        }
        /// <summary>
        /// 获取交班时，不同终端的 付款明细 根据pos终端号
        /// </summary>
        /// <param name="POSId"></param>
        /// <param name="startTime"></param>
        /// <returns></returns>
        public DataSet GetSalesPayDetailByPOSId(string POSId, DateTime startTime)
        {
            return dal.GetSalesPayDetailByPOSId(POSId, startTime);
        }
        /// <summary>
        /// 获取交班时，不同交班的 付款明细 根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetSalesPayDetailByHandoverId(string HandoverId)
        {
            return dal.GetSalesPayDetailByHandoverId(HandoverId);
        }

        /// <summary>
        /// 交班提交
        /// </summary>
        /// <param name="objHandoverH"></param>
        /// <param name="lstDetail"></param>
        /// <param name="lstNoYYSS"></param>
        /// <returns></returns>
        public ResultModel<string> SubmitHandover(HandoverHMaster objHandoverH, List<HandoverDetailMater> lstDetail,List<string> lstNoYYSS)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Returns early with only ErrorMessage set; IsSuccess is not assigned on this path.
            if (objHandoverH == null)
            {
                result.ErrorMessage = "交班数据为空";
                return result;
            }

            // Re-reads the stored record, so a second submission for the same shift is refused
            // once its Status is 1. If no stored record is found, the submission proceeds.
            var tempHandH = GetModelByHandoverId(objHandoverH.Id);
            if (tempHandH != null && tempHandH.Status == 1)
            {
                result.ErrorMessage = "已交班，无须重复交班.";
                return result;
            }

            // Adds to the existing ttlBusinessIn without resetting it, so any value the caller
            // already set is carried forward.
            if (lstDetail != null)
            {
                foreach (var detail in lstDetail)
                {
                    // The comparison ignores case, so "tu" and "cp" are excluded the same way as
                    // "TU" and "CP".
                    if (string.Compare(detail.DocType, "TU", true) != 0 && string.Compare(detail.DocType, "CP", true) != 0)
                    {
                        //不是电子现金券并且不是优惠券因为没有成本收入、所以不会构成利润
                        //指定支付不计入成本收入

                        if (lstNoYYSS != null && lstNoYYSS.Count > 0)
                        {
                            // Example: details of 100 with an ordinary pay code, 50 with a code
                            // listed in lstNoYYSS, and 30 of type TU raise ttlBusinessIn by 100.
                            // An empty or null list excludes no pay codes.
                            if (!lstNoYYSS.Contains(detail.PayCode))
                            {
                                objHandoverH.ttlBusinessIn += DataParse.GetDecimal(detail.PayAmt);
                            }
                        }
                        else {
                            objHandoverH.ttlBusinessIn += DataParse.GetDecimal(detail.PayAmt);
                        }
                    }                

                }
            }

            // Only the header update is queued here; the list form lets it run through the same
            // transactional ExecuteSqlTran path.
            List<DBSQLCommand> lstSQLCommand = new List<DBSQLCommand>();
            lstSQLCommand.Add(dal.Update(objHandoverH));
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLCommand);
            // HandoverCode is returned whether or not the transaction succeeded, so callers should
            // check IsSuccess first.
            result.Data = objHandoverH.HandoverCode;
            return result;
        }

        /// <summary>
        /// 获取交班时，充值款 根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLRechargePayByHandoverId(string HandoverId, string StoreId)
        {
            return dal.GetTTLRechargePayByHandoverId(HandoverId, StoreId);
        }
        /// <summary>
        /// 获取退款金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public decimal GetCustReturnAmt(string HandoverId)
        {
            // Reads RechargeAmt from the first row of the first table, so the DAL query must
            // always return at least one row.
            return DataParse.GetDecimal(dal.GetCustReturnAmt(HandoverId).Tables[0].Rows[0]["RechargeAmt"]);
        }

        /// <summary>
        /// 获取交班时，支付的充值 根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetCustProAmt(string HandoverId)
        {
            return dal.GetCustProAmt(HandoverId);
        }

        /// <summary>
        /// 获取交班时，合计金额收款
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetlblTTLInAmtId(string HandoverId)
        {
            return dal.GetlblTTLInAmtId(HandoverId);
        }
        /// <summary>
        /// 获取团购券信息
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGbAmtId(string HandoverId)
        {
            return dal.GetTTLGbAmtId(HandoverId);
        }
        /// <summary>
        /// 获取预售商品信息
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLPrecpAmtId(string HandoverId)
        {
            return dal.GetTTLPrecpAmtId(HandoverId);
        }

        public DataSet GetTTLSZHKByHandoverId(string HandoverId)
        {
            return dal.GetTTLSZHKByHandoverId(HandoverId);
        }

        /// <summary>
        /// 获取交班时,退货的退货商品价格,退货数量以及退货金额 根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetItemTimesDataByHandoverId(string HandoverId)
        {
            return dal.GetItemTimesDataByHandoverId(HandoverId);
        }
        /// <summary>
        /// 优惠总额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public decimal GetSalesFreeAmtByHandoverId(string HandoverId)
        {
            return dal.GetSalesFreeAmtByHandoverId(HandoverId);
        }
        /// <summary>
        /// 优惠正交次数
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public decimal GetSalesFreeQtyByHandoverId(string HandoverId)
        {
            return dal.GetSalesFreeQtyByHandoverId(HandoverId);
        }

        /// <summary>
        /// 获取会员定金充值款  根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetCustZRechargeHandover(string HandoverId, string storeId)
        {
            return dal.GetCustZRechargeHandover(HandoverId, storeId);
        }

        /// <summary>
        /// 获取电子券支付金额 根据交班ID
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public decimal GetDQJPayActAmt(string HandoverId)
        {
            // Stays 0 when the DataSet, its tables or its rows are missing.
            decimal dqJPayAct;
            dqJPayAct = 0;
            DataSet DsDqJPayAct = dal.GetDQJPayActAmt(HandoverId);
            if (DsDqJPayAct != null && DsDqJPayAct.Tables != null && DsDqJPayAct.Tables[0] != null)
            {
                DataTable DtDqJPayAct = DsDqJPayAct.Tables[0];
                if (DtDqJPayAct.Rows.Count > 0)
                {
                    // Reads the third column by position, so the column order of the DAL query
                    // decides which value is used.
                    dqJPayAct = DataParse.GetDecimal(DtDqJPayAct.Rows[0][2].ToString());
                }
            }
            return dqJPayAct;
        }
    }

    /// <summary>
    /// Carries a single sales number string.
    /// </summary>
    public class HandoverSalesNoClass {

        public string SalesNo { get; set; }
    }
}
