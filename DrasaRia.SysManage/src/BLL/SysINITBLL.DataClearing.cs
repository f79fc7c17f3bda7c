/*
 * Runs database maintenance for the POS system: it purges soft-deleted rows and date-ranged sales
 * data, empties business or nearly all tables, resets upload flags, re-stamps store ids and
 * rebuilds print templates. Most methods follow one path: they ask the schema catalog for table
 * names inside or outside a fixed list, build one DBSQLCommand per table, and pass the whole list
 * to ExecuteSqlTran on the shared SQLHelper instance in a single call, returning its bool. The
 * catalog query is chosen from the static SQLHelper.DBType, with information_schema for MySQL and
 * sqlite_master for SQLite. CheckColumnsExists decides which tables get column-based updates.
 * Statements taken from ModifyTabNameList, ModifyCustPointBalanceList and ModifyStockList are
 * appended after the deletes, so they run last in the same batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.SysManage.DAL;
using DrasaRia.TLog;
using Newtonsoft.Json;

namespace DrasaRia.SysManage.BLL
{
    public partial class SysINITBLL
    {
        //压缩数据
        public string CompressSQLiteDB(bool mainDB = true)
        {
            // Passes the flag straight to the data-access layer and returns its string unchanged.
            return dal.CompressSQLiteDB(mainDB);
        }

        /// <summary>
        /// 清除系统管理数据
        /// </summary>
        /// <param name="endDate">截止日期</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="StoreIsnull">门店是否为空</param>
        /// <returns></returns>
        public bool ClearSysData(DateTime startDate, DateTime endDate, bool StoreIsnull)
        {
            // All statements of both regions go into this one command, so the whole purge is sent
            // as a single multi-statement SQL text inside one transaction.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();

            #region 基础资料
            // Removes only soft-deleted rows (IsDelete=1). Category, Item, Unit and Vendor also
            // keep rows flagged IsSys, and ifnull makes a NULL IsSys count as 0, so a soft-deleted
            // row with NULL IsSys is removed.
            strSQL.Append(@"DELETE FROM POS_Brand WHERE IsDelete=1;
                            DELETE FROM POS_Category WHERE IsDelete=1 AND ifnull(IsSys,0)=0;
                            DELETE FROM POS_CustGrade WHERE IsDelete=1;
                            DELETE FROM POS_Customer WHERE IsDelete=1;
                            DELETE FROM POS_ItemCommeal WHERE IsDelete=1;
                            DELETE FROM POS_Item WHERE IsDelete=1 AND ifnull(IsSys,0)=0;
                            DELETE FROM POS_Payment WHERE IsDelete=1;
                            DELETE FROM POS_CustPointLedger WHERE IsDelete=1;
                            DELETE FROM POS_PromH WHERE IsDelete=1;
                            DELETE FROM POS_PromItem WHERE IsDelete=1;
                            DELETE FROM POS_PromStore WHERE IsDelete=1;
                            DELETE FROM POS_PurchaseDetail WHERE IsDelete=1;
                            DELETE FROM POS_PurchaseH WHERE IsDelete=1;
                            DELETE FROM POS_STKDetail WHERE IsDelete=1;
                            DELETE FROM POS_STKOutInDetail WHERE IsDelete=1;
                            DELETE FROM POS_STKOutInH WHERE IsDelete=1;
                            DELETE FROM POS_STKTake WHERE IsDelete=1;
                            DELETE FROM POS_StockAdjH WHERE IsDelete=1;
                            DELETE FROM POS_StockAdjItem WHERE IsDelete=1;
                            DELETE FROM POS_StockAdjType WHERE IsDelete=1;
                            DELETE FROM POS_SysRole WHERE IsDelete=1;
                            DELETE FROM POS_SysRolePerm WHERE IsDelete=1;
                            DELETE FROM POS_Unit WHERE IsDelete=1 AND ifnull(IsSys,0)=0;
                            DELETE FROM POS_Vendor WHERE IsDelete=1 AND ifnull(IsSys,0)=0;
                            DELETE FROM POS_Staff WHERE IsDelete=1;
                            DELETE FROM POS_StoreInOutCome WHERE IsDelete=1;");
            #endregion
            #region 业务数据
            // The dates are inclusive at both ends. Handover details go first because their
            // subquery reads the header rows that the next statement deletes, and only headers
            // with Status=1 qualify. HandoverDate is cut to its first 10 characters so it compares
            // with the yyyy-MM-dd parameters, while the other date columns are compared as stored.
            strSQL.Append(@"DELETE FROM POS_HandoverDetail WHERE HandoverId IN (SELECT Id FROM  POS_HandoverH WHERE Status=1 AND substr(HandoverDate,1,10)>=@StartDate AND substr(HandoverDate,1,10)<=@EndDate);
                            DELETE FROM POS_HandoverH WHERE Status=1 AND substr(HandoverDate,1,10)>=@StartDate AND substr(HandoverDate,1,10)<=@EndDate;
                            DELETE FROM POS_SalesH WHERE SalesDate>=@StartDate AND SalesDate<=@EndDate;
                            DELETE FROM POS_SalesDetail WHERE SalesDate>=@StartDate AND SalesDate<=@EndDate;
                            DELETE FROM POS_SalesPay WHERE PayDate>=@StartDate AND PayDate<=@EndDate;
                            DELETE FROM POS_SalesProm WHERE SalesDate>=@StartDate AND SalesDate<=@EndDate;
                            DELETE FROM POS_CustPointLedger WHERE TransDate>=@StartDate AND TransDate<=@EndDate;
                            DELETE FROM POS_StockLedger WHERE TransDate>=@StartDate AND TransDate<=@EndDate;");
            #endregion

            // Both parameters are strings of length 10, which is exactly the length of the
            // yyyy-MM-dd text set below.
            SQLiteParameter[] dpr = new SQLiteParameter[]
 	        {
                new SQLiteParameter("@StartDate",DbType.String,10),
                new SQLiteParameter("@EndDate",DbType.String,10),
 	        };
            // The time of day is dropped, so any DateTime within a given day yields the same
            // bound.
            dpr[0].Value = startDate.ToString("yyyy-MM-dd");
            dpr[1].Value = endDate.ToString("yyyy-MM-dd");

            command.Sql = strSQL.ToString();
            command.Parameters = dpr;
            bool result = false;
            try
            {
                List<DBSQLCommand> lst = new List<DBSQLCommand>();
                lst.Add(command);
                // Runs the whole purge as a one-item list. On a false result the method returns at
                // once and the second database is never touched.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
                if (!result)
                {
                    return false;
                }
                //如果是云销售数据库  在执行清空销售库的数据
                if (CommonParam.GetInstance().YunVersionData)
                {
                    strSQL.Clear();
                    // For the cloud variant, a subset of the sales deletes is repeated against the
                    // separate sales database. The same command object and the same parameter
                    // array are reused.
                    strSQL.Append(@"DELETE FROM POS_SalesH WHERE SalesDate>=@StartDate AND SalesDate<=@EndDate;
                            DELETE FROM POS_SalesDetail WHERE SalesDate>=@StartDate AND SalesDate<=@EndDate;
                            DELETE FROM POS_SalesPay WHERE PayDate>=@StartDate AND PayDate<=@EndDate;
                            DELETE FROM POS_StockLedger WHERE TransDate>=@StartDate AND TransDate<=@EndDate;");
                    command.Sql = strSQL.ToString();
                    command.Parameters = dpr;
                    lst.Clear();
                    lst.Add(command);
                    // The first batch has already run by this point, so the value returned
                    // reflects only this second transaction.
                    result = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);                   
                }
            }
            catch {
                // Any exception, from either database, becomes a plain false with no details kept.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 初始化系统管理数据
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <returns></returns>
        public bool InitSysData(string dbName)
        {
            DBSQLCommand command;
            StringBuilder strSQL = new StringBuilder();
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            bool result = false;
            // Only the MySQL query uses dbName, to pick the schema. The SQLite query ignores it
            // because there is just the one attached database.
            if (SQLHelper.DBType == DBSQLType.MySQL)
            {
                // Lists every table except the fixed keep-list (store, users, menus, base master
                // data and so on). Each table found is then emptied in full.
                strSQL.AppendFormat("select table_name from information_schema.tables where table_schema = '{0}' and table_name not in('POS_Store','POS_User','POS_StoreConfig','POS_POSClient','POS_MenuItem','POS_Unit','POS_Payment','POS_StoreParam','POS_PrintTemplate','POS_Staff','POS_Category','POS_Vendor','POS_Brand','POS_Item','pos_itemdb','sys_city_region')", dbName);
            }
            else if (SQLHelper.DBType == DBSQLType.SQLite)
            {
                strSQL.AppendFormat("select tbl_name as table_name from sqlite_master where type = 'table' and table_name not in('POS_Store','POS_User','POS_StoreConfig','POS_POSClient','POS_MenuItem','POS_Unit','POS_Payment','POS_StoreParam','POS_PrintTemplate','POS_Staff','POS_Category','POS_Vendor','POS_Brand','POS_Item','pos_itemdb','sys_city_region')");
            }

            // The catalog query takes no parameters. The first column of each result row is the
            // table name.
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);

            // If no result set comes back, nothing is deleted and the method returns false.
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    // Deletes every row of the table, with no condition.
                    strSQL.AppendFormat(" delete from {0} ; ", dr[0].ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                }

                //条数免清
                ModifyTabNameList.ForEach(p =>
                {
                    // Each entry's Value is used as a ready SQL statement placed after all the
                    // deletes. Because it goes through AppendFormat with no arguments, the text
                    // must not contain single brace characters.
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(p.Value.ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                });

                // All deletes plus the follow-up statements run in one transaction call, and its
                // result is the method's result.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
            }
            return result;
        }

        /// <summary>
        /// 1 修改上传过后的数据标识为未上传
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public bool InitSysDataForUpload(string dbName)
        {
            DBSQLCommand command;
            StringBuilder strSQL = new StringBuilder();
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            bool result = false;
            // Only SQLite builds a catalog query, so dbName is never read here.
            if (SQLHelper.DBType == DBSQLType.SQLite)
            {
                strSQL.AppendFormat("select tbl_name as table_name from sqlite_master where type = 'table' ");
            }

            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);

            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strSQL.Clear();
                    command = null;

                    // Skips any table whose CREATE text does not mention IsUpload. The check is a
                    // text match, as described at CheckColumnsExists.
                    if (!CheckColumnsExists("IsUpload", dr[0].ToString()))
                    {
                        continue;
                    }

                    // The name comparisons below ignore case. Stock and point ledgers keep their
                    // upload flags untouched.
                    string tableName = dr[0].ToString();

                    //库存流水和积分流水不清零传输标识
                    if (string.Compare(tableName, "POS_StockLedger", true) == 0 ||
                        string.Compare(tableName, "POS_CustPointLedger", true) == 0)
                    {
                        continue;
                    }

                    command = new DBSQLCommand();

                    // The four sales tables reset only recent rows, so older sales stay marked as
                    // uploaded.
                    if (string.Compare(tableName, "POS_SalesH", true) == 0 ||
                        string.Compare(tableName, "POS_SalesDetail", true) == 0 ||
                        string.Compare(tableName, "POS_SalesPay", true) == 0 ||
                        string.Compare(tableName, "POS_SalesProm", true) == 0)
                    {
                        //销售数据只清零近一个月的传输标识
                        string lastTime = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss");

                        // The window runs from one month before now up to now, and both ends are
                        // inclusive in BETWEEN. AddMonths clamps the day, so the 31st maps back to
                        // the last day of a shorter month. The bounds are compared as text against
                        // CreatedTime.
                        strSQL.AppendFormat(" update {0}  set IsUpload ='0'  where CreatedTime BETWEEN '{1}' and '{2}'; ", tableName, lastTime, Utils.CurrentDateTimeToString);
                    }
                    else if (string.Compare(tableName, "POS_SalesMan_Bonus", true) == 0)
                    {
                        // The bonus table filters on TransDate with date-only bounds, unlike the
                        // datetime bounds used for the sales tables.
                        string lastDate = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");

                        strSQL.AppendFormat(" update {0}  set IsUpload ='0'  where TransDate BETWEEN '{1}' and '{2}'; ", tableName, lastDate, Utils.CurrentDateToString);
                    }
                    else
                    {
                        // Every other table that has IsUpload resets the flag on all its rows.
                        strSQL.AppendFormat(" update {0}  set IsUpload ='0' ; ", tableName);
                    }

                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                }

                // Only the tables that passed the filters contribute commands, and they all run
                // together.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
            }
            return result;
        }

        /// <summary>
        /// 清空业务数据
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public bool BusinessClearData(string dbName)
        {
            DBSQLCommand command;
            StringBuilder strSQL = new StringBuilder();
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            bool result = false;
            if (SQLHelper.DBType == DBSQLType.MySQL)
            {
                // Deletes only the named business tables that actually exist. A missing table
                // simply produces no row, so no command is built for it.
                strSQL.AppendFormat("select table_name from information_schema.tables where table_schema = '{0}' and table_name in('POS_AdjustPriceDetail','POS_AdjustPriceH','POS_AdjustPriceStore','POS_CustChargeLedger','POS_CustExItemDetail','POS_CustExRule','POS_CustExRuleDetail','POS_CustItemTimesLedger','POS_CustPointLedger','POS_CustRechargeLedger','POS_HandoverDetail','POS_HandoverH','POS_MobilePayTrans','POS_PromH','POS_PromItem','POS_PromStore','POS_PurchaseDetail','POS_PurchaseH','POS_SalesDetail','POS_SalesH','POS_SalesMan_Bonus','POS_SalesPay','POS_SalesProm','POS_STKDetail','POS_STKOutInDetail','POS_STKOutInH','POS_STKTake','POS_StockAdjH','POS_StockAdjItem','POS_StockAdjType','POS_Stock','POS_StockLedger','POS_StoreInOutCome','POS_VendorSettleDetail','POS_VendorSettleH')", dbName);
            }
            else if (SQLHelper.DBType == DBSQLType.SQLite)
            {
                strSQL.AppendFormat("select tbl_name as table_name from sqlite_master where type = 'table' and table_name in('POS_AdjustPriceDetail','POS_AdjustPriceH','POS_AdjustPriceStore','POS_CustChargeLedger','POS_CustExItemDetail','POS_CustExRule','POS_CustExRuleDetail','POS_CustItemTimesLedger','POS_CustPointLedger','POS_CustRechargeLedger','POS_HandoverDetail','POS_HandoverH','POS_MobilePayTrans','POS_PromH','POS_PromItem','POS_PromStore','POS_PurchaseDetail','POS_PurchaseH','POS_SalesDetail','POS_SalesH','POS_SalesMan_Bonus','POS_SalesPay','POS_SalesProm','POS_STKDetail','POS_STKOutInDetail','POS_STKOutInH','POS_STKTake','POS_StockAdjH','POS_StockAdjItem','POS_StockAdjType','POS_Stock','POS_StockLedger','POS_StoreInOutCome','POS_VendorSettleDetail','POS_VendorSettleH')");
            }
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);

            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each matching table is emptied in full, with no date filter.
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(" delete from {0} ; ", dr[0].ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                }
                //条数免清
                ModifyCustPointBalanceList.ForEach(p =>
                {
                    // The balance statements run after every delete in the same transaction.
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(p.Value.ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                });

                // The deletes and the balance statements succeed or fail as one batch.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
            }
            return result;
        }

        /// <summary>
        /// 清除业务单据
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public bool BusinessStockClearData(string dbName)
        {
            DBSQLCommand command;
            StringBuilder strSQL = new StringBuilder();
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            bool result = false;
            if (SQLHelper.DBType == DBSQLType.MySQL)
            {
                // The list matches the one in BusinessClearData except for POS_Stock and
                // POS_StockLedger, so stock quantities and the stock ledger survive.
                strSQL.AppendFormat("select table_name from information_schema.tables where table_schema = '{0}' and table_name in('POS_AdjustPriceDetail','POS_AdjustPriceH','POS_AdjustPriceStore','POS_CustChargeLedger','POS_CustExItemDetail','POS_CustExRule','POS_CustExRuleDetail','POS_CustItemTimesLedger','POS_CustPointLedger','POS_CustRechargeLedger','POS_HandoverDetail','POS_HandoverH','POS_MobilePayTrans','POS_PromH','POS_PromItem','POS_PromStore','POS_PurchaseDetail','POS_PurchaseH','POS_SalesDetail','POS_SalesH','POS_SalesMan_Bonus','POS_SalesPay','POS_SalesProm','POS_STKDetail','POS_STKOutInDetail','POS_STKOutInH','POS_STKTake','POS_StockAdjH','POS_StockAdjItem','POS_StockAdjType','POS_StoreInOutCome','POS_VendorSettleDetail','POS_VendorSettleH')", dbName);
            }
            else if (SQLHelper.DBType == DBSQLType.SQLite)
            {
                strSQL.AppendFormat("select tbl_name as table_name from sqlite_master where type = 'table' and table_name in('POS_AdjustPriceDetail','POS_AdjustPriceH','POS_AdjustPriceStore','POS_CustChargeLedger','POS_CustExItemDetail','POS_CustExRule','POS_CustExRuleDetail','POS_CustItemTimesLedger','POS_CustPointLedger','POS_CustRechargeLedger','POS_HandoverDetail','POS_HandoverH','POS_MobilePayTrans','POS_PromH','POS_PromItem','POS_PromStore','POS_PurchaseDetail','POS_PurchaseH','POS_SalesDetail','POS_SalesH','POS_SalesMan_Bonus','POS_SalesPay','POS_SalesProm','POS_STKDetail','POS_STKOutInDetail','POS_STKOutInH','POS_STKTake','POS_StockAdjH','POS_StockAdjItem','POS_StockAdjType','POS_StoreInOutCome','POS_VendorSettleDetail','POS_VendorSettleH')");
            }
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);

            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(" delete from {0} ; ", dr[0].ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                }
                //条数免清
                ModifyCustPointBalanceList.ForEach(p =>
                {
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(p.Value.ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                });
                // The stock statements come after the point-balance statements, and all of them
                // follow the deletes.
                ModifyStockList.ForEach(p =>
                {
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(p.Value.ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                });

                // Deletes, point statements and stock statements form one transaction.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
            }
            return result;
        }


        /// <summary>
        /// 退出客户端，清除该门店的业务数据
        /// </summary>
        /// <returns></returns>
        public bool LogoutStoreData(string msg)
        {
            DBSQLCommand command;
            StringBuilder strSQL = new StringBuilder();
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            bool result = false;

            // Queries SQLite only, with no DBType check, and keeps just the four listed tables.
            // sqlite_master lists sqlite_sequence as a table, so its rows are deleted too, which
            // resets AUTOINCREMENT counters.
            strSQL.AppendFormat("select tbl_name as table_name from sqlite_master where type = 'table' and tbl_name not in ('POS_MenuItem','sys_city_region','POS_CurrentVersion','wp_SWwhiteList') ");

            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    command = new DBSQLCommand();
                    strSQL.Clear();
                    strSQL.AppendFormat(" delete from {0} ; ", dr[0].ToString());
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                }

                // All tables are emptied in one transaction before compression.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);

                //压缩数据库
                this.CompressSQLiteDB();

                // Compression and this log entry both happen after the transaction whether it
                // succeeded or not. Neither one changes the returned value.
                Log.SaveLogByBusiness(msg);
            }
            return result;
        }

        /// <summary>
        /// 初始化系统storeid
        /// </summary>
        /// <param name="newStoreId">the id the store takes (the cloud's, at registration); a new id when empty</param>
        /// <returns></returns>
        public bool InitSysStoreId(string newStoreId = null)
        {
            DBSQLCommand command;
            StringBuilder strSQL = new StringBuilder();
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            bool result = false;

            if (SQLHelper.DBType == DBSQLType.SQLite)
            {
                // Only the SQLite path builds a query. Tables such as roles, users, menus and
                // version tables are left out, so their StoreId is never changed.
                strSQL.AppendFormat("select tbl_name as table_name from sqlite_master where type = 'table' and table_name not in ('pos_tempitem','POS_SysRole','POS_SysRolePerm','sqlite_sequence','sys_city_region','POS_CurrentVersion','POS_DBVersion','POS_Itemdb','POS_MenuItem','POS_User')");
            }

            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                // One id per call (the given one, or a new one) is written into every matching
                // table, so all rows stay linked to the same store.
                string storeId = string.IsNullOrEmpty(newStoreId) ? Utils.GuidToStringID() : newStoreId;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strSQL.Clear();
                    command = new DBSQLCommand();
                    // Updates every row of any table whose schema text mentions StoreId to the one
                    // chosen id.
                    if (CheckColumnsExists("StoreId", dr[0].ToString()))
                    {
                        strSQL.AppendFormat(" update {0}  set StoreId ='{1}' ; ", dr[0].ToString(), storeId);
                    }
                    // POS_Store also gets its own Id set to the same value, so StoreId references
                    // in other tables match it. The name check here is case-sensitive.
                    if (dr[0].ToString().Equals("POS_Store"))
                    {
                        strSQL.AppendFormat(" update POS_Store  set Id ='{0}' ; ", storeId);
                    }
                    command.Sql = strSQL.ToString();
                    lst.Add(command);
                }
                // All of the store id rewrites commit or fail together.
                result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
            }
            return result;
        }

        /// <summary>
        /// Returns true when sqlite_master has an entry with this name whose CREATE text contains
        /// the given word anywhere. Because LIKE matches substrings and ignores ASCII case, a
        /// column such as StoreIdOld, or the word appearing anywhere else in the statement, also
        /// counts. Example: a search for IsUpload gives the pattern %IsUpload%.
        /// </summary>
        private bool CheckColumnsExists(string columns, string tablename)
        {
            StringBuilder strSql = new StringBuilder();
            // Both values are bound as parameters, so the table name is not spliced into this
            // query.
            strSql.Append("select * from sqlite_master where name=@TableName and sql like @Columns;");

            SQLiteParameter[] dpr = new SQLiteParameter[]
            {
                new SQLiteParameter("@TableName", tablename),
                new SQLiteParameter("@Columns", "%" + columns + "%"),
            };

            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), dpr);
            // Any matching row means the column text was found. An empty or null result means it
            // was not.
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化规格分类，规格分类组
        /// </summary>
        /// <param name="StoreId"></param>
        /// <returns></returns>
        private DBSQLCommand InitSPUspecs(string StoreId)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();
            // Ids are built by appending fixed suffixes to the store id. With StoreId S1 they are
            // S1CL00, S1SZ00, S1CLGroup00 and S1SZGroup00, plus S1CLref00 and S1SZref00 for the
            // links below.
            string ClSpecsId = StoreId + "CL00";
            string SzSpecsId = StoreId + "SZ00";
            string ClGroupSpecsId = StoreId + "CLGroup00";
            string SzGroupSpecsId = StoreId + "SZGroup00";
            // Adds one default colour spec and one default size spec, each with code 00, marked as
            // not deleted and not uploaded.
            strSQL.AppendFormat("INSERT INTO POS_Specs(Id,StoreId,SpecsType,SpecsCode,SpecsName,IsDelete,IsUpload,CreatedTime) VALUES ('{0}','{1}','CL', '00','均色', 0, 0,'{2}');", ClSpecsId, StoreId, Utils.CurrentDateTimeToString);
            strSQL.AppendFormat("INSERT INTO POS_Specs(Id,StoreId,SpecsType,SpecsCode,SpecsName,IsDelete,IsUpload,CreatedTime) VALUES ('{0}','{1}','SZ', '00','均码', 0,0,'{2}');", SzSpecsId, StoreId, Utils.CurrentDateTimeToString);
            strSQL.AppendFormat("INSERT INTO POS_SpecsGroup(Id,StoreId,SpecsType,GroupName,IsDelete,IsUpload,CreatedTime) VALUES ('{0}','{1}','CL','默认颜色组', 0, 0,'{2}');", ClGroupSpecsId, StoreId, Utils.CurrentDateTimeToString);
            strSQL.AppendFormat("INSERT INTO POS_SpecsGroup(Id,StoreId,SpecsType,GroupName,IsDelete,IsUpload,CreatedTime) VALUES ('{0}','{1}','SZ','默认尺码组',0, 0,'{2}');", SzGroupSpecsId, StoreId, Utils.CurrentDateTimeToString);
            // Each reference row links a default group to its matching default spec by the ids
            // built above.
            strSQL.AppendFormat("INSERT INTO POS_SpecsGroupRef(Id,StoreId,SpecsGroupId,SpecsId,SpecsCode,IsDelete,IsUpload,CreatedTime) VALUES ('{0}','{1}','{2}', '{3}','00', 0,0,'{4}');", StoreId + "CLref00", StoreId, ClGroupSpecsId, ClSpecsId, Utils.CurrentDateTimeToString);
            strSQL.AppendFormat("INSERT INTO POS_SpecsGroupRef(Id,StoreId,SpecsGroupId,SpecsId,SpecsCode,IsDelete,IsUpload,CreatedTime) VALUES ('{0}','{1}','{2}', '{3}','00',0,0,'{4}');", StoreId + "SZref00", StoreId, SzGroupSpecsId, SzSpecsId, Utils.CurrentDateTimeToString);

            command.Sql = strSQL.ToString();
            command.Parameters = null;
            // The command is returned without running it. The caller decides which transaction it
            // joins.
            return command;
        }

        /// <summary>
        /// 重置预打印模板
        /// </summary>
        /// <returns></returns>
        public bool ResetPrepackageTemplate(string docType, string storeId)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();
            // Single quotes in docType are doubled, and a null docType becomes an empty string for
            // this delete.
            strSQL.AppendFormat("DELETE FROM POS_PrintTemplate where docType='{0}';", (docType ?? string.Empty).Replace("'", "''"));
            // The insert text for the templates is added to the same builder, so the delete and
            // the new templates run as one statement text.
            strSQL = PrepackageTemplate(docType, storeId, strSQL);
            command.Sql = strSQL.ToString();
            command.Parameters = null;
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            lst.Add(command);
            // One transaction holds both the removal and the rebuild, so a failure does not leave
            // the type without templates half-way.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lst);
        }

        /// <summary>
        /// Adds template statements for the three known codes to the given builder and returns it.
        /// Any other code leaves the builder as it was, so a reset then only deletes.
        /// </summary>
        internal StringBuilder PrepackageTemplate(string docType, string StoreId, StringBuilder strSql)
        {
            // The checks are exact and case-sensitive, so L100_1 matches only its own branch and
            // not L100.
            if (docType.Equals("L100"))
            {
                strSql = PrepackageTemplateL100(strSql, StoreId);
            }
            if (docType.Equals("L100_1"))
            {
                strSql = PrepackageTemplateL1001(strSql, StoreId);
            }
            if (docType.Equals("L100_2"))
            {
                strSql = PrepackageTemplateL1002(strSql, StoreId);
            }
            // The builder comes back from the matching helper, or unchanged when no code matched.
            return strSql;
        }

    }
}
