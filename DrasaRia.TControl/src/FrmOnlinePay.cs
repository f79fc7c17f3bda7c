/*
 * Runs one scan-to-pay checkout. The constructor records a local order, and the cashier then scans
 * a payment code and presses F1 or Enter. btnPay_Click picks a channel from the code's prefix and
 * length, and calls CommPay inside a FrmWaiting dialog; when the buyer is still confirming, it
 * polls CommQueryPay for up to a minute. Results travel back to the form through locals captured
 * by that delegate. Paystatus, G_TransId and queryOrderId decide whether the next attempt reuses
 * the order id or makes a new one, and whether the F2 query button appears. Background threads
 * update the stored order whenever the order id or the platform order id changes.
 */
using DrasaRia.TControl.Properties;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.TLog;
using DrasaRia.DataModel.Pays;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 在线支付统一集合模块
    /// </summary>
    public partial class FrmOnlinePay : Form
    {
        #region 成员变量
        /// <summary>
        /// 支付渠道编码
        /// </summary>
        public string strPayTypeCode = string.Empty;
        /// <summary>
        /// 支付渠道名称
        /// </summary>
        public string PayType = string.Empty;         
        /// <summary>
        /// 支付方式编码 
        /// </summary>
        public string strPayCode = string.Empty;
        /// <summary>
        /// 买家ID 
        /// </summary>
        public string ReturnbuyerId = string.Empty;
        /// <summary>
        /// 商户ID 
        /// </summary>
        public string merchantId = string.Empty;
        /// <summary>
        /// IP
        /// </summary>
        public string strIP = string.Empty;
        /// <summary>
        /// 支付时间
        /// </summary>
        public string dateTime = string.Empty; 
        /// <summary>
        /// 收银员ID
        /// </summary>
        public string loginId = string.Empty;
        /// <summary>
        /// 门店ID
        /// </summary>
        public string strStoreId = string.Empty;
        /// <summary>
        /// 门店名称
        /// </summary>
        public string strStoreName = string.Empty;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string strStoreCode = string.Empty; 
        /// <summary>
        /// One instance serves every pay and query call this form makes.
        /// </summary>
        private  CommPayBLL commPayBLL = new CommPayBLL();
        /// <summary>
        /// Local order number, sent as PayOrdNo and PayOrder. It is replaced with a new id only
        /// when the previous attempt ended with Paystatus "False".
        /// </summary>
        private string G_TransId { get; set; }
        /// <summary>
        /// Becomes true as soon as a pay attempt starts or a query result arrives. From then on,
        /// Cancel asks for confirmation instead of closing at once.
        /// </summary>
        public bool Isdeal;  
        /// <summary>
        /// The constructor sets this to true, so the success message box in btnPay_Click is skipped
        /// unless a caller clears it afterwards.
        /// </summary>
        public bool isHit;
        #endregion

        #region 成员属性

        /// <summary>
        /// 支付备注
        /// </summary>
        public string PayRemark { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 支付流水号
        /// </summary>
        public string ReturnTransId { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        public string Paystatus { get; set; }

        /// <summary>
        /// 查询订单支付ID
        /// </summary>
        public string queryOrderId { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public string PayTime { get; set; }
        /// <summary>
        /// 支付集合个性处理传参
        /// </summary>
        public List<PayItemMaster> lstPayItem { get; set; }
        /// <summary>
        /// 订单名称
        /// </summary>
        public string orderFileName { get; set; }

        /// <summary>
        /// 订单个性化参数 微信（平台号）
        /// </summary>
        public string Define1 { get; set; }
        /// <summary>
        /// 订单个性化参数 支付宝（批次单号）
        /// </summary>
        public string Define2 { get; set; }
        /// <summary>
        /// 订单个性化参数 （支付时间）
        /// </summary>
        public string Define3 { get; set; }


        /// <summary>
        /// 开启播报语音
        /// </summary>
        public static string payOpenVoice { get; set; }

        /// <summary>
        /// 收款等待时间窗口
        /// </summary>
        public FrmWaiting waiting { get; set; }
 
        #endregion

        #region 构造函数

         /// <summary>
         /// Opens the form with the amount locked and the payment code prefilled, then saves a new
         /// local order under a fresh file key.
         /// </summary>
         public FrmOnlinePay(string payCode, decimal payValue, string TransId, string G_FkmCode,SalesCommonMaster salesCommon)
        {
            InitializeComponent();
            // The field is static, so this reset applies to every instance and not just this one.
            payOpenVoice = null;
            this.isHit = true;
            //水单信息
            this.strStoreId = null;
            // The store and cashier fields are set to null here, so the caller must assign them
            // after construction; otherwise they reach PayMaster as null.
            this.strStoreName = null;
            this.strStoreCode = null;
            this.loginId = null;
            this.strPayCode = payCode;
            lstPayItem = new List<PayItemMaster>();
            txtPayValue.Enabled = false;
            // The N2 format adds group separators, so 1234.5 shows as "1,234.50". The TryParse in
            // btnPay_Click still reads this back as 1234.50.
            txtPayValue.Text = payValue.ToString("N2");
            this.G_TransId = TransId;
            // A non-empty code here makes FrmOnlinePay_Shown start a payment automatically.
            txtPayCode.Text = G_FkmCode;
            //创建订单信息
            orderFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // orderFileName is a 17-digit timestamp down to milliseconds. The same key is passed
            // later to UpdateByOrderId and UpdateByOrderIdExend to update this order.
            DrasaRia.DataBLL.BTLog.BusinessOrderBLL.GetInstance().ReplaceSavePutOrder(salesCommon,payCode, payValue, orderFileName, G_TransId);
        } 

        #endregion

        #region 支付（扫码付）逻辑
        /// <summary>
        /// Validates the input, charges through CommPay in a waiting dialog, and then settles the
        /// form's state from the outcome. It is reached by the button, by F1 and by Enter in the
        /// code box.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e )
        {
            // Payment is refused outright when the OS reports no network interface as available.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                string PayValue = txtPayValue.Text.Trim();
                string strAuthNo = txtPayCode.Text.Trim();
                if (!string.IsNullOrEmpty(strAuthNo))
                {
                    decimal payValue = 0;
                    // Rejects text that does not parse and amounts of zero or less. The default
                    // number style accepts group separators, so "1,234.50" parses to 1234.50.
                    if (!decimal.TryParse(PayValue, out payValue)
                            || payValue <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                        return;
                    }
                    // decimal.Round uses banker's rounding by default, so 12.345 becomes 12.34 and
                    // 12.355 becomes 12.36.
                    payValue = decimal.Round(payValue, 2);
                    //付款码判断
                    if (strAuthNo.Length < 16)
                    {
                        // Codes shorter than 16 characters are rejected before any prefix check,
                        // which also keeps the two-character Substring below in range.
                        DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                        txtPayCode.Text = "";
                        txtPayCode.Focus();
                        return;
                    }
                    string strfirst = strAuthNo.Substring(0, 2);
                    //微信
                    if (strfirst == "10" || strfirst == "11" || strfirst == "12" || strfirst == "13" || strfirst == "14" || strfirst == "15")
                    {
                        //微信付款二维码规则
                        if (strAuthNo.Length == 18)
                        {
                            // Only an 18-character code with prefix 10 to 15 sets WXPAY. A
                            // 17-character code with the same prefix leaves strPayTypeCode at its
                            // previous value, which is empty on the first attempt.
                            strPayTypeCode = "WXPAY";
                            PayType = "微信";
                        }
                    }
                    //支付宝
                    else if (strfirst == "25" || strfirst == "26" || strfirst == "27" || strfirst == "28" || strfirst == "29" || strfirst == "30")
                    {
                        //EMP支付宝付款二维码规则
                        if ((strAuthNo.Length >= 16) || (strAuthNo.Length <= 24))
                        {
                            // Any code with prefix 25 to 30 reaches this branch and is tagged
                            // ALIPAY.
                            strPayTypeCode = "ALIPAY";
                            PayType = "支付宝";
                            
                        }
                    }
                    //银联
                    else if (strfirst == "62" || strfirst == "18" && strAuthNo.Length >= 18 && strAuthNo.Length <= 19)
                    {
                        // Because && binds tighter than ||, prefix 62 is accepted at any length,
                        // while prefix 18 needs 18 or 19 characters.
                        strPayTypeCode = "UNIONPAY";
                        PayType = "银联";
                    }
                    else
                    {
                        if (strAuthNo.Length >= 16 && DataParse.GetDecimal(strfirst) > 0)
                        {
                            // This is the fallback for any other code of 16 or more characters
                            // whose two-digit prefix, read by DataParse.GetDecimal, is above zero.
                            // Every remaining code is rejected below.
                            strPayTypeCode = "YLPAY";
                            PayType = "其他支付";
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                            txtPayCode.Text = "";
                            txtPayCode.Focus();
                            return;
                        }
                    }
                    // "False" is written only after a definite failure. Only in that case does the
                    // retry get a new order id, so a pending charge keeps its id for later
                    // queries.
                    if (this.Paystatus != null && !string.IsNullOrEmpty(this.Paystatus) && string.Compare(this.Paystatus, "False", true) == 0)
                    {
                        //创建新的本地流水
                        this.G_TransId = DrasaRia.Common.Utils.GuidToStringID();
                        // The new G_TransId and strPayTypeCode are already set before the thread
                        // starts, so ReplaceUpdateOrder writes the new id against orderFileName.
                        Thread hit = new Thread(new ThreadStart(ReplaceUpdateOrder));
                        hit.IsBackground = true;
                        hit.Start();
                    }
                    // The delegate below writes these locals, and they are read after ShowDialog
                    // returns to decide how the form ends.
                    bool PaySuccess = false;
                    string strPayMsg = string.Empty;
                    string strPayTransId = string.Empty;
                    //支付信息返回的秒数
                    int second = 3;      
                    bool PayPending = false;
                    FrmWaiting f = new FrmWaiting(delegate(object obj, EventArgs args)
                    {
                        this.Isdeal = true;
                        //支付实体
                        PayMaster payMaster = new PayMaster();
                        //支付金额
                        payMaster.PayAmt = payValue;
                        //付款码号
                        payMaster.PayAuthNo = strAuthNo;
                        //支付渠道
                        payMaster.PayChannel = strPayTypeCode;
                        //订单编号
                        payMaster.PayOrdNo = G_TransId;
                        //支付方式编码
                        payMaster.PayWay = strPayCode;
                        //POS机IP
                        payMaster.PayIP = strIP;
                        // This is kept on the form only and is not copied into payMaster.
                        dateTime = System.DateTime.Now.ToString();
                        //门店编号
                        payMaster.StoreCode = strStoreCode;
                        //门店ID
                        payMaster.StoreId = strStoreId;
                        //门店名称
                        payMaster.StoreName = strStoreName;
                        //收银员名称
                        payMaster.LoginID = loginId;
                        //支付时间
                        PayTime = payMaster.Paytime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        //支付集合的个性处理
                        payMaster.lstPayItem = lstPayItem;
                        // The first response decides the path. All three codes equal to PaySUCCESS
                        // means paid. PaySUCCESS for return and result with trade_state
                        // PayUSERPAYING means poll. Anything else is a failure.
                        PayReturnMaster returnMaster = commPayBLL.CommPay(payMaster);
                        if (string.Compare(returnMaster.return_code, PayCode.PaySUCCESS, true) == 0
                            && string.Compare(returnMaster.result_code, PayCode.PaySUCCESS, true) == 0
                            && string.Compare(returnMaster.trade_state, PayCode.PaySUCCESS, true) == 0)
                        {
                            this.queryOrderId = returnMaster.ThreeOrderID;
                            // Saves the platform order id against the local order in the
                            // background, so the form does not wait on the update.
                            Thread hit = new Thread(new ThreadStart(ReplaceUpdateOrderExend));
                            hit.IsBackground = true;
                            hit.Start();
                            second = 1;
                            //支付成功
                            PaySuccess = true;
                            strPayTransId = returnMaster.ThreeOrderID;
                            this.ReturnbuyerId = returnMaster.buyer_id;
                            this.merchantId = returnMaster.merchantId;                           
                            // This stores PayTime alone, or PayTime and Define1 joined by a comma
                            // when Define1 is present. For example, Define1 "X" gives "<14-digit
                            // time>,X".
                            this.Define3 = returnMaster.Define1 != null ? PayTime + "," + returnMaster.Define1 : PayTime;
                            strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                            return;
                        }
                        else if (string.Compare(returnMaster.return_code, PayCode.PaySUCCESS, true) == 0
                            && string.Compare(returnMaster.result_code, PayCode.PaySUCCESS, true) == 0
                            && string.Compare(returnMaster.trade_state, PayCode.PayUSERPAYING, true) == 0)
                        {
                            // The buyer still has to confirm, so the platform order id is recorded
                            // now so that later polls and the F2 query can find the charge.
                            this.queryOrderId = returnMaster.ThreeOrderID;
                            Thread hit = new Thread(new ThreadStart(ReplaceUpdateOrderExend));
                            hit.IsBackground = true;
                            hit.Start();
                            // This works only because waiting is assigned to this dialog before
                            // ShowDialog is called.
                            waiting.strWait = "支付中,等待用户输入密码...";
                            QueryPayMaster queryMaster = new QueryPayMaster();
                            queryMaster.PayWay = strPayCode;
                            queryMaster.QueryOrder = returnMaster.ThreeOrderID;
                            queryMaster.Amt = payValue;
                            this.queryOrderId = returnMaster.ThreeOrderID;
                            queryMaster.PayOrder = G_TransId;
                            queryMaster.PayTime = payMaster.Paytime;
                            // This copies DeviceNo from payMaster, which this method never sets.
                            queryMaster.DeviceNo = payMaster.DeviceNo;
                            queryMaster.PayChannel = strPayTypeCode;
                            queryMaster.PayAuthNo = strAuthNo;
                            queryMaster.StoreCode = payMaster.StoreCode;
                            queryMaster.PayIP = strIP;
                            queryMaster.QueryOrderId = returnMaster.ThreeOrderID;
                            queryMaster.Define1 = returnMaster.Define1;
                            this.Define1 = returnMaster.Define1;
                            queryMaster.Define2 = returnMaster.Define2;
                            this.Define2 = returnMaster.Define2;
                            queryMaster.StoreId = strStoreId;                   

                            #region 订单返回信息持续获取
                            // The poll window lasts one minute from now, and the first pass
                            // queries right away.
                            DateTime StartTime =  DateTime.Now;
                            DateTime EndtTime = StartTime.AddMinutes(1);
                            DateTime QueryTime = StartTime;
                            int intnub = 1;
                            while (System.DateTime.Now <= EndtTime)
                            {
                                //每次调用的间隔时间
                                System.TimeSpan start = new System.TimeSpan(QueryTime.Ticks);
                                System.TimeSpan end = new System.TimeSpan(DateTime.Now.Ticks);
                                //第二次调用间隔3秒
                                if (intnub >= 2)
                                {
                                    System.TimeSpan sub = end.Subtract(start);
                                    sub = sub.Duration();
                                    // From the second pass on, a query is sent only after more
                                    // than 3 whole seconds have passed since the last one. That
                                    // makes queries at about 0, 4, 8 seconds and so on, roughly 15
                                    // in the minute.
                                    if (sub.Seconds > 3) {
                                    }
                                    else { continue; };
                                }
                                //返回查询结果
                                QueryReturnMaster queryReturn = commPayBLL.CommQueryPay(queryMaster);
                                //支付返回状态判断
                                if (string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0
                                    && string.Compare(queryReturn.result_code, PayCode.PaySUCCESS, true) == 0)
                                {
                                    // return_code and result_code both PaySUCCESS counts as paid;
                                    // trade_state is not checked at this point.
                                    second = 1;
                                    //支付成功
                                    PaySuccess = true;
                                    strPayTransId = queryReturn.ThreeOrderID;
                                    this.ReturnbuyerId = queryReturn.buyer_id;
                                    this.merchantId = queryReturn.merchantId;                                   
                                    this.Define3 = queryReturn.Define1 != null ? PayTime + "," + queryReturn.Define1 : PayTime;
                                    strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付渠道:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                                    return;
                                }
                                else if (string.Compare(queryReturn.return_code, PayCode.PaySUCCESS, true) == 0
                                    && string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0)
                                {
                                    // return_code PaySUCCESS with result_code PayPAYERROR is a
                                    // definite failure. Both the return and result messages go
                                    // into the error text.
                                    this.Isdeal = true;
                                    //支付失败
                                    PaySuccess = false;
                                    string messageCode = queryReturn.messageCode;
                                    string errCode = queryReturn.errCode;
                                    string reMsg = queryReturn.return_msg + "," + queryReturn.result_msg;
                                    strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", messageCode, errCode, reMsg);
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, errCode, reMsg));
                                    txtPayCode.SelectAll();
                                    txtPayCode.Focus();
                                    this.Paystatus = "False";
                                    return;
                                }
                                else if (string.Compare(queryReturn.return_code, PayCode.PayPAYERROR, true) == 0
                                    || string.Compare(queryReturn.result_code, PayCode.PayPAYERROR, true) == 0
                                    || string.Compare(queryReturn.trade_state, PayCode.PayPAYERROR, true) == 0)
                                {
                                    this.Isdeal = true;
                                    //支付失败
                                    PaySuccess = false;
                                    string messageCode = queryReturn.messageCode;
                                    string errCode = queryReturn.errCode;
                                    string reMsg = queryReturn.return_msg != null && !string.IsNullOrEmpty(queryReturn.return_msg) ? queryReturn.return_msg : "接口无错误描述信息";
                                    strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", messageCode, errCode, reMsg);
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, errCode, reMsg));
                                    txtPayCode.SelectAll();
                                    txtPayCode.Focus();
                                    this.Paystatus = "False";
                                    return;
                                }
                                intnub++;
                                // The next interval is measured from the end of this query call,
                                // not from when the call began.
                                QueryTime = DateTime.Now;
                            }
                            // The minute passed with no final answer. The flag keeps Paystatus
                            // null, so the same order id stays queryable and is reused.
                            PayPending = true;
                            strPayMsg = "支付结果未确认,请通过订单查询确认是否已支付,请勿重复扫码支付";
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付结果未确认,支付金额:{1},支付渠道:{2},订单号:{3}", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId));
                            #endregion
                        }
                        else
                        {
                            // This covers any other first response, including errors from the
                            // channel. Marking it "False" makes the next attempt create a new
                            // order id.
                            this.Isdeal = true;
                            //支付失败
                            PaySuccess = false;
                            this.queryOrderId = returnMaster.ThreeOrderID;
                            string return_code = returnMaster.return_code;
                            string return_msg = returnMaster.return_msg;
                            string result_code = returnMaster.result_code;
                            string result_msg = returnMaster.result_msg;
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付渠道:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", lblTitle.Text, payValue.ToString(), strPayTypeCode, G_TransId, return_code, result_code, return_msg, result_msg));
                            strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", return_code, result_code, return_msg, result_msg);
                            this.Paystatus = "False";

                        }
                    }, 48, "正在飞速支付,请稍等...", false, true);
                    // The delegate refers to this field, so it must be set before the dialog runs
                    // it.
                    waiting = f;
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog();
                    // A non-empty Message from the waiting form overrides whatever the delegate
                    // decided. The waiting form closes at 48 seconds, before the one-minute poll
                    // ends, so the charge is unconfirmed: the order keeps its id and can be queried.
                    string message = f.Message;
                    if (!string.IsNullOrEmpty(message))
                    {
                        Log.SaveLogOnlinePay(message + "," + "[" + lblTitle.Text + "]" + "支付" + ",支付金额:"  +payValue.ToString());
                        this.Isdeal = true;
                        DrasaRiaMessageBox.ShowMsg(message);
                        this.Paystatus = null;
                        btnquery.Visible = true;
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                        return;
                    }
                    // On success, the returned amount and the platform transaction id are stored
                    // on the form before it closes with OK.
                    if (PaySuccess)
                    {
                        //支付成功 
                        if (!isHit)
                        {
                            DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                        }                        
                        ReturnPayValue = payValue;
                        ReturnTransId = strPayTransId;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                        // Pending shows the F2 query button and leaves Paystatus null. A plain
                        // failure sets "False", so the next F1 gets a new order id.
                        if (PayPending)
                        {
                            this.Paystatus = null;
                            btnquery.Visible = true;
                        }
                        else
                        {
                            this.Paystatus = "False";
                        }
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空,请输入付款二维码", "扫码支付");
                    txtPayCode.Focus();
                }
                    
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }
        }
        #endregion

        #region 取消
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Before any attempt, Cancel closes at once; after one, it asks first. The code box is
            // cleared in both cases, even when the cashier answers No.
            if (!Isdeal)
            {
                txtPayCode.Text = string.Empty;
                this.Close();
            }
            else
            {
                txtPayCode.Text = string.Empty;
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认") == DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// Asks the platform for the current order's status with the ids saved by the pay attempt.
        /// A confirmed payment sets DialogResult to OK; anything else shows the force-confirm
        /// button.
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                btnPay.Visible = true;
                string strPayMsg = string.Empty;
                bool query = false;
                QueryPayMaster queryMaster = new QueryPayMaster();                
                queryMaster.PayWay = strPayCode;
                //平台订单号
                queryMaster.QueryOrder = queryOrderId != null && !string.IsNullOrEmpty(queryOrderId) ? queryOrderId : G_TransId;
                //本地订单号
                queryMaster.PayOrder = G_TransId;
                //支付时间
                queryMaster.PayTime = PayTime;
                //门店编号
                queryMaster.StoreCode = strStoreCode;
                queryMaster.PayChannel = strPayTypeCode;
                queryMaster.PayIP = strIP;
                //平台订单号
                queryMaster.QueryOrderId = this.queryOrderId;
                queryMaster.Define1 = this.Define1;
                queryMaster.Define2 = this.Define2;
                queryMaster.StoreId = strStoreId;
                // The code currently in the box is sent, which can differ from the scanned code if
                // the cashier edited it.
                queryMaster.PayAuthNo = this.txtPayCode.Text.Trim();
                QueryReturnMaster returnquery = new QueryReturnMaster();
                FrmWaiting f = new FrmWaiting(delegate(object obj, EventArgs args)
                {
                    returnquery = commPayBLL.CommQueryPay(queryMaster);
                    if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0
                            && string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0)
                    {
                        // This is the same PayTime-plus-Define1 format as on the pay path. PayTime
                        // stays null if no pay attempt ran on this form.
                        this.Define3 = returnquery.Define1 != null ? PayTime + "," + returnquery.Define1 : PayTime;
                        Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4},订单凭证号:{5}", this.lblTitle.Text, this.txtPayValue.Text.Trim(), this.strPayTypeCode, this.G_TransId, this.txtPayCode.Text.Trim(), returnquery.ThreeOrderID));
                        query = true;
                    }
                    else
                    {
                        query = false;
                        string errinfo = string.Format("通讯码:{0},业务码:{1},错误描述:{2}", returnquery.messageCode, returnquery.errCode, returnquery.result_msg);
                        // The "pay again" text is chosen only when strPayCode is "KG" and
                        // return_code is not "8040". Every other failure gets the "query again in
                        // 3 to 5 seconds" text.
                        strPayMsg = strPayCode == "KG" && string.Compare(returnquery.return_code, "8040", true) != 0 ? "订单支付失败,请重新支付" : "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                        Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4},错误码:{5}", this.lblTitle.Text, this.txtPayValue.Text.Trim(), this.strPayTypeCode, this.G_TransId, this.txtPayCode.Text.Trim(), errinfo));
                    }
                }, 60, "正在查询订单信息,请稍等...", true, true);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog(this);
                // A message from the waiting dialog is shown in place of the query result, and it
                // also reveals the F3 button.
                if (!string.IsNullOrEmpty(f.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(f.Message);
                    this.btncoerce.Visible = true;
                    return;
                }
                if (query)
                {
                    // The amount is read back from the locked amount text, because this path has
                    // no parsed value.
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    ReturnTransId = returnquery.ThreeOrderID;
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(strPayMsg);
                    this.btncoerce.Visible = true;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
        }
        #endregion

        #region 强制付款
        /// <summary>
        /// Shows the remark dialog modally; the result it returns is read but not acted on here.
        /// </summary>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            FrmPayRemark frmpayremark = new FrmPayRemark();
            frmpayremark.StartPosition = FormStartPosition.CenterScreen;
            frmpayremark.ShowDialog();
            DialogResult result = frmpayremark.DialogResult;
        }
        #endregion

        #region 事件
        /// <summary>
        /// The title comes from the pay-way code, and a prefilled payment code triggers payment as
        /// soon as the form appears.
        /// </summary>
        private void FrmOnlinePay_Shown(object sender, EventArgs e)
        {
            dimg(); 
            this.lblTitle.Text = this.getPayName(strPayCode);
            if (!string.IsNullOrEmpty(this.txtPayCode.Text.Trim()))
            {
                this.btnPay.PerformClick();
            }
        }

        /// <summary>
        /// Enter (character 13) starts payment directly, and marking the key handled stops it from
        /// being processed again.
        /// </summary>
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                btnPay_Click(null, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. F2 and F3 use
        /// PerformClick, which does nothing while those buttons are hidden, so they work only after
        /// being shown.
        /// </summary>
        private void FrmOnlinePay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.btnPay_Click(null, e);
            }
            if (e.KeyCode == Keys.F2)
            {
                this.btnquery.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                this.btncoerce.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 控件加载
        /// </summary>
        public void dimg()
        {
            #region 控件                       
            // Background images are applied at Shown time rather than in the designer, and all of
            // them stretch to the control size.
            this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTextBox.BackgroundImage = Resources.mian_textbox;
            this.picTextBox2.BackgroundImage = Resources.mian_textbox;
            this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = Resources.handover_button1;
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnquery.BackgroundImage = Resources.handover_button3;
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
            this.btncoerce.BackgroundImage = Resources.handover_button2;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.BackgroundImage = Resources.Gborder;
            #endregion
        }
        /// <summary>
        /// 获取支付方式名称
        /// </summary>
        /// <param name="stPayCode"></param>
        /// <returns></returns>
        public string getPayName(string stPayCode)
        {
            try
            {
                // Parsing ignores case, so "wxpay" and "WXPAY" match the same ePayWay member.
                Enum PayWayCode = (ePayWay)Enum.Parse(typeof(ePayWay), stPayCode, true);
                System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])PayWayCode.GetType().GetField(PayWayCode.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                // The member's Description becomes the title. Any exception, from a null or
                // unknown code for example, returns the generic "支付".
                return attributes.Length > 0 ? attributes[0].Description : "支付";
            }
            catch
            {
                return "支付";
            }
        }
        /// <summary>
        /// 加载焦点窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOnlinePay_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no border style, so a 1-pixel grey line is drawn on all four edges
                // of the client area.
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics,
                this.ClientRectangle,
                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid,
                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid,
                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid,
                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 更新订单（线程调用）
        /// </summary>
        public void ReplaceUpdateOrder() {
            // Runs on a background thread and reads G_TransId and strPayTypeCode when it runs, so
            // both must be set before the thread starts.
            DrasaRia.DataBLL.BTLog.BusinessOrderBLL.GetInstance().UpdateByOrderId(this.G_TransId, strPayTypeCode, orderFileName);
        }
        /// <summary>
        /// 更新订单（线程调用）
        /// </summary>
        public void ReplaceUpdateOrderExend()
        {
            // Runs on a background thread and uses the queryOrderId assigned just before each
            // start.
            DrasaRia.DataBLL.BTLog.BusinessOrderBLL.GetInstance().UpdateByOrderIdExend(this.queryOrderId, strPayTypeCode, orderFileName);
        }
        #endregion

    }
}
