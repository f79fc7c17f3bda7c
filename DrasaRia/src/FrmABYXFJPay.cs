/*
 * Runs a cloud consumer-machine payment for one order, started by card, scan code or (when a
 * pay-store token is set) face payment. The constructor reads the login config, builds the order
 * numbers and connects the IC reader, whose timer polls readCardExend every 650 ms. A successful
 * read fills txtPayCode and triggers btnPay_Click. btnPay_Click sends the payment through
 * CommPayBLL inside a modal FrmWaiting, polls the result while the user is still paying, and
 * closes the form with DialogResult.OK on success. On failure it shows btnquery so btnquery_Click
 * can ask again by the same G_TransId. The Return* properties and PayRemark carry the outcome back
 * to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.ABYXFJ;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;

namespace DrasaRia
{
    public partial class FrmABYXFJPay : BaseForm
    {

        /// <summary>
        /// 获取支付状态
        /// </summary>
        public string Paystatus { get; set; }

        /// <summary>
        /// 获取支付备注
        /// </summary>
        public string PayRemark { get; set; }

        /// <summary>
        /// 是否会员扫码支付操作
        /// </summary>
        public bool isCustOpenIdPay = false;

        /// <summary>
        /// 是否混合支付
        /// </summary>
        public bool isPlentyPay = false;

        /// <summary>
        /// 是否会员单
        /// </summary>
        public bool isCust = false;

        /// <summary>
        /// 是否无操作
        /// </summary>
        public bool isHit = false;

        /// <summary>
        /// Set true as soon as CommPay has returned, whatever the outcome; from then on
        /// btnCancel_Click asks for confirmation before closing.
        /// </summary>
        public bool Isdeal = false;

        /// <summary>
        /// True only when ABYXFJLogConfig existed at construction; btnPay_Click refuses to pay
        /// while it is false.
        /// </summary>
        public bool isLong = false;

        /// <summary>
        /// 会员卡号
        /// </summary>
        private string CardICNo = string.Empty;
        /// <summary>
        /// 卡心号
        /// </summary>
        private string CardCore = string.Empty;



        /// <summary>
        /// 银联卡扇区
        /// </summary>
        private byte sector = 1;

        /// <summary>
        ///  银联卡块
        /// </summary>
        private byte block;

        /// <summary>
        /// 金额块
        /// </summary>
        private byte block3;

        /// <summary>
        /// 用户Id块
        /// </summary>
        private byte block5;

        /// <summary>
        /// 判断是否需要读取块地址
        /// </summary>
        private byte block1;

        //通讯逻辑
        private CommPayBLL commPayBLL = new CommPayBLL();



        private int st;
        /// <summary>
        /// Store system code from the login config; readCardExend mixes it into the key material
        /// for the card-face-number read.
        /// </summary>
        public string xfjStoreCode = string.Empty;

        /// <summary>
        /// 卡片密码
        /// </summary>
        private string cardPwd = string.Empty;

        /// <summary>
        /// 自助玩卡中心-读卡
        /// </summary>
        public string readCustChipWay = string.Empty;

        /// <summary>
        /// With readCustChipWay "1", the value "1" selects the branch that takes the card's hex ID
        /// as read, and any other value takes it with its byte order reversed.
        /// </summary>
        public string readCustICSort = string.Empty;



        /// <summary>
        /// Copied from the title label at the end of the constructor and used only as the tag in
        /// payment log lines.
        /// </summary>
        public string PayName = string.Empty;

        /// <summary>
        /// Filled from Define2 of the pay or query response when payment succeeds.
        /// </summary>
        public string payActAmt { get; set; }

        /// <summary>
        /// The Define6 value sent with the payment; btnquery_Click sends it again as Define4 so the
        /// manual query targets the same channel.
        /// </summary>
        public string PayChannelType = string.Empty;

        /// <summary>
        /// Set by isPayCode to the wallet name whose prefix and length matched the code.
        /// </summary>
        public string PayType = string.Empty;

        /// <summary>
        /// Amount actually charged, which can be lower than the amount passed to the constructor
        /// when a member discount was applied.
        /// </summary>
        public decimal ReturnPayValue { get; set; }

        /// <summary>
        /// Third-party transaction id after a normal payment, but the local G_TransId when the
        /// order was completed through btnquery_Click.
        /// </summary>
        public string ReturnTransId { get; set; }

        /// <summary>
        /// 订单系统流水
        /// </summary>
        private string G_TransId { get; set; }
        /// <summary>
        /// A 32-character id built in the constructor and sent as Define8 on the scan or face path.
        /// </summary>
        public string Yu_TransId { get; set; }
        /// <summary>
        /// ABYXFJ会员信息
        /// </summary>
        public PosCustomerData ABYXFJCust { get; set; }

        /// <summary>
        /// WeChat payment code prefixes; isPayCode also requires such a code to be exactly 18
        /// characters long.
        /// </summary>
        private readonly string[] WxPayPrefixes = { "10", "11", "12", "13", "14", "15" };
        // 支付宝
        private readonly string[] ZfbPayPrefixes = { "25", "26", "27", "28", "29", "30" };
        //银联
        private readonly string[] YLPayPrefixes = { "62", "18" };


        /// <summary>
        /// Holds the FrmWaiting currently shown by btnPay_Click so the payment delegate can change
        /// its strWait text while polling; it is disposed and cleared after the dialog returns.
        /// </summary>
        public FrmWaiting waiting { get; set; }

        private static readonly object LockReaderCard = new object();

        /// <summary>
        /// 目标支付
        /// </summary>
        /// <param name="payValue"></param>
        public FrmABYXFJPay(decimal payValue, SalesCommonMaster currentSalesCommmon)
        {
            // The controls must exist before the lines below set label4, txtPayValue and label3.
            this.InitializeComponent();
            // The face-payment hint is shown only when a non-empty payStoreAuthToken is
            // configured, the same test that lets btnPay_Click accept an empty code and lets the
            // Shown handler start paying at once.
            label4.Visible = APICommonData.ABYXFJConfig != null && APICommonData.ABYXFJConfig.payStoreAuthToken != "" && !string.IsNullOrEmpty(APICommonData.ABYXFJConfig.payStoreAuthToken);
            this.isCustOpenIdPay = SysConfig.GetInstance().custChkABXFJPay;
            // isHit suppresses the success message box in btnPay_Click, so it is true when the INI
            // IsPay flag is off.
            this.isHit = !SysConfig.GetInstance().SysINIData.IsPay;

            // With sector 1 these give block 5 (1*4+1), block3 13 (1*12+1), block5 21 (1*20+1) and
            // block1 5.
            this.block = (byte)(this.sector * 4 + 1);
            this.block3 = (byte)(this.sector * 12 + 1);
            this.block5 = (byte)(this.sector * 20 + 1);
            this.block1 = (byte)(this.sector * 4 + 1);

            // The amount is fixed by the caller and shown with two decimals, for example 12.5
            // becomes "12.50"; btnPay_Click parses it back from this text.
            this.txtPayValue.Enabled = false;
            this.txtPayValue.Text = payValue.ToString("N2");
            if (APICommonData.ABYXFJLogConfig != null)
            {
                this.isLong = true;
                // Local order number: "S" + store code + a timestamp down to milliseconds + "H" +
                // POS id; it is the PayOrdNo and the key for every later query.
                this.G_TransId = ("S" + APICommonData.ABYXFJLogConfig.storeSysCode + DateTime.Now.ToString("yyMMddHHmmssfff") + "H" + POSId).Trim();
                // Substring(0, 32) needs the joined POS id, store code and GUID string to be at
                // least 32 characters, or it throws ArgumentOutOfRangeException.
                this.Yu_TransId = string.Format("{0}{1}{2}", POSId, APICommonData.ABYXFJLogConfig.storeSysCode, DrasaRia.Common.Utils.GuidToStringID()).Substring(0, 32);


                // The card secret feeds the key, encrypted text and air key built in readCardExend
                // for the card-face-number read.
                this.cardPwd = APICommonData.ABYXFJLogConfig.xfjCardSecret.Trim();
                xfjStoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;

                if (APICommonData.ABYXFJLogConfig.storeParamMap != null)
                {
                    readCustChipWay = APICommonData.ABYXFJLogConfig.storeParamMap.ReadCustChipWay;
                    readCustICSort = APICommonData.ABYXFJLogConfig.storeParamMap.ReadCustICSort;
                }

                // Connecting starts the read timer on success, so card reading begins only when
                // login data exists.
                LinkDevice();
            }
            else
            {
                // Without login data the device is never connected and isLong stays false, so
                // every pay attempt stops at the isLong check.
                this.label3.Text = "消费机登录验证失败";
                this.isLong = false;
            }

            if (currentSalesCommmon != null)
            {
                // A member order is one whose header carries a CustCode; member-card discounts are
                // then not applied again.
                this.isCust = currentSalesCommmon.objSalesH != null && currentSalesCommmon.objSalesH.CustCode != null;
                this.isPlentyPay = currentSalesCommmon.lstSalesPay != null && currentSalesCommmon.lstSalesPay.Count > 0;


                // The order counts as mixed payment when it already has pay lines or, failing
                // that, a header discount above zero; either way the card-chip member discount is
                // skipped.
                this.isPlentyPay = !this.isPlentyPay ? (currentSalesCommmon.objSalesH != null && currentSalesCommmon.objSalesH.TTLDiscAmt > 0) : this.isPlentyPay;
            }

            this.PayName = this.lblTitle.Text;

        }


        /// <summary>
        /// 云消费机支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {
            // The amount box is disabled, so this text is the constructor's formatted value; the
            // check below still guards against a non-positive amount.
            string paymoney = this.txtPayValue.Text.Trim();
            string payCode = this.txtPayCode.Text.Trim();
            decimal payValue = 0;
            if (!decimal.TryParse(paymoney, out payValue) || payValue <= 0)//金额不能为小于等于0
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "云消费机支付");
                return;
            }
            payValue = decimal.Round(payValue, 2);
            // Defaults to card payment; it changes to "1" only when no pay-store token is set and
            // the code passes isPayCode.
            string strXFJPayType = "2";           //一卡通支付页面：1代表扫码   2代表刷卡
            //校验码
            if (payCode.Length <= 0)
            {
                // An empty code is allowed only when a pay-store token is configured, which is the
                // face payment case; otherwise the user must swipe or scan first.
                if (APICommonData.ABYXFJConfig == null || APICommonData.ABYXFJConfig.payStoreAuthToken == "" || string.IsNullOrEmpty(APICommonData.ABYXFJConfig.payStoreAuthToken))
                {
                    DrasaRiaMessageBox.ShowMsg("请刷卡/扫会员码.", "云消费机支付");
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    return;
                }
            }
            // Codes of one or two characters, and every code when a token is set, keep type "2".
            if (payCode.Length > 2)
            {
                if (APICommonData.ABYXFJConfig == null || APICommonData.ABYXFJConfig.payStoreAuthToken == "" || string.IsNullOrEmpty(APICommonData.ABYXFJConfig.payStoreAuthToken))
                {
                    if (isPayCode(payCode))
                    {
                        strXFJPayType = "1";
                    }
                    else
                    {
                        strXFJPayType = "2";
                    }
                }
            }

            if (!this.isLong)
            {
                DrasaRiaMessageBox.ShowMsg("云消费机登录验证失败", "云消费机支付");
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                return;
            }

            // Builds the payment request from the order number, login config, store and staff
            // data; CardCore (the chip id) goes out as PayAuthNo.
            PayMaster payMaster = new PayMaster();
            //==设备号
            payMaster.DeviceNo = this.POSId;

            payMaster.PayAmt = payValue;

            payMaster.PayOrdNo = this.G_TransId;

            payMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;

            payMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;

            payMaster.LoginID = APICommonData.ABYXFJLogConfig.posStaff.id;

            payMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;

            payMaster.Define1 = APICommonData.GetInstance().userId;

            payMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;

            //实际支付方式
            payMaster.PayWay = SysConfig.ABYXFJPayCode;

            payMaster.XFJPayType = strXFJPayType;

            //用户芯卡号
            payMaster.PayAuthNo = this.CardCore;
            //用户卡号
            payMaster.PayChannel = IsCustCode(this.txtPayCode.Text) || strXFJPayType == "1" ? this.txtPayCode.Text : CardICNo;
            payMaster.Define3 = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;

            payMaster.Define4 = this.StoreId;
            bool PaySuccess = false;
            string strPayMsg = string.Empty, strPayTransId = string.Empty;
            bool IsPaypolling = false;
            // Seconds the result message stays on screen; set to 1 once payment succeeds.
            int second = 3; // 弹窗秒数
            // Everything inside this delegate is the payment work run by the waiting form; a
            // return inside it only ends the work, and the outcome travels out through PaySuccess,
            // strPayMsg and the fields it sets.
            FrmWaiting waiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                //正在识别会员卡,请稍等...
                if (strXFJPayType == "2" && (payMaster.PayChannel != "" && !string.IsNullOrEmpty(payMaster.PayChannel)))
                {
                    //面对面可以通过芯卡号识别会员卡信息
                    //芯卡号可以通过云消费机sdk获取
                    if (this.isCustOpenIdPay && !this.isCust && !this.isPlentyPay)
                    {
                        // Only for a card payment by a walk-in customer on a single-payment order
                        // with member scan pay enabled: the chip number can identify the member.
                        CustMaster objCustMaster = ABYXFJPayBLL.ABYXFJQueryCustInfo(payMaster);
                        if (objCustMaster != null && CheckCust(objCustMaster))
                        {
                            // Worked example: order 100.00 and member price 88.5 give PayAmt and
                            // payValue of 88.50; a result of 0 or equal to the order amount leaves
                            // the amount unchanged.
                            var discMoney = SysConfig.GetInstance().CustChkPayByScan(objCustMaster);
                            if (payValue != discMoney && discMoney > 0)
                            {
                                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付,通过会员卡芯号查询到会员信息:[{1}],订单原金额:{2},会员优惠后金额:{3}", PayName, objCustMaster.custCode, payValue, discMoney));
                                payMaster.PayAmt = decimal.Round(discMoney, 2);
                                payValue = decimal.Round(discMoney, 2);
                            }
                        }
                    }
                }
                else
                {
                    PayChannelType = payMaster.Define6 = strXFJPayType == "1" ? "" : APICommonData.ABYXFJPayChannelCode;
                    payMaster.Define8 = this.Yu_TransId;
                }

                // Payment succeeds at once only when return_code, result_code and trade_state all
                // equal PaySUCCESS, compared ignoring case.
                PayReturnMaster payReturn = commPayBLL.CommPay(payMaster);
                this.Isdeal = true;
                if ((string.Compare(payReturn.return_code, PayCode.PaySUCCESS, true) == 0) && (string.Compare(payReturn.result_code, PayCode.PaySUCCESS, true) == 0) && (string.Compare(payReturn.trade_state, PayCode.PaySUCCESS, true) == 0))
                {
                    IsPaypolling = true;
                    second = 1;
                    PaySuccess = true;
                    strPayTransId = payReturn.ThreeOrderID;
                    CardICNo = payReturn.buyer_id;
                    ABYXFJCust = payReturn.ABYXFJCust;
                    payActAmt = payReturn.Define2;
                    strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付卡号:{2},订单号:{3},支付流水号:{4}",
                        this.PayName, payValue.ToString(), payMaster.PayChannel, this.G_TransId, strPayTransId));
                }
                else if ((string.Compare(payReturn.return_code, PayCode.PaySUCCESS, true) == 0) && (string.Compare(payReturn.result_code, PayCode.PaySUCCESS, true) == 0) && (string.Compare(payReturn.trade_state, PayCode.PayUSERPAYING, true) == 0))
                {
                    // The wait text tells the cashier whether the customer is scanning their face
                    // or typing a password.
                    if (payMaster.Define6 == APICommonData.ABYXFJPayChannelCode)
                    {
                        this.waiting.strWait = "支付中,等待用户刷脸...";
                    }
                    else
                    {
                        this.waiting.strWait = "支付中,等待用户输入密码...";
                        // The password voice prompt plays on a background thread so the payment
                        // loop is not held up by audio.
                        Thread t1 = new Thread(new ThreadStart(Voice.PayDDZFVoice)); //输入密码
                        t1.IsBackground = true;
                        t1.Start();
                    }
                    IsPaypolling = true;
                    // The query targets the same order number and channel so its result belongs to
                    // this payment.
                    QueryPayMaster queryMaster = new QueryPayMaster();
                    queryMaster.PayWay = SysConfig.ABYXFJPayCode;
                    queryMaster.QueryOrder = this.G_TransId;
                    queryMaster.Define1 = APICommonData.GetInstance().userId;
                    queryMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                    queryMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;
                    queryMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;
                    queryMaster.Define4 = payMaster.Define6;
                    payMaster.DeviceNo = this.POSId;
                    queryMaster.PayAuthNo = payMaster.PayChannel;
                    // 开始轮循
                    DateTime dtBegin = DateTime.Now;
                    // Polling stops after one minute; if no final status came back by then,
                    // PaySuccess stays false and strPayMsg stays empty, which later shows the
                    // timeout message.
                    DateTime dtEnd = dtBegin.AddMinutes(1);
                    DateTime dateTime;
                    dateTime = dtBegin;
                    int index = 1;
                    while (DateTime.Now <= dtEnd && IsPaypolling)
                    {
                        // This is a busy wait: the loop spins and queries again only when more
                        // than 3 whole seconds have passed, e.g. last query at 0 s, skipped at 3.9
                        // s (Seconds = 3), queried at 4.0 s.
                        if (index >= 2)
                        {// 从第二次开始，判断距上次查询是否已超过3秒
                            TimeSpan ts1 = new TimeSpan(dateTime.Ticks);
                            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
                            if (ts1.Subtract(ts2).Duration().Seconds <= 3) continue;
                        }
                        QueryReturnMaster queryReturn = commPayBLL.CommQueryPay(queryMaster);
                        // In the polling loop success needs only return_code and result_code, not
                        // trade_state; any other status that is not an error keeps polling.
                        if ((string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0) && (string.Compare(queryReturn.result_code, PayCode.PaySUCCESS, true) == 0))
                        {
                            second = 1;
                            PaySuccess = true;
                            IsPaypolling = false;
                            strPayTransId = queryReturn.ThreeOrderID;
                            ABYXFJCust = queryReturn.ABYXFJCust;
                            payActAmt = queryReturn.Define2;
                            strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付卡号:{2},订单号:{3},支付流水号:{4}",
                                this.PayName, payValue.ToString(), payMaster.PayChannel, this.G_TransId, strPayTransId));
                            break;
                        }
                        else if ((string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0) && (string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0))
                        {
                            // The service answered but reported a business failure; the error text
                            // joins return_msg and result_msg.
                            this.Isdeal = true;
                            PaySuccess = false;
                            IsPaypolling = false;
                            string messageCode = queryReturn.messageCode;
                            string errorCode = queryReturn.errCode;
                            string errMsg = queryReturn.return_msg + "," + queryReturn.result_msg;
                            strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", messageCode, errorCode, errMsg);
                            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4},错误描述:{5}",
                                this.PayName, payValue.ToString(), payMaster.PayChannel, this.G_TransId, errorCode, errMsg));
                            this.Paystatus = "False";
                            return;
                        }
                        else if ((string.Compare(queryReturn.return_code, PayCode.PayPAYERROR, true) == 0)
                        || (string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0) || (string.Compare(queryReturn.trade_state, PayCode.PayPAYERROR, true) == 0))
                        {
                            // 支付失败
                            this.Isdeal = true;
                            // Any PayPAYERROR in return_code, result_code or trade_state ends
                            // polling; a missing return_msg is replaced by a fixed text.
                            PaySuccess = false;
                            IsPaypolling = false;
                            string messageCode = queryReturn.messageCode;
                            string errorCode = queryReturn.errCode;
                            string errMsg = (queryReturn.return_msg != null && !string.IsNullOrEmpty(queryReturn.return_msg)) ? queryReturn.return_msg : "接口无错误描述信息";

                            strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", messageCode, errorCode, errMsg);
                            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4},错误描述:{5}",
                                this.PayName, payValue.ToString(), payMaster.PayChannel, this.G_TransId, errorCode, errMsg));
                            this.Paystatus = "False";
                            return;
                        }
                        index++;
                        dateTime = DateTime.Now;
                    }
                }
                else
                {
                    // Any first response that is neither success nor user-paying counts as
                    // failure; return_code, return_msg, result_code and result_msg are logged and
                    // shown as its code and description.
                    this.Isdeal = true;
                    PaySuccess = false;
                    IsPaypolling = false;
                    string messageCode = payReturn.return_code;
                    string errorCode = payReturn.return_msg;
                    string errMsg = payReturn.result_code;
                    string result_msg = payReturn.result_msg;
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]",
                        this.PayName, payValue.ToString(), payMaster.PayChannel, this.G_TransId, messageCode, errMsg, errorCode, result_msg));
                    strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", messageCode, errMsg, errorCode, result_msg);
                    this.Paystatus = "False";
                    return;
                }
            }, 58, "正在飞速支付,请稍等...", false, true); //58:遮罩层透明度
            // Stored in the field so the delegate can change the wait text while it polls.
            this.waiting = waiting;
            waiting.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the waiting form closes, so the flags the delegate set are
            // read only after the work has ended.
            waiting.ShowDialog(this);
            // A non-empty message from the waiting form is handled as a failed attempt, separately
            // from the failures the delegate reported.
            string message = waiting.Message;
            if (!string.IsNullOrEmpty(message))
            {
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") ||
                SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Voice.AutoPayFailureVoice();
                }
                IsPaypolling = false;

                // Except on POS type "A", the query button and the "status unknown" notice appear
                // so the cashier can confirm the order later by its order number.
                if (SysConfig.POSType != "A")
                {
                    btnquery.Visible = true;
                    this.lblText.Visible = true;
                }
                DrasaRiaMessageBox.ShowMsg(message);
                this.Paystatus = "False";
                this.txtPayCode.SelectAll();
                this.txtPayCode.Focus();
                if (this.waiting != null)
                {
                    if (this.waiting._Timer != null)
                    {
                        this.waiting._Timer.Dispose();
                        this.waiting._Timer = null;
                    }
                    this.waiting.Dispose();
                    this.waiting = null;
                }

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
                // Restarting the reader timer lets the next card read start another attempt with
                // the same G_TransId.
                this.tiReadCard.Start();
                return;
            }
            else
            {
                IsPaypolling = false;
                if (PaySuccess)
                {
                    // With isHit set the success message is skipped and the form closes straight
                    // away.
                    if (!this.isHit)
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    }
                    // CardICNo may have been replaced by the buyer_id from the first pay response.
                    this.PayRemark = "支付卡号:" + this.CardICNo;
                    this.ReturnPayValue = payValue;
                    this.ReturnTransId = strPayTransId;

                    if (this.waiting != null)
                    {
                        if (this.waiting._Timer != null)
                        {
                            this.waiting._Timer.Dispose();
                            this.waiting._Timer = null;
                        }
                        this.waiting.Dispose();
                        this.waiting = null;
                    }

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
                    // Setting DialogResult to OK tells the caller the order is paid;
                    // ReturnPayValue and ReturnTransId were set just before.
                    DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") ||
                        SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                    {
                        Voice.AutoPayFailureVoice();
                    }
                    // An empty message here means the one-minute poll ran out without a final
                    // status.
                    strPayMsg = !string.IsNullOrWhiteSpace(strPayMsg) ? strPayMsg : "支付超时,请点击【查询支付结果】或重新支付完成订单";
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, second);

                    if (SysConfig.POSType != "A")
                    {
                        btnquery.Visible = true;
                        this.lblText.Visible = true;
                    }
                    this.Paystatus = "False";
                    this.txtPayCode.Focus();
                    this.txtPayCode.SelectAll();
                    // Card reading resumes so the customer can retry with another card or code.
                    this.tiReadCard.Start();
                    if (this.waiting != null)
                    {
                        if (this.waiting._Timer != null)
                        {
                            this.waiting._Timer.Dispose();
                            this.waiting._Timer = null;
                        }
                        this.waiting.Dispose();
                        this.waiting = null;
                    }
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
            }
        }
        /// <summary>
        /// 取消交易
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Before any payment call the form closes directly; after one the order may be paid or
            // half-done, so the cashier must confirm and the exit is logged with the order number.
            if (!this.Isdeal)
            {
                this.txtPayCode.Text = string.Empty;
                this.Close();
            }
            else
            {
                this.txtPayCode.Text = string.Empty;
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认") ==
                    DialogResult.Yes)
                {
                    TLog.Log.SaveLogOnlinePay(
                        string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", this.StaffName, this.lblTitle.Text,
                            this.G_TransId, this.txtPayValue.Text));
                    this.Close();
                }

            }
        }




        /// <summary>
        /// ABYXFJ  订单状态查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Makes sure the pay button is available again whatever the query finds.
            btnPay.Visible = true;

            string strPayMsg = string.Empty;
            bool query = false;

            QueryPayMaster queryMaster = new QueryPayMaster();
            queryMaster.PayWay = SysConfig.ABYXFJPayCode;
            // Queries by the same G_TransId used as PayOrdNo, with the channel type remembered
            // from the last payment.
            queryMaster.QueryOrder = this.G_TransId;
            queryMaster.Define1 = APICommonData.GetInstance().userId;
            queryMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            queryMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;
            queryMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;
            queryMaster.DeviceNo = this.POSId;
            queryMaster.Define4 = this.PayChannelType;
            QueryReturnMaster queryReturn = new QueryReturnMaster();

            FrmWaiting waiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                //正在查询支付信息
                queryReturn = commPayBLL.CommQueryPay(queryMaster);

                // Success needs return_code and result_code both equal to PaySUCCESS, compared
                // ignoring case; any other answer is treated as no payment found yet.
                if ((string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0) &&
                    (string.Compare(queryReturn.result_code, PayCode.PaySUCCESS, true) == 0))
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},支付卡号:{2},订单号:{3}", this.lblTitle.Text,
                        this.txtPayValue.Text.Trim(), this.CardICNo, this.G_TransId));
                    query = true;
                }
                else
                {
                    query = false;
                    string t = string.Format("通讯码:{0},业务码:{1},错误描述:{2}", queryReturn.messageCode, queryReturn.errCode, queryReturn.result_msg);
                    strPayMsg = "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4}", this.lblTitle.Text,
                        this.txtPayValue.Text.Trim(), this.CardICNo, this.G_TransId, t));
                }
            }, 60, "正在查询订单信息,请稍等...", true, true); //60:遮罩层透明度
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            // A message from the waiting form is shown and nothing else happens, so the cashier
            // can query again.
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waiting.Message);
                return;
            }
            if (query)
            {
                // The amount comes from the amount box rather than the service, so any member
                // discount applied in btnPay_Click is not reflected here; the transaction id is
                // the local order number.
                this.ReturnPayValue = DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                this.ReturnTransId = this.G_TransId;
                this.PayRemark = "通过订单查询完成订单支付";
                // With query success the form returns OK to the caller, just as a normal payment
                // does.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(strPayMsg);
            }
        }


        /// <summary>
        /// 程序显示后加载颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmABYXFJPay_Shown(object sender, EventArgs e)
        {
            // Colours and button images are applied once the form is visible.
            this.panelTitle.BackColor = GetColor();

            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = Properties.Resources.handover_button1;

            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnquery.BackgroundImage = Properties.Resources.handover_button3;


            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.BackgroundImage = Properties.Resources.Gborder;
            // With a pay-store token configured, payment starts at once without a code, the face
            // payment case accepted by btnPay_Click.
            if (APICommonData.ABYXFJConfig != null && APICommonData.ABYXFJConfig.payStoreAuthToken != "" && !string.IsNullOrEmpty(APICommonData.ABYXFJConfig.payStoreAuthToken))
            {
                btnPay.PerformClick();  //执行支付
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmABYXFJPay_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 also runs the query; whether it does anything while btnquery is hidden depends on
            // PerformClick.
            if (e.KeyCode == Keys.F2)
            {
                this.btnquery.PerformClick();
            }

        }


        /// <summary>
        /// 文本框输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) starts payment only when the text is a member code or a pay
            // code; card numbers are paid through readCardExend instead.
            if (e.KeyChar == Convert.ToChar(13))
            {
                if ((IsCustCode(this.txtPayCode.Text)) || (isPayCode(this.txtPayCode.Text)))
                {
                    this.btnPay.PerformClick();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 读卡
        /// </summary>
        public void readCardExend()
        {
            // Runs on every timer tick; any exception is swallowed, so a failed read just waits
            // for the next tick.
            try
            {
                if (SysConfig.GetInstance().IsConnect)
                {
                    string strcard = string.Empty;
                    // Asks the reader for a card; a null or failed result logs the reader's
                    // message and ends this tick.
                    ResultMaster read1 = Card.RequestReadCard();
                    if (read1 != null && read1.IsSusses == true)
                    {
                        strcard = ObjClone<string>.DeepClone(read1.Result);
                        if (!string.IsNullOrEmpty(strcard))
                        {
                            // readCustChipWay "1" uses the card's hex ID converted to decimal as
                            // the card number; any other value reads the card-face number using
                            // the card secret.
                            if (readCustChipWay == "1")
                            {
                                if (readCustICSort == "1")
                                {
                                    TLog.Log.SaveLogByBusiness("云消费读卡类型为ID,卡ID从右往左");
                                    // Reversing the byte pairs twice restores the even-length ID
                                    // as read, e.g. "12345678" becomes "78563412" then back to
                                    // "12345678", giving 305419896; CardCore keeps the reversed
                                    // form.
                                    string strcard1 = IcChangeCharPositionByRight(strcard);
                                    string cardICNo = Hex2Ten(IcChangeCharPositionByRight(strcard1));

                                    Card.DevBeep();//设备发出提示音
                                    // Stopping the timer before paying keeps further ticks from
                                    // reading the same card while the payment runs.
                                    this.tiReadCard.Stop();
                                    this.txtPayCode.Text = cardICNo;
                                    CardICNo = this.txtPayCode.Text;
                                    CardCore = strcard1;
                                    this.txtPayCode.SelectAll();
                                    if (CardICNo != "" && !string.IsNullOrEmpty(CardICNo))
                                    {
                                        this.btnPay.PerformClick();
                                    }
                                }
                                else
                                {
                                    TLog.Log.SaveLogByBusiness("云消费读卡类型为ID,卡ID从左往右");
                                    // Here the ID is taken with its byte pairs reversed, e.g.
                                    // "12345678" is converted as "78563412", and CardCore keeps
                                    // the string as read.
                                    string cardICNo = Hex2Ten(IcChangeCharPositionByRight(strcard));
                                    Card.DevBeep();//设备发出提示音
                                    this.tiReadCard.Stop();
                                    this.txtPayCode.Text = cardICNo;
                                    CardICNo = this.txtPayCode.Text;
                                    CardCore = strcard;
                                    this.txtPayCode.SelectAll();
                                    if (CardICNo != "" && !string.IsNullOrEmpty(CardICNo))
                                    {
                                        this.btnPay.PerformClick();
                                    }
                                }
                            }
                            else
                            {
                                TLog.Log.SaveLogByBusiness("云消费读卡类型为'卡面号'");
                                // Key, encrypted text and air key are all derived from the card
                                // secret and store code; the reader uses them to read the
                                // card-face number.
                                string key = ABYXFJHelper.MD5Encrypt(ABYXFJHelper.InvertedOrder(cardPwd));
                                string enctext = ABYXFJHelper.strText(Encoding.ASCII.GetBytes(xfjStoreCode)) + cardPwd.Replace("-", "").Trim(); //简体的原始会员+卡密密码连成一串
                                string airkey = cardPwd.Replace("-", "").Trim() + xfjStoreCode;

                                read1 = Card.ReadCard(key, enctext, airkey);
                                if (read1 != null && read1.IsSusses == true)
                                {
                                    string strnumber = read1.Result;
                                    Card.DevBeep();//设备发出提示音
                                    this.tiReadCard.Stop();
                                    this.txtPayCode.Text = strnumber;
                                    CardICNo = this.txtPayCode.Text;
                                    CardCore = strcard;
                                    this.txtPayCode.SelectAll();
                                    if (CardICNo != "" && !string.IsNullOrEmpty(CardICNo))
                                    {
                                        this.btnPay.PerformClick();
                                    }
                                    // A failed card-face read leaves the timer running so the next
                                    // tick tries again.
                                    return;
                                }
                                else
                                {
                                    TLog.Log.SaveLogByBusiness(read1.Result);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness(read1.Result);
                        return;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        public void LinkDevice()
        {
            try
            {
                // The equipment type and serial port come from the INI file; type "1" and "2" only
                // change the driver name in the log.
                string icEquipmentType = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                string strPort = SysConfig.GetInstance().SysINIData.ICPort;
                ResultMaster result = Card.IsConnect(icEquipmentType, strPort);
                if (result != null && result.IsSusses)
                {
                    // The shared IsConnect flag gates readCardExend, so reads happen only after a
                    // successful connect.
                    SysConfig.GetInstance().IsConnect = true;
                    string strdriver = string.Empty;
                    if (icEquipmentType == "1")
                    {
                        strdriver = "AB-203Z-S";
                    }
                    else if (icEquipmentType == "2")
                    {
                        strdriver = "AB-MF-8S";
                    }
                    TLog.Log.SaveLogByBusiness("设备:" + strdriver + "连接成功.");
                    this.label3.Text = "连接设备成功";
                    // Starting the 650 ms read timer here means card polling runs only when the
                    // device is connected.
                    tiReadCard.Interval = 650;
                    tiReadCard.Start();
                }
                else
                {
                    // On failure the timer is not started, so card reading stays off while a typed
                    // or scanned code can still be paid.
                    TLog.Log.SaveLogByBusiness("设备未连接,请检查设备连接状态!");
                    this.label3.Text = "连接设备失败,请前往硬件设置>IC设置中检查设备";
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Each tick reads the card once; the timer stops itself after a good read and is restarted
        /// by btnPay_Click after a failure.
        /// </summary>
        private void tiReadCard_Tick(object sender, EventArgs e)
        {
            readCardExend();
        }

        /// <summary>
        /// A member passes when the status is non-empty and not "N", unless the end date has passed
        /// and the expiry mode is empty, "0" or "1"; e.g. ending yesterday gives ts.Days = -1 and
        /// fails with mode "0" but passes with "2".
        /// </summary>
        bool CheckCust(CustMaster objCust)
        {
            bool returnFlag = false;
            if (objCust == null)
            {
                return returnFlag;
            }
            //客户状态
            string memberStatus = objCust.status != null ? objCust.status : "";
            if (string.IsNullOrEmpty(memberStatus) || memberStatus.Equals("N"))
            {
                return returnFlag;
            }
            returnFlag = true;
            //会员到期处理方式
            string memberExpire = objCust.custOpenExpire != null ? objCust.custOpenExpire : "";
            if (!string.IsNullOrEmpty(objCust.memberEndDate)) //到期时间不为null
            {
                //会员到期时间
                DateTime memberEndDate = ConvertData.GetDateTimeValue(objCust.memberEndDate).Date;
                //服务器当日时间
                DateTime nowDate = DateTime.Today;

                TimeSpan ts = memberEndDate.Subtract(nowDate);
                if (ts.Days < 0)
                {
                    if (string.IsNullOrEmpty(memberExpire) || memberExpire.Equals("0")
                      || memberExpire.Equals("1"))
                    {
                        returnFlag = false;
                    }

                }

            }
            return returnFlag;
        }

        /// <summary>
        /// A member code has more than 10 characters, starts with "88" and has at least 20
        /// characters; a match also stops the read timer as a side effect.
        /// </summary>
        public bool IsCustCode(string strKeytxt) //判断是否为会员码
        {
            bool strFlag = false;
            if (strKeytxt != "" && !string.IsNullOrEmpty(strKeytxt) && strKeytxt.Length > 10)
            {
                if (strKeytxt.Substring(0, 2) == "88" && strKeytxt.Length >= 20)
                {
                    this.tiReadCard.Stop();
                    strFlag = true;
                }
                else
                {
                    strFlag = false;
                }
            }
            else
            {
                strFlag = false;
            }
            return strFlag;
        }

        /// <summary>
        /// Accepts a WeChat code with prefix 10-15 and exactly 18 characters, an Alipay code with
        /// prefix 25-30 and 16-24 characters, or a UnionPay code with prefix 62 or 18 and 18-19
        /// characters; e.g. "134567890123456789" is WeChat, and a match stops the read timer and
        /// sets PayType.
        /// </summary>
        public bool isPayCode(string strKeytxt) //判断是否为支付码
        {
            bool ischeck = false;
            if (strKeytxt != "" && !string.IsNullOrEmpty(strKeytxt) && strKeytxt.Length > 10)
            {
                string prefix = strKeytxt.Substring(0, 2);
                if (WxPayPrefixes.Contains(prefix) && strKeytxt.Length == 18)
                {
                    this.tiReadCard.Stop();
                    ischeck = true;
                    this.PayType = "微信";
                }
                else if (ZfbPayPrefixes.Contains(prefix) && (strKeytxt.Length >= 16 && strKeytxt.Length <= 24))
                {
                    this.tiReadCard.Stop();
                    ischeck = true;
                    this.PayType = "支付宝";
                }
                else if (YLPayPrefixes.Contains(prefix) && (strKeytxt.Length >= 18 && strKeytxt.Length <= 19))
                {
                    this.tiReadCard.Stop();
                    ischeck = true;
                    this.PayType = "银联";
                }
            }
            else
            {
                ischeck = false;
            }
            return ischeck;
        }

        #region 工具

        /// <summary>
        /// 十六进制卡ID转换为十进制
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string Hex2Ten(string hex)
        {
            // Sums each digit times 16 to the power of its position from the right, e.g. "1A"
            // gives 1*16 + 10 = 26; unknown characters count as 0, an empty string gives "0", and
            // an exception gives "".
            try
            {
                long result = 0;
                int j = 0;
                int tmpLen = hex.Length - 1;
                for (int i = 0; i < hex.Length; i++)
                {
                    result += HexChar2Value(hex.Substring(i, 1)) * (long)Math.Pow(16, tmpLen - j);
                    j++;
                }
                return result.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Maps one hex character, upper or lower case, to 0-15; any other string, including one of
        /// several characters, returns 0.
        /// </summary>
        public static long HexChar2Value(string hexChar)
        {
            try
            {
                switch (hexChar)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                        return Convert.ToInt32(hexChar);
                    case "a":
                    case "A":
                        return 10;
                    case "b":
                    case "B":
                        return 11;
                    case "c":
                    case "C":
                        return 12;
                    case "d":
                    case "D":
                        return 13;
                    case "e":
                    case "E":
                        return 14;
                    case "f":
                    case "F":
                        return 15;
                    default:
                        return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 芯卡号高低位转换
        /// 从右往左变成 从左到右
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string IcChangeCharPositionByRight(string strData)
        {

            // Reverses the order of two-character pairs, e.g. "A1B2C3" becomes "C3B2A1"; an
            // odd-length string is returned unchanged and an empty string returns empty.
            string result = string.Empty;
            if (strData.Length % 2 == 0)
            {
                int length = strData.Length / 2;
                for (int i = 1; i <= length; i++)
                {
                    result += strData.Substring((length - i) * 2, 2);
                }
                return result;
            }
            return strData;

        }

        #endregion

    }
}
