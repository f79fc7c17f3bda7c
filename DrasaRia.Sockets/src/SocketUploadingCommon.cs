/*
 * Moves pending rows of a fixed set of point-of-sale tables from a secondary machine to the main
 * one over the socket link. On the sending side, UploadTableName lists the tables, GetByList reads
 * up to 80 rows per table still flagged IsSyn=0, and stringUploadJsonText serialises them into a
 * TableOjbectMaster. On the receiving side, Upload strips a 14-character transaction number,
 * rebuilds the tables, queues stock and point accumulation commands plus one REPLACE per row, runs
 * them through ExecuteSqlTran and echoes the number back. UpdateUploadIsSyn takes the same message
 * format and sets IsSyn=1 per row Id, while GetUploadingCount and UpdateIsUpload read or mark the
 * same flags.
 */
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using WebSocketSharp;

namespace DrasaRia.Sockets
{
    /// <summary>
    /// All members are static and share no fields; the only state is in the database reached
    /// through SQLHelper.
    /// </summary>
    public class SocketUploadingCommon
    {
        #region 辅助机,需要上传的数据表
        /// <summary>
        /// 辅助机,需要上传的数据表
        /// </summary>
        /// <returns></returns>
        public static DataTable UploadTableName()
        {
            // GetByList reads each row's single "name" column, and the order here sets the order
            // of tables in the upload payload.
            DataTable tableName = new DataTable();
            tableName.Columns.Add("name", typeof(string));
            tableName.Rows.Add("POS_SalesH");
            tableName.Rows.Add("POS_SalesDetail");
            tableName.Rows.Add("POS_SalesPay");
            tableName.Rows.Add("POS_SalesProm");
            tableName.Rows.Add("POS_StockLedger");
            tableName.Rows.Add("pos_custpointledger");
            tableName.Rows.Add("POS_CustExItemDetail");
            tableName.Rows.Add("POS_CustGrade");
            tableName.Rows.Add("POS_HandoverDetail");
            tableName.Rows.Add("POS_HandoverH");
            tableName.Rows.Add("POS_POSClient");
            tableName.Rows.Add("POS_Customer");
            tableName.Rows.Add("POS_Salesh_Ext");
            tableName.Rows.Add("POS_SalesDetail_Ext");
            tableName.Rows.Add("POS_SalesMan_Bonus");
            tableName.Rows.Add("POS_StoreInOutCome");
            return tableName;
        }
        #endregion
        
