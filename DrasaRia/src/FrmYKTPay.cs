/*
 * Collects a card payment for one sale amount. The constructor records a pending order file and a
 * fresh transaction id. btnPay_Click submits the payment and then polls its status for up to a
 * minute inside a FrmWaiting dialog; once DialogResult is OK, the caller reads ReturnPayValue,
 * ReturnTransId and PayRemark. A failed or cancelled attempt sets Paystatus to "False" and shows
 * the order-query button, which re-checks the same transaction id; if that also fails, the
 * force-complete button appears and, for staff holding the PayEnforce right, saves a
 * MobilePayTransMaster record with a remark. Isdeal decides whether cancelling asks for
 * confirmation.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmYKTPay : BaseForm
    {
        /// <summary>
        /// Copied from SysINIData.IsPay in the constructor; when true, the success message box
        /// after a payment is skipped and the form closes straight away.
        /// </summary>
        public bool isHit;
        /// <summary>
        /// Set to "False" after any failed, timed-out or cancelled payment, so the next
        /// btnPay_Click compares it case-insensitively and issues a new G_TransId instead of
        /// reusing the one already sent.
        /// </summary>
        public string Paystatus { get; set; }
        /// <summary>
        /// 支付订单号
        /// </summary>
        private string G_TransId { get; set; }
        /// <summary>
        /// 支付人信息
        /// </summary>
        public string PayRemark { get; set; }

        /// <summary>
        /// Filled on every successful path (pay, query, force-complete) just before DialogResult is
        /// set to OK, so callers should only read it after an OK result.
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// Holds the G_TransId that was actually paid or confirmed by query; it stays unset if the
        /// dialog ends any other way.
        /// </summary>
        public string ReturnTransId { get; set; }
        /// <summary>
        /// Raw INI text; ShownYKTVoice plays the prompt only when this equals "1", ignoring case.
        /// </summary>
        public string payOpenVoice;
        /// <summary>
        /// 该条订单交易是否完成(是否可以值接关闭页面)
        /// </summary>
        public bool Isdeal = false;
        /// <summary>
        /// 销售单
        /// </summary>
        public SalesCommonMaster salesCommonMaster { get; set; }
        /// <summary>
        /// 商品集合
        /// </summary>
        public List<SalesDetailMaster> lstSalesDetail { get; set; }
        /// <summary>
        /// 订单文件存放名称
        /// </summary>
        public string orderFileName { get; set; }
        /// <summary>
        /// The caller passes the amount already due, the id it uses for the sale, and the sale
        /// itself, which may be null; in the shown code TransId is not stored, and the payment uses
        /// its own generated id.
        /// </summary>
        public FrmYKTPay(decimal payValue, string TransId, SalesCommonMaster objcurrentSalesCommmon)
        {
            InitializeComponent();
            // Read once here, so a change to the IsPay setting only takes effect on the next
            // instance of this form.
            this.isHit = SysConfig.GetInstance().SysINIData.IsPay;

            this.payOpenVoice = INIFile.GetInstance().IniReadValue("POS", INIType.PayOpenVoice.ToString());

            // The two new objects are placeholders: the master is replaced by the parameter on the
            // next lines, and the empty list is kept only when that parameter is null, so
            // btnPay_Click can always loop over lstSalesDetail.
            this.salesCommonMaster = new SalesCommonMaster();
            this.lstSalesDetail = new List<SalesDetailMaster>();
            this.salesCommonMaster = objcurrentSalesCommmon;
            this.lstSalesDetail = this.salesCommonMaster != null ? this.salesCommonMaster.lstSalesDetail : this.lstSalesDetail;

            

            // Every form instance starts with its own transaction id; it changes again only when a
            // retry follows a failure (Paystatus "False").
            this.G_TransId = Utils.GuidToStringID();
            // The amount cannot be edited here; btnPay_Click parses it back from this text.
            this.txtPayValue.Enabled = false;
            // N2 adds two decimals and group separators, e.g. 1234.5 becomes "1,234.50", which
            // decimal.TryParse accepts again because its default number style allows thousands
            // separators.
            this.txtPayValue.Text = payValue.ToString("N2");
            if (salesCommonMaster != null)
            {
                //生成订单文件名称
                orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                // Saves the pending sale under the millisecond timestamp name so it can be deleted
                // later by btnCancel_Click or btncoerce_Click through the same orderFileName.
                ReplaceOrder.ReplaceSavePutOrder(salesCommonMaster, SysConfig.YKTPayCode, payValue, orderFileName, "");
            }
            else
            {
                // With no sale there is no order file to delete, so Isdeal is set to send
                // btnCancel_Click down the confirmation branch instead of the delete-and-close
                // branch.
                Isdeal = true;
            }
        }
        #region 订单支付
        /// <summary>
        /// Validates configuration, network and amount, then runs the pay request and status
        /// polling inside a FrmWaiting dialog, and finally acts on its outcome: cancel the order if
        /// the waiting form returned a message, close with OK on success, otherwise report the
        /// failure and show the query button.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            //检验一卡通支付配置
            if (APICommonData.YKTConfig == null || string.IsNullOrEmpty(APICommonData.YKTConfig.payStoreAuthToken))
            {
                DrasaRiaMessageBox.ShowMsg("未获取到一卡通支付配置信息.");
                return;
            }

            // Only checks that some network interface is up; it does not show that the payment
            // service can be reached.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }

            string payValuetxt = txtPayValue.Text.Trim();
            decimal payValue = 0;
            if (!decimal.TryParse(payValuetxt, out payValue) || payValue <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                return;
            }
            // Rounds to cents, e.g. 12.345 becomes 12.34 under decimal.Round's default banker's
            // rounding, so the amount sent, logged and returned all match.
            payValue = decimal.Round(payValue, 2);

            //商品列表
            List<DrasaRia.Pay.YKTBLL.ItemMaster> listitem = new List<DrasaRia.Pay.YKTBLL.ItemMaster>();
            foreach (var info in lstSalesDetail)
            {
                DrasaRia.Pay.YKTBLL.ItemMaster item = new DrasaRia.Pay.YKTBLL.ItemMaster();
                // Item names are URL-encoded as UTF-8 before being passed to the pay request,
                // while codes, quantities and amounts are sent as plain ToString text.
                item.ItemName = System.Web.HttpUtility.UrlEncode(info.ItemName, Encoding.UTF8);
                item.ItemCode = info.ItemCode;
                item.Qty = info.SalesQty.ToString();
                item.RetailPrice = info.SellingAmt.ToString();
                listitem.Add(item);
            }
            //页面二次支付时，重新生成订单号
            if (!string.IsNullOrEmpty(Paystatus) && Paystatus.ToLower() == "false".ToLower())
            {
                // A previous attempt with the old id failed or was cancelled, so a new id keeps
                // this attempt from being confused with it.
                G_TransId = Utils.GuidToStringID();
            }
            bool PaySuccess = false;
            string strPayMsg = string.Empty;

            // Passed as the message-box duration: it stays 3 for failures and becomes 1 on
            // success, when the form closes right after.
            int payciwashow = 3;//按钮上等待TS消息框时间(为成功时为消息框时间为3,如果成功时处于等待状态时间为1 即可)

            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                // Set before the request so that, from here on, cancelling the form asks for
                // confirmation even if the request later fails.
                Isdeal = true;
                //支付方法
                DrasaRia.Pay.YKTBLL.ReturnPayMaster returnpay = DrasaRia.Pay.YKTBLL.YKTPayBLL.YKTPayrequest(G_TransId, payValue.ToString(), listitem);
                //订单支起成功再执行查询
                if (returnpay != null && string.Compare(returnpay.retCode, DrasaRia.Pay.YKTBLL.YKTCode.YKTPay1, true) == 0)
                {
                    // The prompt runs on its own background thread, so the status loop below
                    // starts without waiting for the sound.
                    ShownYKTVoice();
                    DateTime s1 = DateTime.Now;
                    //1分钟超时
                    DateTime s2 = s1.AddMinutes(1);

                    // index 1 lets the first query run at once; every later pass spins until
                    // time1, reset after each query, lies more than two whole seconds back, so
                    // queries come about three seconds apart, e.g. at 0 s, 3 s, 6 s, until the
                    // one-minute deadline s2.
                    int index = 1;
                    DateTime time1 = DateTime.Now;
                    while (DateTime.Now <= s2)
                    {
                        TimeSpan t1 = new TimeSpan(time1.Ticks); //Time of operation  
                        TimeSpan t2 = new TimeSpan(DateTime.Now.Ticks); //Time of operation  
                        if (index >= 2)
                        {
                            //每2秒执行查询操作
                            TimeSpan t = t2.Subtract(t1).Duration();
                            // TimeSpan.Seconds is only the seconds part, which is enough here
                            // because time1 is refreshed after each query and the gap never nears
                            // a minute.
                            if (t.Seconds <= 2)
                            {
                                continue;
                            }
                        }
                        //查询接口
                        DrasaRia.Pay.YKTBLL.ReturnPayMaster returnquery = DrasaRia.Pay.YKTBLL.YKTPayBLL.YKTPayquery(G_TransId);
                        // A YKTPay1 result ends polling with success; YKTPay2 or YKTPay3 ends it
                        // with failure; a null result or any other code leaves the loop polling
                        // until s2.
                        if(returnquery != null && string.Compare(returnquery.retCode, DrasaRia.Pay.YKTBLL.YKTCode.YKTPay1, true) == 0)
                        {
                            string userName = string.Empty;
                            string CardNo = string.Empty;
                            if(returnquery.body != null)
                            {
                                userName = returnquery.body.UserName;
                                CardNo = returnquery.body.CardNo;
                                // PayRemark is filled only when the query returns a body;
                                // otherwise the name and card shown in the message and log are
                                // empty.
                                PayRemark = string.Format("{0},{1}", userName, CardNo);
                            }
                            ReturnPayValue = payValue;
                            ReturnTransId = G_TransId;

                            payciwashow = 1;
                            PaySuccess = true;
                            strPayMsg = string.Format("支付成功.{0}姓名:{1},卡号:{2}", System.Environment.NewLine, userName, CardNo);
                            DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},订单号:{2},支付人姓名:{3},支付卡号:{4}", lblTitle.Text, payValue.ToString(),G_TransId, userName, CardNo));
                            break;
                        }
                        else if(returnquery != null)
                        {
                            if(string.Compare(returnquery.retCode, DrasaRia.Pay.YKTBLL.YKTCode.YKTPay3, true) == 0 || string.Compare(returnquery.retCode, DrasaRia.Pay.YKTBLL.YKTCode.YKTPay2, true) == 0)
                            {
                                Isdeal = true;
                                PaySuccess = false;
                                string errorCode = returnquery.retCode;
                                string retMessage = returnquery.retMessage;
                                strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", errorCode, retMessage);
                                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},订单号:{2},错误码:{3},错误描述:{4}", lblTitle.Text, payValue.ToString(), G_TransId,errorCode, retMessage));
                                // Paystatus "False" makes a later btnPay_Click use a fresh
                                // transaction id.
                                Paystatus = "False";
                                break;
                            }
                        }
                        ++index;
                        time1 = DateTime.Now;
                    }
                }
                else
                {
                    Isdeal = true;
                    PaySuccess = false;
                    // A null reply is logged and shown with an empty error code and a fixed
                    // message.
                    string errorCode = returnpay != null ? returnpay.retCode : string.Empty;
                    string retMessage = returnpay != null ? returnpay.retMessage : "支付接口无返回信息(服务异常或网络异常)";
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},订单号:{2},错误码:[{3}],错误描述:[{4}]", lblTitle.Text, payValue.ToString(),G_TransId, errorCode, retMessage));
                    strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", errorCode, retMessage);
                    Paystatus = "False";
                }
                
            }, 48, "正在飞速支付,请稍等...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterParent;
            // Blocks until the waiting form finishes, so the flags and the message set by the
            // delegate are ready to read afterwards.
            frmWaiting.ShowDialog(this);
            string msg = frmWaiting.Message;
            // A non-empty message from the waiting form is treated as an interrupted payment: any
            // voice is stopped and the transaction is sent to the cancel call before anything
            // else.
            if (!string.IsNullOrEmpty(msg))
            {
                //关闭取消声音
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Voice.ClosePayVoice();
                }
                //支付撤销接口
                DrasaRia.Pay.YKTBLL.ReturnPayMaster returncancel = DrasaRia.Pay.YKTBLL.YKTPayBLL.YKTPaycancel(G_TransId);
                if (returncancel != null && string.Compare(returncancel.retCode, DrasaRia.Pay.YKTBLL.YKTCode.YKTPay1, true) == 0)
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("一卡通取消了交易订单,取消人:{0},订单号:{1},支付金额:{2},操作描述:{3}", StaffName, G_TransId, txtPayValue.Text, msg));
                    msg += "订单已取消成功";
                }
                else
                {
                    string retMessage = returncancel != null ? returncancel.retMessage : string.Empty;
                    TLog.Log.SaveLogOnlinePay(string.Format("一卡通取消了交易订单,取消人:{0},订单号:{1},支付金额:{2},操作描述:{3},接口错误描述:{4}", StaffName, G_TransId, txtPayValue.Text, msg, retMessage));
                    msg += "订单已取消失败";
                    // When the cancel call fails, the payment state is unknown, so the query
                    // button and the red hint appear so the operator can check the same G_TransId.
                    btnquery.Visible = true;
                    lblText.Visible = true;
                }
                Isdeal = true;
                DrasaRiaMessageBox.ShowMsg(msg);
                // Makes the next pay attempt use a new id even though the cancel for this one may
                // have failed.
                Paystatus = "False";
            }
            else
            {
                if (PaySuccess)
                {
                    if (!isHit)
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, payciwashow);
                    }
                    this.ReturnPayValue = payValue;
                    this.ReturnTransId = G_TransId;

                    // On a modal form, setting DialogResult closes it and returns OK to the
                    // caller.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1")|| SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                    {
                        Voice.AutoPayFailureVoice();
                    }
                    // If the one-minute polling ran out with no final code, strPayMsg is still
                    // empty and this box shows no error text.
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, payciwashow);
                    btnquery.Visible = true;
                    lblText.Visible = true;
                    Paystatus = "False";
                }
            }
            
        }
        #endregion
        #region 取消
        /// <summary>
        /// While Isdeal is false no payment has been attempted, so the pending order file is
        /// deleted and the form closes; once a payment was attempted or there is no sale, the
        /// operator must confirm, and the order file is left in place.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!Isdeal)//订单未完成交易可以直接关闭窗体
            {
                //删除订单文件数据
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                this.Close();
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认", null) == DialogResult.Yes)
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));
                    this.Close();
                }
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// Runs one status query for the current G_TransId; a confirmed payment closes the form
        /// with OK using the displayed amount, while any other outcome shows a message and reveals
        /// the force-complete button.
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
            string strPayMsg = string.Empty;
            bool query = false;

            // Starts with an empty object so the success branch after the dialog has a reference
            // to read, though that branch runs only when the delegate replaced it with a
            // successful reply.
            DrasaRia.Pay.YKTBLL.ReturnPayMaster returnquery = new DrasaRia.Pay.YKTBLL.ReturnPayMaster();
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                returnquery = DrasaRia.Pay.YKTBLL.YKTPayBLL.YKTPayquery(G_TransId);
                if(returnquery != null && string.Compare(returnquery.retCode, DrasaRia.Pay.YKTBLL.YKTCode.YKTPay1, true) == 0)
                {
                    if (returnquery.body != null)
                    {
                        string userName = returnquery.body.UserName;
                        string CardNo = returnquery.body.CardNo;
                        PayRemark = string.Format("{0},{1}", userName, CardNo);
                    }
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询完成订单支付,支付金额:{1},订单号:{2}", lblTitle.Text, txtPayValue.Text.Trim(), G_TransId));
                    query = true;
                }
                else
                {
                    query = false;
                    string errorCode = returnquery != null ? returnquery.retCode : string.Empty;
                    string retMessage = returnquery != null ? returnquery.retMessage : "服务异常或网络异常";
                    string errorstr = string.Format("错误码:{0},错误描述:{1}", errorCode, retMessage);
                    strPayMsg = "无订单支付信息,请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]通过订单查询失败,支付金额:{1},订单号:{2},{3}", lblTitle.Text, txtPayValue.Text.Trim(), G_TransId,errorstr));
                }
            }, 60, "正在查询订单信息,请稍等...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                this.btncoerce.Visible = true;
            }
            else if (query)
            {
                string userName = string.Empty;
                string CardNo = string.Empty;
                if (returnquery.body != null)
                {
                    userName = returnquery.body.UserName;
                    CardNo = returnquery.body.CardNo;
                    PayRemark = string.Format("{0},{1}", userName, CardNo);
                }
                // The amount comes from the disabled text box, i.e. the value formatted in the
                // constructor, and not from the query reply.
                ReturnPayValue = DrasaRia.TData.DataParse.GetDecimal(txtPayValue.Text.Trim());
                ReturnTransId = G_TransId;

                DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(strPayMsg);
                this.btncoerce.Visible = true;
            }
        }
        #endregion

        #region 强制完成
        /// <summary>
        /// Lets a permitted operator end the sale without a confirmed payment: it saves a record
        /// keyed by G_TransId with the remark typed in FrmPayRemark, then closes with OK.
        /// </summary>
        private void btncoerce_Click(object sender, EventArgs e)
        {

            // Allowed if the logged-in staff has PayEnforce; otherwise GetStaffRule must grant
            // Authorize.PayEnforce, and a false result returns silently.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && GetStaffRule(Authorize.PayEnforce, StaffCode) == false)
            {
                return;
            }
            FrmPayRemark frmPayRemark = new FrmPayRemark();
            frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            frmPayRemark.ShowDialog();
            if (frmPayRemark.DialogResult == DialogResult.OK)
            {

                DrasaRia.ItemManage.BLL.MobilePayTransBLL moBLL = new DrasaRia.ItemManage.BLL.MobilePayTransBLL();
                DrasaRia.ItemManage.Entity.MobilePayTransMaster mobileModel = new DrasaRia.ItemManage.Entity.MobilePayTransMaster();
                // The same G_TransId fills Id, TransId and AliWXTransId, so the saved record can
                // be matched to this attempt's id.
                mobileModel.Id = G_TransId;
                mobileModel.StoreId = this.StoreId;
                mobileModel.POSId = POSId;
                mobileModel.TransId = G_TransId;
                mobileModel.sellAmount = DrasaRia.TData.DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                mobileModel.CreatedTime = SysConfig.CurrentDateTimeString;
                mobileModel.PayStatus = "1";//离线状态
                mobileModel.AliWXTransId = G_TransId;
                mobileModel.Define1 = frmPayRemark.strPayRemark;
                // The order file is deleted and the form closes only if the save reports success;
                // otherwise nothing changes and the button stays available.
                ResultModel<string> result = moBLL.Add(mobileModel);
                if (result != null && result.IsSuccess)
                {
                    //删除订单文件数据
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);

                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]强制完成订单支付,支付金额:{1},订单号:{2}", lblTitle.Text, mobileModel.sellAmount, G_TransId));
                    this.ReturnPayValue = DrasaRia.TData.DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                    // The remark is prefixed so callers can tell a forced completion from one
                    // confirmed by the payment service.
                    PayRemark = "订单强制完成," + mobileModel.Define1;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        #endregion

        #region 界面加载
        /// <summary>
        /// Loads skin images only for files that GetFilePath resolves to a non-empty path; a
        /// missing image leaves the designer look in place.
        /// </summary>
        private void FrmYKTPay_Shown(object sender, EventArgs e)
        {
            string picpath = Utils.GetFilePath(@"icon/SalesPic/mian_textbox.png");
            if (!string.IsNullOrEmpty(picpath))
            {
                this.picTextBox2.BackgroundImage = Image.FromFile(picpath);
                this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }

            picpath = Utils.GetFilePath(@"icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(picpath))
            {
                this.btnPay.FlatAppearance.BorderSize = 0;
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = Image.FromFile(picpath);
            }

            picpath = Utils.GetFilePath(@"icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(picpath))
            {
                this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnquery.BackgroundImage = Image.FromFile(picpath);
            }

            picpath = Utils.GetFilePath(@"icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(picpath))
            {
                this.btncoerce.FlatAppearance.BorderSize = 0;
                this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncoerce.BackgroundImage = Image.FromFile(picpath);
            }
            picpath = Utils.GetFilePath(@"icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(picpath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(picpath);
            }
        }

        /// <summary>
        /// Called from the payment delegate once the pay request is accepted; IsBackground keeps
        /// the sound thread from holding the process open when the application exits.
        /// </summary>
        public void ShownYKTVoice()
        {

            if (string.Compare(payOpenVoice, "1", true) == 0)
            {
                Thread th = new Thread(Voice.YKTAuido);
                th.IsBackground = true;
                th.Start();

            }
        }
        #endregion

    }
}
