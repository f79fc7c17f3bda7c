/*
 * Reads and writes customer recharge ledgers and count-based consumption records through
 * CustRechargeLedgerDAL. A recharge is first built as a DBSQLCommand by AddCommand and then
 * executed inside a transaction by CustNewRecharge. The list and count methods build their filters
 * as SQL text with the values inserted as quoted literals, passing each value through EscapeQuote.
 * Each paged list has a matching count method that builds the same filter, so the two must be
 * changed together.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using DrasaRia.Common;

using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
namespace DrasaRia.CustManage.BLL
{
    public  class CustRechargeLedgerBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and shared after that.
        /// </summary>
        private static CustRechargeLedgerBLL instance;
        readonly CustRechargeLedgerDAL dal = new CustRechargeLedgerDAL();

        private CustRechargeLedgerBLL() { }

        public static CustRechargeLedgerBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CustRechargeLedgerBLL();
            }
            return instance;
        }

        /// <summary>
        /// Only builds the insert command and does not execute it. Pass it to CustNewRecharge, or
        /// add it to a caller's own transaction list.
        /// </summary>
        public DBSQLCommand AddCommand(CustRechargeLedgerMaster model)
        {
            return dal.AddCommand(model);
        }
        /// <summary>
        /// 会员新储值
        /// </summary>
        /// <param name="ledgerCommand"></param>
        /// <returns></returns>
        public bool CustNewRecharge(DBSQLCommand ledgerCommand)
        {
            // The single command is wrapped in a list so it runs through the transactional
            // ExecuteSqlTran.
            var commands = new List<DBSQLCommand>();
            commands.Add(ledgerCommand);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
        }

        /// <summary>
        /// 获取储值列表
        /// </summary>
        /// <param name="strNo"></param>
        /// <returns></returns>
        public List<CustPrintData> GetRechargeListByPage(string strNo, string begin, string end, int pageSize, int pageIndex)
        {
            // Values are inserted into the SQL text rather than bound as parameters. '%' or '_'
            // typed into strNo therefore act as LIKE wildcards.
            var strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(strNo))
            {
                strWhere = strWhere.AppendFormat("AND t.RechargeNo like '%{0}%'", EscapeQuote(strNo));
            }
            // The date filter applies only when both bounds are given. BETWEEN includes both ends,
            // and a single bound adds no date condition.
            if (!string.IsNullOrEmpty(begin) && !string.IsNullOrEmpty(end))
            {
                strWhere.AppendFormat("AND t.RechargeDate BETWEEN '{0}' AND '{1}' ", EscapeQuote(begin), EscapeQuote(end));
            }

            DataSet dsReal = dal.GetRechargeListByPage(strWhere.ToString(), pageSize, pageIndex);
            // No rows, or no table, gives a new empty list rather than null.
            if (dsReal != null && dsReal.Tables != null && dsReal.Tables[0] != null && dsReal.Tables[0].Rows.Count > 0)
            {
                return DtRechargeToList( dsReal.Tables[0]);
            }
            return new List<CustPrintData>();
        }
        /// <summary>
        /// 获取列表总数量
        /// </summary>
        /// <param name="strNo">单号</param>
        /// <param name="begin">开始时间</param>
        /// <param name="end">终止时间</param>
        /// <returns></returns>
        public int GeRechargeCount(string strNo, string begin, string end)
        {
            // Must build the same filter as GetRechargeListByPage, so the total matches the paged
            // list.
            var strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(strNo))
            {
                strWhere = strWhere.AppendFormat("AND t.RechargeNo like '%{0}%'", EscapeQuote(strNo));
            }
            if (!string.IsNullOrEmpty(begin) && !string.IsNullOrEmpty(end))
            {
                strWhere.AppendFormat("AND t.RechargeDate BETWEEN '{0}' AND '{1}' ", EscapeQuote(begin), EscapeQuote(end));
            }
            return dal.GetRechargeCount(strWhere.ToString());
        } 

        private List<CustPrintData> DtRechargeToList(DataTable dt)
        {
            var list = new List<CustPrintData>();
            // Returns an empty list for a null or empty table, and otherwise the DAL conversion.
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DtToRechargeList(dt);
            }
            return list;
        }
        /// <summary>
        /// 获取计次消费记录列表
        /// </summary>
        /// <param name="strNo">单号</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页</param>
        /// <returns></returns>
        public List<CustItemTimesLedger> GetCustTimesLedgerList(string strNo, string begin, string end, int pageSize, int pageIndex)
        {
            // Filters consumption records by order number substring and by used date, using the
            // table alias t.
            var strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(strNo))
            {
                strWhere = strWhere.AppendFormat("AND t.orderNo like '%{0}%'", EscapeQuote(strNo));
            }
            if (!string.IsNullOrEmpty(begin) && !string.IsNullOrEmpty(end))
            {
                strWhere.AppendFormat("AND t.usedDate BETWEEN '{0}' AND '{1}' ", EscapeQuote(begin), EscapeQuote(end));
            }

            DataSet dsReal = dal.GetCustTimesLedgerList(strWhere.ToString(), pageSize, pageIndex);
            if (dsReal != null && dsReal.Tables != null && dsReal.Tables[0] != null && dsReal.Tables[0].Rows.Count > 0)
            {
                // The rows are mapped to CustItemTimesLedger by the shared JsonFile helper.
                return Common.JsonFile<CustItemTimesLedger>.TableToList(dsReal.Tables[0], true);
            }
            return new List<CustItemTimesLedger>();
        }
        /// <summary>
        /// 获取计次消费记录总数
        /// </summary>
        /// <returns></returns>
        public int GeCustTimesLedgerCount(string strNo, string begin, string end)
        {
            // Keep this filter in step with GetCustTimesLedgerList. Here the columns are written
            // without the t. alias.
            var strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(strNo))
            {
                strWhere = strWhere.AppendFormat("AND orderNo like '%{0}%'", EscapeQuote(strNo));
            }
            if (!string.IsNullOrEmpty(begin) && !string.IsNullOrEmpty(end))
            {
                strWhere.AppendFormat("AND usedDate BETWEEN '{0}' AND '{1}' ", EscapeQuote(begin), EscapeQuote(end));
            }
            return dal.GetCustTimesLedgerCount(strWhere.ToString());
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
