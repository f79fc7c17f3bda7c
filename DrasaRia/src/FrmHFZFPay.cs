/*
 * Runs one scanned-code payment at the till and reports the result to the caller through public
 * properties and DialogResult. The constructor saves the pending sale as an exception order,
 * builds a per-item list for the provider and derives a 32-character order number from the POS id,
 * store code and a fresh id. btnPay_Click picks a channel from the code's first two digits and its
 * length, then runs CommPay inside a FrmWaiting dialog and, while the provider reports the user
 * still paying, polls CommQueryPay for up to one minute. It reads the outcome from locals captured
 * by that delegate once the dialog closes: success closes the form with OK, and failure sets
 * Paystatus to "False" and shows the manual query button. btnquery_Click and the permission-gated
 * btncoerce_Click can still complete the sale later, sharing G_TransId, queryOrderId, PayTime and
 * orderFileName with the pay flow.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.ZFBPYPBLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DrasaRia;
using System.Data;

namespace DrasaRia
{
    /// <summary>
    /// 第三方支付
    /// </summary>
    public class FrmHFZFPay : Form
    {
        #region 支付参数
        /// <summary>
        /// 通道类型编号
        /// </summary>
        public string strPayTypeCode = String.Empty;
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PayType = String.Empty;
        /// <summary>
        /// 支付编号
        /// </summary>
        public string strPayCode = String.Empty;
        /// <summary>
        /// Order number sent to the provider and used to key the saved exception order; it is
        /// rebuilt from POS id, store code and a new id on every retry after a failure.
        /// </summary>
        public string G_TransId { get; set; }
        /// <summary>
        /// Set only by a forced completion, as a fixed prefix followed by the remark the operator
        /// typed.
        /// </summary>
        public string PayRemark { get; set; }
        /// <summary>
        /// Amount the caller books once DialogResult is OK; it is filled on pay success, query
        /// success and forced completion.
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// Provider transaction number on success; a forced completion leaves it unchanged.
        /// </summary>
        public string ReturnTransId { get; set; }
        /// <summary>
        /// Holds "False" after any failed or interrupted attempt; the next btnPay_Click checks it
        /// to issue a new order number and re-save the order before paying.
        /// </summary>
        public string Paystatus { get; set; }
        /// <summary>
        /// Provider-side order id from the pay reply, or G_TransId when the reply has none; the
        /// manual query prefers it over G_TransId.
        /// </summary>
        public string queryOrderId { get; set; }
        /// <summary>
        /// yyyyMMddHHmmss stamp of the last pay request, reused by queries and as the start of
        /// Define3.
        /// </summary>
        public string PayTime { get; set; }
        /// <summary>
        /// Name of the saved exception order file; it starts as the caller's TransId and becomes a
        /// 17-digit yyyyMMddHHmmssfff stamp whenever the order is saved.
        /// </summary>
        public string orderFileName { get; set; }
        /// <summary>
        /// Buyer id from the last successful pay or query reply.
        /// </summary>
        public string ReturnbuyerId = String.Empty;
        /// <summary>
        /// Merchant id copied from the last pay reply, successful or still paying.
        /// </summary>
        public string merchantId = String.Empty;
        //交易时间
        public string dateTime = String.Empty;
        //门店ID
        public string strStoreId = String.Empty;
        //门店名称
        public string strStoreName = String.Empty;
        //门店编号
        public string strStoreCode = String.Empty;
        /// <summary>
        /// Define1 and Define2 keep the provider's extra fields from a still-paying reply so a
        /// later manual query can send them back; Define3 is PayTime, plus a comma and the
        /// provider's Define1 when one is returned.
        /// </summary>
        public string Define1 { get; set; }
        public string Define2 { get; set; }
        public string Define3 { get; set; }


        /// <summary>
        /// Item lines sent with the pay request, built once in the constructor by
        /// getPayItemListExend.
        /// </summary>
        public List<PayItemMaster> lstPayItem { get; set; }

        /// <summary>
        /// Query request reused by the polling loop; btnquery_Click builds its own separate
        /// instance instead.
        /// </summary>
        public QueryPayMaster queryMaster { get; set; }

        /// <summary>
        /// Failure voice prompts play when this value or the PlayTipVoice setting is "1".
        /// </summary>
        public string payOpenVoice { get; set; }
        /// <summary>
        /// 支付信息显示窗体
        /// </summary>
        public FrmWaiting waiting { get; set; }

        /// <summary>
        /// 是否开始支付(标记是否已经开始扫码)
        /// </summary>
        public bool IsBeginPay { get; set; }
        /// <summary>
        /// 原始订单号
        /// </summary>
        public string OrgTransId { get; set; }
        /// <summary>
        /// 当前交易的总单头数据
        /// </summary>
        private SalesCommonMaster currentSalesH { get; set; }
        #endregion 支付参数

        /// <summary>
        /// 支付方式为支付宝的关键字
        /// </summary>
        private readonly string[] ZfbPayPrefixes = { "25", "26", "27", "28", "29", "30" };
        /// <summary>
        /// 支付方式为微信支付的关键字
        /// </summary>
        private readonly string[] WxPayPrefixes = { "10", "11", "12", "13", "14"
,"15" };

        /// <summary>
        /// 是否被关闭(是否交易完成/异常状态下交易结束)
        /// </summary>
        public bool Isdeal;
        /// <summary>
        /// Starts as the inverse of the IsPay setting; while it is true the success message box is
        /// skipped and the form closes right away.
        /// </summary>
        public bool isHit;

        /// <summary>
        /// Title text captured in the Shown handler and used as the tag in payment log lines.
        /// </summary>
        public string PayName = string.Empty;
        /// <summary>
        /// 线上支付主接口
        /// </summary>
        private CommPayBLL commPayBLL = new CommPayBLL();

        /// <summary>
        /// Within this form it is only cleared, in CloseLinePay.
        /// </summary>
        public MainScreenMaster mainobj;

        private IContainer components = null;
        private Panel panelTitle;
        private Label lblTitle;
        private Label label1;
        private TextBox txtPayCode;
        private TButton btnPay;
        private PictureBox picTextBox;
        private TEscButton btnCancel;
        private PictureBox picTextBox2;
        private TextBox txtPayValue;
        private Label label2;
        private PictureBox pictureBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private TEscButton btncoerce;
        private TEscButton btnquery;
        private Label lblText;
        private TextBox txtVipCode;
        private Label label3;
        private PictureBox pictureBox2;

        /// <summary>
        /// payCode is sent as PayWay, and G_FkmCode prefills the pay code box, which makes the
        /// Shown handler start paying straight away. The TransId argument only seeds orderFileName;
        /// the parameter is then overwritten with a new id that becomes OrgTransId. When the sale
        /// has detail lines it is saved at once as an exception order and Isdeal stays false.
        /// Otherwise Isdeal starts true, so Cancel asks for confirmation.
        /// </summary>
        public FrmHFZFPay(string payCode, decimal payValue, string TransId, SalesCommonMaster currentSalesCommmon, string G_FkmCode, bool isBcustRecharge)
        {
            InitializeComponent();
            KeyPreview = true;
            // The recharge flag sent to the provider is true only when this system flag and the
            // caller's isBcustRecharge are both set.
            isOpenCustReisCustRecharge = APICommonData.GetInstance().isCustRechargeIsPBank;
            isCustRecharge = isBcustRecharge;
            queryMaster = new QueryPayMaster();
            strPayCode = payCode;
            payOpenVoice = SysConfig.GetInstance().SysINIData.PayOpenVoice;
            isHit = !SysConfig.GetInstance().SysINIData.IsPay;
            strStoreId = SysConfig.GetInstance().G_StoreInfo.Id;
            strStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            strStoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            lstPayItem = new List<PayItemMaster>();
            txtPayValue.Enabled = false;
            // N2 gives two decimals with group separators, for example 1234.5 becomes "1,234.50";
            // decimal.TryParse in btnPay_Click accepts that form again.
            txtPayValue.Text = payValue.ToString("N2");
            orderFileName = TransId;
            G_TransId = TransId = Utils.GuidToStringID();
            OrgTransId = TransId;
            PayPosId = SysConfig.POSId;
            this.currentSalesH = currentSalesCommmon;
            txtPayCode.Text = G_FkmCode;
            // 获取支付明细的信息列表
            lstPayItem = getPayItemListExend(currentSalesCommmon != null ? currentSalesCommmon.lstSalesDetail : null);
            // Concatenates POS id, store code and the new id and keeps the first 32 characters.
            // For example POS "01", store "S001" and a 32-character id give 38 characters, of
            // which the last six are dropped. Substring throws if the combined string is shorter
            // than 32.
            G_TransId = string.Format("{0}{1}{2}", PayPosId, strStoreCode, TransId).Substring(0, 32);//门店编号+POS号
            if (currentSalesCommmon != null && currentSalesCommmon.lstSalesDetail != null && currentSalesCommmon.lstSalesDetail.Count > 0)
            {
                this.isOnliePay = true;
                // The exception order is filed under a millisecond timestamp, not under the
                // caller's TransId.
                orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                //保存为异常订单
                currentSalesCommmon.tableName = G_TransId;//修改异常单表名为与本次交易保持一致
                ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, payCode, payValue, orderFileName, "");                
            }
            else
            {
                Isdeal = true;
            }
        }

        //碰合付
        private void btnPay_Click(object sender, EventArgs e)
        {
            // Validates the amount and code, picks a channel, re-saves the order on a retry, runs
            // the provider call and polling inside the waiting dialog, and then acts on the values
            // that delegate captured.
            string payValue = txtPayValue.Text.Trim();//支付金额
            string strAuthNo = txtPayCode.Text.Trim();//授权码
            string strVip=txtVipCode.Text.Trim();//会员码
            if (!string.IsNullOrEmpty(strAuthNo))
            {
                decimal dPayValue = 0;
                // The amount must parse and be above zero; the text box is disabled, so it
                // normally holds the N2 value set in the constructor.
                if (!decimal.TryParse(payValue, out dPayValue) || dPayValue <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // decimal.Round with two places uses banker's rounding, for example 1.005 becomes
                // 1.00 and 1.015 becomes 1.02; an N2 value is already at two places.
                dPayValue = decimal.Round(dPayValue, 2);
                Log.SaveLogOnlinePay(string.Format("当前输入的付款码:{0}", strAuthNo));
                // Codes under 16 characters are rejected before any channel test, and the box is
                // cleared for a rescan.
                if (strAuthNo.Length < 16)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    return;
                }

                // Only the first two characters decide the channel; the branches below test them
                // together with the code length.
                string strFiftheen = strAuthNo.Substring(0, 2);
 
                #region 对输入条码做判断 
                // A prefix listed in WxPayPrefixes selects "WXPAY" only at exactly 18 characters.
                // At any other length no branch of the chain runs, so strPayTypeCode keeps its
                // previous value, which is empty on a first attempt.
                if (WxPayPrefixes.Contains(strFiftheen))//微信扫码
                {
                    if (strAuthNo.Length == 18)
                    {
                        this.strPayTypeCode = "WXPAY";
                        this.PayType = "微信";
                    }                     
                }
                else if (ZfbPayPrefixes.Contains(strFiftheen))//支付宝扫码
                {
                    if (strAuthNo.Length >= 16 || strAuthNo.Length <= 24)
                    {
                        this.strPayTypeCode = "ALIPAY";
                        this.PayType = "支付宝";
                    }                   
                }

                else if (strFiftheen == "62" || (strFiftheen == "18" && strAuthNo.Length >= 18 && strAuthNo.Length <= 19))//银联
                {
                    // Prefix "62" at any length, or prefix "18" at 18 or 19 characters, selects
                    // "UNIONPAY"; a "18" code of another length falls through to the next test.
                    this.strPayTypeCode = "UNIONPAY";
                    this.PayType = "银联";
                }
                else if (strAuthNo.Length >= 16 && DataParse.GetDecimal(strFiftheen) > 0)
                {
                    // Any remaining code whose two-character prefix DataParse.GetDecimal turns
                    // into a positive value goes out as "YLPAY". Codes that fail this test are
                    // rejected below.
                    this.strPayTypeCode = "YLPAY";
                    this.PayType = "其他支付";
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    return;
                }
                #endregion

                // On a retry after a failure the old order number is replaced, the sale is saved
                // again under a new timestamp file name, and ReplaceByOrder runs on a background
                // thread with those new values.
                if (Paystatus!=null&&Paystatus.Equals("False"))
                {
                    //重新支付需要生成新的transid
                    G_TransId = string.Format("{0}{1}{2}", PayPosId, strStoreCode, DrasaRia.Common.Utils.GuidToStringID()).Substring(0, 32);//门店编号+POS号
                    // The amount is re-parsed from the box text with two decimals, not taken from
                    // dPayValue.
                    SaveOrder(currentSalesH, strPayCode, DataParse.GetDecimal(payValue, 2));
                    //线程打开
                    Thread task = new Thread(new ThreadStart(ReplaceByOrder));
                    task.IsBackground = true;
                    task.Start();
                }
                IsBeginPay = true;
                bool PaySuccess = false;//是否支付成功【如果true后续采用主动退款的方式退还】
                string strPayMsg = string.Empty;//支付过程中的消息文本
                string strPayTransId = string.Empty;//第三方支付交易凭证号
                string strCode = string.Empty;//错误码
                bool IsPaypolling = false;//支付是否继续轮询
                // second is the timeout in seconds handed to FrmWaiting. closeSecond is the
                // auto-close time for the result message box and drops to 1 on success.
                int second = 60;
                int closeSecond = 3;//窗口自动关闭的时间
                //等待提示窗口
                FrmWaiting fWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    /*
                     * 交易完成前需要检查以下几点
                     * 1.当前是否还在等待用户体现支付
                     * 2.是否在超时时间以内
                     * 3.调用查询接口是否返回正常
                     */
                    Isdeal = true;
                    //组装对象
                    PayMaster transObj = new PayMaster();                  
                    // Isdeal is already true here, so from now on Cancel asks for confirmation
                    // instead of deleting the saved order. The request carries the member code in
                    // Define4, the POS id as device number and the item list built in the
                    // constructor.
                    transObj.PayAmt = dPayValue;
                    transObj.PayAuthNo = strAuthNo;
                    transObj.PayChannel = this.strPayTypeCode;
                    transObj.PayOrdNo = G_TransId;
                    transObj.PayWay = this.strPayCode;
                    dateTime = DateTime.Now.ToString();
                    transObj.DeviceNo = PayPosId;
                    transObj.StoreCode = strStoreCode;
                    transObj.StoreId = strStoreId;
                    transObj.StoreName = strStoreName;
                    transObj.Define4 = strVip;
                    transObj.isCustRechargeIsPBank = (isOpenCustReisCustRecharge && isCustRecharge);
                    // The same stamp goes into the request and into PayTime, so later queries and
                    // Define3 refer to the same time as this request.
                    transObj.Paytime = PayTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    transObj.lstPayItem = this.lstPayItem;
                    //碰合付接口调用返回结果
                    PayReturnMaster returnMaster = commPayBLL.CommPay(transObj);
                    // Immediate success needs return_code, result_code and trade_state all equal
                    // to PaySUCCESS. These are compared with Equals, so CommPay must return
                    // non-null codes.
                    if (returnMaster.return_code.Equals(PayCode.PaySUCCESS) && returnMaster.result_code.Equals(PayCode.PaySUCCESS) && returnMaster.trade_state.Equals(PayCode.PaySUCCESS))//碰合付
                    {
                        #region 支付成功
                        queryOrderId = returnMaster.ThreeOrderID;
                        closeSecond = 1;//支付成功后窗口立即跳过
                        IsPaypolling = true;
                        PaySuccess = true;
                        strPayTransId = returnMaster.ThreeOrderID;
                        ReturnbuyerId = returnMaster.buyer_id;
                        merchantId = returnMaster.merchantId;
                        // For example, with a provider Define1 of "X" the value is PayTime
                        // followed by ",X"; without it, just PayTime.
                        Define3 = returnMaster.Define1 != null ? PayTime + "," + returnMaster.Define1 : PayTime;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", PayName, dPayValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                        #endregion
                    }
                    else if (returnMaster.return_code.Equals(PayCode.PaySUCCESS) && returnMaster.result_code.Equals(PayCode.PaySUCCESS) && returnMaster.trade_state.Equals(PayCode.PayUSERPAYING))//碰合付
                    {
                        // A reply whose trade_state is PayUSERPAYING means the customer has not
                        // yet confirmed. The wait text changes, a voice prompt plays on a
                        // background thread, and polling starts.
                        queryOrderId = returnMaster.ThreeOrderID;
                        // waiting is set to this dialog just before ShowDialog, so this line
                        // depends on the delegate running only after that assignment.
                        waiting.strWait = "支付中,等待用户输入密码...";
                        //线程打开
                        Thread Task = new Thread(new ThreadStart(DrasaRia.Common.Voice.PayDDZFVoice));
                        Task.IsBackground = true;
                        Task.Start();
                        /*
                         * 进入轮询查询支付结果
                         * 目的:查询结果成功或者超时后结束
                         */
                        IsPaypolling = true;
                        //构造查询入参对象
                        queryMaster.PayWay = strPayCode;
                        // Fills the shared queryMaster from the pay request and the provider
                        // reply. Define1 and Define2 are also copied to the form so btnquery_Click
                        // can send them if polling ends unresolved.
                        queryMaster.QueryOrder = returnMaster.ThreeOrderID;
                        queryMaster.Amt = dPayValue;
                        queryMaster.PayOrder = G_TransId;
                        queryMaster.isScan = false;
                        queryMaster.PayTime = transObj.Paytime;
                        queryMaster.DeviceNo = transObj.DeviceNo;
                        queryMaster.PayChannel = this.strPayTypeCode;
                        queryMaster.PayAuthNo = strAuthNo;
                        queryMaster.StoreCode = transObj.StoreCode;
                        queryMaster.isCustRechargeIsPBank = transObj.isCustRechargeIsPBank;
                        queryMaster.QueryOrderId = returnMaster.ThreeOrderID;
                        queryMaster.Define1 = returnMaster.Define1;
                        Define1 = returnMaster.Define1;
                        queryMaster.Define2 = returnMaster.Define2;
                        Define2 = returnMaster.Define2;
                        queryMaster.StoreId = strStoreId;
                        queryMaster.PayThirdOrderNo = returnMaster.ThreeOrderID;
                        queryMaster.cashierId = returnMaster.buyer_id;
                        merchantId = returnMaster.merchantId;
                        DateTime dt1 = DateTime.Now;

                        // The polling deadline is one minute after the first reply arrived, not
                        // after the button press.
                        DateTime dt2 = dt1.AddMinutes(1);//超时时间
                        DateTime dt3 = dt1;
                        int PayTimes = 1;//查询次数
                        // The loop ends at the deadline or when a query reports success or
                        // failure. Other replies keep it looping, so an unresolved payment leaves
                        // PaySuccess false and strPayMsg unchanged.
                        while (DateTime.Now <= dt2 && IsPaypolling)//在1分钟之内且交易尚未完成
                        {
                            /*改动:每次查询时间间隔3S*/
                            DateTime dt4 = new DateTime(dt3.Ticks);
                            DateTime dt5 = DateTime.Now;
                            TimeSpan ts4 = new TimeSpan(dt4.Ticks);
                            TimeSpan ts5 = new TimeSpan(dt5.Ticks);
                            // The first pass queries at once. Later passes skip the query while
                            // the Seconds part of the time since the last query is 3 or less. For
                            // example, with the last query at 0.0 s, a pass at 3.9 s gives 3 and
                            // skips, and a pass at 4.0 s gives 4 and queries, so queries run about
                            // every 4 seconds.
                            if (PayTimes >= 2)
                            {
                                TimeSpan ts3 = ts5.Subtract(ts4).Duration();
                                if (ts3.Seconds <= 3)
                                {
                                    continue;
                                }
                            }

                            QueryReturnMaster queryReturn = commPayBLL.CommQueryPay(queryMaster);
                            // Success on a query needs only return_code and result_code;
                            // trade_state is not checked here.
                            if (queryReturn.return_code.Equals(PayCode.PaySUCCESS) && queryReturn.result_code.Equals(PayCode.PaySUCCESS))//碰合付
                            {
                                #region 支付成功
                                closeSecond = 1;
                                IsPaypolling = false;
                                PaySuccess = true;
                                strPayTransId = queryReturn.ThreeOrderID;
                                ReturnbuyerId = queryReturn.buyer_id;
                                Define3 = queryReturn.Define1 != null ? PayTime + "," + queryReturn.Define1 : PayTime;
                                strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", PayName, dPayValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                                #endregion
                            }
                            else if (queryReturn.return_code.Equals(PayCode.PaySUCCESS) && queryReturn.result_code.Equals(PayCode.PayPAYERROR))
                            {
                                #region 支付失败
                                // The reply came back but result_code is PayPAYERROR, so the
                                // payment failed. The message joins return_msg and result_msg, and
                                // Paystatus "False" makes the next attempt use a new order number.
                                Isdeal = true;
                                IsPaypolling = false;
                                PaySuccess = false;
                                string strErrCode = queryReturn.messageCode;
                                string strErrCode1 = strCode = queryReturn.errCode;
                                string strRetMsg = queryReturn.return_msg + "," + queryReturn.result_msg;//返回值判断
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", strErrCode, strErrCode1, strRetMsg);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", PayName, dPayValue.ToString(), strPayTypeCode, G_TransId, strErrCode1, strRetMsg));
                                Paystatus = "False";
                                #endregion
                            }
                            else if (string.Compare(queryReturn.return_code, PayCode.PayPAYERROR, true) == 0 || string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0 || string.Compare(queryReturn.trade_state, PayCode.PayPAYERROR, true) == 0)
                            {
                                #region 支付失败
                                // Any of the three codes equal to PayPAYERROR, ignoring case,
                                // counts as failure. An empty return_msg is replaced by fixed text
                                // in the message.
                                Isdeal = true;
                                IsPaypolling = false;
                                PaySuccess = false;
                                string strErrCode = queryReturn.messageCode;
                                string strErrCode1 = strCode = queryReturn.errCode;
                                string strRetMsg = queryReturn.return_msg != null && !string.IsNullOrEmpty(queryReturn.return_msg) ? queryReturn.return_msg : "接口无错误描述信息";//返回值判断
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", strErrCode, strErrCode1, strRetMsg);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", PayName, dPayValue.ToString(), strPayTypeCode, G_TransId, strErrCode1, strRetMsg));
                                Paystatus = "False";
                                #endregion
                            }
                            // Reached only after a real query, because throttled passes continue
                            // before this point; dt3 is the time the next throttle check is
                            // measured from.
                            PayTimes += 1;
                            dt3 = DateTime.Now;
                        }
                    }
                    else
                    {
                        // Any other first reply is a failure. queryOrderId falls back to G_TransId
                        // so a later manual query has an id, and both error-code variables take
                        // return_code.
                        Isdeal = true;
                        PaySuccess = false;
                        IsPaypolling = false;
                        queryOrderId = (returnMaster.ThreeOrderID != null) ? returnMaster.ThreeOrderID : G_TransId;
                        string strErrCode = returnMaster.return_code;
                        string strErrCode1 = strCode = returnMaster.return_code;
                        string strRetMsg = returnMaster.return_msg;
                        string strResCode = returnMaster.result_code;
                        string strResMsg = returnMaster.result_msg;
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", PayName, dPayValue.ToString(), strPayTypeCode, G_TransId, strErrCode1, strResCode, strRetMsg, strResMsg));
                        strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", strErrCode, strResCode, strRetMsg, strResMsg);
                        Paystatus = "False";
                    }
                }, second, "正在飞速支付,请稍等...", false, true);
                // The dialog is stored in the waiting field before ShowDialog so the delegate can
                // update its text; ShowDialog blocks until the delegate finishes or the dialog is
                // closed.
                waiting = fWaiting;
                fWaiting.StartPosition = FormStartPosition.CenterParent;
                fWaiting.ShowDialog();
                //弹窗关闭会有两个状态，1：交易执行完毕2：用户直接点击了关闭按钮,此时消息不为空，需要将等待提示界面也关闭，并且关闭
                string strMsg = fWaiting.Message;
                // A non-empty Message ends the attempt whatever the delegate recorded. The order
                // status is updated, a failure voice plays only when the message contains one of
                // the three listed words, and the query button appears unless POSType is "A" or
                // the pay code equals NSPayCode, ignoring case.
                if (!string.IsNullOrEmpty(strMsg))
                {
                    IsPaypolling = false;
                    ReplaceByOrder();
                    if (this.payOpenVoice == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                    {
                        if ((strMsg.Contains("失败") || strMsg.Contains("超时") || strMsg.Contains("结束")))
                        {
                            Thread thread = new Thread(new ThreadStart(DrasaRia.Common.Voice.AutoPayFailureVoice));
                            thread.IsBackground = true;
                            thread.Start();
                        }
                    }
                    Log.SaveLogOnlinePay(string.Format("{0},[{1}]支付,支付金额:{2}", strMsg, PayName, dPayValue.ToString()));
                    Isdeal = true;
                    if (SysConfig.POSType != "A" && string.Compare(strPayCode, SysConfig.NSPayCode, true)!=0)
                    {
                        btnquery.Visible = true;
                        lblText.Visible = true;
                        btnPay.Visible = false;
                    }
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    Paystatus = "False";
                    // waiting and fWaiting refer to the same dialog here, so it is disposed
                    // through both references, with its timer released first.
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
                    if (fWaiting != null)
                    {
                        if (fWaiting._Timer != null)
                        {
                            fWaiting._Timer.Dispose();
                            fWaiting._Timer = null;
                        }
                        fWaiting.Dispose();
                        fWaiting = null;
                    }
                    // Both inputs are cleared so a new attempt starts from the member code box;
                    // btnquery_Click later sends this now-empty pay code box as PayAuthNo.
                    txtPayCode.Text = string.Empty;
                    txtVipCode.Text = string.Empty;
                    txtVipCode.Focus();//支付失败后，光标定位在会员号码框内
                }
                else
                {
                    IsPaypolling = false;
                    // PaySuccess, strPayMsg and closeSecond were written inside the delegate; the
                    // lambda captures them, so their values are visible here after ShowDialog
                    // returns.
                    if (PaySuccess)
                    {
                        // Updates the saved exception order with this attempt's ids before the
                        // form closes.
                        ReplaceByOrder();//支付成功后清空本次支付的订单信息
                        // With isHit false, a success message shows for closeSecond seconds, which
                        // the success branches set to 1.
                        if (!isHit)
                        {
                            DrasaRiaMessageBox.ShowMsg(strPayMsg, closeSecond);
                        }
                        ReturnPayValue = dPayValue;
                        ReturnTransId = strPayTransId;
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
                        if (fWaiting != null)
                        {
                            if (fWaiting._Timer != null)
                            {
                                fWaiting._Timer.Dispose();
                                fWaiting._Timer = null;
                            }
                            fWaiting.Dispose();
                            fWaiting = null;
                        }

                        // CloseLinePay drops commPayBLL and the other references, so it runs only
                        // right before the form closes.
                        CloseLinePay();
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // With error code "2102" only the pay code box is cleared and focused and
                        // the member code is kept; every other code clears both boxes and focuses
                        // the member code.
                        if (string.Compare(strCode, "2102", true) == 0)
                        {
                            txtPayCode.Text = string.Empty;
                            txtPayCode.Focus();
                        }
                        else
                        {
                            txtPayCode.Text = string.Empty;
                            txtVipCode.Text = string.Empty;
                            txtVipCode.Focus();
                        }
                        ReplaceByOrder();
                        if (this.payOpenVoice == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                        {
                            Thread thread = new Thread(new ThreadStart(DrasaRia.Common.Voice.AutoPayFailureVoice));
                            thread.IsBackground = true;
                            thread.Start();
                        }
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, closeSecond);
                        // Unlike the interrupted branch, this one reveals the query button
                        // whenever POSType is not "A", without the NSPayCode test.
                        if (SysConfig.POSType != "A")
                        {
                            btnquery.Visible = true;
                            lblText.Visible = true;
                            btnPay.Visible = false;
                        }
                        Paystatus = "False";
                    }
                }

            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空,请输入付款二维码", "扫码支付");
                txtPayCode.Focus();
            }
        }
        private void CloseLinePay()
        {
            // Nulls the provider interface, the query request, the item list and mainobj. The pay
            // and query handlers need commPayBLL, so this is called only immediately before Close.
            if (commPayBLL != null)
            {
                commPayBLL = null;
            }
            if (queryMaster != null)
            {
                queryMaster = null;
            }
            if (lstPayItem != null)
            {
                lstPayItem = null;
            }
            if (mainobj != null)
            {
                mainobj = null;
            }
        }
        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Isdeal is false only while the sale has detail lines and no pay attempt has started;
            // then the saved order file is deleted and the form closes without asking.
            if (!Isdeal)
            {
                txtPayCode.Text = string.Empty;
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                CloseLinePay();
                this.Close();
            }
            else
            {
                txtPayCode.Text = string.Empty;
                // Once an attempt has started, or the sale had no detail lines, the operator must
                // confirm. On Yes the exit is logged with the staff name, and the saved exception
                // order is not deleted on this path.
                DialogResult dr = DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认", null);
                if (dr == DialogResult.Yes)
                {
                    Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", SysConfig.GetInstance().G_LoginStaff.StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));
                    CloseLinePay();
                    this.Close();
                }
            }
            // This call runs after either branch, including when the operator declines the
            // confirmation and the form stays open.
            ZFBPYPPayBLL.ZFBPYPAbcpStartExtend(0, "S" + DateTime.Now.ToString("yyyyMMddHHmmfff"), strStoreCode, PayPosId, -1, "customer");
        }
        /// <summary>
        /// 查询碰合付的支付结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Shows the pay button again so the operator can rescan whether or not the query
            // succeeds.
            btnPay.Visible = true;
            string strPayMsg = string.Empty;
            bool query = false;
            // This local request hides the queryMaster field, so polling state is not reused or
            // changed by a manual query.
            QueryPayMaster queryMaster = new QueryPayMaster();//构造查询入参
            queryMaster.PayWay = this.strPayCode;
            // Queries by the provider order id when one was recorded, otherwise by G_TransId.
            queryMaster.QueryOrder = (queryOrderId != null && !string.IsNullOrEmpty(queryOrderId)) ? queryOrderId : G_TransId;
            queryMaster.PayOrder = G_TransId;
            queryMaster.PayTime = this.PayTime;
            queryMaster.StoreCode = strStoreCode;
            queryMaster.DeviceNo = PayPosId;
            queryMaster.PayChannel = this.strPayTypeCode;
            queryMaster.QueryOrderId = this.queryOrderId;
            queryMaster.Define1 = this.Define1;
            queryMaster.Define2 = this.Define2;
            queryMaster.StoreId = this.strStoreId;
            // PayAuthNo comes from the pay code box, which the failure paths clear, so it may be
            // empty here.
            queryMaster.PayAuthNo = txtPayCode.Text;
            queryMaster.isCustRechargeIsPBank = (isOpenCustReisCustRecharge && isCustRecharge);
            QueryReturnMaster returnquery = new QueryReturnMaster();
            FrmWaiting fWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                // Success needs return_code and result_code equal to PaySUCCESS, ignoring case.
                // The saved order file is then deleted and Define3 is built as in the pay flow.
                returnquery = commPayBLL.CommQueryPay(queryMaster);
                if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0)
                {
                    Define3 = returnquery.Define1 != null ? PayTime + "," + returnquery.Define1 : PayTime;
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4},订单凭证号:{5}", lblTitle.Text, txtPayValue.Text.Trim(), strPayTypeCode, G_TransId, txtPayCode.Text.Trim(), returnquery.ThreeOrderID));
                    query = true;
                }
                else
                {
                    query = false;
                    string strErrCode = String.Format("通讯码:{0},业务码:{1},错误描述:{2}",returnquery.messageCode, returnquery.errCode, returnquery.result_msg);
                    // For pay code "KG" the text depends on whether return_code is "8040"; all
                    // other pay codes always get the "no payment found, query again" text.
                    strPayMsg = (strPayCode == "KG") ? (string.Compare(returnquery.return_code, "8040", true) == 0 ? "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)" : "订单支付失败,请重新支付") : "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4},错误码:{5}", lblTitle.Text, txtPayValue.Text.Trim(), strPayTypeCode, this.G_TransId, txtPayCode.Text.Trim(), strErrCode));
                }
            },60,"正在查询订单信息,请稍等...",true, true);
            fWaiting.StartPosition = FormStartPosition.CenterScreen;
            fWaiting.ShowDialog(this);                        
            // A non-empty Message means the query dialog ended early. The message is shown, the
            // dialog and its timer are disposed, and the handler returns with no result set.
            if (!string.IsNullOrEmpty(fWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(fWaiting.Message);
                fWaiting._Timer.Dispose();
                fWaiting._Timer = null;
                fWaiting.Dispose();
                fWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            else
            {
                if (query)
                {
                    // The amount is re-read from the text box. Setting DialogResult on a form
                    // shown with ShowDialog closes it, and the caller then reads ReturnPayValue
                    // and ReturnTransId.
                    this.ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    this.ReturnTransId = returnquery.ThreeOrderID;
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // After a failed query, the forced-completion button appears only when the
                    // iSRepOrder setting allows it.
                    btncoerce.Visible = SysConfig.GetInstance().iSRepOrder;
                    DrasaRiaMessageBox.ShowMsg(strPayMsg);
                }
            }
        }
        private void btncoerce_Click(object sender, EventArgs e)
        {
            // Only staff with the PayEnforce permission can mark a payment as done without
            // provider confirmation.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce)
            {
                DrasaRiaMessageBox.ShowMsg("您没有强制支付成功的权限", 10);
                return;
            }
            FrmPayRemark FrmPayRemark = new FrmPayRemark();
            FrmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            FrmPayRemark.ShowDialog();
            // Nothing is recorded unless the remark dialog returns OK; its text becomes Define1 of
            // the record and part of PayRemark.
            if (FrmPayRemark.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL mobiPayTransBLL = new MobilePayTransBLL();
                MobilePayTransMaster mobiPayTransObj = new MobilePayTransMaster();
                // The local record uses G_TransId as its id, transaction id and provider
                // transaction id, with PayStatus "1" and the amount taken from the text box.
                mobiPayTransObj.Id = G_TransId;
                mobiPayTransObj.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
                mobiPayTransObj.POSId = PayPosId;
                mobiPayTransObj.TransId = G_TransId;
                mobiPayTransObj.sellAmount = DataParse.GetDecimal(txtPayValue.Text.Trim());
                mobiPayTransObj.PayCode = txtPayCode.Text.Trim();
                mobiPayTransObj.CreatedTime = SysConfig.CurrentDateTimeString;
                mobiPayTransObj.PayStatus = "1";
                mobiPayTransObj.AliWXTransId = G_TransId;
                mobiPayTransObj.Define1 = FrmPayRemark.strPayRemark;
                ResultModel<string> result = mobiPayTransBLL.Add(mobiPayTransObj);
                // Only after the record saves successfully is the exception order deleted, the
                // operation logged under type "18" and the form closed with OK. The log label
                // gains a recharge suffix when isCustRecharge is set.
                if (result != null && result.IsSuccess)
                {
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    string strOpeLog = isCustRecharge ? string.Format("{0}(充值)", lblTitle.Text) : lblTitle.Text;
                    DailyOperateLog.SaveOpeLog("18", string.Format("在线支付补单,订单号:{0},操作人员:{1},支付金额:{2},支付方式:{3}", G_TransId, 
                        SysConfig.GetInstance().G_LoginStaff.StaffName, mobiPayTransObj.sellAmount, strOpeLog), null, null);
                    Log.SaveLogOnlinePay(string.Format("[{0}]强制完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4}", 
                        strOpeLog, mobiPayTransObj.sellAmount, this.strPayTypeCode, G_TransId, txtPayCode.Text.Trim()));
                    this.ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    this.PayRemark = "订单强制完成," + mobiPayTransObj.Define1;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// 窗体显示后执行样式初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmHFZFPay_Shown(object sender, EventArgs e)
        {
            // The title is fixed here and copied to PayName, so log lines written before the form
            // is shown carry an empty PayName.
            lblTitle.Text = "碰合付";
            PayName = lblTitle.Text;
            string colorStr = SysConfig.GetInstance().ColorStr;

            if (!string.IsNullOrEmpty(colorStr))
            {
                // ColorStr must hold at least three comma-separated parts. For example "0,163,245"
                // colours the title bar with that RGB, while "0,0,0" sums to zero, sets the global
                // isBlack flag and uses dark grey (66,66,66) instead.
                string[] rgb = colorStr.Split(',');
                SysConfig.GetInstance().isBlack = (DataParse.GetInt(rgb[0]) + DataParse.GetInt(rgb[1]) + DataParse.GetInt(rgb[2]) == 0) ? true : false;
                Color screenColor = (SysConfig.GetInstance().isBlack == true) ? Color.FromArgb(66, 66, 66) : Color.FromArgb(DataParse.GetInt(rgb[0]), DataParse.GetInt(rgb[1]), DataParse.GetInt(rgb[2]));
                panelTitle.BackColor = screenColor;
            }
            btnPay.FlatAppearance.BorderSize = 0;
            btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            btnPay.BackgroundImage = DrasaRia.Properties.Resources.handover_button1;
            btnquery.FlatAppearance.BorderSize = 0;
            btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            btnquery.BackgroundImage = DrasaRia.Properties.Resources.handover_button3;
            btncoerce.FlatAppearance.BorderSize = 0;
            btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
            btncoerce.BackgroundImage = DrasaRia.Properties.Resources.handover_button2;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel.BackgroundImage = DrasaRia.Properties.Resources.Gborder;
            txtVipCode.Focus();
            // A pay code passed in by the caller starts the payment as soon as the form is shown.
            if (!string.IsNullOrEmpty(txtPayCode.Text.Trim()))
            {
                btnPay.PerformClick();
            }
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmHFZFPay_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the constructor, so these keys reach the form before the
            // focused control. F1 calls the pay handler directly, so it works even while btnPay is
            // hidden; the other keys go through PerformClick.
            if (e.KeyCode == Keys.F1)
            {
                btnPay_Click(null, e);
            }
            if (e.KeyCode == Keys.F2)
            {
                btnquery.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                btncoerce.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
            if (e.KeyCode == Keys.Up)
            {
                txtVipCode.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                txtPayCode.Focus();
            }
        }

        /// <summary>
        /// 获取商品明细列表
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <returns></returns>
        public List<PayItemMaster> getPayItemListExend(List<SalesDetailMaster> lstSalesDetail)
        {
            #region 去掉括号内容
            /* 品名截取方式
             * 删除商品名称内的括号和对应的内容，比如“王老吉(X6*330ML)”只显示“王老吉”
            */
            #endregion
            List<PayItemMaster> lstPayItem = new List<PayItemMaster>();
            // A null or empty detail list gives an empty item list, which is what the constructor
            // sends when there are no sale lines.
            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
            {
                foreach (SalesDetailMaster lstM in lstSalesDetail)
                {
                    PayItemMaster payItem = new PayItemMaster();
                    payItem.ItemId = lstM.ItemId.Trim();
                    payItem.ItemCode = lstM.ItemCode.Trim();
                    // Both patterns are character classes, so they remove single characters rather
                    // than bracketed spans. For example "王老吉(X6*330ML)" loses "(", "*" and ")" and
                    // becomes "王老吉X6330ML". This first class also removes spaces, ASCII and
                    // full-width punctuation and several symbols.
                    string pattern = @"[\[ \] \^ \-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,;" + "\"‘’“”-]";//过滤品名的括号
                    string strReturnEx = Regex.Replace(lstM.ItemName, pattern, "");
                    // This second class removes single characters such as backslash, ( ) （ ） . * ?
                    // | ★ and -, whatever their position in the name.
                    pattern = @"[\\(.*?\\)|\\)|（.*?）|）★\\-]";//过滤其他
                    strReturnEx = Regex.Replace(strReturnEx, pattern, "");
                    payItem.ItemName = strReturnEx.Trim();
                    payItem.ItemPrice = lstM.ShopSalesPrice.ToString("0.00");
                    // weight always holds the sold quantity as text, for weighed and counted items
                    // alike.
                    payItem.weight = (lstM.SalesQty).ToString();//重量
                    payItem.MeasureFlag = lstM.MeasureFlag;
                    payItem.unit = lstM.UnitName;
                    // Weighed items, MeasureFlag "Z", are sent as one unit of type "1" whose
                    // amount is the line total SellingAmt.
                    if (lstM.MeasureFlag == "Z")
                    {
                        payItem.SalesAmt = lstM.SellingAmt.ToString("0.00");
                        payItem.type = "1";//称重
                        payItem.ItemQty = "1";
                    }
                    else
                    {
                        // Counted items are sent as type "0" with the unit SellingPrice as amount
                        // and the quantity formatted with no decimals.
                        payItem.SalesAmt = lstM.SellingPrice.ToString("0.00");
                        payItem.type = "0";//非称重
                        payItem.ItemQty = lstM.SalesQty.ToString("0");
                    }
                    lstPayItem.Add(payItem);
                }
            }
            return lstPayItem;
        }
        /// <summary>
        /// 尝试查询解决异常订单
        /// </summary>
        public void ReplaceByOrder()
        {
            try
            {
                // Passes the current order number, channel, provider id, pay time, pay code box
                // text and file name to ReplaceOrder. Failures are only logged, so callers on the
                // UI thread or the background thread never see an exception.
                ReplaceOrder.UpdateByOrder(G_TransId, strPayTypeCode, queryOrderId, PayTime,
                txtPayCode.Text.Trim(), orderFileName, strPayCode);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("修改异常单状态失败:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 保存异常单
        /// </summary>
        /// <param name="objSalesCommmon"></param>
        /// <param name="strPayCode"></param>
        /// <param name="dPayValue"></param>
        public void SaveOrder(SalesCommonMaster objSalesCommmon, string strPayCode, decimal dPayValue)
        {
            // With a null sale nothing is saved and orderFileName stays as it was. Otherwise the
            // order gets a new timestamp file name and is keyed by the current G_TransId, and
            // failures are only logged.
            if (objSalesCommmon != null)
            {
                try
                {
                    orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    objSalesCommmon.tableName = G_TransId;
                    ReplaceOrder.ReplaceSavePutOrder(objSalesCommmon, strPayCode, dPayValue, orderFileName, txtPayCode.Text.Trim());
                }
                catch (Exception ex)
                {
                    Log.SaveLogOnlinePay(string.Format("保存异常单失败:{0}", ex.ToString()));
                }
            }
        }

        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the pay code box, as sent by a scanner, starts the payment; Handled stops
            // the key from being processed further.
            if (e.KeyCode == Keys.Return)
            {
                btnPay_Click(sender, e);
                e.Handled = true;
            }
        }

        private void txtVipCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the member code box moves focus to the pay code box and selects its text,
            // so the next scan replaces any old code.
            if (e.KeyCode == Keys.Return)
            {
                txtPayCode.Focus();
                txtPayCode.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose, then lets the base Form
            // release the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 660x390 borderless layout. The query button, the forced-completion
        /// button and the red status hint start hidden and are shown by the failure paths; the
        /// button row flows right to left, so Cancel is rightmost; the pay code box accepts at most
        /// 26 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitle = new Panel();
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.txtPayCode = new TextBox();
            this.btnPay = new TButton();
            this.btnCancel = new TEscButton();
            this.txtPayValue = new TextBox();
            this.label2 = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnquery = new TEscButton();
            this.btncoerce = new TEscButton();
            this.lblText = new Label();
            this.pictureBox1 = new PictureBox();
            this.picTextBox2 = new PictureBox();
            this.picTextBox = new PictureBox();
            this.txtVipCode = new TextBox();
            this.label3 = new Label();
            this.pictureBox2 = new PictureBox();
            this.panelTitle.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.picTextBox2)).BeginInit();
            ((ISupportInitialize)(this.picTextBox)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = Color.FromArgb(0, 163, 245);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(660, 54);
            this.panelTitle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微軟正黑體", 22F);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(277, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(77, 38);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "支付";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微軟正黑體", 16F);
            this.label1.Location = new Point(71, 217);
            this.label1.Name = "label1";
            this.label1.Size = new Size(144, 28);
            this.label1.TabIndex = 5;
            this.label1.Text = "付款二维码：";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = BorderStyle.None;
            this.txtPayCode.Font = new Font("微軟正黑體", 18F);
            this.txtPayCode.Location = new Point(230, 217);
            this.txtPayCode.MaxLength = 26;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new Size(323, 32);
            this.txtPayCode.TabIndex = 5;
            this.txtPayCode.KeyDown += new KeyEventHandler(this.txtPayCode_KeyDown);
            // 
            // btnPay
            // 
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = FlatStyle.Flat;
            this.btnPay.Font = new Font("微軟正黑體", 14F);
            this.btnPay.ForeColor = Color.White;
            this.btnPay.FunctionName = null;
            this.btnPay.KeyCode = Keys.F1;
            this.btnPay.Location = new Point(348, 3);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new Size(150, 54);
            this.btnPay.TabIndex = 8;
            this.btnPay.Text = "确认支付F1";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new EventHandler(this.btnPay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微軟正黑體", 14F);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = Keys.Escape;
            this.btnCancel.Location = new Point(504, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 54);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtPayValue
            // 
            this.txtPayValue.BackColor = Color.White;
            this.txtPayValue.BorderStyle = BorderStyle.None;
            this.txtPayValue.Font = new Font("微軟正黑體", 18F);
            this.txtPayValue.Location = new Point(230, 83);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new Size(271, 32);
            this.txtPayValue.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微軟正黑體", 16F);
            this.label2.Location = new Point(71, 86);
            this.label2.Name = "label2";
            this.label2.Size = new Size(144, 28);
            this.label2.TabIndex = 7;
            this.label2.Text = "待支付金额：";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnPay);
            this.flowLayoutPanel1.Controls.Add(this.btnquery);
            this.flowLayoutPanel1.Controls.Add(this.btncoerce);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(7, 321);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(647, 58);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btnquery
            // 
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.FlatStyle = FlatStyle.Flat;
            this.btnquery.Font = new Font("微軟正黑體", 13F);
            this.btnquery.ForeColor = Color.White;
            this.btnquery.FunctionName = null;
            this.btnquery.KeyCode = Keys.F2;
            this.btnquery.Location = new Point(192, 3);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new Size(150, 54);
            this.btnquery.TabIndex = 16;
            this.btnquery.Text = "查询支付结果F2";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Visible = false;
            this.btnquery.Click += new EventHandler(this.btnquery_Click);
            // 
            // btncoerce
            // 
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.FlatStyle = FlatStyle.Flat;
            this.btncoerce.Font = new Font("微軟正黑體", 12F);
            this.btncoerce.ForeColor = Color.White;
            this.btncoerce.FunctionName = null;
            this.btncoerce.KeyCode = Keys.F3;
            this.btncoerce.Location = new Point(36, 3);
            this.btncoerce.Name = "btncoerce";
            this.btncoerce.Size = new Size(150, 54);
            this.btncoerce.TabIndex = 15;
            this.btncoerce.Text = "确认顾客已支付F3";
            this.btncoerce.UseVisualStyleBackColor = true;
            this.btncoerce.Visible = false;
            this.btncoerce.Click += new EventHandler(this.btncoerce_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new Font("黑体", 14F, FontStyle.Bold);
            this.lblText.ForeColor = Color.Red;
            this.lblText.Location = new Point(2, 278);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(650, 19);
            this.lblText.TabIndex = 15;
            this.lblText.Text = "支付状态未明,可以点击【查询支付结果】来完成订单或重新扫码支付";
            this.lblText.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(219, 223, 229);
            this.pictureBox1.Location = new Point(0, 304);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(660, 1);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // picTextBox2
            // 
            this.picTextBox2.BackgroundImage = DrasaRia.Properties.Resources.pay_border;
            this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTextBox2.Location = new Point(219, 75);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new Size(340, 48);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // picTextBox
            // 
            this.picTextBox.BackgroundImage = DrasaRia.Properties.Resources.pay_border;
            this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTextBox.Location = new Point(219, 208);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new Size(340, 48);
            this.picTextBox.TabIndex = 10;
            this.picTextBox.TabStop = false;
            // 
            // txtVipCode
            // 
            this.txtVipCode.BorderStyle = BorderStyle.None;
            this.txtVipCode.Font = new Font("微軟正黑體", 17F);
            this.txtVipCode.Location = new Point(227, 152);
            this.txtVipCode.MaxLength = 200;
            this.txtVipCode.Name = "txtVipCode";
            this.txtVipCode.Size = new Size(323, 31);
            this.txtVipCode.TabIndex = 16;
            this.txtVipCode.KeyDown += new KeyEventHandler(this.txtVipCode_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微軟正黑體", 16F);
            this.label3.Location = new Point(71, 152);
            this.label3.Name = "label3";
            this.label3.Size = new Size(144, 28);
            this.label3.TabIndex = 17;
            this.label3.Text = "会员支付码：";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = DrasaRia.Properties.Resources.pay_border;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Location = new Point(219, 142);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(340, 48);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // FrmHFZFPay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(660, 390);
            this.Controls.Add(this.txtVipCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPayValue);
            this.Controls.Add(this.txtPayCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picTextBox2);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.picTextBox);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmHFZFPay";
            this.ShowInTaskbar = false;
            this.Text = "FrmHFZFPay";
            this.Shown += new EventHandler(this.FrmHFZFPay_Shown);
            this.KeyDown += new KeyEventHandler(this.FrmHFZFPay_KeyDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.picTextBox2)).EndInit();
            ((ISupportInitialize)(this.picTextBox)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// isOnliePay becomes true only when the constructor saved an exception order for a sale
        /// with detail lines.
        /// </summary>
        public bool isOpenCustReisCustRecharge = false, isCustRecharge = false, isOnliePay = false;
        public bool IsPayStop { get; set; }
        /// <summary>
        /// Set from SysConfig.POSId in the constructor; it is the first part of every G_TransId and
        /// the device number in requests.
        /// </summary>
        public string PayPosId { get; set; }
    }
}
