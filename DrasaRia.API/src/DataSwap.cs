/*
 * Moves store data between the local SQLite databases and the cloud service through one shared
 * DataSwap object. Uploads claim pending rows, turn them into an UploadDataMaster JSON payload,
 * post it with HttpPostBLL.UploadData, and mark the rows sent only when the reply code is "0".
 * Table batches, sales batches, the per-table cloud-version path and operation logs each have
 * their own claim and completion routine. Downloads send DownloadFilter requests of table names
 * and SQL text through HttpPostBLL.DownloadBatchData, and SaveYunData stores each JSON reply in
 * one transaction. AutoUploadloadData, DownloadAllData and DownloadAllDataByLink run these pieces
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.TData;
using DrasaRia.Common;
using System.Data.SQLite;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DrasaRia.TLog;
using System.IO;
using System.Collections;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.API
{
    /// <summary>
    /// 上下行数据分开
    /// </summary>
    public class DataSwap
    {
        /// <summary>
        /// Moves data between the till's SQLite database and the cloud. Upload tracks each row
        /// through its IsUpload column: 0 or NULL means pending, 2 means claimed for the batch
        /// being sent, and 1 means the server accepted it. Downloaded rows are written with REPLACE
        /// and stored with IsUpload set to 1, so the upload never sends them back.
        /// </summary>
        public StoreMaster StoreInfo { get; set; }
        /// <summary>
        /// Created on the first GetInstance call and then kept in this static field. The helper
        /// methods below reach the object through GetInstance() as well as through this, so both
        /// forms refer to the same caches and flags.
        /// </summary>
        private static DataSwap instance = null;
        /// <summary>
        /// 上行数据状态
        /// </summary>
        public bool Isswapdata = false;
        /// <summary>
        /// 下载图片状态
        /// </summary>
        public bool IsDownloadImg = false;
        /// <summary>
        /// Static and held for the whole of AutoUploadloadData, so only one upload run proceeds at
        /// a time within the process.
        /// </summary>
        private static readonly object LockData = new object();
        /// <summary>
        /// 表名-键 字典
        /// </summary>
        private Dictionary<string, string> TabPkDic = new Dictionary<string, string>();

        /// <summary>
        /// Private, so every caller goes through GetInstance and shares TabPkDic, LstTabPK,
        /// StoreInfo and the two status flags.
        /// </summary>
        private DataSwap() { }

        /// <summary>
        /// Lazily creates the single shared instance. The key caches and the Isswapdata and
        /// IsDownloadImg flags live on it, so every caller shares them.
        /// </summary>
        public static DataSwap GetInstance()
        {
            if (instance == null)
            {
                instance = new DataSwap();
            }
            return instance;
        }
        #region 上传数据
        /// <summary>
        /// 批量上传表数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<BatchUploadToDBVO> GetBatchUploadByList(DataTable dt)
        {
            // Holds one record per table that has claimed rows. Its order is the order of rows in
            // the count result, and that becomes the order of tables in the JSON payload.
            List<BatchUploadToDBVO> lstRet = new List<BatchUploadToDBVO>();
            // A null count table gives the empty list rather than null, so callers can assign the
            // result straight to allDataList.
            if (dt == null) return lstRet;
            foreach (DataRow row in dt.Rows)
            {
                // Each row is one line of the count query that closes GetBatchUploadSQL, with the
                // columns tabName and num. A NULL num is skipped.
                if (row["num"] != DBNull.Value)
                {
                    // GetInt returns a nullable int. In C#, a null compared with > 0 is false, so
                    // a count that cannot be read is skipped just like a zero count.
                    int? pendingCount = ConvertData.GetInt(row["num"]);
                    if (pendingCount > 0)
                    {
                        var vo = new BatchUploadToDBVO();
                        // tabName is the literal name written into the count query. It therefore
                        // has the same spelling as the entry in the caller's list, and it is also
                        // the name the server receives.
                        vo.tableName = row["tabName"].ToString();
                        // By default, every claimed row of this store at 2 is read. The three
                        // tables below use fixed column lists and no StoreId filter.
                        var sql = $" SELECT * FROM {vo.tableName}  WHERE isupload=2 AND StoreId='{APICommonData.GetInstance().loginToken.storeId}' ; ";
                        
                        // The comparison ignores case, so POS_Store and POS_STORE both take the
                        // fixed column list below rather than SELECT *.
                        if (string.Compare("POS_STORE", vo.tableName, true) == 0)
                        {
                            // Only these twelve columns of the claimed store rows go into the
                            // payload. The store table's other local columns are never sent from
                            // here.
                            sql = $" SELECT Id,StoreUserCode,StoreName,Contractman,MobileNo,ProvinceCode,CityCode,RegionCode,Addres,Remark,loginImgUrl,logoImgUrl FROM POS_Store  WHERE isupload=2 ";
                        }
                        else if (string.Compare("POS_Salescampaign", vo.tableName, true) == 0)
                        {
                            // Claimed campaign rows are read with an explicit list of every field
                            // sent. A column added to the local table is not uploaded on this path
                            // until it is named here.
                            sql = $@" SELECT id,storeId,storeName,salesId ,salesDate ,originSalesId , lineNo ,
  status , campaignId ,  campaignName ,campaignType ,  discountRule ,discountType ,
  discountAmt , originalAmt , retailAmt ,  itemRetailAmt, salesAmt , itemSalesAmt, salesQty, salesDetailId , spuId , itemId , itemQty , itemCode , itemType , itemName ,
  handoverId , handoverDate , discountById , discountByCode ,  discountByName ,  custId , custCode , custName , isDelete ,  isupload ,  createdBy ,  createdTime ,  custSysCode , campaignCode  FROM POS_Salescampaign  WHERE isupload=2 ";
                        }
                        else if (string.Compare("POS_POSClient", vo.tableName, true) == 0)
                        {
                            // POS_POSClient is read with a fixed list of seventeen columns and no
                            // StoreId condition, so every claimed client row in the local database
                            // goes into the payload.
                            sql = $"  SELECT  Id, StoreId, POSId, POSIP, POSName, POSType, IsDelete, IsUpload,CreatedTime, CreatedBy,POSMAC,  AutoMachine, CurrentVersion,  LastLoginTime, LALOpen, IsSyn,aiCode  FROM POS_POSClient   WHERE isupload=2 ; ";
                        }
                        // Filled below by one of two helpers, chosen by which database holds the
                        // table.
                        DataSet ds = null;
                        // Operation logs live in monthly tables named with a two-digit month, such
                        // as pos_biz_operate_log07 in July, and are read through LogHelper. Every
                        // other table is read through SQLHelper.
                        if(!vo.tableName.Contains("pos_biz_operate_log" + System.DateTime.Now.Month.ToString("00"))) {
                          // Every table whose name does not contain the current month's log name
                          // is read here from the main database. That includes all sales, ledger
                          // and master tables.
                          ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql);
                        }
                        else {
                          // The monthly log rows were claimed in the log database, so they have to
                          // be read back through the same helper that claimed them.
                          ds = LogHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql);
                        }
                        // The SELECT yields a single result set. Its DataTable becomes this
                        // table's data even when it has no rows.
                        DataTable dataTable = ds.Tables[0];
                        // dataList can be empty, for example when the claimed rows carry another
                        // StoreId, because the count in GetBatchUploadSQL has no StoreId
                        // condition. The record is added all the same.
                        vo.dataList = dataTable;
                        // The key column is cached per table the first time the table has rows. A
                        // table read while empty gets no primaryKey and is looked up again on the
                        // next call.
                        if (TabPkDic.ContainsKey(vo.tableName))
                        {
                            // A cached key is reused even when this read returned no rows, so the
                            // record still names its key column.
                            vo.primaryKey = TabPkDic[vo.tableName];
                        }
                        else if (vo.dataList != null && vo.dataList.Rows.Count > 0)
                        {
                            foreach (DataColumn item in vo.dataList.Columns)
                            {
                                // The match ignores case, so Id, ID and id all qualify. The cache
                                // keeps the column's own spelling, and that spelling is what the
                                // server receives as primaryKey.
                                if (string.Compare(item.ColumnName, "id", true) == 0)
                                {
                                    vo.primaryKey = item.ColumnName;
                                    // This branch runs only after ContainsKey has failed, so Add
                                    // never meets an existing key here.
                                    TabPkDic.Add(vo.tableName, item.ColumnName);
                                    break;
                                }
                            }
                        }
                        // Added whether or not a key column was found. Without one, primaryKey
                        // keeps its default value.
                        lstRet.Add(vo);
                    }
                }
            }
            // UploadBatchDataByTable and UploadBatchDataByTableLog place this list in the payload
            // as allDataList.
            return lstRet;
        }

        /// <summary>
        /// Entry point for uploads. With AllData false, only one sales payload is sent. With
        /// AllData true, the groups below run in order: master data (store version 0, main client
        /// only), the common tables, handovers, then the sales and ledger rounds. The log upload
        /// follows only when every group succeeded. upBefore forces the SQLHelper table-batch path
        /// and is passed on to the BLLMaster counts. The result holds one message for each group
        /// that sent data.
        /// </summary>
        public List<string> AutoUploadloadData(bool AllData, StoreMaster storeInfo, bool MainPOSClient, bool upBefore = false)
        {
            // Caller-facing list. Every exit, including the early returns inside the lock and the
            // catch, hands back this same list.
            List<string> lstAllUp = new List<string>();
            lock (LockData)
            {
                try
                {
                    // A C# lock can be re-entered by the thread that already holds it, so this
                    // flag is what turns away a nested call on the same thread. Calls from other
                    // threads wait at the lock and run once the finally block has cleared the
                    // flag.
                    if (Isswapdata)
                    {
                        // The nested caller gets an empty list, and only the API log records why.
                        Log.SaveLogByAPI("正在上传数据...");
                        return lstAllUp;
                    }
                    // Set before the early returns below. The finally block clears it on every
                    // exit path, including those returns and any exception.
                    Isswapdata = true;
                    #region 强制退出
                    // A LoginYunTimes above 10 ends the run with an empty list, before any URL or
                    // table is looked at.
                    if (APICommonData.GetInstance().LoginYunTimes > 10)
                    {
                        return lstAllUp;
                    }
                    // While LoginYunPassError is set the run also ends with an empty list, so no
                    // rows are claimed.
                    if (APICommonData.GetInstance().LoginYunPassError)
                    {
                        return lstAllUp;
                    }
                    #endregion
                    #region 请求的URL
                    // Starts from HttpURLYunExchange. This text is used only for the length test
                    // below, never for the request itself.
                    string strURLDesc = "请求地址:" + APICommonData.GetInstance().HttpURLYunExchange;
                    if (!string.IsNullOrEmpty(APICommonData.GetInstance().YunUpDataURL))
                    {
                        // When YunUpDataURL is set it takes the exchange URL's place in the test.
                        strURLDesc = "请求地址:" + APICommonData.GetInstance().YunUpDataURL;
                    }

                    // "请求地址:" on its own is 5 characters long. A length of 5 or less therefore
                    // means both upload URLs are empty, and no upload is attempted.
                    if (strURLDesc.Length <= 5)
                    {
                        return lstAllUp;
                    }
                    #endregion
                    // Stored on the shared instance and left there after the run ends.
                    StoreInfo = storeInfo;
                    // Collects every message, so the end of the run can tell whether anything at
                    // all was sent.
                    StringBuilder strBuilder = new StringBuilder();
                    string strUpMessage = string.Empty;
                    List<string> lstTab = new List<string>();
                    #region 处理全表数据
                    // AllData picks the full run. The else branch further down sends a single
                    // sales payload instead.
                    if (AllData)
                    {

                        // Master data is uploaded only when StoreVersion is 0, and only from the
                        // main POS client. Other calls send only the common tables, the sales and
                        // the ledgers below.
                        if (storeInfo.StoreVersion == 0 && MainPOSClient)
                        {
                            //上传图片
                            ImageUploading.UpdateImage(APICommonData.GetInstance().loginToken.storeId);
                            //新产品规格更新
                            ImageUploading.UpdateImageSpecification(APICommonData.GetInstance().loginToken.storeId);
                            // First master-data group: POS_Staff, POS_Payment, the three
                            // POS_CustEx tables and POS_ItemMultiCode share one payload and one
                            // batch number.
                            lstTab = new List<string>();
                            lstTab.Add("POS_Staff");
                            lstTab.Add("POS_Payment");
                            lstTab.Add("POS_CustExRule");
                            lstTab.Add("POS_CustExItemDetail");
                            lstTab.Add("POS_CustExRuleDetail");
                            lstTab.Add("POS_ItemMultiCode");
                            // BatchuploadData claims each listed table up to its limit in
                            // GetBatchUploadSQL (100 for these six), posts the payload, and on
                            // acceptance moves every listed table's claimed rows to 1.
                            strUpMessage = BatchuploadData(lstTab);
                            // Every group below follows the same rule. An empty message means
                            // nothing was sent, and the run continues. A non-empty message without
                            // "成功" stops the whole run and returns the messages gathered so far.
                            // Later groups, including sales and the log upload, are then left for
                            // the next run.
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }

                            // POS_VendorSettleH and POS_VendorSettleDetail go together, so header
                            // and detail rows are claimed and completed in the same batch.
                            lstTab = new List<string>();
                            lstTab.Add("POS_VendorSettleH");
                            lstTab.Add("POS_VendorSettleDetail");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }

                            // Dynamic item attributes and store printers form their own payload,
                            // each claimed up to the default 100 rows.
                            lstTab = new List<string>();
                            lstTab.Add("POS_Item_Dynamic_Attr");
                            lstTab.Add("POS_Store_Printer");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }

                            // Ten master tables share one payload. Each is claimed up to its own
                            // limit: 200 for POS_ItemImage and 100 for the others, since
                            // POS_Itemspu_image does not match the POS_ItemSpu entry. A large
                            // table can therefore leave rows at 0 for a later run.
                            lstTab = new List<string>();
                            lstTab.Add("POS_UNIT");
                            lstTab.Add("POS_BRAND");
                            lstTab.Add("POS_Category");
                            lstTab.Add("POS_Vendor");
                            lstTab.Add("POS_ItemCommeal");
                            lstTab.Add("POS_PromH");
                            lstTab.Add("POS_PromItem");
                            lstTab.Add("POS_PromStore");
                            lstTab.Add("POS_ItemImage");
                            lstTab.Add("POS_Itemspu_image");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                            // The spec, spec group and spec group reference tables go up together,
                            // before any SPU rows.
                            lstTab = new List<string>();
                            lstTab.Add("POS_Specs");
                            lstTab.Add("POS_SpecsGroup");
                            lstTab.Add("POS_SpecsGroupRef");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                            // First POS_ItemSpu pass, which claims at most 200 SPU rows.
                            lstTab = new List<string>();
                            lstTab.Add("POS_ItemSpu");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                            //增加二次上传商品数据，补充商品的键值信息数据。
                            int nCount = BLLMaster.GetWaitingSpuDataCount();
                            // Extra rounds after the first pass, one for each 200 SPU rows
                            // counted. Example: 450 waiting rows give rounds at i = 0, 200 and
                            // 400, three in all. Each round claims at most 200 POS_ItemSpu rows.
                            if (nCount > 0)
                            {
                                // nCount is read once, before the loop, so the number of rounds
                                // stays fixed even as each round moves rows to 1.
                                for (int i = 0; nCount > 0 && i < nCount; i = i + 200)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_ItemSpu");
                                    // A round that finds nothing pending or claimed returns an
                                    // empty message. That message is neither recorded nor treated
                                    // as a failure, so the loop simply continues.
                                    strUpMessage = BatchuploadData(lstTab);
                                    if (!string.IsNullOrEmpty(strUpMessage))
                                    {
                                        strBuilder.Append(strUpMessage);
                                        lstAllUp.Add(strUpMessage);
                                        if (!strUpMessage.Contains("成功"))
                                        {
                                            return lstAllUp;
                                        }
                                    }
                                }
                            }

                            // First POS_Item pass. GetBatchUploadSQL claims at most 200 item rows
                            // in it.
                            lstTab = new List<string>();
                            lstTab.Add("POS_Item");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                            //增加二次上传商品数据，补充商品的键值信息数据。
                            int nItemCount = BLLMaster.GetWaitingItemDataCount();
                            // Same pattern for POS_Item, whose batch size is also 200. For
                            // example, 650 waiting rows give four rounds.
                            if (nItemCount > 0)
                            {
                                // The number of rounds comes from nItemCount alone, and each round
                                // claims at most 200 more item rows in a fresh single-table
                                // payload.
                                for (int i = 0; nItemCount > 0 && i < nItemCount; i = i + 200)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_Item");
                                    strUpMessage = BatchuploadData(lstTab);
                                    if (!string.IsNullOrEmpty(strUpMessage))
                                    {
                                        strBuilder.Append(strUpMessage);
                                        lstAllUp.Add(strUpMessage);
                                        if (!strUpMessage.Contains("成功"))
                                        {
                                            return lstAllUp;
                                        }
                                    }
                                }
                            }

                            // POS_Itemext has no entry in the batch-size list of
                            // GetBatchUploadSQL, so each claim takes at most 100 rows.
                            lstTab = new List<string>();
                            lstTab.Add("POS_Itemext");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                            //增加二次上传商品数据，补充商品的键值信息数据。
                            int nItemextCount = BLLMaster.GetWaitingItemextDataCount();
                            if (nItemextCount > 0)
                            {
                                // One round for each 200 rows counted by
                                // GetWaitingItemextDataCount. Each round builds a fresh list
                                // holding only POS_Itemext.
                                for (int i = 0; nItemextCount > 0 && i < nItemextCount; i = i + 200)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_Itemext");
                                    strUpMessage = BatchuploadData(lstTab);
                                    if (!string.IsNullOrEmpty(strUpMessage))
                                    {
                                        strBuilder.Append(strUpMessage);
                                        lstAllUp.Add(strUpMessage);
                                        if (!strUpMessage.Contains("成功"))
                                        {
                                            return lstAllUp;
                                        }
                                    }
                                }
                            }

                            #region 进销存数据
                            // lstTab is not renewed here and still holds POS_Itemext, so this
                            // payload covers POS_Itemext together with the two purchase tables.
                            // Each group below adds to this same list, so every later payload in
                            // this region also covers the tables added before it.
                            lstTab.Add("POS_PurchaseH");
                            lstTab.Add("POS_PurchaseDetail");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }

                            // The stock in/out tables join the accumulated list, so this call also
                            // covers POS_Itemext and the purchase tables.
                            lstTab.Add("POS_STKOutInH");
                            lstTab.Add("POS_STKOutInDetail");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }

                            // The stocktake tables join the accumulated list.
                            lstTab.Add("POS_STKTake");
                            lstTab.Add("POS_STKDetail");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }

                            // The three POS_AdjustPrice tables close the accumulated list, which
                            // now names ten tables.
                            lstTab.Add("POS_AdjustPriceH");
                            lstTab.Add("POS_AdjustPriceStore");
                            lstTab.Add("POS_AdjustPriceDetail");
                            strUpMessage = BatchuploadData(lstTab);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                            #endregion
                        }

                        // Tables sent on every full upload, whatever the store version and client.
                        lstTab = new List<string>();
                        lstTab.Add("POS_POSClient");
                        lstTab.Add("POS_StoreConfig");
                        lstTab.Add("POS_StoreParam");
                        lstTab.Add("POS_PrintTemplate");

                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("PRAGMA TABLE_INFO('POS_CustCatePointRule');");
                        DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString());
                        if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                        {
                            lstTab.Add("POS_CustCatePointRule");
                        }

                        // One payload for the common tables. POS_StoreParam and POS_PrintTemplate
                        // are claimed up to 500 rows, and the others up to the default 100.
                        strUpMessage = BatchuploadData(lstTab);
                        if (!string.IsNullOrEmpty(strUpMessage))
                        {
                            strBuilder.Append(strUpMessage);
                            lstAllUp.Add(strUpMessage);
                            if (!strUpMessage.Contains("成功"))
                            {
                                return lstAllUp;
                            }
                        }

                        lstTab = new List<string>();
                        // POS_StoreInOutCome alone, with the default claim limit of 100.
                        lstTab.Add("POS_StoreInOutCome");
                        strUpMessage = BatchuploadData(lstTab);
                        if (!string.IsNullOrEmpty(strUpMessage))
                        {
                            strBuilder.Append(strUpMessage);
                            lstAllUp.Add(strUpMessage);
                            if (!strUpMessage.Contains("成功"))
                            {
                                return lstAllUp;
                            }
                        }

                        lstTab = new List<string>();
                        // pos_item_guqing_ledger alone, with the default claim limit of 100.
                        lstTab.Add("pos_item_guqing_ledger");
                        strUpMessage = BatchuploadData(lstTab);
                        if (!string.IsNullOrEmpty(strUpMessage))
                        {
                            strBuilder.Append(strUpMessage);
                            lstAllUp.Add(strUpMessage);
                            if (!strUpMessage.Contains("成功"))
                            {
                                return lstAllUp;
                            }
                        }

                        lstTab = new List<string>();
                        // Claiming POS_HandoverH headers also claims their POS_HandoverDetail rows
                        // and appends that table to this list. The details of the claimed headers
                        // therefore travel in this payload and are completed with it.
                        lstTab.Add("POS_HandoverH");
                        strUpMessage = BatchuploadData(lstTab);
                        if (!string.IsNullOrEmpty(strUpMessage))
                        {
                            strBuilder.Append(strUpMessage);
                            lstAllUp.Add(strUpMessage);
                            if (!strUpMessage.Contains("成功"))
                            {
                                return lstAllUp;
                            }
                        }

                        lstTab = new List<string>();
                        // Sends any POS_HandoverDetail rows still pending whose headers were not
                        // claimed in the previous call.
                        lstTab.Add("POS_HandoverDetail");
                        strUpMessage = BatchuploadData(lstTab);
                        if (!string.IsNullOrEmpty(strUpMessage))
                        {
                            strBuilder.Append(strUpMessage);
                            lstAllUp.Add(strUpMessage);
                            if (!strUpMessage.Contains("成功"))
                            {
                                return lstAllUp;
                            }
                        }
                        // Runs before the sales count below, so the count reflects the database
                        // after GetOutOfDB has run.
                        BLLMaster.GetOutOfDB();  //清除废单
                        //生成销售流水
                        int nCountSales = BLLMaster.GetWaitingSalesDataCount(storeInfo, upBefore);
                        // Sales rounds step by 30 to match the 30 headers per payload in
                        // GetBatchUploadSalesTable, and stop once i passes 4800. That allows at
                        // most 161 rounds, about 4,830 headers per run. Example: 95 pending
                        // headers give four rounds, at i = 0, 30, 60 and 90.
                        for (int i = 0; nCountSales > 0 && i < nCountSales && i <= 4800; i = i + 30)
                        {
                            // Each round builds its own payload of at most 30 headers with their
                            // children. A round that finds headers already claimed at 2 sends
                            // nothing and returns an empty message, which does not stop the loop.
                            strUpMessage = BatchuploadSalesData(storeInfo, APICommonData.GetInstance().loginToken.storeId, upBefore);
                            if (!string.IsNullOrEmpty(strUpMessage))
                            {
                                strBuilder.Append(strUpMessage);
                                lstAllUp.Add(strUpMessage);
                                if (!strUpMessage.Contains("成功"))
                                {
                                    return lstAllUp;
                                }
                            }
                        }

                        //库存流水
                        int stockCount = BLLMaster.GetWaitingStockLedgerDataCount(storeInfo, upBefore);
                        // A zero count skips the stock ledger rounds entirely.
                        if (stockCount > 0)
                        {
                            // At most 31 rounds per run (i = 0, 200, … 6000). On the cloud-version
                            // path each round sends up to 200 ledger rows, so one run moves at
                            // most 6,200, and the rest wait for the next run. The sales, payment,
                            // campaign and bonus loops below follow the same cap.
                            for (int i = 0; stockCount > 0 && i < stockCount && i <= 6000; i = i + 200)
                            {
                                // When upBefore is set or the store has no yunVersionData, the
                                // table-batch path on SQLHelper is used. Otherwise
                                // BatchUploadDataByYunVer reads and writes through Utils. The same
                                // choice is repeated for every table below.
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_StockLedger");
                                    // On this path POS_StockLedger is claimed with the 200-row
                                    // limit from GetBatchUploadSQL, on the main database.
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    // The cloud-version path claims, reads and completes the rows
                                    // on the Utils store, at most 200 rows per call.
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_StockLedger");
                                }

                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }
                        //积分流水
                        int ptCount = BLLMaster.GetWaitingCustPointLedgerDataCount(storeInfo, upBefore);
                        if (ptCount > 0)
                        {
                            // Point ledger rounds, capped at 6000 like the stock ledger. On the
                            // table-batch path POS_CustPointLedger also claims up to 200 rows per
                            // call.
                            for (int i = 0; ptCount > 0 && i < ptCount && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_CustPointLedger");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_CustPointLedger");
                                }
                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }
                        //上传支付
                        int nCountSalesPay = BLLMaster.GetWaitingSalesPayDataCount(storeInfo, upBefore);
                        if (nCountSalesPay > 0)
                        {
                            // Payment rounds. On the table-batch path POS_SalesPay takes the
                            // default limit of 100 per claim.
                            for (int i = 0; nCountSalesPay > 0 && i < nCountSalesPay && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_SalesPay");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_SalesPay");
                                }

                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }

                        //上传销售
                        int nCountSalesH = BLLMaster.GetWaitingSalesHDataCount(storeInfo, upBefore);
                        if (nCountSalesH > 0)
                        {
                            // Header rounds. On the table-batch path each POS_SalesH claim also
                            // claims the matching detail, payment, promotion, ledger and bonus
                            // rows and adds their tables to the list, so those children go up in
                            // the same payload as their headers.
                            for (int i = 0; nCountSalesH > 0 && i < nCountSalesH && i <= 6000; i = i + 200)
                            {
                                {
                                    if (!storeInfo.yunVersionData || upBefore)
                                    {
                                        lstTab = new List<string>();
                                        lstTab.Add("POS_SalesH");
                                        strUpMessage = BatchuploadData(lstTab);
                                    }
                                    else
                                    {
                                        strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_SalesH");
                                    }

                                    if (!string.IsNullOrEmpty(strUpMessage))
                                    {
                                        strBuilder.Append(strUpMessage);
                                        lstAllUp.Add(strUpMessage);
                                        if (!strUpMessage.Contains("成功"))
                                        {
                                            return lstAllUp;
                                        }
                                    }
                                }
                            }
                        }
                        //上传销售扩展

                        int nCountSalesHext = BLLMaster.GetWaitingSalesHextDataCount(storeInfo, upBefore);
                        if (nCountSalesHext > 0)
                        {
                            // POS_SalesH_ext rounds. On the table-batch path the claim uses the
                            // default limit of 100.
                            for (int i = 0; nCountSalesHext > 0 && i < nCountSalesHext && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_SalesH_ext");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_SalesH_ext");
                                }
                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }

                        //上传销售明细
                        int nCountSalesD = BLLMaster.GetWaitingSalesDetailDataCount(storeInfo, upBefore);
                        if (nCountSalesD > 0)
                        {
                            // Detail rows still pending after the header rounds are sent here in
                            // payloads of their own.
                            for (int i = 0; nCountSalesD > 0 && i < nCountSalesD && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_SalesDetail");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_SalesDetail");
                                }

                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }
                        //上传营销Header
                        int nCountSalescampaign = BLLMaster.GetWaitingSalescampaignDataCount(storeInfo, upBefore);
                        if (nCountSalescampaign > 0)
                        {
                            // Campaign rounds. On the table-batch path GetBatchUploadByList reads
                            // POS_Salescampaign with its fixed column list and no StoreId
                            // condition.
                            for (int i = 0; nCountSalescampaign > 0 && i < nCountSalescampaign && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_Salescampaign");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_Salescampaign");
                                }


                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }
                        //上传店员绩效归集
                        int nCountSalesManBonus = BLLMaster.GetWaitingSalesManBonusDataCount(storeInfo, upBefore);
                        if (nCountSalesManBonus > 0)
                        {
                            // POS_SalesMan_Bonus rows that were not already claimed with a header
                            // go up in these rounds.
                            for (int i = 0; nCountSalesManBonus > 0 && i < nCountSalesManBonus && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("POS_SalesMan_Bonus");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "POS_SalesMan_Bonus");
                                }

                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }

                        //上传店员明细绩效归集
                        int nCountSalesDetailManBonus = BLLMaster.GetWaitingSalesDetailBonusDataCount(storeInfo, upBefore);
                        if (nCountSalesDetailManBonus > 0)
                        {
                            // pos_salesDetailBonus is not among the child tables claimed with
                            // POS_SalesH. Its rows reach the server through these rounds or
                            // through the sales-only payload.
                            for (int i = 0; nCountSalesDetailManBonus > 0 && i < nCountSalesDetailManBonus && i <= 6000; i = i + 200)
                            {
                                if (!storeInfo.yunVersionData || upBefore)
                                {
                                    lstTab = new List<string>();
                                    lstTab.Add("pos_salesDetailBonus");
                                    strUpMessage = BatchuploadData(lstTab);
                                }
                                else
                                {
                                    strUpMessage = BatchUploadDataByYunVer(storeInfo, "pos_salesDetailBonus");
                                }

                                if (!string.IsNullOrEmpty(strUpMessage))
                                {
                                    strBuilder.Append(strUpMessage);
                                    lstAllUp.Add(strUpMessage);
                                    if (!strUpMessage.Contains("成功"))
                                    {
                                        return lstAllUp;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        #region 只上传销售相关数据
                        // Sales-only path: one payload of at most 30 headers with their children,
                        // then the log upload.
                        BLLMaster.GetOutOfDB(); //清除废单
                        // Called once. If more than 30 headers are pending, the rest wait for the
                        // next run.
                        strUpMessage = BatchuploadSalesData(storeInfo, APICommonData.GetInstance().loginToken.storeId, upBefore);
                        if (!string.IsNullOrEmpty(strUpMessage))
                        {
                            strBuilder.Append(strUpMessage);
                            lstAllUp.Add(strUpMessage);
                            if (!strUpMessage.Contains("成功"))
                            {
                                return lstAllUp;
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // The list holds one message for each group that sent data. "无数据上传" is added
                    // only when nothing at all was sent.
                    if (string.IsNullOrEmpty(strBuilder.ToString()))
                    {
                        // This message is added to the list only; the log upload below still runs.
                        lstAllUp.Add("无数据上传");
                    }

                    // Reached only when no group failed; an early return skips the log upload.
                    UploadBLogData(AllData);

                }
                catch (Exception ex)
                {
                    // Exceptions are not rethrown; the caller sees them as a message in the
                    // returned list.
                    Log.SaveLogByError("上传数据出错:" + ex.Message);
                    // The message carries only ex.Message. The stack trace is neither logged nor
                    // returned.
                    lstAllUp.Add("上传数据出错:" + ex.Message);
                }
                finally
                {
                    Isswapdata = false;
                    // Reset on every exit path, including the early returns.
                    CommonParam.GetInstance().SelectDB = "";
                }
            }

            // Reached after the catch and after a normal finish, once the lock has been released.
            return lstAllUp;
        }
        /// <summary>
        /// 批量上传数据
        /// </summary>
        /// <param name="lstTab"></param>
        /// <returns></returns>
        public string BatchuploadData(List<string> lstTab)
        {
            // Stays empty unless something was sent or an error came back.
            string strUpMessage = string.Empty;
            // One batch number per call, used both as tranId in the payload and in the post, so
            // the log line and any server message refer to the same batch.
            string strBatchNo = APICommonData.GetBatchNoByDateTime;
            // UploadBatchDataByTable claims the rows, may append child tables to lstTab during the
            // claim, and returns the JSON, or an empty string when no table has claimed rows.
            string strData = GetInstance().UploadBatchDataByTable(lstTab, strBatchNo);
            if (!string.IsNullOrEmpty(strData))
            {
                // The same batch number travels with the post and inside the payload as tranId.
                ResultModel<APIDataResult> rModel = HttpPostBLL.UploadData(strData, strBatchNo);
                // Rows are marked uploaded only when the post succeeds and the body carries code
                // "0". Any other outcome leaves them at 2 for the next batch.
                if (rModel.IsSuccess)
                {
                    APIDataResult dModel = rModel.Data;
                    if (dModel != null && dModel.code == "0")
                    {
                        // The completion result is not checked. If the UPDATE fails, the rows stay
                        // at 2 and are read again into the next batch for these tables.
                        GetInstance().SetBatchUploadDataComplete(lstTab);
                        // The message contains "成功", which is what AutoUploadloadData tests before
                        // it carries on.
                        strUpMessage = string.Format("批号:{0}数据上传成功", strBatchNo);
                    }
                    else if (dModel != null && !string.IsNullOrEmpty(dModel.msg))
                    {
                        // The server's own msg is returned. The caller stops the run unless that
                        // text happens to contain "成功".
                        strUpMessage = dModel.msg;
                    }
                }
                else if (rModel != null)
                {
                    // On a transport failure, the result's ErrorMessage is returned.
                    strUpMessage = rModel.ErrorMessage;
                }
            }
            // Empty when nothing was claimed, or when the server replied with a non-zero code and
            // no msg. The caller treats both cases as nothing sent.
            return strUpMessage;
        }
        /// <summary>
        /// 批量上传数据
        /// </summary>
        /// <returns></returns>
        private string BatchuploadSalesData(StoreMaster storeInfo, string StoreId, bool upBefore = false)
        {
            string strUpMessage = string.Empty;
            // Filled by GetBatchUploadSalesTable with the condition over this payload's header
            // ids, then handed to the completion step.
            string strFilter = string.Empty;
            string strBatchNo = APICommonData.GetBatchNoByDateTime;
            // storeInfo and upBefore choose which store is read. SetBatchUploadSalesDataComplete
            // makes the same choice when it writes back.
            string strData = GetBatchUploadSalesTable(storeInfo, strBatchNo, ref strFilter, StoreId, upBefore);
            if (!string.IsNullOrEmpty(strData))
            {
                ResultModel<APIDataResult> rModel = HttpPostBLL.UploadData(strData, strBatchNo);
                if (rModel.IsSuccess)
                {
                    APIDataResult dModel = rModel.Data;
                    if (dModel != null && dModel.code == "0")
                    {
                        // On success, rows move from 0 to 1 only for the headers listed in
                        // strFilter.
                        GetInstance().SetBatchUploadSalesDataComplete(storeInfo, strFilter, upBefore);
                        // A success text of its own for sales, which still contains "成功" so the
                        // caller carries on.
                        strUpMessage = string.Format("批号:{0}销售数据上传成功", strBatchNo);
                    }
                    else if (dModel != null && !string.IsNullOrEmpty(dModel.msg))
                    {
                        strUpMessage = dModel.msg;
                    }
                }
                else if (rModel != null)
                {
                    strUpMessage = rModel.ErrorMessage;
                }
            }
            // Empty when no header was pending, when headers were blocked at 2, or when the server
            // replied with a non-zero code and no msg.
            return strUpMessage;
        }

        /// <summary>
        /// Caches, per table, the column whose name matches "id" in any case. Returns null when the
        /// table has no such column, and the payload then carries no primary key for it.
        /// </summary>
        private string GetPrimaryKey(string tableName, DataTable data)
        {
            string primaryKey;
            if (LstTabPK.TryGetValue(tableName, out primaryKey))
            {
                return primaryKey;
            }

            // Runs only on a cache miss. A table with no id column is scanned again on every call,
            // because nothing is stored for it.
            foreach (DataColumn item in data.Columns)
            {
                if (string.Equals(item.ColumnName, "id", StringComparison.OrdinalIgnoreCase))
                {
                    // Indexer assignment, so writing the same table name twice cannot throw.
                    LstTabPK[tableName] = item.ColumnName;
                    return item.ColumnName;
                }
            }

            return null;
        }

        /// <summary>
        /// Kept separate from TabPkDic. Both map a table name to the exact spelling of its id
        /// column, and both last as long as the shared instance.
        /// </summary>
        private Dictionary<string, string> LstTabPK = new Dictionary<string, string>();
       
        /// <summary>
        /// 获取待上传销售数据
        /// </summary>
        /// <param name="strBatchNo"></param>
        /// <returns></returns>
        private string GetBatchUploadSalesTable(StoreMaster storeInfo, string strBatchNo, ref string strFilter, string StoreId, bool upBefore = false)
        {
            // Stays empty when no header is pending, which tells BatchuploadSalesData not to post.
            string strData = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SELECT * FROM ( ");
            // Only this count is limited to StoreId. The header reads below select pending headers
            // without that condition.
            strBuilder.AppendFormat(" SELECT  'POS_SalesH' tabName, count(*) num FROM POS_SalesH where isupload=0  AND StoreId='{0}' ", StoreId);
            // The outer filter returns no row while any POS_SalesH row is at 2. While the
            // table-batch path holds claimed headers, this sales-only path therefore sends
            // nothing. Rows on this path are never set to 2; they go straight from 0 to 1 in
            // SetBatchUploadSalesDataComplete.
            strBuilder.Append(" ) K WHERE num>0 AND tabName NOT IN ( SELECT  'POS_SalesH' tabName FROM POS_SalesH where isupload=2 )  ;");
            // Header limit per sales payload. The sales loop in AutoUploadloadData steps by the
            // same 30.
            int intTopNum = 30;
            StringBuilder banchSql = new StringBuilder();
            DataSet dsInit = null;
            // The count runs on the same store as the reads that follow.
            if (!storeInfo.yunVersionData || upBefore)
            {
                dsInit = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strBuilder.ToString());
            }
            else
            {
                dsInit = Utils.GetDataSet(strBuilder.ToString(), false, null);
            }
            // dsInit has at most one row, the POS_SalesH count.
            if (dsInit != null && dsInit.Tables[0] != null)
            {
                foreach (DataRow rowI in dsInit.Tables[0].Rows)
                {
                    if (rowI["num"] != DBNull.Value)
                    {
                        int? pendingCount = ConvertData.GetInt(rowI["num"]);
                        if (pendingCount > 0)
                        {
                            // At most 30 headers per payload. With 30 or fewer pending, all are
                            // read; with more, only the first 30 Ids from a LIMIT subquery.
                            // Example: 75 pending headers go out as 30, 30 and 15 over three
                            // calls.
                            if (pendingCount <= intTopNum)
                            {
                                // With 30 or fewer pending, every header at 0 is read in one
                                // query.
                                banchSql.AppendFormat(" SELECT * FROM POS_SalesH  WHERE isupload=0;  ");
                            }
                            else
                            {
                                banchSql.AppendFormat(" SELECT * FROM POS_SalesH WHERE isupload=0  AND  Id in (SELECT Id FROM POS_SalesH where isupload=0  LIMIT {0}); ", intTopNum);
                                // Leaves the loop after building the limited read. There is only
                                // one count row in any case.
                                break;
                            }
                        }
                    }
                }
            }
            // With nothing pending, or with headers already claimed at 2 by the table-batch path,
            // the method returns an empty string.
            if (string.IsNullOrEmpty(banchSql.ToString())) return strData;
            DataSet ds = null;
            if (!storeInfo.yunVersionData || upBefore)
            {
                ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(banchSql.ToString());
            }
            else
            {
                ds = Utils.GetDataSet(banchSql.ToString(), false, null);
            }

            // These header rows define the condition shared by every child table below.
            DataTable dataTable = ds.Tables[0];
            StringBuilder strWhere = new StringBuilder();
            for (int i = 0; dataTable != null && i < dataTable.Rows.Count; i++)
            {
                DataRow dr = dataTable.Rows[i];
                if (i == 0)
                {
                    // Builds the filter shared by every child table. For example, two headers A
                    // and B give "( SalesId='A'  or SalesId='B' )". The closing parenthesis is
                    // added on the last row read.
                    strWhere.Append("(");
                    // Each header Id is written into the SQL text between single quotes.
                    strWhere.AppendFormat(" SalesId='{0}' ", dr["Id"].ToString());
                }
                else
                {
                    strWhere.AppendFormat(" or SalesId='{0}' ", dr["Id"].ToString());
                }

                // With a single header A, the first row is also the last, giving "( SalesId='A'
                // )".
                if (i == dataTable.Rows.Count - 1)
                {
                    strWhere.Append(")");
                }
            }

            // Payload order: the header table first, then each child table that has matching rows.
            List<BatchUploadToDBVO> lstAllData = new List<BatchUploadToDBVO>();
            string strSQL = string.Empty;

            //POS_SalesH
            BatchUploadToDBVO vo = new BatchUploadToDBVO();
            vo.tableName = "POS_SalesH";
            vo.dataList = ds.Tables[0];
            // An empty header result adds no header record.
            if (vo.dataList != null && vo.dataList.Rows.Count > 0)
            {
                if (LstTabPK.ContainsKey(vo.tableName))
                {
                    vo.primaryKey = LstTabPK[vo.tableName];
                }
                else
                {
                    foreach (DataColumn item in vo.dataList.Columns)
                    {
                        if (string.Compare(item.ColumnName, "id", true) == 0)
                        {
                            vo.primaryKey = item.ColumnName;
                            // Reached only when the table is not cached yet, so Add meets no
                            // existing key.
                            LstTabPK.Add(vo.tableName, item.ColumnName);
                            break;
                        }
                    }
                }
                lstAllData.Add(vo);
            }
            //销售明细
            Dictionary<string, string> dicTab = new Dictionary<string, string>();
            // Each template reads only child rows still at 0 and receives the shared condition as
            // {0}, after any column swap below.
            dicTab.Add("POS_SalesDetail", "SELECT * FROM POS_SalesDetail WHERE IsUpload=0 AND {0}");
            dicTab.Add("POS_SalesPay", "SELECT * FROM POS_SalesPay WHERE IsUpload=0 AND {0}");
            dicTab.Add("POS_Salescampaign", "SELECT * FROM POS_Salescampaign WHERE IsUpload=0 AND {0}");
            dicTab.Add("POS_SalesH_ext", "SELECT * FROM POS_SalesH_ext WHERE isUpload=0 AND {0}");
            dicTab.Add("POS_StockLedger", "SELECT * FROM POS_StockLedger WHERE IsUpload=0 AND {0}");
            dicTab.Add("POS_SalesMan_Bonus", "SELECT * FROM POS_SalesMan_Bonus WHERE IsUpload=0 AND {0}");
            dicTab.Add("POS_CustPointLedger", "SELECT * FROM POS_CustPointLedger WHERE IsUpload=0 AND {0}");
            dicTab.Add("pos_salesDetailBonus", "SELECT * FROM pos_salesDetailBonus WHERE IsUpload=0 AND {0}");
            // Eight child tables are tried for every payload. A table with no matching rows is
            // simply left out.
            foreach (KeyValuePair<string, string> item in dicTab)
            {
                string strTemp = strWhere.ToString();
                if (item.Key == "POS_SalesH_ext")
                {
                    // POS_SalesH_ext rows share the header's Id, so the filter becomes "( id='A'
                    // or id='B' )".
                    strTemp = strWhere.ToString().Replace("SalesId", "id");
                }else if(item.Key == "POS_StockLedger"||item.Key == "POS_SalesMan_Bonus" || item.Key == "POS_CustPointLedger" || item.Key == "pos_salesDetailBonus"){
                    // Ledger and bonus tables refer to the sale through TransId, not SalesId, so
                    // the filter becomes "( TransId='A' or TransId='B' )".
                    // SetBatchUploadSalesDataComplete makes the same swaps, so the two lists of
                    // tables have to stay in step.
                    strTemp = strWhere.ToString().Replace("SalesId", "TransId");
                }

                // For header A, the POS_SalesPay query becomes SELECT * FROM POS_SalesPay WHERE
                // IsUpload=0 AND ( SalesId='A' ).
                strSQL = string.Format(item.Value, strTemp);
                DataTable childRows = null;
                // Same store choice as for the header read.
                if (!storeInfo.yunVersionData || upBefore)
                {
                    childRows = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL).Tables[0];
                }
                else
                {
                    childRows = Utils.GetDataSet(strSQL, false, null).Tables[0];
                }


                // A child table goes into the payload only when it has matching rows.
                if (childRows != null && childRows.Rows.Count > 0)
                {
                    // The key comes from GetPrimaryKey and its LstTabPK cache, so a table with no
                    // id column is sent without one.
                    BatchUploadToDBVO childTableVo = new BatchUploadToDBVO
                    {
                        tableName = item.Key,
                        dataList = childRows,
                        primaryKey = GetPrimaryKey(item.Key, childRows)
                    };
                    lstAllData.Add(childTableVo);
                }
            }
            // Returned to the caller, which passes it to SetBatchUploadSalesDataComplete once the
            // server accepts the batch, so only these headers and their children are marked
            // uploaded.
            strFilter = strWhere.ToString();
            // Payload object: the batch number, the optional channel fields and the table records.
            UploadDataMaster entity = new UploadDataMaster();
            if (string.IsNullOrEmpty(strBatchNo))
            {
                // A missing batch number falls back to a new time-based one.
                entity.tranId = APICommonData.GetBatchNoByDateTime;
            }
            else
            {
                entity.tranId = strBatchNo;
            }
            // payServicerId and storeTh3dChannel are sent only when they are set on APICommonData.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().PayServicerId))
            {
                entity.payServicerId = APICommonData.GetInstance().PayServicerId;
            }
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().storeTh3dChannel))
            {
                entity.storeTh3dChannel = APICommonData.GetInstance().storeTh3dChannel;
            }
            entity.allDataList = lstAllData;
            // The batch number is logged before the payload is serialised, so the log shows it
            // even when the post later fails.
            Log.SaveLogByAPI(string.Format("上传批次号:{0}", entity.tranId));
            JsonFile<UploadDataMaster> vDataModle = new JsonFile<UploadDataMaster>();
            // JsonFile turns the entity into the string that BatchuploadSalesData posts.
            strData = vDataModle.GetJsonString(entity);
            entity = null;
            return strData;
        }

        // 动态上传数据

        public string BatchUploadDataByYunVer(StoreMaster storeInfo, string tableName)
        {
            string strUpMessage = string.Empty;
            string strFilter = string.Empty;
            string strBatchNo = APICommonData.GetBatchNoByDateTime;
            // strFilter comes back holding the Id list of the rows in this payload, which the
            // completion UPDATE below uses.
            string strData = GetBatchUploadByYunVer(storeInfo, strBatchNo, tableName, ref strFilter);
            if (!string.IsNullOrEmpty(strData))
            {
                ResultModel<APIDataResult> rModel = HttpPostBLL.UploadData(strData, strBatchNo);
                if (rModel.IsSuccess)
                {
                    APIDataResult dModel = rModel.Data;
                    if (dModel != null && dModel.code == "0")
                    {
                        // The completion runs through Utils, the store this path reads from.
                        List<DBSQLCommand> comms = new List<DBSQLCommand>();
                        string sql = string.Empty;
                        DBSQLCommand comm = new DBSQLCommand();
                        // strFilter here is the list of Ids built by GetBatchUploadByYunVer; rows
                        // that were claimed but not sent stay at 2.
                        sql = string.Format(" UPDATE {0} SET IsUpload=1 Where  {1} ", tableName, strFilter);
                        comm.Sql = sql;
                        comm.Parameters = null;
                        comms.Add(comm);
                        // ExeSqlTran's result is not checked. If it fails, the rows stay at 2 and
                        // are read again into the next payload for this table.
                        Utils.ExeSqlTran(comms);
                        // Same success text as the table-batch path, containing "成功".
                        strUpMessage = string.Format("批号:{0}数据上传成功", strBatchNo);
                    }
                    else if (dModel != null && !string.IsNullOrEmpty(dModel.msg))
                    {
                        strUpMessage = dModel.msg;
                    }
                }
                else if (rModel != null)
                {
                    strUpMessage = rModel.ErrorMessage;
                }
            }
            return strUpMessage;
        }

        /// <summary>
        /// Claim-and-read step of the cloud-version path for a single table. It claims up to 200
        /// pending rows on Utils, reads the rows at 2, builds the JSON payload, and returns through
        /// strFilter the Id list used to complete them.
        /// </summary>
        private string GetBatchUploadByYunVer(StoreMaster storeInfo, string strBatchNo, string tableName, ref string strFilter)
        {
            string strData = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SELECT * FROM ( ");
            // Counts rows at exactly 0. Rows with a NULL IsUpload are not counted here, although
            // the claim below also takes them.
            strBuilder.AppendFormat(" SELECT  '{0}' tabName, count(*) num FROM {0} where isupload=0", tableName);
            // Returns no row while any row of this table is at 2, so no new rows are claimed until
            // the earlier claim has been completed.
            strBuilder.AppendFormat(" ) K WHERE num>0 AND tabName NOT IN ( SELECT  '{0}' tabName FROM {0} where isupload=2)  ;", tableName);

            // Every read and write on this path goes through Utils, never through SQLHelper.
            DataSet dsInit = Utils.GetDataSet(strBuilder.ToString(), false, null);
            // Row limit for each call on this path.
            int intTopNum = 200;
            StringBuilder banchSql = new StringBuilder();
            if (dsInit != null && dsInit.Tables[0] != null && dsInit.Tables[0].Rows != null && dsInit.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rowI in dsInit.Tables[0].Rows)
                {
                    if (rowI["num"] != DBNull.Value)
                    {
                        int? pendingCount = ConvertData.GetInt(rowI["num"]);
                        if (pendingCount > 0)
                        {
                            // With more than 200 rows pending, strFilter limits both the claim and
                            // the read below to 200 rows. With 200 or fewer, strFilter stays empty
                            // and every pending row is claimed.
                            if (pendingCount > intTopNum)
                            {
                                // Example: 350 pending rows give strFilter "LIMIT 200", while 150
                                // pending rows leave it empty.
                                strFilter = string.Format("LIMIT {0}", intTopNum);
                            }
                            // With strFilter empty, the subquery picks every pending Id.
                            banchSql.AppendFormat("UPDATE  {0} SET  isupload=2 WHERE (isupload=0 or isupload is null)   and  Id in (SELECT Id FROM {0} where (isupload=0 OR isupload is null) {1} ); ", tableName, strFilter);
                            // The claim runs on its own before the read and is not undone if the
                            // post later fails.
                            Utils.ExeNonQuery(banchSql.ToString(), null);
                            // There is only one count row, so the loop ends once the claim has
                            // run.
                            break;
                        }
                    }
                }
            }

            // Reads every row at 2, including rows left there by an earlier failed post, capped by
            // the LIMIT in strFilter when one was set.
            DataSet ds = Utils.GetDataSet(string.Format(" SELECT * FROM {0}  WHERE  IsUpload=2 {1} ;", tableName, strFilter), false, null);
            List<BatchUploadToDBVO> lstAllData = null;
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
            {
                lstAllData = new List<BatchUploadToDBVO>();
                BatchUploadToDBVO vo = new BatchUploadToDBVO();
                vo.tableName = string.Format("{0}", tableName);
                vo.dataList = ds.Tables[0];
                // This path always sends Id as the primary key.
                vo.primaryKey = "Id";
                string ids = "";
                List<string> list = new List<string>();
                foreach (DataRow rowI in vo.dataList.Rows)
                {
                    // string.Concat turns a NULL Id into an empty string, which still goes into
                    // the Id list as ''.
                    list.Add(string.Concat(rowI["Id"]));
                }
                // Two rows with Ids a and b give 'a','b'.
                ids = "'" + string.Join("','", list) + "'";
                // strFilter is replaced by the exact Ids sent, for example " Id in('a','b') ". The
                // completion UPDATE in BatchUploadDataByYunVer then moves only the rows in this
                // payload from 2 to 1.
                strFilter = string.Format(" Id in({0}) ",ids);
                lstAllData.Add(vo);
            }
            // When no rows are at 2 the result is an empty string, and BatchUploadDataByYunVer
            // posts nothing.
            if (lstAllData == null || lstAllData.Count == 0) return "";
            UploadDataMaster entity = new UploadDataMaster();
            if (string.IsNullOrEmpty(strBatchNo))
            {
                entity.tranId = APICommonData.GetBatchNoByDateTime;
            }
            else
            {
                entity.tranId = strBatchNo;
            }
            // Same optional channel fields as the sales payload. storeVersionType is not sent on
            // this path.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().PayServicerId))
            {
                entity.payServicerId = APICommonData.GetInstance().PayServicerId;
            }
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().storeTh3dChannel))
            {
                entity.storeTh3dChannel = APICommonData.GetInstance().storeTh3dChannel;
            }
            entity.allDataList = lstAllData;
            Log.SaveLogByAPI(string.Format("上传批次号:{0}", entity.tranId));
            JsonFile<UploadDataMaster> vDataModle = new JsonFile<UploadDataMaster>();
            // The serialised JSON is what BatchUploadDataByYunVer posts.
            strData = vDataModle.GetJsonString(entity);
            return strData;
        }
        #endregion 上传数据

        #region 保存下载数据

        /// <summary>
        /// 保存下载数据
        /// </summary>
        /// <param name="strJsonData"></param>
        /// <returns></returns>
        public bool SaveYunData(string strJsonData, string TableName = null)
        {
            // Writes a download response into local tables. Every row of every table in the
            // response goes into one transaction, so either the whole response is stored or none
            // of it is. Returns true when there is nothing to write, and false on a non-zero code,
            // a failed transaction or any exception.
            try
            {
                // Stays false until the transaction result or the empty case sets it. The early
                // return on a bad code returns it while it is still false.
                bool isSucc = false;
                // These two columns are never taken from the download. Where the local table has
                // them, they are written as '1'. Downloaded rows therefore count as already
                // uploaded, and the IsUpload-based upload does not send them back.
                string[] strVs = new string[] { "IsUpload", "IsImageServer" };
                // Name of the column used to skip unchanged rows.
                string strCheck = "SysUpdateTime";
                // The commands for every row of every table in the response collect here, ahead of
                // the single transaction.
                List<DBSQLCommand> comms = new List<DBSQLCommand>();
                // Schema for each table name, read once per call and discarded when the call ends.
                var dataTables = new Dictionary<string, DataTable>();
                // JsonTextReader walks the body token by token, so only one table object at a time
                // is held as a JObject.
                using (var sReader = new StringReader(strJsonData))
                using (var jsonReader = new JsonTextReader(sReader))
                {
                    while (jsonReader.Read())
                    {
                        // 处理错误码判断
                        if (jsonReader.TokenType == JsonToken.PropertyName &&
                            jsonReader.Value.ToString() == "code")
                        {
                            // A top-level "code" other than "0" ends the call before anything is
                            // written. Objects inside data are read whole by JObject.Load, so a
                            // column named code inside a row is never mistaken for this one.
                            jsonReader.Read();
                            // A numeric 0 and the string "0" both read as "0" here. A JSON null
                            // makes Value null, and the resulting exception ends in the catch with
                            // false.
                            if (jsonReader.Value.ToString() != "0")
                            {
                                return isSucc;
                            }
                        }

                        // 找到data数组开始
                        if (jsonReader.TokenType == JsonToken.PropertyName &&
                            jsonReader.Value.ToString() == "data" &&
                            jsonReader.Read() &&
                            jsonReader.TokenType == JsonToken.StartArray)
                        {
                            // 逐对象读取
                            while (jsonReader.Read() && jsonReader.TokenType != JsonToken.EndArray)
                            {
                                // Entries in the data array that are not objects are passed over.
                                if (jsonReader.TokenType == JsonToken.StartObject)
                                {
                                    // Load consumes the whole object and leaves the reader on its
                                    // closing brace, so the next Read moves to the following
                                    // element.
                                    var jsonObject = Newtonsoft.Json.Linq.JObject.Load(jsonReader);

                                    // 确定表名
                                    string tableName = string.Empty;
                                    // A TableName argument sends every object in data to that one
                                    // table, whatever tableName it carries. GetAuthorityLinkages
                                    // uses this to store parent-store parameters in
                                    // POS_StoreLinkagesParam.
                                    if (!string.IsNullOrEmpty(TableName))
                                    {
                                        tableName = TableName;
                                    }
                                    else
                                    {
                                        // A missing tableName gives null. The dictionary lookup
                                        // below then throws, and the call returns false.
                                        tableName = jsonObject["tableName"]?.ToString();
                                    }

                                    // 获取或创建DataTable元数据
                                    DataTable templateTable;

                                    if (!dataTables.ContainsKey(tableName))
                                    {
                                        // WHERE 1=0 returns only the column schema. It is read
                                        // once per table per call and used to drop any JSON field
                                        // the local table does not have.
                                        string sqlStr = string.Format(" SELECT * FROM {0}  WHERE 1=0 ", QuoteIdentifier(tableName));
                                        // Read through SQLHelper, so every download is written
                                        // into the main database.
                                        DataSet dsTable = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sqlStr);
                                        if (dsTable == null || dsTable.Tables[0] == null)
                                        {
                                            // The object has already been read, so skipping goes
                                            // on to the next table in data.
                                            continue;
                                        }
                                        // Cached under the name as given, so the same table
                                        // spelled in two ways is read twice.
                                        dataTables[tableName] = dsTable.Tables[0];
                                    }

                                    // The schema decides which JSON fields become columns, and
                                    // whether the system columns are added.
                                    templateTable = dataTables[tableName];

                                    // 处理list数组
                                    if (jsonObject["list"] is JArray listArray && listArray.Count > 0)
                                    {
                                        // 获取列名
                                        var columnNames = GetColumnNames(listArray, templateTable, strVs);

                                        // 处理SysUpdateTime过滤
                                        var checkSysUpdate = columnNames.Contains(strCheck);
                                        // When the table has SysUpdateTime, the local pairs of Id
                                        // and SysUpdateTime are loaded once. Any incoming row
                                        // whose pair matches, ignoring case, is skipped. A row
                                        // changed on the server arrives with a new SysUpdateTime
                                        // and is written again, while rows fetched a second time
                                        // by the 10-minute overlap in DownloadAllDataByLink are
                                        // skipped when unchanged.
                                        var itemList = checkSysUpdate ? APIItemBLL.getInstance().GetItemListByIdTime(tableName) : null;
                                        int intCount = 0;
                                        foreach (JObject item in listArray)
                                        {

                                            // 同步时间判断
                                            if (checkSysUpdate && itemList != null && itemList.Count > 0)
                                            {
                                                // A missing Id or SysUpdateTime field compares as an
                                                // empty string.
                                                string strIdValue = item["Id"]?.ToString() ?? string.Empty;
                                                string strSysUpdateTimeValue = item[strCheck]?.ToString() ?? string.Empty;
                                                // Linear search of the local list for every incoming
                                                // row. Both fields compare without regard to case.
                                                var itemSync = itemList.FirstOrDefault(p =>
                                                    string.Compare(p.Id, strIdValue, true) == 0 &&
                                                    string.Compare(p.SysUpdateTime, strSysUpdateTimeValue, true) == 0);

                                                if (itemSync != null)
                                                {
                                                    continue;
                                                }

                                            }
                                            // Counts only the rows that reach the command step.
                                            intCount++;
                                            // 生成插入语句
                                            var command = GenerateInsertCommand(tableName, item, columnNames, templateTable, strVs);
                                            // A row whose command could not be built is left out;
                                            // the other rows still go into the transaction.
                                            if (command != null)
                                            {
                                                comms.Add(command);

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // ExecuteSqlTran receives every command in the order of the response.
                if (comms.Count > 0)
                {
                    // The whole response is committed in one transaction.
                    isSucc = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
                }
                else
                {
                    // No commands at all, because data was empty or every row matched local data,
                    // counts as success.
                    isSucc = true;
                }
                // True covers both a committed transaction and the empty case.
                return isSucc;
            }
            catch
            {
                // Any parse or database exception is reported only as false.
                return false;
            }
        }
        /// <summary>
        /// 获取JSON数组的列名
        /// </summary>
        private List<string> GetColumnNames(JArray listArray, DataTable dtColumns, string[] strVs)
        {
            // Any exception returns the names collected so far.
            var columnNames = new List<string>();

            // The result follows the order of the first row's fields. That order is also the
            // column order of every statement generated for the table.
            try
            {
                // 安全检查数组长度
                if (listArray.Count > 0)
                {
                    // 取第一个元素作为结构参考
                    if (listArray[0] is JObject firstItem)
                    {
                        // Column names come from the first row only. A field that appears only in
                        // later rows is not written, and a later row that lacks a listed field
                        // gets NULL for it.
                        foreach (var property in firstItem.Properties())
                        {
                            string columnName = property.Name;

                            // 检查是否需要排除的列
                            bool shouldExclude = false;
                            // The exclusion list is IsUpload and IsImageServer, passed in by
                            // SaveYunData. Those columns get literals later instead.
                            foreach (var exclusion in strVs)
                            {
                                if (string.Compare(columnName, exclusion, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    shouldExclude = true;
                                    break;
                                }
                            }

                            // 检查列是否在目标表中存在
                            if (!shouldExclude && CheckExistColumn(columnName, dtColumns))
                            {
                                // The name keeps the JSON's spelling. SQLite matches column names
                                // without regard to case, so the statement still finds the column.
                                columnNames.Add(columnName);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return columnNames;
        }

        /// <summary>
        /// 生成数据库插入命令
        /// </summary>
        private DBSQLCommand GenerateInsertCommand(string strTableName, JObject objLIst,
            List<string> lstColumnName, DataTable dtColumns, string[] strVs)
        {
            try
            {
                // REPLACE deletes any existing row that clashes on a primary or unique key and
                // then inserts, so a downloaded row overwrites the local row with the same key.
                // Columns left out of the statement take their defaults, not the old values.
                var columnsBuilder = new StringBuilder("REPLACE  INTO ");
                // QuoteIdentifier wraps the table name. Column names are written into the
                // statement exactly as they come from the JSON.
                columnsBuilder.AppendFormat(" {0}( ", QuoteIdentifier(strTableName));
                // One parameter per listed column. The two system columns get literals and no
                // parameter.
                var parameters = new List<SQLiteParameter>();
                var valuesBuilder = new StringBuilder(" values( ");

                string strID = string.Empty;

                // 处理已知列
                foreach (var strColumn in lstColumnName)
                {
                    // A missing field becomes an empty string, which is stored as NULL below.
                    string vColumnValue = objLIst[strColumn]?.ToString() ?? string.Empty;

                    // 构建列和参数
                    columnsBuilder.Append($"{strColumn},");
                    // Each value is bound through a parameter named after its column, such as
                    // @Name for Name.
                    valuesBuilder.Append($"@{strColumn},");

                    // Empty or whitespace-only values are stored as NULL. All other values are
                    // bound as strings and left to the column's SQLite type affinity.
                    if (string.IsNullOrEmpty(vColumnValue.Trim()))
                    {
                        parameters.Add(new SQLiteParameter($"@{strColumn}", DBNull.Value));
                    }
                    else
                    {
                        // Values are bound as the text of their JSON token. SQLite's column
                        // affinity then decides the stored type.
                        parameters.Add(new SQLiteParameter($"@{strColumn}", vColumnValue));

                        // Keeps the item or customer id so the delete-by-key below can use it.
                        if (string.Compare(strColumn, "ItemId", StringComparison.OrdinalIgnoreCase) == 0 &&
                            string.Compare(strTableName, "POS_Stock", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Only POS_Stock keeps its ItemId here.
                            strID = vColumnValue;
                        }
                        else if (string.Compare(strColumn, "CustId", StringComparison.OrdinalIgnoreCase) == 0 &&
                                 string.Compare(strTableName, "POS_CustPointBalance", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Only POS_CustPointBalance keeps its CustId here.
                            strID = vColumnValue;
                        }
                    }
                }

                // 处理系统列
                foreach (var strColumn in strVs)
                {
                    // A system column is added only when the local table has it, and then always
                    // with the literal '1'.
                    if (CheckExistColumn(strColumn, dtColumns))
                    {
                        columnsBuilder.Append($"{strColumn},");
                        valuesBuilder.Append("'1',");
                    }
                }

                string strSql;
                // For POS_Stock and POS_CustPointBalance, any local row with the same ItemId or
                // CustId is deleted before the insert. This keeps at most one row per item or
                // customer, even when the server row has a different primary key. Apostrophes are
                // removed because the value is placed directly in the SQL text: ab'c becomes abc
                // in the WHERE clause only, while the inserted value keeps it.
                if (string.Compare(strTableName, "POS_Stock", StringComparison.OrdinalIgnoreCase) == 0 &&
                    !string.IsNullOrEmpty(strID))
                {
                    // Trim(',') drops the trailing comma from each list. Example: columns Id and
                    // Name on a table that has IsUpload give REPLACE  INTO  "POS_Unit"(
                    // Id,Name,IsUpload) values( @Id,@Name,'1').
                    strSql = $@" Delete From POS_Stock Where ItemId='{strID.Replace("'", "")}'; " +
                             columnsBuilder.ToString().Trim(',') + ") " +
                             valuesBuilder.ToString().Trim(',') + ")";
                }
                else if (string.Compare(strTableName, "POS_CustPointBalance", StringComparison.OrdinalIgnoreCase) == 0 &&
                         !string.IsNullOrEmpty(strID))
                {
                    // Same pattern for customer point balances, keyed by CustId.
                    strSql = $@" Delete From POS_CustPointBalance Where CustId='{strID.Replace("'", "")}'; " +
                             columnsBuilder.ToString().Trim(',') + ") " +
                             valuesBuilder.ToString().Trim(',') + ")";
                }
                else
                {
                    // The local tables have no key for REPLACE to clash on, so a row with the same Id
                    // is deleted first; a row changed on the server then replaces the local one.
                    string idColumn = lstColumnName.FirstOrDefault(c => string.Compare(c, "Id", StringComparison.OrdinalIgnoreCase) == 0);
                    // Example: a POS_Unit row with Id x gives Delete From "POS_Unit" Where Id=@Id;
                    // followed by the REPLACE, both bound to the same @Id parameter. A blank or
                    // missing Id gives no delete, and the REPLACE runs alone.
                    string strDelete = idColumn != null && !string.IsNullOrEmpty((objLIst[idColumn]?.ToString() ?? "").Trim())
                        ? $" Delete From {QuoteIdentifier(strTableName)} Where {idColumn}=@{idColumn}; " : "";
                    strSql = strDelete + columnsBuilder.ToString().Trim(',') + ") " +
                             valuesBuilder.ToString().Trim(',') + ")";
                }

                // Both statements travel in one command and share one parameter array.
                return new DBSQLCommand
                {
                    Sql = strSql,
                    Parameters = parameters.ToArray()
                };
            }
            catch
            {
                // On failure this returns null, and SaveYunData leaves that row out.
                return null;
            }
        }

        /// <summary>
        /// In-memory form of SaveYunData, with the same rules on excluded columns, SysUpdateTime
        /// skipping, the POS_Stock and POS_CustPointBalance deletes, and one transaction. It has no
        /// catch, so a malformed response throws to the caller.
        /// </summary>
        public bool SaveYunDataBack(string strJsonData, string TableName = null)
        {
            bool isSucc = false;
            // Parses the whole response into memory at once, unlike SaveYunData.
            JObject objRE = JObject.Parse(strJsonData);
            // A missing or non-zero code returns false before anything is written.
            if (objRE["code"] == null || objRE["code"].ToString() != "0")
            {
                return isSucc;
            }
            else
            {
                if (objRE["data"] != null)
                {
                    string strTable = objRE["data"].ToString();
                    string strCode = objRE["code"].ToString();
                    List<DBSQLCommand> comms = new List<DBSQLCommand>();
                    string strTableName = string.Empty;
                    // Each element of data is one table, with its rows under list.
                    foreach (JToken item in objRE["data"].Children())
                    {
                        if (!string.IsNullOrEmpty(TableName))
                        {
                            strTableName = TableName;
                        }
                        else
                        {
                            // Without TableName, an element that has no tableName throws here, and
                            // the exception reaches the caller.
                            strTableName = item["tableName"].ToString();
                        }
                        if (!string.IsNullOrEmpty(item["list"].ToString()))
                        {
                            // The schema is read again for each element; nothing is cached across
                            // elements.
                            string strSql = string.Format(" SELECT * FROM {0}  WHERE 1=0 ", QuoteIdentifier(strTableName));
                            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql);
                            if (ds != null && ds.Tables[0] != null)
                            {
                                DataTable dtColumn = ds.Tables[0];
                                string[] strVs = new string[] { "IsUpload", "IsImageServer" };
                                List<string> lstColumnName = new List<string>();
                                foreach (JToken itemColumn in item["list"].Children())
                                {
                                    IEnumerable<JToken> all = itemColumn.Children();
                                    foreach (JToken it in all)
                                    {
                                        // Each child of a row is cast to JProperty, which holds
                                        // when the rows are JSON objects.
                                        string strColumnName = ((JProperty)it).Name;
                                        bool IsExclude = false;

                                        foreach (string strExclu in strVs)
                                        {
                                            if (string.Compare(strColumnName, strExclu, true) == 0)
                                            {
                                                IsExclude = true;
                                                break;
                                            }
                                        }

                                        if (!IsExclude)
                                        {
                                            //检查数据库是否存在对应的列
                                            if (CheckExistColumn(strColumnName, dtColumn))
                                            {
                                                lstColumnName.Add(strColumnName);
                                            }
                                        }
                                    }
                                    // Column names are taken from the first row only.
                                    break;
                                }

                                List<ItemDataSwap> lstItemInfo = new List<ItemDataSwap>();
                                string strWhereCheckSync = "SysUpdateTime";//需要比对的字段
                                bool isCheckSync = false;
                                if (lstColumnName.Contains(strWhereCheckSync))
                                {
                                    isCheckSync = true;
                                }

                                if (isCheckSync)
                                {
                                    // Local pairs of Id and SysUpdateTime, loaded once per table
                                    // element.
                                    lstItemInfo = APIItemBLL.getInstance().GetItemListByIdTime(strTableName);
                                }

                                string strID = string.Empty;
                                //遍历行生成插入语句
                                foreach (JToken itemColumn in item["list"].Children())
                                {
                                    // Same skip rule as SaveYunData: a row whose Id and
                                    // SysUpdateTime both match a local pair is left out.
                                    if (isCheckSync && lstItemInfo != null && lstItemInfo.Count > 0)
                                    {
                                        string strIdValue = string.Empty;
                                        string strSysUpdateTimeValue = string.Empty;
                                        JToken objId = itemColumn["Id"];
                                        JToken objSysUpdateTime = itemColumn[strWhereCheckSync];

                                        if (objId != null)
                                        {
                                            strIdValue = objId.ToString();
                                        }

                                        if (objSysUpdateTime != null)
                                        {
                                            strSysUpdateTimeValue = objSysUpdateTime.ToString();
                                        }

                                        var itemSync = lstItemInfo.FirstOrDefault(p =>
                                                      string.Compare(p.Id, strIdValue, true) == 0
                                                      && string.Compare(p.SysUpdateTime, strSysUpdateTimeValue, true) == 0);

                                        if (itemSync != null)
                                        {
                                            continue;
                                        }
                                    }

                                    // The column list and the value list are built side by side
                                    // from lstColumnName, so their positions line up.
                                    StringBuilder strBuilder = new StringBuilder("REPLACE  INTO ");
                                    strBuilder.AppendFormat(" {0}( ", QuoteIdentifier(strTableName));
                                    StringBuilder strBuilderValues = new StringBuilder(" values( ");
                                    List<SQLiteParameter> lstParams = new List<SQLiteParameter>();
                                    // Reset for each row so the delete-by-key uses only this row's
                                    // value.
                                    strID = string.Empty;
                                    //遍历行填充列值
                                    foreach (string strColumn in lstColumnName)
                                    {
                                        string vColumnValue = string.Empty;
                                        JToken objColumnValue = itemColumn[strColumn];
                                        if (objColumnValue != null)
                                        {
                                            vColumnValue = objColumnValue.ToString();
                                        }
                                        strBuilder.AppendFormat("{0},", strColumn);
                                        strBuilderValues.AppendFormat("@{0},", strColumn);
                                        if (string.IsNullOrEmpty(vColumnValue.Trim()))
                                        {
                                            lstParams.Add(new SQLiteParameter(string.Format("@{0}", strColumn), DBNull.Value));
                                        }
                                        else
                                        {
                                            lstParams.Add(new SQLiteParameter(string.Format("@{0}", strColumn), vColumnValue));
                                            // Only POS_Stock keeps its ItemId for the delete
                                            // below.
                                            if (string.Compare(strTableName, "POS_Stock", true) == 0 && string.Compare(strColumn, "ItemId", true) == 0)
                                            {
                                                strID = vColumnValue;
                                            }

                                            if (string.Compare(strTableName, "POS_CustPointBalance", true) == 0 && string.Compare(strColumn, "CustId", true) == 0)
                                            {
                                                strID = vColumnValue;
                                            }
                                        }
                                    }
                                    //需要额外付值的主键

                                    foreach (string strColumn in strVs)
                                    {
                                        //检查数据库是否存在对应的列
                                        if (CheckExistColumn(strColumn, dtColumn))
                                        {
                                            // System columns get the literal '1' when the table
                                            // has them.
                                            strBuilder.Append(strColumn + ",");
                                            strBuilderValues.Append("'1',");
                                        }
                                    }
                                    string replaceSql = string.Empty;
                                    if (string.Compare(strTableName, "POS_Stock", true) == 0 && !string.IsNullOrEmpty(strID))
                                    {
                                        replaceSql = string.Format(" Delete From POS_Stock Where ItemId='{0}'; ", strID.Replace("'", ""));
                                        replaceSql += strBuilder.ToString().Trim(',') + ") " + strBuilderValues.ToString().Trim(',') + ")";
                                    }
                                    else if (string.Compare(strTableName, "POS_CustPointBalance", true) == 0 && !string.IsNullOrEmpty(strID))
                                    {
                                        replaceSql = string.Format(" Delete From POS_CustPointBalance Where CustId='{0}'; ", strID.Replace("'", ""));
                                        replaceSql += strBuilder.ToString().Trim(',') + ") " + strBuilderValues.ToString().Trim(',') + ")";
                                    }
                                    else
                                    {
                                        // Other tables get the REPLACE alone here, without the
                                        // delete by Id that GenerateInsertCommand adds on the
                                        // SaveYunData path.
                                        replaceSql = strBuilder.ToString().Trim(',') + ") " + strBuilderValues.ToString().Trim(',') + ")";
                                    }
                                    DBSQLCommand comm = new DBSQLCommand();
                                    comm.Sql = replaceSql.ToString();
                                    comm.Parameters = lstParams.ToArray();
                                    comms.Add(comm);
                                }
                            }
                        }

                    }
                    // All commands from every table element run in one transaction. With no
                    // commands at all, the result is true.
                    if (comms.Count > 0)
                    {
                        isSucc = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
                    }
                    else
                    {
                        isSucc = true;
                    }
                }
            }
            return isSucc;
        }

        /// <summary>
        /// 检查列是否存在
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static string QuoteIdentifier(string name)
        {
            // Wraps a table name in double quotes and doubles any quote inside it, so ab"c becomes
            // "ab""c". A null name becomes "".
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Case-insensitive check of a column name against the columns of dt.
        /// </summary>
        private bool CheckExistColumn(string columnName, DataTable dt)
        {
            // Linear scan over the schema columns. It is called for each JSON field and, row by
            // row, for the two system columns.
            bool isExist = false;
            string strColumnN = string.Empty;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                strColumnN = dt.Columns[i].ColumnName;
                if (string.Compare(columnName, strColumnN, true) == 0)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        #endregion



        #region 批量上传设计
        /// <summary>
        /// Runs the whole claim-and-count script from GetBatchUploadSQL, so rows are claimed even
        /// when the post later fails.
        /// </summary>
        private DataTable GetBatchUploadTable(List<string> lstTab)
        {
            // Building the script already runs the pending count on the chosen database, and for
            // log tables the old-row update as well.
            string strSQL = GetBatchUploadSQL(lstTab);
            // The script runs on the main database. The claims take effect here, and Tables[0] is
            // the closing count of rows at 2.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL).Tables[0];
        }
        /// <summary>
        /// 获取未上传数据
        /// </summary>
        /// <param name="lstTab"></param>
        /// <returns></returns>
        private string GetBatchUploadSQL(List<string> lstTab)
        {
            // Builds one script: the claim UPDATEs for each table that has pending rows, followed
            // by the per-table counts at 2. The script runs as a single call, so claiming and
            // counting happen together. An empty or null list gives an empty string.
            StringBuilder strBuilder = new StringBuilder();
            if (lstTab == null || lstTab.Count == 0) return strBuilder.ToString();
            StringBuilder strCheckStateBuilder = new StringBuilder();
            // For tables A and B this gives SELECT tabName FROM ( SELECT 'A' tabName, count(*) num
            // FROM A where isupload=2 union SELECT 'B' ... ) K WHERE num>0, which lists the tables
            // that still hold claimed rows.
            strCheckStateBuilder.Append("SELECT tabName FROM ( ");
            for (int i = 0; i < lstTab.Count; i++)
            {
                if (i == 0)
                {
                    strCheckStateBuilder.AppendFormat(" SELECT '{0}'  tabName, count(*) num FROM {0} where isupload=2  ", lstTab[i]);
                }
                else
                {
                    strCheckStateBuilder.AppendFormat(" union SELECT '{0}'  tabName, count(*) num FROM {0} where isupload=2  ", lstTab[i]);
                }
            }
            strCheckStateBuilder.Append(" ) K WHERE num>0 ");
            StringBuilder strBuilderInit = new StringBuilder();
            // Pending counts per table, with rows at 0 or NULL, leaving out the tables named by
            // the check above.
            strBuilderInit.Append("SELECT * FROM ( ");
            for (int i = 0; i < lstTab.Count; i++)
            {
                if (i == 0)
                {
                    strBuilderInit.AppendFormat(" SELECT '{0}'  tabName, count(*) num FROM {0} where (isupload=0 or isupload is null)  ", lstTab[i]);
                }
                else
                {
                    strBuilderInit.AppendFormat(" union SELECT '{0}'  tabName, count(*) num FROM {0} where (isupload=0 or isupload is null)  ", lstTab[i]);
                }
            }
            // The check query is nested as the NOT IN list, so both run as one statement.
            strBuilderInit.AppendFormat(" ) K WHERE num>0  And tabName NOT IN ({0})  ;", strCheckStateBuilder.ToString());
            // Overwritten for each table before it is used, so 50 never becomes a limit.
            int intTopNum = 50;
            DataSet dsInit = null;
            // Any list entry containing pos_biz_operate_log sends this count to the log database.
            if (lstTab.Any(s => s.Contains("pos_biz_operate_log")))
            {
                // Operation-log rows still at 0 and stamped at or before midnight two days ago are
                // marked uploaded with remark 'N', so they are never sent. Example: on any run
                // during day D, rows up to D-2 at 00:00:00 are dropped from upload. This UPDATE
                // goes in the same call as the count query, so the count already leaves those rows
                // out.
                string sql = $"update   pos_biz_operate_log set isupload=1,remark='N' WHERE isupload=0 AND operateTime<='{System.DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd")} 00:00:00'; ";
                // Log claims run against the log database through LogHelper, in the same call as
                // the old-row update above.
                dsInit = LogHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql + " " + strBuilderInit.ToString());

            }
            else
            {
                // Lists without a log table are counted on the main database.
                dsInit = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strBuilderInit.ToString());

            }
            if (dsInit != null && dsInit.Tables[0] != null)
            {
                string strTabName = string.Empty;
                // One row per table that has pending rows and no rows at 2.
                foreach (DataRow rowI in dsInit.Tables[0].Rows)
                {
                    if (rowI["num"] != DBNull.Value)
                    {
                        int? pendingCount = ConvertData.GetInt(rowI["num"]);
                        if (pendingCount > 0)
                        {
                            // tabName is the literal from the count query, so it matches the
                            // caller's spelling.
                            strTabName = rowI["tabName"].ToString();
                            //表名处理
                            intTopNum = 100;
                            // Batch sizes: 100 by default; 200 for items, SPUs, item images and
                            // the two ledgers; 500 for store params and print templates; 1000 for
                            // customers and operation logs. The size only limits how many rows
                            // move from 0 to 2 in one call.
                            if (string.Compare(strTabName, "POS_Item", true) == 0 ||
                                string.Compare(strTabName, "POS_ItemSpu", true) == 0 ||
                                string.Compare(strTabName, "POS_ItemImage", true) == 0 ||
                                string.Compare(strTabName, "POS_StockLedger", true) == 0 ||
                                string.Compare(strTabName, "POS_CustPointLedger", true) == 0)
                            {
                                intTopNum = 200;
                            }
                            else if (string.Compare(strTabName, "POS_StoreParam", true) == 0 ||
                                string.Compare(strTabName, "POS_PrintTemplate", true) == 0)
                            {
                                intTopNum = 500;
                            }
                            else if (string.Compare(strTabName, "POS_Customer", true) == 0)
                            {
                                intTopNum = 1000;
                            }
                            else if (lstTab.Any(s => s.Contains("pos_biz_operate_log")))
                            {
                                // When the list holds an operation-log name, whichever table
                                // reaches this branch gets 1000.
                                intTopNum = 1000;
                            }
                            if (pendingCount <= intTopNum)
                            {
                                // Claims rows for this batch by moving them from 0 or NULL to 2.
                                // They stay at 2 until the server accepts the batch and
                                // GetUploadCompleteSQL moves them to 1. If the post fails they
                                // remain at 2 and go out again with the next batch, because
                                // GetBatchUploadByList reads every row at 2, not only the rows
                                // claimed now. This branch claims all pending rows because the
                                // count fits in one batch.
                                strBuilder.AppendFormat(" UPDATE  {0} SET  isupload=2 WHERE (isupload=0 or isupload is null); ", strTabName);
                            }
                            else
                            {
                                // More rows are pending than one batch holds, so only intTopNum of
                                // them are claimed. Example: 730 pending POS_Item rows with a
                                // limit of 200 claim 200 now and leave 530 at 0 for later calls.
                                // A table that still has rows at 2 from a failed post claims no
                                // new rows until those are sent.
                                strBuilder.AppendFormat(" UPDATE  {0} SET  isupload=2 WHERE (isupload=0 or isupload is null)   and  Id in (SELECT Id FROM {0} where (isupload=0 OR isupload is null) LIMIT {1}); ", strTabName, intTopNum);
                            }
                            //如果销售
                            if (string.Compare(strTabName, "POS_SalesH", true) == 0)
                            {
                                // Child rows follow their header. Every detail, payment,
                                // promotion, stock-ledger, point-ledger and bonus row whose
                                // SalesId or TransId points at a header at 2 is claimed with it,
                                // with no batch limit of its own. The subquery takes every header
                                // at 2, so headers left over from an earlier failed batch bring
                                // their children too.
                                strBuilder.AppendFormat(" UPDATE  POS_SalesDetail   SET  isupload=2  WHERE SalesId IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                strBuilder.AppendFormat(" UPDATE  POS_SalesPay   SET  isupload=2  WHERE SalesId IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                strBuilder.AppendFormat(" UPDATE  POS_SalesProm   SET  isupload=2  WHERE SalesId IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                strBuilder.AppendFormat(" UPDATE  POS_StockLedger   SET  isupload=2  WHERE TransId IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                strBuilder.AppendFormat(" UPDATE  POS_CustPointLedger   SET  isupload=2  WHERE TransId IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                strBuilder.AppendFormat(" UPDATE  POS_SalesMan_Bonus   SET  isupload=2  WHERE TransId IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                // lstTab is the caller's own list and is extended here. The
                                // closing count query below then reports these child tables too.
                                // BatchuploadData passes the same list on to
                                // SetBatchUploadDataComplete, so on success the child rows move
                                // from 2 to 1 together with the header. A list that is reused or
                                // shared keeps these extra names.
                                lstTab.Add("POS_SalesDetail");
                                // The child tables are appended in the order of the UPDATEs above.
                                lstTab.Add("POS_SalesPay");
                                lstTab.Add("POS_SalesProm");
                                lstTab.Add("POS_StockLedger");
                                lstTab.Add("POS_CustPointLedger");
                                lstTab.Add("POS_SalesMan_Bonus");
                            }
                            if (string.Compare(strTabName, "POS_HandoverH", true) == 0)
                            {
                                // Same rule for shifts: every detail row of a claimed handover
                                // header is claimed with it.
                                strBuilder.AppendFormat(" UPDATE  POS_HandoverDetail   SET  isupload=2  WHERE HandoverId  IN (SELECT Id FROM {0} WHERE isupload=2 ); ", strTabName);
                                // Appended so that the closing count and the completion step both
                                // cover the details.
                                lstTab.Add("POS_HandoverDetail");
                            }
                        }
                    }
                }
            }
            // Returns one row per table with rows at 2, with the columns tabName and num.
            // GetBatchUploadByList reads these two names.
            strBuilder.Append("SELECT * FROM ( ");
            // Runs over lstTab as it stands now, child tables included, so their rows at 2 are
            // counted and later read.
            for (int i = 0; i < lstTab.Count; i++)
            {
                if (i == 0)
                {
                    strBuilder.AppendFormat(" SELECT '{0}'  tabName, count(*) num FROM {0} where isupload=2 ", lstTab[i]);
                }
                else
                {
                    strBuilder.AppendFormat(" union SELECT '{0}'  tabName, count(*) num FROM {0} where isupload=2 ", lstTab[i]);
                }
            }
            // Only tables with rows at 2 appear, including rows left there by an earlier failed
            // post.
            strBuilder.Append(" ) K WHERE num>0 ;");


            // Claims followed by the count, as one script for GetBatchUploadTable or
            // GetBatchUploadTableLog to run. When nothing is pending, only the count remains, and
            // it reports any rows still left at 2.
            return strBuilder.ToString();
        }
        /// <summary>
        /// 获取传完后的更新完成语句
        /// </summary>
        /// <param name="lstTab"></param>
        /// <returns></returns>
        private string GetUploadCompleteSQL(List<string> lstTab)
        {
            StringBuilder strBuilder = new StringBuilder();
            // One UPDATE per listed table, child tables included. Tables X and Y give UPDATE X SET
            // isupload=1 WHERE isupload=2; UPDATE Y SET isupload=1 WHERE isupload=2;.
            foreach (string strTab in lstTab)
            {
                // Completion only moves rows from 2 to 1. Rows still at 0, including any written
                // after this batch was built, wait for the next call.
                strBuilder.AppendFormat(" UPDATE  {0} SET  isupload=1 WHERE isupload=2; ", strTab);
            }

            return strBuilder.ToString();
        }
        /// <summary>
        /// 设置上传数据成功
        /// </summary>
        /// <param name="lstTab"></param>
        /// <returns></returns>
        public bool SetBatchUploadDataComplete(List<string> lstTab)
        {
            // Every table in the list moves from 2 to 1 in a single transaction.
            List<DBSQLCommand> comms = new List<DBSQLCommand>();
            DBSQLCommand comm = new DBSQLCommand();
            string strSQL = GetUploadCompleteSQL(lstTab);
            comm.Sql = strSQL;
            comm.Parameters = null;
            comms.Add(comm);
            // Runs on the main database. Log tables are completed through
            // SetBatchUploadDataCompleteLog on the log database.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
        }

        /// <summary>
        /// Completes one sales-only payload. Using the condition built by GetBatchUploadSalesTable,
        /// it moves this payload's header, child and ledger rows from 0 to 1. All nine UPDATEs run
        /// in one transaction, on SQLHelper or Utils as chosen at the end. Example: the condition (
        /// SalesId='A' ) becomes ( TransId='A' ) for the ledgers and ( Id='A' ) for the headers.
        /// </summary>
        public bool SetBatchUploadSalesDataComplete(StoreMaster storeInfo, string strFilter, bool upBefore = false)
        {
            List<DBSQLCommand> comms = new List<DBSQLCommand>();
            //POS_CustPointLedger
            string sql1 = string.Empty;
            DBSQLCommand comm1 = new DBSQLCommand();
            // Only rows still at 0 are flipped, so rows a table batch has claimed at 2 are left to
            // that path. The column swaps mirror GetBatchUploadSalesTable: TransId for the ledgers
            // and bonus tables, Id for POS_SalesH and POS_SalesH_ext, and SalesId as given for the
            // rest.
            sql1 = string.Format(" UPDATE POS_CustPointLedger SET IsUpload=1 Where IsUpload=0 and  {0} ", strFilter.Replace("SalesId", "TransId"));
            comm1.Sql = sql1;
            comm1.Parameters = null;
            comms.Add(comm1);

            DBSQLCommand comm = new DBSQLCommand();
            sql1 = string.Format(" UPDATE POS_StockLedger SET IsUpload=1 Where IsUpload=0 and  {0} ", strFilter.Replace("SalesId", "TransId"));
            comm.Sql = sql1;
            comm.Parameters = null;
            comms.Add(comm);
            //POS_Salescampaign

            DBSQLCommand comm5 = new DBSQLCommand();
            // POS_Salescampaign is matched by SalesId, as given.
            sql1 = string.Format(" UPDATE POS_Salescampaign SET IsUpload=1 Where IsUpload=0 and  {0} ", strFilter);
            comm5.Sql = sql1;
            comm5.Parameters = null;
            comms.Add(comm5);
            //POS_SalesPay
            string sql2 = string.Empty;
            DBSQLCommand comm2 = new DBSQLCommand();
            sql2 = string.Format(" UPDATE POS_SalesPay SET IsUpload=1 Where IsUpload=0 and  {0} ", strFilter);
            comm2.Sql = sql2;
            comm2.Parameters = null;
            comms.Add(comm2);
            //POS_SalesMan_Bonus
            string sql6 = string.Empty;
            DBSQLCommand comm6 = new DBSQLCommand();
            sql6 = string.Format(" UPDATE POS_SalesMan_Bonus SET IsUpload=1 Where IsUpload=0 and  {0} ", strFilter.Replace("SalesId", "TransId"));
            comm6.Sql = sql6;
            comm6.Parameters = null;
            comms.Add(comm6);

            //POS_SalesDetail
            string sql3 = string.Empty;
            DBSQLCommand comm3 = new DBSQLCommand();
            sql3 = string.Format(" UPDATE POS_SalesDetail SET IsUpload=1 Where IsUpload=0 and  {0} ", strFilter);
            comm3.Sql = sql3;
            comm3.Parameters = null;
            comms.Add(comm3);
            //POS_SalesH_ext
            string sql4 = string.Empty;
            DBSQLCommand comm4 = new DBSQLCommand();
            sql4 = string.Format(" UPDATE POS_SalesH_ext SET IsUpload=1 Where IsUpload=0 and {0} ", strFilter.Replace("SalesId", "Id"));
            comm4.Sql = sql4;
            comm4.Parameters = null;
            comms.Add(comm4);
            //POS_SalesH
            string sql5 = string.Empty;
            DBSQLCommand comm8 = new DBSQLCommand();
            sql5 = string.Format(" UPDATE POS_SalesH SET IsUpload=1 Where IsUpload=0 and {0} ", strFilter.Replace("SalesId", "Id"));
            comm8.Sql = sql5;
            comm8.Parameters = null;
            comms.Add(comm8);

            string sql7 = string.Empty;
            DBSQLCommand comm7 = new DBSQLCommand();
            // pos_salesDetailBonus uses TransId, the same swap the child read made.
            sql7 = string.Format(" UPDATE pos_salesDetailBonus SET IsUpload=1 Where IsUpload=0 and {0} ", strFilter.Replace("SalesId", "TransId"));
            comm7.Sql = sql7;
            comm7.Parameters = null;
            comms.Add(comm7);

            // Completion writes to the same store the rows were read from: SQLHelper when upBefore
            // is set or the store has no yunVersionData, and Utils otherwise.
            if(!storeInfo.yunVersionData || upBefore)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
            }
            else {
                return Utils.ExeSqlTran(comms);
            }
            
        }

        /// <summary>
        /// Builds the table-batch payload for BatchuploadData. It claims rows through
        /// GetBatchUploadTable, reads every table with rows at 2 through GetBatchUploadByList, and
        /// serialises the result with the batch number and the optional channel and version fields.
        /// </summary>
        public string UploadBatchDataByTable(List<string> lstTab, string strBatchNo)
        {
            // The claim can append child tables to the caller's lstTab.
            DataTable dt = GetBatchUploadTable(lstTab);
            // No table with claimed rows means no payload; the caller then posts nothing and
            // reports an empty message.
            if (dt == null || dt.Rows.Count <= 0) return string.Empty;
            // The payload object is filled field by field below.
            UploadDataMaster entity = new UploadDataMaster();
            if (string.IsNullOrEmpty(strBatchNo))
            {
                entity.tranId = APICommonData.GetBatchNoByDateTime;
            }
            else
            {
                entity.tranId = strBatchNo;
            }
            // payServicerId and storeTh3dChannel are sent only when set.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().PayServicerId))
            {
                entity.payServicerId = APICommonData.GetInstance().PayServicerId;
            }
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().storeTh3dChannel))
            {
                entity.storeTh3dChannel = APICommonData.GetInstance().storeTh3dChannel;
            }
            // Only this overload sends storeVersionType.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().storeVersionType))
            {
                entity.storeVersionType = APICommonData.GetInstance().storeVersionType;
            }
            Log.SaveLogByAPI(string.Format("上传批次号:{0}", entity.tranId));
            // GetBatchUploadByList reads the claimed rows table by table, using the tabName and
            // num rows.
            entity.allDataList = GetBatchUploadByList(dt);
            // The JSON string is what BatchuploadData posts.
            JsonFile<UploadDataMaster> vDataModle = new JsonFile<UploadDataMaster>();
            string strData = vDataModle.GetJsonString(entity);
            return strData;

        }

        /// <summary>
        /// Variant used by UploadCustData. It does the same claim and read, without the channel and
        /// version fields, and appends btd after the claimed tables.
        /// </summary>
        public string UploadBatchDataByTable(List<string> lstTab, string strBatchNo, BatchUploadToDBVO btd)
        {
            DataTable dt = GetBatchUploadTable(lstTab);
            if (dt == null || dt.Rows.Count <= 0) return string.Empty;
            UploadDataMaster entity = new UploadDataMaster();
            if (string.IsNullOrEmpty(strBatchNo))
            {
                entity.tranId = APICommonData.GetBatchNoByDateTime;
            }
            else
            {
                entity.tranId = strBatchNo;
            }
            Log.SaveLogByAPI(string.Format("上传批次号:{0}", entity.tranId));
            // The claimed tables come first in allDataList; btd, when given, comes last.
            entity.allDataList = GetBatchUploadByList(dt);
            // The extra record is added only when the batch already has data. With nothing
            // claimed, the method returns an empty string before reaching this line.
            if (entity.allDataList != null && entity.allDataList.Count > 0 && btd != null)
            {
                entity.allDataList.Add(btd);
            }
            JsonFile<UploadDataMaster> vDataModle = new JsonFile<UploadDataMaster>();
            string strData = vDataModle.GetJsonString(entity);
            return strData;

        }

        #endregion
        #region 会员上传
        /// <summary>
        /// Uploads a caller-given list of tables through the table-batch path and completes them on
        /// acceptance, with the same success rule as BatchuploadData.
        /// </summary>
        public string UploadCustData(List<string> lstTab)
        {
            string strUpMessage = string.Empty;
            // Exceptions are swallowed and give an empty message, which reads the same as nothing
            // to upload.
            try
            {
                // A null or empty list returns an empty message without any request.
                if (lstTab != null && lstTab.Count > 0)
                {
                    string strBatchNo = APICommonData.GetBatchNoByDateTime;
                    // btd is null, so the payload holds only the claimed tables.
                    string strData = UploadBatchDataByTable(lstTab, strBatchNo, null);
                    if (!string.IsNullOrEmpty(strData))
                    {
                        ResultModel<APIDataResult> rModel = HttpPostBLL.UploadData(strData, strBatchNo);
                        if (rModel.IsSuccess)
                        {
                            APIDataResult dModel = rModel.Data;
                            if (dModel != null && dModel.code == "0")
                            {
                                // The completion result is not checked. On failure the rows stay
                                // at 2 for the next call.
                                SetBatchUploadDataComplete(lstTab);
                                strUpMessage = string.Format("批号:{0}数据上传成功", strBatchNo);
                            }
                            else if (dModel != null && !string.IsNullOrEmpty(dModel.msg))
                            {
                                strUpMessage = dModel.msg;
                            }
                        }
                        else if (rModel != null)
                        {
                            strUpMessage = rModel.ErrorMessage;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return strUpMessage;
        }

        /// <summary>
        /// The four statements run as one ExecuteNonQuery call on the main database.
        /// </summary>
        public void UpCustomerAndGrade()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Hard-deletes soft-deleted customers and grades, then marks every remaining row
            // pending so the next customer upload sends them all again.
            strBuilder.AppendFormat("delete from POS_Customer WHERE isDelete=1; ");
            strBuilder.AppendFormat("delete from POS_CustGrade WHERE isDelete=1; ");
            strBuilder.AppendFormat("UPDATE  POS_Customer SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_CustGrade SET isupload = 0; ");
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strBuilder.ToString());
        }

        /// <summary>
        /// True when customer rows are pending (0) or claimed (2).
        /// </summary>
        public bool GetCustByIsUpload()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Rows come back only for counts above zero, so any row at all means something is
            // waiting.
            strBuilder.AppendFormat("select * from (SELECT count(1) as num, 'POS_Customer'  POS_Customer FROM pos_customer WHERE IsUpload = 0 OR IsUpload = 2 union SELECT count(1) as num, 'POS_CustGrade'  POS_CustGrade FROM pos_customer WHERE IsUpload = 0 OR IsUpload = 2) k WHERE k.num > 0 ");
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strBuilder.ToString());
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 库存或积分流水升级处理
        /// <summary>
        /// 变更状态
        /// </summary>
        /// <returns></returns>
        private string UpdateCustPointandStockLedgerSql()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Marks every existing sales and ledger row as uploaded, and the ledger rows as
            // deleted too, so none of the stand-alone history is sent. Only the opening ledger
            // rows inserted below, at IsUpload 0, go up.
            strBuilder.AppendFormat("UPDATE  POS_CustPointLedger SET isupload = 1,IsDelete=1;");
            strBuilder.AppendFormat("UPDATE  POS_SalesH SET isupload = 1;");
            strBuilder.AppendFormat("UPDATE  POS_SalesDetail SET isupload = 1;");
            strBuilder.AppendFormat("UPDATE  POS_SalesMan_Bonus SET isupload = 1;");
            strBuilder.AppendFormat("UPDATE  POS_SalesPay SET isupload = 1;");
            strBuilder.AppendFormat("UPDATE  POS_SalesProm SET isupload =1;");
            strBuilder.AppendFormat("UPDATE  POS_StockLedger SET isupload = 1,IsDelete=1;");
            // Returned as one script, which the caller runs inside its transaction.
            return strBuilder.ToString();
        }
        /// <summary>
        /// 整合库存表与积分表数据,处理库存与积分数据清空后,流水数据无法显示问题
        /// </summary>
        public void ExecutePointAndStockLedger(string staffId)
        {
            #region 查询库存表和积分表是否存在数据
            // Returns one row for each non-empty table, named in the tables column. Each such row
            // drives its own insert block below.
            string strSql = "SELECT tables, num " +
                            "FROM (SELECT 'POS_CustPointBalance' tables, count(1) num FROM POS_CustPointBalance UNION " +
                             "SELECT 'POS_Stock' tables ,count(1) num FROM POS_Stock ) k " +
                            "WHERE num > 0";
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql);
            #endregion
            // Runs only when the stock table or the point-balance table has rows. With both empty,
            // nothing changes, not even the status updates.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
            {
                // One timestamp, taken before the transaction and shared by the point rows'
                // CreatedTime and the stock rows' TransTime.
                string strTransTime = Utils.CurrentDateTimeToString; //单据时间
                // A connection of its own, so the transaction covers only the commands run on cmd.
                using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
                {
                    conn.Open();
                    // The status updates and all the inserts share one transaction on this
                    // connection. Any failure rolls all of them back and is only logged, not
                    // thrown.
                    SQLiteTransaction tran = conn.BeginTransaction();
                    // One command object serves the status script and every insert that follows.
                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    try
                    {
                        // The status updates run first, so the opening rows inserted next are the
                        // only ones left at 0.
                        cmd.CommandText = UpdateCustPointandStockLedgerSql();
                        cmd.ExecuteNonQuery();
                        #region 循环插入数据
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            if (row["tables"].ToString().Equals("POS_CustPointBalance"))
                            {
                                #region 查询积分表数据
                                // Balance rows joined with customer and store names. A balance
                                // with no matching customer or store gets empty names, because
                                // DBNull formats as an empty string.
                                strSql = "SELECT\t" +
                                         "A.*," +
                                         "B.CustCode," +
                                         "B.CustName," +
                                         "C.StoreName," +
                                         "'销售积分' PointTypeName "+
                                         "FROM\t" +
                                         "POS_CustPointBalance A LEFT join POS_Customer B on A.CustId = B.Id " +
                                         "left join POS_Store C on A.StoreId=C.Id";
                                // Read through SQLHelper on its own connection. These are the
                                // balance rows, which the status updates above do not touch.
                                DataSet pointBalanceSet = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql);
                                #endregion
                                #region 插入数据
                                if (pointBalanceSet != null && pointBalanceSet.Tables[0] != null && pointBalanceSet.Tables[0].Rows != null && pointBalanceSet.Tables[0].Rows.Count > 0)
                                {
                                    ExecuteInsertCustPointLedger(cmd, pointBalanceSet.Tables[0], strTransTime, staffId);
                                }
                                #endregion
                            }
                            if (row["tables"].ToString().Equals("POS_Stock"))
                            {
                                #region 查询库存表数据
                                // Columns the insert fills itself are selected as empty
                                // placeholders. Cost and sale price come from the POS_Item join.
                                strSql = "SELECT" +
                                         "\t'' Id," +
                                         "A.StoreId," +
                                         "'' TransId," +
                                         "'' TransNo," +
                                         "'' TransDate," +
                                         "'' TransTime," +
                                         "'' TransItemId," +
                                         "'' TransType, " +
                                         "A.ItemId," +
                                         "A.ItemCode," +
                                         "B.ItemName," +
                                         "A.Qty," +
                                         "A.GitQty," +
                                         "0 IsDelete," +
                                         "0 IsUpload," +
                                         "'' CreatedTime," +
                                         "'' CreatedBy," +
                                         "'' Remark," +
                                         "B.PurchasePrice AS ItemCostPrice," +
                                         "B. RetailPrice AS ItemSalesPrice," +
                                         "0 IsSyn " +
                                         "FROM" +
                                         "\tPOS_Stock A LEFT join POS_Item B on A.ItemId = B.Id";
                                DataSet stockSet = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql);
                                #endregion
                                #region 插入数据
                                if (stockSet != null && stockSet.Tables[0] != null && stockSet.Tables[0].Rows != null && stockSet.Tables[0].Rows.Count > 0)
                                {
                                    // All stock rows share one transaction id and one number, "I"
                                    // plus a timestamp, forming a single opening document of type
                                    // "I".
                                    string strTransId = Utils.GuidToStringID(); //单据ID
                                    string strTransNo = "I" + Utils.CurrentDateTimeSStampToString; //单据编号
                                    ExecuteInsertStockLedger(cmd, stockSet.Tables[0], strTransTime, staffId, strTransId, strTransNo);
                                }
                                #endregion
                            }
                        }
                        #endregion
                        // Commits the status updates and every inserted row together.
                        tran.Commit();
                    }
                    catch (Exception e)
                    {
                        // Rolls back everything done on cmd, so neither the status updates nor any
                        // opening row remain.
                        tran.Rollback();
                        Log.SaveLogByBusiness("单机版库存表升级为云时，库存表导入POS_StockLedger表失败:" + e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 插入积分流水
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="dt"></param>
        /// <param name="strTransTime"></param>
        private void ExecuteInsertCustPointLedger(SQLiteCommand cmd, DataTable dt, string strTransTime,string staffId)
        {
            // The same INSERT text serves every row; only the parameter values change.
            cmd.CommandText = " insert into " +
                        "POS_CustPointLedger" +
                        "(Id,StoreId,TransId,TransCode,TransDate,PointValue,CustId,CustCode,CustName,PointType," +
                        "IsUpload,IsDelete,CreatedTime,CreatedBy,Define1,Define2,IsSyn,StoreName,PointTypeName)" +
                        "values " +
                        "(@Id,@StoreId,@TransId,@TransCode,@TransDate,@PointValue,@CustId,@CustCode,@CustName,@PointType," +
                        "@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@Define1,@Define2,@IsSyn,@StoreName,@PointTypeName); ";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Parameters are declared with sizes. SQLite itself does not enforce column
                // lengths.
                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@StoreId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@TransId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@TransCode", DbType.String, 30));
                cmd.Parameters.Add(new SQLiteParameter("@TransDate", DbType.String, 10));
                cmd.Parameters.Add(new SQLiteParameter("@PointValue", DbType.Decimal, 15));
                cmd.Parameters.Add(new SQLiteParameter("@CustId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@CustCode", DbType.String, 30));
                cmd.Parameters.Add(new SQLiteParameter("@CustName", DbType.String, 30));
                cmd.Parameters.Add(new SQLiteParameter("@PointType", DbType.String, 5));
                cmd.Parameters.Add(new SQLiteParameter("@IsUpload", DbType.Int32, 8));
                cmd.Parameters.Add(new SQLiteParameter("@IsDelete", DbType.Int32, 8));
                cmd.Parameters.Add(new SQLiteParameter("@CreatedTime", DbType.String, 19));
                cmd.Parameters.Add(new SQLiteParameter("@CreatedBy", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@Define1", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@Define2", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@IsSyn", DbType.String, 1));
                cmd.Parameters.Add(new SQLiteParameter("@StoreName", DbType.String, 100));
                cmd.Parameters.Add(new SQLiteParameter("@PointTypeName", DbType.String, 50));
                // The ledger Id is the customer id, giving one opening row per customer.
                cmd.Parameters["@Id"].Value = string.Format("{0}", dt.Rows[i]["CustId"]); ;
                cmd.Parameters["@StoreId"].Value = string.Format("{0}", dt.Rows[i]["StoreId"]); ;
                // There is no source document, so TransId and TransCode are empty strings.
                cmd.Parameters["@TransId"].Value = "";
                cmd.Parameters["@TransCode"].Value = "";
                // Today's date from Utils, the same for every row.
                cmd.Parameters["@TransDate"].Value = Utils.CurrentDateToString;
                // The opening entry carries the customer's whole balance from TTLPoints as a
                // single sales-points entry of type "S".
                cmd.Parameters["@PointValue"].Value = ConvertData.GetDecimalValue(dt.Rows[i]["TTLPoints"]);
                cmd.Parameters["@CustId"].Value = string.Format("{0}", dt.Rows[i]["CustId"]);
                cmd.Parameters["@CustCode"].Value = string.Format("{0}", dt.Rows[i]["CustCode"]);
                cmd.Parameters["@CustName"].Value = string.Format("{0}", dt.Rows[i]["CustName"]);
                cmd.Parameters["@PointType"].Value = "S";
                cmd.Parameters["@IsUpload"].Value = 0;
                cmd.Parameters["@IsDelete"].Value = 0;
                // Every opening row shares the time taken once in ExecutePointAndStockLedger.
                cmd.Parameters["@CreatedTime"].Value = strTransTime;
                // The staff id is written to both CreatedBy and Define2.
                cmd.Parameters["@CreatedBy"].Value = staffId;
                // A fixed marker in Define1 sets these opening rows apart from rows written by
                // sales.
                cmd.Parameters["@Define1"].Value = "单机升云";
                cmd.Parameters["@Define2"].Value = staffId;
                cmd.Parameters["@IsSyn"].Value = "0";
                cmd.Parameters["@StoreName"].Value = string.Format("{0}", dt.Rows[i]["StoreName"]);
                cmd.Parameters["@PointTypeName"].Value = string.Format("{0}", dt.Rows[i]["PointTypeName"]);
                // One insert per balance row, inside the caller's transaction.
                cmd.ExecuteNonQuery();
                // The same command is reused for every row. Clearing its parameters lets the next
                // row add them again without duplicate names.
                cmd.Parameters.Clear();
            }
        }
        /// <summary>
        /// 插入库存流水
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="dt"></param>
        /// <param name="strTransTime"></param>
        /// <param name="strTransId"></param>
        /// <param name="strTransNo"></param>
        private void ExecuteInsertStockLedger(SQLiteCommand cmd, DataTable dt, string strTransTime, string staffId, string strTransId, string strTransNo)
        {
            cmd.CommandText = " INSERT INTO POS_StockLedger(Id,StoreId,TransId,TransNo,TransDate,TransTime,TransItemId,TransType,ItemId,ItemCode,Qty,GitQty,IsDelete,IsUpload,CreatedTime,CreatedBy,Remark,ItemCostPrice,ItemSalesPrice,IsSyn,ItemName) VALUES(@Id,@StoreId,@TransId,@TransNo,@TransDate,@TransTime,@TransItemId,@TransType,@ItemId,@ItemCode,@Qty,@GitQty,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@Remark,@ItemCostPrice,@ItemSalesPrice,@IsSyn,@ItemName); ";
            // One INSERT per stock row, all under the same strTransId and strTransNo.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@StoreId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@TransId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@TransNo", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@TransDate", DbType.String, 10));
                cmd.Parameters.Add(new SQLiteParameter("@TransTime", DbType.String, 19));
                cmd.Parameters.Add(new SQLiteParameter("@TransItemId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@TransType", DbType.String, 10));
                cmd.Parameters.Add(new SQLiteParameter("@ItemId", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@ItemCode", DbType.String, 30));
                cmd.Parameters.Add(new SQLiteParameter("@Qty", DbType.Decimal, 8));
                cmd.Parameters.Add(new SQLiteParameter("@GitQty", DbType.Decimal, 8));
                cmd.Parameters.Add(new SQLiteParameter("@IsDelete", DbType.Int32, 8));
                cmd.Parameters.Add(new SQLiteParameter("@IsUpload", DbType.Int32, 8));
                cmd.Parameters.Add(new SQLiteParameter("@CreatedTime", DbType.String, 19));
                cmd.Parameters.Add(new SQLiteParameter("@CreatedBy", DbType.String, 50));
                cmd.Parameters.Add(new SQLiteParameter("@Remark", DbType.String, 100));
                cmd.Parameters.Add(new SQLiteParameter("@ItemCostPrice", DbType.Decimal, 8));
                cmd.Parameters.Add(new SQLiteParameter("@ItemSalesPrice", DbType.Decimal, 8));
                cmd.Parameters.Add(new SQLiteParameter("@IsSyn", DbType.String, 1));
                cmd.Parameters.Add(new SQLiteParameter("@ItemName", DbType.String, 50));
                // Each row gets a fresh Id and a fresh TransItemId.
                cmd.Parameters["@Id"].Value = Utils.GuidToStringID();
                cmd.Parameters["@StoreId"].Value = string.Format("{0}", dt.Rows[i]["StoreId"]);
                cmd.Parameters["@TransId"].Value = strTransId;
                cmd.Parameters["@TransNo"].Value = strTransNo;
                cmd.Parameters["@TransDate"].Value = Utils.CurrentDateToString;
                cmd.Parameters["@TransTime"].Value = strTransTime;
                cmd.Parameters["@TransItemId"].Value = Utils.GuidToStringID();
                // Type "I" matches the "I" prefix of strTransNo.
                cmd.Parameters["@TransType"].Value = "I";
                cmd.Parameters["@ItemId"].Value = string.Format("{0}", dt.Rows[i]["ItemId"]);
                cmd.Parameters["@ItemCode"].Value = string.Format("{0}", dt.Rows[i]["ItemCode"]);
                // Qty and GitQty are copied as they are, so the opening movement equals the
                // balance held in POS_Stock.
                cmd.Parameters["@Qty"].Value = ConvertData.GetDecimalValue(string.Format("{0}", dt.Rows[i]["Qty"]));
                cmd.Parameters["@GitQty"].Value = ConvertData.GetDecimalValue(string.Format("{0}", dt.Rows[i]["GitQty"]));
                cmd.Parameters["@IsDelete"].Value = 0;
                cmd.Parameters["@IsUpload"].Value = 0;
                // CreatedTime is taken for each row, while TransTime is shared by every row.
                cmd.Parameters["@CreatedTime"].Value = Utils.CurrentDateTimeToString;
                cmd.Parameters["@CreatedBy"].Value = staffId;
                // The same fixed marker as the point rows, here stored in Remark.
                cmd.Parameters["@Remark"].Value = "单机升云";
                // Both prices come from the POS_Item join in the caller's query.
                cmd.Parameters["@ItemCostPrice"].Value = ConvertData.GetDecimalValue(string.Format("{0}", dt.Rows[i]["ItemCostPrice"]));
                cmd.Parameters["@ItemSalesPrice"].Value = ConvertData.GetDecimalValue(string.Format("{0}", dt.Rows[i]["ItemSalesPrice"]));
                cmd.Parameters["@IsSyn"].Value = "0";
                cmd.Parameters["@ItemName"].Value = string.Format("{0}", dt.Rows[i]["ItemName"]);
                cmd.ExecuteNonQuery();
                // Cleared after each row so the next row can add the same parameter names again.
                cmd.Parameters.Clear();
            }
        }
        #endregion
        #region 下载数据

        #region 下载该门店下所有数据 服务器上级可下载

        /// <summary>
        /// 下载该门店下所有数据
        /// </summary>
        /// <param name="StoreId"></param>
        public List<DownLoadStep> DownloadAllData(string StoreId, string StoreSysCode)
        {
            // Steps are listed up front with IsExecute false, so the caller can see how far the
            // download got from the first step still false. Step7 is not in this list:
            // DownloadStepFiveByLink reports as Step8 and DownloadStepSeven as Step9.
            List<DownLoadStep> Result = new List<DownLoadStep>();
            DownLoadStep stepObj = new DownLoadStep();
            stepObj.StepName = "Step1";
            stepObj.SortNo = 1;
            Result.Add(stepObj);

            DownLoadStep stepObj2 = new DownLoadStep();
            stepObj2.StepName = "Step2";
            stepObj2.SortNo = 2;
            Result.Add(stepObj2);

            DownLoadStep stepObj3 = new DownLoadStep();
            stepObj3.StepName = "Step3";
            stepObj3.SortNo = 3;
            Result.Add(stepObj3);

            DownLoadStep stepObj4 = new DownLoadStep();
            stepObj4.StepName = "Step4";
            stepObj4.SortNo = 4;
            Result.Add(stepObj4);

            DownLoadStep stepObj5 = new DownLoadStep();
            stepObj5.StepName = "Step5";
            stepObj5.SortNo = 5;
            Result.Add(stepObj5);

            DownLoadStep stepObj6 = new DownLoadStep();
            stepObj6.StepName = "Step6";
            stepObj6.SortNo = 6;
            Result.Add(stepObj6);


            DownLoadStep stepObj8 = new DownLoadStep();
            stepObj8.StepName = "Step8";
            stepObj8.SortNo = 8;
            Result.Add(stepObj8);

            DownLoadStep stepObj9 = new DownLoadStep();
            stepObj9.StepName = "Step9";
            stepObj9.SortNo = 9;
            Result.Add(stepObj9);

            try
            {
                // Set while downloading. The finally block clears it on every exit path.
                CommonParam.GetInstance().YunDownloadDataStatus = true;
                // First step, with no date and IsInitData true, so deleted rows of most tables are
                // left out.
                if (DownloadStepOne(StoreId, string.Empty, true))
                {
                    stepObj.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // Printer, front-print and point-rule tables, with IsInitData true and no parent
                // store.
                if (DownloadStepByCust(StoreId, string.Empty, true, string.Empty, StoreSysCode, true))
                {
                    stepObj2.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // Exchange rules and the current promotions.
                if (DownloadStepThree(StoreId))
                {
                    stepObj3.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // A failed step 4 does not stop the run; every other step returns early on
                // failure.
                if (DownloadStepFour(StoreId))
                {
                    stepObj4.IsExecute = true;
                }

                // Items, item extensions, shoppe items and limits. Only the item result decides
                // this step.
                if (DownloadStepFive(StoreId, string.Empty, true, StoreSysCode))
                {
                    stepObj5.IsExecute = true;
                }
                else
                {
                    return Result;
                }


                // localVersion is true, so stock is downloaded on this path.
                if (DownloadStepSix(StoreId, string.Empty, StoreSysCode, true))
                {
                    stepObj6.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // The results of these two downloads are not checked and do not affect the step
                // list.
                DownloadStepTabArea(StoreId, string.Empty, true, StoreSysCode);
                DownloadStepColorSize(StoreId, string.Empty, true, StoreSysCode);

                // Images are fetched on a background thread that is not awaited. The step list
                // does not reflect them, and the thread does not keep the process alive.
                System.Threading.Thread thNewThread = new System.Threading.Thread(DownYunImageByStandard);
                thNewThread.IsBackground = true;
                thNewThread.Start();

                #region  ##
                // IsInitData is false, so deleted rows of these tables also come down.
                if (DownloadStepFiveByLink(StoreId, string.Empty, false))
                {
                    stepObj8.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // Stores the current cloud login as a local POS_User row.
                if (DownloadStepSeven())
                {
                    stepObj9.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                #endregion

                // Reached only when every checked step succeeded, so each entry in Result is true
                // apart from a failed step 4.
                CommonParam.GetInstance().YunDownloadDataStatus = false;
                return Result;
            }
            catch
            {
                CommonParam.GetInstance().YunDownloadDataStatus = false;
                return Result;
            }
            finally
            {
                // Clears the flag on every path, including the early returns above.
                CommonParam.GetInstance().YunDownloadDataStatus = false;
            }
        }

        /// <summary>
        /// 第一步，下载Staff,POSClient,StoreParam,Payment,PrintTemplate
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="LastDownDate">最后一次下载时间</param>
        /// <param name="IsInitData">是否初始化下载</param>
        /// <returns></returns>
        private bool DownloadStepOne(string StoreId, string LastDownDate, bool IsInitData)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            // The time condition on its own, kept apart for POS_StoreParam.
            string sysUpdateTimeWhere = string.Empty;
            // On a first download, soft-deleted rows are left out. With LastDownDate set, only
            // rows changed since then come down.
            if (IsInitData)
            {
                strWhereTime = " AND  IsDelete=0  ";
            }
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                // The date is written into the SQL text as a quoted string, and comparison with >=
                // includes rows changed exactly at that time.
                sysUpdateTimeWhere = string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
                strWhereTime += sysUpdateTimeWhere;
            }
            // Each DictionaryEntry pairs a table name with the SQL text sent for it. Every entry
            // goes in one request.
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            //员工表
            table = new DictionaryEntry();
            table.Key = "POS_Staff";
            // StoreId and the conditions are written into the SQL text between single quotes.
            table.Value = string.Format(" SELECT * FROM POS_Staff  WHERE StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table); 

            table = new DictionaryEntry();
            table.Key = "POS_POSClient";
            table.Value = string.Format(" SELECT * FROM POS_POSClient  WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);

            table = new DictionaryEntry();
            table.Key = "POS_StoreParam";
            // POS_StoreParam uses only the time filter, so deleted parameters come down on a first
            // download as well.
            table.Value = string.Format(" SELECT * FROM POS_StoreParam WHERE StoreId='{0}'  {1} ", StoreId, sysUpdateTimeWhere);
            lstTable.Add(table);

            //门店支付方式表
            table = new DictionaryEntry();
            table.Key = "POS_Payment";
            table.Value = string.Format(" SELECT * FROM POS_Payment WHERE  StoreId='{0}' {1} ", StoreId, strWhereTime);
            lstTable.Add(table);

            //门店模板表
            table = new DictionaryEntry();
            table.Key = "POS_PrintTemplate";
            table.Value = string.Format(" SELECT * FROM POS_PrintTemplate WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table);

            //字典表
            table = new DictionaryEntry();
            table.Key = "pos_store_dictitem";
            table.Value = string.Format(" SELECT * FROM pos_store_dictitem WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table);

            //绩效规则
            table = new DictionaryEntry();
            table.Key = "pos_bonus_planH";
            table.Value = string.Format(" SELECT * FROM pos_bonus_planH WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table);

            //绩效规则明细
            table = new DictionaryEntry();
            table.Key = "pos_bonus_plandetail";
            table.Value = string.Format(" SELECT * FROM pos_bonus_plandetail WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table);

            table = new DictionaryEntry();
            table.Key = "pos_staff_work_rel";
            // Staff work links always come down in full for the store.
            table.Value = string.Format(" SELECT * FROM pos_staff_work_rel WHERE  StoreId='{0}' ", StoreId);
            lstTable.Add(table);

            filterEntity.tableNames = lstTable;
            // One request for all nine tables. The reply carries one element per table.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // Runs only when the request succeeded. The local staff work links are cleared
                // because the full set was just fetched, and deleted POS clients are purged before
                // the new rows are stored.
                string sql = string.Format(" delete FROM pos_staff_work_rel;delete from POS_POSClient where IsDelete=1;");
                // The delete runs before the save and its result is not checked. If the save then
                // fails, the staff links stay empty until the next download.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql);
                // Every table of the reply is written in one transaction.
                isSucc = SaveYunData(rModel.Data);
                if (isSucc)
                {
                    // Linkage parameters are fetched only after the main tables have been stored.
                    GetAuthorityLinkages(StoreId);
                }
            }
            return isSucc;
        }

        /// <summary>
        /// Downloads the parent store's linkage parameters into POS_StoreLinkagesParam. It returns
        /// false when the request fails, and otherwise the save result.
        /// </summary>
        public bool GetAuthorityLinkages(string StoreId)
        {
            bool isSuccess = false;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            // The key names the request entry. The rows are stored under the TableName given to
            // SaveYunData below.
            table.Key = "POS_StorepParam";
            // Reads the parent store's linkage parameters and its StockOrderTemplate parameter.
            table.Value = string.Format("SELECT * FROM pos_storeparam  WHERE storeid  in (SELECT parentId FROM pos_store WHERE ID='{0}') AND (ParamType='LinkagesParam' or ParamKey='StockOrderTemplate') ", StoreId);
            lstTable.Add(table);

            filterEntity.tableNames = lstTable;
            // A store with no parent gets an empty list, which SaveYunData counts as success.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                 // Saved with a TableName override, so these rows land in POS_StoreLinkagesParam,
                 // not POS_StoreParam.
                 return isSuccess = GetInstance().SaveYunData(rModel.Data, "POS_StoreLinkagesParam");
            }

            return isSuccess;
        }

        /// <summary>
        /// 下载，门店打印机，会员等级积分规则，支付方式
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="LastDownDate"></param>
        /// <param name="IsInitData"></param>
        /// <param name="ParentStoreId"></param>
        /// <param name="StoreSysCode"></param>
        /// <returns></returns>
        public bool DownloadStepByCust(string StoreId, string LastDownDate, bool IsInitData,
            string ParentStoreId, string StoreSysCode, bool localVersion)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            // The IsDelete and time conditions apply only to the point rules. Printers and
            // front-print settings always come down in full.
            if (IsInitData)
            {
                strWhereTime = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhereTime += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }
            if (!string.IsNullOrEmpty(ParentStoreId))
            {
                // Runs before any download whenever ParentStoreId is given.
                BLLMaster.DeletePhyByStoreId(StoreId);
            }

            //下载门店打印机
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table = new DictionaryEntry();
            table.Key = "POS_Store_Printer";
            table.Value = string.Format(" SELECT * FROM POS_Store_Printer WHERE  StoreId='{0}'  ", StoreId);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            // Printers are requested on their own, before the other tables.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // This result is overwritten by the next download, so the printer save does not
                // decide the return.
                isSucc = SaveYunData(rModel.Data);
            }

            //门店小票前置打印设置表
            DownloadFilter filterEntity1 = new DownloadFilter();
            List<DictionaryEntry> lstTable1 = new List<DictionaryEntry>();
            DictionaryEntry table1 = new DictionaryEntry();
            table1.Key = "POS_Store_Frontprintsetting";
            table1.Value = string.Format(" SELECT * FROM POS_Store_Frontprintsetting WHERE  StoreId='{0}'  ", StoreId);
            lstTable1.Add(table1);
            filterEntity1.tableNames = lstTable1;
            rModel = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel != null && rModel.IsSuccess)
            {
                // This save decides whether the point rules are fetched.
                isSucc = SaveYunData(rModel.Data);
            }

            DownloadFilter filterEntity2 = new DownloadFilter();
            List<DictionaryEntry> lstTable2 = new List<DictionaryEntry>();
            DictionaryEntry table2;
            // isSucc here holds the result of the front-print settings download. When it is false,
            // the point rules are not fetched.
            if (!isSucc) return isSucc;
            //查询积分规则
            filterEntity2 = new DownloadFilter();
            lstTable2 = new List<DictionaryEntry>();
            table2 = new DictionaryEntry();
            table2.Key = "POS_CustCatePointRule";
            table2.Value = string.Format(" SELECT * FROM POS_CustCatePointRule WHERE  StoreId='{0}' {1} ", StoreId, strWhereTime);
            lstTable2.Add(table2);
            filterEntity2.tableNames = lstTable2;
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity2);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                // When this request succeeds, the point-rule save decides the result.
                isSucc = SaveYunData(rModel1.Data);
            }
            // A failed point-rule request leaves the front-print result in place.
            return isSucc;
        }

        /// <summary>
        /// 第二步，下载CustExRule,CustExRuleDetail,PromH,PromItem,PromStore
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <returns></returns>
        private bool DownloadStepThree(string StoreId)
        {
            bool isSucc = false;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            //换购
            table = new DictionaryEntry();
            table.Key = "POS_CustExRule";
            // Exchange rules and their details come down in full, non-deleted rows only.
            table.Value = string.Format(" SELECT * FROM POS_CustExRule WHERE IsDelete=0  and StoreId='{0}'  ", StoreId);
            lstTable.Add(table);
            //换购物品
            table = new DictionaryEntry();
            table.Key = "POS_CustExRuleDetail";
            table.Value = string.Format(" SELECT * FROM POS_CustExRuleDetail WHERE IsDelete=0  and StoreId='{0}'  ", StoreId);
            lstTable.Add(table);

            //促销表头
            table = new DictionaryEntry();
            table.Key = "POS_PromH";
            // Only headers in status 0 or 1 that end today or later. The item and store queries
            // join to the header with the same filters and the same StoreId.
            table.Value = string.Format(" SELECT * FROM POS_PromH WHERE IsDelete=0  AND StoreId='{0}'  AND Status IN (0,1) AND PromEndDate>='{1}' ", StoreId, System.DateTime.Now.ToString("yyyy-MM-dd"));
            lstTable.Add(table);
            //促销商品表
            table = new DictionaryEntry();
            table.Key = "POS_PromItem";
            table.Value = string.Format(" SELECT  A.*  FROM POS_PromItem A INNER JOIN POS_PromH B ON A.PromId=B.Id AND A.StoreId=B.StoreId WHERE B.IsDelete=0  AND A.IsDelete=0  AND B.StoreId='{0}'  AND B.Status IN (0,1) AND PromEndDate>='{1}'  ", StoreId, System.DateTime.Now.ToString("yyyy-MM-dd"));
            lstTable.Add(table);
            //促销适用店铺表
            table = new DictionaryEntry();
            table.Key = "POS_PromStore";
            table.Value = string.Format(" SELECT A.* FROM POS_PromStore A INNER JOIN POS_PromH B ON A.PromId=B.Id AND A.StoreId=B.StoreId  WHERE B.IsDelete=0  AND B.StoreId='{0}'  AND B.Status IN (0,1) AND PromEndDate>='{1}'   ", StoreId, System.DateTime.Now.ToString("yyyy-MM-dd"));
            lstTable.Add(table);

            filterEntity.tableNames = lstTable;
            // One request for the two exchange tables and the three promotion tables.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // All five tables are written in one transaction.
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        /// <summary>
        /// 第三步，下载Unit,Brand,Vendor,Category
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <returns></returns>
        private bool DownloadStepFour(string StoreId)
        {
            bool isSucc = false;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            //计量单位
            table = new DictionaryEntry();
            table.Key = "POS_Unit";
            // These four tables come down in full, non-deleted rows only.
            table.Value = string.Format(" SELECT * FROM POS_Unit WHERE IsDelete=0  AND StoreId='{0}' ", StoreId);
            lstTable.Add(table);
            //品牌
            table = new DictionaryEntry();
            table.Key = "POS_Brand";
            table.Value = string.Format(" SELECT * FROM POS_Brand WHERE IsDelete=0 AND StoreId='{0}' ", StoreId);
            lstTable.Add(table);
            //供应商
            table = new DictionaryEntry();
            table.Key = "POS_Vendor";
            table.Value = string.Format(" SELECT * FROM POS_Vendor WHERE IsDelete=0 AND StoreId='{0}'  ", StoreId);
            lstTable.Add(table);
            //商品类别
            table = new DictionaryEntry();
            table.Key = "POS_Category";
            table.Value = string.Format(" SELECT * FROM POS_Category WHERE IsDelete=0  AND StoreId='{0}' ", StoreId);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            // All four tables are written in one transaction. DownloadAllData does not stop when
            // this step fails.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        /// <summary>
        /// 下载主账户门店权限设置,门店账户登录账户
        /// </summary>
        /// <param name="storeId"></param>
        public void DownloadStepByAccount(string storeId)
        {
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_Substore_Permmgr";
            // Permission and account rows for the store, always in full.
            table.Value = string.Format(" SELECT * FROM POS_Substore_Permmgr WHERE  StoreId='{0}'   ", storeId);
            lstTable.Add(table);

            //门店账户
            table = new DictionaryEntry();
            table.Key = "POS_Store_Account";
            table.Value = string.Format(" SELECT * FROM POS_Store_Account WHERE  StoreId='{0}'   ", storeId);
            lstTable.Add(table);


            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // The result is ignored, and the method returns nothing.
                SaveYunData(rModel.Data);
            }

        }

        /// <summary>
        /// 第五步，下载POS_Item,POS_Itemext,POS_ItemShoppe,pos_item_limitprom
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="LastDownDate">最后一次下载时间</param>
        /// <param name="IsInitData">是否初始化下载</param>
        /// <returns></returns>
        public bool DownloadStepFive(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode)
        {
            bool isSucc = false;
            // When DataChange is "1", items are fetched through CloudExportDown, with
            // DownRequestType "1" choosing ImageDownDataOther. Otherwise items come down page by
            // page through DownloadByItem. Only the item result is returned; the ext, shoppe and
            // limit downloads below do not affect it.
            if (APICommonData.DataChange == "1")
            {
                if (APICommonData.DownRequestType == "1")
                {
                    // CloudExportDown handles the whole item download, with its own source of
                    // data.
                    isSucc = CloudExportDown.ImageDownDataOther(StoreId, StoreSysCode, "POS_Item", LastDownDate);
                }
                else
                {
                    isSucc = CloudExportDown.ImageDownData(StoreId, StoreSysCode, "POS_Item", LastDownDate);
                }

            }
            else
            {
                // Page-by-page download of POS_Item through the server count.
                isSucc = DownloadByItem(StoreId, LastDownDate, IsInitData, StoreSysCode);
            }


            // Item extensions always go through CloudExportDown, whatever DataChange says, and
            // their result is discarded.
            if (APICommonData.DownRequestType == "1")
            {
                CloudExportDown.ImageDownDataOther(StoreId, StoreSysCode, "POS_Itemext", LastDownDate);
            }
            else
            {
                CloudExportDown.ImageDownData(StoreId, StoreSysCode, "POS_Itemext", LastDownDate);
            }

            // Shoppe items come down in one request; the result is discarded.
            DownloadByItemShoppe(StoreId, LastDownDate, IsInitData);

            // Limit rows come down only when LimitItemFlag is set.
            DownloadLimitItem(StoreId, LastDownDate, IsInitData);
            return isSucc;
        }

        /// <summary>
        /// 第六步，下载POS_Stock,POS_Store,POS_StoreConfig
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="LastDownDate">最后一次下载时间</param>
        /// <returns></returns>
        public bool DownloadStepSix(string StoreId, string LastDownDate, string StoreSysCode, bool localVersion)
        {
            bool isSucc = false;

            // Stock comes down only when localVersion is set.
            if (localVersion)
            {
                if (APICommonData.DataChange == "1")
                {
                    if (APICommonData.DownRequestType == "1")
                    {
                        CloudExportDown.ImageDownDataOther(StoreId, StoreSysCode, "POS_Stock", LastDownDate);
                    }
                    else
                    {
                        CloudExportDown.ImageDownData(StoreId, StoreSysCode, "POS_Stock", LastDownDate);
                    }

                }
                else
                {
                    //下载库存表POS_Stock
                    DownloadByStock(StoreId, LastDownDate);
                }
            }

            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DownloadFilter filterEntity1 = new DownloadFilter();
            DictionaryEntry table1;

            //门店表
            table1 = new DictionaryEntry();
            table1.Key = "POS_Store";
            // The store row is requested with a fixed column list, selected by id.
            table1.Value = string.Format(@" SELECT Id, StoreUserCode, StoreSysCode, StoreName, Contractman, MobileNo, ProvinceCode, CityCode, RegionCode, Addres, Remark, Disabled, IsDelete, IsSys, CreatedTime, CreatedBy, LastUpdateTime, LastUpdateBy, Define1, Define2, Define3, Define4, RegDate, IsReg, ParentId, StoreType, TradeType, StoreCheckFlag, ExpiretionTime, StoreVersionType, eleBindingStatus, meituanBindingStatus, microBindingStatus, factAddress, StoreClearFlag, th3dChannel, 
         isCheckPos, bindingStatus, posCode
FROM POS_STORE where id='{0}'", StoreId);
            lstTable.Add(table1);
            //门店配置表
            table1 = new DictionaryEntry();
            table1.Key = "POS_StoreConfig";
            table1.Value = string.Format(" SELECT * FROM POS_StoreConfig WHERE IsDelete=0 AND StoreId='{0}'  ", StoreId);
            lstTable.Add(table1);


            filterEntity1.tableNames = lstTable;
            // Store and store config go in one request and one transaction.
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                // The store row is read before the save so its StoreClearFlag can be written back
                // afterwards. The downloaded POS_Store row carries its own StoreClearFlag and
                // would otherwise replace the local value.
                StoreMaster store = StoreBLL.GetInstance().GetSysStore();
                isSucc = SaveYunData(rModel1.Data);
                if (store != null)
                {
                    // Writes back the StoreClearFlag read before the save, once the downloaded row
                    // has replaced the local one.
                    StoreBLL.GetInstance().SetStoreClearFlag(store.Id, store.StoreClearFlag);
                }
            }

            return isSucc;
        }

        /// <summary>
        /// 第七步，下载POS_User
        /// </summary>
        /// <returns></returns>
        private bool DownloadStepSeven()
        {
            List<DBSQLCommand> comms = new List<DBSQLCommand>();
            DBSQLCommand comm = new DBSQLCommand();
            // The login name and password come from APICommonData and are bound as parameters.
            SQLiteParameter[] parameters = new SQLiteParameter[] {
              new SQLiteParameter("@UserName",APICommonData.GetInstance().userId),
              new SQLiteParameter("@Password",APICommonData.GetInstance().userPassword)
          };
            // Stores the current cloud login as a local user.
            comm.Sql = string.Format("INSERT INTO POS_User(UserName,Password)VALUES(@UserName,@Password)");
            comm.Parameters = parameters;
            comms.Add(comm);
            // One INSERT inside a transaction, and its result is returned.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
        }

        /// <summary>
        /// 第8-1步，下载款色表
        /// </summary>
        public bool DownloadStepColorSize(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            // The time condition comes first and the delete condition after it, and both apply
            // when both are given.
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhereTime = string.Format(" AND SysUpdateTime>='{0}' ", LastDownDate);
            }
            if (IsInitData)
            {
                strWhereTime += " AND IsDelete=0  ";
            }


            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();


            // SPU rows come down first, and their result does not decide this step.
            if (APICommonData.DataChange == "1")
            {
                if (APICommonData.DownRequestType == "1")
                {
                    CloudExportDown.ImageDownDataOther(StoreId, StoreSysCode, "POS_ItemSpu", LastDownDate);
                }
                else
                {
                    CloudExportDown.ImageDownData(StoreId, StoreSysCode, "POS_ItemSpu", LastDownDate);
                }

            }
            else
            {
                DownloadByItemSpu(StoreId, LastDownDate, IsInitData);
            }

            DownloadFilter filterEntity1 = new DownloadFilter();
            lstTable = new List<DictionaryEntry>();
            DictionaryEntry table1;
            //规格表
            table1 = new DictionaryEntry();
            table1.Key = "POS_Specs";
            table1.Value = string.Format(" SELECT * FROM POS_Specs WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            //规格组表
            table1 = new DictionaryEntry();
            table1.Key = "POS_SpecsGroup";
            table1.Value = string.Format(" SELECT * FROM POS_SpecsGroup WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            //规格组引用
            table1 = new DictionaryEntry();
            table1.Key = "POS_SpecsGroupRef";
            table1.Value = string.Format(" SELECT * FROM POS_SpecsGroupRef WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);

            filterEntity1.tableNames = lstTable;
            // Only the three spec tables decide the result.
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                isSucc = SaveYunData(rModel1.Data);
            }
            return isSucc;
        }

        /// <summary>
        /// 下载制作点
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="LastDownDate"></param>
        /// <param name="IsInitData"></param>
        /// <param name="StoreSysCode"></param>
        /// <returns></returns>
        private bool DownloadStepTabArea(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhereTime = string.Format(" AND sysUpdateTime>='{0}' ", LastDownDate);
            }
            if (IsInitData)
            {
                strWhereTime += " AND isDelete=0  ";
            }


            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();


            DownloadFilter filterEntity1 = new DownloadFilter();
            lstTable = new List<DictionaryEntry>();
            DictionaryEntry table1;
            //制作点
            table1 = new DictionaryEntry();
            // Areas, tables, table items and dynamic attributes all share the time and delete
            // conditions.
            table1.Key = "pos_store_area";
            table1.Value = string.Format(" SELECT * FROM pos_store_area WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            //餐桌
            table1 = new DictionaryEntry();
            table1.Key = "pos_store_table";
            table1.Value = string.Format(" SELECT * FROM pos_store_table WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            //餐桌系统
            table1 = new DictionaryEntry();
            table1.Key = "pos_store_table_item";
            table1.Value = string.Format(" SELECT * FROM pos_store_table_item WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);

            //商品动态属性
            table1 = new DictionaryEntry();
            table1.Key = "POS_Item_Dynamic_Attr";
            table1.Value = string.Format(" SELECT * FROM POS_Item_Dynamic_Attr WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            // The time-price tables come down only for trade type "sv", always in full and without
            // the time or delete filters.
            if (APICommonData.GetInstance().tokenReturn.data.POS_Store.tradeType == "sv")
            {
                //时价方案
                table1 = new DictionaryEntry();
                table1.Key = "pos_timeprogramme";
                table1.Value = string.Format(" SELECT * FROM pos_timeprogramme WHERE  StoreId='{0}'  ", StoreId);
                lstTable.Add(table1);
                //时价规则
                table1 = new DictionaryEntry();
                table1.Key = "pos_timerule";
                table1.Value = string.Format(" SELECT * FROM pos_timerule WHERE  StoreId='{0}'  ", StoreId);
                lstTable.Add(table1);
                //时价等级
                table1 = new DictionaryEntry();
                table1.Key = "pos_timerulegrade";
                table1.Value = string.Format(" SELECT * FROM pos_timerulegrade WHERE  StoreId='{0}'  ", StoreId);
                lstTable.Add(table1);
                //时价阶段
                table1 = new DictionaryEntry();
                table1.Key = "pos_timerulestage";
                table1.Value = string.Format(" SELECT * FROM pos_timerulestage WHERE  StoreId='{0}'  ", StoreId);
                lstTable.Add(table1);
                //时间规则
                table1 = new DictionaryEntry();
                table1.Key = "pos_timeruletime";
                table1.Value = string.Format(" SELECT * FROM pos_timeruletime WHERE  StoreId='{0}'  ", StoreId);
                lstTable.Add(table1);


            }
            // One request for every table in the list, including the time-price tables for sv
            // stores.
            filterEntity1.tableNames = lstTable;
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                isSucc = SaveYunData(rModel1.Data);
            }
            return isSucc;

        }

        //下载商品配方表
        private bool DownloadStepItemformula(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhereTime = string.Format(" AND sysUpdateTime>='{0}' ", LastDownDate);
            }
            if (IsInitData)
            {
                strWhereTime += " AND isDelete=0  ";
            }

            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();

            DownloadFilter filterEntity1 = new DownloadFilter();
            lstTable = new List<DictionaryEntry>();
            DictionaryEntry table1;
            table1 = new DictionaryEntry();
            // Item formulas for the store, with the time and delete conditions.
            table1.Key = "POS_Itemformula";
            table1.Value = string.Format(" SELECT * FROM POS_Itemformula WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            filterEntity1.tableNames = lstTable;
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                isSucc = SaveYunData(rModel1.Data);
            }
            // False when the request fails, otherwise the save result.
            return isSucc;

        }

        /// <summary>
        /// Downloads pos_item_guqing for the store, with the usual time and delete conditions.
        /// Returns the save result, or false when the request fails.
        /// </summary>
        public bool DownloadStepItemGuQing(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhereTime = string.Format(" AND sysUpdateTime>='{0}' ", LastDownDate);
            }
            if (IsInitData)
            {
                strWhereTime += " AND isDelete=0  ";
            }

            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();

            DownloadFilter filterEntity1 = new DownloadFilter();
            lstTable = new List<DictionaryEntry>();
            DictionaryEntry table1;
            table1 = new DictionaryEntry();
            table1.Key = "pos_item_guqing";
            table1.Value = string.Format(" SELECT * FROM pos_item_guqing WHERE  StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table1);
            filterEntity1.tableNames = lstTable;
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                isSucc = SaveYunData(rModel1.Data);
            }
            return isSucc;

        }

        /// <summary>
        /// Travel-agency step for trade type ts. It downloads pos_travelagency,
        /// pos_salesman_catesetting and the day's task details.
        /// </summary>
        private bool DownloadStepTen(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode, string TradeType)
        {
            bool isSucc = false;

            // Only trade type "ts" has this step; every other trade type reports success.
            if (TradeType != "ts")
            {
                return true;
            }
            string strWhere = string.Empty;

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere = string.Format(" AND sysUpdateTime>='{0}' ", LastDownDate);
            }

            if (IsInitData)
            {
                strWhere += " AND isDelete=0  ";
            }

            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();

            DownloadFilter filterEntity1 = new DownloadFilter();
            lstTable = new List<DictionaryEntry>();
            DictionaryEntry table1;
            table1 = new DictionaryEntry();
            table1.Key = "pos_travelagency";
            table1.Value = string.Format(" SELECT * FROM pos_travelagency WHERE  StoreId='{0}' {1}", StoreId, strWhere);
            lstTable.Add(table1);

            table1 = new DictionaryEntry();
            table1.Key = "pos_salesman_catesetting";
            table1.Value = string.Format(" SELECT * FROM pos_salesman_catesetting WHERE  StoreId='{0}' {1}", StoreId, strWhere);
            lstTable.Add(table1);

            // DownloadTravelTaskDetail appends the task-detail query to this same list, so the
            // request below includes it.
            DownloadTravelTaskDetail(StoreId, Utils.CurrentDateToString, TradeType, lstTable);

            filterEntity1.tableNames = lstTable;
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                isSucc = SaveYunData(rModel1.Data);
            }

            return isSucc;
        }

        /// <summary>
        /// For trade type ts, downloads the store's travel task details for one date by appending a
        /// query to the caller's lstTable and sending the whole list. It then trims the local
        /// details to that date.
        /// </summary>
        public void DownloadTravelTaskDetail(string storeId, string taskDate, string tradeType, List<DictionaryEntry> lstTable)
        {
            if (tradeType != "ts")
            {
                return;
            }

            // An empty date means today.
            if (string.IsNullOrEmpty(taskDate))
            {
                taskDate = Utils.CurrentDateToString;
            }

            //下载任务
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "pos_traveltask_detail";
            // Only details whose taskNo appears among the store's non-deleted tasks of the same
            // date.
            string strWhere = string.Format(" SELECT * FROM pos_traveltask_detail WHERE  StoreId='{0}' AND isDelete=0 AND taskDate='{1}'  and taskNo in(SELECT taskNo from pos_traveltask where storeId='{0}' and taskdate ='{1}' and isDelete=0)", storeId, taskDate);

            table.Value = strWhere;
            lstTable.Add(table);
            DownloadFilter filterEntity1 = new DownloadFilter();
            filterEntity1.tableNames = lstTable;
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                // The save result is not checked, and the method returns nothing.
                SaveYunData(rModel1.Data);
            }

            List<DBSQLCommand> comms = new List<DBSQLCommand>();
            DBSQLCommand comm = new DBSQLCommand();
            // Keeps only the tasks for taskDate, removing soft-deleted rows and rows of any other
            // date. This runs whether or not the download succeeded.
            comm.Sql = string.Format(@"delete from  pos_traveltask_detail WHERE isDelete=1;delete from  pos_traveltask_detail WHERE taskDate <>'{0}';", taskDate);
            comm.Parameters = null;
            comms.Add(comm);
            // The trim runs in its own transaction.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
        }

        /// <summary>
        /// 下载该门店下所有数据 根据webSocket可增量下载(总部也可)
        /// </summary>
        public List<DownLoadStep> DownloadAllDataByLink(string StoreId, string LastDownDate, bool IsInitData, string ParentStoreId, string StoreSysCode, string TradeType,
            string strImgLastDownDate, bool uiShowImg, bool onlyDownZjImg, bool IsWebsocketAutoDown, string strWebsocketDownItem)
        {
            // Filled differently on the two paths: one step on the item-only path, nine steps on
            // the full path.
            List<DownLoadStep> Result = new List<DownLoadStep>();

            // Item-only refresh started from the websocket. Only DownloadStepFive runs, followed
            // by the item cleanup in finally.
            if (IsWebsocketAutoDown && strWebsocketDownItem == "1")
            {
                // The item-only path reports a single step.
                DownLoadStep stepObj = new DownLoadStep();
                stepObj.StepName = "Step1";
                stepObj.SortNo = 1;
                Result.Add(stepObj);

                try
                {
                    if (!string.IsNullOrEmpty(LastDownDate))
                    {
                        DateTime TimeOparate = DataParse.GetDateTime(LastDownDate);
                        // The start time is moved back 10 minutes so rows changed around the
                        // previous download are fetched again; for example, 12:30:00 becomes
                        // 12:20:00. Unchanged rows are then skipped in SaveYunData by their Id and
                        // SysUpdateTime.
                        TimeOparate = TimeOparate.AddMinutes(-10);
                        LastDownDate = TimeOparate.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    CommonParam.GetInstance().YunDownloadDataStatus = true;
                    // Items, extensions, shoppe items and limits, using the shifted start time.
                    if (DownloadStepFive(StoreId, LastDownDate, IsInitData, StoreSysCode))
                    {
                        stepObj.IsExecute = true;
                    }

                    CommonParam.GetInstance().YunDownloadDataStatus = false;
                    return Result;
                }
                catch
                {
                    CommonParam.GetInstance().YunDownloadDataStatus = false;
                    return Result;
                }
                finally
                {
                    CommonParam.GetInstance().YunDownloadDataStatus = false;
                    StringBuilder strBuilder = new StringBuilder();
                    // The cleanup runs even after an exception, removing soft-deleted rows that
                    // the incremental download brought in.
                    strBuilder.Append("DELETE from POS_Item where IsDelete=1;");
                    strBuilder.Append("DELETE from POS_Itemext where IsDelete=1;");
                    strBuilder.Append("DELETE from POS_ItemSpu where IsDelete=1;");
                    strBuilder.Append("DELETE from POS_ItemShoppe where IsDelete=1;");
                    // Items and SPUs still at Status 2 that were last updated before midnight
                    // today are reset to Status 0.
                    strBuilder.Append($"update POS_Item set Status = 0 where Status = 2 and SysUpdateTime < '{System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00")}' ;");
                    strBuilder.Append($"update POS_ItemSpu set Status = 0 where Status = 2 and SysUpdateTime < '{System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00")}' ;");
                    // All statements run as one ExecuteNonQuery call.
                    SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strBuilder.ToString());
                }
            }


            // The full incremental run reports nine steps, Step1 to Step9.
            DownLoadStep stepObj1 = new DownLoadStep();
            stepObj1.StepName = "Step1";
            stepObj1.SortNo = 1;
            Result.Add(stepObj1);

            DownLoadStep stepObj2 = new DownLoadStep();
            stepObj2.StepName = "Step2";
            stepObj2.SortNo = 2;
            Result.Add(stepObj2);

            DownLoadStep stepObj3 = new DownLoadStep();
            stepObj3.StepName = "Step3";
            stepObj3.SortNo = 3;
            Result.Add(stepObj3);

            DownLoadStep stepObj4 = new DownLoadStep();
            stepObj4.StepName = "Step4";
            stepObj4.SortNo = 4;
            Result.Add(stepObj4);

            DownLoadStep stepObj5 = new DownLoadStep();
            stepObj5.StepName = "Step5";
            stepObj5.SortNo = 5;
            Result.Add(stepObj5);

            DownLoadStep stepObj6 = new DownLoadStep();
            stepObj6.StepName = "Step6";
            stepObj6.SortNo = 6;
            Result.Add(stepObj6);

            DownLoadStep stepObj7 = new DownLoadStep();
            stepObj7.StepName = "Step7";
            stepObj7.SortNo = 7;
            Result.Add(stepObj7);

            DownLoadStep stepObj8 = new DownLoadStep();
            stepObj8.StepName = "Step8";
            stepObj8.SortNo = 8;
            Result.Add(stepObj8);

            DownLoadStep stepObj9 = new DownLoadStep();
            stepObj9.StepName = "Step9";
            stepObj9.SortNo = 9;
            Result.Add(stepObj9);

            try
            {
                // Same 10-minute shift as on the item-only path, applied once before every step.
                if (!string.IsNullOrEmpty(LastDownDate))
                {
                    DateTime TimeOparate = DataParse.GetDateTime(LastDownDate);
                    TimeOparate = TimeOparate.AddMinutes(-10);
                    LastDownDate = TimeOparate.ToString("yyyy-MM-dd HH:mm:ss");
                }
                CommonParam.GetInstance().YunDownloadDataStatus = true;
                // A failed first step ends the run with every step false.
                if (DownloadStepOne(StoreId, LastDownDate, IsInitData))
                {
                    stepObj1.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // With POSBarCodeType set, the customer step and the colour-size and link step are
                // skipped but reported as done.
                if (APICommonData.GetInstance().POSBarCodeType)
                {
                    stepObj2.IsExecute = true;
                }
                else
                {
                    if (DownloadStepByCust(StoreId, LastDownDate, IsInitData,
                        ParentStoreId, StoreSysCode, false))
                    {
                        stepObj2.IsExecute = true;
                    }
                    else
                    {
                        return Result;
                    }
                }

                // Promotions come next. A failure here, or in the customer, category or store
                // steps, ends the run and leaves the later steps false.
                if (DownloadStepTwoByLink(StoreId, LastDownDate, ParentStoreId))
                {
                    stepObj3.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // Units, brands, vendors and categories.
                if (DownloadStepThreeByLink(StoreId, LastDownDate, IsInitData))
                {
                    stepObj4.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // A failure here does not stop the run; step 5 simply stays false.
                if (DownloadStepFive(StoreId, LastDownDate, IsInitData, StoreSysCode))
                {
                    stepObj5.IsExecute = true;
                }

                if (APICommonData.GetInstance().POSBarCodeType)
                {
                    stepObj6.IsExecute = true;
                }
                else
                {
                    // The colour-size result is not checked; only DownloadStepFiveByLink decides
                    // step 6.
                    DownloadStepColorSize(StoreId, LastDownDate, IsInitData, StoreSysCode);

                    // IsInitData is false, so deleted rows of these tables come down and are
                    // purged in finally.
                    if (DownloadStepFiveByLink(StoreId, LastDownDate, false))
                    {
                        stepObj6.IsExecute = true;
                    }
                    else
                    {
                        return Result;
                    }
                }


                if (!APICommonData.GetInstance().POSBarCodeType)
                {
                    //根据门店账号下载门店账号
                    if (!string.IsNullOrEmpty(ParentStoreId))
                    {
                        // Store accounts are fetched only when the store has a parent.
                        DownloadStepByAccount(StoreId);
                    }
                    // Areas, tables and dynamic attributes. Its result is not checked.
                    DownloadStepTabArea(StoreId, LastDownDate, IsInitData, StoreSysCode);
                    //下载商品配方表
                    DownloadStepItemformula(StoreId, LastDownDate, IsInitData, StoreSysCode);
                }

                if (!APICommonData.GetInstance().POSBarCodeType)
                {
                    // Sold-out data is fetched only for trade types hp and kc.
                    if (TradeType == "hp" || TradeType == "kc")
                    {
                        //估清数据
                        DownloadStepItemGuQing(StoreId, LastDownDate, IsInitData, StoreSysCode);
                    }
                }


                // localVersion is false, so stock is not downloaded here; only POS_Store and
                // POS_StoreConfig are fetched.
                if (DownloadStepSix(StoreId, LastDownDate, StoreSysCode, false))
                {
                    stepObj7.IsExecute = true;
                }
                else
                {
                    return Result;
                }

                // IsInitData is passed as false whatever the caller gave. Step 9 is reported
                // before step 8.
                if (DownloadStepTen(StoreId, LastDownDate, false, StoreSysCode, TradeType))
                {
                    stepObj9.IsExecute = true;
                }
                else
                {
                    return Result;
                }


                // Images are fetched on a background thread when uiShowImg is set or the trade
                // type is fs in any case.
                if (uiShowImg || (!string.IsNullOrEmpty(TradeType) && string.Compare(TradeType, "fs", true) == 0))
                {
                    DownImageArgs args = new DownImageArgs();
                    args.StoreId = StoreId;
                    args.LastDownTime = strImgLastDownDate;
                    args.TradeType = TradeType;
                    args.OnlyDownZjImg = onlyDownZjImg;
                    System.Threading.Thread thNewThread = new System.Threading.Thread(DownYunImgCommon);
                    thNewThread.IsBackground = true;
                    // The args object carries the store, the last image time, the trade type and
                    // the OnlyDownZjImg flag to DownYunImgCommon.
                    thNewThread.Start(args);
                }

                // The login row is written only on a first download; incremental runs report step
                // 8 as done.
                if (IsInitData)
                {
                    // Writes the login row only on a first download.
                    if (DownloadStepSeven())
                    {
                        stepObj8.IsExecute = true;
                    }
                    else
                    {
                        return Result;
                    }
                }
                else
                {
                    stepObj8.IsExecute = true;

                }

                // Product entitlements are updated only when a login token is present.
                if (APICommonData.GetInstance().loginToken != null)
                {
                    // buyProducts from the token are stored against the store.
                    StoreBLL.GetInstance().UpStoreByYunBuyProducts(StoreId, APICommonData.GetInstance().loginToken.buyProducts);
                }

                #region 保持云和单机版本统一
                // Keeps the local TradeSVIsLocal flag in line with the cloud store version. It is
                // set for sv stores on standard, professional or enterprise, and standard also has
                // its stored version updated through StoreBLL.
                if (APICommonData.GetInstance().PosStore.tradeType == "sv" && APICommonData.GetInstance().PosStore.storeVersionType == "standard")
                {
                    StoreBLL.GetInstance().UpdateSvStoreVersionType();
                    CommonParam.GetInstance().TradeSVIsLocal = true;
                }
                else if (APICommonData.GetInstance().PosStore.tradeType == "sv")
                {
                    if (APICommonData.GetInstance().PosStore.storeVersionType == "professional" || APICommonData.GetInstance().PosStore.storeVersionType == "enterprise")
                    {
                        CommonParam.GetInstance().TradeSVIsLocal = true;
                    }
                }

                #endregion

                // Reached only when every checked step succeeded.
                CommonParam.GetInstance().YunDownloadDataStatus = false;
                return Result;
            }
            catch
            {
                CommonParam.GetInstance().YunDownloadDataStatus = false;
                return Result;
            }
            finally
            {
                // Runs after every path, including early returns and exceptions. It removes
                // soft-deleted rows, drops promotions not in status 1 or ended before today, and
                // resets items left at Status 2.
                CommonParam.GetInstance().YunDownloadDataStatus = false;
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("DELETE from POS_Item where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Itemext where IsDelete=1;");
                strBuilder.Append("DELETE from POS_ItemSpu where IsDelete=1;");
                strBuilder.Append("DELETE from POS_ItemShoppe where IsDelete=1;");
                strBuilder.Append("DELETE from POS_ItemMultiCode where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Itemformula where IsDelete=1;");
                strBuilder.Append("DELETE from POS_ItemCommeal where IsDelete=1;");
                strBuilder.Append("DELETE from POS_POSClient where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Payment where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Item_Addition where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Item_Addition_Group where IsDelete=1;");
                strBuilder.Append("DELETE from pos_item_combo where IsDelete=1;");
                strBuilder.Append("DELETE from pos_item_combo_group where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Category where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Brand where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Unit where IsDelete=1;");
                strBuilder.Append("DELETE from POS_Vendor where IsDelete=1;");
                strBuilder.Append("DELETE from pos_timerulegrade where IsDelete=1;");
                strBuilder.Append("DELETE from pos_timerulestage where IsDelete=1;");
                strBuilder.Append("DELETE from pos_timeruletime where IsDelete=1;");
                strBuilder.Append("DELETE from POS_PromH where IsDelete=1;");
                strBuilder.Append("DELETE from POS_PromItem where IsDelete=1;");
                strBuilder.Append("DELETE from POS_PromItem  where PromId in(SELECT id from POS_PromH where status<>1);");
                strBuilder.Append("DELETE from POS_PromH  where status<>1;");
                strBuilder.Append($"DELETE from POS_PromItem  where PromId in(SELECT id from POS_PromH where PromEndDate<'{ System.DateTime.Now.ToString("yyyy-MM-dd") }');");
                strBuilder.Append($"DELETE from POS_PromH  where PromEndDate<'{ System.DateTime.Now.ToString("yyyy-MM-dd") }';");
                strBuilder.Append($"update POS_Item set Status = 0 where Status = 2 and SysUpdateTime < '{System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00")}' ;");
                strBuilder.Append($"update POS_ItemSpu set Status = 0 where Status = 2 and SysUpdateTime < '{System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00")}' ;");
                if (CommonParam.GetInstance().TradeType == TradeTypeEnum.parking||CommonParam.GetInstance().TradeType == TradeTypeEnum.fund) {
                    //停车场和基金 过滤spu为空的问题
                    strBuilder.Append("UPDATE POS_Item set SpuCode='';");
                }
                // The whole cleanup runs as one ExecuteNonQuery call after every run, successful
                // or not.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strBuilder.ToString());
            }
        }

        /// <summary>
        /// 下载并保存云上图片
        /// </summary>
        private void DownYunImageByUpdateStoreIdNoThread()
        {
            // Skips when an image download is already running. The finally block clears the flag
            // whatever happens.
            if (IsDownloadImg)
            {
                return;
            }
            IsDownloadImg = true;
            try
            {
                // Image download runs on the calling thread here.
                ImageUploading.ImageDown(APICommonData.GetInstance().loginToken.storeId);
                string TradeType = string.Empty;
                if (APICommonData.GetInstance().loginToken.POS_Store != null)
                {
                    TradeType = APICommonData.GetInstance().loginToken.POS_Store.tradeType ?? "";
                }
                // The trade type is empty when the token has no store.
                ImageUploading.DownYunImageByUpdateStoreIdNo(APICommonData.GetInstance().loginToken.storeId, TradeType);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Cleared on every exit path, including the catch.
                IsDownloadImg = false;
            }
        }

        /// <summary>
        /// Thread entry used by DownloadAllDataByLink for images. objImg is the DownImageArgs it
        /// was started with. The shared IsDownloadImg flag turns away a run that starts while the
        /// flag is set.
        /// </summary>
        private void DownYunImgCommon(object objImg)
        {
            if (IsDownloadImg)
            {
                return;
            }
            IsDownloadImg = true;
            try
            {
                // A failed cast is caught, and the flag is still cleared in finally.
                DownImageArgs Args = (DownImageArgs)objImg;
                // Every field of the arguments is passed straight to ImageUploading.
                ImageUploading.DownYunImage(Args.StoreId, Args.LastDownTime, Args.TradeType, Args.OnlyDownZjImg);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                IsDownloadImg = false;
            }
        }

        /// <summary>
        /// Thread entry used by DownloadAllData. Unlike the two methods above, it neither checks
        /// nor sets IsDownloadImg, and it has no catch.
        /// </summary>
        private void DownYunImageByStandard()
        {
            ImageUploading.ImageDown(APICommonData.GetInstance().loginToken.storeId);
            string TradeType = string.Empty;
            if (APICommonData.GetInstance().loginToken.POS_Store != null)
            {
                TradeType = APICommonData.GetInstance().loginToken.POS_Store.tradeType ?? "";
            }
            ImageUploading.DownYunImageByUpdateStoreIdNo(APICommonData.GetInstance().loginToken.storeId, TradeType);
        }

        #region 按联数下载表

        /// <summary>
        /// 第二步，下载PromH,PromItem,PromStore
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="LastDownDate">最后一次下载时间</param>
        /// <param name="ParentStoreId">上级门店ID</param>
        /// <returns></returns>
        private bool DownloadStepTwoByLink(string StoreId, string LastDownDate, string ParentStoreId)
        {
            bool isSucc = false;

            //促销表头
            DownloadFilter filterEntity1 = new DownloadFilter();
            List<DictionaryEntry> lstTable1 = new List<DictionaryEntry>();
            DictionaryEntry table1 = new DictionaryEntry();
            table1.Key = "POS_PromH";

            System.Text.StringBuilder SbSql = new System.Text.StringBuilder();
            // A NULL ApplyRange is read as '0', and only ranges starting with '0' come down. Only
            // promotions listed for this store in pos_promstore and ending today or later are
            // included. LastDownDate is not used, so headers always come down in full.
            SbSql.AppendFormat(" SELECT  A.* FROM POS_PromH A  WHERE   A.PromEndDate>='{0}'  and ifnull(A.ApplyRange, '0') LIKE '0%'  AND A.id in (SELECT promid FROM pos_promstore WHERE storeid ='{1}' ) ", System.DateTime.Now.ToString("yyyy-MM-dd"), StoreId);
            // Only a store with a parent adds the second branch.
            if (!string.IsNullOrEmpty(ParentStoreId))
            {
                // With a parent store, the parent's promotions marked suitStore 'ALL' are added to
                // the same result.
                SbSql.AppendFormat("  UNION All  select A.* from pos_promh A where ifnull(A.ApplyRange, '0') LIKE '0%' and ifnull(a.suitStore,'')<>'' and ifnull(a.suitStore,'')='ALL' and A.PromEndDate>='{0}' and StoreId='{1}' ", System.DateTime.Now.ToString("yyyy-MM-dd"), ParentStoreId);
            }

            table1.Value = SbSql.ToString();
            lstTable1.Add(table1);
            filterEntity1.tableNames = lstTable1;
            // One request for the headers of both branches.
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                // A first download wipes local promotion headers and items before the new headers
                // are stored.
                if (string.IsNullOrEmpty(LastDownDate))
                {
                    string sqldel = string.Format(" DELETE FROM pos_promitem ; DELETE FROM pos_promh;");
                    SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sqldel);
                }


                // The returned result is this header save. The store, cleanup and item steps below
                // do not change it.
                isSucc = SaveYunData(rModel1.Data);
                //#门店促销
                if (!string.IsNullOrEmpty(ParentStoreId))
                {
                    // Promotion-store rows for this store, fetched only when there is a parent.
                    string promStoreSql = string.Format("SELECT * from POS_PromStore where StoreId='{0}'", StoreId);
                    table1.Key = "POS_PromStore";
                    table1.Value = promStoreSql;
                    // table1 and lstTable1 are reused for the second request, which replaces the
                    // header query.
                    lstTable1.Clear();
                    lstTable1.Add(table1);
                    filterEntity1.tableNames = lstTable1;
                    rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
                    if (rModel1 != null && rModel1.IsSuccess)
                    {
                        //保存门店促销
                        SaveYunData(rModel1.Data);
                    }
                }

                // Items are deleted before headers because this query finds the items through
                // their headers' status and end date; once the headers are gone there is nothing
                // left to match. It removes promotions in status 0 or 2 and promotions that ended
                // before 00:00:00 today.
                string deleteEndedPromItemSql = string.Format(@" DELETE FROM pos_promitem WHERE PromId IN (SELECT ID FROM pos_promh  where status in (0,2) or ( IFNULL(PromEndDate,'')<>''  AND   PromEndDate<'{0} 00:00:00'))   ;", System.DateTime.Now.ToString("yyyy-MM-dd"));
                // Runs after the header save, so newly stored headers in status 0 or 2 are removed
                // along with their items.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(deleteEndedPromItemSql);

                string deleteEndedPromHSql = string.Format("DELETE FROM pos_promh where status in (0,2)  or ( IFNULL(PromEndDate,'')<>''  AND   PromEndDate<'{0} 00:00:00')   ;", System.DateTime.Now.ToString("yyyy-MM-dd"));
                // Removes the headers themselves once their items are gone.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(deleteEndedPromHSql);

                // Items are fetched only for headers in status 1 that end today or later, the same
                // set the cleanup above keeps.
                DownloadByPromItem(StoreId, ParentStoreId, LastDownDate);


                // Final pass: removes soft-deleted items, plus headers and items whose
                // promotion-store row is soft-deleted, matched by PromCode.
                string deleteRemovedPromSql = "DELETE FROM pos_promitem WHERE IsDelete=1;DELETE from POS_PromItem where PromCode in( SELECT PromCode from POS_PromStore where IsDelete=1);DELETE from POS_PromH where PromCode in( SELECT PromCode from POS_PromStore where IsDelete=1);";
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(deleteRemovedPromSql);
            }
            return isSucc;
        }

        /// <summary>
        /// 第四步，下载Unit,Brand,Vendor,Category
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="LastDownDate">最后一次下载时间</param>
        /// <returns></returns>
        private bool DownloadStepThreeByLink(string StoreId, string LastDownDate, bool IsInitData)
        {
            bool isSucc = false;
            string strWhere = string.Empty;

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere = string.Format(" AND SysUpdateTime>='{0}' ", LastDownDate);
            }

            // With IsInitData, the time filter is replaced rather than extended, so only
            // IsDelete=0 applies.
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }
            DownloadFilter filterEntity1 = new DownloadFilter();
            List<DictionaryEntry> lstTable1 = new List<DictionaryEntry>();
            DictionaryEntry table1 = new DictionaryEntry();
            //计量单位
            table1 = new DictionaryEntry();
            table1.Key = "POS_Unit";
            // Units use the same condition as every table in this step.
            table1.Value = string.Format(" SELECT * FROM POS_Unit WHERE  StoreId='{0}'  {1}", StoreId, strWhere);
            lstTable1.Add(table1);
            //品牌
            table1 = new DictionaryEntry();
            table1.Key = "POS_Brand";
            table1.Value = string.Format(" SELECT * FROM POS_Brand WHERE StoreId='{0}'  {1}", StoreId, strWhere);
            lstTable1.Add(table1);
            //供应商
            table1 = new DictionaryEntry();
            table1.Key = "POS_Vendor";
            table1.Value = string.Format(" SELECT * FROM POS_Vendor WHERE  StoreId='{0}'  {1} ", StoreId, strWhere);
            lstTable1.Add(table1);
            //商品类别
            table1 = new DictionaryEntry();
            table1.Key = "POS_Category";
            // Categories without a CateCode are not downloaded.
            table1.Value = string.Format(" SELECT * FROM POS_Category WHERE  StoreId='{0}' {1}  and IFNULL(CateCode,'')<>''   ", StoreId, strWhere);
            lstTable1.Add(table1);
            filterEntity1.tableNames = lstTable1;
            // All four tables are written in one transaction.
            ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
            if (rModel1 != null && rModel1.IsSuccess)
            {
                isSucc = SaveYunData(rModel1.Data);
            }
            return isSucc;
        }

        /// <summary>
        /// 第五步，下载POS_ItemCommeal,POS_ItemImage,POS_ItemMultiCode,pos_item_combo_group,pos_item_combo,POS_Item_Addition_Group,POS_Item_Addition
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="LastDownDate">最后一次下载时间</param>
        /// <param name="IsInitData">是否初始化下载</param>
        /// <returns></returns>
        private bool DownloadStepFiveByLink(string StoreId, string LastDownDate, bool IsInitData)
        {
            bool isSucc = false;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            string strWhereTime = string.Empty;
            // Both callers here pass false, so deleted rows also come down. For the tables in its
            // list, DownloadAllDataByLink's finally block purges them.
            if (IsInitData)
            {
                strWhereTime = " AND  IsDelete=0  ";
            }
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhereTime += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }
            // Nine tables share one request and the same conditions.
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_ItemCommeal";
            table.Value = string.Format(" SELECT * FROM POS_ItemCommeal WHERE StoreId='{0}'  {1} ", StoreId, strWhereTime);
            lstTable.Add(table);
            //商品图片
            table = new DictionaryEntry();
            table.Key = "POS_ItemImage";
            table.Value = string.Format(" SELECT * FROM POS_ItemImage WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            //商品条码
            table = new DictionaryEntry();
            table.Key = "POS_ItemMultiCode";
            table.Value = string.Format(" SELECT * FROM POS_ItemMultiCode WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            //商品组合规则组
            table = new DictionaryEntry();
            table.Key = "pos_item_combo_group";
            table.Value = string.Format(" SELECT * FROM pos_item_combo_group WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            //商品组合规则
            table = new DictionaryEntry();
            table.Key = "pos_item_combo";
            table.Value = string.Format(" SELECT * FROM pos_item_combo WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            //附加项组
            table = new DictionaryEntry();
            table.Key = "POS_Item_Addition_Group";
            table.Value = string.Format(" SELECT * FROM POS_Item_Addition_Group WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            //附加项
            table = new DictionaryEntry();
            table.Key = "POS_Item_Addition";
            table.Value = string.Format(" SELECT * FROM POS_Item_Addition WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            table = new DictionaryEntry();
            table.Key = "pos_itemspu_image";
            table.Value = string.Format(" SELECT * FROM pos_itemspu_image WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            //商品分组关系
            table = new DictionaryEntry();
            table.Key = "pos_itemgroup";
            table.Value = string.Format(" SELECT * FROM pos_itemgroup WHERE  StoreId='{0}' {1}  ", StoreId, strWhereTime);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            // A single request for all nine tables, written in one transaction.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        #endregion

        #endregion

        #region 根据参数下载数据
        #region 根据表名下载数据
        /// <summary>
        /// 根据表名下载数据
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="LastDownDate"></param>
        /// <param name="IsInitData"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public bool DownloadByTableName(string StoreId, string LastDownDate, bool IsInitData, string strTableName, bool AllData)
        {
            bool isSucc = false;
            string strWhereTime = string.Empty;
            string sysUpdateTimeWhere = string.Empty;
            if (IsInitData)
            {
                strWhereTime = " AND  IsDelete=0  ";
            }
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                sysUpdateTimeWhere = string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
                strWhereTime += sysUpdateTimeWhere;
            }
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            // The entry is keyed by the caller's table name, which SaveYunData also uses as the
            // target when the reply names it.
            table.Key = strTableName;
            // With AllData false, only the staff row with StaffCode 1001 comes down.
            if (strTableName.Equals("POS_Staff") && !AllData)
            {
                strWhereTime += " AND StaffCode ='1001' ";
            }
            // strTableName is written into the SQL text as given, without quotes.
            table.Value = string.Format(" SELECT * FROM {0}  WHERE StoreId='{1}'  {2} ", strTableName, StoreId, strWhereTime);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // False when the request fails, otherwise the save result.
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        #endregion

        #region  
        #region 下载第三方账户
        /// <summary>
        /// 下载第三方账户
        /// </summary>
        /// <param name="StoreId"></param>
        /// <returns></returns>
        public bool DownloadByThirdAccout(string StoreId)
        {
            bool isSucc = false;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            //门店结算账户
            table = new DictionaryEntry();
            table.Key = "pos_store_elecsetting";
            // All settlement-account rows for the store, with no time or delete condition.
            table.Value = string.Format(" SELECT * FROM pos_store_elecsetting WHERE  StoreId='{0}'", StoreId);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        #endregion

        #region 下载对应的表

        #region 基础资料状态变更
        /// <summary>
        /// 基础资料状态变更
        /// </summary>
        public void UpBasicTable()
        {
            // Marks all master data pending so the next master-data upload sends every row again.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendFormat("UPDATE  POS_Item SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_Category SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_Brand SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_Vendor SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_Unit SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_StoreParam SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_Staff SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_Specs SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_SpecsGroup SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_SpecsGroupRef SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_ItemSpu SET isupload = 0; ");
            strBuilder.AppendFormat("UPDATE  POS_ItemMultiCode SET isupload = 0; ");
            // All twelve statements run as one ExecuteNonQuery call on the main database.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strBuilder.ToString());
        }
        /// <summary>
        /// 基础资料状态查询
        /// </summary>
        /// <returns></returns>
        public bool GetBasicIsUpload()
        {
            // True when any master-data table still has rows at 0 or 2.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendFormat("SELECT * from (SELECT count(1) as num, 'POS_Item'  POS_Item FROM POS_Item WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_Category'  POS_Category FROM POS_Category WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_Brand'  POS_Brand FROM POS_Brand WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_Vendor'  POS_Vendor FROM POS_Vendor WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_Unit'  POS_Unit FROM POS_Unit WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_StoreParam'  POS_StoreParam FROM POS_StoreParam WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_Specs'  POS_Specs FROM POS_Specs WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_SpecsGroup'  POS_SpecsGroup FROM POS_SpecsGroup WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_ItemSpu'  POS_ItemSpu FROM POS_ItemSpu WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_SpecsGroupRef'  POS_StoreParam FROM POS_SpecsGroupRef WHERE IsUpload = 0 OR IsUpload = 2 "
                                + "union SELECT count(1) as num, 'POS_Staff'  POS_Staff FROM POS_Staff WHERE IsUpload = 0 OR IsUpload = 2 ) k WHERE k.num > 0 ");
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strBuilder.ToString());
            // Any row with a count above zero makes the result true.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 下载商品数据
        /// <summary>
        /// 获取云端表格数量
        /// </summary>
        /// <returns></returns>
        private int GetYunQtyByItem(string StoreId, string LastDownDate, bool IsInitData)
        {
            // Item count with the same conditions as the item pages.
            return GetYunDataByCount(StoreId, LastDownDate, IsInitData, "POS_Item");
        }

        /// <summary>
        /// 获取云端数据数量
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="LastDownDate"></param>
        /// <param name="IsInitData"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        private int GetYunDataByCount(string StoreId, string LastDownDate, bool IsInitData, string strTableName)
        {
            // Returns 0 for an empty table and also when the request fails or the response has a
            // non-zero code or an empty list.
            int nCount = 0;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            string strWhere = string.Empty;
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere += string.Format(" AND SysUpdateTime>='{0}' ", LastDownDate);
            }

            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = strTableName;
            // The server runs the count and returns it as a one-row list with an nCount field.
            table.Value = string.Format(" SELECT StoreId,count(id) nCount FROM {2} WHERE  StoreId='{0}'  {1} ", StoreId, strWhere, strTableName);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);

            if (rModel != null && rModel.IsSuccess)
            {
                string strJson = rModel.Data;
                // JObject.Parse throws on a malformed body, and the exception goes to the caller.
                JObject objRE = JObject.Parse(strJson);
                if (objRE["code"] == null || objRE["code"].ToString() != "0")
                {
                    return nCount;
                }
                else
                {
                    if (objRE["data"] != null)
                    {
                        foreach (JToken item in objRE["data"].Children())
                        {
                            // An empty list text returns the count found so far, which is 0 at
                            // this point.
                            if (string.IsNullOrEmpty(item["list"].ToString()))
                            {
                                return nCount;
                            }
                            else
                            {
                                foreach (JToken itemColumn in item["list"].Children())
                                {
                                    IEnumerable<JToken> all = itemColumn.Children();
                                    foreach (JToken it in all)
                                    {
                                        JProperty objP = (JProperty)it;
                                        if (string.Compare(objP.Name, "nCount", true) == 0)
                                        {
                                            // Every nCount field found overwrites the value, so
                                            // the last one wins.
                                            nCount = ConvertData.GetIntValue(objP.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            return nCount;
        }

        /// <summary>
        /// Same parsing as GetYunDataByCount, but the caller supplies the whole count SQL, which
        /// has to return a field named nCount.
        /// </summary>
        private int GetYunDataBySQL(string strTableName, string strSQL)
        {
            int nCount = 0;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = strTableName;
            table.Value = strSQL;
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;


            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);



            if (rModel != null && rModel.IsSuccess)
            {
                string strJson = rModel.Data;
                JObject objRE = JObject.Parse(strJson);
                if (objRE["code"] == null || objRE["code"].ToString() != "0")
                {
                    return nCount;
                }
                else
                {
                    if (objRE["data"] != null)
                    {
                        foreach (JToken item in objRE["data"].Children())
                        {
                            if (string.IsNullOrEmpty(item["list"].ToString()))
                            {
                                return nCount;
                            }
                            else
                            {
                                foreach (JToken itemColumn in item["list"].Children())
                                {
                                    IEnumerable<JToken> all = itemColumn.Children();
                                    foreach (JToken it in all)
                                    {
                                        JProperty objP = (JProperty)it;
                                        if (string.Compare(objP.Name, "nCount", true) == 0)
                                        {
                                            nCount = ConvertData.GetIntValue(objP.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            return nCount;
        }

        #endregion

        #region 下载客户储值表
        /// <summary>
        /// 下载客户储值表
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="POSId"></param>
        /// <param name="DownDate"></param>
        /// <returns></returns>
        public bool DownloadCustRecharge(string StoreId, string POSId, string DownDate)
        {
            bool isSucc = false;


            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_CustRechargeLedger";
            // Recharge ledger for one POS on one date only.
            table.Value = string.Format(" SELECT * FROM POS_CustRechargeLedger  WHERE StoreId='{0}'  AND POSId='{1}' AND  RechargeDate='{2}' ", StoreId, POSId, DownDate);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // Recharge rows for that POS and date are written in one transaction.
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        #endregion

        #region 下载服务卡记次数明细表
        /// <summary>
        /// 下载服务卡记次数明细表
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="POSId"></param>
        /// <param name="DownDate"></param>
        /// <returns></returns>
        public bool DownloadCustTimes(string StoreId, string POSId, string DownDate)
        {
            bool isSucc = false;


            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_CustItemTimesledger";
            // Usage ledger for one POS on one date only.
            table.Value = string.Format(" SELECT * FROM POS_CustItemTimesledger  WHERE StoreId='{0}'  AND POSId='{1}' AND  UsedDate='{2}' ", StoreId, POSId, DownDate);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // Usage rows for that POS and date are written in one transaction.
                isSucc = SaveYunData(rModel.Data);
            }
            return isSucc;
        }

        #endregion

        #region 下载云参数
        /// <summary>
        /// Refreshes the store's CustomerPoint and CloudPramSetting parameters. Returns false when
        /// the request fails, and otherwise the save result.
        /// </summary>
        public bool GetCloudParam(string StoreId)
        {
            bool isSucc = false;


            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_StoreParam";
            // Only the CustomerPoint and CloudPramSetting parameter types; a failure to store them
            // is logged.
            table.Value = string.Format(" SELECT * FROM POS_StoreParam WHERE StoreId='{0}' AND   (ParamType='CustomerPoint' or ParamType='CloudPramSetting')  ", StoreId);
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                isSucc = SaveYunData(rModel.Data);
                if (!isSucc)
                {
                    Log.SaveLogByError("DownloadCloudParam:下载云参数失败.");
                }
            }
            return isSucc;
        }

        #endregion
        #endregion
        #endregion
        #endregion
        #region 上传Pos日志数据

        /// <summary>
        /// 上传操作日志数据
        /// </summary>
        /// <returns></returns>

        private string BatchuploadDataByLog(List<string> lstTab)
        {
            string strUpMessage = string.Empty;
            string strBatchNo = APICommonData.GetBatchNoByDateTime;
            // Claims and builds the payload on the log database.
            string strData = GetInstance().UploadBatchDataByTableLog(lstTab, strBatchNo);
            if (!string.IsNullOrEmpty(strData))
            {
                ResultModel<APIDataResult> rModel = HttpPostBLL.UploadData(strData, strBatchNo);
                if (rModel.IsSuccess)
                {
                    APIDataResult dModel = rModel.Data;
                    if (dModel != null && dModel.code == "0")
                    {
                        // For the base log name, completion runs on the current month's table, the
                        // same table GetBatchUploadTableLog claimed from. Any other list is
                        // completed as given.
                        GetInstance().SetBatchUploadDataCompleteLog(lstTab.Contains("pos_biz_operate_log") ? new List<string> { string.Format("pos_biz_operate_log{0}", System.DateTime.Now.Month.ToString("00")) } : lstTab);
                        strUpMessage = string.Format("批号:{0}数据上传成功", strBatchNo);
                    }
                    else if (dModel != null && !string.IsNullOrEmpty(dModel.msg))
                    {
                        strUpMessage = dModel.msg;
                    }
                }
                else if (rModel != null)
                {
                    strUpMessage = rModel.ErrorMessage;
                }
            }
            return strUpMessage;
        }

        /// <summary>
        /// Log-database form of UploadBatchDataByTable. It claims through GetBatchUploadTableLog
        /// and sends the rows under the base log table name.
        /// </summary>
        public string UploadBatchDataByTableLog(List<string> lstTab, string strBatchNo)
        {
            // No claimed rows in the log table give an empty string and no post.
            DataTable dt = GetBatchUploadTableLog(lstTab);
            if (dt == null || dt.Rows.Count <= 0) return string.Empty;
            UploadDataMaster entity = new UploadDataMaster();
            if (string.IsNullOrEmpty(strBatchNo))
            {
                entity.tranId = APICommonData.GetBatchNoByDateTime;
            }
            else
            {
                entity.tranId = strBatchNo;
            }
            Log.SaveLogByAPI(string.Format("上传批次号:{0}", entity.tranId));
            // GetBatchUploadByList reads the monthly table through LogHelper, because its name
            // contains the current month's log name.
            entity.allDataList = GetBatchUploadByList(dt);
            if (lstTab.Contains("pos_biz_operate_log") && lstTab.Count == 1)
            {
                // The payload names the base table, so the server receives pos_biz_operate_log
                // whatever month suffix the rows were read from.
                entity.allDataList[0].tableName = "pos_biz_operate_log";
            }
            JsonFile<UploadDataMaster> vDataModle = new JsonFile<UploadDataMaster>();
            string strData = vDataModle.GetJsonString(entity);
            return strData;
        }



        /// <summary>
        /// Runs the claim-and-count script on the log database. The base log name is swapped for
        /// the current month's table.
        /// </summary>
        private DataTable GetBatchUploadTableLog(List<string> lstTab)
        {

            if (lstTab.Contains("pos_biz_operate_log"))
            {
                List<string> list = new List<string>();
                // Only the current month's log table is read, for example pos_biz_operate_log03 in
                // March.
                list.Add(string.Format("pos_biz_operate_log{0}", System.DateTime.Now.Month.ToString("00")));
                // GetBatchUploadSQL already runs the pending count on the log database. The script
                // it returns, with the claim UPDATEs and the count at 2, runs on the line below on
                // the same database.
                string strSQL = GetBatchUploadSQL(list);
                return LogHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL).Tables[0];
            }
            else {
                string strSQL = GetBatchUploadSQL(lstTab);
                // Other log table lists run as given on the log database.
                return LogHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL).Tables[0];
            }
        }


        /// <summary>
        /// 设置上传数据成功
        /// </summary>
        /// <param name="lstTab"></param>
        /// <returns></returns>
        public bool SetBatchUploadDataCompleteLog(List<string> lstTab)
        {
            List<DBSQLCommand> comms = new List<DBSQLCommand>();
            DBSQLCommand comm = new DBSQLCommand();
            string strSQL = GetUploadCompleteSQL(lstTab);
            comm.Sql = strSQL;
            comm.Parameters = null;
            comms.Add(comm);
            // Completion runs on the log database in one transaction.
            return LogHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
        }



        /// <summary>
        /// Uploads operation-log rows from the log database. realTime, passed as AllData by
        /// AutoUploadloadData, chooses the time window SetLogStatus uses. Returns the messages
        /// joined into one string.
        /// </summary>
        public string UploadBLogData(bool realTime)
        {
            StringBuilder strBuilder = new StringBuilder();
            string strUpMessage = string.Empty;
            // A fresh list holding the base log name, which BatchuploadDataByLog maps to the
            // current month's table.
            List<string> lstTab = new List<string>();
            lstTab.Add("pos_biz_operate_log");
            strUpMessage = BatchuploadDataByLog(lstTab);
            if (!string.IsNullOrEmpty(strUpMessage))
            {
                strBuilder.Append(strUpMessage);
                if (!strBuilder.ToString().Contains("成功"))
                {
                    return strBuilder.ToString();
                }
                // BatchuploadDataByLog has marked the accepted batch sent; SetLogStatus also moves
                // the rows at 2 inside its time window.
                SetLogStatus(realTime);
            }

            // Further log rounds, one for each 200 waiting rows counted. The first message without
            // "成功" ends the method.
            int nCount = BLLMaster.GetWaitingLogCount();
            for (int i = 0; nCount > 0 && i < nCount; i = i + 200)
            {
                lstTab = new List<string>();
                lstTab.Add("pos_biz_operate_log");
                strUpMessage = BatchuploadDataByLog(lstTab);
                if (!string.IsNullOrEmpty(strUpMessage))
                {
                    strBuilder.Append(strUpMessage);
                    if (!strBuilder.ToString().Contains("成功"))
                    {
                        return strBuilder.ToString();
                    }
                }
            }
            return strBuilder.ToString();
        }



        /// <summary>
        /// Runs GetLogSQL's single UPDATE in one transaction on the log database.
        /// </summary>
        public bool SetLogStatus(bool realTime)
        {
            List<DBSQLCommand> comms = new List<DBSQLCommand>();
            DBSQLCommand comm = new DBSQLCommand();
            string strSQL = GetLogSQL(realTime);
            comm.Sql = strSQL;
            comm.Parameters = null;
            comms.Add(comm);
            return LogHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
        }
        /// <summary>
        /// Builds the UPDATE that moves claimed rows of the current month's log table to 1 within a
        /// time window measured back from now.
        /// </summary>
        private string GetLogSQL(bool realTime)
        {


            StringBuilder strBuilder = new StringBuilder();
            string sqlTable = "pos_biz_operate_log{0}";
            // For example, in March the table is pos_biz_operate_log03.
            string logTable = string.Format(sqlTable, System.DateTime.Now.Month.ToString("00"));
            // Only claimed rows stamped inside a time window move to 1: the last 2.5 days when
            // realTime is set, otherwise the last 1.5 hours. Example: called at 14:00 with
            // realTime false, rows from 12:30:00 onward are flipped, and older rows at 2 stay
            // there.
            if (realTime)
            {
                strBuilder.AppendFormat(" UPDATE {0}  SET  isupload=1 WHERE isupload=2  AND operateTime>='{1}'; ", logTable, System.DateTime.Now.AddDays(-2.5).ToString("yyyy-MM-dd HH:mm:ss"));

            }
            else
            {
                strBuilder.AppendFormat(" UPDATE {0} SET  isupload=1 WHERE isupload=2 AND operateTime>='{1}'; ", logTable, System.DateTime.Now.AddHours(-1.5).ToString("yyyy-MM-dd HH:mm:ss"));

            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Downloads POS_Customer page by page after a server-side count. Each page is saved in its
        /// own transaction.
        /// </summary>
        public bool DownloadByCust(string StoreId, string LastDownDate, bool IsInitData, string ParentStoreId, string StoreSysCode)
        {
            bool isSucc = false;
            string strWhere = string.Empty;
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }

            // The count uses the same IsInitData and LastDownDate conditions as the pages.
            int nCount = GetYunDataByCount(StoreId, LastDownDate, IsInitData, "POS_Customer");
            // A count of zero returns success without any request.
            if (nCount == 0)
            {
                isSucc = true;
                return isSucc;
            }
            // Pages of 1000, with the page count rounded up: 2,350 customers give three pages at
            // offsets 0, 1000 and 2000. A single page is requested without LIMIT. A failed save
            // stops the loop, while a failed request is skipped and the next page is tried.
            int nSize = 1000;
            int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
            for (int i = 1; i <= number; i++)
            {
                DownloadFilter filterEntity = new DownloadFilter();
                List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
                DictionaryEntry table;
                //会员
                table = new DictionaryEntry();
                table.Key = "POS_Customer";
                if (i == 1 && i == number)
                {
                    table.Value = string.Format(" SELECT * FROM POS_Customer WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
                }
                else
                {

                    table.Value = string.Format(" SELECT * FROM POS_Customer WHERE  StoreId='{0}'  {3} limit {1} offset {2} ", StoreId, nSize, (i - 1) * nSize, strWhere);
                }

                lstTable.Add(table);
                filterEntity.tableNames = lstTable;
                ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
                if (rModel != null && rModel.IsSuccess)
                {
                    // A failed save ends the download with false, and the later pages are not
                    // requested.
                    isSucc = SaveYunData(rModel.Data);
                    if (!isSucc)
                    {
                        return isSucc;
                    }
                }
            }

            return isSucc;
        }

        /// <summary>
        /// Downloads POS_Item page by page. GetYunQtyByItem counts the matching rows on the server,
        /// then pages of 500 are fetched and each is saved in its own transaction.
        /// </summary>
        public bool DownloadByItem(string StoreId, string LastDownDate, bool IsInitData, string StoreSysCode)
        {
            bool result = false;
            // A zero count, including a failed count request, returns true with no page requested.
            int nCount = GetYunQtyByItem(StoreId, LastDownDate, IsInitData);
            if (nCount == 0)
            {
                result = true;
                return result;
            }
            string strWhere = string.Empty;
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }
            // Pages of 500: 1,234 items give three pages at offsets 0, 500 and 1000.
            int nSize = 500;
            int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
            for (int i = 1; i <= number; i++)
            {
                DownloadFilter filterEntity = new DownloadFilter();
                List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
                DictionaryEntry table;
                table = new DictionaryEntry();
                table.Key = "POS_Item";
                if (i == 1 && i == number)
                {
                    table.Value = string.Format(" SELECT * FROM POS_Item WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
                }
                else
                {

                    table.Value = string.Format(" SELECT * FROM POS_Item WHERE  StoreId='{0}'  {3} limit {1} offset {2} ", StoreId, nSize, (i - 1) * nSize, strWhere);
                }

                lstTable.Add(table);
                filterEntity.tableNames = lstTable;
                ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
                if (rModel != null && rModel.IsSuccess)
                {
                    // A failed save ends the download with false.
                    result = SaveYunData(rModel.Data);
                    if (!result)
                    {
                        return result;
                    }
                }
            }

            // For parking and fund stores, every item's SpuCode is cleared after the download.
            if (CommonParam.GetInstance().TradeType == TradeTypeEnum.parking ||CommonParam.GetInstance().TradeType == TradeTypeEnum.fund) {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Item set SpuCode='';");
            }

            return result;
        }

        /// <summary>
        /// 单机下载门店自编码商品，SV不处理
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="ids"></param>
        public bool DownloadByItemBarCode(string StoreId, out List<string> ids,string strLastDownDate="")
        {
            bool result = false;
            // ids stays null unless the save builds at least one update.
            ids = null;
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_Item";
            // Fetches only the fields needed to refresh price and validity, for items with a
            // 5-character code above zero, MeasureFlag Z or S, status 0 and not deleted.
            string vQueryItem = string.Format(" SELECT StoreId, id,RetailPrice, ValidityDays FROM POS_Item WHERE StoreId='{0}'  AND  LENGTH(itemcode) =5 and cast(ItemCode as SIGNED)>0 and MeasureFlag in('Z','S') and Status='0' and isdelete=0 ", StoreId);
            if (!string.IsNullOrEmpty(strLastDownDate))
            {
                vQueryItem += string.Format(" AND SysUpdateTime>='{0}' ", strLastDownDate);
            }
            table.Value = vQueryItem;
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            // One request for the matching items.
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // Updates those fields by id and returns the updated ids through ids.
                result = SaveUpdateElecYunData(rModel.Data, out ids);

            }

            return result;
        }



        /// <summary>
        /// Downloads POS_ItemShoppe in one request, with the delete and time conditions, and
        /// returns the save result.
        /// </summary>
        public bool DownloadByItemShoppe(string StoreId, string LastDownDate, bool IsInitData)
        {
            bool result = false;
            string strWhere = string.Empty;
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }
            string strSQL = string.Format(" SELECT * FROM POS_ItemShoppe WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "POS_ItemShoppe";
            table.Value = strSQL;
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                result = SaveYunData(rModel.Data);
            }

            return result;
        }

        /// <summary>
        /// Downloads pos_item_limitprom when LimitItemFlag is set, then trims old and deleted
        /// limits locally. Returns nothing.
        /// </summary>
        public void DownloadLimitItem(string StoreId, string LastDownDate, bool IsInitData)
        {
            // Does nothing unless LimitItemFlag is set.
            if (!CommonParam.GetInstance().LimitItemFlag) return;

            string strWhere = string.Empty;
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }
            string strSQL = string.Format(" SELECT * FROM pos_item_limitprom WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            DictionaryEntry table;
            table = new DictionaryEntry();
            table.Key = "pos_item_limitprom";
            table.Value = strSQL;
            lstTable.Add(table);
            filterEntity.tableNames = lstTable;
            ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
            if (rModel != null && rModel.IsSuccess)
            {
                // The save result is not checked.
                SaveYunData(rModel.Data);
            }

            //删除之前的过期记录
            string strSQLDel = string.Format(@"DELETE FROM pos_item_limitprom WHERE IsDelete=1;DELETE FROM pos_item_limitprom WHERE limitPromEndTime<'{0}';", System.DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss"));
            // Deletes soft-deleted limits and limits that ended before 00:00:00 thirty days ago;
            // on day D that means before D-30. This runs whether or not the download succeeded.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSQLDel);
        }

        /// <summary>
        /// Downloads the items of active promotions (status 1, ending today or later, ApplyRange
        /// starting with 0) that are listed for this store, plus the parent's all-store promotions.
        /// It counts first, then fetches pages of 1500.
        /// </summary>
        public bool DownloadByPromItem(string StoreId, string ParentStoreId, string LastDownDate)
        {
            bool isSucc = false;

            string strToday = System.DateTime.Now.ToString("yyyy-MM-dd");
            string strPromCategory = string.Format(" B.StoreId='{0}' ", StoreId);
            // With parent P, the store list becomes 'S','P' and the category condition becomes
            // B.StoreId in ('S','P').
            string strWhereStoreIds = string.Format("'{0}'", StoreId);
            string strWhereFormerStoreIds = "";
            if (!string.IsNullOrEmpty(ParentStoreId))
            {
                strPromCategory = string.Format(" B.StoreId in ('{0}','{1}') ", StoreId, ParentStoreId);
                strWhereStoreIds += string.Format(",'{0}'", ParentStoreId);
                // With a parent store, the parent's promotions for all stores ('all' suit-store)
                // are counted and fetched as well.
                strWhereFormerStoreIds = string.Format(" or(ifnull(b.suitStore, '') <> '' and ifnull(b.suitStore, '') = 'all' and b.StoreId = '{0}') ", ParentStoreId);
            }

            string prototab = @"  SELECT '{0}' as StoreId,COUNT(A.id) nCount FROM POS_PromItem A  INNER JOIN  POS_PromH B  ON A.PromId = B.Id   ";
            // The first column only labels the count row with this store id.
            string sqlCount = string.Format(prototab + "   WHERE  B.status=1  AND  {1}  and  B.PromEndDate>='{2}' and ifnull(B.ApplyRange, '0') LIKE '0%'  AND ((b.id in (SELECT promid FROM pos_promstore WHERE storeid in ({3}))) {4}) ", StoreId, strPromCategory, strToday, strWhereStoreIds, strWhereFormerStoreIds);
            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            // The count uses the same joins and conditions as the pages.
            int nCount = GetYunDataBySQL("POS_PromItem", sqlCount);
            if (nCount == 0)
            {
                isSucc = true;
            }
            // Pages of 1500. With a zero count no page is requested and true is returned;
            // otherwise the result is that of the last page.
            int nSize = 1500;
            int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
            for (int i = 1; i <= number; i++)
            {
                filterEntity = new DownloadFilter();
                lstTable = new List<DictionaryEntry>();
                DictionaryEntry table;
                //促销商品
                table = new DictionaryEntry();
                table.Key = "POS_PromItem";
                string promItemSelect = @"  SELECT A.* FROM POS_PromItem A  INNER JOIN  POS_PromH B ON A.PromId = B.Id   ";
                string sqlDownload = string.Format(promItemSelect + " WHERE  B.status=1 AND  {0}  and  B.PromEndDate>='{1}' and ifnull(B.ApplyRange, '0') LIKE '0%'  AND ((b.id in (SELECT promid FROM pos_promstore WHERE storeid in ({2}))) {3}) ", strPromCategory, strToday, strWhereStoreIds, strWhereFormerStoreIds);
                if (i == 1 && i == number)
                {
                    table.Value = sqlDownload;
                }
                else
                {
                    // Every page after a single-page case gets LIMIT and OFFSET, so page 2 starts
                    // at offset 1500.
                    table.Value = sqlDownload + string.Format(" limit {0} offset {1} ", nSize, (i - 1) * nSize);
                }

                lstTable.Add(table);
                filterEntity.tableNames = lstTable;
                ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
                if (rModel != null && rModel.IsSuccess)
                {
                    // Each page overwrites the result, so a failed save on an earlier page does
                    // not stop later pages.
                    isSucc = SaveYunData(rModel.Data);
                }
            }

            return isSucc;
        }


        /// <summary>
        /// 云版专用
        /// </summary>
        /// <param name="ParentStoreId"></param>
        /// <param name="LastDownDate"></param>
        /// <returns></returns>
        public bool DownloadByParentPromItem(string ParentStoreId, string LastDownDate)
        {
            bool isSucc = false;
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                // Only the parent's 'ALL' promotion items changed since LastDownDate.
                strWhere = string.Format(" AND A.SysUpdateTime>='{0}' ", LastDownDate);
            }


            string strToday = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Counts the parent's all-store promotion items that end today or later.
            string sqlCount = string.Format(@"   SELECT  A.StoreId,COUNT(A.StoreId) nCount  FROM POS_PromItem  A
  INNER JOIN  POS_PromH B ON A.PromId=B.Id AND A.StoreId=B.StoreId
   WHERE  A.StoreId='{0}' and ifnull(B.ApplyRange, '0') LIKE '0%'  and ifnull(b.suitStore,'')<>'' and b.suitStore='ALL' and  B.PromEndDate>='{1}' {2}", ParentStoreId, strToday, strWhere);

            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();

            // A zero count returns true, and the loop does not run.
            int nCount = GetYunDataBySQL("POS_PromItem", sqlCount);
            if (nCount == 0)
            {
                isSucc = true;
            }
            int nSize = 1500;
            int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
            for (int i = 1; i <= number; i++)
            {
                filterEntity = new DownloadFilter();
                lstTable = new List<DictionaryEntry>();
                DictionaryEntry table;
                //促销商品
                table = new DictionaryEntry();
                table.Key = "POS_PromItem";
                string sqlDownload = string.Format(@"   SELECT  A.*  FROM POS_PromItem  A
  INNER JOIN  POS_PromH B ON A.PromId=B.Id AND A.StoreId=B.StoreId
   WHERE  A.StoreId='{0}' and ifnull(B.ApplyRange, '0') LIKE '0%'  and ifnull(b.suitStore,'')<>'' and b.suitStore='ALL' and  B.PromEndDate>='{1}' {2}", ParentStoreId, strToday, strWhere);
                if (i == 1 && i == number)
                {
                    table.Value = sqlDownload;
                }
                else
                {
                    table.Value = string.Format(@"  SELECT  A.*  FROM POS_PromItem  A
  INNER JOIN  POS_PromH B ON A.PromId=B.Id AND A.StoreId=B.StoreId
   WHERE  A.StoreId='{0}' and ifnull(B.ApplyRange, '0') LIKE '0%'  and ifnull(b.suitStore,'')<>'' and b.suitStore='ALL' and  B.PromEndDate>='{1}' {2}  limit {3} offset {4}   ", ParentStoreId, strToday, strWhere, nSize, (i - 1) * nSize);
                }
                lstTable.Add(table);
                filterEntity.tableNames = lstTable;
                ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
                if (rModel != null && rModel.IsSuccess)
                {
                    // The last page decides the result.
                    isSucc = SaveYunData(rModel.Data);
                }
            }

            return isSucc;
        }

        /// <summary>
        /// Downloads POS_Stock in pages after a server-side count. On the local side, the delete by
        /// ItemId in SaveYunData keeps one row per item.
        /// </summary>
        public bool DownloadByStock(string StoreId, string LastDownDate)
        {
            bool isSucc = false;
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere = string.Format(" AND SysUpdateTime>='{0}' ", LastDownDate);
            }

            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();

            // Stock ignores IsDelete; only the time filter applies.
            int nCount = GetYunDataByCount(StoreId, LastDownDate, false, "POS_Stock");
            if (nCount == 0)
            {
                isSucc = true;
            }
            // Pages of 1000 stock rows; a failed save stops the loop.
            int nSize = 1000;
            int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
            for (int i = 1; i <= number; i++)
            {
                filterEntity = new DownloadFilter();
                lstTable = new List<DictionaryEntry>();
                DictionaryEntry table;
                //载库存表POS_Stock
                table = new DictionaryEntry();
                table.Key = "POS_Stock";
                if (i == 1 && i == number)
                {
                    table.Value = string.Format(" SELECT * FROM POS_Stock WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
                }
                else
                {
                    table.Value = string.Format(" SELECT * FROM POS_Stock WHERE  StoreId='{0}'  {3} limit {1} offset {2} ", StoreId, nSize, (i - 1) * nSize, strWhere);
                }

                lstTable.Add(table);
                filterEntity.tableNames = lstTable;
                ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
                if (rModel != null && rModel.IsSuccess)
                {
                    isSucc = SaveYunData(rModel.Data);
                    if (!isSucc)
                    {
                        return isSucc;
                    }
                }
            }

            return isSucc;
        }

        /// <summary>
        /// 会员积分余额从云端下载到本地使用
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="LastDownDate"></param>
        /// <param name="IsInitData"></param>
        /// <param name="ParentStoreId"></param>
        /// <param name="StoreSysCode"></param>
        /// <returns></returns>
        public bool DownloadByCustPoint(string StoreId, string LastDownDate, bool IsInitData, string ParentStoreId, string StoreSysCode)
        {
            bool isSucc = false;
            string strWhere = string.Empty;
            if (IsInitData)
            {
                strWhere = " AND  IsDelete=0  ";
            }

            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere += string.Format(" AND SysUpdateTime>='{0}'  ", LastDownDate);
            }
            int nSize = 1000;
            int nCount = GetYunDataByCount(StoreId, LastDownDate, IsInitData, "POS_CustPointBalance");
            // Nothing is requested when the count is 0.
            if (nCount > 0)
            {
                int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
                for (int i = 1; i <= number; i++)
                {
                    DownloadFilter filterEntity1 = new DownloadFilter();
                    List<DictionaryEntry> lstTable1 = new List<DictionaryEntry>();
                    DictionaryEntry table1;
                    //会员积分
                    table1 = new DictionaryEntry();
                    table1.Key = "POS_CustPointBalance";
                    if (i == 1 && i == number)
                    {
                        table1.Value = string.Format(" SELECT * FROM POS_CustPointBalance WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
                    }
                    else
                    {

                        table1.Value = string.Format(" SELECT * FROM POS_CustPointBalance WHERE  StoreId='{0}'  {3} limit {1} offset {2} ", StoreId, nSize, (i - 1) * nSize, strWhere);
                    }

                    lstTable1.Add(table1);
                    filterEntity1.tableNames = lstTable1;
                    ResultModel<string> rModel1 = HttpPostBLL.DownloadBatchData(filterEntity1);
                    if (rModel1 != null && rModel1.IsSuccess)
                    {
                        // Unlike the other paged downloads, a failed save does not stop the loop,
                        // and the last page decides the result.
                        isSucc = SaveYunData(rModel1.Data);
                    }
                }
            }

            return isSucc;
        }

        /// <summary>
        /// Downloads POS_ItemSpu in pages of 200 after a server-side count taken with IsInitData
        /// false.
        /// </summary>
        public bool DownloadByItemSpu(string StoreId, string LastDownDate, bool IsInitData)
        {
            bool isSucc = false;
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(LastDownDate))
            {
                strWhere = string.Format(" AND SysUpdateTime>='{0}' ", LastDownDate);
            }


            if (IsInitData)
            {
                strWhere += " AND IsDelete=0  ";
            }

            DownloadFilter filterEntity = new DownloadFilter();
            List<DictionaryEntry> lstTable = new List<DictionaryEntry>();
            int nCount = GetYunDataByCount(StoreId, LastDownDate, false, "POS_ItemSpu");
            if (nCount == 0)
            {
                isSucc = true;
            }
            // Pages of 200 SPU rows; a failed save stops the loop.
            int nSize = 200;
            int number = (int)Math.Ceiling(nCount * 1.00 / nSize);
            for (int i = 1; i <= number; i++)
            {
                filterEntity = new DownloadFilter();
                lstTable = new List<DictionaryEntry>();
                DictionaryEntry table;
                table = new DictionaryEntry();
                table.Key = "POS_ItemSpu";
                if (i == 1 && i == number)
                {
                    table.Value = string.Format(" SELECT * FROM POS_ItemSpu WHERE StoreId='{0}'  {1} ", StoreId, strWhere);
                }
                else
                {
                    table.Value = string.Format(" SELECT * FROM POS_ItemSpu WHERE  StoreId='{0}'  {3} limit {1} offset {2} ", StoreId, nSize, (i - 1) * nSize, strWhere);
                }

                lstTable.Add(table);
                filterEntity.tableNames = lstTable;
                ResultModel<string> rModel = HttpPostBLL.DownloadBatchData(filterEntity);
                if (rModel != null && rModel.IsSuccess)
                {
                    isSucc = SaveYunData(rModel.Data);
                    if (!isSucc)
                    {
                        return isSucc;
                    }
                }
            }

            return isSucc;
        }

        #region 保存更新下载数据
        /// <summary>
        /// 保存下载数据
        /// </summary>
        /// <param name="strJsonData"></param>
        /// <returns></returns>
        private bool SaveUpdateElecYunData(string strJsonData, out List<string> ids)
        {
            bool isSucc = false;
            ids = null;
            // JObject.Parse throws on a malformed body, and the exception goes to the caller.
            JObject objRE = JObject.Parse(strJsonData);
            if (objRE["code"] == null || objRE["code"].ToString() != "0")
            {
                return isSucc;
            }
            else
            {
                if (objRE["data"] != null)
                {
                    string strTable = objRE["data"].ToString();
                    string strCode = objRE["code"].ToString();
                    List<string> updatedIds = new List<string>();
                    List<DBSQLCommand> comms = new List<DBSQLCommand>();
                    string strTableName = string.Empty;
                    foreach (JToken item in objRE["data"].Children())
                    {
                        // tableName is read, but every update targets POS_Item.
                        strTableName = item["tableName"].ToString();
                        if (!string.IsNullOrEmpty(item["list"].ToString()))
                        {
                            //遍历行生成更新语句
                            foreach (JToken itemColumn in item["list"].Children())
                            {
                                // The same statement text serves every row; the parameters carry
                                // the values.
                                StringBuilder strBuilder = new StringBuilder("UPDATE POS_Item SET  RetailPrice=@RetailPrice,ValidityDays=@ValidityDays WHERE id=@id; ");
                                List<SQLiteParameter> lstParams = new List<SQLiteParameter>();
                                // JObject lookups are case-sensitive, so the response must use the
                                // lower-case field names retailprice, id and validitydays. A price
                                // or validity field under any other casing reads as missing and is
                                // written as NULL.
                                if (itemColumn["retailprice"] != null)
                                {
                                    lstParams.Add(new SQLiteParameter("@RetailPrice", itemColumn["retailprice"].ToString()));
                                }
                                else
                                {
                                    lstParams.Add(new SQLiteParameter("@RetailPrice", DBNull.Value));
                                }

                                // Rows without an id are skipped.
                                if (itemColumn["id"] != null)
                                {
                                    lstParams.Add(new SQLiteParameter("@id", itemColumn["id"].ToString()));
                                    updatedIds.Add(itemColumn["id"].ToString());
                                    if (itemColumn["validitydays"] != null)
                                    {
                                        lstParams.Add(new SQLiteParameter("@validitydays", itemColumn["validitydays"].ToString()));
                                    }
                                    else
                                    {
                                        lstParams.Add(new SQLiteParameter("@validitydays", DBNull.Value));
                                    }
                                    DBSQLCommand comm = new DBSQLCommand();
                                    comm.Sql = strBuilder.ToString();
                                    comm.Parameters = lstParams.ToArray();
                                    comms.Add(comm);
                                }
                            }
                        }

                    }
                    if (comms.Count > 0)
                    {
                        // ids is set only when at least one update was built; otherwise it stays
                        // null even though true is returned.
                        ids = updatedIds;
                        // All price and validity updates run in one transaction.
                        isSucc = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comms);
                    }
                    else
                    {
                        isSucc = true;
                    }
                }
            }
            return isSucc;
        }

        #endregion

        #endregion

        #endregion

    }
}
