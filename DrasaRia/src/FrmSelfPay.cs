/*
 * Runs one scan-to-pay checkout for an amount given by the caller. The constructor builds an order
 * number in the format of the chosen pay way and saves the order request through ReplaceOrder.
 * SelfPay then checks the scanned code, works out its channel from its prefix and length, and runs
 * the payment inside a modal FrmWaiting through a handler that calls CommPayBLL. When the provider
 * answers that the user is still paying, the handler polls for up to one minute. Fields such as
 * G_TransId, Paystatus, strPayTypeCode and Isdeal carry state between SelfPay calls, so a failed
 * attempt marks Paystatus "False" and the next attempt builds a fresh order number before paying.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using System.Text.RegularExpressions;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia
{
    public partial class FrmSelfPay : BaseForm
    {
        #region 定义私有属性

        /// <summary>
        /// Order number sent to the provider as PayOrdNo and stored as the sale's tableName. The
        /// constructor sets it per pay way, and SelfPay replaces it after a failed attempt.
        /// </summary>
        private string G_TransId { get; set; }// 交易流水号
        public string PayRemark { get; set; }// 支付备注
        /// <summary>
        /// Assigned the rounded amount only on the success path, just before the form closes with
        /// DialogResult OK.
        /// </summary>
        public decimal ReturnPayValue { get; set; }// 支付金额
        /// <summary>
        /// On success this holds the provider's ThreeOrderID, not G_TransId.
        /// </summary>
        public string ReturnTransId { get; set; }// 交易流水号
        /// <summary>
        /// This class only ever assigns "False". SelfPay compares it to "False", ignoring case, to
        /// decide whether to rebuild the order number before paying again.
        /// </summary>
        public string Paystatus { get; set; }// 支付状态
        /// <summary>
        /// Taken from the provider's ThreeOrderID when the user is still paying or on a direct
        /// failure. It is set to G_TransId when the waiting dialog reports a message, and
        /// ReplaceByOrder passes it on.
        /// </summary>
        public string queryOrderId { get; set; }//交易系统返回交易流水号
        /// <summary>
        /// 支付时间 格式为：yyyyMMddHHmmss
        /// </summary>
        public string PayTime { get; set; }

        /// <summary>
        /// Channel code derived from the scanned code, such as WXPAY or YLPAY. SelfPay leaves it
        /// unchanged for LSPAY and CCBFAS, and for prefixes whose length rule is not met, so it can
        /// keep the value from an earlier attempt.
        /// </summary>
        public string strPayTypeCode = string.Empty;

        /// <summary>
        /// Display label assigned together with strPayTypeCode in each branch of the code
        /// classification.
        /// </summary>
        public string PayType = string.Empty;

        /// <summary>
        /// Millisecond timestamp set by SaveOrder. It names the saved order request that the delete
        /// and update calls later work on.
        /// </summary>
        public string orderFileName { get; set; }

        /// <summary>
        /// Pay way code. It is sent as PayWay and parsed into ePayWay when the order number is
        /// rebuilt after a failure.
        /// </summary>
        public string strPayCode = string.Empty;

        public MainScreenMaster mainobj;

        public string InternetIP = string.Empty;

        /// <summary>
        /// Holds the same pay way code. It is used for the LSPAY/CCBFAS check, in log lines, and
        /// when the order is saved again on a retry.
        /// </summary>
        public string curryPayCode = string.Empty;

        /// <summary>
        /// Amount due as passed to the constructor. SelfPay turns it into a string and parses it
        /// back before checking it.
        /// </summary>
        public decimal curryPayValue;

        private CommPayBLL commPayBLL = new CommPayBLL();

        public string ReturnbuyerId = string.Empty;

        public string merchantId = string.Empty;

        public string strIP = string.Empty;

        public string dateTime = string.Empty;

        public string Define1 { get; set; } //自定义1

        public string Define2 { get; set; } //自定义2

        public string Define3 { get; set; } //自定义3

        public string loginId = string.Empty;

        public string strStoreId = string.Empty;

        public string strStoreName = string.Empty;

        public string strStoreCode = string.Empty;

        public List<PayItemMaster> lstPayItem { get; set; }
        
        /// <summary>
        /// Set to true as soon as the payment handler starts. picClose_Click deletes the saved
        /// order only while this is still false.
        /// </summary>
        public bool Isdeal;

        /// <summary>
        /// The inverse of the IsPay setting. When it is true, the success message box is skipped.
        /// </summary>
        public bool isHit;

        /// <summary>
        /// Static, so every instance shares it. The value "1" turns on the failure voice prompts.
        /// </summary>
        public static string payOpenVoice { get; set; }
        /// <summary>
        /// 等待提示框
        /// </summary>
        public FrmWaiting waiting { get; set; }

        /// <summary>
        /// The sale this form pays for. It is kept so that the order can be saved again under a new
        /// order number after a failure.
        /// </summary>
        public SalesCommonMaster receSalesCommmon { get; set; }

        #endregion

        #region 窗体加载、关闭

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSelfPay(string payCode, decimal payValue, string TransId, SalesCommonMaster currentSalesCommmon, string G_FkmCode)
        {
            InitializeComponent();

            // The new object is replaced straight away by the caller's, so this field refers to
            // the caller's sale, which may be null.
            receSalesCommmon = new SalesCommonMaster();
            receSalesCommmon = currentSalesCommmon;

            // Overrides the designer's percent and 850-pixel rows. The amount row becomes a fixed
            // 740 pixels and the guide row 948 pixels, and the guide picture's height is set to
            // match.
            this.tbpHome.RowStyles[1] = new RowStyle(SizeType.Absolute, 740);
            this.tbpHome.RowStyles[3] = new RowStyle(SizeType.Absolute, 948);
            this.ptbguide.Height = 948;
            this.curryPayValue = payValue;
            this.curryPayCode = payCode;
            this.strPayCode = payCode;
            // The configured currency symbol goes in front of the amount, and the decimal prints
            // with its own scale, so 12.50m shows as 12.50 and 12m as 12.
            this.lblAmt.Text = string.Format("应付 : " + SysConfig.GetInstance().paySymbol + "{0}", payValue);
            this.G_TransId = TransId;
            // FrmSelfPay_Shown focuses the box again once the form is visible.
            this.txtPayCode.Focus();
            payOpenVoice = SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString();
            // When payment is configured as off, isHit becomes true and the success message is not
            // shown.
            this.isHit = !SysConfig.GetInstance().SysINIData.IsPay;

            this.strStoreId = this.StoreId;
            this.strStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            this.strStoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            this.loginId = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();

            this.strPayCode = payCode;
            lstPayItem = new List<PayItemMaster>();
            this.G_TransId = TransId;
            strIP = SysConfig.GetInstance().strPayIp;
            InternetIP = SysConfig.GetInstance().strPayInternetIp;

            Isdeal = false;

            // The parse ignores case. A payCode that names no ePayWay member throws
            // ArgumentException, so the caller must pass a valid member name.
            ePayWay payWay = (ePayWay)Enum.Parse(typeof(ePayWay), payCode, true);
            switch (payWay)
            {
                case ePayWay.YSPAY:
                case ePayWay.TRADEWAY:
                case ePayWay.MPOSPAY:
                case ePayWay.CBPAY:
                case ePayWay.POALIPAY:
                    // A 17-digit local timestamp, to the millisecond, replaces the caller's
                    // TransId.
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    break;
                case ePayWay.SHAPAY:
                    #region 上海银联订单号处理

                    // The fixed four-character prefix plus the eight-digit date gives 12
                    // characters. Adding the first 18 characters of TransId makes 30, so TransId
                    // needs at least 18 characters or Substring throws.
                    string shatransId = "1428" + DateTime.Now.ToString("yyyyMMdd");

                    G_TransId = string.Format("{0}{1}", shatransId, G_TransId.Substring(0, 18));

                    #endregion

                    break;
                case ePayWay.XFPAY:
                    #region 订单号处理

                    string auth_storeStr = string.Empty;
                    //预授权商户号
                    if (APICommonData.TXYConfig != null &&
                        APICommonData.TXYConfig.payStoreAuthToken != null)
                    {
                        auth_storeStr = APICommonData.TXYConfig.payStoreAuthToken.Trim();
                        // The auth token goes in front of TransId and the result is cut to 32
                        // characters, which needs at least 32 in total. Without that config,
                        // TransId stays unchanged.
                        G_TransId = string.Format("{0}{1}", auth_storeStr, G_TransId).Substring(0, 32);
                    }

                    #endregion
                    
                    break;
                case ePayWay.GDAPAY:
                    G_TransId = TransId;
                    break;
                case ePayWay.ALLINPAY:
                    // Keeps the first 30 characters of TransId, which needs at least that many.
                    G_TransId = TransId.Substring(0, 30);
                    break;
                case ePayWay.SWIPAY:
                    // Store system code followed by a millisecond timestamp.
                    G_TransId = (strStoreCode + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();
                    break;
                case ePayWay.YGYPAY:
                    // Eight date digits plus TransId, cut to 32, so only the first 24 characters
                    // of TransId survive and it needs at least 24.
                    G_TransId = DateTime.Now.ToString("yyyyMMdd") + TransId;
                    G_TransId = G_TransId.Substring(0, 32);
                    break;
                case ePayWay.KQDAPAY:
                    // POS id followed by a millisecond timestamp. This pay way also sends the
                    // itemised sale lines.
                    G_TransId = (POSId + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();

                    lstPayItem = getPayItemList(currentSalesCommmon.lstSalesDetail);

                    break;
                case ePayWay.CCBPAY:
                case ePayWay.NEWCBPAY:
                case ePayWay.TRADECCBPAY:
                case ePayWay.CCBFAS:
                    G_TransId = TransId;
                    if (currentSalesCommmon != null)
                    {
                        // Item lines are built only when a sale was given; otherwise lstPayItem
                        // stays the empty list created above.
                        lstPayItem = getPayItemList(currentSalesCommmon.lstSalesDetail);
                    }
                    break;
                case ePayWay.SFTPAY: //盛付通
                    // The caller's TransId, in upper case.
                    G_TransId = TransId.ToUpper();
                    break;
                case ePayWay.LKLPAY:
                    // Timestamp first and then store code and POS id, which is the reverse of the
                    // SWIPAY order.
                    G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff") + strStoreCode + POSId;
                    break;
                default:
                    G_TransId = TransId;
                    break;
            }

            // Must run after G_TransId is final, because SaveOrder stores it as the sale's
            // tableName. The saved file stays until picClose_Click deletes it or the ReplaceOrder
            // updates change it.
            SaveOrder(currentSalesCommmon, payCode, payValue);

            // A prefilled payment code makes FrmSelfPay_Shown start the payment at once.
            this.txtPayCode.Text = G_FkmCode;
            this.mainobj = new MainScreenMaster();
            // The object created on the line above is replaced by the model returned from
            // MainScreenBLL.
            this.mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
            if (G_FkmCode != "" && !string.IsNullOrEmpty(G_FkmCode))
            {
                this.txtPayCode.Text = G_FkmCode;
            }

        }

        /// <summary>
        /// 加载
        /// </summary>
        private void FrmSelfPay_Shown(object sender, EventArgs e)
        {
            // Relayouts for the portrait secondary screen before any payment dialog opens.
            IsMinSecondaryScreen();

            this.txtPayCode.Focus();

            // Starts paying automatically only when the constructor placed a payment code in the
            // box.
            if (this.txtPayCode.Text != "" && !string.IsNullOrEmpty(this.txtPayCode.Text))
            {
                SelfPay();
            }
        }

        /// <summary>
        /// 退出在线支付窗口
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            // The cancel voice plays on every close, whatever the payment state.
            Voice.CancelSuccesssVoice();
            // Before any payment attempt, the saved order request is deleted. After an attempt,
            // the order is kept and only a log line records the exit. Neither branch sets
            // DialogResult OK, unlike the success path.
            if (!Isdeal)
            {
                txtPayCode.Text = string.Empty;

                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);

                this.Close();
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, curryPayCode, G_TransId, curryPayValue.ToString()));
                this.Close();
            }
        }

        #endregion

        #region 窗体事件 - 支付完成SelfPay()方法

        /// <summary>
        /// 扫码支付
        /// </summary>
        public void SelfPay()
        {
            // The amount goes through a string and TryParse, so a zero or negative curryPayValue
            // is caught below and shows the amount message.
            string strPayValue = this.curryPayValue.ToString();
            string strAuthNo = this.txtPayCode.Text.Trim();

            if (!string.IsNullOrEmpty(strAuthNo))  //付款二维码不为空，走支付逻辑
            {
                #region 检查付款金额不为空

                decimal payValue = 0;
                if (!decimal.TryParse(strPayValue, out payValue) || payValue <= 0)
                {
                    this.txtPayCode.Text = string.Empty;
                    this.txtPayCode.Focus();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // Math.Round on a decimal uses banker's rounding by default, so 1.005 becomes 1.00
                // and 1.015 becomes 1.02.
                payValue = Math.Round(payValue, 2);

                #endregion

                #region 检查付款二维码

                // LSPAY and CCBFAS skip every payment code check and channel detection, so
                // strPayTypeCode keeps whatever value it had.
                if (string.Compare(curryPayCode, ePayWay.LSPAY.ToString(), true) != 0 &&
                    string.Compare(curryPayCode, ePayWay.CCBFAS.ToString(), true) != 0)
                {
                    // Rejects codes shorter than 16 characters, which also makes the two- and
                    // four-character Substring calls below safe.
                    if (strAuthNo.Length < 16)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                        this.txtPayCode.Text = string.Empty;
                        this.txtPayCode.Focus();
                        return;
                    }

                    // The first two and first four characters drive the channel choice. The
                    // branches are tested in order, and the first matching prefix wins.
                    string strCounter = strAuthNo.Substring(0, 2);
                    string strCounter2 = strAuthNo.Substring(0, 4);
                    if (strCounter == "10" || strCounter == "11" || strCounter == "12" || strCounter == "13" || strCounter == "14" || strCounter == "15")
                    {
                        // Prefixes 10 to 15 become WXPAY only at exactly 18 characters. For
                        // example, a 19-character code starting with 13 raises no error and keeps
                        // the previous channel code.
                        if (strAuthNo.Length == 18)
                        {
                            strPayTypeCode = "WXPAY";
                            PayType = "微信";
                        }
                    }
                    else if (strCounter == "25" || strCounter == "26" || strCounter == "27" || strCounter == "28" || strCounter == "29" || strCounter == "30")
                    {
                        if (strAuthNo.Length >= 16 || strAuthNo.Length <= 24)
                        {
                            // Prefixes 25 to 30 are assigned ALIPAY.
                            strPayTypeCode = "ALIPAY";
                            PayType = "支付宝";
                        }
                    }
                    else if (strCounter == "62" || (strCounter == "18" && strAuthNo.Length >= 18 && strAuthNo.Length <= 19))
                    {
                        // UNIONPAY for prefix 62 at any length from 16 up, or for prefix 18 at 18
                        // or 19 characters. An 18-prefixed code of another length falls through to
                        // the later branches.
                        strPayTypeCode = "UNIONPAY";
                        PayType = "银联";
                    }
                    else if (string.Compare(curryPayCode, ePayWay.CCBDSF.ToString(), true) == 0 && strCounter2 == "0100" && strAuthNo.Length >= 18)
                    {
                        // eCNY applies only to the CCBDSF pay way, with a 0100 prefix and at least
                        // 18 characters.
                        strPayTypeCode = "eCNY";
                        PayType = "数字人民币";
                    }
                    else if (strAuthNo.Length >= 16 && DataParse.GetDecimal(strCounter) > 0)
                    {
                        // Fallback for any two-character prefix that DataParse.GetDecimal turns
                        // into a value above zero, for example a code starting with 35.
                        strPayTypeCode = "YLPAY";
                        PayType = "其他支付";
                    }
                    else
                    {
                        // Reached when no branch matched. The box is cleared so the next scan
                        // starts empty.
                        DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                        txtPayCode.Text = "";
                        txtPayCode.Focus();
                        return;
                    }
                }

                #endregion

                #region 为失败重新支付重置交易流水号和订单号

                // Retry path. After a failed attempt in this form, the order number is rebuilt so
                // that the provider sees a new order, and the order is then saved again. Unlike
                // the constructor, most ways build it from GuidToStringID instead of the caller's
                // TransId, and GDAPAY and the CCB group fall to the default GUID.
                if (Paystatus != null && !string.IsNullOrEmpty(Paystatus) && string.Compare(Paystatus, "False", true) == 0)
                {
                    // Parses the same code that the constructor parsed, so this cannot fail here
                    // if construction succeeded.
                    ePayWay payWay = (ePayWay)Enum.Parse(typeof(ePayWay), strPayCode, true);
                    switch (payWay)
                    {
                        case ePayWay.YSPAY:
                        case ePayWay.TRADEWAY:
                        case ePayWay.MPOSPAY:
                        case ePayWay.CBPAY:
                        case ePayWay.POALIPAY:
                            G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                            break;
                        case ePayWay.SHAPAY:
                            #region 上海银联订单号处理

                            // The GUID string is only a source of characters; its first 18 are
                            // appended after the prefix and date, as in the constructor.
                            G_TransId = DrasaRia.Common.Utils.GuidToStringID();

                            string shatransId = "1428" + DateTime.Now.ToString("yyyyMMdd");

                            G_TransId = string.Format("{0}{1}", shatransId, G_TransId.Substring(0, 18));

                            #endregion

                            break;
                        case ePayWay.XFPAY:
                            #region 订单号处理

                            G_TransId = DrasaRia.Common.Utils.GuidToStringID();
                            string auth_storeStr = string.Empty;
                            //预授权商户号
                            if (APICommonData.TXYConfig != null &&
                                APICommonData.TXYConfig.payStoreAuthToken != null)
                            {
                                auth_storeStr = APICommonData.TXYConfig.payStoreAuthToken;
                                // Same 32-character cut as in the constructor, applied to a new
                                // GUID string instead of TransId.
                                G_TransId = string.Format("{0}{1}", auth_storeStr, G_TransId).Substring(0, 32);
                            }

                            #endregion

                            break;
                        case ePayWay.ALLINPAY:
                            G_TransId = DrasaRia.Common.Utils.GuidToStringID();
                            G_TransId = G_TransId.Substring(0, 30);
                            break;
                        case ePayWay.SWIPAY:
                            G_TransId = (strStoreCode + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();
                            break;
                        case ePayWay.YGYPAY:
                            // Eight date digits plus a GUID string, cut to 32 characters.
                            G_TransId = DateTime.Now.ToString("yyyyMMdd") + DrasaRia.Common.Utils.GuidToStringID();
                            G_TransId = G_TransId.Substring(0, 32);
                            break;
                        case ePayWay.KQDAPAY:
                            // KQDAPAY gets a new id here, but lstPayItem is not rebuilt and keeps
                            // the lines from construction.
                            G_TransId = (POSId + DateTime.Now.ToString("yyyyMMddHHmmssfff")).Trim();
                            break;
                        case ePayWay.SFTPAY: //盛付通
                            G_TransId = DrasaRia.Common.Utils.GuidToStringID().ToUpper();
                            break;
                        case ePayWay.LKLPAY:
                            G_TransId = DateTime.Now.ToString("yyyyMMddHHmmssfff") + strStoreCode + POSId;
                            break;
                        default:
                            G_TransId = DrasaRia.Common.Utils.GuidToStringID();
                            break;
                    }

                    // SaveOrder gives the retry a new orderFileName, so later updates go to the
                    // new file.
                    SaveOrder(receSalesCommmon, curryPayCode, curryPayValue);
                }

                #endregion

                #region 开启支付方式的进度条

                bool PaySuccess = false; //支付成功,
                string strPayMsg = string.Empty;//返回信息
                string strPayTransId = string.Empty; // 订单号

                // second is how long the result message stays up; it drops to 1 on success. time
                // goes to FrmWaiting and is lower for YGZXFJ.
                int second = 3;
                int time = 60;
                if (strPayCode == "YGZXFJ")
                {
                    time = 50;
                }

                // FrmWaiting runs this handler. It writes the captured locals PaySuccess,
                // strPayMsg, strPayTransId and second, which the code after ShowDialog reads to
                // pick the outcome.
                EventHandler<EventArgs> handlePay = (obj, args) =>
                {
                    // Marks the attempt as started before the request, so closing the form from
                    // here on keeps the saved order.
                    Isdeal = true;
                    PayMaster payMaster = new PayMaster();
                    payMaster.PayAmt = payValue;
                    payMaster.PayAuthNo = strAuthNo;
                    payMaster.PayChannel = strPayTypeCode;
                    payMaster.PayOrdNo = G_TransId;
                    payMaster.PayWay = strPayCode;
                    payMaster.PayIP = strIP;
                    dateTime = DateTime.Now.ToString();
                    payMaster.DeviceNo = POSId;
                    payMaster.StoreCode = strStoreCode;
                    payMaster.StoreId = strStoreId;
                    payMaster.StoreName = strStoreName;
                    payMaster.LoginID = loginId;
                    payMaster.InternetIP = InternetIP;
                    payMaster.Paytime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // PayTime must be set before the thread below starts, because
                    // ReplaceUpdateOrderPayTime reads it.
                    PayTime = payMaster.Paytime;
                    payMaster.lstPayItem = lstPayItem;
                    // The order file update runs in the background alongside the payment request,
                    // and nothing waits for it to finish.
                    new Thread(ReplaceUpdateOrderPayTime) { IsBackground = true }.Start();

                    PayReturnMaster payReturn = commPayBLL.CommPay(payMaster);
                    // Immediate success needs return_code, result_code and trade_state to all
                    // equal PaySUCCESS, ignoring case.
                    if (string.Compare(payReturn.return_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(payReturn.result_code, PayCode.PaySUCCESS, true) == 0 &&
                        string.Compare(payReturn.trade_state, PayCode.PaySUCCESS, true) == 0)
                    {
                        #region 直接支付成功

                        second = 1;
                        PaySuccess = true;
                        strPayTransId = payReturn.ThreeOrderID;
                        ReturnbuyerId = payReturn.buyer_id;
                        merchantId = payReturn.merchantId;
                        // Define3 becomes "PayTime,Define1", or PayTime alone when the provider
                        // returns no Define1.
                        Define3 = payReturn.Define1 != null ? PayTime + "," + payReturn.Define1 : PayTime;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", strPayCode, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));

                        // YGZXFJ also posts the completed order. The post's result is only logged
                        // on success and does not change PaySuccess.
                        if (payMaster.PayWay == "YGZXFJ")
                        {
                            QueryPayMaster postOrder = new QueryPayMaster();
                            postOrder.PayWay = strPayCode;
                            postOrder.QueryOrder = payReturn.ThreeOrderID;
                            postOrder.Amt = payValue;
                            postOrder.PayOrder = G_TransId;
                            postOrder.isScan = false;
                            postOrder.PayTime = payMaster.Paytime;
                            postOrder.DeviceNo = payMaster.DeviceNo;
                            postOrder.PayChannel = strPayTypeCode;
                            postOrder.PayAuthNo = strAuthNo;
                            postOrder.StoreCode = payMaster.StoreCode;
                            postOrder.PayIP = strIP;
                            postOrder.isCustRechargeIsPBank = payMaster.isCustRechargeIsPBank;
                            postOrder.InternetIP = InternetIP;
                            postOrder.QueryOrderId = payReturn.ThreeOrderID;
                            postOrder.Define1 = payReturn.Define1;
                            Define1 = payReturn.Define1;
                            postOrder.Define2 = payReturn.Define2;
                            Define2 = payReturn.Define2;
                            postOrder.StoreId = strStoreId;
                            postOrder.Paytype = "QRCODE";
                            postOrder.pattern = 0;
                            postOrder.PayUserCode = "";

                            QueryReturnMaster postReturn = commPayBLL.CommPostPayOrder(postOrder);
                            if (string.Compare(postReturn.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(postReturn.result_code, PayCode.PaySUCCESS, true) == 0)
                            {
                                Log.SaveLogOnlinePay("提交订单成功");
                            }
                        }

                        #endregion
                    }
                    else if (string.Compare(payReturn.return_code, PayCode.PaySUCCESS, true) == 0 &&
                             string.Compare(payReturn.result_code, PayCode.PaySUCCESS, true) == 0 &&
                             string.Compare(payReturn.trade_state, PayCode.PayUSERPAYING, true) == 0)
                    {
                        #region 用户支付中,轮询查询支付结果

                        // waiting is assigned before ShowDialog, so it already refers to the
                        // running dialog when the handler gets here.
                        waiting.strWait = "支付中,等待用户输入密码...";
                        new Thread(Voice.PayDDZFVoice) { IsBackground = true }.Start();

                        QueryPayMaster queryPay = new QueryPayMaster();
                        queryPay.PayWay = strPayCode;
                        queryPay.QueryOrder = payReturn.ThreeOrderID;
                        queryPay.Amt = payValue;
                        queryOrderId = payReturn.ThreeOrderID;
                        queryPay.PayOrder = G_TransId;
                        queryPay.PayTime = payMaster.Paytime;
                        queryPay.DeviceNo = payMaster.DeviceNo;
                        queryPay.PayChannel = strPayTypeCode;
                        queryPay.PayAuthNo = strAuthNo;
                        queryPay.StoreCode = payMaster.StoreCode;
                        queryPay.PayIP = strIP;
                        queryPay.QueryOrderId = payReturn.ThreeOrderID;
                        queryPay.Define1 = payReturn.Define1;
                        Define1 = payReturn.Define1;
                        queryPay.Define2 = payReturn.Define2;
                        Define2 = payReturn.Define2;
                        queryPay.StoreId = strStoreId;
                        queryPay.InternetIP = InternetIP;
                        queryPay.Paytype = "QRCODE";
                        queryPay.pattern = 0;
                        queryPay.PayUserCode = "";

                        DateTime startTime = DateTime.Now;
                        // The poll window is one minute from the first query. If it ends with no
                        // decisive answer, the handler returns with PaySuccess false and strPayMsg
                        // empty.
                        DateTime endTime = startTime.AddMinutes(1);
                        DateTime lastQueryTime = startTime;
                        int queryCount = 1;
                        while (DateTime.Now <= endTime)
                        {
                            // From the second pass on, the loop spins and re-checks the time
                            // instead of sleeping. TimeSpan.Seconds is the whole-seconds part, so
                            // at 3.9 s it is 3 and the query is skipped, while at 4.0 s it is 4
                            // and the query runs.
                            if (queryCount >= 2)
                            {
                                TimeSpan elapsed = (DateTime.Now - lastQueryTime).Duration();
                                if (elapsed.Seconds <= 3)
                                {
                                    continue;
                                }
                            }

                            QueryReturnMaster queryReturn = commPayBLL.CommQueryPay(queryPay);
                            // A query with both codes equal to PaySUCCESS counts as paid and
                            // leaves the handler straight away.
                            if (string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(queryReturn.result_code, PayCode.PaySUCCESS, true) == 0)
                            {
                                second = 1;
                                PaySuccess = true;
                                strPayTransId = queryReturn.ThreeOrderID;
                                ReturnbuyerId = queryReturn.buyer_id;
                                merchantId = queryReturn.merchantId;
                                Define3 = queryReturn.Define1 != null ? PayTime + "," + queryReturn.Define1 : PayTime;
                                strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", strPayCode, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));

                                if (queryPay.PayWay == "YGZXFJ")
                                {
                                    QueryReturnMaster postReturn = commPayBLL.CommPostPayOrder(queryPay);
                                    if (string.Compare(postReturn.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                        string.Compare(postReturn.result_code, PayCode.PaySUCCESS, true) == 0)
                                    {
                                        Log.SaveLogOnlinePay("提交订单成功");
                                    }
                                }
                                return;
                            }

                            // A success return_code with a PAYERROR result_code is a definite
                            // failure. Its message joins return_msg and result_msg.
                            if (string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0 &&
                                string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0)
                            {
                                Isdeal = true;
                                PaySuccess = false;
                                string messageCode = queryReturn.messageCode;
                                string errCode = queryReturn.errCode;
                                string errMsg = queryReturn.return_msg + "," + queryReturn.result_msg;
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", messageCode, errCode, errMsg);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", strPayCode, payValue.ToString(), strPayTypeCode, G_TransId, errCode, errMsg));
                                txtPayCode.SelectAll();
                                txtPayCode.Focus();
                                Paystatus = "False";
                                return;
                            }

                            // PAYERROR in any of the three codes is a failure. An empty return_msg
                            // is replaced by a fixed placeholder text.
                            if (string.Compare(queryReturn.return_code, PayCode.PayPAYERROR, true) == 0 ||
                                string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0 ||
                                string.Compare(queryReturn.trade_state, PayCode.PayPAYERROR, true) == 0)
                            {
                                Isdeal = true;
                                PaySuccess = false;
                                string messageCode = queryReturn.messageCode;
                                string errCode = queryReturn.errCode;
                                string errMsg = queryReturn.return_msg != null && !string.IsNullOrEmpty(queryReturn.return_msg) ? queryReturn.return_msg : "接口无错误描述信息";
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", messageCode, errCode, errMsg);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", strPayCode, payValue.ToString(), strPayTypeCode, G_TransId, errCode, errMsg));
                                txtPayCode.SelectAll();
                                txtPayCode.Focus();
                                Paystatus = "False";
                                return;
                            }

                            // Any other answer means the payment is still pending, so the pass is
                            // counted and the next query waits.
                            queryCount++;
                            lastQueryTime = DateTime.Now;
                        }

                        #endregion
                    }
                    else
                    {
                        #region 支付失败

                        // Any other result of the first request, including a missing or unknown
                        // trade_state, is a direct failure reported with both codes and both
                        // messages.
                        Isdeal = true;
                        PaySuccess = false;
                        queryOrderId = payReturn.ThreeOrderID;
                        string returnCode = payReturn.return_code;
                        string returnMsg = payReturn.return_msg;
                        string resultCode = payReturn.result_code;
                        string resultMsg = payReturn.result_msg;
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", strPayCode, payValue.ToString(), strPayTypeCode, G_TransId, returnCode, resultCode, returnMsg, resultMsg));
                        strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", returnCode, resultCode, returnMsg, resultMsg);
                        Paystatus = "False";
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();

                        #endregion
                    }
                };

                // The handler, the time limit and the wait text go to FrmWaiting. After the dialog
                // closes, a non-empty Message takes precedence over whatever the handler recorded.
                FrmWaiting frmWaiting = new FrmWaiting(handlePay, time, "正在飞速支付,请稍等...", false, false);
                waiting = frmWaiting;
                if (strPayCode == "YGZXFJ")
                {
                    // For YGZXFJ the waiting dialog's AllowEnabled is switched off.
                    frmWaiting.AllowEnabled = false;
                }
                frmWaiting.StartPosition = FormStartPosition.CenterParent;
                frmWaiting.ShowDialog();

                string strErrorMessage = frmWaiting.Message;

                #endregion

                #region 请求支付超时提示和成功提示

                // A message from the waiting dialog is handled as a timeout or request error. The
                // failure voice plays only when voice is on and the message contains one of two
                // failure keywords.
                if (!string.IsNullOrEmpty(strErrorMessage))//请求支付超时提示
                {
                    if (payOpenVoice == "1")
                    {
                        if (strErrorMessage.Contains("失败") || strErrorMessage.Contains("超时"))
                        {
                            new Thread(Voice.AutoPayFailureVoice) { IsBackground = true }.Start();
                        }
                    }
                    // With no provider answer to rely on, the order's own number is recorded as
                    // the query id.
                    queryOrderId = G_TransId;

                    ReplaceByOrder();

                    Log.SaveLogOnlinePay(string.Format("{0},[{1}]支付,支付金额:{2}", strErrorMessage, strPayCode, payValue));

                    Isdeal = true;
                    DrasaRiaMessageBox.ShowMsg(strErrorMessage);
                    this.Paystatus = "False";
                    this.txtPayCode.SelectAll();
                    this.txtPayCode.Focus();
                    // waiting and frmWaiting refer to the same dialog, so the first block disposes
                    // it and clears its timer. The second block then finds _Timer already null and
                    // calls Dispose again.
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

                    if (frmWaiting != null)
                    {
                        if (frmWaiting._Timer != null)
                        {
                            frmWaiting._Timer.Dispose();
                            frmWaiting._Timer = null;
                        }
                        frmWaiting.Dispose();
                        frmWaiting = null;
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                else
                {
                    if (PaySuccess)
                    {
                        #region 自动收银支付成功

                        // The success message is skipped when isHit is true.
                        if (!isHit)
                        {
                            DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                        }

                        // The order is updated before the form closes, so the saved request
                        // records the successful channel and PayTime.
                        ReplaceByOrder();

                        this.ReturnPayValue = payValue;
                        this.ReturnTransId = strPayTransId;

                        // The caller reads ReturnPayValue and ReturnTransId after this OK result.
                        this.DialogResult = DialogResult.OK;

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

                        if (frmWaiting != null)
                        {
                            if (frmWaiting._Timer != null)
                            {
                                frmWaiting._Timer.Dispose();
                                frmWaiting._Timer = null;
                            }
                            frmWaiting.Dispose();
                            frmWaiting = null;
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        this.Close();

                        #endregion
                    }
                    else
                    {
                        #region 检查支付是否成功和错误信息

                        // Handler failure, or a poll that ran out. The order is updated, and
                        // Paystatus "False" makes the next Enter build a new order number.
                        if (payOpenVoice == "1")
                        {
                            new Thread(Voice.AutoPayFailureVoice) { IsBackground = true }.Start();
                        }
                        ReplaceByOrder();

                        this.txtPayCode.SelectAll();
                        this.txtPayCode.Focus();
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                        this.Paystatus = "False";
                        return;

                        #endregion
                    }
                }

                #endregion
            }
            else//付款二维码不允许空，不走支付逻辑
            {
                // An empty code never reaches the amount check or the payment dialog.
                DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空,请输入付款二维码", "扫码支付");
                this.txtPayCode.Text = string.Empty;
                this.txtPayCode.Focus();
            }
        }

        /// <summary>
        /// 获取交易明细
        /// </summary>
        public List<PayItemMaster> getPayItemList(List<SalesDetailMaster> lstSalesDetail)
        {
            // This local list shadows the lstPayItem property; the caller assigns the result.
            List<PayItemMaster> lstPayItem = new List<PayItemMaster>();
            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
            {
                for (int i = 0; i < lstSalesDetail.Count; i++)
                {
                    SalesDetailMaster objSalesDetail = lstSalesDetail[i];
                    // Lines whose MeasureFlag is "Z" in any case, and lines with a negative
                    // RetailPrice, are left out of the item details.
                    if (string.Compare(objSalesDetail.MeasureFlag, "Z", true) != 0
                        && objSalesDetail.RetailPrice >= 0)
                    {
                        PayItemMaster payItem = new PayItemMaster();
                        payItem.ItemId = objSalesDetail.ItemId.Trim();
                        payItem.ItemCode = objSalesDetail.ItemCode.Trim();
                        string strReg = "[\\[ \\] \\^ \\-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,;\"‘’“”-]";
                        // The character class also contains a space, so spaces are removed as
                        // well, for example "Milk-Tea (L)" becomes "MilkTeaL".
                        string strGoods_name = Regex.Replace(objSalesDetail.ItemName, strReg, "");
                        payItem.ItemName = strGoods_name.Trim();
                        // decimal.ToInt32 truncates, so a quantity of 2.7 is sent as "2", while
                        // any quantity up to 1, such as a 0.5 weight, is sent as "1".
                        payItem.ItemQty = objSalesDetail.SalesQty > 1 ? decimal.ToInt32(objSalesDetail.SalesQty).ToString() : "1";
                        // The price sent is SellingPrice, while the filter above tests
                        // RetailPrice.
                        payItem.ItemPrice = objSalesDetail.SellingPrice.ToString();
                        lstPayItem.Add(payItem);
                    }
                }
            }
            return lstPayItem;
        }

        #endregion

        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. Handled keeps it from reaching the text box after SelfPay
            // runs.
            if (e.KeyChar == Convert.ToChar(13))
            {
                SelfPay();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 副屏适用
        /// </summary>
        public void IsMinSecondaryScreen()
        {
            // A setting of "1" means a portrait secondary screen. The form becomes 768 by 1366,
            // and rows 1 to 3 shrink while the title row keeps its designer height of 120.
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")//收银副屏竖屏
            {
                this.Size = new Size(768, 1366);

                this.tbpHome.RowStyles[3] = new RowStyle(SizeType.Absolute, 800);
                this.tbpHome.RowStyles[2] = new RowStyle(SizeType.Absolute, 80);
                this.tbpHome.RowStyles[1] = new RowStyle(SizeType.Absolute, 200);
                // (768 - 614) / 2 is 77, so x = 78 roughly centres the 614-pixel guide picture.
                this.ptbguide.Location = new Point(78, 3);
                this.ptbguide.Size = new Size(614, 800);

                this.lblhint.Location = new Point(73, 11);
            }
        }

        #region 支付存储交易请求参数公共方法

        /// <summary>
        /// 更新订单号等订单数据
        /// </summary>
        public void ReplaceUpdateOrder()
        {
            // Writes the current order number and channel code into the saved order request named
            // by orderFileName.
            ReplaceOrder.ReplaceUpdateOrder(G_TransId, strPayTypeCode, orderFileName);
        }

        /// <summary>
        /// 开启单线程更新支付时间等订单数据
        /// </summary>
        public void ReplaceUpdateOrderPayTime()
        {
            // Runs on the background thread started by the payment handler and reads PayTime,
            // strPayTypeCode and the scanned code at that moment.
            ReplaceOrder.ReplaceUpdateOrderPayTime(PayTime, strPayTypeCode, orderFileName, txtPayCode.Text.Trim());
        }

        /// <summary>
        /// 存储交易请求参数
        /// </summary>
        public void SaveOrder(SalesCommonMaster objSalesCommmon, string strPayCode, decimal dPayValue)
        {
            // A null sale saves nothing and leaves orderFileName unchanged, which is null until
            // SaveOrder first runs with a sale.
            if (objSalesCommmon != null)
            {
                //保存订单请求数据
                orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                // This writes the order number into the caller's own sale object, so G_TransId
                // must already be final when SaveOrder is called.
                objSalesCommmon.tableName = G_TransId;
                ReplaceOrder.ReplaceSavePutOrder(objSalesCommmon, strPayCode, dPayValue, orderFileName, txtPayCode.Text.Trim());
            }
        }

        /// <summary>
        /// 更改支付是否成功和交易请求参数
        /// </summary>
        public void ReplaceByOrder()
        {
            // Called once for each outcome after the waiting dialog closes, recording the order
            // number, channel, provider id, pay time and scanned code against the saved request.
            ReplaceOrder.UpdateByOrder(G_TransId, strPayTypeCode, queryOrderId, PayTime, txtPayCode.Text.Trim(), orderFileName, strPayCode);
        }

        #endregion
    }
}
