/*
 * Takes a card payment for a fixed amount through the card-terminal service set in
 * APICommonData.KLXFJConfig, and hands the result back through public properties and
 * DialogResult.OK. The constructor creates the payment order number and, when a sale is passed in,
 * saves that sale as a held order tagged with the number. btnPay_Click validates input and runs
 * KLXFJPayBLL.KLXFJPay inside a FrmWaiting dialog. Paystatus, G_TransId and Isdeal carry state
 * between attempts: a definite failure makes the next attempt use a fresh order number, while an
 * unclear outcome keeps the number so btnquery_Click can look it up with tradeQuery.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.KLXFJBLL;
using DrasaRia.Properties;


using DrasaRia.TLog;

using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmKLXFJPay : BaseForm
    {
        /// <summary>
        /// Set to the inverse of SysINIData.IsPay; when true, a successful payment closes the form
        /// without showing the success message.
        /// </summary>
        public bool isHit;

        /// <summary>
        /// Decides what Cancel does. While false, cancelling deletes the held order and closes at
        /// once; once true, the user must confirm and the held order is left alone. It starts true
        /// when no sale was passed in, and the payment callback sets it in each branch it reaches.
        /// </summary>
        public bool Isdeal = false;

        /// <summary>
        /// Card number of the latest submitted attempt, reused in PayRemark and in the query log
        /// lines.
        /// </summary>
        private string CardICNo = string.Empty;

        /// <summary>
        /// Order number sent as PayOrdNo and as QueryOrder: a 15-digit yyMMddHHmmssfff timestamp
        /// followed by POSId. It is also written into the held order's tableName.
        /// </summary>
        private string G_TransId { get; set; }

        /// <summary>
        /// True only when KLXFJConfig existed at construction; btnPay_Click refuses to pay while it
        /// is false.
        /// </summary>
        public bool isLong;

        /// <summary>
        /// Millisecond timestamp naming the held order saved through ReplaceOrder. The same name is
        /// deleted and saved again when the order number changes, and deleted on an early cancel.
        /// </summary>
        public string orderFileName { get; set; }

        CommPayBLL commPayBLL = new CommPayBLL();
        /// <summary>
        /// Set to "False" after a definite failure, so the next Pay click generates a new
        /// G_TransId. Set to null after the waiting dialog reports a message, so a retry or query
        /// keeps the current number.
        /// </summary>
        public string Paystatus { get; set; }
        /// <summary>
        /// PayRemark, ReturnPayValue and ReturnTransId are filled just before DialogResult becomes
        /// OK, on either the pay path or the query path.
        /// </summary>
        public string PayRemark { get; set; }
        public decimal ReturnPayValue { get; set; }
        public string ReturnTransId { get; set; }
        /// <summary>
        /// Sale held while paying; null when the caller passed none, in which case no held order is
        /// saved or saved again.
        /// </summary>
        private SalesCommonMaster SalesHMaster { set; get; }
        #region 初始化
        /// <summary>
        /// 初始化卡联消费机参数
        /// </summary>
        public FrmKLXFJPay(decimal payValue, SalesCommonMaster currentSalesCommmon)
        {
            InitializeComponent();
            isHit = !SysConfig.GetInstance().SysINIData.IsPay;
            lblTitle.Text = "卡联消费机";
            txtPayValue.Enabled = false;
            // The amount is shown with two decimals and cannot be edited, and btnPay_Click parses
            // this text back as the amount to charge; for example 12.5 is shown as "12.50".
            txtPayValue.Text = payValue.ToString("N2");
            // Without configuration the form still opens but shows label3, and isLong stays false,
            // so every pay attempt stops at the login check.
            if (APICommonData.KLXFJConfig != null)
            {
                isLong = true;
                //使用网络连接消费机
                G_TransId = (DateTime.Now.ToString("yyMMddHHmmssfff") + POSId).Trim();
                if (currentSalesCommmon != null)//默认不拔出的情况下,传入值为null
                {
                    this.orderFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    currentSalesCommmon.tableName = G_TransId;//把支付流水号给订单 方便后面拔出查询订单使用
                    // Saved under orderFileName with the payment code and amount; btnCancel_Click
                    // deletes it again only while Isdeal is false.
                    ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, "KLXFJ", payValue, orderFileName, "");
                    SalesHMaster = currentSalesCommmon;
                }
                else
                {
                    // With no sale to hold there is nothing to delete, so Cancel goes straight to
                    // the confirm path.
                    Isdeal = true;
                }
            }
            else
            {
                label3.Text = "消费机登录验证失败";
                isLong = false;
                label3.Visible = true;
            }
        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// 确认支付
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            string PayingAmt = txtPayValue.Text.Trim();
            string strCode = txtPayCode.Text.Trim();
            decimal payValue = 0;
            // Both ToString("N2") and TryParse use the current culture, so a group separator as in
            // "1,234.00" parses back; zero and negative amounts are rejected.
            if (!decimal.TryParse(PayingAmt, out payValue) || payValue <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "卡联消费机支付");
                return;
            }
            // Math.Round on decimal rounds midpoints to even, so 12.505 would become 12.50.
            payValue = Math.Round(payValue, 2);
            if (strCode.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请刷卡.", "卡联消费机支付");
                txtPayCode.Text = "";
                txtPayCode.Focus();
                return;
            }
            if (!isLong)
            {
                DrasaRiaMessageBox.ShowMsg("卡联消费机登录验证失败,请检查相关配置!", "卡联消费机支付");
                txtPayCode.Text = "";
                txtPayCode.Focus();
                return;
            }
            // All four config values must be non-empty, and they are checked again at click time,
            // not only at construction.
            if (APICommonData.KLXFJConfig == null || string.IsNullOrEmpty(APICommonData.KLXFJConfig.appid) || string.IsNullOrEmpty(APICommonData.KLXFJConfig.signKey) || string.IsNullOrEmpty(APICommonData.KLXFJConfig.remark1) || string.IsNullOrEmpty(APICommonData.KLXFJConfig.sysServiceProviderId))
            {
                DrasaRiaMessageBox.ShowMsg("卡联消费机登录验证失败,请检查相关配置!", "卡联消费机支付");
                txtPayCode.Text = "";
                txtPayCode.Focus();
                return;
            }
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络环境不可用，请先检查网络！");
                return;
            }
            #region 初始化数据
            // The held order is deleted and saved again under the same file name, so its tableName
            // follows the new order number.
            if (Paystatus == "False")
            {
                //判断，支付状态是否是第一次支付，第一次支付生成新订单号,第二次支付就不应该在生成订单号
                G_TransId = (DateTime.Now.ToString("yyMMddHHmmssfff") + POSId).Trim();
                if (SalesHMaster != null)
                {
                    SalesHMaster.tableName = G_TransId;//把支付流水号给订单 方便后面拔出查询订单使用
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    ReplaceOrder.ReplaceSavePutOrder(SalesHMaster, "KLXFJ", payValue, orderFileName, "");
                }
            }
            this.CardICNo = strCode;
            // Order number, device, store, machine id, staff code, payment code and card number
            // together form the request sent to KLXFJPay.
            PayMaster master = new PayMaster();
            master.DeviceNo = POSId;
            master.PayAmt = payValue;
            master.PayOrdNo = G_TransId;
            master.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            master.Define1 = APICommonData.GetInstance().userId;//macid
            master.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            master.PayWay = SysConfig.KLXFJPayCode;
            master.PayAuthNo = strCode;//卡号或者卡芯号
            #endregion
            bool PaySuccess = false;
            string strPayMsg = string.Empty;
            string strPayTransId = string.Empty;
            // Seconds value passed to ShowMsg with the result message: it stays 3 on failure and
            // drops to 1 on success.
            int second = 3;
            // The callback runs inside FrmWaiting (60, message text, false, true). Its outcome
            // comes back through the captured locals PaySuccess, strPayMsg, strPayTransId and
            // second, which are read after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) => {
                if (master.PayAuthNo != "" && !string.IsNullOrEmpty(master.PayAuthNo))
                {
                    //利用卡号或卡芯号完成支付
                    KLXFJReturnMaster _returnMaster = DrasaRia.Pay.KLXFJBLL.KLXFJPayBLL.KLXFJPay(master);
                    PayReturnMaster returnMaster = new PayReturnMaster();
                    if (_returnMaster != null)
                    {
                        // Success needs all three conditions: a top-level code equal to
                        // KLXFJSUCCESS, a data object, and data.code "0". Anything else is a
                        // failure, with data.msg or a fixed text as the message.
                        if (_returnMaster.code == KLXFJPayCode.KLXFJSUCCESS && _returnMaster.data != null && _returnMaster.data.code=="0")//首层支付成功
                        {
                            returnMaster.ThreeOrderID = G_TransId;
                            returnMaster.return_code = PayCode.PaySUCCESS;
                            returnMaster.result_code = PayCode.PaySUCCESS;
                            returnMaster.trade_state = PayCode.PaySUCCESS;
                            //内部支付信息
                            returnMaster.return_msg = _returnMaster.data.msg;
                        }
                        else
                        {
                            string errorMsg = "";
                            if (_returnMaster.data != null)
                            {
                                errorMsg = _returnMaster.data.msg;
                            }
                            else
                            {
                                errorMsg = "未返回信息,请查询相关参数";
                            }
                            returnMaster.return_code = PayCode.PayPAYERROR;
                            returnMaster.result_code = PayCode.PayPAYERROR;
                            returnMaster.trade_state = PayCode.PayPAYERROR;
                            returnMaster.return_msg = errorMsg;
                        }
                    }
                    else//异常处理
                    {
                        returnMaster.return_code = PayCode.PayPAYERROR;
                        returnMaster.result_code = PayCode.PayPAYERROR;
                        returnMaster.trade_state = PayCode.PayPAYERROR;
                        returnMaster.return_msg = "未返回信息,请查询";
                    }
                    Isdeal = true;
                    // All three codes must equal PaySUCCESS, compared without regard to case; each
                    // is set together in the branches above.
                    if (string.Compare(returnMaster.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(returnMaster.result_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(returnMaster.trade_state, PayCode.PaySUCCESS, true) == 0)
                    {
                        second = 1;
                        //支付成功
                        PaySuccess = true;
                        strPayTransId = returnMaster.ThreeOrderID;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付卡号:{2},订单号:{3},支付流水号:{4}", this.lblTitle.Text, payValue.ToString(), master.PayChannel, G_TransId, strPayTransId));
                    }
                    else
                    {
                        Isdeal = true;
                        PaySuccess = false;
                        string return_code = returnMaster.return_code;
                        string return_msg = returnMaster.return_msg;
                        string result_code = returnMaster.result_code;
                        string result_msg = returnMaster.result_msg;
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", this.lblTitle.Text, payValue.ToString(), master.PayChannel, G_TransId, return_code, result_code, return_msg, result_msg));
                        strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", return_code, result_code, return_msg, result_msg);
                        // Marks a definite failure, so the next click issues a new order number.
                        Paystatus = "False";
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                    }
                }
                else
                {
                    Isdeal = true;
                    PaySuccess = false;
                    Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误描述:[{4}]", this.lblTitle.Text, payValue.ToString(), master.PayChannel, G_TransId, "未获得到卡号或卡芯号"));
                    strPayMsg = string.Format("支付失败,错误描述:[{0}]", "未获得到卡号或卡芯号");
                    Paystatus = "False";
                    txtPayCode.Focus();
                    txtPayCode.SelectAll();
                }
            }, 60, "正在飞速支付,请稍等...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterParent;
            frmWaiting.ShowDialog(this);
            // Message is read here because the waiting form is disposed right after.
            string msg = frmWaiting.Message;
            if (frmWaiting._Timer != null)
            {
                frmWaiting._Timer.Dispose();
                frmWaiting._Timer = null;
            }
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);
            if (!string.IsNullOrEmpty(msg))
            {
                //FrmWaiting过程中产生异常或者频繁操作产生异常
                if (SysConfig.POSType != "A")
                {
                    //A版本隐藏;
                    btnquery.Visible = true;
                    lblText.Visible = true;
                }
                DrasaRiaMessageBox.ShowMsg(msg);
                // Clearing Paystatus keeps G_TransId, so the query button and any retry refer to
                // the same order whose result is unknown.
                Paystatus = null;
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                {
                    // The failure voice plays here only when the message contains "失败", "超时" or
                    // "结束".
                    if (msg.Contains("失败") || msg.Contains("超时") || msg.Contains("结束"))
                    {
                        // The voice runs on a background thread, so the UI is not held up and the
                        // thread does not keep the process alive.
                        System.Threading.Thread paythread = new System.Threading.Thread(Voice.AutoPayFailureVoice);
                        paythread.IsBackground = true;
                        paythread.Start();
                    }
                }
                txtPayCode.SelectAll();
                txtPayCode.Focus();
                return;
            }
            else
            {
                if (PaySuccess)
                {
                    // The success message is skipped when isHit is true, and the form closes right
                    // away.
                    if (!isHit)
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    }
                    this.PayRemark = "支付卡号:" + this.CardICNo;
                    this.ReturnPayValue = payValue;
                    this.ReturnTransId = strPayTransId;
                    // The caller reads PayRemark, ReturnPayValue and ReturnTransId after the form
                    // closes with OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                    {
                        System.Threading.Thread paythread = new System.Threading.Thread(Voice.AutoPayFailureVoice);
                        paythread.IsBackground = true;
                        paythread.Start();
                    }
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    if (SysConfig.POSType != "A")
                    {
                        //A版本隐藏;
                        btnquery.Visible = true;
                        lblText.Visible = true;
                    }
                    // This repeats the value set in the callback, so a retry after a plain failure
                    // gets a new order number even though the query button is now shown.
                    Paystatus = "False";
                    txtPayCode.Focus();
                }
            }
        }
        /// <summary>
        /// 取消支付
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The held order is removed only on this path; after any finished attempt, the
            // confirmed exit below only logs and closes.
            if (!Isdeal)
            {
                //如果没支付完成用户确认直接退出交易，当前订单不再保存
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                {
                    Common.Voice.ClosePayVoice();
                }
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                this.Close();
                return;
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认") == DialogResult.Yes)
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1" || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                    {
                        Common.Voice.ClosePayVoice();
                    }
                    // The log records the staff name, payment title, order number and displayed
                    // amount; orderFileName is not deleted here.
                    Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", this.StaffName, this.lblTitle.Text, G_TransId, this.txtPayValue.Text));
                    this.Close();
                }
            }
        }
        /// <summary>
        ///卡联消费机查询交易已经确认
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Pay is made visible again before the query starts.
            btnPay.Visible = true;
            string strPayMsg = string.Empty;
            bool query = false;
            QueryPayMaster queryMaster=new QueryPayMaster();
            queryMaster.PayWay = SysConfig.KLXFJPayCode;
            queryMaster.QueryOrder = G_TransId;
            // The query is dated with today's local date and looks up the current G_TransId.
            queryMaster.PayDate = DateTime.Now.ToString("yyyy-MM-dd");
            KLXFJReturnMaster returnquery=new KLXFJReturnMaster();
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) => {
                returnquery = KLXFJPayBLL.tradeQuery(queryMaster);
                // Same success test as the payment: top-level code KLXFJSUCCESS, a data object,
                // and data.code "0".
                if (returnquery.code == KLXFJPayCode.KLXFJSUCCESS&&returnquery.data!=null && returnquery.data.code=="0")//首层支付成功
                {
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},支付卡号:{2},订单号:{3}", this.lblTitle.Text, this.txtPayValue.Text.Trim(), this.CardICNo, this.G_TransId));
                    query = true;
                }
                else
                {
                    // A null data gives the fixed text "结果未返回！". The user only sees the advice in
                    // strPayMsg; the returned message goes to the log.
                    string returnMsg = returnquery.data != null ? returnquery.data.msg : "结果未返回！";
                    query = false;
                    string errCode = string.Format("错误描述:{0}", returnMsg);
                    strPayMsg = "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4}", this.lblTitle.Text, this.txtPayValue.Text.Trim(), this.CardICNo, this.G_TransId, errCode));
                }
            }, 60, "正在查询订单信息,请稍等...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // Both branches dispose the timer and the waiting form the same way. The first branch
            // shows the dialog's own message and returns without reading query.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                if (frmWaiting._Timer != null)
                {
                    frmWaiting._Timer.Dispose();
                    frmWaiting._Timer = null;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                return;
            }
            else
            {
                if (frmWaiting._Timer != null)
                {
                    frmWaiting._Timer.Dispose();
                    frmWaiting._Timer = null;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                // On a confirmed query the amount comes from the displayed text and the order
                // number from G_TransId. Setting DialogResult on a form shown with ShowDialog
                // closes it.
                if (query)
                {
                    this.ReturnPayValue = DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                    this.ReturnTransId = this.G_TransId;
                    this.PayRemark = "通过订单查询完成订单支付";
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(strPayMsg);
                }
            }
        }
        #endregion
        #region 按键事件
        private void FrmABYXFJPay_Shown(object sender, EventArgs e)
        {
            // The title colour comes from GetColor, and the three buttons get stretched background
            // images once the form is on screen.
            this.panelTitle.BackColor = this.GetColor();
            //样式
            btnPay.FlatAppearance.BorderSize = 0;
            btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            btnPay.BackgroundImage = DrasaRia.Properties.Resources.handover_button1;
            btnquery.FlatAppearance.BorderSize = 0;
            btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            btnquery.BackgroundImage = DrasaRia.Properties.Resources.handover_button3;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel.BackgroundImage = DrasaRia.Properties.Resources.Gborder;
        }
        /// <summary>
        /// F1 and F2 map to Pay and Query. PerformClick does nothing while a button is hidden, so
        /// F2 has no effect until btnquery is shown.
        /// </summary>
        private void FrmABYXFJPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                btnquery.PerformClick();
            }
            if (e.KeyCode == Keys.F1)
            {
                btnPay.PerformClick();
            }
        }
        #endregion
        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing Enter, or a card reader that ends its input with
            // Enter, submits the payment. Handled keeps the character out of the text box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.btnPay.PerformClick();
                e.Handled = true;
            }
        }
    }
}
