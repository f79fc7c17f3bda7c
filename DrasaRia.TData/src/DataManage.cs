/*
 * Moves point-of-sale rows between SQLite databases around a cutoff day. One group of methods
 * works on whole files: rows on or before the cutoff are copied in from an attached file, then
 * deleted from that file under SQLiteDALCommon's static connection string, which each step
 * repoints and leaves set. TransferDataByBackup instead reads rows through SQLHelper and keeps
 * only the columns that the target table under SQLiteDALCommon also has. It writes them with
 * REPLACE statements, one batch per day or per table. Dated sales tables have each copied day
 * deleted from the source, while the other tables are only copied.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.TData
{
    /// <summary>
    /// 数据库数据备份
    /// </summary>
    public class DataManage
    {
        /// <summary>
        /// Created on the first GetInstance call and returned to every later caller.
        /// </summary>
        static DataManage instance;

        /// <summary>
        /// private DataManage
        /// </summary>
        private DataManage()
        {
        }

        /// <summary>
        /// 取得 DataManage
        /// </summary>
        /// <returns></returns>
        public static DataManage GetInstance()
        {
            if (instance == null)
            {
                instance = new DataManage();
            }
            return instance;
        }

        #region SQLiteTransferBasic
        /// <summary>
        /// 基础数据迁移 数据主数据迁移
        /// </summary>
        /// <param name="DbFile1">DbFile1.已开启的数据库连接的数据库文件地址</param>
        /// <param name="DbFile2">DbFile2.已开启的数据库连接的备份数据库文件地址</param>
        /// <param name="dtDate"></param>
        public bool SqLiteTransferBasic(string DbFile1, string DbFile2, DateTime dtDate)
        {
            // Thirteen tables are copied: six with a date column or expression, limited to rows on
            // or before dtDate, and seven with an empty column, which are copied whole.
            List<TransferBasicData> ListTransferTable = new List<TransferBasicData>();
            TransferBasicData transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_SalesH";
            transferBasicData.TabelColumn = "SalesDate";
            ListTransferTable.Add(transferBasicData);

            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_SalesDetail";
            transferBasicData.TabelColumn = "SalesDate";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_SalesPay";
            transferBasicData.TabelColumn = "PayDate";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_HandoverH";
            // The column text is spliced into the SQL as is, so an expression works here: rows are
            // compared on the date part of StartTime.
            transferBasicData.TabelColumn = "date(StartTime)";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_CustPointLedger";
            transferBasicData.TabelColumn = "TransDate";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_StoreParam";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_Item";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_Brand";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_Vendor";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_Category";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_Payment";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_Stock";
            transferBasicData.TabelColumn = "";
            ListTransferTable.Add(transferBasicData);


            transferBasicData = new TransferBasicData();
            transferBasicData.TabelName = "POS_StockLedger";
            transferBasicData.TabelColumn = "TransDate";
            ListTransferTable.Add(transferBasicData);

            // SQLiteTransferBasicData returns 1 once it has run every table, so this branch is
            // taken unless an exception leaves that method; the copies go into the database
            // SQLiteDALCommon connects to.
            if (SQLiteTransferBasicData(ListTransferTable, dtDate, DbFile1) > 0)
            {
                // Sets SQLiteDALCommon's static connection string to DbFile1 before the deletes,
                // which create their own SQLiteDALCommon; the value stays DbFile1 after this
                // method returns.
                SQLiteDALCommon.G_connectionString = string.Format("Data Source={0};Pooling=true;Integrated Security=True;Cache Size=6000;", DbFile1);
                // Only the six dated tables are listed, because SQLiteDeleteData turns an empty
                // column into an unfiltered delete that would empty an undated table.
                List<TransferBasicData> ListDeleteTable = new List<TransferBasicData>();
                TransferBasicData deleteBasicData = new TransferBasicData();
                deleteBasicData.TabelName = "POS_SalesH";
                deleteBasicData.TabelColumn = "SalesDate";
                ListDeleteTable.Add(deleteBasicData);

                deleteBasicData = new TransferBasicData();
                deleteBasicData.TabelName = "POS_SalesDetail";
                deleteBasicData.TabelColumn = "SalesDate";
                ListDeleteTable.Add(deleteBasicData);


                deleteBasicData = new TransferBasicData();
                deleteBasicData.TabelName = "POS_SalesPay";
                deleteBasicData.TabelColumn = "PayDate";
                ListDeleteTable.Add(deleteBasicData);


                deleteBasicData = new TransferBasicData();
                deleteBasicData.TabelName = "POS_HandoverH";
                deleteBasicData.TabelColumn = "date(StartTime)";
                ListDeleteTable.Add(deleteBasicData);


                deleteBasicData = new TransferBasicData();
                deleteBasicData.TabelName = "POS_CustPointLedger";
                deleteBasicData.TabelColumn = "TransDate";
                ListDeleteTable.Add(deleteBasicData);


                deleteBasicData = new TransferBasicData();
                deleteBasicData.TabelName = "POS_StockLedger";
                deleteBasicData.TabelColumn = "TransDate";
                ListDeleteTable.Add(deleteBasicData);
                // True only when the delete batch reports success; if it fails, the copied rows
                // remain in both databases.
                if (SQLiteDeleteData(ListDeleteTable, dtDate) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 数据迁移
        /// </summary>
        /// <param name="TabelList"></param>
        /// <param name="dateTime"></param>
        public int SQLiteTransferBasicData(List<TransferBasicData> TabelList, DateTime dateTime, string DbFile1)
        {
            // One SQLiteDALCommon is reused for every table, and each table gets its own statement
            // string.
            SQLiteDALCommon sQLiteDAL = new SQLiteDALCommon();
            #region 迁移原生表
            foreach (TransferBasicData t in TabelList)
            {
                // strTransferData gathers the attach, the copy and the detach into one
                // multi-statement string sent in a single ExecuteNonQuery, so BDB is attached only
                // for that table's copy.
                string strTransferData = "";
                SQLiteParameter[] parameter = null;

                // Single quotes in the path are doubled so that the path stays one SQL string
                // literal; a null path becomes an empty one.
                string strTransferStar = string.Format("attach database '{0}' AS BDB ; ", (DbFile1 ?? string.Empty).Replace("'", "''"));

                strTransferData += strTransferStar;
                // insert or IGNORE keeps any target row that conflicts on a key or unique
                // constraint, so rerunning the copy neither overwrites nor duplicates those rows.
                // Because select * supplies values by position, both tables need the same columns
                // in the same order.
                string strTransfer = string.Format(" insert or IGNORE into {0}  select * from BDB.{0} ", t.TabelName);
                if (!string.IsNullOrEmpty(t.TabelColumn))
                {
                    // The cutoff is bound as yyyy-MM-dd text, which drops any time of day from
                    // dateTime; rows are compared with that text by SQLite's rules for the
                    // column's stored values.
                    strTransfer += string.Format(" where {0} <= @SalesDate ;", t.TabelColumn);
                    parameter = new SQLiteParameter[] { new SQLiteParameter("@SalesDate", dateTime.ToString("yyyy-MM-dd")) };
                }
                else
                {
                    strTransfer += " ;";
                }
                strTransferData += strTransfer;

                string strTransferEnd = " DETACH DATABASE BDB ;";
                strTransferData += strTransferEnd;

                // parameter stays null for undated tables, whose statement has no placeholder.
                sQLiteDAL.ExecuteNonQuery(strTransferData, parameter);
            }
            // Always 1 once the loop finishes; the value does not reflect how many rows were
            // copied.
            return 1;
            #endregion
        }

        public int SQLiteDeleteData(List<TransferBasicData> TabelList, DateTime dateTime)
        {
            // Builds one delete per table and hands the whole list to ExecuteSqlTran in a single
            // call, on the database SQLiteDALCommon connects to at that moment.
            SQLiteDALCommon sQLDAL = new SQLiteDALCommon();
            List<DBSQLCommand> ListSQL = new List<DBSQLCommand>();
            #region 删除原生表
            foreach (TransferBasicData t in TabelList)
            {
                DBSQLCommand dBSQLCommand = new DBSQLCommand();
                string strDelete = string.Format("delete from {0}  ", t.TabelName);

                // With an empty column the statement has no where clause and removes every row of
                // the table.
                if (!string.IsNullOrEmpty(t.TabelColumn))
                {
                    strDelete += string.Format(" where {0} <= @SalesDate ;", t.TabelColumn);
                    SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@SalesDate", dateTime.ToString("yyyy-MM-dd")) };
                    dBSQLCommand.Parameters = parameter;
                }
                else
                {
                    strDelete += " ;";
                }
                dBSQLCommand.Sql = strDelete;
                ListSQL.Add(dBSQLCommand);
            }

            // Returns 1 when ExecuteSqlTran reports success and 0 otherwise, which callers test
            // with > 0.
            if (sQLDAL.ExecuteSqlTran(ListSQL))
            {
                return 1;
            }
            else
            {
                return 0;
            }
            #endregion
        }
        /// <summary>
        /// Mirror of SQLiteDeleteData using &gt;, which keeps only rows on or before the cutoff
        /// day. Used on the backup side so that the two databases split at the date.
        /// </summary>
        public int SQLiteDeleteDataTwo(List<TransferBasicData> TabelList, DateTime dateTime)
        {
            // Built the same way as SQLiteDeleteData: only the comparison on the dated column
            // differs, and an empty column still deletes the whole table.
            SQLiteDALCommon sQLDAL = new SQLiteDALCommon();
            List<DBSQLCommand> ListSQL = new List<DBSQLCommand>();
            #region 删除原生表
            foreach (TransferBasicData t in TabelList)
            {
                DBSQLCommand dBSQLCommand = new DBSQLCommand();
                string strDelete = string.Format("delete from {0}  ", t.TabelName);

                if (!string.IsNullOrEmpty(t.TabelColumn))
                {
                    strDelete += string.Format(" where {0} > @SalesDate ;", t.TabelColumn);
                    SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@SalesDate", dateTime.ToString("yyyy-MM-dd")) };
                    dBSQLCommand.Parameters = parameter;
                }
                else
                {
                    strDelete += " ;";
                }
                dBSQLCommand.Sql = strDelete;
                ListSQL.Add(dBSQLCommand);
            }

            // Returns 1 on success and 0 on failure, the same as SQLiteDeleteData.
            if (sQLDAL.ExecuteSqlTran(ListSQL))
            {
                return 1;
            }
            else
            {
                return 0;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 登录时，处理数据迁移后的删除数据
        /// </summary>
        /// <param name="DbFile1">已正常连接数据库文件的地址</param>
        /// <param name="DbFile2">备份数据库文件的地址</param>
        /// <param name="dtDate"></param>
        /// <returns></returns>
        public bool SQLiteFirstTransferDeleteData(string DbFile1, string DbFile2, DateTime dtDate)
        {
            // Step one trims DbFile1 to rows after dtDate. Step two, below, trims DbFile2 to rows
            // on or before it, so each row ends up in exactly one file. The second step runs only if the
            // first committed.
            SQLiteDALCommon.G_connectionString = string.Format("Data Source={0};Pooling=true;Integrated Security=True;Cache Size=6000;", DbFile1);
            // The same six dated tables serve both steps, so undated tables are left alone in both
            // files.
            List<TransferBasicData> ListDeleteTable = new List<TransferBasicData>();
            TransferBasicData deleteBasicData = new TransferBasicData();
            deleteBasicData.TabelName = "POS_SalesH";
            deleteBasicData.TabelColumn = "SalesDate";
            ListDeleteTable.Add(deleteBasicData);

            deleteBasicData = new TransferBasicData();
            deleteBasicData.TabelName = "POS_SalesDetail";
            deleteBasicData.TabelColumn = "SalesDate";
            ListDeleteTable.Add(deleteBasicData);


            deleteBasicData = new TransferBasicData();
            deleteBasicData.TabelName = "POS_SalesPay";
            deleteBasicData.TabelColumn = "PayDate";
            ListDeleteTable.Add(deleteBasicData);


            deleteBasicData = new TransferBasicData();
            deleteBasicData.TabelName = "POS_HandoverH";
            deleteBasicData.TabelColumn = "date(StartTime)";
            ListDeleteTable.Add(deleteBasicData);


            deleteBasicData = new TransferBasicData();
            deleteBasicData.TabelName = "POS_CustPointLedger";
            deleteBasicData.TabelColumn = "TransDate";
            ListDeleteTable.Add(deleteBasicData);

            deleteBasicData = new TransferBasicData();
            deleteBasicData.TabelName = "POS_StockLedger";
            deleteBasicData.TabelColumn = "TransDate";
            ListDeleteTable.Add(deleteBasicData);

            // Runs against DbFile1, as set just above.
            if (SQLiteDeleteData(ListDeleteTable, dtDate) > 0)
            {
                // Repoints SQLiteDALCommon at DbFile2 before the second delete; on this path the
                // static value remains DbFile2 after return, whatever the outcome.
                SQLiteDALCommon.G_connectionString = string.Format("Data Source={0};Pooling=true;Integrated Security=True;Cache Size=6000;", DbFile2);
                if (SQLiteDeleteDataTwo(ListDeleteTable, dtDate) > 0)
                { return true; }
                else
                { return false; }


            }
            else
            {
                // When the DbFile1 delete fails, DbFile2 is neither touched nor set as the
                // connection string.
                return false;
            }
        }

        /// <summary>
        /// 迁移数据（保留数据的迁移）
        /// </summary>
        /// <param name="dtDate"></param>
        /// <param name="IsYun"></param>
        /// <param name="IsTran"></param>
        public void TransferDataByBackup(DateTime dtDate, bool IsYun, bool IsTran = true)
        {
            // Dated sales tables take the per-day path with IsDay true: each copied day is deleted
            // from the source afterwards, and the cutoff day itself is not moved.
            TransferBasicData("POS_SalesH", "SalesDate", dtDate, IsYun, true);
            TransferBasicData("POS_SalesDetail", "SalesDate", dtDate, IsYun, true);
            TransferBasicData("POS_SalesPay", "PayDate", dtDate, IsYun, true);
            TransferBasicData("POS_HandoverH", "date(StartTime)", dtDate, IsYun, true);
            TransferBasicData("POS_CustPointLedger", "TransDate", dtDate, IsYun, true);
            // With IsTran false, only the five tables above are processed.
            if (IsTran)
            {
                // These tables have no date column and IsDay false, so each is copied whole in one
                // batch and nothing is deleted from the source.
                TransferBasicData("POS_StoreParam", "", dtDate, IsYun, false);
                TransferBasicData("POS_Item", "", dtDate, IsYun, false);
                TransferBasicData("POS_Brand", "", dtDate, IsYun, false);
                TransferBasicData("POS_Vendor", "", dtDate, IsYun, false);
                TransferBasicData("POS_Category", "", dtDate, IsYun, false);
                TransferBasicData("POS_Store", "", dtDate, IsYun, false);
                TransferBasicData("POS_Staff", "", dtDate, IsYun, false);
                TransferBasicData("POS_Payment", "", dtDate, IsYun, false);
                // POS_Stock always passes false for IsYun, so its copy applies no IsUpload filter,
                // whatever the caller asked for.
                TransferBasicData("POS_Stock", "", dtDate, false, false);
                // POS_StockLedger has a date column but IsDay false, so it is copied day by day
                // without deletion, and its minimum-date query ignores IsYun.
                TransferBasicData("POS_StockLedger", "TransDate", dtDate, IsYun, false);
            }
        }

        /// <summary>
        /// 获取数据库数据的最小日期
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private DateTime? GetTransferMinDate(string strSQL, SQLiteParameter[] parameter)
        {
            DateTime? result = null;
            // The query runs through SQLHelper's shared helper, the same source the copy methods
            // read from.
            object minDate = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSQL, parameter);
            // A null scalar, or one whose text is empty, means no qualifying rows and yields null.
            if (minDate == null)
            {
                return result;
            }
            else
            {
                if (!string.IsNullOrEmpty(minDate.ToString()))
                {
                    // Text that DataParse.GetDateTime cannot parse comes back as DateTime.Now, so
                    // an unreadable minimum is treated as today; .Date drops the time of day.
                    return DataParse.GetDateTime(minDate.ToString()).Date;
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// 数据迁移
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strTableDate"></param>
        /// <param name="dtDate"></param>
        /// <param name="IsYun"></param>
        /// <param name="IsDay"></param>
        private void TransferBasicData(string strTable, string strTableDate, DateTime dtDate, bool IsYun, bool IsDay)
        {

            string strSqlKey = string.Empty;
            // IsYun narrows the IsDay minimum-date query to rows with IsDelete=0 and IsUpload=1;
            // the string starts with AND so that it can follow the where clause.
            if (IsYun)
            {
                strSqlKey = "AND IsDelete=0 AND IsUpload=1 ";
            }

            SQLiteDALCommon dal = new SQLiteDALCommon();
            // WHERE 1=0 returns no rows but still carries the target table's columns, which later
            // decide which source columns are written.
            string getStruct = string.Format("SELECT * FROM {0} WHERE 1=0 ", strTable);
            // dtBak comes from SQLiteDALCommon, the write side, while rows are read through
            // SQLHelper.
            DataTable dtBak = dal.ExecuteDataSet(getStruct, null).Tables[0];   //存储表结构
            // The per-day move with deletion runs only when the table is dated and IsDay is set;
            // every other case goes to ReturnTransferBasicPrepare.
            if (!string.IsNullOrEmpty(strTableDate) & IsDay == true)
            {
                string strSQL = string.Format("SELECT MIN({2}) Mindate FROM {1}  WHERE {2} <=@SalesDate  {0} ", strSqlKey, strTable, strTableDate);
                SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@SalesDate", dtDate.ToString("yyyy-MM-dd")) };

                DateTime? transferMinData = GetTransferMinDate(strSQL, parameter);
                // Stays 0 when no row is on or before the cutoff, and then nothing is moved.
                int nMinNumDay = 0;
                if (transferMinData != null)
                {
                    // dtFirst is midnight of dtDate's day, and the minimum is also a date, so the
                    // difference below counts whole days.
                    DateTime dtFirst = DateTime.Parse(dtDate.ToString("yyyy-MM-dd"));
                    DateTime dtMin = DateTime.Parse(transferMinData.ToString());

                    //迁移非原生表
                    TimeSpan t = dtFirst - dtMin;
                    // Example: if the earliest qualifying day is three days before the cutoff,
                    // Days is 3 and days min, min+1 and min+2 are moved; a minimum on the cutoff
                    // day gives 0 and moves nothing.
                    nMinNumDay = t.Days;

                    TransferBasicPrepare(strTable, strTableDate, transferMinData, IsYun, dtBak, nMinNumDay);

                }
            }
            else
            {
                int nMinNumDay = 0;
                string strSQL = "";
                if (!string.IsNullOrEmpty(strTableDate))
                {
                    // Unlike the IsDay query, this one has no IsYun filter, so the day range
                    // covers all rows on or before the cutoff.
                    strSQL = string.Format("SELECT MIN({1}) Mindate FROM {0}  WHERE {1} <=@SalesDate", strTable, strTableDate);

                    SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@SalesDate", dtDate.ToString("yyyy-MM-dd")) };

                    DateTime? transferMinData = GetTransferMinDate(strSQL, parameter);
                    if (transferMinData != null)
                    {
                        DateTime dtFirst = DateTime.Parse(dtDate.ToString("yyyy-MM-dd"));
                        DateTime dtMin = DateTime.Parse(transferMinData.ToString());

                        //迁移非原生表
                        TimeSpan t = dtFirst - dtMin;
                        nMinNumDay = t.Days;
                    }

                    ReturnTransferBasicPrepare(strTable, strTableDate, IsYun, dtBak, nMinNumDay, transferMinData);
                }
                else
                {
                    // For an undated table, Day 0 and a null date tell ReturnTransferBasicPrepare
                    // to copy the whole table once.
                    ReturnTransferBasicPrepare(strTable, strTableDate, IsYun, dtBak, nMinNumDay, null);
                }
            }
        }

        /// <summary>
        /// 数据迁移
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strTableDate"></param>
        /// <param name="IsYun"></param>
        /// <param name="dtBak"></param>
        /// <param name="Day"></param>
        /// <param name="minDate"></param>
        public void ReturnTransferBasicPrepare(string strTable, string strTableDate, bool IsYun, DataTable dtBak, int Day, DateTime? minDate)
        {
            // A dated table with Day 0 copies nothing; minDate is read only when Day is positive,
            // which TransferBasicData produces only from a non-null minimum.
            if (!string.IsNullOrWhiteSpace(strTableDate))
            {
                if (Day > 0)
                {
                    DateTime tmdtTime = DateTime.Parse(minDate.ToString());
                    // Same day range as the per-day move: Day calls starting at minDate, so the
                    // cutoff day is excluded.
                    for (int i = 0; i < Day; i++)
                    {
                        TransferBasicPreparePublic(strTable, strTableDate, IsYun, dtBak, tmdtTime);
                        tmdtTime = tmdtTime.AddDays(1);
                    }
                }
            }
            else
            {
                TransferBasicPreparePublic(strTable, strTableDate, IsYun, dtBak, null);
            }
        }
        /// <summary>
        /// 数据迁移
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strTableDate"></param>
        /// <param name="transferData"></param>
        /// <param name="IsYun"></param>
        /// <param name="dtBak"></param>
        /// <param name="Day"></param>
        private void TransferBasicPrepare(string strTable, string strTableDate, DateTime? transferData, bool IsYun, DataTable dtBak, int Day)
        {
            // Same filter as the minimum query in TransferBasicData; here it also limits which
            // rows the select returns and which the delete removes.
            string strSqlKey = string.Empty;
            if (IsYun)
            {
                strSqlKey = "AND IsDelete=0 AND IsUpload=1 ";
            }

            // transferData is round-tripped through its string form; TransferBasicData passes it
            // only when it is non-null.
            DateTime dttransferData = DateTime.Parse(transferData.ToString());
            if (Day > 0)
            {
                for (int i = 0; i < Day; i++)
                {
                    string strSQL = "";
                    DateTime tmdtTime = DateTime.Parse(dttransferData.ToString());
                    // strDate is the current day as yyyy-MM-dd text and is bound in both the
                    // select and the delete.
                    string strDate = string.Format("{0:yyyy-MM-dd}", tmdtTime);
                    if (!string.IsNullOrEmpty(strSqlKey))
                    {
                        // The select compares date() of the column with the day text, so rows that
                        // carry a time part still match their day.
                        strSQL = string.Format("SELECT * FROM {1}  WHERE date({2})=@TransferDate  {0} ", strSqlKey, strTable, strTableDate);

                    }
                    else
                    {
                        strSQL = string.Format("SELECT * FROM {0}  WHERE date({1})=@TransferDate ", strTable, strTableDate);
                    }

                    SQLiteParameter[] selectParameter = new SQLiteParameter[] { new SQLiteParameter("@TransferDate", strDate) };
                    DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL, selectParameter);
                    // A missing result ends the whole method rather than just this day, so any
                    // later days are not processed.
                    if (ds == null || ds.Tables[0] == null)
                    {
                        return;
                    }
                    List<DBSQLCommand> ListSQL = new List<DBSQLCommand>();
                    string strTemName = strTable;

                    //数据正常的字段
                    List<string> ListColumn = new List<string>();
                    #region 筛选数据正常的字段
                    //获取字段中的列较上一次的修改过的表结构
                    //筛选字段
                    DataTable tmdt = ds.Tables[0];
                    // Columns are collected only when the day has rows; a source column the target
                    // lacks, compared case-insensitively, is left out of the insert.
                    if (tmdt != null && tmdt.Rows.Count > 0)
                    {
                        foreach (DataColumn dc in tmdt.Columns)
                        {
                            string strColName = dc.ColumnName;
                            if (CheckExistColumn(strColName, dtBak))
                            {
                                ListColumn.Add(strColName);
                            }
                        }
                    }
                    #endregion

                    #region 开始迁移数据
                    for (int j = 0; tmdt != null && j < tmdt.Rows.Count; j++)
                    {
                        DataRow dataRow = tmdt.Rows[j];

                        // REPLACE INTO overwrites a target row that conflicts on a key or unique
                        // constraint, so copying a day again refreshes existing rows instead of
                        // failing.
                        StringBuilder strInsert = new StringBuilder("REPLACE  INTO ");
                        strInsert.AppendFormat(" {0}( ", strTemName);
                        StringBuilder strValues = new StringBuilder(" values( ");

                        List<SQLiteParameter> ParameterList = new List<SQLiteParameter>();
                        foreach (string strColName in ListColumn)
                        {
                            strInsert.AppendFormat("{0},", strColName);
                            strValues.AppendFormat("@{0},", strColName);

                            if (dataRow[strColName] != DBNull.Value)
                            {
                                // POS_HandoverH time columns are reparsed and rewritten as
                                // yyyy-MM-dd HH:mm:ss text; text that DateTime.Parse rejects
                                // throws out of this method, since this path has no catch.
                                if (strTable == "POS_HandoverH")
                                {
                                    if (strColName == "StartTime" || strColName == "EndTime" || strColName == "PostingTime" || strColName == "HandoverDate")
                                    {
                                        string strDatetime = "";
                                        if (dataRow[strColName] != null)
                                        {
                                            strDatetime = dataRow[strColName].ToString();
                                            DateTime dtTime = DateTime.Parse(strDatetime);
                                            strDatetime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtTime);
                                        }

                                        ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), strDatetime));
                                    }
                                    else
                                    {
                                        ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), dataRow[strColName].ToString()));
                                    }

                                }
                                else
                                {
                                    // Other non-null values are bound as their ToString text,
                                    // leaving type conversion to SQLite's column affinity.
                                    ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), dataRow[strColName].ToString()));
                                }

                            }
                            else
                            {
                                // Database nulls stay null rather than becoming empty text.
                                ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), DBNull.Value));
                            }
                        }

                        // Trim strips the trailing comma of each list: with columns A and B the
                        // result is REPLACE INTO T( A,B) values( @A,@B).
                        string strValuesSql = strInsert.ToString().Trim(new char[] { ',' }) + ") " + strValues.ToString().Trim(new char[] { ',' }) + ")";
                        DBSQLCommand dbHeaderSQL = new DBSQLCommand();
                        dbHeaderSQL.Sql = strValuesSql.ToString();
                        dbHeaderSQL.Parameters = ParameterList.ToArray();
                        ListSQL.Add(dbHeaderSQL);
                    }

                    SQLiteDALCommon sQLiteDAL = new SQLiteDALCommon();
                    // The day's rows go to ExecuteSqlTran as one batch; an empty day or a failed
                    // batch skips both the log and the delete.
                    if (ListSQL.Count > 0 && sQLiteDAL.ExecuteSqlTran(ListSQL))
                    {
                        Log.SaveLogByTransferData(string.Format("{0}表{1}数据传输成功.", strTable, strDate));

                        // The delete goes through SQLHelper, the read side, with the same IsYun
                        // filter, and compares the raw column with the day text rather than date()
                        // of it.
                        strSQL = string.Format("DELETE FROM {1}  WHERE {2}=@TransferDate  {0}; ", strSqlKey, strTable, strTableDate);
                        SQLiteParameter[] deleteParameter = new SQLiteParameter[] { new SQLiteParameter("@TransferDate", strDate) };
                        // The deletion is logged only when at least one row was removed.
                        if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSQL, deleteParameter) > 0)
                        {
                            Log.SaveLogByTransferData(string.Format("{0}表{1}数据删除成功.", strTable, strDate));
                        }
                    }
                    #endregion
                    // Moves on one day whether or not this day had rows or was copied.
                    dttransferData = dttransferData.AddDays(1);
                }
            }
        }

        /// <summary>
        /// 预处理
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strTableDate"></param>
        /// <param name="IsYun"></param>
        /// <param name="dtBak"></param>
        /// <param name="DateTime1"></param>
        private void TransferBasicPreparePublic(string strTable, string strTableDate, bool IsYun, DataTable dtBak, DateTime? DateTime1)
        {
            // This is the copy-only path: IsYun filters on IsUpload alone, without the IsDelete
            // test of the per-day move, and nothing is deleted from the source.
            string strSqlKey = string.Empty;
            if (IsYun)
            {
                strSqlKey = "IsUpload=1  ";
            }

            string strSQL = "";
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrWhiteSpace(strTableDate))
            {
                // DateTime1 must be non-null for a dated table; ReturnTransferBasicPrepare passes
                // a date only in that case.
                DateTime tmdtTime = DateTime.Parse(DateTime1.ToString());

                string strDate = string.Format("{0:yyyy-MM-dd}", tmdtTime);
                if (!string.IsNullOrEmpty(strSqlKey))
                {
                    strSQL = string.Format("SELECT * FROM {1}  WHERE  {0} And date({2})=@TransferDate", strSqlKey, strTable, strTableDate);

                }
                else
                {
                    strSQL = string.Format("SELECT * FROM {0} where date({1})=@TransferDate", strTable, strTableDate);
                }
                parameter = new SQLiteParameter[] { new SQLiteParameter("@TransferDate", strDate) };
            }
            else
            {
                if (!string.IsNullOrEmpty(strSqlKey))
                {
                    strSQL = string.Format("SELECT * FROM {1}  WHERE {0}", strSqlKey, strTable);

                }
                else
                {
                    // For an undated table with no filter, every row is read and then written in
                    // one batch.
                    strSQL = string.Format("SELECT * FROM {0}", strTable);
                }
            }
            // Rows are read through SQLHelper here and written through SQLiteDALCommon below.
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL, parameter);
            if (ds == null || ds.Tables[0] == null)
            {
                return;
            }
            List<DBSQLCommand> ListSQL = new List<DBSQLCommand>();
            string strTemName = strTable;

            //数据正常的字段
            List<string> ListColumn = new List<string>();
            #region 筛选数据正常的字段
            //获取字段中的列较上一次的修改过的表结构
            //筛选字段
            DataTable tmdt = ds.Tables[0];
            if (tmdt != null && tmdt.Rows.Count > 0)
            {
                foreach (DataColumn dc in tmdt.Columns)
                {
                    string strColName = dc.ColumnName;
                    if (CheckExistColumn(strColName, dtBak))
                    {
                        ListColumn.Add(strColName);
                    }
                }
            }
            #endregion

            #region 开始迁移数据
            for (int j = 0; tmdt != null && j < tmdt.Rows.Count; j++)
            {
                DataRow dataRow = tmdt.Rows[j];

                StringBuilder strInsert = new StringBuilder("REPLACE  INTO ");
                strInsert.AppendFormat(" {0}( ", strTemName);
                StringBuilder strValues = new StringBuilder(" values( ");

                List<SQLiteParameter> ParameterList = new List<SQLiteParameter>();
                // A row whose conversion throws, such as an unparseable POS_HandoverH time, is
                // left out of the batch while the other rows still go.
                try
                {
                    foreach (string strColName in ListColumn)
                    {
                        strInsert.AppendFormat("{0},", strColName);
                        strValues.AppendFormat("@{0},", strColName);

                        if (dataRow[strColName] != DBNull.Value)
                        {
                            if (strTable == "POS_HandoverH")
                            {
                                if (strColName == "StartTime" || strColName == "EndTime" || strColName == "PostingTime" || strColName == "HandoverDate")
                                {
                                    string strDatetime = "";
                                    if (dataRow[strColName] != null)
                                    {
                                        strDatetime = dataRow[strColName].ToString();
                                        DateTime dtTime = DateTime.Parse(strDatetime);
                                        strDatetime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtTime);
                                    }

                                    ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), strDatetime));
                                }
                                else
                                {
                                    ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), dataRow[strColName].ToString()));
                                }

                            }
                            else
                            {
                                ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), dataRow[strColName].ToString()));
                            }

                        }
                        else
                        {
                            ParameterList.Add(new SQLiteParameter(string.Format("@{0}", strColName), DBNull.Value));
                        }
                    }

                    string strValuesSql = strInsert.ToString().Trim(new char[] { ',' }) + ") " + strValues.ToString().Trim(new char[] { ',' }) + ")";
                    DBSQLCommand dbHeaderSQL = new DBSQLCommand();
                    dbHeaderSQL.Sql = strValuesSql.ToString();
                    dbHeaderSQL.Parameters = ParameterList.ToArray();
                    ListSQL.Add(dbHeaderSQL);
                }
                catch { }

            }

            SQLiteDALCommon sQLiteDAL = new SQLiteDALCommon();
            // All rows of the table or day commit as one batch; the log line carries today's date,
            // not the copied day.
            if (ListSQL.Count > 0 && sQLiteDAL.ExecuteSqlTran(ListSQL))
            {
                Log.SaveLogByTransferData(string.Format("{0}表{1}数据传输成功.", strTable, DateTime.Now.ToString("yyyy-MM-dd")));
            }
            #endregion
        }

        /// <summary>
        /// 检查是否存在此列
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="dt">表</param>
        /// <returns>是否存在</returns>
        private bool CheckExistColumn(string columnName, DataTable dt)
        {
            bool result = false;
            string tmpcolumnname = string.Empty;
            // A case-insensitive linear scan of dt's columns that stops at the first match.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                tmpcolumnname = dt.Columns[i].ColumnName;
                if (string.Compare(columnName, tmpcolumnname, true) == 0)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// 数据迁移
    /// </summary>
    public class TransferBasicData
    {
        /// <summary>
        /// 要迁移的表
        /// </summary>
        public string TabelName { get; set; }
        /// <summary>
        /// 迁移的字段
        /// </summary>
        public string TabelColumn { get; set; }
    }
}
