/*
 * Archives and then deletes closed-out sales data up to a given date. ClearSalesData selects each
 * affected table with the same yyyy-MM-dd parameter and writes the rows as an INSERT ... SELECT
 * ... UNION script to a per-table backup log. It then calls RemoveSalesData to delete the same
 * rows in one transaction. Finally it runs CompressSQLiteDB(true) and, when YunVersionData is set,
 * CompressSQLiteDB(false). Backups go to a fixed directory created on demand, or to the caller's
 * path if that fails, and a shared lock serialises the log file writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.DAL;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Common;
namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 清除销售数据
    /// </summary>
    public class SysClearDataBLL
    {
        /// <summary>
        /// Shared by all callers so that only one backup log is written at a time.
        /// </summary>
        private static readonly object lockObj = new object();
        /// <summary>
        /// 清除销售的交易数据
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="endDate"></param>
        public static bool ClearSalesData(string strPath, DateTime endDate)
        {
            // Logs the target directory and the cutoff before anything is read or deleted.
            Log.SaveLogByBusiness(string.Format("delete data dir:{0},date:{1}", strPath, endDate.ToString("yyyy-MM-dd")));
            // Details are read before their headers because this query finds handovers through
            // POS_HandoverH. The deletes keep the same order, since removing headers first would
            // leave the subquery nothing to match.
            string strSql = @"SELECT * FROM POS_HandoverDetail WHERE HandoverId IN (SELECT Id FROM  POS_HandoverH WHERE Status=1 AND  substr(HandoverDate,1,10)<=@EndDate); ";
            SQLiteParameter[] parameter = new SQLiteParameter[]
			{
				new SQLiteParameter("@EndDate",System.Data.DbType.String,10)
			};
            // Dates are compared as text against yyyy-MM-dd, so the end day is inclusive only
            // where the stored value sorts at or before it. A value on the end day with a time
            // part sorts after the bare date. The handover queries (headers and details) trim to 10
            // characters with substr.
            parameter[0].Value = endDate.ToString("yyyy-MM-dd");
            DataTable dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            string fileBasepath = strPath;
            // Each table gets its own backup file; an empty result writes nothing.
            SaveDataTableToString(dt, fileBasepath, "POS_HandoverDetail");
            strSql = @" SELECT * FROM POS_HandoverH WHERE Status=1 AND  substr(HandoverDate,1,10)<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_HandoverH");

            strSql = @" SELECT * FROM POS_SalesH WHERE  SalesDate<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_SalesH");

            strSql = @"  SELECT * FROM POS_SalesDetail WHERE  SalesDate<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_SalesDetail");

            strSql = @"   SELECT * FROM POS_SalesPay WHERE  PayDate<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_SalesPay");

            strSql = @"   SELECT * FROM POS_SalesProm WHERE  SalesDate<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_SalesProm");

            strSql = @"    SELECT * FROM POS_CustPointLedger WHERE  TransDate<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_CustPointLedger");

            strSql = @"   SELECT * FROM POS_StockLedger WHERE  TransDate<=@EndDate;";
            dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter).Tables[0];
            SaveDataTableToString(dt, fileBasepath, "POS_StockLedger");


            // The backup steps catch their own file errors, so deletion proceeds even when a log
            // could not be written.
            bool removed = RemoveSalesData(endDate);
            //主数据库压缩
            SysINITBLL.GetInstance().CompressSQLiteDB(true);
            if (CommonParam.GetInstance().YunVersionData)
            {
                SysINITBLL.GetInstance().CompressSQLiteDB(false);
            }
            return removed;
        }
        /// <summary>
        /// 清除销售的交易数据
        /// </summary>
        /// <param name="endDate"></param>
        private static bool RemoveSalesData(DateTime endDate)
        {
            DBSQLCommand SqlObj = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            // All eight deletes share one command and one parameter, and ExecuteSqlTran runs them
            // as a single transaction.
            strSql.Append(@"DELETE FROM POS_HandoverDetail WHERE HandoverId IN (SELECT Id FROM  POS_HandoverH WHERE Status=1 AND  substr(HandoverDate,1,10)<=@EndDate);
                            DELETE FROM POS_HandoverH WHERE Status=1 AND  substr(HandoverDate,1,10)<=@EndDate;
                            DELETE FROM POS_SalesH WHERE  SalesDate<=@EndDate;
                            DELETE FROM POS_SalesDetail WHERE  SalesDate<=@EndDate;
                            DELETE FROM POS_SalesPay WHERE  PayDate<=@EndDate;
                            DELETE FROM POS_SalesProm WHERE  SalesDate<=@EndDate;
                            DELETE FROM POS_CustPointLedger WHERE  TransDate<=@EndDate;
                            DELETE FROM POS_StockLedger WHERE  TransDate<=@EndDate;");
            SQLiteParameter[] parameter = new SQLiteParameter[]
			{
				new SQLiteParameter("@EndDate",System.Data.DbType.String,10)
			};
            parameter[0].Value = endDate.ToString("yyyy-MM-dd");
            SqlObj.Sql = strSql.ToString();
            SqlObj.Parameters = parameter;
            List<DBSQLCommand> SQLCommands = new List<DBSQLCommand>();
            SQLCommands.Add(SqlObj);
            bool cleared = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SQLCommands);
            // If the first transaction fails, the SalesHelper database is left untouched.
            if (!cleared)
            {
                return false;
            }
            // With YunVersionData set, four of the same tables are also deleted through
            // SalesHelper's connection, and that transaction's result becomes the return value.
            if (CommonParam.GetInstance().YunVersionData)
            {
                strSql.Clear();
                strSql.Append(@"DELETE FROM POS_SalesH WHERE  SalesDate<=@EndDate;
                            DELETE FROM POS_SalesDetail WHERE  SalesDate<=@EndDate;
                            DELETE FROM POS_SalesPay WHERE  PayDate<=@EndDate;
                            DELETE FROM POS_StockLedger WHERE  TransDate<=@EndDate;");
                // Reuses the same command object and parameter array, so the cutoff is identical
                // in both transactions.
                SqlObj.Sql = strSql.ToString();
                SqlObj.Parameters = parameter;
                SQLCommands.Clear();
                SQLCommands.Add(SqlObj);
                cleared = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SQLCommands);
            }
            return cleared;
        }
        /// <summary>
        /// 将数据表转为插入语句并保存为备份
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="strPath"></param>
        /// <param name="strTabName"></param>
        private static void SaveDataTableToString(DataTable dt, string strPath, string strTabName)
        {
            // Null or rowless tables produce no file at all.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return;
            }
            StringBuilder strSql = new StringBuilder();
            // The script is INSERT INTO table(columns) followed by one SELECT per row joined with
            // UNION. For example, two rows of (Id,Qty) give INSERT INTO T(Id,Qty) SELECT 'a',1
            // UNION SELECT 'b',2.
            strSql.AppendFormat("INSERT INTO {0}(", strTabName);
            string score1 = string.Empty;
            foreach (DataColumn ddr in dt.Columns)
            {
                // The trailing comma is removed by the Trim below, after the loop.
                score1 += string.Format("{0},", ddr.ColumnName);
            }
            strSql.Append(score1.Trim(','));
            strSql.Append(")");
            string strTemp = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strTemp = string.Empty;
                DataRow dr = dt.Rows[i];
                strTemp = " SELECT ";
                foreach (DataColumn ddr in dt.Columns)
                {
                    if (dr[ddr.ColumnName] != DBNull.Value)
                    {
                        // Only string-typed columns are wrapped in single quotes. Double quotes
                        // are stripped from every value, and DBNull becomes the literal null.
                        if (ddr.DataType.FullName == "System.String")
                        {
                            strTemp += string.Format("'{0}',", dr[ddr.ColumnName].ToString().Replace("\"", ""));
                        }
                        else
                        {
                            strTemp += string.Format("{0},", dr[ddr.ColumnName].ToString().Replace("\"", ""));
                        }
                    }
                    else
                    {
                        strTemp += " null,";
                    }
                }
                // The last row ends the statement; every other row is followed by UNION.
                if (i == dt.Rows.Count - 1)
                {
                    strTemp = strTemp.Trim(',');
                }
                else
                {
                    strTemp = strTemp.Trim(',')+ " UNION ";
                }
                strSql.AppendLine(strTemp);
            }
            // The fixed backup directory is preferred, and the caller's path is used only when
            // that directory cannot be created.
            string logPath = GetClearDataBackupDir();
            if (string.IsNullOrEmpty(logPath))
            {
                logPath = strPath;
            }
            SaveBackupLog(logPath, strTabName, strSql.ToString());
        }
        /// <summary>
        /// 保存数据备份日志
        /// </summary>
        /// <param name="strLogPath"></param>
        /// <param name="tabName"></param>
        /// <param name="strContent"></param>
        private static void SaveBackupLog(string strLogPath, string tabName, string strContent)
        {
            lock (lockObj)
            {
                // The name is the table plus a timestamp to the second. With FileMode.Append, two
                // writes for one table within the same second go to the same file.
                string logFullPath = Path.Combine(strLogPath, tabName+"_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log");
                // Any file error is swallowed, so a failed backup is not reported to
                // ClearSalesData.
                try
                {
                    using (FileStream fsSW = new FileStream(logFullPath, FileMode.Append))
                    {
                        using (StreamWriter swLog = new StreamWriter(fsSW))
                        {
                            swLog.WriteLine(strContent);
                            swLog.Close();
                        }
                        if (fsSW != null)
                        {
                            fsSW.Close();
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 获取清除销售数据的备份目录
        /// 因为程序目录下清除数据容易被误解删除，所以改为固定目录
        /// </summary>
        /// <returns></returns>
        private static string GetClearDataBackupDir()
        {
            // A fixed directory is created if missing; if creation throws, an empty string is
            // returned so the caller falls back to its own path.
            string path = @"D:\abposbackup\sql";
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {
                    path = string.Empty;
                }
            }
            return path;
        }
    }
}
