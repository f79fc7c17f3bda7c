/*
 * Keeps a point-of-sale client connected to a cloud server over a WebSocket and runs periodic
 * background work on System.Timers timers, whose Elapsed handlers run on thread-pool threads. The
 * constructor starts the receipt-print timers at once. When a store code and a user id are
 * present, it also starts a 15-second start-up timer, which later opens the socket, enables the
 * 60-second heartbeat and, for some store editions, the five-minute cloud data check. Every
 * outgoing message goes through SendWebSocketData, which reopens or reconnects the socket before
 * sending a JSON envelope. Close and error events retry the connection up to three times through
 * againConnectNum. After that, fallback polling timers are created; a successful open resets the
 * counter and disposes those timers.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu.CommonFile
{
    public partial class CommonDataDown
    {
        public event FrmDataSwap.NetWorkStateHandler ExecuteNetWorkState;
        System.Timers.Timer Timer_Dataswap = new System.Timers.Timer();//实现下载表格的定时
        System.Timers.Timer Timer_WebSocket = new System.Timers.Timer();//实现定时请求方法
        System.Timers.Timer Timer_StartProgram = new System.Timers.Timer();//程序启动后测试与远程服务器的网络状态
        System.Timers.Timer Timer_monitor = new System.Timers.Timer();//监听WebSocket连接状态，当连接状态出现当问题时，重新启动连接
        /// <summary>
        /// Five-minute cloud item check. It gets its handler in the constructor, but only
        /// Timer_StartProgram_Elapsed enables it, and only for professional or enterprise stores
        /// whose BaseDsDownData is "1".
        /// </summary>
        System.Timers.Timer Timer_NewData = new System.Timers.Timer();
        System.Timers.Timer Timer_TimeBuPrint = new System.Timers.Timer();//定时器清除零售小票打印状态
        System.Timers.Timer Timer_TimeBuPrintLX = new System.Timers.Timer();//定时器清除零售小票打印状态
        System.Timers.Timer Timer_TimeBuPrintLXoss = new System.Timers.Timer();//定时器清除零售小票阿里云打印状态
        System.Timers.Timer Timer_TimeItemMessage = new System.Timers.Timer();//定时器
        List<API.TimeItemWebSocketMessage> lstTimeItemwebSocket { get; set; }//商品条码查询的结果
        /// <summary>
        /// 本地还货退款交易ID
        /// </summary>
        private string ReturnOrderId { get; set; } = string.Empty;
        /// <summary>
        /// 本地备货交易ID
        /// </summary>
        private string BeiHuoOrderId { get; set; } = string.Empty;
        /// <summary>
        /// 通过websock已下载的外卖数据
        /// </summary>
        public List<string> G_lstWMOrder = new List<string>();
        /// <summary>
        /// 接收数据、外卖接单/退单/备货/自动接单及打印各自串行处理
        /// </summary>
        private static readonly object lockDownDataObj = new object();
        /// <summary>
        /// These lock objects are static, so each one serializes its own kind of work across every
        /// CommonDataDown instance. Work guarded by different objects, such as order receiving and
        /// printing, does not block each other.
        /// </summary>
        private static readonly object lockWMOrder = new object();
        private static readonly object lockWMAutoReturn = new object();
        private static readonly object lockWMBeiHuoReceipt = new object();
        private static readonly object lockWMAutomaticReceipt = new object();
        private static readonly object lockAppPrint = new object();
        private static readonly object lockDJDWMPrint = new object();
        private static readonly object lockWMPrint = new object();
        public CommonDataDown()
        {
            //商品条码返回结果集初始化
            lstTimeItemwebSocket = new List<API.TimeItemWebSocketMessage>();

            //初始化定时器e
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                int ints = 5;
                Timer_TimeItemMessage.Interval = ints * 1000; //执行间隔时间,秒
                Timer_TimeItemMessage.Elapsed += new System.Timers.ElapsedEventHandler(Timer_TimeItemMessage_Elapsed);//执行定时器
                Timer_TimeItemMessage.Enabled = true;

            }
            // This two-minute timer runs Timer_TimeDJDPrint_Elapsed, while the three-minute LX
            // timer below runs Timer_TimeBuPrint_Elapsed. Handlers are paired by what is attached
            // here, not by the field names.
            Timer_TimeBuPrint.Interval = 120000; //执行间隔时间,2分钟

            Timer_TimeBuPrint.Elapsed += new System.Timers.ElapsedEventHandler(Timer_TimeDJDPrint_Elapsed);//执行定时器
            Timer_TimeBuPrint.Enabled = true;

            Timer_TimeBuPrintLX.Interval = 180000; //执行间隔时间,3分钟

            Timer_TimeBuPrintLX.Elapsed += new System.Timers.ElapsedEventHandler(Timer_TimeBuPrint_Elapsed);//执行定时器
            Timer_TimeBuPrintLX.Enabled = true;

            // The one-minute timer runs Timer_TimeBuPrintOss_Elapsed. All three print timers start
            // regardless of login state.
            Timer_TimeBuPrintLXoss.Interval = 60000; //执行间隔时间,1分钟

            Timer_TimeBuPrintLXoss.Elapsed += new System.Timers.ElapsedEventHandler(Timer_TimeBuPrintOss_Elapsed);//执行定时器
            Timer_TimeBuPrintLXoss.Enabled = true;



            // Without a store code and a logged-in user id, none of these four timers is
            // configured. Timer_StartProgram then never fires, and nothing in this file opens the
            // socket.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId))
            {

                int ints = 60;//60秒

                Timer_WebSocket.Interval = ints * 1000; //执行间隔时间,1分钟

                // The heartbeat gets its handler here but stays disabled.
                // Timer_StartProgram_Elapsed, Timer_monitor_Elapsed and WsSocket_OnOpen turn it on
                // later.
                Timer_WebSocket.Elapsed += new System.Timers.ElapsedEventHandler(Timers_Websocket_Elapsed);//执行定时器

                Timer_StartProgram.Interval = 15000; //执行间隔时间,15秒
                Timer_StartProgram.Elapsed += new System.Timers.ElapsedEventHandler(Timer_StartProgram_Elapsed);//执行定时器
                Timer_StartProgram.Enabled = true;

                Timer_monitor.Interval = 1800000; //执行间隔时间,30分钟
                Timer_monitor.Elapsed += new System.Timers.ElapsedEventHandler(Timer_monitor_Elapsed);//执行定时器
                Timer_monitor.Enabled = true;

                // Like the heartbeat, this timer is armed but not enabled until the start-up tick
                // decides the store edition qualifies.
                Timer_NewData.Interval = 300000; //执行间隔时间,5分钟
                Timer_NewData.Elapsed += new System.Timers.ElapsedEventHandler(Timer_NewData_Elapsed);
            }

            // The nested null checks keep the string comparison from dereferencing a missing
            // config. StartWebStock runs only when XFJPostMethod is exactly "1".
            if (API.APICommonData.YGZXFJConfig != null && API.APICommonData.YGZXFJConfig.payStoreNo != null)
            {
                if (API.APICommonData.G_ParmConfig != null)
                {
                    if (API.APICommonData.G_ParmConfig.XFJPostMethod == "1")
                    {
                        StartWebStock();
                    }
                }

            }

        }
        int IntStartNum = 0;//程序启动后等候
        bool IsDownCatOrItem = false;
        /// <summary>
        /// Set to 1 by SocketCommon_DownHandler when the download callback reports success.
        /// </summary>
        int DownStatus = 0;
        bool DownWMOrder = false;//则初化启动时是否下载外卖订单标识
        /// <summary>
        /// 程序启动后开启websocket连接及数据下载定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_StartProgram_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (IntStartNum == 1)
            {
                IntStartNum = IntStartNum + 1;
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId))
                {
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, "professional", true) == 0
                        || string.Compare(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, "enterprise", true) == 0)//专业版或者企业版时才进行新的数据下载
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseDsDownData == "1")
                        {
                            Timer_NewData.Enabled = true;
                        }
                    }

                    // The socket is opened only with a login token. The heartbeat is enabled
                    // either way, and its first send calls OpenWebSocket if no socket exists.
                    if (API.APICommonData.GetInstance().loginToken != null)
                    {
                        OpenWebSocket();

                    }
                    Timer_WebSocket.Enabled = true;


                }


                // Disabling the timer here makes the start-up setup a one-time action.
                Timer_StartProgram.Enabled = false;
            }
            IntStartNum = IntStartNum + 1;
        }

        /// <summary>
        /// 监听程序，监听与服务器的连接状态，如果连接状态不正常，进行重连
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_monitor_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs every 30 minutes and restarts the heartbeat if WsSocket_OnClose stopped
            // it. Because each heartbeat reopens the socket when needed, this also acts as a slow
            // reconnect path.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId) && !Timer_WebSocket.Enabled)
            {
                Timer_WebSocket.Enabled = true;
                Timer_WebSocket.Start();
                Log.SaveLogBySocket("监听开启心跳时钟.");
            }

        }

        private void Timer_NewData_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!SysConfig.GetInstance().StoreSysCodeIsNull
                && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {

                // The server's last item update time may be null. A null value forces a download
                // in the check below.
                DateTime? itemSysUpdateTime = API.HttpPostBLL.GetItemSysUpdateTime(SysConfig.GetInstance().G_StoreInfo.Id);
                // The last local download time is read lazily from the "POS" section of the INI
                // file on first use, then cached in SysConfig.
                if (string.IsNullOrEmpty(SysConfig.GetInstance().LastDownDateTime))
                {
                    SysConfig.GetInstance().LastDownDateTime = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.DownloadTimeFile.ToString());
                }
                string localLastDownTime = SysConfig.GetInstance().LastDownDateTime;
                // With no recorded local download time, no download is started.
                if (!string.IsNullOrEmpty(localLastDownTime))
                {
                    if (itemSysUpdateTime == null)
                    {
                        Log.SaveLogBySocket(string.Format("item sysUpdateTime:{0},localLastDownTime:{1} .,获取最后更新时间为NUll.", "", localLastDownTime));
                    }
                    else
                    {
                        Log.SaveLogBySocket(string.Format("item sysUpdateTime:{0},localLastDownTime:{1} .", itemSysUpdateTime.Value.ToString("yyyy-MM-dd HH:mm:fff"), localLastDownTime));
                    }
                    DateTime lastTime = DataParse.GetDateTime(localLastDownTime);
                    // A five-minute margin is subtracted from the last download time. Example:
                    // local 10:00 gives 09:55, so a server update at 09:57 starts a download and
                    // one at 09:50 does not.
                    DateTime newTime = lastTime.AddMinutes(-5);
                    if (itemSysUpdateTime == null || ((itemSysUpdateTime != null) && (itemSysUpdateTime.Value > newTime)))
                    {
                        // Either flag means a cloud download is already in progress, so no second
                        // thread is started.
                        if (DowningYunData) return;
                        if (CommonParam.GetInstance().YunDownloadDataStatus) return;
                        System.Threading.Thread thdDownCloudData = new System.Threading.Thread(AutoDownCloudData);
                        // As a background thread, it does not keep the process alive on exit.
                        thdDownCloudData.IsBackground = true;
                        thdDownCloudData.Start();
                    }
                }
            }
        }

        private void SocketCommon_DownHandler(string strText)
        {
            // The handler detaches itself first, so each subscription to the static event reacts
            // to one callback only.
            SocketDownloadCommon.editEventHandler -= new SocketDownloadCommon.EDITEventHandler(SocketCommon_DownHandler);
            // Only the text "Ture", in any letter case, counts as success; any other text leaves
            // DownStatus unchanged.
            if (string.Compare(strText, "Ture", true) == 0)
            {
                DownStatus = 1;
            }
        }
        /// <summary>
        /// Reconnect attempts since the last successful open. Only WsSocket_OnOpen resets it to 0;
        /// WsSocket_OnClose and WsSocket_OnError stop retrying once it reaches 3.
        /// </summary>
        int againConnectNum = 0;
        private void Timers_Websocket_Elapsed(object sender, ElapsedEventArgs e)
        {

            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId))
            {
                // Each heartbeat goes through SendWebSocketData, so a dead socket is recreated on
                // the next 60-second tick.
                SendWebSocketData("client2Ping", "心跳请求", string.Empty);
                Log.SaveLogBySocket("心跳请求");
            }
        }
        /// <summary>
        /// When true, SendWebSocketData writes one extra log line before each send.
        /// </summary>
        bool WriteSocketLog = false;
        bool WriteWMLog = false;
        /// <summary>
        /// When true, Timer_NewData_Elapsed skips starting another cloud download thread.
        /// </summary>
        bool DowningYunData = false;
        private void SendWebSocketData(string strBizType, string strContent, string strJktranstionid)
        {
            // A missing or no-longer-alive socket is replaced by a fresh one through OpenWebSocket
            // before sending.
            if (wsSocket == null || !wsSocket.IsAlive)
            {
                OpenWebSocket();
            }
            // OpenWebSocket can return without creating a socket when the URL is empty or an
            // exception occurs, so the null check is repeated here.
            if (wsSocket != null)
            {
                if (WriteSocketLog)
                {
                    DrasaRia.TLog.Log.SaveLogBySocket("心跳请求");
                }
                SendWebSocketDataByBizType(strBizType, strContent, strJktranstionid);
            }
        }
        private void SendWebSocketDataByBizType(string strBizType, string strContent, string strJktranstionid)
        {
            if (wsSocket != null)
            {

                switch (wsSocket.ReadyState)
                {
                    case WebSocketSharp.WebSocketState.Connecting:
                        DrasaRia.TLog.Log.SaveLogBySocket("当前websocket状态为：正在连接");
                        break;
                    case WebSocketSharp.WebSocketState.Open:
                        DrasaRia.TLog.Log.SaveLogBySocket("当前websocket状态为：连接成功");
                        break;
                    case WebSocketSharp.WebSocketState.Closing:
                        DrasaRia.TLog.Log.SaveLogBySocket("当前websocket状态为：正在关闭");
                        break;
                    case WebSocketSharp.WebSocketState.Closed:
                        DrasaRia.TLog.Log.SaveLogBySocket("当前websocket状态为：已关闭");
                        break;
                    default:
                        break;
                }

                // A socket that is not Open, including one still Connecting, gets a synchronous
                // Connect call before the send is attempted.
                if (wsSocket.ReadyState != WebSocketSharp.WebSocketState.Open)
                {
                    DrasaRia.TLog.Log.SaveLogBySocket("发送消息时，连接状态为未连接，尝试重新连接服务器.");
                    wsSocket.Connect();
                }
                // If the socket is still not Open after Connect, the message is dropped without
                // any log entry beyond the state line above.
                if (wsSocket.ReadyState == WebSocketSharp.WebSocketState.Open)
                {

                    // Every message is wrapped in the same envelope: the logged-in user id, the
                    // business type and the content, serialized to JSON.
                    API.WebSocketMaster sMaster = new API.WebSocketMaster();
                    sMaster.userName = API.APICommonData.GetInstance().userId;
                    sMaster.bizType = strBizType;
                    sMaster.msg = strContent;
                    string strMsg = new JsonFile<API.WebSocketMaster>().GetJsonString(sMaster);
                    try
                    {
                        wsSocket.Send(strMsg);
                    }
                    catch (Exception e)
                    {
                        DrasaRia.TLog.Log.SaveLogBySocket(strBizType + "; " + e.Message);
                    }

                }
            }
        }

        /// <summary>
        /// Public, and replaced on every reconnect. Code holding an earlier reference may be
        /// pointing at a closed instance.
        /// </summary>
        public WebSocketSharp.WebSocket wsSocket = null;
        private void OpenWebSocket()
        {
            try
            {
                string YunToken = API.APICommonData.GetInstance().ReqestAuthorization;

                string strWSURL = API.APICommonData.GetInstance().HttpLoginYunWSURL;
                // The query string carries the auth token, a fixed cptype of H, the POS id,
                // isMaster as 1 or 0 from MainPOSClient, a batch number built from the current
                // time, and the POS version.
                string strMonit = string.Format("{0}?auth={1}&cptype=H&posid={2}&isMaster={3}&jktranstionid={4}&version={5}", strWSURL,
                    YunToken, SysConfig.POSId, SysConfig.GetInstance().MainPOSClient ? 1 : 0, API.APICommonData.GetBatchNoByDateTime, DrasaRia.Common.Utils.GetPOSVersion());
                // An empty URL returns before any socket is created, so wsSocket keeps its
                // previous value.
                if (string.IsNullOrEmpty(strWSURL)) return;
                DrasaRia.TLog.Log.SaveLogBySocket("开启websocket");
                wsSocket = new WebSocketSharp.WebSocket(strMonit);
                if (wsSocket != null)
                {
                    wsSocket.Log.Level = WebSocketSharp.LogLevel.Trace;//将日志级别定义为跟踪，一共5个级别，trace为最高级别
                    // WebSocketSharp's trace output goes to the socket log, with trailing CR and
                    // LF characters trimmed so each entry stays on one line.
                    wsSocket.Log.Output = (data, msg) =>
                    {

                        DrasaRia.TLog.Log.SaveLogBySocket(data.Message.TrimEnd(new char[] { '\r', '\n', }));
                    };

                    // The handlers are attached before Connect so this attempt's open, error or
                    // close events reach this class.
                    wsSocket.OnMessage += WsSocket_OnWebMessage;
                    wsSocket.OnOpen += WsSocket_OnOpen;
                    wsSocket.OnError += WsSocket_OnError;
                    wsSocket.OnClose += WsSocket_OnClose;
                    wsSocket.Connect();
                }
            }
            catch (Exception ex)

            {
                // Exceptions are logged and swallowed, so wsSocket may already point to the new,
                // unconnected instance.
                DrasaRia.TLog.Log.SaveLogBySocket("开启socket:" + ex.Message);
            }

        }

        private void WsSocket_OnClose(object sender, WebSocketSharp.CloseEventArgs e)
        {
            DrasaRia.TLog.Log.SaveLogBySocket("WebSocket连接关闭：" + e.Code + "__" + e.Reason);

            // The inner if is the body of the outer one; the heartbeat is stopped only when the
            // timer exists and is running.
            if (Timer_WebSocket != null)

                if (Timer_WebSocket.Enabled)
                {
                    DrasaRia.TLog.Log.SaveLogBySocket("检测到WebSocket连接关闭，关闭心跳定时器。");
                    Timer_WebSocket.Stop();
                }

            #region 重新连接几次
            // At most three reconnects happen between successful opens. After the counter reaches
            // 3, later close events take the fallback branch instead.
            if (againConnectNum < 3)
            {
                againConnectNum += 1;
                DrasaRia.TLog.Log.SaveLogBySocket(string.Format("尝试第{0}次自动连接。", againConnectNum));
                wsSocket = null;
                string YunToken = API.APICommonData.GetInstance().ReqestAuthorization;
                string strWSURL = API.APICommonData.GetInstance().HttpLoginYunWSURL;
                string strMonit = string.Format("{0}?auth={1}&cptype=H&posid={2}&isMaster={3}&jktranstionid={4}&version={5}", strWSURL,
                   YunToken, SysConfig.POSId, SysConfig.GetInstance().MainPOSClient ? 1 : 0, API.APICommonData.GetBatchNoByDateTime, DrasaRia.Common.Utils.GetPOSVersion());

                // The reconnect URL uses the same parameters as OpenWebSocket, with token and
                // batch number read again.
                wsSocket = new WebSocketSharp.WebSocket(strMonit);
                wsSocket.Log.Level = WebSocketSharp.LogLevel.Trace;//将日志级别定义为跟踪，一共5个级别，trace为最高级别
                wsSocket.Log.Output = (data, msg) =>
                {

                    DrasaRia.TLog.Log.SaveLogBySocket(data.Message.TrimEnd(new char[] { '\r', '\n', }));
                };
                wsSocket.OnOpen += WsSocket_OnOpen;
                wsSocket.OnMessage += WsSocket_OnWebMessage;
                wsSocket.OnError += WsSocket_OnError;
                wsSocket.OnClose += WsSocket_OnClose;
                wsSocket.Connect();
            }
            else
            {

                // Once retries are used up, the heartbeat is restarted so each tick keeps retrying
                // through SendWebSocketData.
                if (Timer_WebSocket != null)
                    if (!Timer_WebSocket.Enabled)
                    {
                        DrasaRia.TLog.Log.SaveLogBySocket("3次连接失败，重新启动心跳定时器。");
                        Timer_WebSocket.Start();
                    }
                //===================================外卖下载定时器=====2019-02-26===========
                if (Timer_WMPolling == null)
                {
                    // A food-delivery polling timer is created only if at least one of the three
                    // platform bindings is "1". The null check prevents a second one.
                    if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1")
                    {
                        CreatePollingTimer();
                    }
                }
                //=====================================云端数据下载定时器====2019-02-26===============
                if (Timer_DownPolling == null)
                {
                    // The cloud-data polling timer is created whenever none exists, with no
                    // binding condition.
                    CreateDownCloudPollingTimer();
                }


            }
            #endregion
        }

        private void WsSocket_OnError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            try
            {
                DrasaRia.TLog.Log.SaveLogBySocket(e.Message);
                #region 重新连接几次
                // This shares againConnectNum with WsSocket_OnClose, so close and error events
                // together count toward the same limit of three.
                if (againConnectNum < 3)
                {
                    againConnectNum += 1;
                    DrasaRia.TLog.Log.SaveLogBySocket(string.Format("尝试第{0}次自动连接。", againConnectNum));
                    if (wsSocket != null)
                    {
                        // The handlers are detached before Close so closing the failed socket does
                        // not also trigger WsSocket_OnClose and a second reconnect attempt.
                        wsSocket.OnOpen -= WsSocket_OnOpen;
                        wsSocket.OnMessage -= WsSocket_OnWebMessage;
                        wsSocket.OnError -= WsSocket_OnError;
                        wsSocket.OnClose -= WsSocket_OnClose;
                        wsSocket.Close();
                    }
                    wsSocket = null;
                    string YunToken = API.APICommonData.GetInstance().ReqestAuthorization;
                    string strWSURL = API.APICommonData.GetInstance().HttpLoginYunWSURL;
                    string strMonit = string.Format("{0}?auth={1}&cptype=H&posid={2}&isMaster={3}&jktranstionid={4}", strWSURL,
                        YunToken, SysConfig.POSId, SysConfig.GetInstance().MainPOSClient ? 1 : 0, API.APICommonData.GetBatchNoByDateTime);

                    wsSocket = new WebSocketSharp.WebSocket(strMonit);
                    wsSocket.Log.Level = WebSocketSharp.LogLevel.Trace;//将日志级别定义为跟踪，一共5个级别，trace为最高级别
                    wsSocket.Log.Output = (data, msg) =>
                    {

                        DrasaRia.TLog.Log.SaveLogBySocket(data.Message.TrimEnd(new char[] { '\r', '\n', }));
                    };
                    wsSocket.OnOpen += WsSocket_OnOpen;
                    wsSocket.OnMessage += WsSocket_OnWebMessage;
                    wsSocket.OnError += WsSocket_OnError;
                    wsSocket.OnClose += WsSocket_OnClose;
                    wsSocket.Connect();
                }
                else
                {

                    // In this branch the heartbeat is only logged, not restarted. Restarting is
                    // left to WsSocket_OnOpen or Timer_monitor_Elapsed.
                    if (Timer_WebSocket != null)
                        if (!Timer_WebSocket.Enabled)
                        {
                            DrasaRia.TLog.Log.SaveLogBySocket("三次连接失败，重新启动心跳定时器。");
                        }
                    //===================================外卖下载定时器=====2019-02-26===========
                    if (Timer_WMPolling == null)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1")
                        {
                            CreatePollingTimer();
                        }
                    }
                    //=====================================云端数据下载定时器====2019-02-26===============
                    if (Timer_DownPolling == null)
                    {
                        CreateDownCloudPollingTimer();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Null messages are logged as empty text. Nothing is rethrown to WebSocketSharp's
                // event thread.
                DrasaRia.TLog.Log.SaveLogBySocket(ex.Message ?? "");
            }
        }

        private void WsSocket_OnOpen(object sender, EventArgs e)
        {
            DrasaRia.TLog.Log.SaveLogBySocket("WebSocket连接成功");
            // Resetting the counter gives the next disconnection a fresh set of three reconnect
            // attempts.
            againConnectNum = 0;
            if (Timer_WebSocket != null)
                if (!Timer_WebSocket.Enabled)
                {
                    DrasaRia.TLog.Log.SaveLogBySocket("重新启动心跳定时器。");
                    Timer_WebSocket.Start();
                }
            // An open socket makes the fallback polling unnecessary. Setting each timer field to
            // null lets the close and error fallbacks create a new one later.
            if (Timer_WMPolling != null)
            {
                DrasaRia.TLog.Log.SaveLogBySocket("关闭外卖补偿轮询定时器。");
                Timer_WMPolling.Stop();
                Timer_WMPolling.Close();
                Timer_WMPolling.Dispose();
                Timer_WMPolling = null;
            }

            if (Timer_DownPolling != null)
            {
                DrasaRia.TLog.Log.SaveLogBySocket("关闭云端基础数据补偿轮询定时器。");
                Timer_DownPolling.Stop();
                Timer_DownPolling.Close();
                Timer_DownPolling.Dispose();
                Timer_DownPolling = null;
            }
        }

        //=============================================
        System.Timers.Timer Timer_WMPolling;//外卖补偿定时器标识
        /// <summary>
        /// Null means no cloud-data polling is running. It follows the same create and dispose
        /// cycle as Timer_WMPolling.
        /// </summary>
        System.Timers.Timer Timer_DownPolling;//启动下载补偿定时器标识
        public int status = 0;

        #region 下载单据相关
        private DrasaRia.ItemManage.Entity.SalesHMaster SalesH { get; set; }

        private List<DrasaRia.ItemManage.Entity.SalesDetailMaster> SalesDetail { get; set; }



        /// <summary>
        /// Public settable references, one per main-form type. Each starts null until assigned.
        /// </summary>
        public FrmFreshMain frmFreshMain { get; set; }

        public FrmMain frmMain { get; set; }

        public FrmGridMain frmGridMain { get; set; }

        public FrmXxMain frmXxMain { get; set; }

        public FrmXxMainLocal frmXxMainLocal { get; set; }

        public FrmMsMain frmMsMain { get; set; }

        public FrmScMain frmScMain { get; set; }

        public FrmScMainExt frmScMainExt { get; set; }

        public FrmTcMain frmTcMain { get; set; }

        public FrmAndroidSelect frmAndroidSelect { get; set; }

        #endregion




        #region 保存预售单

        /// <summary>
        /// Working objects for saving presale orders; all three start null.
        /// </summary>
        PreSalesHMaster preSales;

        /// <summary>
        /// The same JsonFile helper that SendWebSocketDataByBizType uses for serialization, typed
        /// here for presale headers.
        /// </summary>
        JsonFile<PreSalesHMaster> jsonPreSales;

        StoreTable storeTable;
        #endregion
    }
}
