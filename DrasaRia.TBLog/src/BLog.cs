/*
 * A single shared object stores and reads the POS log records with parameterized SQL against the
 * helper that LogHelper returns at the moment of each call. Creating the instance makes sure the
 * current month's operation-log table exists. LogOperate and GetLogCoup find the table for a date
 * through OperateLogTable, which creates it when it is missing. Business orders are written with
 * the parameters built by OrderParams and read back by ToOrders, so both must follow the
 * POS_BusinessOrder column list. Most queries treat a null or empty filter argument as no filter
 * at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.TBLog
{
    /// <summary>
    /// 业务日志: business orders (POS_BusinessOrder), card-times deduction records (pos_ycDoc_log),
    /// kitchen print records (pos_print_log), operation log (pos_biz_operate_logMM, a table a month) and the last
    /// server date (POS_Log), all in the log database of LogHelper.
    /// </summary>
    public class BLog
    {
        static BLog instance;

        /// <summary>
        /// Creates the instance on the first call, which also runs the constructor's table check,
        /// so LogHelper must already return a working helper by then. Later calls return the same
        /// object.
        /// </summary>
        public static BLog GetInstance()
        {
            if (instance == null)
            {
                instance = new BLog();
            }
            return instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way to get an instance.
        /// </summary>
        private BLog()
        {
            OperateLogTable(DateTime.Now); // the month's table the uploader reads, there before the first operation is logged
        }

        /// <summary>
        /// Fetched again on every use instead of being kept in a field, so each statement runs on
        /// whatever helper LogHelper returns at that moment.
        /// </summary>
        private ISQLHelper Db
        {
            get { return LogHelper.GetInstance().GetSQLHelper(); }
        }

        /// <summary>
        /// A null value becomes DBNull.Value, so a null property or argument is stored as SQL NULL.
        /// </summary>
        private static SQLiteParameter P(string name, object value)
        {
            return new SQLiteParameter(name, value ?? DBNull.Value);
        }

        #region 业务订单

        /// <summary>
        /// 保存业务订单
        /// </summary>
        public void SaveBusinessOrder(BusinessOrder order)
        {
            // Binds all sixteen columns through OrderParams. A column added here needs a matching
            // parameter there and a matching read in ToOrders.
            Db.ExecuteNonQuery(@"INSERT INTO POS_BusinessOrder(Id,OrderId,OrderNo,OnlinePay,PayChannel,PayReturnNo,PayCode,PayName,OrderAmt,
                BusinessType,BusinessContent,PayInfo,BusinessStatus,OrderStatus,CreatedBy,CreatedTime)
                VALUES(@Id,@OrderId,@OrderNo,@OnlinePay,@PayChannel,@PayReturnNo,@PayCode,@PayName,@OrderAmt,
                @BusinessType,@BusinessContent,@PayInfo,@BusinessStatus,@OrderStatus,@CreatedBy,@CreatedTime)", OrderParams(order));
        }

        /// <summary>
        /// 按订单Id修改整条业务订单
        /// </summary>
        public void UpdateOrderByOrderId(BusinessOrder order)
        {
            // Rows are matched by OrderId, and every other column except Id is overwritten. Any
            // property left unset on order is stored as NULL, or as 0 for OrderAmt.
            Db.ExecuteNonQuery(@"UPDATE POS_BusinessOrder SET OrderNo=@OrderNo,OnlinePay=@OnlinePay,PayChannel=@PayChannel,PayReturnNo=@PayReturnNo,
                PayCode=@PayCode,PayName=@PayName,OrderAmt=@OrderAmt,BusinessType=@BusinessType,BusinessContent=@BusinessContent,PayInfo=@PayInfo,
                BusinessStatus=@BusinessStatus,OrderStatus=@OrderStatus,CreatedBy=@CreatedBy,CreatedTime=@CreatedTime WHERE OrderId=@OrderId", OrderParams(order));
        }

        /// <summary>
        /// Insert and update share this one array, so the parameter names must match both
        /// statements.
        /// </summary>
        private static SQLiteParameter[] OrderParams(BusinessOrder o)
        {
            return new SQLiteParameter[] { P("@Id", o.Id), P("@OrderId", o.OrderId), P("@OrderNo", o.OrderNo), P("@OnlinePay", o.OnlinePay),
                P("@PayChannel", o.PayChannel), P("@PayReturnNo", o.PayReturnNo), P("@PayCode", o.PayCode), P("@PayName", o.PayName),
                P("@OrderAmt", o.OrderAmt), P("@BusinessType", o.BusinessType), P("@BusinessContent", o.BusinessContent), P("@PayInfo", o.PayInfo),
                P("@BusinessStatus", o.BusinessStatus), P("@OrderStatus", o.OrderStatus), P("@CreatedBy", o.CreatedBy), P("@CreatedTime", o.CreatedTime) };
        }

        /// <summary>
        /// Deletes every row that has this OrderId. It does nothing if no row matches.
        /// </summary>
        public void DeleteOrderByOrderId(string orderId)
        {
            Db.ExecuteNonQuery("DELETE FROM POS_BusinessOrder WHERE OrderId=@OrderId", new[] { P("@OrderId", orderId) });
        }

        /// <summary>
        /// 删除业务流水: the order whose order id or order number is the given id
        /// </summary>
        public void DeleteOrderByOrderIdExtend(string orderId)
        {
            // The single parameter is compared with both columns. If the id is "A1", a row whose
            // OrderId is "A1" and another row whose OrderNo is "A1" are both deleted.
            Db.ExecuteNonQuery("DELETE FROM POS_BusinessOrder WHERE OrderId=@OrderId OR OrderNo=@OrderId", new[] { P("@OrderId", orderId) });
        }

        public void DeleteOrderByOrderNo(string orderNo)
        {
            Db.ExecuteNonQuery("DELETE FROM POS_BusinessOrder WHERE OrderNo=@OrderNo", new[] { P("@OrderNo", orderNo) });
        }

        /// <summary>
        /// Sets the pay status (0 unpaid, 1 paid) on every row with data.OrderId.
        /// </summary>
        public void UpdateBStatusByOrderId(TransferData data)
        {
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET BusinessStatus=@Status WHERE OrderId=@OrderId",
                new[] { P("@Status", data.BusinessStatus), P("@OrderId", data.OrderId) });
        }

        /// <summary>
        /// Sets the business status (0 not finished, 1 finished) on every row with data.OrderId.
        /// </summary>
        public void UpdateOStatusByOrderId(TransferData data)
        {
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET OrderStatus=@Status WHERE OrderId=@OrderId",
                new[] { P("@Status", data.OrderStatus), P("@OrderId", data.OrderId) });
        }

        public void UpdateChannelByOrderId(TransferData data)
        {
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET PayChannel=@PayChannel WHERE OrderId=@OrderId",
                new[] { P("@PayChannel", data.PayChannel), P("@OrderId", data.OrderId) });
        }

        /// <summary>
        /// 断网支付: the order saved under order number orderNo gets the payment order id and channel
        /// </summary>
        public void UpdateByOrderId(string orderId, string payChannel, string orderNo)
        {
            // The row is found by OrderNo because OrderId is the value being written here.
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET OrderId=@OrderId,PayChannel=@PayChannel WHERE OrderNo=@OrderNo",
                new[] { P("@OrderId", orderId), P("@PayChannel", payChannel), P("@OrderNo", orderNo) });
        }

        /// <summary>
        /// 断网支付: the third-party order id becomes the order's PayReturnNo
        /// </summary>
        public void UpdateByOrderIdExend(string threeOrderId, string payChannel, string orderNo)
        {
            // OrderId is left as it is; only the return number and the channel change.
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET PayReturnNo=@PayReturnNo,PayChannel=@PayChannel WHERE OrderNo=@OrderNo",
                new[] { P("@PayReturnNo", threeOrderId), P("@PayChannel", payChannel), P("@OrderNo", orderNo) });
        }

        public void UpdateYuByOrderId(string threeOrderId, string orderNo)
        {
            // Does the same as UpdateByOrderIdExend but leaves PayChannel unchanged.
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET PayReturnNo=@PayReturnNo WHERE OrderNo=@OrderNo",
                new[] { P("@PayReturnNo", threeOrderId), P("@OrderNo", orderNo) });
        }

        /// <summary>
        /// 断网支付: pay time goes into CreatedTime and the customer's pay code into CreatedBy, where
        /// the replacement of the order reads them back
        /// </summary>
        public void UpdateByOrderIdPayTime(string payTime, string payChannel, string orderNo, string payAuthCode)
        {
            // payTime is stored exactly as given. The date filter in GetBusinessOrder only matches
            // when the value starts with yyyy-MM-dd.
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET CreatedTime=@PayTime,PayChannel=@PayChannel,CreatedBy=@PayAuthCode WHERE OrderNo=@OrderNo",
                new[] { P("@PayTime", payTime), P("@PayChannel", payChannel), P("@PayAuthCode", payAuthCode), P("@OrderNo", orderNo) });
        }

        public void UpdateByOrder(string orderId, string payChannel, string payReturnNo, string payTime, string payAuthCode, string orderNo, string payCode)
        {
            // Sets the fields of UpdateByOrderId, UpdateByOrderIdExend and UpdateByOrderIdPayTime,
            // plus PayCode, in one statement keyed by OrderNo.
            Db.ExecuteNonQuery(@"UPDATE POS_BusinessOrder SET OrderId=@OrderId,PayChannel=@PayChannel,PayReturnNo=@PayReturnNo,CreatedTime=@PayTime,
                CreatedBy=@PayAuthCode,PayCode=@PayCode WHERE OrderNo=@OrderNo",
                new[] { P("@OrderId", orderId), P("@PayChannel", payChannel), P("@PayReturnNo", payReturnNo), P("@PayTime", payTime),
                    P("@PayAuthCode", payAuthCode), P("@PayCode", payCode), P("@OrderNo", orderNo) });
        }

        public void UpdateByBusinessContent(string orderId, string businessContent)
        {
            // Keyed by OrderId, unlike the offline-pay updates above, which are keyed by OrderNo.
            Db.ExecuteNonQuery("UPDATE POS_BusinessOrder SET BusinessContent=@BusinessContent WHERE OrderId=@OrderId",
                new[] { P("@BusinessContent", businessContent), P("@OrderId", orderId) });
        }

        /// <summary>
        /// 未上传成功的断网订单数量 (offline payments and refunds)
        /// </summary>
        public int GetBusinessOrderCount()
        {
            // Counts Pay and Refund rows whatever their status, because a row stays in the table
            // until it is deleted.
            object countValue = Db.ExecuteScalar("SELECT COUNT(1) FROM POS_BusinessOrder WHERE BusinessType IN ('Pay','Refund')");
            // A null or DBNull result from the helper is read as 0.
            return countValue == null || countValue == DBNull.Value ? 0 : Convert.ToInt32(countValue);
        }

        /// <summary>
        /// 业务订单分页: of one business type, narrowed to one order when orderId is given, newest first
        /// </summary>
        public ResultModel<List<BusinessOrder>> GetBusinessOrders(string orderId, string businessType, int pageSize, int pageIndex)
        {
            // A null or empty orderId makes the OR true for every row, so only the business type
            // filters. Count and page share this clause, so TTLCount describes the same set that
            // is paged.
            string where = " WHERE BusinessType=@BusinessType AND (@OrderId IS NULL OR @OrderId='' OR OrderId=@OrderId) ";
            ResultModel<List<BusinessOrder>> rm = new ResultModel<List<BusinessOrder>>();
            rm.TTLCount = Convert.ToInt32(Db.ExecuteScalar("SELECT COUNT(1) FROM POS_BusinessOrder" + where,
                new[] { P("@BusinessType", businessType), P("@OrderId", orderId) }));
            // pageIndex starts at 1. With pageSize 20 and pageIndex 3 the offset is 40, so rows 41
            // to 60 of the newest-first order are returned.
            rm.Data = ToOrders(Db.ExecuteDataSet("SELECT * FROM POS_BusinessOrder" + where + " ORDER BY CreatedTime DESC LIMIT @Size OFFSET @Skip",
                new[] { P("@BusinessType", businessType), P("@OrderId", orderId), P("@Size", pageSize), P("@Skip", (pageIndex - 1) * pageSize) }));
            rm.IsSuccess = true;
            return rm;
        }

        /// <summary>
        /// 断网支付异常单: all of them, or the one of orderId, or those created on createdDate (yyyy-MM-dd)
        /// </summary>
        public List<BusinessOrder> GetBusinessOrder(string orderId, string createdDate = null)
        {
            // The first ten characters of CreatedTime are compared with createdDate, so both must
            // use the yyyy-MM-dd form. Results are oldest first, the reverse of the paged list.
            return ToOrders(Db.ExecuteDataSet(@"SELECT * FROM POS_BusinessOrder WHERE BusinessType='Pay' AND (@OrderId IS NULL OR @OrderId='' OR OrderId=@OrderId)
                AND (@Date IS NULL OR @Date='' OR substr(CreatedTime,1,10)=@Date) ORDER BY CreatedTime",
                new[] { P("@OrderId", orderId), P("@Date", createdDate) }));
        }

        /// <summary>
        /// 断网退款异常单
        /// </summary>
        public List<BusinessOrder> GetBusinessRefundOrder(string orderId)
        {
            // Uses the same order-id filter as GetBusinessOrder, for Refund rows, with no date
            // filter.
            return ToOrders(Db.ExecuteDataSet(@"SELECT * FROM POS_BusinessOrder WHERE BusinessType='Refund' AND (@OrderId IS NULL OR @OrderId='' OR OrderId=@OrderId)
                ORDER BY CreatedTime", new[] { P("@OrderId", orderId) }));
        }

        /// <summary>
        /// 在线支付异常订单: offline payments whose payment is not confirmed yet
        /// </summary>
        public List<BusinessOrder> GetAbnonmalOrder()
        {
            // BusinessStatus 0 means unpaid, and the order id is not used as a filter here.
            return ToOrders(Db.ExecuteDataSet("SELECT * FROM POS_BusinessOrder WHERE BusinessType='Pay' AND BusinessStatus=0 ORDER BY CreatedTime"));
        }

        /// <summary>
        /// Reads only the first table. A NULL text column becomes an empty string through ToString,
        /// and a NULL numeric column becomes 0. ShortcutName is not set here.
        /// </summary>
        private static List<BusinessOrder> ToOrders(DataSet ds)
        {
            List<BusinessOrder> list = new List<BusinessOrder>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(new BusinessOrder
                {
                    Id = r["Id"].ToString(),
                    OrderId = r["OrderId"].ToString(),
                    OrderNo = r["OrderNo"].ToString(),
                    OnlinePay = r["OnlinePay"].ToString(),
                    PayChannel = r["PayChannel"].ToString(),
                    PayReturnNo = r["PayReturnNo"].ToString(),
                    PayCode = r["PayCode"].ToString(),
                    PayName = r["PayName"].ToString(),
                    OrderAmt = r["OrderAmt"] == DBNull.Value ? 0 : Convert.ToDecimal(r["OrderAmt"]),
                    BusinessType = r["BusinessType"].ToString(),
                    BusinessContent = r["BusinessContent"].ToString(),
                    PayInfo = r["PayInfo"].ToString(),
                    BusinessStatus = r["BusinessStatus"] == DBNull.Value ? 0 : Convert.ToInt32(r["BusinessStatus"]),
                    OrderStatus = r["OrderStatus"] == DBNull.Value ? 0 : Convert.ToInt32(r["OrderStatus"]),
                    CreatedBy = r["CreatedBy"].ToString(),
                    CreatedTime = r["CreatedTime"].ToString()
                });
            }
            return list;
        }

        #endregion

        #region 次卡抵扣流水

        /// <summary>
        /// 保存次卡抵扣流水; returns the record id, or empty when it was not saved
        /// </summary>
        public string SaveLogByKitDocyc(string id, string storeId, string posId, string docType, string docId, string docNo,
            string ycContent, string ycStatus, string remark, string createTime, string createDate, string createByName)
        {
            int rows = Db.ExecuteNonQuery(@"INSERT INTO pos_ycDoc_log(id,storeId,posId,docType,docId,docNo,ycContent,ycStatus,remark,createTime,createDate,createByName)
                VALUES(@id,@storeId,@posId,@docType,@docId,@docNo,@ycContent,@ycStatus,@remark,@createTime,@createDate,@createByName)",
                new[] { P("@id", id), P("@storeId", storeId), P("@posId", posId), P("@docType", docType), P("@docId", docId), P("@docNo", docNo),
                    P("@ycContent", ycContent), P("@ycStatus", ycStatus), P("@remark", remark), P("@createTime", createTime),
                    P("@createDate", createDate), P("@createByName", createByName) });
            // The id is returned only when the insert reported an affected row.
            return rows > 0 ? id : string.Empty;
        }

        /// <summary>
        /// 次卡抵扣流水 of one status whose document number or content holds the key (all of them for an empty key)
        /// </summary>
        public DataSet GetLogByKitDocyc(string key, string ycStatus)
        {
            // A null or empty key lists every row with ycStatus. Otherwise a row matches when
            // docNo equals the key or ycContent contains it (instr > 0 means a substring match).
            // createTime is sorted as text, newest first.
            return Db.ExecuteDataSet(@"SELECT * FROM pos_ycDoc_log WHERE ycStatus=@ycStatus
                AND (@key IS NULL OR @key='' OR docNo=@key OR instr(ycContent,@key)>0) ORDER BY createTime DESC",
                new[] { P("@ycStatus", ycStatus), P("@key", key) });
        }

        /// <summary>
        /// 修改次卡抵扣流水状态; returns an error message, empty on success
        /// </summary>
        public string UpdateLogByKitDocyc(string id, string ycStatus)
        {
            int rows = Db.ExecuteNonQuery("UPDATE pos_ycDoc_log SET ycStatus=@ycStatus WHERE id=@id", new[] { P("@ycStatus", ycStatus), P("@id", id) });
            // Zero affected rows means no record has that id, and the message names the id.
            return rows > 0 ? string.Empty : string.Format("未找到流水[{0}]", id);
        }

        #endregion

        #region 打印日志 操作日志 服务器日期

        /// <summary>
        /// 保存厨打记录; returns the record id
        /// </summary>
        public string SaveLogByKitPrint(string storeId, string posId, string salesId, string salesNo, string printItemName, string printTitle,
            string operateBy, string printSetting, string printTemplate, string printSalesContent)
        {
            // The record id is generated here, so callers learn it only from the return value.
            string id = Utils.GuidToStringID();
            // Read once, so salesTime and salesDate always describe the same moment, even around
            // midnight.
            DateTime now = DateTime.Now;
            Db.ExecuteNonQuery(@"INSERT INTO pos_print_log(id,storeId,posId,salesId,salesNo,salesTime,salesDate,printItemName,printTitle,printSetting,printTemplate,printSalesContent,operateBy)
                VALUES(@id,@storeId,@posId,@salesId,@salesNo,@salesTime,@salesDate,@printItemName,@printTitle,@printSetting,@printTemplate,@printSalesContent,@operateBy)",
                new[] { P("@id", id), P("@storeId", storeId), P("@posId", posId), P("@salesId", salesId), P("@salesNo", salesNo),
                    P("@salesTime", now.ToString("yyyy-MM-dd HH:mm:ss")), P("@salesDate", now.ToString("yyyy-MM-dd")), P("@printItemName", printItemName),
                    P("@printTitle", printTitle), P("@printSetting", printSetting), P("@printTemplate", printTemplate),
                    P("@printSalesContent", printSalesContent), P("@operateBy", operateBy) });
            return id;
        }

        /// <summary>
        /// 记录操作日志
        /// </summary>
        public void LogOperate(string posId, string operateBy, string operateName, string operateContent, int operateStatus, string storeId,
            string handoverId, string authorizer)
        {
            // Any failure is written to the error log instead of being thrown, so a failed log
            // entry never stops the operation that is being logged.
            try
            {
                // The table name is formatted into the SQL because a parameter cannot name a
                // table. It comes only from OperateLogTable. isupload starts at 0 on every new
                // row.
                Db.ExecuteNonQuery(string.Format(@"INSERT INTO {0}(id,storeId,posId,operateBy,operateName,operateContent,operateStatus,handoverId,authorizer,operateTime,isupload)
                    VALUES(@id,@storeId,@posId,@operateBy,@operateName,@operateContent,@operateStatus,@handoverId,@authorizer,@operateTime,0)", OperateLogTable(DateTime.Now)),
                    new[] { P("@id", Utils.GuidToStringID()), P("@storeId", storeId), P("@posId", posId), P("@operateBy", operateBy),
                        P("@operateName", operateName), P("@operateContent", operateContent), P("@operateStatus", operateStatus),
                        P("@handoverId", handoverId), P("@authorizer", authorizer), P("@operateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) });
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("LogOperate " + ex.Message);
            }
        }

        /// <summary>
        /// 日常运营数据: the operation log of one day (yyyy-MM-dd)
        /// </summary>
        public DataSet GetLogCoup(string strDate)
        {
            // DateTime.Parse throws on a string it cannot parse. The table depends only on the
            // month of strDate, and the substr filter then narrows the rows to that exact day.
            return Db.ExecuteDataSet(string.Format("SELECT * FROM {0} WHERE substr(operateTime,1,10)=@date ORDER BY operateTime", OperateLogTable(DateTime.Parse(strDate))),
                new[] { P("@date", strDate) });
        }

        /// <summary>
        /// The operation log of a month is its own table, pos_biz_operate_logMM (the uploader, DataSwap, reads the
        /// current month's); made with pos_biz_operate_log's columns where it is missing.
        /// </summary>
        private string OperateLogTable(DateTime date)
        {
            // The month is padded to two digits, so March gives pos_biz_operate_log03.
            string table = "pos_biz_operate_log" + date.Month.ToString("00");
            // WHERE 0 copies no rows, only the column names of pos_biz_operate_log. In SQLite,
            // CREATE TABLE AS does not copy keys or constraints. IF NOT EXISTS makes repeated
            // calls on every log write harmless.
            Db.ExecuteNonQuery(string.Format("CREATE TABLE IF NOT EXISTS {0} AS SELECT * FROM pos_biz_operate_log WHERE 0", table));
            return table;
        }

        /// <summary>
        /// 保存服务器日期 (yyyy-MM-dd)
        /// </summary>
        public void SaveLogDate(string logDate)
        {
            // A row that would break a uniqueness constraint on POS_Log is skipped instead of
            // raising an error.
            Db.ExecuteNonQuery("INSERT OR IGNORE INTO POS_Log(LogDate) VALUES(@LogDate)", new[] { P("@LogDate", logDate) });
        }

        /// <summary>
        /// 系统最小时间: the latest server date saved, null when none was saved
        /// </summary>
        public DateTime? GetSysMinTime()
        {
            // MAX compares the stored text, which follows date order when every value is
            // yyyy-MM-dd.
            object maxLogDate = Db.ExecuteScalar("SELECT MAX(LogDate) FROM POS_Log");
            DateTime date;
            // An empty table and a value that cannot be parsed both give null.
            if (maxLogDate != null && maxLogDate != DBNull.Value && DateTime.TryParse(maxLogDate.ToString(), out date))
            {
                return date;
            }
            return null;
        }

        #endregion
    }
}