        #region 更新数据上传
        /// <summary>
        /// 更新数据上传
        /// </summary>
        /// <param name="JsonText"></param>
        public static bool Upload(string JsonText)
        {
            // The first 14 characters carry the transaction number that is echoed back on success;
            // a message shorter than that throws here, before the try block, so the caller gets
            // the exception instead of false.
            string strTransactionNumber = JsonText.Substring(0, 14);
            JsonText = JsonText.Substring(14);
            TableOjbectMaster upLoadObject = new TableOjbectMaster();
            // The instance created on the line above is replaced at once; if parsing yields null
            // the method returns false without touching the database.
            upLoadObject = new JsonFile<TableOjbectMaster>().GetInstanceByStr(JsonText);
            if (upLoadObject != null)
            {
                // Commands for every received table collect in this list and are handed to
                // ExecuteSqlTran in a single call at the end.
                List<DBSQLCommand> list = new List<DBSQLCommand>();
                DataTable cummunicationObjectND = new DataTable();
                DataTable pointLedgerTable = new DataTable();
                cummunicationObjectND = null;
                pointLedgerTable = null;
                try
                {
                    foreach (TableObject tableObject in upLoadObject.DataList)
                    {
                        string TableName = tableObject.tableName;
                        string InsertSql = string.Empty;
                        // Tables for which DataColum returns null are skipped entirely; otherwise
                        // its columns decide which received fields are written.
                        DataTable dataTable = SocketCommon.DataColum(TableName);
                        if (dataTable != null)
                        {
                            #region 库存累计
                            // Accumulation commands are queued ahead of this table's REPLACE
                            // commands, so when run in list order their NOT EXISTS test on the
                            // ledger Id sees only rows stored before this upload; a resent ledger
                            // row is stored again without adding its quantity twice.
                            if (string.Compare(TableName, "POS_StockLedger", true) == 0)
                            {
                                cummunicationObjectND = tableObject.dt;
                                //副机上传商品流水并累计数量
                                if (UpateServeStockSql(cummunicationObjectND) != null)
                                {
                                    // The generator is called again here and builds a fresh list;
                                    // it returns null for an empty table, which the check above
                                    // filters out.
                                    list.AddRange(UpateServeStockSql(cummunicationObjectND));
                                }
                            }
                            #endregion
                            #region 积分累计
                            // The same ordering applies to point ledger rows: a balance grows only
                            // for ledger Ids not already present.
                            if (string.Compare(TableName, "pos_custpointledger", true) == 0)
                            {
                                pointLedgerTable = tableObject.dt;
                                //副机上传积分并累计数量
                                if (UpateServePointSql(pointLedgerTable) != null)
                                {
                                    list.AddRange(UpateServePointSql(pointLedgerTable));
                                }
                            }
                            #endregion
                            #region 上传更新主机数据
                            DataTable data = tableObject.dt;
                            // Column names are collected once per table and reused for every row,
                            // so all rows of a table get the same statement shape.
                            List<string> ColumnName = new List<string>();
                            if (dataTable != null)
                            {
                                // Only columns present in both the local schema and the received
                                // table are kept, so extra fields from the sender are dropped and
                                // fields it didn't send take their column defaults.
                                foreach (DataColumn item in dataTable.Columns)
                                {
                                    string strColumnName = item.ColumnName;
                                    if (SocketCommon.CheckExistColumn(strColumnName, data))
                                    {
                                        ColumnName.Add(strColumnName);
                                    }
                                }
                            }
                            // One command per received row, each with its own parameter list built
                            // in ColumnName order.
                            for (int j = 0; j < tableObject.dt.Rows.Count; j++)
                            {
                                DBSQLCommand dbsqlCommand = new DBSQLCommand();
                                List<SQLiteParameter> sqlParams = new List<SQLiteParameter>();
                                InsertSql = string.Empty;
                                // REPLACE inserts the row or, on a primary key or unique conflict,
                                // deletes the existing row first, so a row sent twice ends up
                                // stored once.
                                StringBuilder sbSql = new StringBuilder("REPLACE INTO  ");
                                StringBuilder sbInsertSqlTwo = new StringBuilder(" values( ");
                                sbSql.AppendFormat(" {0}( ", TableName);
                                DataRow dataRow = tableObject.dt.Rows[j];
                                foreach (string columnName in ColumnName)
                                {
                                    sbSql.AppendFormat("{0},",columnName);
                                    sbInsertSqlTwo.AppendFormat("@{0},", columnName);
                                    // Values are bound as parameters named after each column, for
                                    // example @Qty for Qty.
                                    sqlParams.Add(new SQLiteParameter(string.Format("@{0}", columnName),
                                        dataRow[columnName]));
                                }
                                // Trimming the trailing commas gives, for columns Id and Qty of
                                // POS_SalesH, "REPLACE INTO   POS_SalesH( Id,Qty)  values(
                                // @Id,@Qty)".
                                InsertSql = sbSql.ToString().Trim(',') + ") " + sbInsertSqlTwo.ToString().Trim(',') + ")";
                                dbsqlCommand.Sql = InsertSql.ToString();
                                dbsqlCommand.Parameters = sqlParams.ToArray<SQLiteParameter>();
                                list.Add(dbsqlCommand);
                            }
                            #endregion
                        }
                    }
                    // The reply repeats the received 14-character number after "$UploadSucceed";
                    // nothing is sent on failure or when an exception is caught.
                    if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list))
                    {
                        Log.SaveLogBySocket(string.Format("更新副机上传数据成功"));
                        SocketServe.ServeSend("$UploadSucceed" + strTransactionNumber);
                        return true;
                    }
                    else
                    {
                        Log.SaveLogBySocket(string.Format("更新副机上传数据失败"));
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // A null DataList or a row missing a selected column throws inside the loop
                    // and ends up here, returning false.
                    Log.SaveLogBySocket(string.Format("上传数据失败,错误{0}", ex.ToString()));
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// 更新数据上传后上传主机数据表标识
        /// </summary>
        /// <param name="JsonText"></param>
        public static bool UpdateUploadIsSyn(string JsonText)
        {
            // Expects the same format as Upload; the 14-character prefix is discarded unread.
            JsonText = JsonText.Substring(14);
            TableOjbectMaster upLoadObject = new TableOjbectMaster();
            upLoadObject = new JsonFile<TableOjbectMaster>().GetInstanceByStr(JsonText);
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            try
            {
                if (upLoadObject != null)
                {
                    foreach (TableObject tableObject in upLoadObject.DataList)
                    {
                        string TableName = tableObject.tableName;
                        DataTable dataTable = SocketCommon.DataColum(TableName);
                        // Rows of tables that DataColum doesn't know are not flagged and stay
                        // pending.
                        if (dataTable != null)
                        {
                            for (int j = 0; j < tableObject.dt.Rows.Count; j++)
                            {
                                StringBuilder sbUpdateSql = new StringBuilder();
                                DBSQLCommand dbsqlCommand = new DBSQLCommand();
                                // The first column of each received row is taken as the Id, so the
                                // sender's table needs Id as its first column for the right row to
                                // be flagged.
                                string id = tableObject.dt.Rows[j][0].ToString();
                                // Setting IsSyn=1 takes the row out of GetByList's IsSyn=0
                                // selection and out of GetUploadingCount's tally.
                                sbUpdateSql.Append(" UPDATE " + TableName + " SET IsSyn=1 WHERE Id=@Id; ");
                                dbsqlCommand.Sql = sbUpdateSql.ToString();
                                dbsqlCommand.Parameters = new SQLiteParameter[] { new SQLiteParameter("@Id", id) };
                                list.Add(dbsqlCommand);
                            }
                        }
                    }
                    if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list))
                    {
                        return true;
                    }
                    else
                    {
                        Log.SaveLogBySocket(string.Format("更新副机上传数据标识失败"));
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("更新上传数据标识失败,错误{0}", ex.ToString()));
                return false;
            }
        }
        #endregion
        
        #region 获得需要上传的Json文本
        /// <summary>
        /// 获得需要上传的Json文本
        /// </summary>
        /// <returns></returns>
        public static string stringUploadJsonText()
        {
            try
            {
                TableOjbectMaster upLoadObject = new TableOjbectMaster();
                JsonFile<TableOjbectMaster> upLoadFile = new JsonFile<TableOjbectMaster>();
                DataTable tableName = new DataTable();
                tableName = null;
                tableName = UploadTableName();
                // The page field is left at its default of zero.
                upLoadObject.DataList = GetByList(tableName);
                // Tables with no pending rows are absent from the list rather than sent empty; any
                // exception while reading or serialising returns null.
                return upLoadFile.GetJsonString(upLoadObject);
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("获得需要上传数据Json失败,错误{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 获取需要上传的数据表
        /// <summary>
        /// 获取需要上传的数据表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<TableObject> GetByList(DataTable dt)
        {
            List<TableObject> list = new List<TableObject>();
            // A null table list yields an empty list, not null.
            if (dt == null)
            {
                return list;
            }

            foreach (DataRow dr in dt.Rows)
            {
                TableObject m_Table = new TableObject();
                m_Table.tableName = dr["name"].ToString();
                string sql = string.Empty;
                // At most 80 rows per table go into one payload; with the 16 tables from
                // UploadTableName that caps a payload at 1280 rows, and further pending rows wait
                // for a later call after these are flagged.
                sql = string.Format(" SELECT * FROM {0} WHERE IsSyn=0 LIMIT 80 ", m_Table.tableName);
                try
                {
                    // A failing query, such as one against a missing table or IsSyn column, is
                    // swallowed by the empty catch and that table is left out.
                    DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, null);
                    // A table is added only when the query returns at least one row.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        m_Table.dt = ds.Tables[0];
                        list.Add(m_Table);
                    }
                }
                catch
                { }

            }
            return list;
        }
        #endregion

        #region 计算上传数据总行数
        /// <summary>
        /// 计算上传数据总行数
        /// </summary>
        /// <returns></returns>
        public static int GetUploadingCount()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Counts IsSyn=0 rows across 14 tables; POS_Salesh_Ext and POS_SalesDetail_Ext
                // from UploadTableName are not included. Example: 3 pending POS_SalesH rows and 5
                // POS_SalesDetail rows with none elsewhere give 8.
                sb.Append("SELECT sum(ifnull(num,0)) as Num FROM ( ");
                sb.Append("SELECT count(*) as num from POS_SalesH WHERE IsSyn=0 ");
                sb.Append(" UNION ALL SELECT count(*) as num from POS_SalesDetail WHERE IsSyn=0 ");
                sb.Append(" UNION all SELECT count(*) as num from POS_SalesPay WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_SalesProm WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_StockLedger WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from pos_custpointledger WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_CustExItemDetail WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_CustGrade WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_HandoverDetail WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_HandoverH WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_Customer WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_StoreInOutCome WHERE IsSyn=0");
                sb.Append(" UNION all SELECT count(*) as num from POS_POSClient WHERE IsSyn=0 ");
                sb.Append(" UNION all SELECT count(*) as num from POS_SalesMan_Bonus WHERE IsSyn=0)AS K");
                object pendingCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), null);
                // A null or empty result gives 0, while the catch below returns -1, which keeps a
                // query failure apart from zero pending rows.
                if (pendingCount == null)
                {
                    return 0;
                }
                if (pendingCount != null && !string.IsNullOrEmpty(pendingCount.ToString()))
                {
                    // A total beyond the int range makes Convert.ToInt32 throw, which also ends in
                    // -1.
                    return Convert.ToInt32(pendingCount);
                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region 服务端生成库存累计SQL语句
        /// <summary>
        /// 服务端更新库存流水并累计上传数据SQL
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static List<DBSQLCommand> UpateServeStockSql(DataTable dataTable)
        {
            List<DBSQLCommand> dbCommandList = new List<DBSQLCommand>();
            // Returns null rather than an empty list for a null or empty table; Upload checks for
            // that before AddRange.
            if (dataTable!=null&&dataTable.Rows.Count>0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    StringBuilder insertalter = new StringBuilder();
                    DBSQLCommand dBSQLCommand = new DBSQLCommand();
                    //库存流水表Id
                    string StockLedgerid = dataTable.Rows[i]["Id"] != null ? dataTable.Rows[i]["Id"].ToString() : string.Empty;
                    string itemID = dataTable.Rows[i]["ItemId"] != null ? dataTable.Rows[i]["ItemId"].ToString() : string.Empty;
                    string itemCode = dataTable.Rows[i]["ItemCode"] != null ? dataTable.Rows[i]["ItemCode"].ToString() : string.Empty;
                    string storeID = dataTable.Rows[i]["StoreId"] != null ? dataTable.Rows[i]["StoreId"].ToString() : string.Empty;
                    decimal Qty = dataTable.Rows[i]["Qty"] != null ? DataParse.GetDecimal(dataTable.Rows[i]["Qty"].ToString()) : 0;
                    // Creates a zero-quantity POS_Stock row for the item only when none exists, so
                    // the UPDATE that follows has a row to add to.
                    insertalter.Append(" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) \r\n                            select @Id,@StoreId,@ItemId,@ItemCode,0,0  WHERE NOT EXISTS( SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
                    SQLiteParameter[] parameters ={
                                            new SQLiteParameter("@Id",DbType.String,50),
                                            new SQLiteParameter("@StoreId",DbType.String,50),
                                            new SQLiteParameter("@ItemId",DbType.String,50),
                                            new SQLiteParameter("@ItemCode",DbType.String,30),
                                            new SQLiteParameter("@StockLedgerId",DbType.String,50)};
                    // @Id and @ItemId both receive the item id, so a new POS_Stock row uses the
                    // item id as its id.
                    parameters[0].Value = itemID;
                    parameters[1].Value = storeID;
                    parameters[2].Value = itemID;
                    parameters[3].Value = itemCode;
                    parameters[4].Value = StockLedgerid;
                    dBSQLCommand.Parameters = parameters;
                    // The quantity is written into the SQL text in parentheses so a negative
                    // amount works: Qty -2 gives "Qty=Qty+(-2)". The update, which also sets
                    // GitQty to 0, is skipped when POS_StockLedger already holds this ledger Id.
                    insertalter.Append(" UPDATE POS_Stock SET Qty=Qty+(" + Qty + "),GitQty=0 WHERE ItemId=@ItemId AND NOT EXISTS (SELECT 1 FROM POS_StockLedger  WHERE ID=@StockLedgerId); ");
                    // Both statements travel as one command sharing the five parameters;
                    // @StockLedgerId is used only by the UPDATE.
                    dBSQLCommand.Sql = insertalter.ToString();
                    dbCommandList.Add(dBSQLCommand);
                }
                return dbCommandList;
            }
            return null;
        }
        #endregion

        #region 服务端生成积分累计SQL语句
        /// <summary>
        /// 服务端更新积分流水并累计上传数据SQL
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static List<DBSQLCommand> UpateServePointSql(DataTable dataTable)
        {
            // Mirrors the stock generator for customer points keyed by CustId; null or empty input
            // returns null.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                List<DBSQLCommand> dbCommandList = new List<DBSQLCommand>();
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    StringBuilder insertalter = new StringBuilder();
                    DBSQLCommand dBSQLCommand = new DBSQLCommand();
                    //积分流水表Id
                    string PointledgerId = dataTable.Rows[i]["Id"].ToString();
                    string custId = dataTable.Rows[i]["CustId"].ToString();
                    string storeID = dataTable.Rows[i]["StoreId"].ToString();
                    decimal Qty = dataTable.Rows[i]["PointValue"] != null ? DataParse.GetDecimal(dataTable.Rows[i]["PointValue"].ToString()) : 0;
                    // Inserts a zero balance for the customer only when none exists, so the UPDATE
                    // below always finds a row for this CustId.
                    insertalter.Append(" INSERT INTO POS_CustPointBalance(Id,StoreId,CustId,TTLPoints,TTLRecharge,IsSyn,IsDelete,IsUpload) \r\n                            SELECT @Id,@StoreId,@CustId,0,0,0,0,0 WHERE NOT EXISTS(SELECT 1 FROM POS_CustPointBalance WHERE CustId=@CustId ); ");
                    SQLiteParameter[] parameters = {
                                            new SQLiteParameter("@Id",DbType.String,50),
                                            new SQLiteParameter("@StoreId",DbType.String,50),
                                            new SQLiteParameter("@CustId",DbType.String,50),
                                            new SQLiteParameter("@PointLedgerId",DbType.String,50)};
                    // A new balance row gets a fresh Id from GuidToStringID rather than the
                    // customer id.
                    parameters[0].Value = Common.Utils.GuidToStringID();
                   
                    parameters[1].Value = storeID;
                    parameters[2].Value = custId;
                    parameters[3].Value = PointledgerId;
                    dBSQLCommand.Parameters = parameters;
                    // PointValue goes into the SQL text without parentheses, so -5 gives
                    // "TTLPoints+-5", which SQLite reads as adding minus five. The add is skipped
                    // when pos_custpointledger already holds this ledger Id.
                    insertalter.Append(" UPDATE POS_CustPointBalance SET TTLPoints=TTLPoints+" + Qty + " WHERE CustId=@CustId AND NOT EXISTS (SELECT 1 FROM pos_custpointledger  WHERE ID=@PointLedgerId); ");
                    dBSQLCommand.Sql = insertalter.ToString();
                    dbCommandList.Add(dBSQLCommand);
                    // Writes to the socket log once for every row processed.
                    Log.SaveLogBySocket(dbCommandList + "");
                }
                return dbCommandList;
            }
            return null;
        }
        #endregion

