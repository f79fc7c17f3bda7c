/*
 * Sync helpers for a local SQLite database shared by a host and its client terminals. Tables
 * travel as JSON made by JsonFile, compressed with BZip2 and encoded as Base64 through Compress
 * and SDecompress; images are also gzipped one file at a time. Down writes a received table set as
 * REPLACE INTO statements in one transaction. For an upload it first drops ledger rows whose Id
 * already exists, and after the commit it adds the summed stock quantities and customer points
 * into the balance tables before acknowledging through SocketServe. UpdateClientUpload marks sent
 * rows as synced. editEventHandler tells subscribers when either transaction succeeds.
 * SocketUploading starts a client upload with a 14-character timestamp prefix.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using ICSharpCode.SharpZipLib.BZip2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace DrasaRia.Sockets
{

    public class SocketCommon
    {
        /// <summary>
        /// 客户端更新数据成功后  更改客户端上传数据标识
        /// </summary>
        public static event EDITEventHandler editEventHandler;

        /// <summary>
        /// 接收执行成功标识
        /// </summary>
        /// <param name="strText"></param>
        public delegate void EDITEventHandler(string strText);

        /// <summary>
        /// 获取客户端请求数据
        /// </summary>
        /// <param name="trData"></param>
        /// <returns></returns>
        public static string GetComInfo(TransmissionData trData)
        {
            // Runs trData.strSql on the local database and returns trData serialized to JSON;
            // trData itself is changed, because its dataTables is overwritten. A null request or
            // an empty SQL string gives "".
            if (trData != null)
            {
                if (!string.IsNullOrEmpty(trData.strSql))
                {
                    JsonFile<TransmissionData> retJson = new JsonFile<TransmissionData>();
                    var tempDataSet = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(trData.strSql, null);
                    // Only a first table that has rows is kept; an empty result is sent with
                    // dataTables set to null.
                    if (tempDataSet.Tables[0] != null && tempDataSet.Tables[0].Rows != null && tempDataSet.Tables[0].Rows.Count > 0)
                    {
                        trData.dataTables = tempDataSet;
                    }
                    else
                    { trData.dataTables = null; }
                    return retJson.GetJsonString(trData);
                }
                else
                { return ""; }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="dataDML"></param>
        /// <param name="strSql"></param>
        /// <param name="strTime"></param>
        /// <returns></returns>
        public static string QueryComInfo(DataDML dataDML, string strSql, string strTime)
        {
            return "";
        }


        public static bool flags = false;

        /// <summary>
        /// 获取IP
        /// </summary>
        /// <returns></returns>
        public static string GetIP()
        {
            // Connecting to a public host on port 80 makes the OS choose the outbound interface,
            // and the connection's local endpoint then holds that interface's address. Any
            // failure, such as no network access, falls back to GetLocalIP.
            try
            { var TC = new TcpClient();
                TC.Connect("www.baidu.com", 80);
                String ip = ((IPEndPoint)TC.Client.LocalEndPoint).Address.ToString();
                TC.Close();
                return ip;
            }
            catch (Exception)
            {
                return GetLocalIP();
            }
        }      
          /// <summary>
        /// 获取Ip
        /// </summary>
        /// <returns></returns>
        static string GetLocalIP()
        {
            // Returns the first IPv4 unicast address of the first Ethernet-type interface, in
            // enumeration order; other interface types such as wireless are skipped, and the
            // result is an empty string when none match.
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            return ip.Address.ToString();
                    }
                }             
            }
            return string.Empty;
        }      

        /// <summary>
        /// 处理下载数据库SQL信息
        /// </summary>
        /// <param name="JsonText"></param>
        /// <param name="Otype"></param>
        /// <returns></returns>
        public static bool Down(string JsonText, string Otype)
        {
            // Otype decides the path: "Upload" (case-insensitive) means this side is the host
            // receiving client data, and any other value is treated as a download that is
            // acknowledged back to the host with "DownSucceed".
            JsonText = SDecompress(JsonText);
            TableOjbectMaster tableMaster = new TableOjbectMaster();
            JsonFile<TableOjbectMaster> jsonFile = new JsonFile<TableOjbectMaster>();
            tableMaster = jsonFile.GetInstanceByStr(JsonText);
            if (tableMaster != null)
            {
                List<DBSQLCommand> listSQL = new List<DBSQLCommand>();
                DataTable Stocktable = new DataTable();
                DataTable Pointtable = new DataTable();
                // Both ledger tables stay null unless the payload contains POS_StockLedger or
                // pos_custpointledger; the later stock and point steps depend on that.
                Pointtable = null;
                Stocktable = null;
                string UploadString = "Upload";
                try
                {
                    foreach (TableObject item in tableMaster.DataList)
                    {
                        string tableName = item.tableName;
                        string strSql = string.Empty;
                        // DataColum returns an empty table with the local schema, or null when the
                        // query fails, for example because the table does not exist locally. The
                        // break then skips every remaining table, but statements already queued
                        // are still executed below.
                        DataTable dataDT = DataColum(tableName);
                        if (dataDT == null)
                        {
                            break;
                        }
                        if (string.Compare(Otype, UploadString, true) == 0)
                        {
                            if (string.Compare(tableName, "POS_StockLedger", true) == 0)
                            {
                                // IsexistSotck removes rows from item.dt itself, because it works
                                // on the same object. Each row whose Id already exists locally is
                                // dropped, so it is neither replaced below nor summed into stock
                                // again. Example: 3 incoming ledger rows with 1 already stored
                                // give 2 REPLACE statements and a stock sum over those 2 rows.
                                Stocktable = IsexistSotck(item.dt, tableName);
                            }
                            if (string.Compare(tableName, "pos_custpointledger", true) == 0)
                            {
                                Pointtable = IsexistSotck(item.dt, tableName);
                            }
                        }
                        DataTable dtTemp = item.dt;
                        List<string> lisColumn = new List<string>();
                        // lisColumn keeps the local columns that also appear in the incoming
                        // table, matched case-insensitively. Incoming columns unknown locally are
                        // ignored, and local columns missing from the payload are left out of the
                        // statement.
                        if (dataDT != null)
                        {
                            foreach (var col in dataDT.Columns)
                            {
                                string colName = ((DataColumn)col).ColumnName;
                                if (CheckExistColumn(colName, dtTemp))
                                {
                                    lisColumn.Add(colName);
                                }
                            }
                        }

                        // One parameterized statement per row. For columns Id and Name on POS_Item
                        // the text becomes "REPLACE INTO   POS_Item( Id,Name)  values(
                        // @Id,@Name)", and REPLACE swaps out any existing row with the same key.
                        for (int i = 0; i < item.dt.Rows.Count; i++)
                        {
                            DBSQLCommand dbcmd = new DBSQLCommand();
                            List<SQLiteParameter> parms = new List<SQLiteParameter>();
                            strSql = string.Empty;
                            StringBuilder sb = new StringBuilder("REPLACE INTO  ");
                            StringBuilder sbs = new StringBuilder(" values( ");
                            sb.AppendFormat(" {0}( ", tableName);

                            DataRow dr = item.dt.Rows[i];
                            foreach (string colName in lisColumn)
                            {
                                sb.AppendFormat("{0},", colName);
                                sbs.AppendFormat("@{0},", colName);
                                parms.Add(new SQLiteParameter(string.Format("@{0}", colName), dr[colName]));
                                // Rebuilt after every column, so the last pass holds the full
                                // text. If lisColumn is empty, strSql stays empty and that command
                                // is still queued.
                                strSql = sb.ToString().Trim(',') + ") " + sbs.ToString().Trim(',') + ")";
                            }
                            dbcmd.Sql = strSql.ToString();//
                            dbcmd.Parameters = parms.ToArray();
                            listSQL.Add(dbcmd);
                        }                      
                    }
                    // Every statement from every table runs in one ExecuteSqlTran call, and its
                    // true or false result decides which branch below runs.
                    if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSQL))
                    {
                        if (editEventHandler != null)
                        {
                            editEventHandler("Ture");
                        }
                  
                        if (string.Compare(Otype, UploadString, true) == 0)
                        {
                            Log.SaveLogBySocket(string.Format("更新副机上传数据成功"));
                            // Stock and points are applied in their own transactions, only after
                            // the main data has committed. UpateServeStock returns false when
                            // Stocktable is null or empty, which leads to the else branch.
                            if (UpateServeStock(Stocktable))
                            {
                                if (Pointtable != null && string.IsNullOrEmpty("") && UpateServePoint(Pointtable))
                                {
                                    SocketServe.ServeSend("UploadSucceed");
                                }
                                SocketServe.ServeSend("UploadSucceed");
                            }
                            else
                            {
                                // An upload with no new stock rows is still acknowledged. A stock
                                // update that fails with rows present sends no acknowledgement, so
                                // the client does not mark its data as synced.
                                if (Stocktable == null || Stocktable.Rows.Count <= 0)
                                {
                                    SocketServe.ServeSend("UploadSucceed");
                                }
                            }
                        }
                        else
                        {
                            // On the download path the host is acknowledged over the client
                            // socket.
                            SocketClient.ClientSent("DownSucceed");
                        }      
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
                    // Parsing or SQL errors are logged and reported as false.
                    Log.SaveLogBySocket(string.Format("下载/上传,错误{0}",ex.ToString()));
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查列是否存在
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool CheckExistColumn(string columnName, DataTable dt)
        {
            // Linear, case-insensitive search through dt's column names; dt must not be null.
            bool ret = false;
            string colName = string.Empty;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                colName = dt.Columns[i].ColumnName;
                if (string.Compare(columnName, colName, true) == 0)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 客户端上传成功后更新客户端上传数据表标识
        /// </summary>
        public static bool UpdateClientUpload(string JsonText)
        {
            // Decodes a compressed table set and marks every listed row as synced (IsSyn=1) in one
            // transaction. Tables missing locally and POS_POSClient are skipped.
            JsonText = SDecompress(JsonText);
            TableOjbectMaster tableMaster = new TableOjbectMaster();
            JsonFile<TableOjbectMaster> jsonFile = new JsonFile<TableOjbectMaster>();
            tableMaster = jsonFile.GetInstanceByStr(JsonText);
            List<DBSQLCommand> listSQL = new List<DBSQLCommand>();          
            try
            {
                if (tableMaster != null)
                {
                    foreach (TableObject item in tableMaster.DataList)
                    {
                        string tableName = item.tableName;
                        if (DataColum(tableName) == null || string.Compare(tableName, "POS_POSClient", true) == 0)
                        {
                            continue;
                        }
                        for (int i = 0; i < item.dt.Rows.Count; i++)
                        {
                            StringBuilder sb = new StringBuilder();
                            DBSQLCommand dbcmd = new DBSQLCommand();
                            // The first column is used as the Id, whatever its name.
                            string Id = item.dt.Rows[i][0].ToString();
                            // tableName is placed in the SQL text directly; it has already been
                            // confirmed as a local table by DataColum.
                            sb.Append(" UPDATE " + tableName + " SET IsSyn=1   WHERE Id=@Id; ");
                            dbcmd.Parameters = new SQLiteParameter[] { new SQLiteParameter("@Id", Id) };
                            dbcmd.Sql = sb.ToString();
                            listSQL.Add(dbcmd);
                        }
                    }

                    if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSQL))
                    {
                        if (editEventHandler != null)
                        {
                             editEventHandler("Succeed");    
                        }

                        Log.SaveLogBySocket(string.Format("更新副机上传数据标识成功"));                      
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
                Log.SaveLogBySocket(string.Format("更新上传数据标识,错误{0}",ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 更新主机库存
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpateServeStock(DataTable data)
        {
            // Returns false when SumStock yields null or no rows, including a null input; Down
            // relies on this to decide whether to acknowledge.
            DataTable dt = SumStock(data);
            if (dt != null && dt.Rows.Count > 0)
            {
                List<DBSQLCommand> listSQL = new List<DBSQLCommand>();          
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    DBSQLCommand dbcmd = new DBSQLCommand();
                    // Columns are read by position, in SumStock's output order: ItemId, ItemCode,
                    // StoreId, Qty.
                    string ItemId = (dt.Rows[i][0] != null) ? dt.Rows[i][0].ToString() : string.Empty;
                    string ItemCode = (dt.Rows[i][1] != null) ? dt.Rows[i][1].ToString() : string.Empty;
                    string StoreId = (dt.Rows[i][2] != null) ? dt.Rows[i][2].ToString() : string.Empty;               
                    decimal Qty = (dt.Rows[i][3] != null) ? TData.DataParse.GetDecimal(dt.Rows[i][3].ToString()) : 0;                   
                    // Two statements per item. The first inserts a zero-stock row, using ItemId as
                    // its Id, when no row exists for that item, so the UPDATE that follows always
                    // has a row to change.
                    sb.Append(" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) \r\n                            select @Id,@StoreId,@ItemId,@ItemCode,0,0  WHERE NOT EXISTS(SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
                    dbcmd.Parameters = new SQLiteParameter[] {
                                    new SQLiteParameter("@Id", DbType.String,50),
                                     new SQLiteParameter("@StoreId", DbType.String,50),
                                       new SQLiteParameter("@ItemId", DbType.String,50),
                                        new SQLiteParameter("@ItemCode", DbType.String,30),    
                                     };
                    dbcmd.Parameters[0].Value = ItemId;
                    dbcmd.Parameters[1].Value = StoreId;
                    dbcmd.Parameters[2].Value = ItemId;
                    dbcmd.Parameters[3].Value = ItemCode;
                    // Qty is written into the SQL text, while the ids go through parameters.
                    // Example: a summed Qty of -3 gives "Qty=Qty+-3", which lowers stock by 3.
                    // GitQty is reset to 0 each time.
                    sb.Append(" UPDATE POS_Stock SET Qty=Qty+" + Qty + ",GitQty=0 WHERE ItemId=@ItemId; ");
                    dbcmd.Sql = sb.ToString();
                    listSQL.Add(dbcmd);
                }
                if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSQL))
                {
                    Log.SaveLogBySocket(string.Format("更新上传数据主机库存成功"));
                    return true;
                }
                else
                {
                    Log.SaveLogBySocket(string.Format("更新上传数据主机库存失败"));
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// 更新主机会员积分
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpateServePoint(DataTable data)
        {
            // Same shape as UpateServeStock, keyed on CustId. Unlike the stock version, nothing to
            // sum counts as success (true).
            DataTable dt = SumPoint(data);
            List<DBSQLCommand> listSQL = new List<DBSQLCommand>(); 
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    DBSQLCommand dbcmd = new DBSQLCommand();
                    string CustId = dt.Rows[i][0].ToString();
                    string StoreId = dt.Rows[i][1].ToString();
                    decimal PointValue = (dt.Rows[i][2] != null) ? TData.DataParse.GetDecimal(dt.Rows[i][2].ToString()) : 0 ;
                    sb.Append(" INSERT INTO POS_CustPointBalance(Id,StoreId,CustId,TTLPoints,TTLRecharge,IsSyn,IsDelete,IsUpload) \r\n                            SELECT @Id,@StoreId,@CustId,0,0,0,0,0 WHERE NOT EXISTS(SELECT 1 FROM POS_CustPointBalance WHERE CustId=@CustId ); ");
                    dbcmd.Parameters = new SQLiteParameter[] {
                                              new SQLiteParameter("@Id", DbType.String,50),
                                               new SQLiteParameter("@StoreId", DbType.String,50),
                                                new SQLiteParameter("@CustId", DbType.String,50)
                                                     };
                    // The new balance row uses CustId as its Id.
                    dbcmd.Parameters[0].Value = CustId;
                    dbcmd.Parameters[1].Value = StoreId;
                    dbcmd.Parameters[2].Value = CustId;
                    // The summed points are added to TTLPoints as literal text; the row is
                    // guaranteed to exist by the INSERT before it.
                    sb.Append(" UPDATE POS_CustPointBalance SET TTLPoints=TTLPoints+" + PointValue + " WHERE CustId=@CustId; ");
                    dbcmd.Sql = sb.ToString();
                    listSQL.Add(dbcmd);
                }

                if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSQL))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            { 
                return true;
            }
        }

        /// <summary>
        /// 汇总库存
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static DataTable SumStock(DataTable data)
        {
            // Sums ledger quantities per distinct (ItemId, ItemCode, StoreId) and returns a
            // four-column string table. It returns null for empty input or any error, including
            // null data or a missing column.
            try
            {
                if (data.Rows.Count <= 0)
                {
                    return null;
                }
                DataTable dt = data;
                // dtItem takes the input's schema only as scratch space: its first four columns
                // hold ItemId, ItemCode, StoreId and the sum by position, whatever their names. A
                // value that does not fit a column's type throws, and the method then returns
                // null.
                DataTable dtItem = dt.Clone();
                DataTable dtMain = dt.DefaultView.ToTable(true, "ItemId", "ItemCode", "StoreId");
                DataTable dataTable = new DataTable();
                dataTable.Columns.AddRange(new DataColumn[]
                 {
                    new DataColumn
                    {
                           ColumnName = "ItemId",
                           DataType = typeof (string)
                    },
                    new DataColumn
                    {
                           ColumnName = "ItemCode",
                           DataType = typeof (string)
                    },

                    new DataColumn
                    {
                           ColumnName = "StoreId",
                           DataType = typeof (string)
                    },

                    new DataColumn
                    {
                        ColumnName="Qty",
                        DataType=typeof(string)
                            }
                  
                 });

                for (int i = 0; i < dtMain.Rows.Count; i++)
                {
                    // The filter matches on ItemId and ItemCode only, not StoreId. Values are put
                    // into the filter text as they are, so a quote inside an id makes Select
                    // throw, and the result is null.
                    DataRow[] drows = dt.Select("ItemId='" + dtMain.Rows[i][0] + "' and ItemCode='" + dtMain.Rows[i][1] + "'");
                    DataTable dtTem = dtItem.Clone();
                    foreach (DataRow dr in drows)
                    {
                        dtTem.Rows.Add(dr.ItemArray);
                    }
                    DataRow _dr = dtItem.NewRow();
                    _dr[0] = dtMain.Rows[i][0].ToString();
                    _dr[1] = dtMain.Rows[i][1].ToString();
                    _dr[2] = dtMain.Rows[i][2].ToString();
                    // Example: matching rows with qty 2, -1 and 5 give 6.
                    _dr[3] = dtTem.Compute("sum(qty)", "");
                    dtItem.Rows.Add(_dr);

                }
                // The second pass copies the results into all-string columns, so callers read them
                // by position as text.
                for (int j = 0; j < dtItem.Rows.Count; j++)
                {
                    DataRow dr = dataTable.NewRow();
                    dr[0] = dtItem.Rows[j][0].ToString();
                    dr[1] = dtItem.Rows[j][1].ToString();
                    dr[2] = dtItem.Rows[j][2].ToString();
                    dr[3] = dtItem.Rows[j][3].ToString();
                    dataTable.Rows.Add(dr);
                }
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 统计汇总积分
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static DataTable SumPoint(DataTable data)
        {
            // Sums PointValue per distinct (CustId, StoreId), with the filter on CustId only.
            // Empty input gives an empty table, which UpateServePoint treats as success; errors
            // give null.
            try
            {
                DataTable dt = data;
                DataTable dtItem = dt.Clone();
                DataTable dtMain = dt.DefaultView.ToTable(true, "CustId", "StoreId");
                DataTable dataTable = new DataTable();
                dataTable.Columns.AddRange(new DataColumn[]
                 {
                    new DataColumn
                    {
                           ColumnName = "CustId",
                           DataType = typeof (string)
                    },
                    new DataColumn
                    {
                           ColumnName = "StoreId",
                           DataType = typeof (string)
                    },

                    new DataColumn
                    {
                           ColumnName = "PointValue",
                           DataType = typeof (string)
                    }

                 });
                for (int i = 0; i < dtMain.Rows.Count; i++)
                {
                    DataRow[] drows = dt.Select("CustId='" + dtMain.Rows[i][0] + "'");
                    DataTable dtTem = dtItem.Clone();
                    foreach (DataRow dr in drows)
                    {
                        dtTem.Rows.Add(dr.ItemArray);
                    }
                    DataRow _dr = dtItem.NewRow();
                    _dr[0] = dtMain.Rows[i][0].ToString();
                    _dr[1] = dtMain.Rows[i][1].ToString();
                    // Example: rows with PointValue 10 and 15 for one customer give 25.
                    _dr[2] = dtTem.Compute("sum(PointValue)", "");
                    dtItem.Rows.Add(_dr);


                }
                for (int j = 0; j < dtItem.Rows.Count; j++)
                {
                    DataRow dr = dataTable.NewRow();
                    dr[0] = dtItem.Rows[j][0].ToString();
                    dr[1] = dtItem.Rows[j][1].ToString();
                    dr[2] = dtItem.Rows[j][2].ToString();
                    dataTable.Rows.Add(dr);
                }
                return dataTable;
            }
            catch
            {
                return null;
            }
        }      

        /// <summary>
        /// 处理库存
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable IsexistSotck(DataTable data, string tableName)
        {
            // Works on the caller's table, since dtcopy is the same object, so removed rows
            // disappear from the caller's data too. Returns null for null or empty input, and an
            // empty table when every row already exists.
            DataTable dtcopy = data;
            if (dtcopy != null && dtcopy.Rows.Count > 0)
            {
                // Walking backwards keeps RemoveAt from shifting rows not yet visited: removing
                // index 1 of 3 leaves index 0 in place for the next step. The first column is
                // taken as the row's Id, and each row costs one query.
                for (int n = dtcopy.Rows.Count - 1; n >= 0; n--)
                {
                    if (Isexist(tableName, dtcopy.Rows[n][0].ToString()))
                    {
                        dtcopy.Rows.RemoveAt(n);
                    }
                }
                return dtcopy;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable DataColum(string tableName)
        {
            try
            {
                // "where 1=0" returns no rows but keeps the column schema. Embedded double quotes
                // in the name are doubled to keep the identifier quoted.
                string strSql = string.Format(" SELECT * FROM \"{0}\" where 1=0 ", tableName.Replace("\"", "\"\""));
                var ds = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql,null);
                return ds.Tables[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 下载的表名称
        /// </summary>
        /// <returns></returns>
        public static DataTable DownTableName()
        {
            // Builds a one-column table ("name") with the fixed list of 25 table names sent to
            // clients.
            DataTable dtDownTableName;
            dtDownTableName = new DataTable();
            dtDownTableName.Columns.Add("name", Type.GetType("System.String"));
            dtDownTableName.Rows.Add(new object[] { "POS_Brand" });
            dtDownTableName.Rows.Add(new object[] { "POS_Store" });
            dtDownTableName.Rows.Add(new object[] { "POS_StoreConfig" });
            dtDownTableName.Rows.Add(new object[] { "POS_Category" });
            dtDownTableName.Rows.Add(new object[] { "POS_CustExRule" });
            dtDownTableName.Rows.Add(new object[] { "POS_CustExRuleDetail" });
            dtDownTableName.Rows.Add(new object[] { "POS_CustPointBalance" });
            dtDownTableName.Rows.Add(new object[] { "POS_CustGrade" });
            dtDownTableName.Rows.Add(new object[] { "POS_Customer" });
            dtDownTableName.Rows.Add(new object[] { "POS_Item" });
            dtDownTableName.Rows.Add(new object[] { "POS_ItemCommeal" });
            dtDownTableName.Rows.Add(new object[] { "POS_ItemImage" });
            dtDownTableName.Rows.Add(new object[] { "POS_MenuItem" });
            dtDownTableName.Rows.Add(new object[] { "POS_Payment" });
            dtDownTableName.Rows.Add(new object[] { "POS_POSClient" });
            dtDownTableName.Rows.Add(new object[] { "POS_PrintTemplate" });
            dtDownTableName.Rows.Add(new object[] { "POS_PromH" });
            dtDownTableName.Rows.Add(new object[] { "POS_PromItem" });
            dtDownTableName.Rows.Add(new object[] { "POS_PromStore" });
            dtDownTableName.Rows.Add(new object[] { "POS_Staff" });
            dtDownTableName.Rows.Add(new object[] { "POS_Stock" });
            dtDownTableName.Rows.Add(new object[] { "POS_StoreParam" });
            dtDownTableName.Rows.Add(new object[] { "POS_Unit" });
            dtDownTableName.Rows.Add(new object[] { "POS_User" });
            dtDownTableName.Rows.Add(new object[] { "POS_Vendor" });        
            return dtDownTableName;
        }

        /// <summary>
        /// 上传过来的表名称
        /// </summary>
        /// <returns></returns>
        public static DataTable UploadTableName()
        {
            // Builds a one-column table ("name") with the 12 tables clients upload;
            // "pos_custpointledger" is in lower case, which still matches Down's case-insensitive
            // comparison.
            DataTable dtUploadTables;
            dtUploadTables = new DataTable();
            dtUploadTables.Columns.Add("name", Type.GetType("System.String"));
            dtUploadTables.Rows.Add(new object[] { "POS_SalesH" });
            dtUploadTables.Rows.Add(new object[] { "POS_SalesDetail" });
            dtUploadTables.Rows.Add(new object[] { "POS_SalesPay" });
            dtUploadTables.Rows.Add(new object[] { "POS_SalesProm" });
            dtUploadTables.Rows.Add(new object[] { "POS_StockLedger" });
            dtUploadTables.Rows.Add(new object[] { "pos_custpointledger" });
            dtUploadTables.Rows.Add(new object[] { "POS_CustExItemDetail" });
            dtUploadTables.Rows.Add(new object[] { "POS_CustGrade" });
            dtUploadTables.Rows.Add(new object[] { "POS_HandoverDetail" });
            dtUploadTables.Rows.Add(new object[] { "POS_HandoverH" });
            dtUploadTables.Rows.Add(new object[] { "POS_POSClient" });
            dtUploadTables.Rows.Add(new object[] { "POS_Customer" });
            return dtUploadTables;
        }

        /// <summary>
        /// 检查是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool Isexist(string tableName, string Id)
        {
            // The table name goes into the SQL text and the Id is a parameter. A null result or a
            // zero count means the row is absent.
            var countSql = string.Format("select count(*) from {0} where Id=@Id", tableName);
            Object rowCount = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(countSql.ToString(), new SQLiteParameter[] { new SQLiteParameter("@Id", Id) });
            if (rowCount == null || Convert.ToInt16(rowCount.ToString()) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 向客户端发送图片JSon
        /// </summary>
        public static string SocketServeSendImage()
        {
            try
            {
                // Sends only items that are not deleted and have a non-empty image name; rows
                // whose file is missing in the image folder are skipped.
                string Sql = "SELECT ItemCode,ImageName FROM POS_Item WHERE IsDelete=0 AND ImageName <> '' ";
                var ds = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(Sql, null);
                if ((ds == null || ds.Tables.Count == 0 || (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 0)))
                {
                    return string.Empty;
                }
                else
                {
                    DataTable dt = ds.Tables[0];
                    List<ItemImageMaster> listItem = new List<ItemImageMaster>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows.Count <= 0)
                        {
                            break;
                        }
                        ItemImageMaster _item = new ItemImageMaster();                     
                        string PicUrl = Utils.GetItemImagePath() + "\\" + dt.Rows[i]["ImageName"].ToString();
                        if (File.Exists(PicUrl))
                        {                      
                            _item.ItemImageName = dt.Rows[i]["ImageName"].ToString();
                            // Each image's bytes are gzipped on their own, and the whole list is
                            // then BZip2-compressed and Base64-encoded by Compress.
                            // SocketClientDownImage reverses both steps.
                            _item.ItemImage = GzipCompress(GetPictureData(PicUrl));
                            listItem.Add(_item);
                        }
                    }                  
                    JsonFile<List<ItemImageMaster>> JsonItemImage = new JsonFile<List<ItemImageMaster>>();
                    if (listItem.Count > 0)
                    {
                        return Compress(JsonItemImage.GetJsonString(listItem));
                    }
                    else
                    {
                        // Empty when no listed file exists; the same empty string is returned for
                        // no rows or an error.
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("服务端向客户端发送图片Json失败,错误{0}",ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// 客户端下载保存图片
        /// </summary>
        /// <param name="ImageJson"></param>
        public static void SocketClientDownImage(string ImageJson)
        {
            //下载的Json信息
            try
            {
                if (!string.IsNullOrEmpty(ImageJson))
                {
                    // Undoes Compress; invalid input gives an empty string, and then the
                    // deserialized list decides whether anything is saved.
                    ImageJson = SDecompress(ImageJson);
                    List<ItemImageMaster> listItem = new List<ItemImageMaster>();
                    listItem = new JsonFile<List<ItemImageMaster>>().GetInstanceByStr(ImageJson);
                    if (listItem != null)
                    {
                        foreach (var _Item in listItem)
                        {
                            // Decompress returns bytes that are not gzip unchanged, so images sent
                            // raw by GzipCompress's fallback still arrive intact.
                            byte[] streamByte = Decompress(_Item.ItemImage);
                            // GetFileName removes any directory part of the incoming name, so
                            // every file is written directly in the local image folder.
                            string imagePath = Utils.GetItemImagePath() + "\\" + System.IO.Path.GetFileName(_Item.ItemImageName);
                            CopyImage(streamByte, imagePath);
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("客户端下载图片信息失败,错误{0}",ex.ToString()));
            }
        }

        /// <summary>
        /// 获取流
        /// </summary>
        /// <param name="imagepath"></param>
        /// <returns></returns>
        public static byte[] GetPictureData(string imagepath)
        {
            // Reads the whole file with a single Read call into a buffer sized to the file's
            // length.
            FileStream fs = new FileStream(imagepath, FileMode.Open);
            byte[] byData = new byte[fs.Length];
            fs.Read(byData, 0, byData.Length);
            fs.Close();
            return byData;
        }

        /// <summary>
        ///  复制图片
        /// </summary>
        /// <param name="streamByte">图片流</param>
        /// <param name="ImagePath">路径</param>
        public static void CopyImage(byte[] streamByte, string ImagePath)
        {
            try
            {
                // Whatever format arrives is decoded and saved again as JPEG under the given name.
                // Errors are swallowed so that one bad image does not stop the rest of the loop in
                // SocketClientDownImage.
                System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(streamByte));
                img.Save(ImagePath, ImageFormat.Jpeg);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 文件压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] GzipCompress(byte[] data)
        {
            // Null or empty input is returned as it is, and so is the input on any failure;
            // receivers must accept either raw or gzipped bytes.
            if (data == null || data.Length < 1)
                return data;
            try  
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                    {
                        zip.Write(data, 0, data.Length);
                        // Closing the GZipStream writes the final block and trailer before
                        // ToArray; MemoryStream.ToArray still works after the stream is closed.
                        zip.Close();
                    }
                    return ms.ToArray();
                }
            }
            catch
            (Exception)
            {
                return data;
            }
        }

        /// <summary>
        /// 文件解压
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] data)
        {
            // Input that is not gzip throws during decompression, and the original bytes are
            // returned instead.
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                {
                    using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress))
                    {
                        using (MemoryStream msreader = new MemoryStream())
                        {
                            zip.CopyTo(msreader);
                            return msreader.ToArray();
                        }                      
                    }
                }
            }
            catch (Exception)
            {
                return data;
            }
        }



        public static string Compress(string input)
        {
            var str = string.Empty;
            try
            {
                // Text goes to UTF-8 bytes, then BZip2, then Base64, so the result is plain ASCII
                // that is safe to send as a string; errors give "".
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);

                using (MemoryStream outputStream = new MemoryStream())
                {
                    using (BZip2OutputStream zipStream = new BZip2OutputStream(outputStream))
                    {
                        zipStream.Write(inputBytes, 0, inputBytes.Length);
                        // Closing the BZip2 stream flushes the last compressed block before the
                        // buffer is read.
                        zipStream.Close();
                    }
                    return Convert.ToBase64String(outputStream.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("压缩数据信息失败,错误{0}",ex.ToString()));
                return string.Empty;
            }
        }

        public static string SDecompress(string input)
        {
            string ret = string.Empty;
            try
            {
                // Reverses Compress: null or empty input, bad Base64 or bad BZip2 data all give an
                // empty string.
                if (!string.IsNullOrEmpty(input))
                {
                    using (Stream memStream = new MemoryStream(Convert.FromBase64String(input)))
                    {
                        using (var streamReader = new StreamReader(new BZip2InputStream(memStream), Encoding.UTF8))
                        {
                            ret = streamReader.ReadToEnd();
                        }
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                input = string.Empty;
                return ret;
            }
        }
        /// <summary>
        /// 副机把未同步的数据上传到主机(14位交易号 + Json,主机回复 $UploadSucceed + 交易号)
        /// </summary>
        public static void SocketUploading()
        {
            try
            {
                // Sends only when the client socket exists and is connected and at least one
                // unsynced record is waiting.
                if (SocketClient.socketSend != null && SocketClient.socketSend.Connected && SocketUploadingCommon.GetUploadingCount() > 0)
                {
                    string strJson = SocketUploadingCommon.stringUploadJsonText();
                    if (!string.IsNullOrEmpty(strJson))
                    {
                        // "yyyyMMddHHmmss" is exactly 14 characters, matching the Substring(0, 14)
                        // that Received compares against the host's $UploadSucceed reply.
                        SocketClient.ClientSent(DateTime.Now.ToString("yyyyMMddHHmmss") + strJson);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket(string.Format("副机上传数据至主机失败,错误{0}", ex.ToString()));
            }
        }
    }

    /// <summary>
    /// Request and response carrier for GetComInfo: the SQL to run, plus the result set filled in
    /// by the receiving side.
    /// </summary>
    public class TransmissionData
    {
        private DataDML _dataDML;
        public DataDML dataDML
        {
            set { _dataDML = value; }
            get { return _dataDML; }
        }
        public String strSql { get; set; }
        public String strTimes { get; set; }
        /// <summary>
        /// Null when the query returned no rows.
        /// </summary>
        public DataSet dataTables { get; set; }    
    }
}
