/*
 * Reads and writes shift rows in POS_HandoverH, and builds the per-shift figures needed at
 * handover from POS_HandoverDetail, POS_SalesPay, POS_SalesDetail and the customer ledgers. Insert
 * and update SQL is built from column names, and each parameter value is read by reflection from
 * the HandoverHMaster property of the same name. Update returns a command rather than running it.
 * Counting, paging and totals take a WHERE fragment built by the caller, and they can query either
 * the local database or a store database chosen by dbStr. Most summaries go through GetPaySum,
 * which groups one shift's payments by pay code.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 数据访问类: 交班主表 POS_HandoverH, 及交班时按交班ID汇总的支付(POS_HandoverDetail)与销售数据.
    /// </summary>
    public class HandoverHDAL
    {
        /// <summary>
        /// 新建班次时写入的列
        /// </summary>
        private static readonly string[] AddColumns = { "Id", "StoreId", "StoreCode", "StoreName", "POSId", "StaffId", "StaffCode", "StaffName", "HandoverCode", "StartTime", "Status", "PettyCash", "IsUpload", "CreatedTime", "CreatedBy", "LastUpdateTime", "LastUpdateBy" };

        private static SQLiteParameter[] GetParameters(HandoverHMaster model, IEnumerable<string> columns)
        {
            return columns.Select(c => new SQLiteParameter("@" + c, typeof(HandoverHMaster).GetProperty(c).GetValue(model, null))).ToArray();
        }

        /// <summary>
        /// dbStr 非空且不是 "XTK" 时查分店数据库, 否则查本地库.
        /// </summary>
        private static DataSet ExecuteDataSet(string strSql, SQLiteParameter[] parameter, string dbStr = null)
        {
            // For any other dbStr, LSHelper.LSConnectionString is set before the helper is
            // fetched, so the query runs against that store's database. A null, empty or "XTK"
            // value uses the local database.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        private static SQLiteParameter[] HandoverIdParam(string HandoverId)
        {
            // This is the single parameter shared by the per-shift summary queries: named
            // @HandoverId, a string of up to 50 characters.
            return new SQLiteParameter[] { new SQLiteParameter("@HandoverId", DbType.String, 50) { Value = HandoverId } };
        }

        public bool Add(HandoverHMaster model)
        {
            // This builds "insert into POS_HandoverH(Id,StoreId,...) values (@Id,@StoreId,...)",
            // so only the AddColumns are set. The method returns true when at least one row was
            // inserted.
            string strSql = string.Format("insert into POS_HandoverH({0}) values ({1})", string.Join(",", AddColumns), string.Join(",", AddColumns.Select(c => "@" + c)));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, GetParameters(model, AddColumns)) > 0;
        }

        /// <summary>
        /// 交班提交: 按 Id 写回全部列, 只生成命令, 由调用方在事务中执行.
        /// </summary>
        public DBSQLCommand Update(HandoverHMaster model)
        {
            // Every public property except Id is written. Any property added to HandoverHMaster
            // therefore needs a column of the same name in POS_HandoverH.
            string[] columns = typeof(HandoverHMaster).GetProperties().Select(p => p.Name).Where(n => n != "Id").ToArray();
            DBSQLCommand command = new DBSQLCommand();
            command.Sql = string.Format("update POS_HandoverH set {0} where Id=@Id ", string.Join(",", columns.Select(c => c + "=@" + c)));
            // Id goes last because it is used only in the WHERE clause. Since parameters are
            // matched by name, their order in the array does not matter.
            command.Parameters = GetParameters(model, columns.Concat(new string[] { "Id" }));
            return command;
        }

        /// <summary>
        /// 只把 IsUpload 置 0, 记录保留.
        /// </summary>
        public bool Delete(string Id)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@Id", DbType.String, 50) { Value = Id } };
            // The method returns false when no row has this Id.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(" update  POS_HandoverH set IsUpload=0  where Id=@Id ", parameters) > 0;
        }

        /// <summary>
        /// 手动开钱箱次数加一
        /// </summary>
        public bool UpdateQxNum(string handoverId)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@Id", DbType.String, 50) { Value = handoverId } };
            // Because of ifnull, an empty counter starts from 0, so the first manual open stores
            // 1. IsUpload goes back to 0 so that the row counts as not uploaded.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("update POS_HandoverH set openQxNum=ifnull(openQxNum,0)+1,IsUpload=0 where Id=@Id ", parameters) > 0;
        }

        /// <summary>
        /// 收银机上未交班(Status=0)的班次数
        /// </summary>
        public int GetUnhandOverCount(string POSId)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@POSId", DbType.String, 50) { Value = POSId } };
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("select count(1) FROM POS_HandoverH WHERE Status=0 AND POSId=@POSId ", parameters);
            // A null scalar is treated as zero.
            return countValue == null ? 0 : Convert.ToInt32(countValue);
        }

        /// <summary>
        /// strWhere 接在 "WHERE 0=0" 之后.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter, string dbStr = null)
        {
            // strWhere is appended right after 0=0, so it must be empty or start with AND. For
            // example, " AND StoreId=@StoreId" gives "WHERE 0=0 AND StoreId=@StoreId".
            DataSet ds = ExecuteDataSet("select count(1) FROM POS_HandoverH WHERE 0=0 " + strWhere, parameter, dbStr);
            // If there is no table or no row, the count is 0.
            return ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr = null)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_HandoverH WHERE 0=0 ");
            strSql.Append(strWhere);
            // pageIndex counts from 1 and rows come newest first. For example, pageSize 20 with
            // pageIndex 3 gives "limit 20 offset 40", which is rows 41 to 60.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return ExecuteDataSet(strSql.ToString(), parameter, dbStr);
        }

        /// <summary>
        /// 列表合计行的金额
        /// </summary>
        public DataTable GetTTLCountDT(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // With no GROUP BY, this always returns one row. When nothing matches, each sum in
            // that row is DBNull rather than 0.
            string strSql = "SELECT sum(TTLAmt) TTLAmt,sum(TTLFreeAmt) TTLFreeAmt,sum(TTLRechargeAmt) TTLRechargeAmt,sum(TTLVoidAmt) TTLVoidAmt,sum(TTLReturntAmt) TTLReturntAmt,sum(TTLSalesAmt) TTLSalesAmt FROM POS_HandoverH WHERE 0=0 " + strWhere;
            return ExecuteDataSet(strSql, parameter, dbStr).Tables[0];
        }

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike the paged and count queries, this one always reads the local database.
            return ExecuteDataSet(" SELECT * FROM POS_HandoverH WHERE 0=0 " + strWhere, parameter);
        }

        /// <summary>
        /// 表中有且非空的列赋给同名属性
        /// </summary>
        public List<HandoverHMaster> DataTableToList(DataTable dt)
        {
            // A null table gives an empty list, never null.
            List<HandoverHMaster> modelList = new List<HandoverHMaster>();
            if (dt == null)
            {
                return modelList;
            }
            PropertyInfo[] properties = typeof(HandoverHMaster).GetProperties();
            foreach (DataRow dr in dt.Rows)
            {
                HandoverHMaster model = new HandoverHMaster();
                foreach (PropertyInfo p in properties)
                {
                    // A property whose column is missing or null keeps the value a new
                    // HandoverHMaster gives it.
                    if (!dt.Columns.Contains(p.Name) || dr[p.Name] == DBNull.Value)
                    {
                        continue;
                    }
                    // Decimals go through DataParse.GetDecimal with 4 and ints through
                    // DataParse.GetInt. Every other property gets the value's string form, so such
                    // properties must be strings or SetValue throws.
                    if (p.PropertyType == typeof(decimal))
                    {
                        p.SetValue(model, DataParse.GetDecimal(dr[p.Name], 4), null);
                    }
                    else if (p.PropertyType == typeof(int))
                    {
                        p.SetValue(model, DataParse.GetInt(dr[p.Name]), null);
                    }
                    else
                    {
                        p.SetValue(model, dr[p.Name].ToString(), null);
                    }
                }
                modelList.Add(model);
            }
            return modelList;
        }

        /// <summary>
        /// 按付款方式汇总交班明细(POS_HandoverDetail); docTypeWhere 为单据类型条件.
        /// </summary>
        private static DataSet GetPaySum(string HandoverId, string docTypeWhere)
        {
            // docTypeWhere is appended after the HandoverId filter, so it must be empty or start
            // with AND. Multiplying by 1.00 makes SQLite return a real number even when PayAmt
            // holds integers. TtlTicket counts the detail rows behind each pay method.
            string strSql = "select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) TtlTicket From POS_HandoverDetail WHERE IsDelete=0 AND HandoverId=@HandoverId " + docTypeWhere + " GROUP BY PayCode,PayName ";
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, HandoverIdParam(HandoverId));
        }

        /// <summary>
        /// 销售类单据(TAType='T')各付款方式金额
        /// </summary>
        public DataSet GetTTLSalesPayByHandoverId(string HandoverId)
        {
            // TAType 'T' selects sales-type rows whatever their DocType.
            return GetPaySum(HandoverId, " AND TAType='T' ");
        }

        /// <summary>
        /// 全部单据各付款方式金额
        /// </summary>
        public DataSet GetlblTTLInAmtId(string HandoverId)
        {
            // No extra condition is added, so every undeleted detail row of the shift is counted.
            return GetPaySum(HandoverId, string.Empty);
        }

        /// <summary>
        /// 充值(RCA)与充值退款(RCR)各付款方式金额
        /// </summary>
        public DataSet GetTTLRechargePayByHandoverId(string HandoverId, string StoreId)
        {
            // Unlike GetPaySum, this also filters on StoreId and returns no TtlTicket column.
            string strSql = "select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt From POS_HandoverDetail WHERE IsDelete=0 AND HandoverId=@HandoverId AND StoreId=@StoreId AND DocType IN ('RCA','RCR') GROUP BY PayCode,PayName ";
            SQLiteParameter[] parameters = { new SQLiteParameter("@HandoverId", DbType.String, 50) { Value = HandoverId }, new SQLiteParameter("@StoreId", DbType.String, 50) { Value = StoreId } };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameters);
        }

        /// <summary>
        /// 次卡购买(TP)与退卡(TR)各付款方式金额
        /// </summary>
        public DataSet GetItemTimesDataByHandoverId(string HandoverId)
        {
            // Rows are limited to the TP and TR document types.
            return GetPaySum(HandoverId, " AND DocType IN ('TP','TR') ");
        }

        /// <summary>
        /// 团购券(FIN/FOUT)
        /// </summary>
        public DataSet GetTTLGbAmtId(string HandoverId)
        {
            // Rows are limited to the FIN and FOUT document types.
            return GetPaySum(HandoverId, " AND DocType IN ('FIN','FOUT') ");
        }

        /// <summary>
        /// 预售(PRECP)
        /// </summary>
        public DataSet GetTTLPrecpAmtId(string HandoverId)
        {
            // Rows are limited to the PRECP document type.
            return GetPaySum(HandoverId, " AND DocType='PRECP' ");
        }

        /// <summary>
        /// 赊账还款(SZHK)
        /// </summary>
        public DataSet GetTTLSZHKByHandoverId(string HandoverId)
        {
            // Rows are limited to the SZHK document type.
            return GetPaySum(HandoverId, " AND DocType='SZHK' ");
        }

        /// <summary>
        /// 会员充值退款(RCR)金额, 列 RechargeAmt
        /// </summary>
        public DataSet GetCustReturnAmt(string HandoverId)
        {
            // Because of ifnull, this always returns one row with a number, and 0 when the shift
            // has no RCR rows.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("select ifnull(sum(PayAmt),0)*1.00 RechargeAmt From POS_HandoverDetail WHERE IsDelete=0 AND HandoverId=@HandoverId AND DocType='RCR' ", HandoverIdParam(HandoverId));
        }

        /// <summary>
        /// 会员产品(pos_cust_product_ledger, docStatus=1)各付款方式金额
        /// </summary>
        public DataSet GetCustProAmt(string HandoverId)
        {
            // The columns are aliased so the result has the same names as GetPaySum, apart from
            // the missing TtlTicket.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("select payCode PayCode,payName PayName,sum(payAmt)*1.00 PayAmt From pos_cust_product_ledger WHERE docStatus=1 AND handoverId=@HandoverId GROUP BY payCode,payName ", HandoverIdParam(HandoverId));
        }

        public DataSet GetSalesPayDetailByHandoverId(string HandoverId)
        {
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT DocNo,DocType,TAType,PayCode,PayName,PayAmt,PayTime FROM POS_HandoverDetail WHERE IsDelete=0 AND HandoverId=@HandoverId "
                + " UNION ALL SELECT SalesNo,CASE SalesType WHEN 'I' THEN 'IC' ELSE 'OC' END,'T',PayCode,PayName,PayAmt,CreatedTime FROM POS_SalesPay WHERE IsDelete=0 AND HandoverId=@HandoverId AND SalesType IN ('I','O') order by PayTime ", HandoverIdParam(HandoverId));
        }

        /// <summary>
        /// 收银机自班次开始以来的付款明细
        /// </summary>
        public DataSet GetSalesPayDetailByPOSId(string POSId, DateTime startTime)
        {
            // StartTime is sent as "yyyy-MM-dd HH:mm:ss" text. PayTime>=@StartTime is then a text
            // comparison, which orders correctly only when PayTime is stored in the same format.
            SQLiteParameter[] parameters = { new SQLiteParameter("@POSId", DbType.String, 50) { Value = POSId }, new SQLiteParameter("@StartTime", DbType.String, 19) { Value = startTime.ToString("yyyy-MM-dd HH:mm:ss") } };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT * FROM POS_HandoverDetail WHERE IsDelete=0 AND POSId=@POSId AND PayTime>=@StartTime order by PayTime ", parameters);
        }

        /// <summary>
        /// 销售赠送(POS_SalesDetail.IsFree='1')的零售金额
        /// </summary>
        public decimal GetSalesFreeAmtByHandoverId(string HandoverId)
        {
            // This gives the value of free lines at retail price, RetailPrice times SalesQty, for
            // example 2 at 5.00 giving 10.00.
            return DataParse.GetDecimal(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("select sum(RetailPrice*SalesQty) FROM POS_SalesDetail WHERE IsDelete=0 AND IsFree='1' AND HandoverId=@HandoverId ", HandoverIdParam(HandoverId)));
        }

        /// <summary>
        /// 销售赠送数量
        /// </summary>
        public decimal GetSalesFreeQtyByHandoverId(string HandoverId)
        {
            // This adds only the quantities of free lines, not their value.
            return DataParse.GetDecimal(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("select sum(SalesQty) FROM POS_SalesDetail WHERE IsDelete=0 AND IsFree='1' AND HandoverId=@HandoverId ", HandoverIdParam(HandoverId)));
        }

        /// <summary>
        /// 本班会员充值(RCA)的充值金额与赠送金额, 列 RechargeAmt、FreeAmt
        /// </summary>
        public DataSet GetCustZRechargeHandover(string HandoverId, string storeId)
        {
            // Each RCA detail row is joined to its recharge ledger entry through DocId = Id. The
            // store filter applies to the ledger row, and ifnull gives 0 when nothing matches.
            string strSql = "select ifnull(sum(c.RechargeAmt),0)*1.00 RechargeAmt,ifnull(sum(c.FreeAmt),0)*1.00 FreeAmt From POS_HandoverDetail d INNER JOIN POS_CustRechargeLedger c ON d.DocId=c.Id WHERE d.IsDelete=0 AND d.DocType='RCA' AND d.HandoverId=@HandoverId AND c.StoreId=@StoreId ";
            SQLiteParameter[] parameters = { new SQLiteParameter("@HandoverId", DbType.String, 50) { Value = HandoverId }, new SQLiteParameter("@StoreId", DbType.String, 50) { Value = storeId } };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameters);
        }

        /// <summary>
        /// 电子券(付款方式 DJQ)支付金额, 第三列为金额
        /// </summary>
        public DataSet GetDQJPayActAmt(string HandoverId)
        {
            // This reads POS_SalesPay rather than the handover detail. Since PayCode is fixed to
            // DJQ, there is one row per PayName, and none when nothing was paid this way.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("select PayCode,PayName,sum(PayAmt)*1.00 PayAmt From POS_SalesPay WHERE IsDelete=0 AND HandoverId=@HandoverId AND PayCode='DJQ' GROUP BY PayCode,PayName ", HandoverIdParam(HandoverId));
        }
    }
}
