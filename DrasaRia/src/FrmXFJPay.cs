/*
 * Runs one card-terminal payment for a sale in a modal form and hands the amount, transaction id
 * and remark back through public properties. The constructor picks a transaction id from the
 * payment code and device settings and saves the pending order. btnPay_Click, which the Shown
 * handler can trigger by itself, clears the shared outcome fields and runs PayAmount_Load inside a
 * FrmWaiting dialog. It then reads PaySuccess, strPayMsg and strPayTransId to decide whether to
 * finish with OK, close for an offline result, or show the query and force-complete buttons.
 * btnquery_Click does the same with PayQuery_Load, while Paystatus and Isdeal carry state between
 * attempts: a "False" status gives the next attempt a new transaction id, and Isdeal decides
 * whether cancelling needs confirmation.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Pay.XFJBLL;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;
using DrasaRia.SysManage.Entity;
using DrasaRia.Pay.XKXFJBLL;
using DrasaRia.Pay.YKTLAYXFJ;
using DrasaRia.Pay.GZXFJBLL;
using Newtonsoft.Json;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WKXFJBLL;
using DrasaRia.Pay.YGZXFJBLL;
using DrasaRia.Sockets;

namespace DrasaRia
{
    public partial class FrmXFJPay : BaseForm
    {
        /// <summary>
        /// Remark handed back to the caller; the XKXFJPayCode paths fill it with the name returned
        /// by the service plus the amount, and the force-complete path with the remark staff
        /// entered.
        /// </summary>
        public string PayRemark { get; set; }
        /// <summary>
        /// Becomes true once a payment has been attempted (PayAmount_Load sets it first) or when no
        /// sale was passed in; while it is false, cancelling deletes the saved order and closes
        /// without asking.
        /// </summary>
        public bool Isdeal = false;
        /// <summary>
        /// Passed as the timeout argument to every FrmWaiting created here.
        /// </summary>
        private int timeout = 5;

        /// <summary>
        /// Amount reported to the caller on success, taken from the parsed payValue or, after a
        /// query, from the text box.
        /// </summary>
        public decimal ReturnPayValue { get; set; }

        public string ReturnTransId { get; set; }

        /// <summary>
        /// Holds "False" after a failed or unclear attempt; btnPay_Click checks it
        /// case-insensitively and, when it is set, issues a new G_TransId before retrying. It
        /// starts null, so the first attempt keeps the id chosen by the constructor.
        /// </summary>
        public string Paystatus { get; set; }

        /// <summary>
        /// Transaction id sent to the device or service and stored as the saved order's tableName;
        /// it starts as the order id and may be rebuilt by the constructor and by each retry.
        /// </summary>
        private string G_TransId { get; set; }

        public string strPayCode;
        /// <summary>
        /// Name under which SaveOrder stored the pending order, a millisecond timestamp;
        /// ReplaceDeletePutOrder removes that entry when the order is cancelled before payment,
        /// force-completed, or paid on the XFJPayBLL path.
        /// </summary>
        public string orderFileName { get; set; }

        /// <summary>
        /// 系统参数
        /// </summary>
        public ParmMaster parmMaster { get; set; }

        /// <summary>
        /// Sale being paid; SaveOrder persists it, retries update its tableName, and the socket
        /// path of the GzBLL device stores the card log on it and rewrites it.
        /// </summary>
        private SalesCommonMaster SalesHMaster { get; set; }

        public string orderId { get; set; }
        /// <summary>
        /// Terminal id copied from POSId; it is part of the composed transaction ids.
        /// </summary>
        public string PayPosId { get; set; }

        /// <summary>
        /// Set after a serial GzBLL attempt ends in a data timeout, so that the next attempt first
        /// asks the device whether that attempt was in fact paid.
        /// </summary>
        public bool IsOvertime = false;

        /// <summary>
        /// Serial-port helper for the GzBLL device, created on demand by btnPay_Click; its loop
        /// flags are reset around each call and cleared on timeout to stop its loops.
        /// </summary>
        public GZXFJPayBLL GzBLL = null;

        /// <summary>
        /// Helper for the WkBLL device, created on demand by btnPay_Click and reset the same way as
        /// GzBLL.
        /// </summary>
        public WKXFJPayBLL WkBLL = null;

        CommPayBLL commPayBLL = new CommPayBLL();

        /// <summary>
        /// Set when the socket path of the GzBLL device reports success while offline, so the
        /// caller knows the order must be completed later.
        /// </summary>
        public bool IsGZXFJofflinePay;

        public bool IsWKXFJofflinePay;

        /// <summary>
        /// True when the INI IsPay setting is off; btnPay_Click then skips the success message box.
        /// </summary>
        public bool isHit;

        public string strStoreCode;

        /// <summary>
        /// Amount being paid, parsed from the text box and rounded to 2 decimals before each
        /// attempt; PayAmount_Load reads it from inside the waiting dialog's callback.
        /// </summary>
        private double payValue;
        /// <summary>
        /// Passed to ShowMsg together with the result text; each attempt starts at 3 and most
        /// success paths lower it to 1.
        /// </summary>
        private int second;
        /// <summary>
        /// PaySuccess, strPayTransId and strPayMsg are the outcome fields written by PayAmount_Load
        /// or PayQuery_Load and read by the click handler once the waiting dialog closes; the
        /// handlers clear them before each run.
        /// </summary>
        private bool PaySuccess;
        private string strPayTransId;
        private string strPayMsg;
        /// <summary>
        /// Set true at the start of every attempt; only the socket path of the GzBLL device
        /// replaces it with the network check, and false together with PaySuccess marks an offline
        /// payment.
        /// </summary>
        private bool IsOnline;
        /// <summary>
        /// Cleared before the waiting dialog opens and set once it closes; the socket wait loop in
        /// PayAmount_Load polls it, so closing the dialog also ends that loop.
        /// </summary>
        private bool IsWhile;
        /// <summary>
        /// Amount text captured when a query starts; PayQuery_Load logs it and a successful query
        /// returns it as ReturnPayValue.
        /// </summary>
        private string queryPayValue;

        /// <summary>
        /// Prepares a payment for one order: id becomes the default transaction id, and unless
        /// currentSalesCommmon is null the order is saved under the final id before any device
        /// call.
        /// </summary>
        public FrmXFJPay(string payCode, decimal payValue, string id, SalesCommonMaster currentSalesCommmon)
        {
            InitializeComponent();
            isHit = !SysConfig.GetInstance().SysINIData.IsPay;
            strPayCode = payCode;
            parmMaster = SysManage.BLL.ParamBLL.GetInstance().GetXFJSettingModel();
            strStoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            PayPosId = POSId;
            orderId = id;
            G_TransId = id;
            // The amount is shown with "N2" in a disabled box, so btnPay_Click always reparses
            // this formatted text; for example 1234.5 shows as "1,234.50" in a culture that groups
            // with commas, and double.TryParse reads it back as 1234.5.
            txtPayValue.Enabled = false;
            txtPayValue.Text = payValue.ToString("N2");
            if (string.Compare(payCode, SysConfig.XFJPayCode, true) == 0)
            {
                lblTitle.Text = "消费机";
                // For the socket mode of the GzBLL device and for the WkBLL device the id becomes
                // a 14-digit timestamp followed by store code and POS id, instead of the order id.
                if ((parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1") || parmMaster.XFJName == "WKZF-ioopos")
                {
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmss") + strStoreCode + PayPosId;
                }
            }
            else if (string.Compare(payCode, SysConfig.XKXFJPayCode, true) == 0)
            {
                lblTitle.Text = "鑫考消费机";
                // POS id and store code are put in front of the id and the result is cut to its
                // first 32 characters; the combined text must be at least 32 characters long, or
                // Substring throws.
                G_TransId = string.Format("{0}{1}{2}", PayPosId, strStoreCode, G_TransId).Substring(0, 32);
            }
            SalesHMaster = currentSalesCommmon;
            // G_TransId must be final before this call, because SaveOrder stores it as the order's
            // tableName.
            if (currentSalesCommmon != null)
            {
                SaveOrder(currentSalesCommmon, strPayCode, payValue);
            }
            else
            {
                // With no sale saved there is nothing to delete on cancel, so cancelling asks for
                // confirmation instead.
                Isdeal = true;
            }
        }

        #region 按钮事件
        #region 重新支付
        /// <summary>
        /// Runs one payment attempt: validate the amount, open the device port, choose the
        /// transaction id, run PayAmount_Load under FrmWaiting, then act on the outcome fields.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            payValue = 0;
            string strpayValue = txtPayValue.Text.Trim();
            // Text that does not parse and amounts of zero or less are rejected with a message,
            // and nothing else changes.
            if (!double.TryParse(strpayValue, out payValue) || payValue <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                return;
            }
            // Rounding to 2 places keeps the later cent conversions exact, e.g. 12.34 becomes 1234
            // cents.
            payValue = Math.Round(payValue, 2);
            #region 消费机连接串口
            //消费机
            if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0)
            {
                // Each device kind opens its own serial port first; if that fails the attempt
                // stops before any state is reset or any id is changed.
                if (parmMaster.XFJName == "YKT-P51-2D")
                {
                    if (!YKTLAYPayBLL.XFJOpenPort())
                    {
                        DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                        return;
                    }
                }
                else if (parmMaster.XFJName == "GZKJ-TJ-DJ8")
                {
                    // In socket mode ("1") the GzBLL device is reached through
                    // SocketHardwareClient, so no port is opened and GzBLL is not created.
                    if (parmMaster.XFJPostMethod != "1" )
                    {
                        if (GzBLL == null )
                        {
                            GzBLL = new GZXFJPayBLL();
                        }
                        if (!GZXFJPayBLL.XFJOpenPort())
                        {
                            DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                            return;
                        }
                    }
                }
                else if (parmMaster.XFJName == "WKZF-ioopos")
                {
                    if (WkBLL == null)
                    {
                        WkBLL = new WKXFJPayBLL();
                    }
                    if (!WKXFJPayBLL.XFJOpenPort())
                    {
                        DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                        return;
                    }
                }
                else
                {
                    if (!XFJPayBLL.XFJOpenPort())
                    {
                        DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                        return;
                    }
                }
            }
            #endregion
            // Reset on every attempt because only the socket path of the GzBLL device changes it;
            // a false left from an earlier attempt would otherwise route this result as offline.
            IsOnline = true;
            // A "False" status means the previous attempt failed or is unclear, so a new
            // GUID-based id keeps the retry from being taken for the earlier order.
            if (string.Compare(this.Paystatus, "False", true) == 0)
            {
                G_TransId = DrasaRia.Common.Utils.GuidToStringID();
                // The device branches overwrite the GUID id: socket GzBLL and WkBLL rebuild the
                // timestamp id and store it as the sale's tableName, XKXFJPayCode prefixes and
                // truncates it like the constructor and saves the order again, and serial GzBLL
                // keeps the GUID id.
                if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8")
                {
                    //戈子消费机只有联网状态才会重新配置订单号，非联网状态则暂时没有这个需求
                    if (parmMaster.XFJPostMethod == "1" )
                    {
                        G_TransId = DateTime.Now.ToString("yyyyMMddHHmmss") + SysConfig.GetInstance().G_StoreInfo.StoreSysCode + POSId;
                        SalesHMaster.tableName = G_TransId;
                        TLog.Log.SaveLogByBusiness("重新支付，重新配置支付流水号" + G_TransId);
                    }
                }
                else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "WKZF-ioopos")
                {
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmss") + SysConfig.GetInstance().G_StoreInfo.StoreSysCode + POSId;
                    SalesHMaster.tableName = G_TransId;
                    TLog.Log.SaveLogByBusiness("重新支付，重新配置支付流水号" + G_TransId);
                }
                else if (string.Compare(strPayCode, SysConfig.XKXFJPayCode, true) == 0)
                {
                    G_TransId = string.Format("{0}{1}{2}", PayPosId, strStoreCode, G_TransId).Substring(0, 32);
                    // SaveOrder assigns a new orderFileName, so later deletions target this latest
                    // save.
                    SaveOrder(SalesHMaster, this.strPayCode, DrasaRia.TData.DataParse.GetDecimal(payValue));
                }
            }

            // Outcome fields are cleared so nothing from a previous attempt or query leaks into
            // this one.
            PaySuccess = false;    //支付是否成功
            strPayMsg = string.Empty;   //支付结果信息
            strPayTransId = string.Empty;   //支付后台流水
            second = 3;
            IsWhile = false;
            // PayAmount_Load runs through the waiting dialog; ShowDialog blocks here until it
            // returns, and its Message holds any error text the dialog reports.
            FrmWaiting waiting = new FrmWaiting(new EventHandler<EventArgs>(PayAmount_Load), timeout, "正在飞速支付,请稍等...", false,true);
            waiting.StartPosition = FormStartPosition.CenterParent;
            waiting.AllowEnabled = false;
            waiting.ShowDialog(this);
            // Setting this releases the socket wait loop in PayAmount_Load if it is still polling.
            IsWhile = true;
            string strErrorMsg = waiting.Message;
            //戈子消费机可以断电继续交易，则暂时可以继续进行而非显示支付出问题
            if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && 
                parmMaster.XFJName == "GZKJ-TJ-DJ8" && 
                parmMaster.XFJPostMethod == "1" &&
                !IsOnline && 
                PaySuccess)
            {
                // An offline success on the socket path of the GzBLL device returns amount and id,
                // sets IsGZXFJofflinePay and closes without setting DialogResult to OK, so the
                // caller reads the flag to learn the order needs completing later.
                ReturnPayValue = Convert.ToDecimal(payValue);
                ReturnTransId = strPayTransId;

                IsGZXFJofflinePay = true;
                if (!isHit)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                }
                this.Close();
                return;
            }
            else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 &&
                parmMaster.XFJName == "WKZF-ioopos" &&
                !IsOnline &&
                PaySuccess)
            {
                // Same handling as the offline GzBLL case, reported through IsWKXFJofflinePay.
                ReturnPayValue = Convert.ToDecimal(payValue);
                ReturnTransId = strPayTransId;

                IsWKXFJofflinePay = true;
                if (!isHit)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                }
                this.Close();
                return;
            }
            // An error text from the waiting dialog without a success lands here; the attempt
            // counts as dealt with, and device cleanup depends on whether the text contains the
            // data-timeout marker "数据超时".
            if (!string.IsNullOrEmpty(strErrorMsg) && !PaySuccess)
            {
                Isdeal = true;
                if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0)
                {
                    // POS type "A" never sees the force-complete button; other types get it after
                    // a failed device payment.
                    if (SysConfig.POSType == "A")
                    {
                        btncoerce.Visible = false;
                    }
                    else
                    {
                        btncoerce.Visible = true;
                    }
                    if (parmMaster.XFJName == "YKT-P51-2D" && strErrorMsg.Contains("数据超时"))
                    {
                        // For the YKTLAYPayBLL device a timeout stops reading and clears the
                        // amount from the device.
                        YKTLAYPayBLL.isRead = false;
                        YKTLAYPayBLL.XFJPayNewCleanAmt(payValue);
                    }
                    else if (parmMaster.XFJName == "GZKJ-TJ-DJ8" && strErrorMsg.Contains("数据超时") && parmMaster.XFJPostMethod != "1")
                    {
                        if (GzBLL != null)
                        {
                            TLog.Log.SaveLogByBusiness("数据超时！！停止循环");
                            // On a serial timeout the GzBLL loops are stopped through its flags,
                            // and IsOvertime makes the next attempt first ask the device whether
                            // this one was paid.
                            GzBLL.isovertimeNew = true;
                            GzBLL.isovertime = false;
                            GzBLL.isWhileRead = false;
                            GzBLL.isWhile = false;
                            GzBLL.isWritePriceWhile = false;
                            GzBLL.isWriteConfirmCmd = false;

                            //老款戈子坚持认为只要超时，则就能出货
                            IsOvertime = true;
                        }
                    }
                    else if (parmMaster.XFJName == "WKZF-ioopos" && strErrorMsg.Contains("数据超时"))
                    {
                        if (WkBLL != null)
                        {
                            TLog.Log.SaveLogByBusiness("数据超时！！停止循环");
                            // On timeout the WkBLL device gets its cancel command and its cached
                            // command data is cleared, so the next attempt starts from a clean
                            // state.
                            WkBLL.isovertimeNew = true;                          
                            WkBLL.isovertime = false;
                            WkBLL.isWhileRead = false;
                            WkBLL.isWhile = false;
                            WkBLL.isWritePriceWhile = false;
                            WkBLL.isWriteConfirmCmd = false;
                            WkBLL.WriteCancelriceCmd();
                            WKXFJHelper.CleanCmdCacheData();
                        }
                    }
                    // This check runs after the cleanup chain above; for a socket GzBLL timeout,
                    // Paystatus "False" forces a new id on retry and the query button lets staff
                    // ask the service whether the payment went through.
                    if (parmMaster.XFJName == "GZKJ-TJ-DJ8" && strErrorMsg.Contains("数据超时") && parmMaster.XFJPostMethod == "1")
                    {
                        TLog.Log.SaveLogByBusiness("戈子消费机操作超时" + G_TransId);
                        this.Paystatus = "False";
                        btnquery.Visible = true;
                    }
                    else if (parmMaster.XFJName == "WKZF-ioopos" && strErrorMsg.Contains("数据超时"))
                    {
                        // WkBLL timeouts also force a new id on retry but hide the query button;
                        // PayQuery_Load has no branch for this device.
                        TLog.Log.SaveLogByBusiness("微卡支付消费机操作超时" + G_TransId);
                        this.Paystatus = "False";
                        btnquery.Visible = false;
                    }
                }
                else if (string.Compare(strPayCode, SysConfig.XKXFJPayCode, true) == 0)
                {
                    // XKXFJPayCode, like every other code that is not XFJPayCode, offers the query
                    // button after a dialog error.
                    btnquery.Visible = true;
                }
                else
                {
                    btnquery.Visible = true;
                }
                DrasaRiaMessageBox.ShowMsg(strErrorMsg);
                // The failure sound plays on a background thread, so the form stays responsive and
                // the thread cannot keep the process alive.
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Thread tha = new Thread(DrasaRia.Common.Voice.AutoPayFailureVoice);
                    tha.IsBackground = true;
                    tha.Start();
                }
                //释放资源
                if (waiting != null)
                {
                    // The dialog's timer is disposed and dropped before the dialog itself is
                    // disposed.
                    if (waiting._Timer != null)
                    {
                        waiting._Timer.Dispose();
                        waiting._Timer = null;
                    }
                    waiting.Dispose();
                    waiting = null;
                }
                return;
            }
            // Success: the message is shown unless isHit, amount and id are returned, and
            // DialogResult OK ends the form when it is shown as a dialog.
            if (PaySuccess)
            {
                if (!isHit)
                {
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                }
                ReturnPayValue = Convert.ToDecimal(payValue);
                ReturnTransId = strPayTransId;
                //释放资源
                if (waiting != null)
                {
                    if (waiting._Timer != null)
                    {
                        waiting._Timer.Dispose();
                        waiting._Timer = null;
                    }
                    waiting.Dispose();
                    waiting = null;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // Failure reported by the device without a dialog error: the text is shown, and
                // Paystatus "False" gives the next attempt a new id.
                DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                this.Paystatus = "False";
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Thread tha = new Thread(DrasaRia.Common.Voice.AutoPayFailureVoice);
                    tha.IsBackground = true;
                    tha.Start();
                }
                if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0)
                {
                    if (SysConfig.POSType == "A")
                    {
                        btncoerce.Visible = false;
                    }
                    else
                    {
                        btncoerce.Visible = true;
                    }
                    // After such a failure only socket-mode GzBLL gets the query button, WkBLL
                    // hides it, and other XFJ devices leave it as it was.
                    if (parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")
                    {
                        btnquery.Visible = true;
                    }
                    else if (parmMaster.XFJName == "WKZF-ioopos")
                    {
                        btnquery.Visible = false;
                    }
                }
                else if (SysConfig.POSType != "A" && string.Compare(strPayCode, SysConfig.XKXFJPayCode, true) == 0)
                {
                    // For XKXFJPayCode on POS types other than "A" the query button and the
                    // unclear-status hint appear.
                    btnquery.Visible = true;
                    lblText.Visible = true;
                }
                //释放资源
                if (waiting != null)
                {
                    waiting.Dispose();
                }
                waiting = null;
                return;
            }
            //释放资源
            if (waiting != null)
            {
                waiting.Dispose();
            }
            waiting = null;
        }
        #endregion

        #region  订单支付核心
        /// <summary>
        /// 订单支付核心
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void PayAmount_Load(object obj, EventArgs args)
        {
            // Marked as dealt with before any device call, so cancelling from now on asks for
            // confirmation even if the call fails; every block below tests strPayCode on its own
            // and writes only the shared outcome fields.
            Isdeal = true;
            if (string.Compare(strPayCode, SysConfig.XKXFJPayCode, true) == 0)
            {
                // A request is sent only when the configuration with a signKey is loaded; state
                // XKXFJCode0 means paid, and the returned order number becomes both ReturnTransId
                // and strPayTransId.
                if (APICommonData.XKXFJConfig != null && !string.IsNullOrEmpty(APICommonData.XKXFJConfig.signKey))
                {
                    ReturnXKXFJPayMaster retXKXFjMaster = XKXFJPayBLL.XKXFJSubmitAmout(payValue.ToString(), G_TransId, PayPosId);
                    if (retXKXFjMaster != null && string.Compare(retXKXFjMaster.state, XKXFJCode.XKXFJCode0, true) == 0)
                    {
                        string StuName = retXKXFjMaster.payInfo.studentName;
                        string OrderNumber = retXKXFjMaster.payInfo.orderNumber;
                        //成功返回信息
                        string XFZHNumber = retXKXFjMaster.payInfo.xfzh;
                        second = 1;
                        PaySuccess = true;
                        string OrderNumer = OrderNumber;
                        ReturnTransId = OrderNumer;
                        this.strPayTransId = OrderNumer;
                        this.PayRemark = string.Format("{0}:{1}", StuName, payValue.ToString());
                        this.strPayMsg = string.Format("支付成功.{0}支付卡号:{1},支付流水号:{2}", Environment.NewLine, XFZHNumber,OrderNumber);
                        TLog.Log.SaveLogOnlinePay(string.Format("鑫考消费机支付成功,支付金额:{0},支付卡号:{1},支付流水号:{2}", payValue.ToString(), XFZHNumber, G_TransId));
                    }
                    else
                    {
                        //错误编码
                        string state = retXKXFjMaster != null && !string.IsNullOrEmpty(retXKXFjMaster.state) ? retXKXFjMaster.state : string.Empty;
                        //错误描述
                        string msg = retXKXFjMaster != null && !string.IsNullOrEmpty(retXKXFjMaster.msg) ? retXKXFjMaster.msg : "交易失败";
                        // The failure keeps the service's state and message when present, and
                        // otherwise falls back to an empty code and a generic failure text.
                        this.Paystatus = "False";
                        this.strPayMsg = msg;
                        TLog.Log.SaveLogOnlinePay(string.Format("鑫考消费机支付失败,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, state));
                    }
                }
                else
                {
                    // Without configuration no request is sent and the attempt fails with a
                    // configuration message.
                    this.Paystatus = "False";
                    this.strPayMsg = string.Format("未获得到鑫考消费机配置,请确定是否已配置");
                }
            }

            if (string.Compare(strPayCode, SysConfig.XHSKPayCode, true) == 0)
            {
                // The amount goes to the native call as cents in text, e.g. 12.34 becomes "1234";
                // Convert.ToInt32 rounds to the nearest integer, so a product such as 1233.9999
                // still gives 1234.
                int paydr = Convert.ToInt32(payValue * 100);
                // The reply is written into this 1024-byte buffer; passing ref result[0] hands the
                // native call the start of the array.
                byte[] result = new byte[1024];
                //支付接口调用                        
                int response = DrasaRia.Pay.XABLL.XAPOSPayDLL.pay(paydr.ToString(), G_TransId, ref result[0]);
                // Each negative code maps to its own failure message; any other nonzero code sets
                // no message and leaves PaySuccess false.
                if (response == -1)
                {
                    this.Paystatus = "False";
                    this.strPayMsg = "交易失败,串口被占用";
                    TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡支付失败,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, response.ToString()));
                }
                else if (response == -2)
                {
                    this.Paystatus = "False";
                    this.strPayMsg = "交易失败,数据发送失败";
                    TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡支付失败,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, response.ToString()));
                }
                else if (response == -3)
                {
                    this.Paystatus = "False";
                    this.strPayMsg = "交易失败,超时无响";
                    TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡支付失败,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, response.ToString()));
                }
                else if (response == 0)
                {
                    // On 0 the buffer is turned into JSON text by dataAnalysis; responseCode "00"
                    // means paid, any other code is reported with its message, and an empty result
                    // is treated as a timeout.
                    string payDataResult = DrasaRia.Pay.XABLL.XAPayHelper.dataAnalysis(result);
                    Newtonsoft.Json.Linq.JObject JsonData = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(payDataResult);
                    if (payDataResult != null && JsonData != null && !string.IsNullOrEmpty(payDataResult))
                    {
                        string responseCode = JsonData["responseCode"].ToString().Trim();
                        string cardNo = JsonData["cardNo"] != null ? JsonData["cardNo"].ToString() : string.Empty;
                        string payamout = JsonData["amount"] != null ? JsonData["amount"].ToString() : string.Empty;
                        string message = JsonData["message"] != null ? JsonData["message"].ToString() : string.Empty;

                        if (string.Compare(responseCode, "00", true) == 0)
                        {
                            second = 1;
                            PaySuccess = true;
                            this.strPayMsg = string.Format("支付成功.{0}支付卡号:{1},支付流水号:{2}", Environment.NewLine, cardNo, G_TransId);
                            TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡支付成功,支付金额:{0},支付卡号:{1},支付流水号:{2},支付返回信息:{3}", payValue.ToString(), cardNo, G_TransId, JsonData.ToString()));
                        }
                        else
                        {
                            this.Paystatus = "False";
                            this.strPayMsg = string.Format("支付失败,错误码:{0},错误描述:{1}", responseCode, message);
                            TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡支付失败,支付金额:{0},支付卡号:{1},支付流水号:{2},支付返回信息:{3}", payValue.ToString(), cardNo, G_TransId, JsonData.ToString()));
                        }
                    }
                    else
                    {
                        this.Paystatus = "False";
                        this.strPayMsg = string.Format("交易超时,请重新支付");
                        TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡支付失败,交易超时,支付金额:{0},支付流水号:{1}", payValue.ToString(), G_TransId));
                    }
                }
            }
            // Generic XFJPayBLL device: any XFJName other than the three handled by the branches
            // below.
            if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName != "YKT-P51-2D"  && parmMaster.XFJName != "GZKJ-TJ-DJ8" && parmMaster.XFJName != "WKZF-ioopos")
            {
                int response;
                string PayTransId;
                double CurrencyValue;
                bool XFJFlag;
                // This XFJName uses XFJPayNew with "0" instead of the order id and needs
                // XFJPayNewCleanAmt after every failure to clear the amount on the device.
                if (parmMaster.XFJName == "TS-9680T")
                {
                    response = XFJPayBLL.XFJPayNew(payValue, "0", out PayTransId, out CurrencyValue, out XFJFlag);
                }
                else
                {
                    response = XFJPayBLL.XFJPay(payValue, orderId, out PayTransId, out CurrencyValue, out XFJFlag);
                }
                // Success needs both return code 0 and XFJFlag; on this path the saved pending
                // order is deleted at once.
                if (response == 0 && XFJFlag)
                {
                    second = 1;
                    PaySuccess = true;
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    strPayTransId = PayTransId.ToString();
                    this.strPayMsg = string.Format("支付成功.");
                    TLog.Log.SaveLogOnlinePay(string.Format("消费机支付成功,支付金额:{0},支付卡号:{1},支付流水号:{2},刷卡金额:{3}", payValue.ToString(), PayTransId, G_TransId, txtPayValue.Text));
                }
                else if (response == 2)
                {
                    // Code 2 is reported as a timeout, every other failing code with its number.
                    Isdeal = true;
                    strPayMsg = "交易超时,请重新支付";
                    if (parmMaster.XFJName == "TS-9680T")
                    {
                        XFJPayBLL.XFJPayNewCleanAmt();
                    }
                    TLog.Log.SaveLogOnlinePay(string.Format("消费机支付失败,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, response.ToString()));
                }
                else
                {
                    Isdeal = true;
                    strPayMsg = string.Format("交易失败,错误码:[{0}]", response.ToString());
                    if (parmMaster.XFJName == "TS-9680T")
                    {
                        XFJPayBLL.XFJPayNewCleanAmt();
                    }
                    TLog.Log.SaveLogOnlinePay(string.Format("消费机支付失败,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, response.ToString()));
                }
            }
            //优卡特消费机
            else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "YKT-P51-2D")
            {
                // Reading is switched on before paying; btnPay_Click switches it off again after a
                // timeout.
                YKTLAYPayBLL.isRead = true;
                string response;
                string PayTransId;
                double CurrencyValue;
                bool XFJFlag;
                string ReturnMsg;
                response = YKTLAYPayBLL.XFJPayNew(payValue, out PayTransId, out CurrencyValue, out XFJFlag,out ReturnMsg);
                // YKTxfjCode01 with XFJFlag is success; 00 carries the device's own message, 99 is
                // a timeout, and every failure clears the amount from the device.
                if (response == YKTLAYCode.YKTxfjCode01 && XFJFlag)
                {
                    second = 1;
                    PaySuccess = true;
                    strPayTransId = PayTransId.ToString();
                    this.strPayMsg = string.Format("支付成功.{0}支付金额:{1}", Environment.NewLine, payValue.ToString());
                    TLog.Log.SaveLogOnlinePay(string.Format("优卡特消费机支付成功,支付金额:{0},支付卡号:{1},支付流水号:{2},刷卡金额:{3}", payValue.ToString(), PayTransId, G_TransId, CurrencyValue.ToString()));
                }
                else if (response == YKTLAYCode.YKTxfjCode00)
                {
                    Isdeal = true;
                    strPayMsg = ReturnMsg;
                    YKTLAYPayBLL.XFJPayNewCleanAmt(payValue);
                    TLog.Log.SaveLogOnlinePay(string.Format("优卡特消费机支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, ReturnMsg));
                }
                else if (response == YKTLAYCode.YKTxfjCode99)
                {
                    strPayMsg = "交易超时,请重新支付";
                    YKTLAYPayBLL.XFJPayNewCleanAmt(payValue);
                    TLog.Log.SaveLogOnlinePay(string.Format("优卡特消费机支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, ReturnMsg));
                }
                else
                {
                    Isdeal = true;
                    strPayMsg = string.Format("交易失败,[{0}]", ReturnMsg);
                    YKTLAYPayBLL.XFJPayNewCleanAmt(payValue);
                    TLog.Log.SaveLogOnlinePay(string.Format("消费机支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, ReturnMsg));
                }
            }
            //戈子消费机
            else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" )
            {

                // Serial mode of the GzBLL device; btnPay_Click creates GzBLL before this runs, so
                // a null helper ends the attempt with no outcome.
                if (parmMaster.XFJPostMethod != "1" )
                {
                    if (this.GzBLL == null)
                    {
                        return;
                    }
                    //超时，再读
                    if (IsOvertime && this.GzBLL.ReadCmdDataIsPay())
                    {
                        // After an earlier timeout ReadCmdDataIsPay can confirm that attempt was
                        // paid; then no new charge is sent, and second stays at 3.
                        PaySuccess = true;
                        strPayTransId = G_TransId.ToString();
                        this.strPayMsg = string.Format("支付成功.{0}支付金额:{1}", Environment.NewLine, payValue.ToString());
                        TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付成功,支付金额:{0},返回命令码:{1},支付流水号:{2}", payValue.ToString(), GZXFJCode.GZCode00, G_TransId));
                    }
                    if (!PaySuccess)
                    {
                        // Flags are cleared before the call so loops stopped by a timeout can run
                        // again, and cleared after it so nothing keeps running once the result is
                        // known.
                        GzBLL.isovertimeNew = false;
                        GzBLL.isovertime = false;
                        GzBLL.isWhileRead = false;
                        GzBLL.isWhile = false;
                        GzBLL.isWritePriceWhile = false;
                        GzBLL.isWriteConfirmCmd = false;

                        string response;
                        string PayTransId;
                        double CurrencyValue;
                        bool XFJFlag;
                        string ReturnMsg;
                        response = this.GzBLL.XFJPay(payValue, out PayTransId, out CurrencyValue, out XFJFlag, out ReturnMsg);
                        // GZCode00 with XFJFlag is success; a reply other than GZCode00 and a
                        // GZCode00 reply without XFJFlag both fail, logged differently.
                        if (response == GZXFJCode.GZCode00 && XFJFlag)
                        {
                            second = 1;
                            PaySuccess = true;
                            strPayTransId = G_TransId.ToString();
                            this.strPayMsg = string.Format("支付成功.{0}支付金额:{1}", Environment.NewLine, payValue.ToString());
                            TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付成功,支付金额:{0},返回命令码:{1},支付流水号:{2}", payValue.ToString(), response, G_TransId));
                        }
                        else if (response != GZXFJCode.GZCode00)
                        {
                            Isdeal = true;
                            strPayMsg = string.Format("交易失败,[{0}]", ReturnMsg);
                            TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付失败,支付金额:{0},订单号:{1},错误:{2}，返回命令码:{3}", payValue.ToString(), G_TransId, ReturnMsg, response));
                        }
                        else
                        {
                            Isdeal = true;
                            strPayMsg = string.Format("交易失败,[{0}]", ReturnMsg);
                            TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, ReturnMsg));
                        }

                        GzBLL.isovertimeNew = false;
                        GzBLL.isovertime = false;
                        GzBLL.isWhileRead = false;
                        GzBLL.isWhile = false;
                        GzBLL.isWritePriceWhile = false;
                        GzBLL.isWriteConfirmCmd = false;

                    }
                }
                else
                {
                    // Socket mode: the network check decides whether the device is asked to pay
                    // online, and the price is sent in cents with the same rounding as the native
                    // call.
                    IsOnline = GetNetStateIsOk(false);
                    int itotal_price = Convert.ToInt32(payValue * 100);
                    //33.1.2	发送&接收（POST）
                    PostStocketHarwareMaster<PostPayMaster> objPostPay = new PostStocketHarwareMaster<PostPayMaster>();
                    objPostPay.cmd = "1001";
                    objPostPay.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    objPostPay.msgid = G_TransId;
                    objPostPay.data = new PostPayMaster();
                    objPostPay.data.money = itotal_price;
                    objPostPay.data.online_pay = IsOnline;
                    SocketHardwareClient.MsgId = G_TransId;
                    // Both reply holders are cleared before sending, so a reply left from an
                    // earlier attempt is not taken for this one.
                    StocketHarwareHelp.GetInstance().GzPostPayRetrunResults = null;
                    StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults = null;
                    string strPostJson = JsonConvert.SerializeObject(objPostPay);
                    SocketHardwareClient.ClientSent(strPostJson);
                    // Waits 1.5 s, then at most two more sends with 1 s waits; the first reply
                    // with cmd "1001" stops the retries, so the request goes out at most three
                    // times over about 3.5 s.
                    Thread.Sleep(1500);
                    for (int i = 0; i < 2; i++)
                    {
                        if (StocketHarwareHelp.GetInstance().GzPostPayRetrunResults != null && StocketHarwareHelp.GetInstance().GzPostPayRetrunResults.cmd == "1001")
                        {
                            break;
                        }
                        SocketHardwareClient.ClientSent(strPostJson);
                        Thread.Sleep(1000);
                    }
                    // With no reply at all the attempt fails with a communication-timeout message
                    // and PaySuccess stays false.
                    if (StocketHarwareHelp.GetInstance().GzPostPayRetrunResults == null)
                    {
                        this.strPayMsg = "通讯超时,请重新支付";
                        string response = "通讯超时,请重新支付";
                        TLog.Log.SaveLogOnlinePay(string.Format("戈子消费机支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, response));
                        return;
                    }
                    Isdeal = true;
                    // Polls until the device reports a card in GzUseCodeRetrunResults, or until
                    // btnPay_Click sets IsWhile after the waiting dialog closes.
                    while (!IsWhile)
                    {
                        if (StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults != null)
                        {
                            IsWhile = true;
                            StocketHarwareMaster<PostUseCodeResultsMaster> objUseCodeResults = new StocketHarwareMaster<PostUseCodeResultsMaster>();
                            objUseCodeResults.cmd = "1002";
                            objUseCodeResults.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // The acknowledgement echoes the msgid of the card report with status
                            // 0.
                            objUseCodeResults.msgid = StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults.msgid;
                            objUseCodeResults.status = 0;
                            //关闭滚码成功通知，设备会启动一个定时器，超时设备会自动关闭可以支付的功能
                            SocketHardwareClient.ClientSent(JsonConvert.SerializeObject(objUseCodeResults));


                            PostUseCodeResultsMaster objPostPayCore1 = StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults.data;
                            PayMaster objPayMaster = new PayMaster();
                            objPayMaster.PayAmt = Convert.ToDecimal(payValue);
                            //卡号
                            objPayMaster.PayAuthNo = objPostPayCore1.code;
                            objPayMaster.PayOrdNo = G_TransId;
                            objPayMaster.Paytype = objPostPayCore1.pay_type;
                            objPayMaster.Paytime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                            // The card log goes onto the sale, with pattern "0" online and "1"
                            // offline, and the sale is rewritten under its tableName before the
                            // outcome is known, so the saved order holds the card details either
                            // way.
                            this.SalesHMaster.GZXFJLogMaster = new YGZXFJOrderMasterLog();
                            this.SalesHMaster.GZXFJLogMaster.pay_type = objPayMaster.Paytype;
                            this.SalesHMaster.GZXFJLogMaster.card_no = objPayMaster.PayAuthNo;
                            this.SalesHMaster.GZXFJLogMaster.order_no = G_TransId;
                            this.SalesHMaster.GZXFJLogMaster.total_price = payValue + "";
                            this.SalesHMaster.GZXFJLogMaster.create_date = objPayMaster.Paytime;
                            this.SalesHMaster.GZXFJLogMaster.user_no = objPayMaster.PayAuthNo;
                            this.SalesHMaster.GZXFJLogMaster.pattern = IsOnline ? "0" : "1";

                            //更新事务业务数据
                            string strJson = new JsonFile<SalesCommonMaster>().GetJsonString(this.SalesHMaster);
                            ReplaceOrder.UpdateByBusinessContent(this.SalesHMaster.tableName, strJson);
                            //离线操作
                            if (IsOnline == false)
                            {
                                // Offline: the device is told the payment succeeded, with the full
                                // price as both total and real price, and the form reports success
                                // with a note that the order must be completed once online.
                                PostStocketHarwareMaster<PostPayResultsMaster> objUseCodeResults1
                                            = new PostStocketHarwareMaster<PostPayResultsMaster>();
                                objUseCodeResults1.cmd = "1003";
                                objUseCodeResults1.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                objUseCodeResults1.msgid = StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults.msgid;
                                PostPayResultsMaster objPayResult = new PostPayResultsMaster();
                                objPayResult.status = 0;
                                objPayResult.msg = "离线支付成功!";
                                objPayResult.username = "";
                                objPayResult.user_no = objPayMaster.PayAuthNo;
                                objPayResult.pay_type = objPostPayCore1.pay_type;
                                objPayResult.order_no = G_TransId;
                                objPayResult.total_price = itotal_price;
                                objPayResult.real_price = itotal_price;
                                objPayResult.online_pay = false;
                                objUseCodeResults1.data = objPayResult;
                                SocketHardwareClient.ClientSent(JsonConvert.SerializeObject(objUseCodeResults1));
                                //支付成功返回信息
                                PaySuccess = true;
                                strPayTransId = G_TransId;
                                this.strPayMsg = string.Format("戈子消费机离线支付成功.{0}支付金额:{1}", Environment.NewLine, payValue.ToString() + ".联网后需手动补单!");
                                TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机（云）离线支付成功，需手动补单,支付金额:{0},返回命令码:{1},支付流水号:{2}", payValue.ToString(), GZXFJCode.GZCode00, G_TransId));
                            }
                            else
                            {

                                // Online: the payment is posted through YGZXFJPayBLL; code "200"
                                // together with sub_code GZXFJSUCCESS is success.
                                YGZXFJReturnDataMaster objReturnGzData = YGZXFJPayBLL.YXFJPay(objPayMaster);
                                if (objReturnGzData != null)
                                {
                                    string sub_code = objReturnGzData.sub_code;
                                    string code = objReturnGzData.code;
                                    string msg = objReturnGzData.msg;
                                    if (sub_code != null && code != null && string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS,true) == 0)
                                    {
                                        // The device gets status 0 and the service's card and
                                        // price data, with empty or 0 fields when data is null.
                                        PostStocketHarwareMaster<PostPayResultsMaster> objUseCodeResults2
                                                =  new PostStocketHarwareMaster<PostPayResultsMaster>();
                                        objUseCodeResults2.cmd = "1003";
                                        objUseCodeResults2.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        objUseCodeResults2.msgid = StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults.msgid;
                                        PostPayResultsMaster objPayResult = new PostPayResultsMaster();
                                        objPayResult.status = 0;
                                        objPayResult.msg = msg;
                                        objPayResult.username = objReturnGzData.data != null ? objReturnGzData.data.username : "";
                                        objPayResult.user_no = objReturnGzData.data != null ? objReturnGzData.data.user_no : "";
                                        objPayResult.balance = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.balance) : 0;
                                        objPayResult.cash = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.cash) : 0;
                                        objPayResult.subsidy = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.subsidy) : 0;
                                        objPayResult.total_price = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.total_price) : 0;
                                        objPayResult.real_price = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.real_price) : 0;
                                        objPayResult.pay_type = objReturnGzData.data != null ? objReturnGzData.data.pay_type : "";
                                        objPayResult.order_no = objReturnGzData.data != null ? objReturnGzData.data.order_no : "";
                                        objPayResult.online_pay = true;
                                        objUseCodeResults2.data = objPayResult;
                                        SocketHardwareClient.ClientSent(JsonConvert.SerializeObject(objUseCodeResults2));
                                        QueryPayMaster objPayMaster1 = new QueryPayMaster();
                                        objPayMaster1.Amt = Convert.ToDecimal(payValue);
                                        objPayMaster1.Paytype = objReturnGzData.data != null ? objReturnGzData.data.pay_type : "";
                                        objPayMaster1.PayAuthNo = objPostPayCore1.code;
                                        objPayMaster1.PayOrder = G_TransId;
                                        objPayMaster1.PayTime = objPayMaster.Paytime;
                                        objPayMaster1.pattern = 0;
                                        objPayMaster1.PayWay = "YGZXFJ";
                                        objPayMaster1.PayUserCode = objReturnGzData.data.user_no;
                                        objPayMaster1.PayChannel = objReturnGzData.data.pay_type;
                                        //用于保存日志
                                        QueryReturnMaster objQue = commPayBLL.CommPostPayOrder(objPayMaster1);
                                        if (string.Compare(objQue.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(objQue.result_code, PayCode.PaySUCCESS, true) == 0)
                                        {
                                            TLog.Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                                        }
                                        //支付成功返回信息
                                        PaySuccess = true;
                                        strPayTransId = G_TransId;
                                        this.strPayMsg = string.Format("支付成功.{0}支付金额:{1}", Environment.NewLine, payValue.ToString());
                                        TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机（云）支付成功,支付金额:{0},返回命令码:{1},支付流水号:{2}", payValue.ToString(), GZXFJCode.GZCode00, G_TransId));
                                    }
                                    else
                                    {
                                        // On rejection the device gets status 1 with the service's
                                        // message, and the attempt fails with that message.
                                        PostStocketHarwareMaster<PostPayResultsMaster> objUseCodeResults2
                                                = new PostStocketHarwareMaster<PostPayResultsMaster>();
                                        objUseCodeResults2.cmd = "1003";
                                        objUseCodeResults2.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        objUseCodeResults2.msgid = StocketHarwareHelp.GetInstance().GzUseCodeRetrunResults.msgid;
                                        PostPayResultsMaster objPayResult = new PostPayResultsMaster();
                                        objPayResult.status = 1;
                                        objPayResult.msg = msg;
                                        objPayResult.username = objReturnGzData.data != null ? objReturnGzData.data.username : "";
                                        objPayResult.user_no = objReturnGzData.data != null ? objReturnGzData.data.user_no : "";
                                        objPayResult.balance = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.balance) : 0;
                                        objPayResult.cash = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.cash) : 0;
                                        objPayResult.subsidy = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.subsidy) : 0;
                                        objPayResult.total_price = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.total_price) : 0;
                                        objPayResult.real_price = objReturnGzData.data != null ? Convert.ToInt32(objReturnGzData.data.real_price) : 0;
                                        objPayResult.pay_type = objReturnGzData.data != null ? objReturnGzData.data.pay_type : "";
                                        objPayResult.order_no = objReturnGzData.data != null ? objReturnGzData.data.order_no : "";
                                        objPayResult.online_pay = false;
                                        objUseCodeResults2.data = objPayResult;
                                        SocketHardwareClient.ClientSent(JsonConvert.SerializeObject(objUseCodeResults2));
                                        Isdeal = true;
                                        strPayMsg = string.Format("交易失败,[{0}]", msg);
                                        TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机（云）支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, msg));
                                    }
                                }
                                else
                                {
                                    // A null reply fails the attempt without sending any result to
                                    // the device.
                                    Isdeal = true;
                                    strPayMsg = string.Format("交易失败!订单超时！");
                                    TLog.Log.SaveLogOnlinePay(string.Format("戈子科技消费机（云）支付失败,支付金额:{0},订单号:{1},错误:{2}", payValue.ToString(), G_TransId, ""));
                                }
                            }
                            // Leaves the loop after one card report; IsWhile was already set
                            // above.
                            break;
                        }
                    }
                }
            }
            else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "WKZF-ioopos")
            {
                // btnPay_Click creates WkBLL before this runs; a null helper ends the attempt with
                // no outcome.
                if (this.WkBLL == null)
                {
                    return;
                }
                // PaySuccess was cleared by btnPay_Click, so this call runs on every attempt.
                if (!PaySuccess)
                {
                    WkBLL.isovertimeNew = false;
                    WkBLL.isovertime = false;
                    WkBLL.isWhileRead = false;
                    WkBLL.isWhile = false;
                    WkBLL.isWritePriceWhile = false;
                    WkBLL.isWriteConfirmCmd = false;

                    string response;
                    double CurrencyValue;
                    bool XFJFlag;
                    string ReturnMsg;
                    response = this.WkBLL.XFJPay(payValue, out CurrencyValue, out XFJFlag, out ReturnMsg);
                    // WKCode00 with XFJFlag is success; anything else reports the code and the
                    // device's message.
                    if (response == WKXFJCode.WKCode00 && XFJFlag)
                    {
                        second = 1;
                        PaySuccess = true;
                        strPayTransId = G_TransId.ToString();
                        this.strPayMsg = string.Format("支付成功.{0}支付金额:{1}", Environment.NewLine, payValue.ToString());
                        TLog.Log.SaveLogOnlinePay(string.Format("微卡支付消费机支付成功,支付金额:{0},返回命令码:{1},支付流水号:{2}", payValue.ToString(), response, G_TransId));
                    }
                    else
                    {
                        Isdeal = true;
                        strPayMsg = string.Format("交易失败,错误码[{0}],错误信息:[{1}]", response,ReturnMsg);
                        TLog.Log.SaveLogOnlinePay(string.Format("微卡支付消费机支付失败,支付金额:{0},订单号:{1},错误:{2}，返回命令码:{3}", payValue.ToString(), G_TransId, ReturnMsg, response));
                    }

                    WkBLL.isovertimeNew = false;
                    WkBLL.isovertime = false;
                    WkBLL.isWhileRead = false;
                    WkBLL.isWhile = false;
                    WkBLL.isWritePriceWhile = false;
                    WkBLL.isWriteConfirmCmd = false;
                }
            }
        }
        #endregion
        #region 退出按键事件
        /// <summary>
        /// 退出按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While Isdeal is false, which includes attempts stopped by an invalid amount or a
            // port error, the saved pending order is deleted and the form closes without
            // confirmation.
            if (!Isdeal)
            {
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                this.Close();
            }
            else
            {
                // After an attempt staff must confirm; the log records the staff name, payment
                // name, id and amount.
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)") == DialogResult.Yes)
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));
                    if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8")
                    {
                        // In socket mode the device is sent cmd "1004" with G_TransId as msgid
                        // before the form closes.
                        if (parmMaster.XFJPostMethod == "1")
                        {
                            PostStocketHarwareMaster<PostUseCodeResultsMaster> objUseCodeResults = new PostStocketHarwareMaster<PostUseCodeResultsMaster>();
                            objUseCodeResults.cmd = "1004";
                            objUseCodeResults.date_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            objUseCodeResults.msgid = this.G_TransId;
                            SocketHardwareClient.ClientSent(JsonConvert.SerializeObject(objUseCodeResults));
                        }
                    }
                    else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "WKZF-ioopos")
                    {
                        // For WkBLL the cancel command is written and its cached data cleared, as
                        // after a timeout.
                        if (WkBLL != null)
                        {
                            WkBLL.WriteCancelriceCmd();
                            WKXFJHelper.CleanCmdCacheData();
                        }
                    }
                    this.Close();
                }
            }
        }
        #endregion
        #region 欠款结账按键事件
        /// <summary>
        /// 欠款结账按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            // Needs the logged-in staff's PayEnforce right, or the same right granted through
            // GetStaffRule for StaffCode; otherwise the click does nothing.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.PayEnforce, StaffCode))
            {
                return;
            }
            FrmPayRemark frmPayRemark = new FrmPayRemark();
            frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            frmPayRemark.ShowDialog();
            // Only a confirmed remark goes on; closing the remark form any other way leaves
            // everything unchanged.
            if (frmPayRemark.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL mobilePayTransbLL = new MobilePayTransBLL();
                MobilePayTransMaster mobilePayTransMaster = new MobilePayTransMaster();
                // The record uses G_TransId as id, transaction id and external id, with status
                // "1", the amount from the text box and the entered remark in Define1.
                mobilePayTransMaster.Id = G_TransId;
                mobilePayTransMaster.StoreId = StoreId;
                mobilePayTransMaster.POSId = POSId;
                mobilePayTransMaster.TransId = G_TransId;
                mobilePayTransMaster.sellAmount = DrasaRia.TData.DataParse.GetDecimal(txtPayValue.Text.Trim());
                mobilePayTransMaster.PayCode = string.Empty;
                mobilePayTransMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                mobilePayTransMaster.PayStatus = "1";
                mobilePayTransMaster.AliWXTransId = G_TransId;
                mobilePayTransMaster.Define1 = frmPayRemark.strPayRemark;
                ResultModel<string> resultModel = mobilePayTransbLL.Add(mobilePayTransMaster);
                // Only when Add succeeds is the pending order deleted, the amount and remark
                // returned, device caches cleared and DialogResult set to OK; otherwise the form
                // stays open.
                if (resultModel != null && resultModel.IsSuccess)
                {
                    //内部支付成功后直接删除
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    TLog.Log.SaveLogOnlinePay(string.Format("{0}强制完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3}", lblTitle.Text, mobilePayTransMaster.sellAmount, "消费机", G_TransId));
                    this.ReturnPayValue = DrasaRia.TData.DataParse.GetDecimal(txtPayValue.Text.Trim());
                    PayRemark = "订单强制完成," + mobilePayTransMaster.Define1;
                    if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8")
                    {
                        if (GzBLL != null)
                        {
                            GZXFJHelper.CleanCmdCacheData();
                        }
                    }
                    else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "WKZF-ioopos")
                    {
                        if (WkBLL != null)
                        {
                            WKXFJHelper.CleanCmdCacheData();
                        }
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }
        #endregion
        #region 查询按键事件
        /// <summary>
        /// 查询按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Same shape as btnPay_Click, but runs PayQuery_Load for the current G_TransId instead
            // of charging again.
            PaySuccess = false;    //支付是否成功
            strPayMsg = string.Empty;   //支付结果信息
            strPayTransId = string.Empty;   //支付后台流水

            second = 3;
            // Captured before the dialog so PayQuery_Load and the success path use the same amount
            // text.
            queryPayValue = txtPayValue.Text.Trim();
            FrmWaiting waiting = new FrmWaiting(new EventHandler<EventArgs>(PayQuery_Load), timeout, "正在飞速查询单据,请稍等...", false,true);
            waiting.StartPosition = FormStartPosition.CenterParent;
            waiting.ShowDialog(this);

            string strErrorMsg = waiting.Message;
            // On a dialog error force-complete is offered outside POS type "A", and the query can
            // be run again.
            if (!string.IsNullOrEmpty(strErrorMsg))
            {
                if (SysConfig.POSType == "A")
                {
                    btncoerce.Visible = false;
                }
                else
                {
                    btncoerce.Visible = true;
                }
                DrasaRiaMessageBox.ShowMsg(strErrorMsg);

                //释放资源
                if (waiting != null)
                {
                    if (waiting._Timer != null)
                    {
                        waiting._Timer.Dispose();
                        waiting._Timer = null;
                    }
                    waiting.Dispose();
                    waiting = null;
                }
                return;
            }
            // The query's result text is shown before its outcome is acted on.
            DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
            if (PaySuccess)
            {
                // Convert.ToDecimal reads the "N2" text, e.g. "1,234.50" becomes 1234.50 in a
                // culture that groups with commas.
                this.ReturnPayValue = Convert.ToDecimal(queryPayValue);
                this.ReturnTransId = strPayTransId;
                //释放资源
                if (waiting != null)
                {
                    if (waiting._Timer != null)
                    {
                        waiting._Timer.Dispose();
                        waiting._Timer = null;
                    }
                    waiting.Dispose();
                    waiting = null;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            // A failed query leaves the form open and offers force-complete outside POS type "A".
            if (SysConfig.POSType == "A")
            {
                btncoerce.Visible = false;
            }
            else
            {
                btncoerce.Visible = true;
            }
            //释放资源
            if (waiting != null)
            {
                if (waiting._Timer != null)
                {
                    waiting._Timer.Dispose();
                    waiting._Timer = null;
                }
                waiting.Dispose();
                waiting = null;
            }
        }
        #endregion
        #endregion
        #region  订单查询核心
        /// <summary>
        /// 订单查询核心
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void PayQuery_Load(object obj, EventArgs args)
        {
            // Looks up the earlier attempt by G_TransId; only three cases are handled, and for any
            // other payment code or device the outcome fields stay cleared. The native query uses
            // the same buffer and return codes as the native pay call.
            if (string.Compare(strPayCode, SysConfig.XHSKPayCode, true) == 0)
            {
                byte[] result = new byte[1024];
                int response = DrasaRia.Pay.XABLL.XAPOSPayDLL.checkOrder(G_TransId, ref result[0]);
                if (response == -1)
                {
                    this.strPayMsg = "订单查询失败,串口被占用";
                    TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", queryPayValue.ToString(), G_TransId, response.ToString()));
                }
                else if (response == -2)
                {
                    this.strPayMsg = "订单查询失败,数据发送失败";
                    TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", queryPayValue.ToString(), G_TransId, response.ToString()));
                }
                else if (response == -3)
                {
                    this.strPayMsg = "订单查询失败,超时无响";
                    TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", queryPayValue.ToString(), G_TransId, response.ToString()));
                }
                else if (response == 0)
                {
                    string payDataResult = DrasaRia.Pay.XABLL.XAPayHelper.dataAnalysis(result);
                    Newtonsoft.Json.Linq.JObject JsonData = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(payDataResult);
                    if (payDataResult != null && JsonData != null && !string.IsNullOrEmpty(payDataResult))
                    {
                        string responseCode = JsonData["responseCode"].ToString().Trim();
                        string cardNo = JsonData["cardNo"] != null ? JsonData["cardNo"].ToString() : string.Empty;
                        string payamout = JsonData["amount"] != null ? JsonData["amount"].ToString() : string.Empty;
                        string message = JsonData["message"] != null ? JsonData["message"].ToString() : string.Empty;

                        // A "00" response confirms the payment and returns G_TransId as its id.
                        if (string.Compare(responseCode, "00", true) == 0)
                        {
                            second = 1;
                            PaySuccess = true;
                            strPayTransId = G_TransId;
                            this.strPayMsg = string.Format("订单查询成功.{0}支付卡号:{1},支付流水号:{2}", Environment.NewLine, cardNo, G_TransId);
                            TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡订单查询成功,支付金额:{0},支付卡号:{1},支付流水号:{2},支付返回信息:{3}", queryPayValue.ToString(), cardNo, G_TransId, JsonData.ToString()));
                        }
                        else
                        {
                            this.strPayMsg = string.Format("订单查询失败,错误码:{0},错误描述:{1}", responseCode, message);
                            TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡订单查询失败,支付金额:{0},支付卡号:{1},支付流水号:{2},支付返回信息:{3}", queryPayValue.ToString(), cardNo, G_TransId, JsonData.ToString()));
                        }
                    }
                    else
                    {
                        this.strPayMsg = string.Format("订单查询超时,请重新查询");
                        TLog.Log.SaveLogOnlinePay(string.Format("陕西信合刷卡订单查询失败,交易超时,支付金额:{0},支付流水号:{1}", queryPayValue.ToString(), G_TransId));
                    }
                }
            }
            else if (string.Compare(strPayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")
            {
                // Socket mode of the GzBLL device: the service is asked by order id alone.
                QueryPayMaster objPay = new QueryPayMaster();
                objPay.PayOrder = G_TransId;
                YGZXFJReturnDataMaster objReturnGzData = YGZXFJPayBLL.tradeQuery(objPay);
                if (objReturnGzData != null)
                {
                    string code = objReturnGzData.code;
                    string sub_code = objReturnGzData.sub_code;
                    string msg = objReturnGzData.msg;
                    // Success also posts the order to CommPostPayOrder for the record, using the
                    // time of the query as pay time; as in payment, its result is only logged.
                    if (sub_code != null && code != null && string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS, true) == 0)
                    {
                        second = 1;
                        PaySuccess = true;
                        strPayTransId = G_TransId;
                        this.strPayMsg = string.Format("订单查询成功.{0}支付流水号:{1}", Environment.NewLine, G_TransId);
                        TLog.Log.SaveLogOnlinePay(string.Format("戈子消费机(云)订单查询成功,支付金额:{0},支付流水号:{1},支付返回信息:{2}", queryPayValue.ToString(), G_TransId, msg));

                        QueryPayMaster objPay1 = new QueryPayMaster();
                        objPay1.Amt = Convert.ToDecimal(queryPayValue);
                        objPay1.Paytype = objReturnGzData.data != null ? objReturnGzData.data.pay_type : "";
                        objPay1.PayAuthNo = objReturnGzData.data != null ? objReturnGzData.data.user_no : "";
                        objPay1.PayOrder = G_TransId;
                        objPay1.PayTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        objPay1.PayWay = "YGZXFJ";
                        objPay1.pattern = 0;
                        objPay1.PayUserCode = objReturnGzData.data != null ? objReturnGzData.data.user_no : "";
                        //用于保存日志
                        QueryReturnMaster objQue = commPayBLL.CommPostPayOrder(objPay1);
                        if (string.Compare(objQue.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(objQue.result_code, PayCode.PaySUCCESS, true) == 0)
                        {
                            TLog.Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                        }
                    }
                    else if (string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJPAYING, true) == 0)
                    {
                        // A still-paying status and any other status give the same failure text;
                        // the query can be run again later.
                        this.strPayMsg = string.Format("订单查询失败,错误码:{0},错误描述:{1}", sub_code, msg);
                        TLog.Log.SaveLogOnlinePay(string.Format("戈子消费机(云)订单查询失败,支付金额:{0},支付流水号:{1},支付返回信息:{2}", queryPayValue.ToString(), G_TransId, msg));
                    }
                    else
                    {
                        this.strPayMsg = string.Format("订单查询失败,错误码:{0},错误描述:{1}", sub_code, msg);
                        TLog.Log.SaveLogOnlinePay(string.Format("戈子消费机(云)订单查询失败,支付金额:{0},支付流水号:{1},支付返回信息:{2}", queryPayValue.ToString(), G_TransId, msg));
                    }
                }
                else
                {
                    this.strPayMsg = string.Format("订单查询失败,错误描述:订单超时！");
                    TLog.Log.SaveLogOnlinePay(string.Format("戈子消费机(云)订单查询失败,支付金额:{0},支付流水号:{1},错误描述:订单超时！", queryPayValue.ToString(), G_TransId));
                }
            }
            else if (string.Compare(strPayCode, SysConfig.XKXFJPayCode, true) == 0)
            {
                // The flow lookup passes the current date, so it is tied to the day the query
                // runs.
                XKXFJReturnQueryMaster retXKXFjMaster = XKXFJPayBLL.XKXFJGetFlowInfo(G_TransId, System.DateTime.Now.ToString("yyyy-MM-dd"));
                // Success needs a non-empty data list and state XKXFJCodeOK; the remark uses the
                // name in the first row.
                if (retXKXFjMaster != null && retXKXFjMaster.data != null && retXKXFjMaster.data.Count > 0 && string.Compare(retXKXFjMaster.state, XKXFJCode.XKXFJCodeOK, true) == 0)
                {
                    second = 1;
                    PaySuccess = true;
                    this.PayRemark = string.Format("{0}:{1}", retXKXFjMaster.data[0].StuName, queryPayValue.ToString());
                    strPayTransId = G_TransId;
                    this.strPayMsg = string.Format("订单查询成功.{0}支付流水号:{1}", Environment.NewLine, G_TransId);
                    TLog.Log.SaveLogOnlinePay(string.Format("鑫考消费机订单查询成功,支付金额:{0},支付流水号:{1}", queryPayValue.ToString(), G_TransId));
                }
                else
                {
                    // A null reply gives an empty code and a "no order found" text.
                    string state = retXKXFjMaster != null ? retXKXFjMaster.state : string.Empty;
                    string msg = retXKXFjMaster != null ? retXKXFjMaster.msg : "未查询到订单信息";
                    this.strPayMsg = string.Format("订单查询失败,错误码:{0},错误描述:{1}",state, msg);
                    TLog.Log.SaveLogOnlinePay(string.Format("鑫考消费机订单查询失败,支付金额:{0},支付流水号:{1}", queryPayValue.ToString(), G_TransId));
                }
            }
        }
        #endregion

        #region 保存在线交易订单
        /// <summary>
        /// 保存在线交易订单
        /// </summary>
        /// <param name="strPayCode"></param>
        /// <param name="dPayValue"></param>
        public void SaveOrder(SalesCommonMaster objSalesCommmon, string strPayCode, decimal dPayValue)
        {
            // A null sale saves nothing and leaves orderFileName as it was.
            if (objSalesCommmon != null)
            {
                try
                {
                    // Each save gets a new millisecond timestamp name, replacing the previous one.
                    orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    // The order is keyed by the current G_TransId, which is why every caller
                    // settles the id before calling this.
                    objSalesCommmon.tableName = G_TransId;
                    ReplaceOrder.ReplaceSavePutOrder(objSalesCommmon, strPayCode, dPayValue, orderFileName, string.Empty);
                }
                catch (Exception e)
                {
                    // Save failures are logged and not rethrown; orderFileName is already set even
                    // if nothing was stored.
                    TLog.Log.SaveLogOnlinePay(string.Format("保存异常单失败:{0}", e.ToString()));
                }
            }
        }
        #endregion

        private void FrmXFJPay_Shown(object sender, EventArgs e)
        {
            string strImageFile = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            // Button and box images are set once the form is shown, and the title colour from
            // GetColor replaces the designer's colour.
            this.picTextBox2.BackgroundImage = Properties.Resources.pay_border;
            this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;

            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = Properties.Resources.handover_button1;

            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.BackgroundImage = Properties.Resources.Gborder;

            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnquery.BackgroundImage = Properties.Resources.handover_button3;

            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
            this.btncoerce.BackgroundImage = Properties.Resources.handover_button2;
            this.panelTitle.BackColor = GetColor();
            string strDefaultPayCode = SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode;
            // When the default payment code is XFJPayCode and matches this form's code, the
            // payment starts by itself through btnPay_Click.
            if (strDefaultPayCode != null && !string.IsNullOrEmpty(strDefaultPayCode) && string.Compare(strDefaultPayCode, SysConfig.XFJPayCode, true) == 0 && string.Compare(strDefaultPayCode, this.strPayCode, true) == 0)
            {
                this.btnPay.PerformClick();
            }
        }

    }
}
