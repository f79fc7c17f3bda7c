/*
 * Dispatches each text message pushed over the WebSocket connection to the cash register. The raw
 * text is logged, parsed into a WebSocketMaster, and its bizType selects one branch of a long,
 * case-insensitive if/else chain. Branches answer SQL, log and database requests through
 * SendWebSocketData. Others raise stock-flow, takeaway, time-item and scan-order notices by
 * storing a clip path in SysConfig.wmVopath, calling Voice on whichever main form exists and
 * handing a WebSocketMessage to SysConfig.WebSocketMsgBySet. Several start background threads for
 * receipts, returns, label printing and cloud reloads, and shared fields such as ReturnOrderId,
 * BeiHuoOrderId, G_lstWMOrder and preSales are written along the way. PosGuQingQty writes pushed
 * GuQing quantities to the local database as one batch.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TLog.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 下载数据相关
    /// </summary>
    public partial class CommonDataDown
    {
        #region 接收消息
        /// <summary>
        /// webSocket接收到消息.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="sender"></param>
        protected void WsSocket_OnWebMessage(object sender, WebSocketSharp.MessageEventArgs e)
        {
            // The message text is copied once into strMessage and used only for parsing. Every
            // later branch works from the parsed envelope fields, not from this raw string.
            string strMessage = e.Data;
            // Logging happens before any parsing. A message that cannot be turned into a
            // WebSocketMaster is therefore still recorded in the socket log, together with every
            // well-formed one.
            Log.SaveLogBySocket(e.Data);

            // JsonFile<T> is the generic JSON helper used throughout this handler. Here it maps
            // the envelope whose fields drive everything below: msg, extMsg, jktranstionid and
            // bizType.
            JsonFile<WebSocketMaster> jsonFile = new JsonFile<WebSocketMaster>();
            WebSocketMaster webSocketMaster = jsonFile.GetInstanceByStr(strMessage);

            // When parsing yields null, nothing else runs. No reply is sent, no GetWMOrderList
            // call is made and no branch is tried, so such a message ends after the log line
            // above.
            if (webSocketMaster != null)
            {
                // msg is the payload, and its meaning depends on bizType. The script branches
                // treat it as SQL text. Several order and update branches treat it as JSON to
                // parse. The stock-flow and most takeaway notices pass it through unchanged as the
                // text shown to the user.
                string strMsg = webSocketMaster.msg;
                // msgOhter stays null unless the envelope carries extMsg. The branches for the
                // fsdr and canDao prefixes read the order id from it rather than from msg, while
                // the cancel branches of other prefixes read webSocketMaster.extMsg directly.
                MsgOhter msgOhter = null;
                if (webSocketMaster.extMsg != null)
                {
                    msgOhter = webSocketMaster.extMsg;

                }
                // The transaction id from the envelope is the last argument of every
                // SendWebSocketData reply made by this handler. Each reply therefore carries the
                // id of the request that produced it, alongside a tag repeating the bizType name.
                string strJKTranslationID = webSocketMaster.jktranstionid;

                // This check runs for every parsed message, whatever its bizType. GetWMOrderList
                // is called synchronously on the WebSocket thread before the dispatch below, so
                // any message, even a log request, triggers it whenever one of the three binding
                // flags is the string "1".
                if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" ||
                  SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" ||
                  SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1"
                    )
                {
                    //如果当前无任何外卖订单打印,就再去获取一次外卖订单
                    GetWMOrderList();
                }


                // Every branch test uses string.Compare with ignoreCase true, so "GETLOG" and
                // "getLog" select the same branch. A null bizType compares as less than any string
                // and matches nothing. Such a message ends after the GetWMOrderList step, with no
                // reply.
                if (string.Compare(webSocketMaster.bizType, "getDataBySql", true) == 0)
                {
                    //webscoket执行脚本
                    try
                    {
                        // The msg text is executed as SQL on the local database through the shared
                        // SQLHelper instance. An empty or null msg skips execution entirely and
                        // sends no reply, so the requester gets nothing back.
                        if (!string.IsNullOrEmpty(strMsg))
                        {
                            //收银端查询出一个dataset或者执行一条脚本
                            DataSet dsSqL = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strMsg, null);
                            // Only the first table of the result is serialised and sent back, so
                            // any further result sets are dropped. If the statement produces no
                            // table at all, Tables[0] throws. The catch below only logs that
                            // exception, so no reply is sent in that case.
                            if (dsSqL != null && dsSqL.Tables[0] != null)
                            {
                                DataTable dtResult = dsSqL.Tables[0];
                                // A separate JsonFile<DataTable> turns the first table into a JSON
                                // string. The reply is tagged getDataBySql and carries the
                                // transaction id from the envelope, so the answer can be matched
                                // to its request.
                                JsonFile<DataTable> json = new JsonFile<DataTable>();
                                string strResult = json.GetJsonString(dtResult);
                                SendWebSocketData("getDataBySql", strResult, strJKTranslationID);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the query branch is written to the error log together with
                        // the SQL text and the exception message. It is not reported over the
                        // socket, unlike the update branch below, which also sends the exception
                        // text back.
                        Log.SaveLogByError("webscoket getDataBySql;" + strMsg + "; " + ex.Message);
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "updateDataBySql", true) == 0)
                {
                    //webscoket执行脚本
                    try
                    {
                        // The update branch mirrors the query branch but uses ExecuteNonQuery, so
                        // only a count of affected rows comes back from the helper instead of a
                        // data set.
                        if (!string.IsNullOrEmpty(strMsg))
                        {
                            //收银端查询出一个dataset或者执行一条脚本
                            int iResult = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strMsg, null);
                            // A success reply is sent only when at least one row was affected. For
                            // example, an UPDATE whose WHERE clause matches nothing returns 0 and
                            // produces no reply at all, whereas a failing statement does produce
                            // one from the catch below.
                            if (iResult > 0)
                            {
                                SendWebSocketData("updateDataBySql", "成功执行脚本.", strJKTranslationID);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The statement text is logged with the exception message, so the error
                        // log shows exactly which script failed.
                        Log.SaveLogByError("webscoket updateDataBySql;" + strMsg + "; " + ex.Message);
                        // After logging, the exception text goes back to the requester under the
                        // updateDataBySql tag with the same transaction id. That is the only
                        // failure reply this handler sends.
                        SendWebSocketData("updateDataBySql", ex.Message, strJKTranslationID);
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "getLog", true) == 0)
                {
                    //webscoket推送取日志
                    new Thread(AutoUploadLogFile) { IsBackground = true }.Start();
                    // AutoUploadLogFile runs on a background thread, so this acknowledgement is
                    // sent immediately and confirms only that the request arrived, not that the
                    // upload succeeded. IsBackground lets the process exit without waiting for an
                    // unfinished upload.
                    SendWebSocketData("getLog", "收银端收到getLog.", strJKTranslationID);
                }
                else if (string.Compare(webSocketMaster.bizType, "getDB", true) == 0)
                {
                    //webscoket推送取数据库
                    new Thread(AutoUploadDBFile) { IsBackground = true }.Start();
                    // This follows the same pattern as getLog: AutoUploadDBFile runs on a
                    // background thread and the acknowledgement goes out before it finishes. The
                    // reply text confirms receipt only.
                    SendWebSocketData("getDB", "收银端收到getDB.", strJKTranslationID);
                }
                else if (string.Compare(webSocketMaster.bizType, "inStockFlowMqMsg", true) == 0)
                {
                    //webscoket进出转流水    入库单审核成功然后推送消息给收银端

                    
                    //开启声音
                    SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/jh.mp3");
                    // The four stock-flow branches share one shape. Each stores its own clip path
                    // in SysConfig.wmVopath, runs Voice through frmMain (or through frmGridMain
                    // when frmMain is null), then publishes a notice. Only these two forms are
                    // tried; if both are null, Voice is skipped but the notice is still published.
                    if (frmMain != null)
                    {
                        // Control.Invoke is synchronous. The WebSocket thread waits until Voice
                        // has finished on frmMain's UI thread before it goes on to publish the
                        // notice, so the rest of this handler runs only after Voice returns.
                        if (frmMain.InvokeRequired)
                        {
                            // TakeOutEventHandler wraps Voice as the delegate that Invoke needs.
                            // This path is taken only when the handler runs on a thread other than
                            // the one that created frmMain.
                            frmMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            // InvokeRequired is false when the handler already runs on frmMain's
                            // creating thread. Voice is then called inline with the same effect.
                            Voice();
                        }
                    }
                    else if (frmGridMain != null)
                    {
                        // frmGridMain is consulted only when frmMain is null. The same synchronous
                        // Invoke rule applies, so the publish below still waits for Voice.
                        if (frmGridMain.InvokeRequired)
                        {
                            frmGridMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }



                    // The notice carries the untouched msg text as its content. The stock-flow
                    // branches check neither OpenNoMessage nor ReceiveWMOrder, so these notices
                    // are published whatever those settings hold.
                    WebSocketMessage webSocketMsg = new WebSocketMessage();
                    webSocketMsg.MsgType = WebSocketMsgType.inStockFlowMqMsg;
                    webSocketMsg.MsgContent = strMsg;
                    // WebSocketMsgBySet receives the notice first. Only afterwards is
                    // SocketMessageStr set to the enum name, for example "inStockFlowMqMsg". Every
                    // publishing branch keeps this order, so the name changes only after the
                    // notice has been handed over.
                    SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                    SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                }
                else if (string.Compare(webSocketMaster.bizType, "transStockFlowMqMsg", true) == 0)
                {
                    //webscoket进出转流水    转货单审核成功然后推送消息给收银端


                    //开启声音
                    SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/dh.mp3");
                    // This is the transfer-flow variant of the stock-flow block. Only the clip
                    // path and the enum value differ, and Voice again goes to frmMain first, then
                    // to frmGridMain.
                    if (frmMain != null)
                    {
                        if (frmMain.InvokeRequired)
                        {
                            frmMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }
                    else if (frmGridMain != null)
                    {
                        if (frmGridMain.InvokeRequired)
                        {
                            frmGridMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }






                    // The notice is published under MsgType transStockFlowMqMsg. Its content is
                    // again the raw msg text, with no parsing or validation.
                    WebSocketMessage webSocketMsg = new WebSocketMessage();
                    webSocketMsg.MsgType = WebSocketMsgType.transStockFlowMqMsg;
                    webSocketMsg.MsgContent = strMsg;
                    SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                    SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                }
                else if (string.Compare(webSocketMaster.bizType, "outStockFlowMqMsg", true) == 0)
                {
                    //webscoket进出转流水    出库单审核成功然后推送消息给收银端


                    //开启声音
                    SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/ch.mp3");
                    // This is the outbound-flow variant. It has its own clip path and the same
                    // two-form order for dispatching Voice.
                    if (frmMain != null)
                    {
                        if (frmMain.InvokeRequired)
                        {
                            frmMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }
                    else if (frmGridMain != null)
                    {
                        if (frmGridMain.InvokeRequired)
                        {
                            frmGridMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }




                    // The outbound notice is published as outStockFlowMqMsg. Like the other
                    // stock-flow notices, it ignores OpenNoMessage and is never suppressed.
                    WebSocketMessage webSocketMsg = new WebSocketMessage();
                    webSocketMsg.MsgType = WebSocketMsgType.outStockFlowMqMsg;
                    webSocketMsg.MsgContent = strMsg;
                    SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                    SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                }
                else if (string.Compare(webSocketMaster.bizType, "returnStockFlowMqMsg", true) == 0)
                {
                    //webscoket进出转流水    退货单审核成功然后推送消息给收银端

                    //开启声音
                    SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/th.mp3");
                    // This is the return-flow variant, with its own clip path. The remaining steps
                    // match the three stock-flow branches above exactly.
                    if (frmMain != null)
                    {
                        if (frmMain.InvokeRequired)
                        {
                            frmMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }
                    else if (frmGridMain != null)
                    {
                        if (frmGridMain.InvokeRequired)
                        {
                            frmGridMain.Invoke(
                                 new TakeOutEventHandler(Voice));

                        }
                        else
                        {
                            Voice();
                        }
                    }




                    // This is the last stock-flow notice, published under returnStockFlowMqMsg
                    // with the raw msg as content. SocketMessageStr is set afterwards, as in the
                    // other branches.
                    WebSocketMessage webSocketMsg = new WebSocketMessage();
                    webSocketMsg.MsgType = WebSocketMsgType.returnStockFlowMqMsg;
                    webSocketMsg.MsgContent = strMsg;
                    SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                    SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                }
                else if (string.Compare(webSocketMaster.bizType, "timeItemRemindMsg", true) == 0)
                {
                    // Time-item reminders are processed only when TimeItemVoiceRemind is "1";
                    // otherwise the branch does nothing. This branch stores a clip path but never
                    // calls Voice itself, so the path is left in wmVopath for other code.
                    if (SysConfig.GetInstance().SysINIData.TimeItemVoiceRemind == "1")
                    {
                        //Webscoket收到时间商品时间快到了的消息

                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/Time_Remind.mp3");

                        WebSocketMessage webSocketMsg = new WebSocketMessage();

                        webSocketMsg.MsgType = WebSocketMsgType.timeItemRemindMsg;



                        // msg is parsed into a TimeItemWebSocketMessage that holds table, area and
                        // item fields. Those values build both the reminder text and the
                        // comma-joined table key below, and nothing here catches a parse failure.
                        JsonFile<TimeItemWebSocketMessage> jsonFileTime = new JsonFile<TimeItemWebSocketMessage>();
                        TimeItemWebSocketMessage timeItemWebSocketMessage = jsonFileTime.GetInstanceByStr(strMsg);

                        // Each reminder is appended to the shared lstTimeItemwebSocket before the
                        // OpenNoMessage check. The list therefore grows even when the popup is
                        // suppressed, and nothing in this handler removes entries.
                        lstTimeItemwebSocket.Add(timeItemWebSocketMessage);


                        // For example, tableName "T05" and itemName "Tea" give the text
                        // 桌台:T05;商品:'Tea'快到钟, which becomes the notice content. The item name is
                        // wrapped in single quotes.
                        string strMsgTip = "桌台:" + timeItemWebSocketMessage.tableName
                                  + ";商品:'" + timeItemWebSocketMessage.itemName + "'快到钟";


                        webSocketMsg.MsgContent = strMsgTip;
                        // StrTableInfo joins six fields with commas in a fixed order: areaId,
                        // areaCode, areaName, tableId, tableCode, tableName. For area 3, "A",
                        // "Hall" and table 17, "T05", "Table 5", it reads 3,A,Hall,17,T05,Table 5.
                        // No comma follows the last field.
                        webSocketMsg.StrTableInfo = timeItemWebSocketMessage.areaId + ",";
                        webSocketMsg.StrTableInfo = webSocketMsg.StrTableInfo + timeItemWebSocketMessage.areaCode + ",";
                        webSocketMsg.StrTableInfo = webSocketMsg.StrTableInfo + timeItemWebSocketMessage.areaName + ",";
                        webSocketMsg.StrTableInfo = webSocketMsg.StrTableInfo + timeItemWebSocketMessage.tableId + ",";
                        webSocketMsg.StrTableInfo = webSocketMsg.StrTableInfo + timeItemWebSocketMessage.tableCode + ",";
                        webSocketMsg.StrTableInfo = webSocketMsg.StrTableInfo + timeItemWebSocketMessage.tableName;
                        // The reminder carries a reference to frmXxMain as it stands when the
                        // message arrives. If that field is null at this moment, the notice
                        // carries null.
                        webSocketMsg.frmXxMain = frmXxMain;




                        // OpenNoMessage "1" suppresses publishing the reminder, and
                        // SocketMessageStr is left unchanged. The entry added to
                        // lstTimeItemwebSocket above is kept either way.
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "jingdongDealOrderMqMsg", true) == 0)
                {
                    //webscoket京东推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //收到新的嫩外卖订单 提示
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/apple.mp3");
                        // All takeaway branches first require ReceiveWMOrder to equal "1";
                        // otherwise the message is ignored. Voice is tried on four forms in a
                        // fixed order: frmMain, frmGridMain, frmFreshMain, frmMsMain. Only the
                        // first non-null form is used, and Invoke blocks until Voice returns.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            // frmFreshMain and frmMsMain are reached only when both frmMain and
                            // frmGridMain are null. On a station where frmMain is open, Voice
                            // always runs through frmMain.
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        // New-order notices use MsgType WaimaiOrder, which is the same type used
                        // by every takeaway branch. The platform is not recorded in the type, only
                        // in the content text.
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        DataTable dtMsg = new DataTable();

                        // msg is converted to a DataTable through
                        // JsonFile<WMReturnData>.JsonToDataTable. Only the first row is read: its
                        // Message column becomes the notice text and its orderId column the
                        // tracked order.
                        dtMsg = JsonFile<WMReturnData>.JsonToDataTable(strMsg);

                        // The payload must produce at least one row with columns named Message and
                        // orderId. An empty table or a missing column makes these indexers throw,
                        // and no try surrounds this branch.
                        string strSendMsg = dtMsg.Rows[0]["Message"].ToString();
                        string strOrderId = dtMsg.Rows[0]["orderId"].ToString();
                        // The order id is added to G_lstWMOrder before the OpenNoMessage check, so
                        // it is tracked even when the popup is hidden. List.Add keeps duplicates,
                        // so a repeated push of the same order adds the id again.
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        // OpenNoMessage "1" hides the popup notice only. Voice, order tracking and
                        // the automatic receipt thread below still run.
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        // AutomaticReceipt "1" starts SetAutomaticReceiptMain on a background
                        // thread with no argument. The handler does not wait for it, so several
                        // new-order messages in a row can start several such threads.
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("京东订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "jingdongRefundOrderMqMsg", true) == 0)
                {
                    //webscoket退回单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/3.mp3");
                        // Refund notices for this prefix play their own clip and publish the raw
                        // msg as content. They do not parse the payload, track an order id or
                        // start any thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        // Here the notice is created only inside the OpenNoMessage check, whereas
                        // the new-order branch builds it first. The published result is the same
                        // in both cases.
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "jingdongCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/2.mp3");
                        // Cancel notices add an optional automatic return step on top of the usual
                        // voice and raw-text notice. The order id for that step comes from extMsg.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        // With AutomaticReceipt "1", the order id is taken from extMsg, not from
                        // msg. When extMsg is missing, only a log line is written and no return
                        // thread starts.
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            if (webSocketMaster.extMsg != null)
                            {
                                // SetAutoReturnMain takes no argument; the order id is placed in
                                // the shared ReturnOrderId field just before the thread starts.
                                // Each cancel message that reaches this step, for any prefix,
                                // overwrites that field.
                                ReturnOrderId = webSocketMaster.extMsg.orderId;
                                Log.SaveLogByBusiness("京东推送取消订单消息-自动打印退货厨打和标签");
                                new Thread(SetAutoReturnMain) { IsBackground = true }.Start();
                            }
                            else
                            {
                                Log.SaveLogByBusiness("京东推送取消订单消息中订单号为空,不能打印退货厨打和标签!");
                            }

                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "jingdongNotCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送  订单取消失败
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/4.mp3");
                        // A failed-cancel notice plays its clip and publishes the raw msg. There
                        // is no order tracking and no background thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        // The notice is suppressed entirely when OpenNoMessage is "1", leaving
                        // only the voice.
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "jingdongAlreadyConfirmOrderMqMsg", true) == 0)
                {
                    //webscoket接单成功后,专业版推送消息给收银端
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/1.mp3");
                        // Confirmation notices for this prefix play a clip and publish the raw msg
                        // under OpenNoMessage. Unlike elmAlreadyConfirmOrderMqMsg further down, no
                        // auto-receipt thread is started.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "meituanDealOrderMqMsg", true) == 0)
                {
                    //webscoket美团推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //收到新的嫩外卖订单 提示
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/apple.mp3");
                        // This follows the same sequence as the jingdong new-order branch: voice,
                        // DataTable parse of msg, order tracking, optional notice and optional
                        // auto receipt. Only the log text differs.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        DataTable dtMsg = new DataTable();

                        dtMsg = JsonFile<WMReturnData>.JsonToDataTable(strMsg);

                        // As in the jingdong branch, only the first row's Message and orderId
                        // columns are used. Any further rows in the payload are ignored.
                        string strSendMsg = dtMsg.Rows[0]["Message"].ToString();
                        string strOrderId = dtMsg.Rows[0]["orderId"].ToString();
                        // The id is appended whether or not the notice is shown. For example,
                        // pushing the same order twice leaves two equal entries in G_lstWMOrder.
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        // The auto-receipt thread starts after the notice step and is independent
                        // of OpenNoMessage.
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("美团订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "meituanRefundOrderMqMsg", true) == 0)
                {
                    //webscoket退回单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/3.mp3");
                        // This refund notice uses the same clip path as the jingdong refund branch
                        // and, like it, does no parsing and starts no thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "meituanCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/2.mp3");
                        // This matches the jingdong cancel branch. The auto-return step again
                        // depends on extMsg rather than on msg.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            if (webSocketMaster.extMsg != null)
                            {
                                // ReturnOrderId is set here from extMsg.orderId and then read by
                                // nothing else in this handler. A later cancel message of any
                                // prefix replaces it.
                                ReturnOrderId = webSocketMaster.extMsg.orderId;
                                Log.SaveLogByBusiness("美团推送取消订单消息-自动打印退货厨打和标签");
                                new Thread(SetAutoReturnMain) { IsBackground = true }.Start();
                            }
                            else
                            {
                                Log.SaveLogByBusiness("美团推送取消订单消息中订单号为空,不能打印退货厨打和标签!");
                            }
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "meituanNotCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送  订单取消失败
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/4.mp3");
                        // A failed-cancel notice for this prefix: voice plus raw msg, honouring
                        // OpenNoMessage, with nothing tracked.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "meituanAlreadyConfirmOrderMqMsg", true) == 0)
                {
                    //webscoket接单成功后,专业版推送消息给收银端
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/1.mp3");
                        // A confirmation notice for this prefix behaves like the jingdong one:
                        // voice plus raw msg under OpenNoMessage, and no auto receipt.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                            webSocketMsg.MsgContent = strMsg;
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrDealOrderMqMsg", true) == 0)
                {
                    //webscoket粉丝达人推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //收到新的嫩外卖订单 提示
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr1.mp3");
                        // The fsdr branches differ from the jingdong and meituan new-order
                        // branches in where the order id comes from. msg passes through untouched
                        // as the notice text, and the id is read from extMsg through msgOhter.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        // The notice is built before the settings check, but it is only handed to
                        // WebSocketMsgBySet when OpenNoMessage is not "1".
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;



                        string strSendMsg = strMsg;
                        // msgOhter was filled from extMsg at the top of the handler. The id is
                        // added to G_lstWMOrder whatever the notice settings are.
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        // When enabled, the auto-receipt thread starts only after the notice has
                        // been handed over. It runs in the background without being awaited.
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("粉丝达人订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();

                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrCancelOrderMqMsg", true) == 0)
                {
                    //webscoket粉丝达人取消单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr2.mp3");
                        // Unlike the jingdong, meituan and elm cancel branches, this cancel branch
                        // tracks the order id in G_lstWMOrder and starts no return thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        // Each fsdr message adds its id once. For example, an order pushed as new,
                        // then confirmed, then finished ends up three times in G_lstWMOrder.
                        G_lstWMOrder.Add(strOrderId);

                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrRefundOrderMqMsg", true) == 0)
                {
                    //webscoket退回单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr3.mp3");
                        // The refund branch for this prefix tracks the order. With
                        // AutomaticReceipt "1", it also starts SetAutomaticReceiptMain, the same
                        // routine started for new orders.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;


                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);

                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("粉丝达人订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrRemindOrderMqMsg", true) == 0)
                {
                    //webscoket退款申请提醒消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr4.mp3");
                        // The refund-request reminder plays voice, tracks the order id from extMsg
                        // and shows an optional notice. No thread is started.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }

                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrChangeOrderPriceMqMsg", true) == 0)
                {
                    //webscoket餐厅修改了订单上传,专业版推送消息给收银端
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr5.mp3");
                        // The price-change notice takes the same steps as the reminder branch,
                        // with a different clip path. The raw msg text is what the user sees.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrAlreadyConfirmOrderMqMsg", true) == 0)
                {
                    //webscoket接单成功后,专业版推送消息给收银端
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr6.mp3");
                        // The confirmation notice for this prefix tracks the order id but starts
                        // no auto receipt, unlike elmAlreadyConfirmOrderMqMsg.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;


                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrUserFinishOrderMqMsg", true) == 0)
                {
                    //webscoket客户已完成,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr7.mp3");
                        // The customer-finished notice plays voice, tracks the order id and shows
                        // an optional notice, with no thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrAutoAgreeRefundMqMsg", true) == 0)
                {
                    //webscoket自动同意申请退款,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr8.mp3");
                        // The automatic refund-agreement notice follows the same steps as the
                        // other fsdr status notices, with its own clip path.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrSellerAgreeRefundMqMsg", true) == 0)
                {
                    //webscoket用户申请退款,搜索堂食餐厅同意退款,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr9.mp3");
                        // The seller-agreed refund notice is identical in shape to the automatic
                        // one above; only the clip path differs.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrSellerDisAgreeRefundMqMsg", true) == 0)
                {
                    //webscoket用户申请退款,搜索堂食餐厅不同意退款,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr10.mp3");
                        // The seller-refused refund notice follows the same steps, and its order
                        // id is tracked again even if already present.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrSellerAgreeCancelMqMsg", true) == 0)
                {
                    //webscoket用户申请取消订单,搜索堂食餐厅同意退款,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr11.mp3");
                        // The seller-agreed cancel notice plays voice and tracks the order id, but
                        // starts no return thread, as with the fsdr cancel branch.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrSellerDisAgreeCancelMqMsg", true) == 0)
                {
                    //webscoket用户申请取消订单,搜索堂食餐厅不同意退款,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr12.mp3");
                        // The seller-refused cancel notice repeats the same steps with its own
                        // clip path.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;


                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrSellerDeliveryOrderMqMsg", true) == 0)
                {
                    //webscoket直接配送 搜索堂食餐厅点击配送按钮, 执行对接搜索堂食外卖配送api 接口, 接口调用成功给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr13.mp3");
                        // The delivery-started notice plays voice, tracks the order id from extMsg
                        // and shows the raw msg as an optional notice.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrSellerCancelDeliveryOrderMqMsg", true) == 0)
                {
                    //webscoket配送取消
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr14.mp3");
                        // The delivery-cancelled notice takes the same steps as delivery-started,
                        // with a different clip path.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "fsdrFinishDiliveryOrderMqMsg", true) == 0)
                {
                    //webscoket客户取完餐,搜索堂食餐厅处理完成,给收银端推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr15.mp3");
                        // The delivery-finished notice is the last fsdr status branch and has the
                        // same shape as the others.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "canDaoDealOrderMqMsg", true) == 0)
                {
                    //webscoket餐道推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //收到新的嫩外卖订单 提示
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr1.mp3");
                        // Every canDao branch uses one shared clip path and follows the fsdr
                        // pattern of reading the order id from extMsg. Each of them starts
                        // SetAutomaticReceiptMain when AutomaticReceipt is "1", including the
                        // refund, not-cancel and remind branches.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("餐道订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "canDaoRefundOrderMqMsg", true) == 0)
                {
                    //webscoket餐道退款单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr1.mp3");
                        // The canDao refund branch tracks the order id and may start the
                        // auto-receipt thread, as the new-order branch does.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("餐道订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "canDaoCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr1.mp3");
                        // The canDao cancel branch combines the fsdr-style tracking with both
                        // background steps below.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;



                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        // This check and the next one test the same AutomaticReceipt flag. With it
                        // set, a cancel message starts two background threads,
                        // SetAutomaticReceiptMain and SetAutoReturnMain, which then run
                        // concurrently.
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("餐道订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            if (webSocketMaster.extMsg != null)
                            {
                                // The id for the return thread comes from webSocketMaster.extMsg,
                                // the same object already read through msgOhter above. It is
                                // stored in the shared ReturnOrderId field.
                                ReturnOrderId = webSocketMaster.extMsg.orderId;
                                Log.SaveLogByBusiness("餐道推送取消订单消息-自动打印退货厨打和标签");
                                new Thread(SetAutoReturnMain) { IsBackground = true }.Start();
                            }
                            else
                            {
                                Log.SaveLogByBusiness("餐道推送取消订单消息中订单号为空,不能打印退货厨打和标签!");
                            }

                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "canDaoNotCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送  订单取消失败
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr1.mp3");
                        // The canDao not-cancel branch also tracks the order id and may start the
                        // auto-receipt thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("餐道订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "canDaoRemindOrderMqMsg", true) == 0)
                {
                    //webscoket退款申请提醒消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/fsdr1.mp3");
                        // The canDao remind branch has the same steps as not-cancel, and the
                        // auto-receipt thread is again started when the flag is "1".
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        string strSendMsg = strMsg;
                        string strOrderId = msgOhter.orderId;
                        G_lstWMOrder.Add(strOrderId);
                        webSocketMsg.MsgContent = strSendMsg;

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("餐道订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "elmAlreadyConfirmOrderMqMsg", true) == 0)
                {
                    //webscoket接单成功后,专业版推送消息给收银端
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/1.mp3");
                        // This confirmation branch publishes its notice without checking
                        // OpenNoMessage. With AutomaticReceipt "1", it also starts
                        // SetAutomaticReceiptMain; the jingdong and meituan confirmation branches
                        // do neither.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = strMsg;
                        // Because there is no OpenNoMessage test, this notice is always handed to
                        // WebSocketMsgBySet.
                        SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                        SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();

                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            Log.SaveLogByBusiness("饿了么订单推送消息-自动接单");
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "elmDealOrderMqMsg", true) == 0)
                {
                    //webscoket饿了么推送消息
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //收到新的嫩外卖订单 提示
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/apple.mp3");
                        // msg is parsed into a DataTable, as in the jingdong and meituan new-order
                        // branches, but no auto-receipt thread is started here.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;

                        DataTable dtMsg = new DataTable();

                        dtMsg = JsonFile<WMReturnData>.JsonToDataTable(strMsg);

                        string strSendMsg = dtMsg.Rows[0]["Message"].ToString();
                        string strOrderId = dtMsg.Rows[0]["orderId"].ToString();
                        // Here the content is set before the id is tracked. The order has no
                        // effect, since both steps happen before the OpenNoMessage check.
                        webSocketMsg.MsgContent = strSendMsg;
                        G_lstWMOrder.Add(strOrderId);
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "elmRemindOrderMqMsg", true) == 0)
                {
                    //饿了么推送退款提醒消息

                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音

                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/5.mp3");
                        // The refund reminder for this prefix plays its clip and publishes the raw
                        // msg. Nothing is parsed or tracked.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = strMsg;
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "elmCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/2.mp3");
                        // The cancel branch for this prefix publishes the raw msg and, with
                        // AutomaticReceipt "1", starts the return thread when extMsg is present.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = strMsg;
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                        // The return step follows the jingdong pattern. Without extMsg, only a log
                        // line records that no return print is possible.
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            if (webSocketMaster.extMsg != null)
                            {
                                ReturnOrderId = webSocketMaster.extMsg.orderId;
                                Log.SaveLogByBusiness("饿了么推送取消订单消息-自动打印退货厨打和标签");
                                new Thread(SetAutoReturnMain) { IsBackground = true }.Start();
                            }
                            else
                            {
                                Log.SaveLogByBusiness("饿了么推送取消订单消息中订单号为空,不能打印退货厨打和标签!");
                            }

                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "elmRefundOrderMqMsg", true) == 0)
                {
                    //webscoket退款单消息推送
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/3.mp3");
                        // The refund branch for this prefix publishes the raw msg under
                        // OpenNoMessage and starts no thread.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = strMsg;
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "elmNotCancelOrderMqMsg", true) == 0)
                {
                    //webscoket取消单消息推送  订单取消失败
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/4.mp3");
                        // The failed-cancel notice for this prefix plays voice and shows an
                        // optional raw-text notice.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = strMsg;
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "mirStoreCusrOrderMqMsg", true) == 0)
                {
                    //webscoket微店专用
                    //微店客户下单通知
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //收到新的嫩外卖订单 提示
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/apple.mp3");
                        // The mirStore branches replace msg with fixed notice texts and track no
                        // order id in G_lstWMOrder.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        // The notice text is fixed, so the contents of msg never reach the user in
                        // this branch.
                        webSocketMsg.MsgContent = "您有新的微店外卖订单未处理.";

                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            // The log line depends on IsWMLog, but the auto-receipt thread starts
                            // whenever AutomaticReceipt is "1".
                            if (SysConfig.GetInstance().IsWMLog)
                            {
                                Log.SaveLogByBusiness("微店订单推送消息-自动接单");
                            }
                            new Thread(SetAutomaticReceiptMain) { IsBackground = true }.Start();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "mirStoreCusrCancelOrderMqMsg", true) == 0)
                {
                    //webscoket微店专用
                    //微店客户取消通知
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/2.mp3");
                        // The customer-cancel branch shows a fixed text and, with AutomaticReceipt
                        // "1", takes the order id from msg rather than from extMsg.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = "您有客户取消订单了.";
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            // The emptiness test is on strMsg, while the parse reads
                            // webSocketMaster.msg. Both hold the same string, because strMsg was
                            // copied from it at the top.
                            if (!String.IsNullOrEmpty(strMsg))
                            {
                                // msg must be a JSON object here, because JObject.Parse throws on
                                // anything else and no catch surrounds this branch. A missing
                                // orderId property gives a null ReturnOrderId rather than an
                                // error, since the indexer yields null and the string cast keeps
                                // it.
                                JObject jObject = JObject.Parse(webSocketMaster.msg);
                                ReturnOrderId = (string)jObject["orderId"];
                                Log.SaveLogByBusiness("微店推送取消订单消息-自动打印退货厨打和标签");
                                new Thread(SetAutoReturnMain) { IsBackground = true }.Start();
                            }
                            else
                            {
                                Log.SaveLogByBusiness("微店推送取消订单消息中订单号为空,不能打印退货厨打和标签!");
                            }

                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "mirStoreCusrOrderNotifyMqMsg", true) == 0)
                {
                    //webscoket微店专用
                    //微店客户预约单通知
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/2.mp3");
                        // The reservation notice shows a fixed text and, with AutomaticReceipt
                        // "1", prepares a stocking receipt from the order id in msg.
                        if (frmMain != null)
                        {
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = "你有预约的网店订单需要备货了.";
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
                        {
                            if (!String.IsNullOrEmpty(strMsg))
                            {
                                // BeiHuoOrderId plays the role that ReturnOrderId plays for
                                // returns. It is set from the orderId property, then
                                // SetWaimaiBeiHuoReceipt, which takes no argument, starts on a
                                // background thread.
                                JObject jObject = JObject.Parse(webSocketMaster.msg);
                                BeiHuoOrderId = (string)jObject["orderId"];
                                Log.SaveLogByBusiness("微店订单推送消息-预约单备货");
                                new Thread(SetWaimaiBeiHuoReceipt) { IsBackground = true }.Start();
                            }
                            else
                            {
                                Log.SaveLogByBusiness("微店订单消息中订单号为空,不能打印备货单!");
                            }

                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "meituanPullPhoneMqMsg", true) == 0)
                {
                    //webscoket美团被收银端拉取了订单
                    if (SysConfig.GetInstance().SysINIData.ReceiveWMOrder.Equals("1"))
                    {
                        //开启声音
                        if (frmMain != null)
                        {
                            // Voice is dispatched with the same four-form order as in the other
                            // takeaway branches. The raw msg becomes the notice, and nothing is
                            // parsed or tracked.
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmGridMain != null)
                        {
                            if (frmGridMain.InvokeRequired)
                            {
                                frmGridMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmFreshMain != null)
                        {
                            if (frmFreshMain.InvokeRequired)
                            {
                                frmFreshMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        else if (frmMsMain != null)
                        {
                            if (frmMsMain.InvokeRequired)
                            {
                                frmMsMain.Invoke(
                                     new TakeOutEventHandler(Voice));

                            }
                            else
                            {
                                Voice();
                            }
                        }
                        WebSocketMessage webSocketMsg = new WebSocketMessage();
                        webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                        webSocketMsg.MsgContent = strMsg;
                        if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                        {
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                        }

                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "appPfOrderMqPcMsg", true) == 0)
                {
                    //APP拼饭下单
                    try
                    {
                        // App group-meal orders start SetAutomaticPrintAppPF only when
                        // AutomaticPrintAppPF is "1". No notice, voice or reply is produced.
                        if (SysConfig.GetInstance().SysINIData.AutomaticPrintAppPF == "1")
                        {
                            new Thread(SetAutomaticPrintAppPF) { IsBackground = true }.Start();
                        }
                    }
                    catch
                    {
                        throw;
                    }

                }
                else if (string.Compare(webSocketMaster.bizType, "bqPrintAddMqMsg", true) == 0)
                {
                    //app发送云标签打印消息
                    try
                    {
                        // Cloud label print requests are acted on only when YunBQPrintInput is
                        // "1". Voice is a separate opt-in through OpenMqBQPrintVoice.
                        if (SysConfig.GetInstance().SysINIData.YunBQPrintInput == "1")
                        {

                            if (SysConfig.GetInstance().SysINIData.OpenMqBQPrintVoice == "1")
                            {
                                SysConfig.GetInstance().wmVopath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/appbqprint.mp3");
                                // Voice uses the same four-form order as the takeaway branches:
                                // frmMain, frmGridMain, frmFreshMain, frmMsMain.
                                if (frmMain != null)
                                {
                                    if (frmMain.InvokeRequired)
                                    {
                                        frmMain.Invoke(
                                             new TakeOutEventHandler(Voice));

                                    }
                                    else
                                    {
                                        Voice();
                                    }
                                }
                                else if (frmGridMain != null)
                                {
                                    if (frmGridMain.InvokeRequired)
                                    {
                                        frmGridMain.Invoke(
                                             new TakeOutEventHandler(Voice));

                                    }
                                    else
                                    {
                                        Voice();
                                    }
                                }
                                else if (frmFreshMain != null)
                                {
                                    if (frmFreshMain.InvokeRequired)
                                    {
                                        frmFreshMain.Invoke(
                                             new TakeOutEventHandler(Voice));

                                    }
                                    else
                                    {
                                        Voice();
                                    }
                                }
                                else if (frmMsMain != null)
                                {
                                    if (frmMsMain.InvokeRequired)
                                    {
                                        frmMsMain.Invoke(
                                             new TakeOutEventHandler(Voice));

                                    }
                                    else
                                    {
                                        Voice();
                                    }
                                }
                            }

                            // The YunBqPrint notice carries a fixed text. It is published even
                            // when voice is off and whatever OpenNoMessage holds, since neither
                            // setting is checked at this point.
                            WebSocketMessage webSocketMsg = new WebSocketMessage();
                            webSocketMsg.MsgType = WebSocketMsgType.YunBqPrint;
                            webSocketMsg.MsgContent = "您有新的云秘书标签打印通知.";
                            SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                            SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();


                            // SetAutomaticAppPrintBQ starts after the notice has been handed over
                            // and receives nothing from this message directly.
                            new Thread(SetAutomaticAppPrintBQ) { IsBackground = true }.Start();
                        }
                    }
                    catch
                    {
                        throw;
                    }

                }
                else if (string.Compare(webSocketMaster.bizType, "waimaiDeliveryChangeStatusMqMsq", true) == 0)
                {
                    //外卖切换配送模式通知
                    WebSocketMessage webSocketMsg = new WebSocketMessage();
                    webSocketMsg.MsgType = WebSocketMsgType.WaimaiOrder;
                    webSocketMsg.MsgContent = strMsg;

                    // Application.OpenForms is scanned for a form whose Name is "FrmShopOrder",
                    // and the loop stops at the first match. msg is stored in
                    // SysConfig.otherDeliveryStr only when such a form is open and msg is
                    // non-empty; otherwise the previous value stays.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Name == "FrmShopOrder")
                        {
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                // An empty msg ends the search without storing anything.
                                // otherDeliveryStr keeps whatever it held before.
                                break;
                            }
                            SysConfig.GetInstance().otherDeliveryStr = strMsg;
                            break;
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "goodsUpdateMqMsg", true) == 0)
                {
                    // Goods updates with an empty msg are ignored. Otherwise, the text goes to the
                    // cloud-message log before any of the guards below are checked.
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        Log.SaveLogByYunMsg("yun msg:" + strMsg);
                        //recieve shop data update
                        if (DowningYunData)
                        {
                            // While DowningYunData is set, the update is skipped. Because this
                            // branch is the last step for the message, returning simply means
                            // ReceiveCloudData does not run.
                            return;
                        }

                        // A second guard, CommonParam's YunDownloadDataStatus, also skips the
                        // reload while it is true. Only when both flags are false does the POSType
                        // test run.
                        if (CommonParam.GetInstance().YunDownloadDataStatus)
                        {
                            //云数据正在下载时不再处理
                            return;
                        }
                        // Both POSType paths start the same ReceiveCloudData task. The only
                        // difference is that a POSType "B" station with CloseBarYunPrice "1" skips
                        // it. For example, "B" with "0" reloads, while "B" with "1" returns.
                        if (DrasaRia.SysConfig.POSType == "B")
                        {
                            if (DrasaRia.SysConfig.GetInstance().SysINIData.CloseBarYunPrice == "1")
                            {
                                return;
                            }
                            //优化到获取菜品名称快速返回
                            Task.Run(new Action(() =>
                            {
                                // Task.Run places ReceiveCloudData on the thread pool, and the
                                // handler does not wait for it. The WebSocket thread is therefore
                                // free for the next message while the reload runs.
                                ReceiveCloudData();

                            }));

                        }
                        else
                        {


                            Task.Run(new Action(() =>
                            {
                                // Stations of any other POSType reload unconditionally once the
                                // two download guards above have passed.
                                ReceiveCloudData();

                            }));
                        }



                    }

                }
                else if (string.Compare(webSocketMaster.bizType, "cleanStoreData", true) == 0)
                {
                    //云后台清除数据后退出收银端
                    Log.SaveLogByError("cleanStoreData 云后台清除数据退出收银端");
                    // Application.Exit tells every message loop to close its forms and end, and
                    // ExitThread then ends the loop of the calling thread. Both are requested from
                    // the WebSocket thread after the reason has been logged.
                    Application.Exit();
                    Application.ExitThread();
                }
                else if (string.Compare(webSocketMaster.bizType, "loginSuccess", true) == 0)
                {
                    // After a login acknowledgement, GetWaimaiParam runs on a background thread,
                    // but only when microBindingStatus is "1". The other two binding flags are not
                    // consulted here.
                    if (SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1")
                    {
                        new Thread(GetWaimaiParam) { IsBackground = true }.Start();
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "guqingUpdateMqMsg", true) == 0)
                {
                    //webscoket推送估清
                    string strMsgObj = webSocketMaster.msg;

                    // An empty msg, or one that deserialises to a null or empty list, causes
                    // nothing to happen. No reload is started in that case.
                    if (!string.IsNullOrEmpty(strMsgObj))
                    {
                        // 解析JSON字符串
                        JsonFile<List<ItemGuQing>> jsonFileGuQing = new JsonFile<List<ItemGuQing>>();
                        // The payload must be a JSON array of ItemGuQing objects for this
                        // conversion to yield a list.
                        List<ItemGuQing> lstItemGuQingYun = jsonFileGuQing.GetInstanceByStr(strMsgObj);

                        if (lstItemGuQingYun != null && lstItemGuQingYun.Count > 0)
                        {
                            // ReceiveCloudData starts on the thread pool and is not awaited, so it
                            // runs at the same time as the quantity write below.
                            Task.Run(new Action(() =>
                            {
                                ReceiveCloudData();
                            }));

                            // PosGuQingQty takes an object parameter, so the list is passed
                            // through Thread.Start. Join then blocks this handler until the
                            // database write and the reload have finished, so the write completes
                            // before the handler returns even though it runs on a separate thread.
                            Thread threadYunGuQing = new Thread(PosGuQingQty) { IsBackground = true };
                            threadYunGuQing.Start(lstItemGuQingYun);
                            threadYunGuQing.Join();
                        }
                    }
                }
                else if (string.Compare(webSocketMaster.bizType, "tableUpdateMqMsg", true) == 0)
                {
                    //webscoket在线扫码点餐
                    try
                    {
                        // Scan-to-order table updates are handled here. msg is parsed into the
                        // shared preSales field and then used for a spoken call, a notice, a print
                        // and registration of the table. Any exception in this branch is discarded
                        // by the empty catch, with no log entry.
                        string strMsgObj = webSocketMaster.msg;
                        if (!string.IsNullOrEmpty(strMsgObj))
                        {
                            string strVoice = String.Empty;
                            // jsonPreSales and preSales are fields, not locals. The parsed order
                            // remains available after the handler returns and is replaced by the
                            // next table message.
                            jsonPreSales = new JsonFile<PreSalesHMaster>();
                            preSales = jsonPreSales.GetInstanceByStr(strMsgObj);
                            if (preSales != null)
                            {
                                // strVoice is filled only when OpenSVCodeVoice is "1". The notice
                                // step below requires a non-empty strVoice, so with voice off no
                                // notice is published, even if OpenSVCodeForm is "1".
                                if (SysConfig.GetInstance().SysINITwoData.OpenSVCodeVoice == "1")
                                {
                                    if (preSales != null)
                                    {
                                        string strTableName = preSales.tableName;
                                        string strMemo = string.Empty;

                                        List<PreSalesDetailMaster> lstPreSalesDetailMaster = preSales.posPreSalesdetailList;
                                        // Item names are joined with commas, and the last index
                                        // gets no separator. For example, items Tea, Rice and Soup
                                        // give Tea,Rice,Soup. A single item gives just its name,
                                        // and an empty list gives an empty string.
                                        for (int s = 0; s < lstPreSalesDetailMaster.Count; s++)
                                        {
                                            if (s == lstPreSalesDetailMaster.Count - 1)
                                            {
                                                strMemo = strMemo + lstPreSalesDetailMaster[s].itemName;
                                            }
                                            else
                                            {
                                                strMemo = strMemo + lstPreSalesDetailMaster[s].itemName + ",";
                                            }
                                        }

                                        // For example, table "T05" with the items above gives
                                        // T05呼叫商品Tea,Rice,Soup. That string is passed to
                                        // CommonVoice.ScanCodeVoiceSV and reused as the notice
                                        // text.
                                        strVoice = strTableName + "呼叫商品" + strMemo;

                                        CommonVoice.ScanCodeVoiceSV(strVoice);

                                    }



                                }

                                if (SysConfig.GetInstance().SysINITwoData.OpenSVCodeForm == "1" && !string.IsNullOrEmpty(strVoice))
                                {
                                    // The text passed to the voice routine becomes the SVCode
                                    // notice content unchanged. The notice is published regardless
                                    // of OpenNoMessage.
                                    WebSocketMessage webSocketMsg = new WebSocketMessage();
                                    webSocketMsg.MsgType = WebSocketMsgType.SVCode;
                                    webSocketMsg.MsgContent = strVoice;

                                    SysConfig.GetInstance().WebSocketMsgBySet(webSocketMsg);
                                    SysConfig.GetInstance().SocketMessageStr = webSocketMsg.MsgType.ToString();
                                }


                                // Printing is a separate opt-in through OpenSVCodePrint. The extra
                                // JSON object carries the recipient phone, name and description
                                // copied from the order.
                                if (SysConfig.GetInstance().SysINITwoData.OpenSVCodePrint == "1")
                                {
                                    if (preSales != null)
                                    {
                                        APIExtraJson aPIExtraJson = new APIExtraJson();
                                        aPIExtraJson.recipientPhone = preSales.recipientPhone;
                                        aPIExtraJson.recipientName = preSales.recipientName;
                                        aPIExtraJson.description = preSales.description;

                                        // The store name, POS id, table and area details, remark,
                                        // the constant 1 and the item list all go to the
                                        // FrmCommonPrint constructor. The using block disposes the
                                        // form as soon as construction returns.
                                        using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint(
                                            SysConfig.GetInstance().G_StoreInfo.StoreName,
                                            SysConfig.POSId,
                                            preSales.tableCode,
                                            preSales.tableName,
                                            preSales.areaName,
                                            preSales.remark,
                                            1,//大类
                                            aPIExtraJson,
                                            preSales.posPreSalesdetailList
                                            ))
                                        {
                                        }




                                    }



                                }

                                // Tables in SysConfig.lstStoreTableSys are matched on tableCode
                                // alone, using ordinal, case-sensitive string equality. A table is
                                // added only when no entry has the same code, so repeated orders
                                // from one table do not add it twice.
                                if (SysConfig.GetInstance().lstStoreTableSys != null && SysConfig.GetInstance().lstStoreTableSys.Count > 0)
                                {
                                    List<StoreTable> lstStoreTable = SysConfig.GetInstance().lstStoreTableSys.Where(p => p.tableCode == preSales.tableCode).ToList();
                                    if (lstStoreTable == null || lstStoreTable.Count <= 0)
                                    {
                                        // storeTable is a field as well; after this step it refers
                                        // to the table just added. The new entry's id is the
                                        // order's tableId.
                                        storeTable = new StoreTable();
                                        storeTable.id = preSales.tableId;
                                        storeTable.tableCode = preSales.tableCode;
                                        storeTable.tableName = preSales.tableName;
                                        storeTable.areaId = preSales.areaId;
                                        storeTable.areaName = preSales.areaName;
                                        SysConfig.GetInstance().lstStoreTableSys.Add(storeTable);
                                    }
                                }
                                else
                                {
                                    // When the list is null, it is created before the first table
                                    // is added. An existing but empty list takes the same path
                                    // without being replaced.
                                    if (SysConfig.GetInstance().lstStoreTableSys == null)
                                    {
                                        SysConfig.GetInstance().lstStoreTableSys = new List<StoreTable>();
                                    }
                                    storeTable = new StoreTable();
                                    storeTable.id = preSales.tableId;
                                    storeTable.tableCode = preSales.tableCode;
                                    storeTable.tableName = preSales.tableName;
                                    storeTable.areaId = preSales.areaId;
                                    storeTable.areaName = preSales.areaName;
                                    SysConfig.GetInstance().lstStoreTableSys.Add(storeTable);
                                }

                                if (SysConfig.GetInstance().lstStoreTableSys.Count < 0)
                                {
                                    SysConfig.GetInstance().smSVCount = 0;
                                }
                                else
                                {
                                    // smSVCount ends up equal to the number of distinct table
                                    // codes recorded. For example, with T01 and T02 known, a
                                    // message for T05 adds it and sets the count to 3. A later
                                    // message for T02 adds nothing and leaves it at 3.
                                    SysConfig.GetInstance().smSVCount = SysConfig.GetInstance().lstStoreTableSys.Count;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                }
            }

        }
        #endregion

        /// <summary>
        /// 云端推送的估清数量写入本地估清表, 成功后重新加载内存中的估清列表
        /// </summary>
        private void PosGuQingQty(object obj)
        {
            // The argument arrives as object through Thread.Start. A null value, a value that is
            // not a List<ItemGuQing>, or an empty list ends the method at once.
            List<ItemGuQing> lstYunGuQing = obj as List<ItemGuQing>;
            if (lstYunGuQing == null || lstYunGuQing.Count <= 0)
                return;
            try
            {
                // Commands are collected for every item before anything touches the database, so
                // the batch is built in full first.
                List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
                foreach (ItemGuQing guqing in lstYunGuQing)
                {
                    // When sysUpdateTimeStr is empty, it falls back to the value of sysUpdateTime,
                    // so the update command built next receives that value in its place.
                    if (string.IsNullOrEmpty(guqing.sysUpdateTimeStr))
                        guqing.sysUpdateTimeStr = guqing.sysUpdateTime;
                    // ItemGuQingBLL.Update returns a DBSQLCommand instead of running it. The
                    // commands for all items are run together below.
                    lstCommand.Add(ItemManage.BLL.ItemGuQingBLL.GetInstance().Update(guqing));
                }
                // ExecuteSqlTran runs the whole batch and returns a success flag. The in-memory
                // G_LstItemGuQing is reloaded from the database only on true; after a false
                // result, the cached list keeps its previous contents.
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand))
                {
                    SysConfig.GetInstance().G_LstItemGuQing = ItemManage.BLL.ItemGuQingBLL.GetInstance().GetModelGuQingList();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building or running the batch are logged with their message and
                // then swallowed. The joining caller continues either way.
                Log.SaveLogByError("webscoket推送估清更新失败:" + ex.Message);
            }
        }
    }
}
