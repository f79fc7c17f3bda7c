using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using WebSocketSharp;
using Newtonsoft.Json.Linq;
using DrasaRia.SysManage;
using System.IO;
using Newtonsoft.Json;

namespace DrasaRia.Sockets
{
    public class SocketHardwareClient
    {
        /// <summary>
        /// Reads remark1 as "key:value" pairs separated by ';' and returns the value whose key
        /// equals this POSId; for example, remark1 "01:A7;02:B3" with POSId "02" gives "B3". Pairs
        /// without a colon are skipped, and the value is only the text between the first and second
        /// colon. Empty config or no match gives "".
        /// </summary>
        public static string ClientNo
        {
            get
            {
                string configRemark = APICommonData.YGZXFJConfig.remark1;
                if (string.IsNullOrEmpty(configRemark))
                    return "";
                String[] strArrayList = configRemark.Split(';');
                for (int i = 0; i < strArrayList.Count(); i++)
                {
                    string[] singleInfo = strArrayList[i].Split(':');
                    if (singleInfo != null && singleInfo.Length >= 2)
                    {
                        var key = singleInfo[0];
                        var info = singleInfo[1];
                        if (key == CommonParam.GetInstance().POSId)
                        {
                            return info;
                        }

                    }
                }
                return "";
            }
            }
        /// <summary>
        /// Does the same "key:value;key:value" lookup as ClientNo but over remark2, giving the
        /// device address for this POS; the value is only the text up to the next colon.
        /// </summary>
        public static string ClientIP
        {
            get
            {
                string configRemark = APICommonData.YGZXFJConfig.remark2;
                if (string.IsNullOrEmpty(configRemark))
                    return "";
                String[] strArrayList = configRemark.Split(';');
                for (int i = 0; i < strArrayList.Count(); i++)
                {
                    string[] singleInfo = strArrayList[i].Split(':');
                    if (singleInfo != null && singleInfo.Length >= 2)
                    {
                        var key = singleInfo[0];
                        var info = singleInfo[1];
                        if (key == CommonParam.GetInstance().POSId)
                        {
                            return info;
                        }

                    }
                }
                return "";

            }
            
        }
        /// <summary>
        /// Holds the last text handed to ClientSent.
        /// </summary>
        public static string ClientSends;
        /// <summary>
        /// Holds the id of the outstanding payment request; a cmd 1001 reply is stored only when
        /// its msgid equals this value, ignoring case.
        /// </summary>
        public static string MsgId { get; set; }
        /// <summary>
        /// Counts reconnect attempts since the last successful open. WsSocket_OnError and
        /// WsSocket_OnClose rebuild the socket only while it is below 3, and WsSocket_OnOpen sets
        /// it back to 0.
        /// </summary>
        private static int againConnectNum = 0;
        /// <summary>
        /// Heartbeat timer: it is started on open and after retries run out, stopped on close, and
        /// turned back on by Timer_monitor_Elapsed.
        /// </summary>
        public static System.Timers.Timer Timer_WebSocket = new System.Timers.Timer();
        public static System.Timers.Timer Timer_StartProgram = new System.Timers.Timer();
        public static System.Timers.Timer Timer_monitor = new System.Timers.Timer();
        public static System.Timers.Timer Timer_PromBarCodeDownLoad = new System.Timers.Timer();
        public static String PostUrl = string.Format("ws://{0}:8084", ClientIP);
        public static string HarDwareNmae = "支付设备";
        /// <summary>
        /// Creates a new socket for PostUrl, routes the library's trace log into the hardware log
        /// and attaches the same handlers the reconnect paths use. Connect runs on the caller's
        /// thread. Any previous wsSocket is replaced, and its later events are ignored because the
        /// handlers check the sender.
        /// </summary>
        public static void OpenWebSocket()
        {
            try
            {
                string ret = PostUrl;
                var PayLogInfo = string.Format("{0}", ret);
                if (string.IsNullOrEmpty(ret))
                {
                    return;
                }
                Log.HardwareSaveLogBySocket(HarDwareNmae + " 开启websocket");
                Log.HardwareSaveLogBySocket(PayLogInfo);

                     wsSocket = new WebSocketSharp.WebSocket(PayLogInfo);
                     if (wsSocket != null)
                    {
                        wsSocket.Log.Level = LogLevel.Trace;
                        wsSocket.Log.Output = (logData, msg) => Log.HardwareSaveLogBySocket(logData.Message.TrimEnd('\r', '\n'));
                        wsSocket.OnMessage += WsSocket_OnWebMessage;
                        wsSocket.OnOpen += WsSocket_OnOpen;
                        wsSocket.OnError += WsSocket_OnError;
                        wsSocket.OnClose += WsSocket_OnClose;
                        wsSocket.Connect();
                    }
                }
          
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Resets the retry count so a later failure gets three fresh attempts, and starts
        /// heartbeats if they are not already running.
        /// </summary>
        static void WsSocket_OnOpen(object sender, EventArgs e)
        {
            againConnectNum = 0;
            if (Timer_WebSocket != null && Timer_WebSocket.Enabled == false)
            {
                Timer_WebSocket.Start();
            }
        }

        private static void WsSocket_OnError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            try
            {
                // Ignores events from a socket that has since been replaced, so only the current
                // connection drives retries.
                if (!ReferenceEquals(sender, wsSocket))
                    return;
                Log.HardwareSaveLogBySocket(e.Message);
                // Example: the first error sets the count to 1 and reconnects. Once the count
                // reaches 3, the else branch restarts the heartbeat timer, whose tick reopens
                // through SendWebSocketData without resetting the count.
                if (againConnectNum < 3)
                {
                    againConnectNum++;
                    Log.HardwareSaveLogBySocket(string.Format(HarDwareNmae + "尝试第{0}次自动连接。", againConnectNum));
                    wsSocket = null;
                    string ret = PostUrl;
                    var PayLogInfo = string.Format("{0}", ret);

                    wsSocket = new WebSocketSharp.WebSocket(PayLogInfo);
                    wsSocket.Log.Level = LogLevel.Trace;
                    wsSocket.Log.Output = (logData, msg) => Log.HardwareSaveLogBySocket(logData.Message.TrimEnd('\r', '\n'));
                    wsSocket.OnOpen += WsSocket_OnOpen;
                    wsSocket.OnMessage += WsSocket_OnWebMessage;
                    wsSocket.OnError += WsSocket_OnError;
                    wsSocket.OnClose += WsSocket_OnClose;
                    wsSocket.Connect();
                }
                else
                {
                    if (Timer_WebSocket != null && Timer_WebSocket.Enabled == false)
                    {
                        Log.HardwareSaveLogBySocket(HarDwareNmae + "三次连接失败，重新启动心跳定时器。");
                        Timer_WebSocket.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.HardwareSaveLogBySocket(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Stops heartbeats while the link is down, then uses the same three-attempt rebuild as
        /// WsSocket_OnError, sharing againConnectNum with it.
        /// </summary>
        private static void WsSocket_OnClose(object sender, CloseEventArgs e)
        {

            if (!ReferenceEquals(sender, wsSocket))
                return;
            Log.HardwareSaveLogBySocket(HarDwareNmae + "WebSocket连接关闭：" + e.Code + "__" + e.Reason);
            if (Timer_WebSocket != null && Timer_WebSocket.Enabled == true)
            {
                Log.HardwareSaveLogBySocket(HarDwareNmae + "检测到WebSocket连接关闭，关闭心跳定时器。");
                Timer_WebSocket.Stop();
            }
            if (againConnectNum < 3)
            {
                againConnectNum++;
                Log.HardwareSaveLogBySocket(string.Format(HarDwareNmae + "尝试第{0}次自动连接。", againConnectNum));
                wsSocket = null;
                string ret = PostUrl;
                var PayLogInfo = string.Format("{0}", ret);
                Log.HardwareSaveLogBySocket(PayLogInfo);

                wsSocket = new WebSocketSharp.WebSocket(PayLogInfo);
                wsSocket.Log.Level = LogLevel.Trace;
                wsSocket.Log.Output = (logData, msg) => Log.HardwareSaveLogBySocket(logData.Message.TrimEnd('\r', '\n'));
                wsSocket.OnOpen += WsSocket_OnOpen;
                wsSocket.OnMessage += WsSocket_OnWebMessage;
                wsSocket.OnError += WsSocket_OnError;
                wsSocket.OnClose += WsSocket_OnClose;
                wsSocket.Connect();
            }
            else
            {
                // With retries used up, restarts the heartbeat timer so its next tick can reopen
                // the socket.
                if (Timer_WebSocket != null && Timer_WebSocket.Enabled == false)
                {
                    Log.HardwareSaveLogBySocket(HarDwareNmae + "3次连接失败，重新启动心跳定时器。");
                    Timer_WebSocket.Start();
                }

            }

        }

       
       
        /// <summary>
        /// 从服务端返回实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected static void WsSocket_OnWebMessage(object sender, WebSocketSharp.MessageEventArgs e)
        {

            // Parses the reply once with PostPayMaster as the payload type, to read cmd and msgid.
            // A cmd 1001 payment reply is stored only if its msgid matches MsgId, so answers to
            // older requests are dropped. A cmd 1002 reply is parsed again with the use-code
            // payload type and stored with no id check.
            String messageJson = e.Data;
            Log.HardwareSaveLogBySocket("设备应答：" + e.Data);
            JsonFile<StocketHarwareMaster<PostPayMaster>> file = new JsonFile<StocketHarwareMaster<PostPayMaster>>();
            var jsonFileMaster = file.GetInstanceByStr(messageJson);
             if (jsonFileMaster != null)
            {
                var msg = jsonFileMaster.msg;

                //扫描枪支付应答
                if (string.Compare(jsonFileMaster.cmd, "1001", true) == 0)
                {
                    if (string.Compare(jsonFileMaster.msgid, MsgId, true) == 0)
                    {
                        StocketHarwareHelp.GetInstance().GzPostPayRetrunResults = jsonFileMaster;
                    }
                   
                }
                if (string.Compare(jsonFileMaster.cmd, "1002", true) == 0)
                {
                    JsonFile<StocketHarwareMaster<PostUseCodeResultsMaster>> file2 = new JsonFile<StocketHarwareMaster<PostUseCodeResultsMaster>>();
                    var jsonFileMaster2 = file2.GetInstanceByStr(messageJson);
                    StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults = jsonFileMaster2;
                }
                
            }
        }



        /// <summary>
        /// Current connection, shared by every method. It is null until the first open and is
        /// replaced by OpenWebSocket and by both reconnect handlers.
        /// </summary>
        public static WebSocket wsSocket;
        /// <summary>
        /// Sends strText as a text frame whenever a socket object exists, whatever its state. Empty
        /// text or a null socket sends nothing, and a failed send is logged instead of thrown.
        /// </summary>
        public static void ClientSent(string strText)
        {
            try
            {
                if (wsSocket != null && !string.IsNullOrEmpty(strText))
                {
                    Log.HardwareSaveLogBySocket("向设备发送：" + strText);
                    ClientSends = strText;
                    var info = strText;
                    byte[] buffer = Encoding.UTF8.GetBytes(info);
                    wsSocket.Send(info);
                }
            }
            catch (Exception ex)
            {
                Log.HardwareSaveLogBySocket(string.Format(HarDwareNmae + "客户端向服务端发送信息失败,错误{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Heartbeat entry point: reopens when there is no socket or it is not alive, then passes
        /// on to SendWebSocketDataByBizType.
        /// </summary>
        private static void SendWebSocketData(string strBizType, string strContent, string strJktranstionid)
        {
            if (wsSocket == null || wsSocket.IsAlive == false)
            {
                OpenWebSocket();
            }
            if (wsSocket != null)
            {
                SendWebSocketDataByBizType();
            }
        }


        #region 程序启动第一次线路运用定时器
        /// <summary>
        /// Counts Timer_StartProgram ticks; the setup work runs on the second tick.
        /// </summary>
        private static int IntStartNum = 0;
        /// <summary>
        /// Trace: tick 1 finds 0 and leaves 1. Tick 2 finds 1, raises it to 2, opens the socket if
        /// a login token exists, enables heartbeats and disables this timer. The final increment
        /// then leaves 3, so the branch cannot run again.
        /// </summary>
        public static void Timer_StartProgram_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (IntStartNum == 1)
            {
                IntStartNum++;
                if (APICommonData.GetInstance().loginToken != null)
                {
                    OpenWebSocket();
                }
                Timer_WebSocket.Enabled = true;
                Timer_StartProgram.Enabled = false;

            }

            IntStartNum++;
        }
        #endregion
        #region  根据接口类型实现
        /// <summary>
        /// 心跳包实务处理
        /// </summary>
        private static void SendWebSocketDataByBizType()
        {
            // Logs the state and calls Connect when the socket is not open. It then reads
            // ReadyState again, so the heartbeat is sent only if the link is open after that
            // attempt.
            if (wsSocket != null)
            {
                switch (wsSocket.ReadyState)
                {
                    case WebSocketState.Connecting:
                        //正在连接
                        Log.HardwareSaveLogBySocket(HarDwareNmae + "当前websocket状态为：正在连接");
                        break;
                    case WebSocketState.Open:
                        //连接已打开
                        Log.HardwareSaveLogBySocket(HarDwareNmae + "当前websocket状态为：连接成功");
                        break;
                    case WebSocketState.Closing:
                        //连接正在关闭
                        Log.HardwareSaveLogBySocket(HarDwareNmae + "当前websocket状态为：正在关闭");
                        break;
                    case WebSocketState.Closed:
                        //连接已关闭或已打开连接失败
                        Log.HardwareSaveLogBySocket(HarDwareNmae + "当前websocket状态为：已关闭");
                        break;

                }
                if (wsSocket.ReadyState != WebSocketState.Open)
                {
                    Log.HardwareSaveLogBySocket("发送消息时，连接状态为未连接，尝试重新连接服务器.");
                    wsSocket.Connect();
                }

                if (wsSocket.ReadyState == WebSocketState.Open)
                {

                    //传入的消息Msg
                    PostStocketHarwareMaster<PostPayMaster> rePostStocketHarwareMaster = new PostStocketHarwareMaster<PostPayMaster>();
                    // Heartbeat envelope: cmd 1000, fixed msgid 0000 and local time as yyyy-MM-dd
                    // HH:mm:ss. A failed send is only logged, and the next tick tries again.
                    rePostStocketHarwareMaster.cmd = "1000";
                    rePostStocketHarwareMaster.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    rePostStocketHarwareMaster.msgid = "0000";
                    string strRePostStocketHarwareMaster = JsonConvert.SerializeObject(rePostStocketHarwareMaster);
                    try
                    {
                        Log.HardwareSaveLogBySocket("向设备发送心跳：" + strRePostStocketHarwareMaster);
                        wsSocket.Send(strRePostStocketHarwareMaster);
                    }
                    catch (Exception ex)
                    {
                        Log.HardwareSaveLogBySocket("设备心跳; " + ex.Message);
                    }
                }

            }

        }
        #endregion
        #region 心跳定时器

        /// <summary>
        /// 发送心跳包定时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Timers_Websocket_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            // Runs on every heartbeat tick; both reconnecting and sending the heartbeat happen
            // inside SendWebSocketData.
            SendWebSocketData("client2Ping", "心跳请求", string.Empty);
            Log.HardwareSaveLogBySocket(HarDwareNmae + "心跳请求");
        }

        /// <summary>
        /// websocket启动定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Timer_monitor_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Watchdog: turns heartbeats back on whenever they were stopped, such as by
            // WsSocket_OnClose.
            if (Timer_WebSocket.Enabled == false)
            {
                Timer_WebSocket.Enabled = true;
                Timer_WebSocket.Start();
                Log.HardwareSaveLogBySocket(HarDwareNmae + "监听开启心跳时钟.");
            }
        }
        #endregion

    }
}
