/*
 * Runs the background takeaway-order and cloud-sync jobs of the download class. Timer handlers
 * check the settings and start background threads. These threads poll the server for unconfirmed
 * takeaway orders, auto-receive and print waiting orders, pull order JSON from OSS, and download
 * incremental base data. Jobs coordinate through the busy flags DownWMOrder and DowningYunData,
 * the known-order list G_lstWMOrder and SysConfig's lstReceiptOrderPrint, while per-job locks make
 * overlapping ticks run one after another. CreatePollingTimer and CreateDownCloudPollingTimer
 * start the 45-second order poll and the 600-second data poll, and CloseScoket closes the
 * websocket and stops both timers.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage;
using DrasaRia.SysManageUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using WebSocketSharp;
using Google.Protobuf;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 通用下载类
    /// </summary>
    public partial class CommonDataDown
    {
        #region  定时器 外卖

        // 获取外卖参数 on websocket login (background thread): delivery methods, auto arrival, delivery contact.
        private void GetWaimaiParam()
        {
            // Every failure (null result, unsuccessful call, empty data, exception) is only
            // logged, so SysConfig keeps whatever takeaway parameters it already held.
            try
            {
                // The store Id and the fixed "CSY" argument select the parameter set returned by
                // the server.
                ResultModel<ResultParamData> rm = WMCommonlBLL.getInstance().GetWaimaiParam(SysConfig.GetInstance().G_StoreInfo.Id, "CSY");
                if (rm == null || !rm.IsSuccess || rm.Data == null || string.IsNullOrEmpty(rm.Data.data))
                {
                    // A null result has no error message, so only the fixed prefix is logged.
                    TLog.Log.SaveLogByError("Websocket登录获取外卖参数失败:" + (rm == null ? "" : rm.ErrorMessage));
                    return;
                }
                SetWaimaiParam(rm.Data.data);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("Websocket登录获取外卖参数失败:" + ex.Message);
            }
        }

        // 外卖参数 JSON: delivery methods, auto arrival and the delivery contact (a JSON string inside it) into SysConfig.
        internal static void SetWaimaiParam(string data)
        {
            // The parsed object replaces lstWaimaiLogisticsType even when parsing gives null.
            // SetWaimaiBeiHuoReceipt later checks this field and skips printing when it is null.
            WaimaiLogisticsTypeList lstType = new JsonFile<WaimaiLogisticsTypeList>().GetInstanceByStr(data);
            SysConfig.GetInstance().lstWaimaiLogisticsType = lstType;
            if (lstType != null && lstType.posWaimaiShop != null)
            {
                // isAutoArrival and the delivery contact are only updated when the JSON contains
                // posWaimaiShop; otherwise their previous values stay.
                SysConfig.GetInstance().isAutoArrival = lstType.posWaimaiShop.isAutoArrival;
                // deliveryPerson is itself a JSON string inside the parameter JSON, so it is
                // parsed a second time. If that parse gives null, deliveryName and deliveryPhone
                // keep their previous values.
                WaimaiDeliveryPerson person = new JsonFile<WaimaiDeliveryPerson>().GetInstanceByStr(lstType.posWaimaiShop.deliveryPerson);
                if (person != null)
                {
                    SysConfig.GetInstance().deliveryName = person.deliveryName;
                    SysConfig.GetInstance().deliveryPhone = person.deliveryPhone;
                }
            }
        }



        /// <summary>
        /// 打印外卖单记录定时器
        /// </summary>
        private void Timer_TimeDJDPrint_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Printing starts only when automatic receipt is "1" and WMAPILX is "1"; either value
            // being anything else makes the tick do nothing.
            if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
            {
                if (APICommonData.WMAPILX == "1")
                {
                    // Each tick gets a new background thread, so the tick returns at once and the
                    // thread does not keep the process alive at exit.
                    new Thread(DJDWMPrint) { IsBackground = true }.Start();
                }
            }
        }


        /// <summary>
        /// 打印备货记录定时器
        /// </summary>
        private void Timer_TimeBuPrint_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
            {
                // Like the other print timers, this only works when automatic receipt is "1", and
                // each tick starts a separate background thread.
                new Thread(SetWMPrint) { IsBackground = true }.Start();
            }
        }


        /// <summary>
        /// 收银机模拟bosspro_mini从oss下载订单数据并打印的定时器
        /// </summary>
        private void Timer_TimeBuPrintOss_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
            {
                // Overlapping ticks can start several of these threads. The lock inside
                // WMJsonDownOss makes them run one after another.
                new Thread(WMJsonDownOss) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// 从oss下载本门店的外卖订单json（waimai/门店Id/*.json），未打印过的写入打印记录并打印
        /// </summary>
        private void WMJsonDownOss()
        {
            // The whole listing, download and print loop runs under lockDJDWMPrint, so a slow OSS
            // listing holds back the next tick's thread until it finishes.
            lock (lockDJDWMPrint)
            {
                try
                {
                    var oss = SysConfig.GetInstance().G_OSSConfig;
                    // Nothing is listed without OSS settings or when the store system code is
                    // missing.
                    if (oss == null || SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        return;
                    }
                    Aliyun.OSS.OssClient client = new Aliyun.OSS.OssClient(oss.Endpoint, oss.AccessKeyId, oss.AccessKeySecret);
                    // The prefix limits the listing to this store's folder; for store Id "1001"
                    // only keys starting with "waimai/1001/" are returned.
                    Aliyun.OSS.ListObjectsRequest request = new Aliyun.OSS.ListObjectsRequest(oss.Bucketname) { Prefix = "waimai/" + SysConfig.GetInstance().G_StoreInfo.Id + "/" };
                    foreach (Aliyun.OSS.OssObjectSummary summary in client.ListObjects(request).ObjectSummaries)
                    {
                        // Keys not ending in ".json" are ignored, so other files in the folder are
                        // never downloaded.
                        if (!summary.Key.EndsWith(".json"))
                        {
                            continue;
                        }
                        string json;
                        // The object body is read fully as UTF-8 text, and both the OSS object and
                        // the reader are disposed before parsing.
                        using (Aliyun.OSS.OssObject ossObject = client.GetObject(new Aliyun.OSS.GetObjectRequest(oss.Bucketname, summary.Key)))
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(ossObject.Content, System.Text.Encoding.UTF8))
                        {
                            json = reader.ReadToEnd();
                        }
                        WaimaiMaster waimai = new JsonFile<WaimaiMaster>().GetInstanceByStr(json);
                        // Orders that fail to parse, or whose orderId is already in
                        // lstReceiptOrderPrint, are skipped. SetAutomaticReceiptMain uses the same
                        // in-memory list, so an order handled by either path is not printed again
                        // here.
                        if (waimai == null || SysConfig.GetInstance().lstReceiptOrderPrint.Contains(waimai.orderId))
                        {
                            continue;
                        }
                        // InsertWMPrint is called with 3, and the order prints only when it
                        // returns true. The orderId is recorded either way, so a failed insert is
                        // not tried again on later ticks.
                        if (InsertWMPrint(waimai, 3))
                        {
                            CommonBasePrint.PrintWMSales(waimai, "1");
                        }
                        SysConfig.GetInstance().lstReceiptOrderPrint.Add(waimai.orderId);
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop for this tick. Objects not yet reached were not
                    // recorded, so the next tick processes them.
                    TLog.Log.SaveLogByError("oss下载外卖订单打印出错:" + ex.Message);
                }
            }
        }



        /// <summary>
        /// 播放消息语音
        /// </summary>
        private void Timer_TimeItemMessage_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Works only when the main form exists and websocket message entries are queued.
            // Entries are removed as the voice prompt plays.
            if ((null != frmXxMain) && (null != lstTimeItemwebSocket) && lstTimeItemwebSocket.Count > 0)
            {
                for (int i = 0; i < lstTimeItemwebSocket.Count; i++)
                {
                    if (frmXxMain.InvokeRequired)
                    {
                        // Invoke runs Voice on frmXxMain's UI thread and blocks the timer thread
                        // until it finishes.
                        frmXxMain.Invoke(new TakeOutEventHandler(Voice));
                    }
                    else
                    {
                        Voice();
                    }
                    lstTimeItemwebSocket.RemoveAt(i);
                }
            }
        }


        #endregion

        #region  定时器 更新云端基础数据

        /// <summary>
        /// 接收云端更新的数据
        /// </summary>
        public void ReceiveCloudData()
        {
            // The guards run in this order: updates disabled in settings, store without cloud
            // data, a download already running, or a full download in progress. Any of them
            // returns without touching LastDownDateTime.
            if (SysConfig.GetInstance().SysINIData.CloseWebSocketUpdateData)
            {
                TLog.Log.SaveLogByBusiness("开启了'关闭云端实时更新数据'设置,不更新本地数据!");
                return;
            }
            string msg = string.Empty;
            string strLastDownDateTime = string.Empty;
            if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                return;
            }

            // DowningYunData is checked before the lock and set inside it. The finally block
            // clears it, so a failed run never leaves it stuck.
            if (DowningYunData)
            {
                return;
            }
            if (CommonParam.GetInstance().YunDownloadDataStatus)
            {
                return;
            }

            // The time is taken before downloading and only becomes the new LastDownDateTime on
            // full success. Changes made on the server during the download therefore fall inside
            // the next sync window.
            long currentTimeSpan = Utils.ConvertDataTimeToLong(DateTime.Now);
            ResultInfoData result = new ResultInfoData()
            {
                code = "0",
                msg = "",
                data = currentTimeSpan,
                timeSpan = currentTimeSpan
            };
            lock (lockDownDataObj)
            {
                try
                {
                    if (SysConfig.GetInstance().NetWorkState)
                    {
                        DowningYunData = true;
                        if (string.IsNullOrEmpty(SysConfig.GetInstance().LastDownDateTime))
                        {
                            // When the in-memory value is empty, it is loaded once from the POS
                            // section of the INI file.
                            SysConfig.GetInstance().LastDownDateTime = INIFile.GetInstance().IniReadValue("POS", INIType.LastDownDateTime.ToString());
                        }
                        strLastDownDateTime = SysConfig.GetInstance().LastDownDateTime;
                        string lastUpdateTime = "";
                        // A stored value that parses is rewritten as "yyyy-MM-dd HH:mm:ss". An
                        // empty or unparseable value falls back to the current time, so only
                        // changes from now on are requested.
                        if (!string.IsNullOrEmpty(strLastDownDateTime))
                        {
                            DateTime dt;
                            if (DateTime.TryParse(strLastDownDateTime, out dt))
                            {
                                lastUpdateTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                lastUpdateTime = Utils.CurrentDateTimeToString;
                            }
                        }
                        else
                        {
                            lastUpdateTime = Utils.CurrentDateTimeToString;
                        }

                        strLastDownDateTime = lastUpdateTime;

                        TLog.Log.SaveLogByYunMsg(string.Format("yun msg:同步查询:{0}", lastUpdateTime));
                        // Only a DownJzImg value of exactly 1 turns on that image download; any
                        // other number turns it off.
                        bool downJzImg = SysConfig.GetInstance().G_uiConfig.DownJzImg == 1;
                        bool uiShowItemImage = SysConfig.GetInstance().G_uiConfig.UIShowItemImage;
                        //单机版则不存在图片的下载
                        if (SysConfig.PosType == PosTypes.SignalMachine)
                        {
                            uiShowItemImage = false;
                        }
                        //根据门店获取子集门店下载的数据,父级门店单下载无门店信息的分类菜品,子门店则下载父类门店分类菜品,关联门店菜品信息
                        string parentId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
                        // For StoreType "2" the store's own Id is passed as parentId. Otherwise
                        // ParentId is used, or "" when it is null.
                        if (SysConfig.GetInstance().G_StoreInfo.StoreType is "2")
                        {
                            parentId = SysConfig.GetInstance().G_StoreInfo.Id;
                        }


                        // lastUpdateTime is passed twice. The result is a list of steps, each with
                        // a SortNo and an IsExecute flag, which the code below checks.
                        var data = DataSwap.GetInstance().DownloadAllDataByLink(
                            SysConfig.GetInstance().G_StoreInfo.Id,
                            lastUpdateTime,
                            false,
                            parentId,
                            SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                            SysConfig.GetInstance().G_StoreInfo.TradeType,
                            lastUpdateTime,
                            uiShowItemImage,
                            downJzImg,
                            true,
                            SysConfig.GetInstance().SysINIData.WebsocketDownItem);
                        /*在所有步骤都执行完成后,修改最后一次下载时间.*/
                        if (data != null && data.Count > 0 && data.FindAll(p => !p.IsExecute).Count == 0)
                        {
                            // Converts the timestamp captured before the download into the text
                            // stored as LastDownDateTime.
                            string newUpdateTime = Utils.ConvertLongToDateTimeString(result.data);

                            if (!string.IsNullOrEmpty(newUpdateTime))
                            {
                                IsDownCatOrItem = true;
                                msg = "同步数据成功";
                                SysConfig.GetInstance().LastDownDateTime = newUpdateTime;
                                //更新内存中的缓存
                                CommonCache.RefreshParamCache(SysConfig.GetInstance().G_LoginStaff.StaffCode);
                                TLog.Log.SaveLogByYunMsg(string.Format("yun msg:{0},同步更新时间:{1}", msg, newUpdateTime));
                            }
                        }
                        else
                        {
                            // Even on overall failure, the cache is refreshed when the step with
                            // SortNo 5 ran successfully.
                            if (data.FindAll(p => p.SortNo == 5 && p.IsExecute).FirstOrDefault() != null)
                            {
                                CommonCache.RefreshParamCache(SysConfig.GetInstance().G_LoginStaff.StaffCode);
                            }

                            string msgStr = "同步数据失败";
                            var dataResult = data.FindAll(p => !p.IsExecute);
                            if (dataResult != null && dataResult.Count > 0)
                            {
                                // The first unexecuted step in list order is the one reported in
                                // the log.
                                var firstData = dataResult[0];
                                msgStr = string.Format("同步数据第{0}步失败.", firstData.SortNo);
                            }
                            // IsDownCatOrItem is set on both the success and the failure path.
                            IsDownCatOrItem = true;
                            msg = msgStr;
                            TLog.Log.SaveLogByYunMsg(string.Format("yun msg:{0}", msgStr));
                        }
                    }
                    else
                    {
                        // When NetWorkState is false, nothing is downloaded and only the message
                        // is logged.
                        msg = "网络访问延时严重,请稍后再试";
                        TLog.Log.SaveLogByYunMsg(string.Format("yun msg:{0}", msg));
                    }

                    TLog.Log.SaveLogByYunMsg(string.Format("yun msg:{0}.", "complete"));
                }
                catch
                {
                }
                finally
                {
                    // Clearing the flag here lets the next timer tick start a new sync after
                    // success, failure or exception alike.
                    DowningYunData = false;
                }
            }
        }

        /// <summary>
        /// 自动更新线上数据
        /// </summary>
        private void AutoDownCloudData()
        {
            // The work moves to the thread pool. Timers_DownCloudData_Elapsed already calls this
            // from its own background thread.
            Task.Run(() => { ReceiveCloudData(); });
        }
        #endregion

        private void Voice()
        {
            // For POSType "M", only the first non-null form in the order frmMain, frmXxMain,
            // frmFreshMain, frmMsMain plays the sound. "T" uses frmGridMain, and other types stay
            // silent.
            if (SysConfig.POSType == "M")
            {
                if (frmMain != null)
                {
                    frmMain.Voice();
                }
                else if (frmXxMain != null)
                {
                    frmXxMain.Voice();
                }
                else if (frmFreshMain != null)
                {
                    frmFreshMain.FreshVoice();
                }
                else if (frmMsMain != null)
                {
                    frmMsMain.MsVoice();
                }
            }
            else if (SysConfig.POSType == "T")
            {
                if (frmGridMain != null)
                {
                    frmGridMain.Voice();
                }
            }
        }



        /// <summary>
        /// 获取待接单列表
        /// </summary>
        public void GetWMOrderList()
        {
            bool isNoteWMVoice = false;
            // DownWMOrder marks a poll in progress. A second call returns immediately, and the
            // finally block resets the flag.
            if (DownWMOrder)
            {
                return;
            }
            TLog.Log.SaveLogBySocket("开始轮询下载外卖数据.");
            try
            {
                DownWMOrder = true;
                List<string> lst = new List<string>();
                ResultModel<string> rmStr = new ResultModel<string>();
                ResultModel<ResultComDataState> rmState = new ResultModel<ResultComDataState>();
                string api = APICommonData.GetInstance().HttpURLWaiMai;
                // Without a base URL the poll logs and stops; the flag is cleared here and again
                // in finally.
                if (string.IsNullOrEmpty(api))
                {
                    rmState.IsSuccess = false;
                    rmState.ErrorMessage = "请求url为空.";
                    TLog.Log.SaveLogBySocket("实时读取外卖数据:请求url为空");
                    DownWMOrder = false;
                    return;
                }
                // Fetches the IDs of orders not yet confirmed, sending the stored authorization
                // value with the request.
                rmStr = InvokingAPI.HttpGet(string.Format("{0}/waimai/posWaimaiOrder/getNotConfirmOrder", api), APICommonData.GetInstance().ReqestAuthorization);

                rmState.IsSuccess = rmStr.IsSuccess;
                if (rmStr != null && rmStr.IsSuccess)
                {
                    if (WriteSocketLog)
                    {
                        TLog.Log.SaveLogBySocket("实时读取外卖数据:" + rmStr.Data);
                    }
                    ResultComDataState jsonObjResultModel = null;
                    if (rmStr.Data != null)
                    {
                        // The response is a JSON envelope whose "data" holds the order ID array.
                        // GetResultComDataState turns it into text to parse.
                        Newtonsoft.Json.Linq.JObject jsonObj = Newtonsoft.Json.Linq.JObject.Parse(rmStr.Data);
                        if (jsonObj != null)
                        {
                            jsonObjResultModel = GetResultComDataState(jsonObj);
                        }
                        if (jsonObjResultModel != null && !string.IsNullOrEmpty(jsonObjResultModel.data))
                        {
                            //解析成json对象
                            var jsonFile = new JsonFile<List<string>>();
                            // For example, data text ["A","B"] gives a list of two order IDs.
                            lst = jsonFile.GetInstanceByStr(jsonObjResultModel.data).ToList();
                            if (lst != null)
                            {
                                // Except keeps only IDs not already in G_lstWMOrder, with
                                // duplicates removed. If A is known and the server sends [A, B],
                                // only B is added and the voice flag is set.
                                var data = lst.Except(G_lstWMOrder).ToList();
                                if (data.Count > 0)
                                {
                                    foreach (string str in data)
                                    {
                                        AddWMOrder(str);
                                    }
                                    isNoteWMVoice = true;
                                }
                                /*如果启动外卖提示则更改提示数*/
                                if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                                {
                                    // wmCount becomes the total number of pending orders, not just
                                    // the new ones, and is clamped below at 0.
                                    SysConfig.GetInstance().wmCount = lst.Count;
                                }
                                if (SysConfig.GetInstance().wmCount < 0)
                                {
                                    SysConfig.GetInstance().wmCount = 0;
                                }
                                if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                                {
                                    // Each successful poll with data starts an automatic receipt
                                    // run. Its lock and the printed-order list prevent receiving
                                    // the same order twice.
                                    new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("下载外卖订单出错:{0}", ex.Message));
            }
            finally
            {
                // The flag is cleared before the sound plays, so the next poll can start while the
                // voice is still playing.
                DownWMOrder = false;
            }
            /*有新单且开启读取外卖消息时则发出声音*/
            if (isNoteWMVoice && SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
            {
                if (SysConfig.POSType == "M")
                {
                    if (frmMain != null)
                    {
                        if (frmMain.InvokeRequired)
                        {
                            frmMain.Invoke(new TakeOutEventHandler(Voice));
                        }
                        else
                        {
                            SysConfig.GetInstance().wmVopath = Utils.GetFilePath("icon/Audio/apple.mp3");
                            Voice();
                        }
                    }
                }
                else if (SysConfig.POSType == "T")
                {
                    if (frmGridMain != null)
                    {
                        if (frmGridMain.InvokeRequired)
                        {
                            frmGridMain.Invoke(new TakeOutEventHandler(Voice));
                        }
                        else
                        {
                            Voice();
                        }
                    }
                }
            }
            TLog.Log.SaveLogBySocket("结束轮询下载外卖数据.");
        }
        private ResultComDataState GetResultComDataState(Newtonsoft.Json.Linq.JObject jsonObj)
        {
            // "data" and "code" are copied only when the envelope has a "data" property. Otherwise
            // data stays null and the caller parses nothing.
            ResultComDataState jsonObjResultModel = new ResultComDataState();

            if (jsonObj.Property("data") != null)
            {
                // Converting the token to text gives JSON text whether "data" is an array or a
                // string; surrounding whitespace is trimmed.
                jsonObjResultModel.data = string.Concat(jsonObj["data"]).Trim().ToString();
                jsonObjResultModel.code = string.Concat(jsonObj["code"]).ToString();
            }

            return jsonObjResultModel;
        }

        private void Timers_WM_Elapsed(object sender, ElapsedEventArgs e)
        {
            //如果门店传值错误则不再调用
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                return;
            }
            /*判断是否存在配置keys中的ReceiveWMOrder并且存在值且为1*/
            if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
            {
                // Checking the flag here avoids starting a thread that GetWMOrderList would end at
                // once anyway.
                if (DownWMOrder)
                {
                    return;
                }
                TLog.Log.SaveLogBySocket("读取外卖数据");
                new Thread(GetWMOrderList) { IsBackground = true }.Start();
            }
        }
        private void CreatePollingTimer()
        {
            TLog.Log.SaveLogBySocket("启动外卖轮询补偿机制.");
            // 45 seconds becomes an Interval of 45000 ms. A System.Timers.Timer repeats by default
            // and raises Elapsed on a thread-pool thread.
            int pollInterval = 45; // 轮询间隔，单位秒
            Timer_WMPolling = new System.Timers.Timer();
            Timer_WMPolling.Interval = pollInterval * 1000;
            Timer_WMPolling.Elapsed += Timers_WM_Elapsed;
            Timer_WMPolling.Enabled = true;
        }

        private void Timers_DownCloudData_Elapsed(object sender, ElapsedEventArgs e)
        {
            // These checks repeat ReceiveCloudData's early returns, so no thread is started for a
            // run that would do nothing.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                return;
            }
            if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                return;
            }
            if (DowningYunData)
            {
                return;
            }
            if (CommonParam.GetInstance().YunDownloadDataStatus)
            {
                return;
            }
            TLog.Log.SaveLogBySocket("定时下载云端基础数据,开启.");
            // The thread calls AutoDownCloudData, which hands the sync to Task.Run.
            new Thread(AutoDownCloudData) { IsBackground = true }.Start();
        }
        private void CreateDownCloudPollingTimer()
        {
            // The data poll timer is only created for stores using cloud data.
            if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                return;
            }
            TLog.Log.SaveLogBySocket("启动基础数据轮询补偿机制.");
            // 600 seconds, or 10 minutes, becomes 600000 ms between data syncs.
            int pollInterval = 600; // 轮询间隔，单位秒
            Timer_DownPolling = new System.Timers.Timer();
            Timer_DownPolling.Interval = pollInterval * 1000;
            Timer_DownPolling.Elapsed += Timers_DownCloudData_Elapsed;
            Timer_DownPolling.Enabled = true;
        }

        /// <summary>
        /// 添加外卖下载的单据订单号
        /// </summary>
        private void AddWMOrder(string strOrderId)
        {
            // lockWMOrder makes additions to the shared known-order list happen one at a time.
            lock (lockWMOrder)
            {
                G_lstWMOrder.Add(strOrderId);
            }
        }


        /// <summary>
        /// 断开websocket
        /// </summary>
        public void CloseScoket()
        {

            if (wsSocket != null)
            {
                TLog.Log.SaveLogBySocket("退出收银，关闭websocket。");
                // The OnClose handler is removed before closing, so this intentional close does
                // not trigger it.
                wsSocket.OnClose -= WsSocket_OnClose;
                wsSocket.Close(CloseStatusCode.Normal, "退出收银，关闭websocket。");
                wsSocket = null;
            }
            if (Timer_WMPolling != null)
            {
                TLog.Log.SaveLogBySocket("退出收银，关闭外卖轮询补偿下载云端数据。");
                // Both timers are stopped and disposed, so no further poll ticks are raised.
                Timer_WMPolling.Stop();
                Timer_WMPolling.Close();
                Timer_WMPolling.Dispose();
            }
            if (Timer_DownPolling != null)
            {
                TLog.Log.SaveLogBySocket("退出收银，关闭基础数据轮询补偿下载云端数据。");
                Timer_DownPolling.Stop();
                Timer_DownPolling.Close();
                Timer_DownPolling.Dispose();
            }
        }


        #region 云端日志功能

        /// <summary>
        /// 自动上传日志文件
        /// </summary>
        private void AutoUploadLogFile()
        {
            // The startup folder and POSId are passed to the upload; nothing happens when OSS
            // settings are missing.
            string strFilePath = Application.StartupPath;
            if (SysConfig.GetInstance().G_OSSConfig != null)
            {
                CloudLog.UploadLogFileToCloud(strFilePath, SysConfig.GetInstance().G_OSSConfig, SysConfig.POSId);
                TLog.Log.SaveLogByBusiness("命令发送上传日志文件");
            }
        }
        /// <summary>
        /// 自动上传DB文件
        /// </summary>
        private void AutoUploadDBFile()
        {
            string strFilePath = Application.StartupPath;
            if (SysConfig.GetInstance().G_OSSConfig != null)
            {
                CloudLog.UploadDBFileToCloud(strFilePath, SysConfig.GetInstance().G_OSSConfig, SysConfig.POSId);
                TLog.Log.SaveLogByBusiness("命令发送上传DB文件");
            }
        }

        #endregion

        #region 外卖退货打印厨打和标签

        private void SetAutoReturnMain()
        {
            try
            {
                // Looks up ReturnOrderId among today's records and prints it, with every detail
                // line marked for return printing. The lock makes concurrent calls run one after
                // another.
                lock (lockWMAutoReturn)
                {
                    ResultModel<ResultComData> resultModel = new ResultModel<ResultComData>();

                    //需要注意一下，目前前端使用T+8,Api接口无时区概念
                    long srartTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00"));//当天开始时间戳
                    // The window runs from 00:00:00 to 23:59:59 of the current local date, with
                    // both ends converted by Utils.ConvertDataTimeToLong.
                    long endTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59"));//当前结束时间戳

                    // The query asks for page 1 with one record, uses ReturnOrderId as the search
                    // text, isShouYin "true" and searchTimeType "c", and leaves the other filters
                    // empty.
                    string urlPara = string.Format(@"storeId={0}&page={1}&limit={2}&waimaiType={3}&countType={4}&refundStatus={5}&startDate={6}&endDate={7}&fuzzySearch={8}&isPaid={9}&isShouYin={10}&searchTimeType={11}", 
                        SysConfig.GetInstance().G_StoreInfo.Id,
                        1,
                        1,
                        "",
                        "",
                        "",
                        srartTimeSpan,
                        endTimeSpan,
                        ReturnOrderId,
                        "",
                        "true",
                        "c"
                    );
                    resultModel = WMCommonlBLL.getInstance().GetWMList(urlPara);
                    if (resultModel == null)
                    {
                        // A null result shows a message box. ReturnOrderId is not cleared on this
                        // path or the unsuccessful path below.
                        DrasaRiaMessageBox.ShowMsg("退货打印厨打和标签-根据单号获取外卖数据失败:云端返回数据为空!");
                        return;
                    }
                    else if (!resultModel.IsSuccess)
                    {
                        // The error text is chosen in order: the server's msg, then ErrorMessage,
                        // then a fixed message.
                        if (resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
                        {
                            TLog.Log.SaveLogByError("退货打印厨打和标签-" + resultModel.Data.msg);
                        }
                        else if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError("退货打印厨打和标签-" + resultModel.ErrorMessage);
                        }
                        else
                        {
                            TLog.Log.SaveLogByError("退货打印厨打和标签-根据单号获取外卖数据失败");
                        }
                        return;
                    }
                    else if (resultModel.Data != null)
                    {
                        string retStr = resultModel.Data.records;
                        if (!string.IsNullOrEmpty(retStr))
                        {
                            // ReturnOrderId is cleared before parsing, so even a parse exception
                            // uses up the lookup.
                            ReturnOrderId = string.Empty;
                            //解析成json对象
                            var jsonFile = new JsonFile<List<WaimaiMaster>>();
                            var lst = jsonFile.GetInstanceByStr(retStr).ToList();
                            // Printing happens only when exactly one order matches; zero or
                            // several matches print nothing.
                            if (lst != null && lst.Count == 1)
                            {
                                var item = lst[0];
                                if (item.waimaiDetailList != null && item.waimaiDetailList.Count > 0)
                                {
                                    item.waimaiDetailList.ForEach(p =>
                                    {
                                        // Every detail line gets ReturnKPrint "1" before the order
                                        // is passed to PrintWMSales.
                                        p.ReturnKPrint = "1";
                                    });
                                }
                                // Only orders with waimaiType "w" and a refundStatus other than
                                // "applied" are printed.
                                if (item.waimaiType == "w" && item.refundStatus != "applied")
                                {
                                    //外卖退货
                                    CommonBasePrint.PrintWMSales(item, "1");
                                }
                            }
                        }
                        else
                        {
                            ReturnOrderId = string.Empty;
                            TLog.Log.SaveLogByError("退货打印厨打和标签-根据单号获取外卖数据失败");
                        }
                    }
                    else
                    {
                        ReturnOrderId = string.Empty;
                        TLog.Log.SaveLogByError("退货打印厨打和标签-根据单号获取外卖数据失败");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including parse failures, are logged and not rethrown.
                TLog.Log.SaveLogByError("退货打印厨打和标签-" + ex.Message);
            }
        }

        #endregion


        #region 预约单备货打印

        private void SetWaimaiBeiHuoReceipt()
        {
            try
            {
                // Looks up BeiHuoOrderId and prints a stock-up receipt for a pre-order. The lock
                // makes concurrent calls run one after another.
                lock (lockWMBeiHuoReceipt)
                {
                    ResultModel<ResultComData> resultModel = new ResultModel<ResultComData>();

                    //需要注意一下，目前前端使用T+8,Api接口无时区概念
                    long srartTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd") + " 00:00:00"));//开始时间戳
                    // The window starts at 00:00:00 three calendar months before today and ends
                    // today at 23:59:59.
                    long endTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59"));//当前结束时间戳

                    string urlPara = string.Format(@"storeId={0}&page={1}&limit={2}&waimaiType={3}&countType={4}&refundStatus={5}&startDate={6}&endDate={7}&fuzzySearch={8}&isPaid={9}&isShouYin={10}&searchTimeType={11}",
                        SysConfig.GetInstance().G_StoreInfo.Id,
                        1,
                        1,
                        "",//外卖单或堂食单  w or t
                        "",//只查询退款/待退款 refunded or refunding
                        "",//退款状态 applied pass refund
                        srartTimeSpan,//开始时间戳
                        endTimeSpan,//结束时间戳
                        BeiHuoOrderId,//搜索条件
                        "",//线上支付视图标志 0 or 1
                        "true",//是否显示支付外卖信息 true or false
                        "c"//搜索时间类型 c or d
                    );
                    // Uses the same list query as the return printing, with BeiHuoOrderId as the
                    // search text.
                    resultModel = WMCommonlBLL.getInstance().GetWMList(urlPara);
                    if (resultModel == null)
                    {
                        // A null result shows a message box and leaves BeiHuoOrderId set; the
                        // unsuccessful branch also returns without clearing it.
                        DrasaRiaMessageBox.ShowMsg("预约单备货-根据单号获取外卖数据失败:云端返回数据为空!");
                        return;
                    }
                    else if (!resultModel.IsSuccess)
                    {
                        if (resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
                        {
                            TLog.Log.SaveLogByError("预约单备货-" + resultModel.Data.msg);
                        }
                        else if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError("预约单备货-" + resultModel.ErrorMessage);
                        }
                        else
                        {
                            TLog.Log.SaveLogByError("预约单备货-根据单号获取外卖数据失败");
                        }
                        return;
                    }
                    else if (resultModel.Data != null)
                    {
                        string retStr = resultModel.Data.records;
                        if (!string.IsNullOrEmpty(retStr))
                        {
                            // BeiHuoOrderId is cleared once records arrive, whatever the parse and
                            // checks below decide.
                            BeiHuoOrderId = string.Empty;
                            //解析成json对象
                            var jsonFile = new JsonFile<List<WaimaiMaster>>();
                            var lst = jsonFile.GetInstanceByStr(retStr).ToList();
                            if (lst != null && lst.Count == 1)
                            {
                                var item = lst[0];
                                // Only orders with isPre "1" continue; any other value is logged
                                // and skipped.
                                if (item.isPre == "1")
                                {
                                    // Cancelled pre-orders are logged and return without printing.
                                    if (item.StatusEnum == WMStatusType.cancelOrder)
                                    {
                                        TLog.Log.SaveLogByBusiness("备货单:" + item.orderId + ",已经取消,不需要打印!");
                                        return;
                                    }
                                    
                                    // The print rules come from the parameters stored by
                                    // SetWaimaiParam. When they were never loaded, nothing prints
                                    // and only a log line is written.
                                    if (SysConfig.GetInstance().lstWaimaiLogisticsType != null)
                                    {
                                        // Delivery orders print when deliveryPintType is "1" or
                                        // "2", and self-pickup orders when pickUpTimePintType is
                                        // "1" or "2". Other logistics types never print.
                                        if (item.LogisticsTypeEnum == WMLogisticsType.takeOut)/*外卖配送 1*/
                                        {
                                            if (SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "1" ||
                                                SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "2")
                                            {
                                                CommonLocaPrint(item);
                                            }
                                        }
                                        else if (item.LogisticsTypeEnum == WMLogisticsType.ownTake)/*外卖自取 4*/
                                        {
                                            if (SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "1" ||
                                                SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "2")
                                            {
                                                CommonLocaPrint(item);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TLog.Log.SaveLogByBusiness("获取外卖参数接口返回为空:posWaimaiShopParams/getWaimaiParam");
                                    }
                                }
                                else
                                {
                                    BeiHuoOrderId = string.Empty;
                                    TLog.Log.SaveLogByError("备货通知的单据不是预约单,所以不打印,单号:" + item.orderId);
                                }
                            }
                        }
                        else
                        {
                            BeiHuoOrderId = string.Empty;
                            TLog.Log.SaveLogByError("预约单备货-根据单号获取外卖数据失败");
                        }
                    }
                    else
                    {
                        BeiHuoOrderId = string.Empty;
                        TLog.Log.SaveLogByError("预约单备货-根据单号获取外卖数据失败");
                    }
                }
            }
            catch
            {
                // Exceptions are rethrown unchanged to the caller.
                throw;
            }
        }

        #endregion

        private void SetAutomaticReceiptMain()
        {
            try
            {
                // Overlapping runs started by successive polls wait here. Each run fetches the
                // waiting list again, and lstReceiptOrderPrint stops an order from being received
                // twice.
                lock (lockWMAutomaticReceipt)
                {
                    var lstWM = GetWaitingOrders();
                    // A null list (lookup failed or no data) skips everything, including the count
                    // logging.
                    if (lstWM != null)
                    {
                        if (SysConfig.GetInstance().IsWMLog)
                        {
                            //如果打印日记则打印到日志文件中
                            if (lstWM.Count == 0)
                            {
                                TLog.Log.SaveLogByBusiness("获取待接单记录数:0,请检查外卖产品是否过期-自动接单");
                            }
                            else
                            {
                                TLog.Log.SaveLogByBusiness("获取待接单记录数:" + lstWM.Count + ",-自动接单");
                            }
                        }
                        // Orders are handled in the order the server returned them.
                        foreach(var wmm in lstWM)
                        {
                            //检查该单是否已经打印过，防止重复自动接单，为解决可能出现的外卖单未被自动接单而重复打印问题
                            if (SysConfig.GetInstance().lstReceiptOrderPrint.Contains(wmm.orderId))
                            {
                                if (SysConfig.GetInstance().IsWMLog)
                                {
                                    TLog.Log.SaveLogByBusiness("自动接单重复单据(已打印的单据),单号:" + wmm.orderId);
                                }
                                continue;
                            }
                            else
                            {
                                // The orderId is recorded only after ReceiptOrder returns. If
                                // ReceiptOrder throws, the ID stays unrecorded and the exception
                                // leaves through the rethrow below.
                                ReceiptOrder(wmm);
                                SysConfig.GetInstance().lstReceiptOrderPrint.Add(wmm.orderId);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Exceptions are rethrown unchanged to the caller.
                throw;
            }
        }

        private List<WaimaiMaster> GetWaitingOrders()
        {
            string strData = string.Empty;
            string strMsg = string.Empty;
            try
            {
                ResultModel<ResultComDataState> rmWM = new ResultModel<ResultComDataState>();

                // Requests page 1 with up to 100 orders and countType countWaitReceive. Null
                // arguments are formatted as empty text, for example
                // "waimaiType=&countType=countWaitReceive".
                string urlPara = string.Format(@"storeId={0}&page={1}&limit={2}&waimaiType={3}&countType={4}&refundStatus={5}&fuzzySearch={6}&isPaid={7}&isShouYin={8}",
                    SysConfig.GetInstance().G_StoreInfo.Id,
                    1,//当前页数 （仅在countType为按需查询时有效）
                    100,//需查结果数量 （仅在countType为按需查询时有效） 
                    null,//外卖单或堂食单  w or t
                    "countWaitReceive",//需查询数量类型，当值为countWaitReceive，则需返回待接单数量，当值为countUnfinished，则需返回未完结单数量  countWaitReceive or countUnfinished
                    null,//退款订单查询标志 refunded or refunding
                    null,//搜索条件
                    null,//线上支付视图标志 0 or 1
                    "true"//是否显示支付外卖信息 true or false
                );
                rmWM = WMCommonlBLL.getInstance().GetAutomaticWMList(urlPara);

                // Null means the lookup failed or had no data, unlike an empty list;
                // SetAutomaticReceiptMain skips null entirely.
                if (rmWM == null)
                {
                    return null;
                }

                if (rmWM.Data != null)
                {
                    strData = rmWM.Data.data;
                    string retStr = rmWM.Data.data;
                    if (!string.IsNullOrEmpty(rmWM.Data.msg))
                    {
                        strMsg = rmWM.Data.msg;
                    }
                    if (!string.IsNullOrEmpty(retStr))
                    {
                        //解析成json对象
                        var jsonFile = new JsonFile<List<WaimaiMaster>>();
                        // The data field holds a JSON array of orders, parsed into WaimaiMaster
                        // objects.
                        return jsonFile.GetInstanceByStr(retStr).ToList();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                // The server msg, the exception text and the raw data are logged for diagnosis,
                // and null is returned so callers treat it as no orders.
                TLog.Log.SaveLogByError(strMsg);
                TLog.Log.SaveLogByError(ex.Message);
                TLog.Log.SaveLogByError("获取待接单列表:" + strData);
                return null;
            }
        }
    }
}
