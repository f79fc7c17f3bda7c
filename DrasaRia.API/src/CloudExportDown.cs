/*
 * Downloads one table's rows from a cloud export service as a zip archive and loads them into the
 * local SQLite database. ImageDownData and ImageDownDataOther build the same JSON request from the
 * store, environment, batch number, table and start time. Each posts it to the configured export
 * address, saves the response as <batch>.zip in the export data folder, then passes it to
 * DownDataToDB. DownDataToDB unpacks a tab-separated header and a marker-delimited data file and
 * turns each record into a parameterized REPLACE statement; the statements run together through
 * ExecuteSqlTran. For POS_Item and POS_Itemext, the swap list stored on SysItemDataSwap before the
 * request lets IsCheckUpdate skip rows whose Id and SysUpdateTime are already known locally.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.API
{
         public class CloudExportDown
    {
        /// <summary>
        /// Per-table cache filled by GetTabColumnsAndDownload that maps header columns to local
        /// columns. Entries are never removed here, so the first header seen for a table fixes its
        /// mapping for the rest of the process.
        /// </summary>
        private static Dictionary<string, List<DataColMaster>> LstTabSameColumns = new Dictionary<string, List<DataColMaster>>();
        /// <summary>
        /// Local column lists from SQLiteTableBLL, added under the same table key when
        /// GetTabColumnsAndDownload builds a new entry; Dictionary.Add throws if that key is
        /// already present.
        /// </summary>
        private static Dictionary<string, List<SQLiteTableMaster>> LstLocalTabColumns = new Dictionary<string, List<SQLiteTableMaster>>();

        /// <summary>
        /// 图片模式下数据下载
        /// </summary>
        public static bool ImageDownData(string stroeid, string storeSysCode, string strTabName, string strBeginTime)
        {
            //校验下是否有全部商品执行的情况,如有的话判断哪些数据要更新

            if (strTabName == "POS_Item" || strTabName == "POS_Itemext")
            {
                // For item tables, the locally known Id/SysUpdateTime pairs are stored on the
                // shared SysItemDataSwap first, so DownDataToDB can later skip unchanged rows. A
                // null or empty result leaves any earlier list in place, and this step runs even
                // when the store id is empty and the method returns false.
                List<ItemDataSwap> lstItemProc = APIItemBLL.getInstance().GetItemListByIdTime(strTabName);
                if (lstItemProc != null && lstItemProc.Count > 0)
                {
                    SysItemDataSwap.GetInstance().lstItemDataSwap = lstItemProc;
                }

            }

            bool bl = false;
            // Without a store id no request is sent and false is returned.
            if (string.IsNullOrEmpty(stroeid))
            {
                return bl;
            }

            // The batch number names the zip file and serves as the transaction id in the logs;
            // batch B is written to <export dir>\B.zip.
            string strBatchNo = APICommonData.GetBatchNoByDateTime;
            string ZipFileName = string.Format("{0}.zip", strBatchNo);
            string downLoadDataPath = Utils.GetExportDataPath() + string.Format("\\{0}", ZipFileName);

            HttpWebRequest objRequest = null;
            //获取站点总部地址
            string strHandDB = GetExportDB();
            // The YunExportdb app setting takes precedence; the login token's apos_exportdb is
            // used only when that setting is absent or empty. Both have surrounding slashes
            // trimmed, so address H becomes H/image/exportDbData with a single slash.
            if (string.IsNullOrEmpty(strHandDB))
            {
                strHandDB = APICommonData.GetInstance().loginToken.apos_exportdb.Trim('/');
            }
            string strUrl = string.Format("{0}/image/exportDbData", strHandDB);

            Encoding encoding = Encoding.UTF8;
            string PostData = string.Empty;
            TableVoMaster objTabMaster = new TableVoMaster();
            objTabMaster.tableName = strTabName;
            objTabMaster.selectBeginTime = strBeginTime;
            // With POSBarCodeType on, an item download is narrowed on the server by an SQL
            // fragment that restricts MeasureFlag to Z or S; the fragment travels as text in the
            // request body.
            if (strTabName == "POS_Item" && APICommonData.GetInstance().POSBarCodeType)
            {
                objTabMaster.extCondition = " AND MeasureFlag IN ('Z','S') ";
            }
            List<TableVoMaster> lstTabs = new List<TableVoMaster>();
            lstTabs.Add(objTabMaster);

            ExportDownMaster objExportDown = new ExportDownMaster();
            objExportDown.batchId = strBatchNo;
            objExportDown.env = APICommonData.GetInstance().loginToken.apos_env;
            objExportDown.storeId = stroeid;
            objExportDown.tableList = lstTabs;
            objExportDown.storeSysCode = storeSysCode;

            // The body is the serialized ExportDownMaster, which carries one table entry plus the
            // constant sysCode.
            PostData = new JsonFile<ExportDownMaster>().GetJsonString(objExportDown);
            string transactionId = strBatchNo;
            try
            {
                // Removes files left directly in the export folder, but not its tmpFile subfolder,
                // before the new zip is written; errors while clearing are swallowed.
                DownDataByDeleteFile(Utils.GetExportDataPath());

                byte[] byteArray = encoding.GetBytes(PostData); // 转化

                Log.SaveLogByAPI(string.Format("请求开始:{0},流水号:{1},参数:{2}", strUrl, transactionId, PostData));
                objRequest = (HttpWebRequest)WebRequest.Create(strUrl);
                objRequest.Method = "Post"; // 请求方式
                objRequest.ContentType = "application/json;charset=UTF-8";//
                // KeepAlive off makes each download open and close its own connection.
                objRequest.KeepAlive = false;
                // ContentLength is the byte count of the UTF-8 body, not the string length,
                // because non-ASCII characters take several bytes.
                objRequest.ContentLength = byteArray.Length;

                // 发送请求，上传参数
                using (Stream stream = objRequest.GetRequestStream())
                {

                    stream.Write(byteArray, 0, byteArray.Length);
                    HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                    using (Stream responseStream = objResponse.GetResponseStream())
                    {
                        using (Stream localFile = new FileStream(downLoadDataPath, FileMode.Create))
                        {
                            long progressBarValue = 0;
                            // The response is copied to the zip file in 8192-byte chunks until
                            // Read returns 0, so the archive never has to fit in memory.
                            byte[] buffer = new byte[0x2000];
                            int bytesRead = 0;
                            while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                progressBarValue = bytesRead + progressBarValue;
                                localFile.Write(buffer, 0, bytesRead);
                            }
                        }
                    }
                    // Closing the response releases the connection once the file has been written.
                    if (objResponse != null)
                    {
                        objResponse.Close();
                        objResponse = null;
                    }
                }
                Log.SaveLogByAPI(string.Format("请求结束:{0},流水号:{1}", strUrl, transactionId));

                //解压Zip文件并保存数据
                bl = DownDataToDB(Utils.GetExportDataPath(), ZipFileName, strTabName, strBeginTime);
            }
            catch (Exception ex)
            {
                // Any network, file or database failure is logged with the table name and reported
                // as false; nothing is rethrown.
                bl = false;
                Log.SaveLogByError(string.Format("数据下载失败[{1}],错误：{0}", ex.ToString(), strTabName));
            }
            return bl;
        }


        /// <summary>
        /// 图片模式下数据下载
        /// </summary>
        public static bool ImageDownDataOther(string stroeid, string storeSysCode, string strTabName, string strBeginTime)
        {
            //校验下是否有全部商品执行的情况,如有的话判断哪些数据要更新

            if (strTabName == "POS_Item" || strTabName == "POS_Itemext")
            {
                // Same preparation and request body as ImageDownData; only the HTTP transport
                // differs.
                List<ItemDataSwap> lstItemProc = APIItemBLL.getInstance().GetItemListByIdTime(strTabName);
                if (lstItemProc != null && lstItemProc.Count > 0)
                {
                    SysItemDataSwap.GetInstance().lstItemDataSwap = lstItemProc;
                }

            }

            bool bl = false;
            if (string.IsNullOrEmpty(stroeid))
            {
                return bl;
            }

            string strBatchNo = APICommonData.GetBatchNoByDateTime;
            string ZipFileName = string.Format("{0}.zip", strBatchNo);
            string downLoadDataPath = Utils.GetExportDataPath() + string.Format("\\{0}", ZipFileName);
            //获取站点总部地址
            string strHandDB = GetExportDB();
            if (string.IsNullOrEmpty(strHandDB))
            {
                strHandDB = APICommonData.GetInstance().loginToken.apos_exportdb.Trim('/');
            }
            string strUrl = string.Format("{0}/image/exportDbData", strHandDB);

            Encoding encoding = Encoding.UTF8;
            string PostData = string.Empty;
            TableVoMaster objTabMaster = new TableVoMaster();
            objTabMaster.tableName = strTabName;
            objTabMaster.selectBeginTime = strBeginTime;
            if (strTabName == "POS_Item" && APICommonData.GetInstance().POSBarCodeType)
            {
                objTabMaster.extCondition = " AND MeasureFlag IN ('Z','S') ";
            }
            List<TableVoMaster> lstTabs = new List<TableVoMaster>();
            lstTabs.Add(objTabMaster);

            ExportDownMaster objExportDown = new ExportDownMaster();
            objExportDown.batchId = strBatchNo;
            objExportDown.env = APICommonData.GetInstance().loginToken.apos_env;
            objExportDown.storeId = stroeid;
            objExportDown.tableList = lstTabs;
            objExportDown.storeSysCode = storeSysCode;

            PostData = new JsonFile<ExportDownMaster>().GetJsonString(objExportDown);
            string transactionId = strBatchNo;
            try
            {
                DownDataByDeleteFile(Utils.GetExportDataPath());

                byte[] postData = encoding.GetBytes(PostData);

                // WebClient.UploadData returns the whole response body as one byte array, so here
                // the archive is held fully in memory before it is written out.
                using (WebClient reqRes = new WebClient())
                {
                    reqRes.Headers.Add("Content-Type", "application/json; charset=UTF-8");
                    reqRes.Headers.Add("Accept", "text/html, application/xhtml+xml, */*");
                    // The HTTP verb comes from the UploadData argument; the Method and
                    // ContentLength entries are sent as ordinary request headers.
                    reqRes.Headers.Add("Method", "POST");
                    // The batch number is sent in the jktranstionid header as well as in the body.
                    reqRes.Headers.Add("jktranstionid", transactionId);
                    reqRes.Headers.Add("ContentLength", postData.Length.ToString());
                    Log.SaveLogByAPI(string.Format("请求开始:{0},流水号:{1}", strUrl, transactionId));


                    using (Stream stream = new MemoryStream(reqRes.UploadData(strUrl, "POST", postData)))
                    {
                        Stream localFile = new FileStream(downLoadDataPath, FileMode.Create);
                        // Copies the buffered body to the zip file in 10240-byte chunks.
                        byte[] buffer = new byte[0x2800];
                        long progressBarValue = 0;

                        int bytesRead = stream.Read(buffer, 0, buffer.Length);  //HTTP响应流的Read方法返回的是已接受的比特数，如果为0表明响应流已全部读完，传输过程完成
                        while (bytesRead > 0)
                        {
                            progressBarValue = bytesRead + progressBarValue;
                            localFile.Write(buffer, 0, bytesRead);
                            bytesRead = stream.Read(buffer, 0, buffer.Length);
                        }
                        localFile.Close();
                    }
                    reqRes.Dispose();
                }

                Log.SaveLogByAPI(string.Format("请求结束:{0},流水号:{1}", strUrl, transactionId));

                //解压Zip文件并保存数据
                bl = DownDataToDB(Utils.GetExportDataPath(), ZipFileName, strTabName, strBeginTime);
            }
            catch (Exception ex)
            {
                bl = false;
                Log.SaveLogByError(string.Format("数据下载失败[{1}],错误：{0}", ex.ToString(), strTabName));
            }
            return bl;
        }


        /// <summary>
        /// Builds, once per table, the list that maps each cloud header column to its position and
        /// to whether the local table has a column of that name, ignoring case. Later calls return
        /// the cached list and ignore YunTabColArray. Example: header Id, Name, Foo against local
        /// columns id and name gives LineNo 0, 1, 2 with ExistColumn true, true, false.
        /// </summary>
        private static List<DataColMaster> GetTabColumnsAndDownload(string[] YunTabColArray, string strTabName)
        {
            if (LstTabSameColumns.ContainsKey(strTabName))
            {
                return LstTabSameColumns[strTabName];
            }

            List<SQLiteTableMaster> lstLocalCols = SQLiteTableBLL.GetInstance().GetListByTabName(strTabName);
            LstLocalTabColumns.Add(strTabName, lstLocalCols);

            List<DataColMaster> lstSameCols = new List<DataColMaster>();

            for (int i = 0; i < YunTabColArray.Length; i++)
            {
                DataColMaster objCol = new DataColMaster();
                objCol.LineNo = i;
                objCol.ColName = YunTabColArray[i];

                if (objCol.ColName == "Id")
                {
                    int indexId = objCol.LineNo;
                }
                if (objCol.ColName == "SysUpdateTime")
                {
                    int indexTime = objCol.LineNo;
                }

                //校验下本地列是否存在,1.存在则直接插入 2.不存在字段则不下载
                var ExistCol = lstLocalCols.FirstOrDefault(p => string.Compare(p.name, objCol.ColName, true) == 0);
                if (ExistCol != null)
                {
                    objCol.ExistColumn = true;
                }
                else
                {
                    objCol.ExistColumn = false;
                }
                lstSameCols.Add(objCol);
            }
            LstTabSameColumns.Add(strTabName, lstSameCols);

            return lstSameCols;
        }

        /// <summary>
        /// Unpacks the archive and loads strTabName from it. Returns false if unzipping fails, the
        /// archive does not hold exactly two files, or the header or data file is missing. Returns
        /// true when rows were assembled with nothing to write; otherwise it returns the
        /// ExecuteSqlTran result.
        /// </summary>
        public static bool DownDataToDB(string strZipDir, string strZipFileName, string strTabName, string strBeginTime)
        {
            bool bl = false;
            string tmpFile = Path.Combine(strZipDir, strZipFileName);
            string strTmpDir = Path.Combine(strZipDir, "tmpFile");
            if (!Directory.Exists(strTmpDir))
            {
                Directory.CreateDirectory(strTmpDir);
            }
            // Clearing tmpFile first makes the two-file check below count only this archive's
            // contents.
            DownDataByDeleteFile(strTmpDir);
          
            if (CommonZip.UnZip(tmpFile, strTmpDir, null))
            {
                string[] strTmpFiles = System.IO.Directory.GetFiles(strTmpDir, "*.*");
                // The archive must hold exactly <table>.header and <table>.data; any other file
                // count skips loading.
                if (strTmpFiles != null && strTmpFiles.Length == 2)
                {
                    string[] split = new string[] { "~/~" };
                    string header = System.IO.Path.Combine(strTmpDir, $"{strTabName}.header");
                    string data = System.IO.Path.Combine(strTmpDir, $"{strTabName}.data");
                    string[] colArray = null;
                    List<DBSQLCommand> lstSqls = new List<DBSQLCommand>();
                    if (System.IO.File.Exists(header) && System.IO.File.Exists(data))
                    {
                        string[] lines = System.IO.File.ReadAllLines(header, Encoding.UTF8);

                        //校验下载下来的列是否和本地列一致

                        if (lines != null && lines.Length > 0)
                        {
                            // Only the first header line is used; its tab-separated names give the
                            // field order of every data record.
                            colArray = lines[0].Split(new string[] { "\t" }, StringSplitOptions.None);

                        }
                        StringBuilder sbCol = new StringBuilder("");
                        if (colArray != null && colArray.Length > 0)
                        {
                            //获取第一行列Header
                            int indexId = 0; int indexTime = 0;
                            //获取本地列
                            List<SQLiteTableMaster> lstLocalCols = SQLiteTableBLL.GetInstance().GetListByTabName(strTabName);

                            //获取本地表的列存不存在[赋值]
                            List<DataColMaster> lstSameCols = new List<DataColMaster>();
                            // indexId and indexTime stay 0 when the header has no Id or
                            // SysUpdateTime column. These names are matched case-sensitively,
                            // while the local column check ignores case.
                            for (int i = 0; i < colArray.Length; i++)
                            {
                                DataColMaster objCol = new DataColMaster();
                                objCol.LineNo = i;
                                objCol.ColName = colArray[i];

                                if (objCol.ColName == "Id")
                                {
                                    indexId = objCol.LineNo;
                                }
                                if (objCol.ColName == "SysUpdateTime")
                                {
                                    indexTime = objCol.LineNo;
                                }

                                //校验下本地列是否存在,1.存在则直接插入 2.不存在字段则不下载
                                var ExistCol = lstLocalCols.FirstOrDefault(p => string.Compare(p.name, objCol.ColName, true) == 0);
                                if (ExistCol != null)
                                {
                                    objCol.ExistColumn = true;
                                }
                                else
                                {
                                    objCol.ExistColumn = false;
                                }
                                lstSameCols.Add(objCol);
                            }


                            StringBuilder sbRow = new StringBuilder("");
                            bool bIsExistUpload = false;
                            // If the local table has an IsUpload column, every written row gets
                            // IsUpload = 1 appended.
                            var StrUpload = lstLocalCols.FirstOrDefault(p => string.Compare(p.name, "IsUpload", true) == 0);
                            if (StrUpload != null)
                            {
                                bIsExistUpload = true;
                            }

                            //校验图片上传是否成功
                            bool blImgUpload = false;
                            // Only POS_ItemImage rows get IsImageServer = 1, and only when the
                            // local table has that column.
                            if (string.Compare(strTabName, "POS_ItemImage", true) == 0)
                            {
                                var StrImageUpload = lstLocalCols.FirstOrDefault(p => string.Compare(p.name, "IsImageServer", true) == 0);
                                if (StrImageUpload != null)
                                {
                                    blImgUpload = true;
                                }
                            }

                            Log.SaveLogByAPI("开始组装数据");
                            using (StreamReader srLine = new StreamReader(data, Encoding.UTF8))
                            {
                                string strLine;
                                // Records end with a ~l~d marker rather than a line break. Lines
                                // without the marker accumulate in sbRow, joined by
                                // Environment.NewLine, so a field can span lines. Example: lines
                                // a~/~x and y~/~b~l~d form the fields a, then x, a line break and
                                // y, then b.
                                while ((strLine = srLine.ReadLine()) != null)
                                {
                                    if (!strLine.EndsWith("~l~d"))
                                    {
                                        if (string.IsNullOrEmpty(sbRow.ToString()))
                                        {
                                            sbRow.Append(strLine);
                                        }
                                        else
                                        {
                                            sbRow.Append(Environment.NewLine + strLine);
                                        }
                                    }
                                    else
                                    {
                                        #region 每行拼成INSERT的SQL
                                        //将一行数据转成SQL
                                        if (!string.IsNullOrEmpty(sbRow.ToString()))
                                        {
                                            sbRow.Append(Environment.NewLine + strLine);
                                        }
                                        else
                                        {
                                            sbRow.Append(strLine);
                                        }
                                        string strInsertSql = string.Empty;
                                        StringBuilder sbInsertSql = new StringBuilder("REPLACE  INTO ");
                                        sbInsertSql.AppendFormat(" {0}( ", strTabName);

                                        List<SQLiteParameter> lstSqlParameters = new List<SQLiteParameter>();
                                        StringBuilder sbValues = new StringBuilder(" values( ");
                                        #region 过滤数据
                                        string strValues = sbRow.ToString();

                                        // Cuts the record at the last marker; a record that is
                                        // only the marker (index 0) is left uncut.
                                        int iXNum = sbRow.ToString().LastIndexOf("~l~d");
                                        if (iXNum > 0)
                                        {
                                            strValues = sbRow.ToString().Substring(0, iXNum);
                                        }

                                        #endregion

                                        // Fields split on ~/~ are read by header position. A
                                        // record with fewer fields than a matched column's
                                        // position throws IndexOutOfRangeException, which ends the
                                        // load before any statement runs.
                                        string[] colValueArray = strValues.Split(split, StringSplitOptions.None);
                                        if (colValueArray != null && colArray.Length == lstSameCols.Count)
                                        {

                                            // Rows are written by default. The skip check applies
                                            // only to incremental POS_Item or POS_Itemext loads
                                            // (non-empty strBeginTime) when a swap list is loaded.
                                            bool blCheckUpDate = true;
                                            //校验下此列是否要执行REPLACE INERT
                                            if (SysItemDataSwap.GetInstance().lstItemDataSwap != null
                                                && SysItemDataSwap.GetInstance().lstItemDataSwap.Count > 0)
                                            {
                                                if (strTabName == "POS_Item" || strTabName == "POS_Itemext")
                                                {
                                                    if (!string.IsNullOrEmpty(strBeginTime))
                                                    {
                                                        blCheckUpDate = IsCheckUpdate(lstSameCols, colValueArray, indexId, indexTime);
                                                    }
                                                }
                                            }

                                            if (blCheckUpDate)
                                            {
                                                //赋值SQL
                                                for (int i = 0; i < lstSameCols.Count; i++)
                                                {
                                                    DataColMaster objCol = lstSameCols[i];
                                                    // Columns missing locally are left out of both
                                                    // lists, so extra cloud columns are ignored; the
                                                    // cloud's spelling of each name goes into the SQL
                                                    // text.
                                                    if (objCol.ExistColumn)
                                                    {
                                                        sbInsertSql.AppendFormat("{0},", objCol.ColName);
                                                        sbValues.AppendFormat("@{0},", objCol.ColName);
                                                        string strColValue = colValueArray[objCol.LineNo];
                                                        // \N in any case marks a null; it becomes empty here
                                                        // and DBNull below.
                                                        if (string.Compare(strColValue, "\\N", true) == 0)
                                                        {
                                                            strColValue = string.Empty;
                                                        }

                                                        //过滤下[IsUpload] 的值
                                                        if (string.Compare(objCol.ColName, "IsUpload", true) != 0
                                                            && string.Compare(objCol.ColName, "IsImageServer", true) != 0)
                                                        {
                                                            if (string.IsNullOrEmpty(strColValue))
                                                            {
                                                                lstSqlParameters.Add(new SQLiteParameter($"@{objCol.ColName}", DBNull.Value));
                                                            }
                                                            else if (string.Compare(objCol.ColName, "dynamicAttr", true) != 0
                                                            && string.Compare(objCol.ColName, "presentItemJson", true) != 0)
                                                            {
                                                                lstSqlParameters.Add(new SQLiteParameter($"@{objCol.ColName}", strColValue.Replace("\"", "").Replace("”", "").Replace(@"\", "")));
                                                            }
                                                            else
                                                            {
                                                                lstSqlParameters.Add(new SQLiteParameter($"@{objCol.ColName}", strColValue));
                                                            }
                                                        }
                                                    }
                                                }

                                                if (bIsExistUpload)
                                                {
                                                    sbInsertSql.Append($"IsUpload,");
                                                    sbValues.Append($"@IsUpload,");
                                                    lstSqlParameters.Add(new SQLiteParameter($"@IsUpload", "1"));
                                                }


                                                if (blImgUpload)
                                                {
                                                    sbInsertSql.Append($"IsImageServer,");
                                                    sbValues.Append($"@IsImageServer,");
                                                    lstSqlParameters.Add(new SQLiteParameter($"@IsImageServer", "1"));
                                                }

                                                // Trimming the trailing commas closes both lists.
                                                // Matched columns Id and Name with IsUpload present
                                                // locally give REPLACE  INTO  POS_X(
                                                // Id,Name,IsUpload)  values( @Id,@Name,@IsUpload).
                                                strInsertSql = sbInsertSql.ToString().Trim(new char[] { ',' }) + ") " + sbValues.ToString().Trim(new char[] { ',' }) + ")";

                                                string strDeleteSql = string.Empty;
                                                // REPLACE removes only rows that clash on a unique
                                                // key. For POS_Stock and POS_CustPointBalance, rows
                                                // with the incoming ItemId or CustId are also
                                                // deleted first, using the same parameter bound for
                                                // the insert.
                                                if (string.Compare(strTabName, "POS_Stock", true) == 0)
                                                {
                                                    strDeleteSql = " Delete From POS_Stock Where ItemId=@ItemId; ";
                                                }
                                                else if (string.Compare(strTabName, "POS_CustPointBalance", true) == 0)
                                                {
                                                    strDeleteSql = " Delete From POS_CustPointBalance Where CustId=@CustId; ";
                                                }

                                                DBSQLCommand objSql = new DBSQLCommand();
                                                objSql.Parameters = lstSqlParameters.ToArray<SQLiteParameter>();
                                                // The delete and the insert go into one command text
                                                // and share one parameter set.
                                                objSql.Sql = strDeleteSql + strInsertSql;
                                                lstSqls.Add(objSql);
                                            }

                                            // Resets the buffer so the next line starts a new
                                            // record.
                                            if (sbRow.ToString().EndsWith("~l~d"))
                                            {
                                                sbRow.Clear();
                                            }
                                        }

                                        #endregion
                                    }
                                }
                            }
                            Log.SaveLogByAPI("结束组装数据");
                            // Success here only means assembly finished; with rows present it is
                            // replaced below by the transaction result.
                            bl = true;
                            Log.SaveLogByAPI($"{strTabName} is ok,count:{lstSqls.Count}");
                        }
                    }
                    else if (!System.IO.File.Exists(data))
                    {
                        // A missing data file is only logged, and the method returns false.
                        Log.SaveLogByAPI($"{strTabName}数据为空.");
                    }

                    if (lstSqls.Count > 0)
                    {
                        Log.SaveLogByAPI($"start {strTabName} is db,count:{lstSqls.Count}");

                        // A full download without a start time replaces the table: a DELETE of all
                        // rows is placed first in the same batch given to ExecuteSqlTran. With
                        // zero assembled rows this block is skipped and the table is left
                        // untouched.
                        if (string.IsNullOrEmpty(strBeginTime))
                        {
                            DBSQLCommand objSql = new DBSQLCommand();
                            objSql.Parameters = null;
                            objSql.Sql = string.Format("DELETE FROM {0};", strTabName);
                            lstSqls.Insert(0, objSql);
                        }

                        bl = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSqls);


                        // After every item load that had rows, Retail and Markets trade types
                        // blank SpuCode on all POS_Item rows, whether or not the batch succeeded.
                        if (strTabName == "POS_Item")
                        {
                            //校验POS_Item中的SpuCode
                            //零售模式，清空SpuCode

                            if (CommonParam.GetInstance().TradeType == TradeTypeEnum.Retail ||
                                CommonParam.GetInstance().TradeType == TradeTypeEnum.Markets)
                            {
                                string strSql = "UPDATE POS_Item set SpuCode='';";
                                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, null);
                            }
                        }


                        Log.SaveLogByAPI($"end {strTabName} is db,count:{lstSqls.Count}");
                    }
                }

            }
            return bl;
        }


        /// <summary>
        /// Returns false only when the swap list already has an entry whose Id and SysUpdateTime
        /// equal this row's values, ignoring case. Every other case, including errors, returns true
        /// so the row is written. Example: row A1/T1 against entry A1/T1 gives false; against entry
        /// A1/T2 it gives true.
        /// </summary>
        private static bool IsCheckUpdate(List<DataColMaster>lstColumns,string [] colValues,int indexId,int indexSysUpdateTime)
        {
            try
            {
                bool blFlag = true;
                if (lstColumns != null && lstColumns.Count > 0 &&
                    colValues != null && colValues.Length > 0)
                {
                    //校验Id,SysUpdateTime是不是在本地全局表中已经存在了
                    if (indexId == 0 && indexSysUpdateTime == 0)
                    {
                        return blFlag;
                    }

                    var lstItems = SysItemDataSwap.GetInstance().lstItemDataSwap;

                    string strId = colValues[indexId];
                    string strYunSysTime = colValues[indexSysUpdateTime];

                    if (lstItems.FirstOrDefault(p => string.Compare(p.Id, strId, true) == 0 &&
                        string.Compare(p.SysUpdateTime, strYunSysTime, true) == 0) != null)
                    {
                        blFlag = false;
                    }
                   
                }
                return blFlag;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("下载数据,校验商品数据是否要执行REPLACE:" + ex.Message);
                // Exceptions such as an index beyond the row's fields are logged, and the row is
                // written anyway.
                return true;
            }
        }

       


        /// <summary>
        /// Deletes the files directly in strDir and leaves subfolders alone. Any error, such as a
        /// missing folder or a locked file, is swallowed, and deletion stops at the first failing
        /// file.
        /// </summary>
        private static void DownDataByDeleteFile(string strDir)
        {
            try
            {
                string[] strTmpFiles = System.IO.Directory.GetFiles(strDir, "*.*");
                foreach (string file in strTmpFiles)
                {
                    if (System.IO.File.Exists(file))
                    {
                        System.IO.File.Delete(file);
                    }
                }
            }
            catch
            {


            }

        }

        /// <summary>
        /// Reads the YunExportdb app setting and keeps the last value when several are returned,
        /// with leading and trailing slashes trimmed. An empty result means no setting, and the
        /// callers then use the login token's address.
        /// </summary>
        private static string GetExportDB()
        {
            string strHandDB = string.Empty;
            // HasKeys is false when appSettings has no entries at all, so no lookup is made.
            if (ConfigurationManager.AppSettings.HasKeys())
            {
                string[] keys = ConfigurationManager.AppSettings.GetValues("YunExportdb");
                if (keys != null)
                {
                    foreach (string key in keys)
                    {
                        strHandDB = key;
                    }
                }
            }
            if (!string.IsNullOrEmpty(strHandDB))
            {
                strHandDB = strHandDB.Trim(new char[] { '/' });
            }

            return strHandDB;
        }

    }
}
