/*
 * Takes payment for a fixed amount through the cloud consumer machine, either by reading a card on
 * a serial port or by using a typed or scanned 20-character code. btnPay_Click builds a PayMaster,
 * sends it through CommPayBLL inside a FrmWaiting dialog and, if the answer is still pending,
 * polls CommQueryPay for up to one minute. If the outcome is unclear or failed, the form shows
 * btnquery, which asks about the same order once more, and after that btncoerce, which records the
 * order as paid under a remark. Every path uses the single order number G_TransId made in the
 * constructor, and the caller reads the result from DialogResult and the Return* properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.ABYXFJ;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using WordCard;

namespace DrasaRia
{
    public partial class FrmYXFJPay : BaseForm
    {
        /// <summary>
        /// Shared by the pay and query handlers; both calls and the polling loop go through this
        /// one instance.
        /// </summary>
        private CommPayBLL commPayBLL = new CommPayBLL();
        /// <summary>
        /// 支付结果 有支付结果返回不为空
        /// </summary>
        public string Paystatus { get; set; }
        /// <summary>
        /// 用于返回支付描述信息
        /// </summary>
        public string PayRemark { get; set; }
        /// <summary>
        /// 返回得支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 返回得支付流水号
        /// </summary>
        public string ReturnTransId { get; set; }
        /// <summary>
        /// 本次POS机本单交易号
        /// </summary>
        private string G_TransId { get; set; }
        /// <summary>
        /// 等待消费支付结果窗口
        /// </summary>
        public FrmWaiting waiting { get; set; }

        /// <summary>
        /// Set in the constructor to the inverse of the IsPay setting; when true, the success
        /// message box is skipped before the form closes.
        /// </summary>
        public bool isHit;//报错提示框
        /// <summary>
        /// Set to true once CommPay has been called, so btnCancel_Click then asks for confirmation
        /// before it closes the form.
        /// </summary>
        public bool Isdeal;//交易是否完成(支付是否发起)
        private ABYXFJCardRad aBYXFJCard = new ABYXFJCardRad();//读卡器
        /// <summary>
        /// Filled only on the card-reader path; on the code path it keeps any earlier value and is
        /// what the remark and log lines report.
        /// </summary>
        public string strCarNo { get; set; }//支付卡号
        /// <summary>
        /// Set to true by btnPay_Click when the entered code looks like a card number; it then
        /// skips the serial-port card read.
        /// </summary>
        public bool isPayCard;//是否直接输入卡号

        public FrmYXFJPay(decimal payValue)
        {
            InitializeComponent();
            // When the IsPay setting is false, isHit is true and a successful payment closes the
            // form without a message.
            isHit = !SysConfig.GetInstance().SysINIData.IsPay;
            txtPayValue.Enabled = false;
            // The amount is fixed by the caller and shown with the N2 format, so 1234.5 appears as
            // "1,234.50"; btnPay_Click parses it back with decimal.TryParse, which accepts the
            // group separator.
            txtPayValue.Text = payValue.ToString("N2");
            // The order number is "S-" + storeSysCode + "-" + a 15-digit yyMMddHHmmssfff timestamp
            // + "-H" + POSId, e.g. S-X01-<timestamp>-H3 for store code X01 and POS 3. It is made
            // once per form, so retries, queries and forced completion all refer to the same
            // order. It is empty when the consumer machine configuration is missing.
            G_TransId = APICommonData.ABYXFJLogConfig != null ? ("S-" + APICommonData.ABYXFJLogConfig.storeSysCode + "-" + System.DateTime.Now.ToString("yyMMddHHmmssfff") + "-H"+POSId).Trim() : string.Empty;
        }

        /// <summary>
        /// Validates the amount, builds the payment request and runs the payment inside a modal
        /// FrmWaiting. Then it either returns OK with the Return* values filled, or shows the
        /// failure and offers the order query.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            //消费支付
            CardInfoMaster card = new CardInfoMaster();
            string strAmount = txtPayValue.Text.Trim();
            string strPayCode = txtPayCode.Text.Trim();
            decimal payValue;
            // Rejects text that does not parse and any amount of zero or less before anything is
            // sent.
            if (!decimal.TryParse(strAmount, out payValue) || payValue <= 0) {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "云消费机支付");
                return;
            }
            payValue = Math.Round(payValue, 2);

            // A code counts as a card number only when it is exactly 20 characters long and begins
            // with "88" (compared case-insensitively); any other entry, including an empty one,
            // leads to a card read on the serial port.
            if (strPayCode != null && !string.IsNullOrEmpty(strPayCode) && strPayCode.Length == 20 && string.Compare(strPayCode.Substring(0, 2), "88", true) == 0) {
                isPayCard = true;
            }

            // Without this configuration the store id, store code and staff id below cannot be
            // filled, so the method only logs and returns, with no message to the user.
            if (APICommonData.ABYXFJLogConfig == null) {
                Log.SaveLogByError("云消费机参数配置为空！");
                return;
            }
            PayMaster payMaster = new PayMaster();
            payMaster.DeviceNo = POSId;
            payMaster.PayAmt = payValue;
            // The payment request carries G_TransId, which the polling loop, btnquery_Click and
            // btncoerce_Click later use as the order to look up or record.
            payMaster.PayOrdNo = G_TransId;
            payMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;
            payMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;
            payMaster.LoginID = APICommonData.ABYXFJLogConfig.posStaff.id;
            payMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            payMaster.Define1 = APICommonData.GetInstance().userId;
            payMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            payMaster.PayWay = SysConfig.ABYXFJPayCode;
            System.GC.Collect();

            bool PaySuccess = false;
            string strPayMsg = string.Empty;
            string strPayTransId = string.Empty;
            // Passed to ShowMsg with the final message; it starts at 3 and is lowered to 1 on
            // every success branch.
            int second = 3;
            // Everything in this lambda runs as FrmWaiting's work; a return inside it ends only
            // the lambda, and the results reach the code after ShowDialog through the captured
            // PaySuccess, strPayMsg, strPayTransId and second.
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                payMaster.PayChannel = strPayCode;
                WordCard.SerialPortDevice serialPort = new WordCard.SerialPortDevice();
                if (!isPayCard) {
                    //默认扫描Mifare卡
                    serialPort.PortName = APICommonData.G_ParmConfig.XFJPort;
                    string  strMessage;
                    // Reads the card through the configured port using the configured card secret.
                    // A null dictionary or any message from the reader ends the attempt before a
                    // payment is sent.
                    Dictionary<string, string> dt = serialPort.GetCardCode(APICommonData.ABYXFJLogConfig.xfjCardSecret, out strMessage);
                    if (dt == null || !string.IsNullOrEmpty(strMessage)) {
                        DrasaRiaMessageBox.ShowMsg("云消费机读卡失败，请检查设备端口！", "云消费机支付");
                        Log.SaveLogByError("云消费机读卡失败！请检查设备端口！" + strMessage);
                        return;
                    }
                    // Only the first entry is used: its key becomes PayAuthNo and its value
                    // becomes the card number, sent as PayChannel.
                    KeyValuePair<string, string> cardMsg = dt.First();//返回第一个元素
                    payMaster.PayAuthNo = cardMsg.Key.ToString();               
                    payMaster.PayChannel = cardMsg.Value.ToString();//卡号
                    strCarNo = cardMsg.Value.ToString();//支付卡号
                    payMaster.XFJPayType = "2";
                }else {
                    //扫码为普通码
                    payMaster.PayChannel = strPayCode;
                    payMaster.XFJPayType = "2";//卡内扣款
                }
                // A payment is sent only when there is a channel value, so an empty card number
                // stops here with PaySuccess still false.
                if (payMaster.PayChannel != null && !string.IsNullOrEmpty(payMaster.PayChannel)) {
                    PayReturnMaster pay = commPayBLL.CommPay(payMaster);
                    // Marked before the answer is examined, so any request that reached CommPay
                    // makes cancelling ask for confirmation.
                    Isdeal = true;
                    // Immediate success needs return_code, result_code and trade_state all to
                    // equal PaySUCCESS, ignoring case; a USERPAYING trade_state goes to polling,
                    // and anything else is a failure.
                    if (string.Compare(pay.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(pay.result_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(pay.trade_state, PayCode.PaySUCCESS, true) == 0) {
                        //不用继续查询直接完成交易
                        second = 1;
                        PaySuccess = true;
                        strPayTransId = pay.ThreeOrderID;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付卡号:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), payMaster.PayChannel, G_TransId, strPayTransId));//生成日志
                    }else if (string.Compare(pay.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(pay.result_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(pay.trade_state, PayCode.PayUSERPAYING, true) == 0) {
                        // waiting points to the FrmWaiting being shown, because it is assigned
                        // before ShowDialog; the text tells the cashier that the customer is
                        // entering a password.
                        waiting.strWait = "支付中,等待用户输入密码...";
                        new Thread(Voice.PayDDZFVoice) { IsBackground = true }.Start();                      
                        QueryPayMaster queryMaster = new QueryPayMaster();
                        queryMaster.PayWay = SysConfig.ABYXFJPayCode;
                        queryMaster.QueryOrder = G_TransId;
                        queryMaster.Define1 = APICommonData.GetInstance().userId;
                        queryMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                        queryMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;
                        queryMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;
                        payMaster.DeviceNo = POSId;
                        // The polling window is one local minute from now; if no query gives a
                        // clear success or failure in that time, the lambda ends with PaySuccess
                        // false.
                        DateTime dtEdit = System.DateTime.Now;//1分钟 本地超时
                        DateTime endTime = dtEdit.AddMinutes(1);
                        DateTime timeNow = dtEdit;
                        int index = 1;
                        // The first query runs at once. Later passes spin until the Seconds part
                        // of the time since the last query is above 3, so queries come at least 4
                        // whole seconds apart, about 14 at most in the minute.
                        while (System.DateTime.Now <= endTime) {
                            TimeSpan lastTime = new TimeSpan(timeNow.Ticks);
                            DateTime noTime = System.DateTime.Now;
                            TimeSpan nowTime = new TimeSpan(noTime.Ticks);
                            if (index >= 2) {
                                TimeSpan ts = nowTime.Subtract(lastTime).Duration();
                                if (ts.Seconds <= 3) {
                                    continue;//间隔超过3秒再查询
                                }
                            }            
                            QueryReturnMaster queryPay = commPayBLL.CommQueryPay(queryMaster);
                            // For a query, success needs only return_code and result_code;
                            // trade_state is not checked here.
                            if (string.Compare(queryPay.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(queryPay.result_code, PayCode.PaySUCCESS, true) == 0) {
                                second = 1;
                                PaySuccess = true;
                                strPayTransId = queryPay.ThreeOrderID;
                                strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},支付卡号:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, payValue.ToString(), payMaster.PayChannel, G_TransId,strPayTransId));//生成日志
                                return;
                            }else if (string.Compare(queryPay.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(queryPay.result_code, PayCode.PayPAYERROR, true) == 0) {
                                Isdeal = true;
                                PaySuccess = false;
                                string strmessageCode = queryPay.messageCode;
                                string stererrCode = queryPay.errCode;
                                string strerrMsg = queryPay.return_msg + "," + queryPay.result_msg;
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", strmessageCode, stererrCode, strerrMsg);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), payMaster.PayChannel, G_TransId, stererrCode, strerrMsg));//生成日志
                                txtPayCode.SelectAll();
                                txtPayCode.Focus();
                                Paystatus = "False";
                                return;
                            } else if (string.Compare(queryPay.return_code, PayCode.PayPAYERROR, true) == 0 || string.Compare(queryPay.result_code, PayCode.PayPAYERROR, true) == 0 || string.Compare(queryPay.trade_state, PayCode.PayPAYERROR, true) == 0) {
                                Isdeal = true;
                                PaySuccess = false;
                                string strmessageCode = queryPay.messageCode;
                                string stererrCode = queryPay.errCode;
                                string strerrMsg = queryPay.return_msg != null && !string.IsNullOrEmpty(queryPay.return_msg) ? queryPay.return_msg : "接口无错误描述信息";
                                strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2}]", strmessageCode, stererrCode, strerrMsg);
                                Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, payValue.ToString(), payMaster.PayChannel, G_TransId, stererrCode, strerrMsg));//生成日志
                                txtPayCode.SelectAll();
                                txtPayCode.Focus();
                                Paystatus = "False";
                                return;
                            }
                            // timeNow marks the end of this query, and the 3-second gap in the
                            // next pass is measured from it.
                            index++;
                            timeNow = System.DateTime.Now;
                        }
                    }else {
                        // Covers every other first answer, including a failed call; both codes and
                        // both messages are logged and shown.
                        Isdeal = true;//交易完成
                        PaySuccess = false;
                        string strreturn_code = pay.return_code;
                        string strreturn_msg = pay.return_msg;
                        string strresult_code = pay.result_code;
                        string strresult_msg = pay.result_msg;
                        Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:[{4},{5}],错误描述:[{6},{7}]", lblTitle.Text, payValue.ToString(), payMaster.PayChannel, G_TransId, strreturn_code, strresult_code, strreturn_msg, strresult_msg));//生成日志
                        strPayMsg = string.Format("支付失败,错误码:[{0},{1}],错误描述:[{2},{3}]", strreturn_code, strresult_code, strreturn_msg, strresult_msg);
                        Paystatus = "False";
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                    }
                }
            }, 48, "正在飞速支付,请稍等...", false, true);
            // Must be set before ShowDialog so that the polling branch updates the dialog now on
            // screen and not an earlier one.
            this.waiting = frm;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            // A non-empty Message from the waiting dialog is taken as failure whatever the lambda
            // set, and the captured results are ignored.
            string strMsg = frm.Message;
            if (!string.IsNullOrEmpty(strMsg)) {
                System.GC.Collect();
                // Outside POS type "A", the query button and the red hint become visible so the
                // cashier can look up the same order.
                if (SysConfig.POSType != "A") {
                    btnquery.Visible = true;
                    lblText.Visible = true;
                }
                DrasaRiaMessageBox.ShowMsg(strMsg);
                Paystatus = "False";
                txtPayCode.SelectAll();
                txtPayCode.Focus();
                return;
            }else {
                if (PaySuccess) {
                    // On success, the message box is shown only when isHit is false; the form then
                    // closes with OK for the caller to read ReturnPayValue, ReturnTransId and
                    // PayRemark.
                    if (!isHit) {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    }
                    PayRemark = "支付卡号:" + strCarNo;
                    ReturnPayValue = payValue;
                    ReturnTransId = strPayTransId;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }else {
                    // Failure or an unclear result keeps the form open, so the cashier can scan
                    // again with the same G_TransId or use the query button.
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    if (SysConfig.POSType != "A") {
                        btnquery.Visible = true;
                        lblText.Visible = true;
                    }
                    Paystatus = "False";
                }
            }
        }
        /// <summary>
        /// Queries G_TransId once, with no local polling, inside a FrmWaiting given 60. Success
        /// closes the form as paid, and failure reveals btncoerce.
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            //查询订单
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
            // Makes sure the pay button can be seen again so the cashier can retry after a query.
            btnPay.Visible = true;//查询时可显示支付按扭
            string strPayMsg = string.Empty;
            bool query = false; 
            QueryPayMaster queryMaster = new QueryPayMaster();
            queryMaster.PayWay = SysConfig.ABYXFJPayCode;
            queryMaster.QueryOrder = G_TransId;
            queryMaster.Define1 = APICommonData.GetInstance().userId;
            queryMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            queryMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;
            queryMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;
            queryMaster.DeviceNo = POSId;   
            QueryReturnMaster returnquery = new QueryReturnMaster();
            FrmWaiting frm = new FrmWaiting((obj, args) => {
                returnquery = commPayBLL.CommQueryPay(queryMaster);
                // Only return_code and result_code are checked, as in the polling loop.
                if (string.Compare(returnquery.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(returnquery.result_code, PayCode.PaySUCCESS, true) == 0)
                {               
                            Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},支付卡号:{2},订单号:{3}", lblTitle.Text, txtPayValue.Text.Trim(), strCarNo, G_TransId));//生成日志
                            query = true;                
                    return;
                }else {
                    query = false;
                    string strErrMsg = string.Format("通讯码:{0},业务码:{1},错误描述:{2}", returnquery.messageCode, returnquery.errCode, returnquery.result_msg);
                    strPayMsg = "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},支付卡号:{2},订单号:{3},错误码:{4}", lblTitle.Text, txtPayValue.Text.Trim(), strCarNo, G_TransId, strErrMsg));//生成日志
                }
            }, 60, "正在查询订单信息,请稍等...", true, true);//订单查询等60s
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A message from the waiting dialog counts as a failed query, and forced completion is
            // offered.
            if (!string.IsNullOrEmpty(frm.Message)) {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                btncoerce.Visible = true;
                return;
            }else {
                if (query) {
                    // The amount is read back from the display text, since this path has no parsed
                    // payValue.
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    // No third-party transaction id is available here, so the POS order number is
                    // returned instead.
                    ReturnTransId = G_TransId;
                    PayRemark = "通过订单查询完成订单支付";
                    // Setting DialogResult on a form shown with ShowDialog also closes it.
                    this.DialogResult = DialogResult.OK;
                }else {
                    DrasaRiaMessageBox.ShowMsg(strPayMsg);
                    btncoerce.Visible = true;
                }
            }
        }

        /// <summary>
        /// Needs the PayEnforce flag on the logged-in staff or a passing GetStaffRule check, then a
        /// remark from FrmPayRemark. It stores a local MobilePayTransMaster with PayStatus "1" and
        /// returns OK only if the Add succeeds. ReturnTransId is not set on this path.
        /// </summary>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            //订单强制完成
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.PayEnforce, StaffCode)) {
                return;
            }
            FrmPayRemark frm = new FrmPayRemark();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK) {
                MobilePayTransBLL bll = new MobilePayTransBLL();
                MobilePayTransMaster master = new MobilePayTransMaster();
                // Id, TransId and AliWXTransId all take the POS order number, because no provider
                // transaction id exists for a forced order.
                master.Id = G_TransId;
                master.StoreId = StoreId;
                master.POSId = POSId;
                master.TransId = G_TransId;
                master.sellAmount = DataParse.GetDecimal(txtPayValue.Text.Trim());
                master.PayCode = txtPayCode.Text.Trim();
                master.CreatedTime = SysConfig.CurrentDateTimeString;
                master.PayStatus = "1";
                master.AliWXTransId = G_TransId;
                master.Define1 = frm.strPayRemark;
                // A null or failed result leaves the form open, and the cashier sees no message.
                ResultModel<string> result = bll.Add(master);
                if (result != null && result.IsSuccess) {
                    Log.SaveLogOnlinePay(string.Format("[{0}]强制完成订单支付,支付金额:{1},支付卡号:{2},订单号:{3}", lblTitle.Text, master.sellAmount, strCarNo, G_TransId));//生成日志
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    PayRemark = "订单强制完成," + master.Define1;
                   this.DialogResult = DialogResult.OK;
                }
            }
        }


        /// <summary>
        /// Before any payment is sent, the form closes at once. Once Isdeal is true, a confirmation
        /// is required, and agreeing closes the form without setting DialogResult OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!Isdeal) {
                txtPayCode.Text = string.Empty;
                this.Close();
            }else {
                txtPayCode.Text = string.Empty;
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认", null) == DialogResult.Yes) {
                    Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));//生成日志
                    this.Close();
                }
            }
        }

        private void FrmYXFJPay_Shown(object sender, EventArgs e)
        {
            txtPayCode.Focus();
            // Each skin image is applied only when Utils.GetFilePath returns a path; otherwise the
            // designer look of that control stays.
            string strFile = Utils.GetFilePath(@"icon/SalesPic/mian_textbox.png");
            if (!string.IsNullOrEmpty(strFile)) {
                picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                picTextBox.BackgroundImage = Image.FromFile(strFile);
                picTextBox2.BackgroundImage = Image.FromFile(strFile);
                picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }
            strFile = Utils.GetFilePath(@"icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(strFile)) {
                btnPay.FlatAppearance.BorderSize = 0;
                btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                btnPay.BackgroundImage = Image.FromFile(strFile);
            }
            strFile = Utils.GetFilePath(@"icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(strFile)) {
                btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                btnquery.BackgroundImage = Image.FromFile(strFile);
            }
            strFile = Utils.GetFilePath(@"icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(strFile)) {
                btncoerce.FlatAppearance.BorderSize = 0;
                btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                btncoerce.BackgroundImage = Image.FromFile(strFile);
            }
            strFile = Utils.GetFilePath(@"icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(strFile)) {
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(strFile);
            }
        }

        /// <summary>
        /// F2 and F3 trigger query and forced completion through PerformClick. F1 and Escape are
        /// set on the buttons through their KeyCode property.
        /// </summary>
        private void FrmYXFJPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) {
                //订单查询
                btnquery.PerformClick();
            }
            if (e.KeyCode == Keys.F3) {
                //订单强制完成
                btncoerce.PerformClick();
            }
        }

        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter, character 13, which scanners usually send after the code, starts payment
            // right away; Handled stops the key from being processed further.
            if (e.KeyChar == Convert.ToChar(13)) {
                //支付
                btnPay_Click(null, e);
                e.Handled = true;//阻止回车
            }
        }

        /// <summary>
        /// Shows the code entry box, its frame and its label only while scan-code payment is
        /// chosen, and moves focus to the box when it is shown.
        /// </summary>
        private void ReadioLoad()
        {
            if (radioRECode.Checked) {
                txtPayCode.Visible = true;
                picTextBox.Visible = true;
                label1.Visible = true;
                txtPayCode.Focus();
            } else {
                txtPayCode.Visible = false;
                picTextBox.Visible = false;
                label1.Visible = false;
            }
        }

        /// <summary>
        /// Both radio buttons call the same refresh, because a change to either one flips which
        /// mode is chosen.
        /// </summary>
        private void radioRECode_CheckedChanged(object sender, EventArgs e)
        {
            ReadioLoad();
        }

        private void radioCards_CheckedChanged(object sender, EventArgs e)
        {
            ReadioLoad();
        }
    }
}