        #region 把服务器上需要上传的数据IsUpload改成1
        /// <summary>
        /// 把服务器上需要上传的数据IsUpload改成1
        /// </summary>
        public static bool UpdateIsUpload()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Sets IsUpload=1 on every row already marked IsSyn=1 in the same 14 tables that
                // GetUploadingCount covers, all sent as one batch of statements.
                sb.Append("Update  POS_SalesH set IsUpload=1 WHERE IsSyn=1;");
                sb.Append("Update  POS_SalesDetail set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_SalesPay  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_SalesProm  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_StockLedger  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  pos_custpointledger  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_CustExItemDetail  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_CustGrade  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_HandoverDetail  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_HandoverH  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_Customer set IsUpload=1 WHERE IsSyn=1;");
                sb.Append("Update  POS_StoreInOutCome  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_POSClient  set IsUpload=1  WHERE IsSyn=1;");
                sb.Append("Update  POS_SalesMan_Bonus  set IsUpload=1  WHERE IsSyn=1;");
                // Any non-null result with non-empty text counts as success, so a result of 0
                // still returns true; only a null result or an exception gives false.
                object affectedRows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sb.ToString(), null);
                if (affectedRows == null)
                {
                    return false;
                }
                if (affectedRows != null && !string.IsNullOrEmpty(affectedRows.ToString()))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;

            }

        }
        #endregion
        #region 委托
        /// <summary>
        /// 传输的事件委托
        /// </summary>
        /// <param name="strText"></param>
        public delegate void EDITEventHandler(string strText);
        #endregion
    }
}
