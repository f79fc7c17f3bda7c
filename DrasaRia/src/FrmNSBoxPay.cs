/*
 * Runs one payment on a payment box for a fixed amount and reports the outcome to the caller
 * through DialogResult.OK and public properties. A payment goes through NYBoxCommPayBLL.NYBoxPay.
 * After a failure the form offers an order query through NYBoxQuery. After a failed query it
 * offers a permission-gated forced completion that stores a MobilePayTransMaster record. These
 * steps share G_TransId (the local order number), thirdOrderID (the box's order id), orderFileName
 * (the pending-order copy) and Isdeal, which decides how Cancel behaves. The buttons appear in
 * that order, so a query always runs after at least one failed payment attempt in the same form.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.Pay;
using DrasaRia.Pay.NSBoxBLL;
using DrasaRia.ItemManage.BLL;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia
{
    /// <summary>
    /// Callers show this form modally and read ReturnTransId, ReturnPayValue, PayRemark and PayType
    /// after DialogResult.OK. StoreId, POSId, StaffCode and StaffName are inherited from BaseForm.
    /// </summary>
    public class FrmNSBoxPay : BaseForm
    {
        /// <summary>
        /// Carries a TransferData with OrderId and PayChannel. It is invoked directly inside the
        /// Pay click handler, so handlers run before the form closes.
        /// </summary>
        public event Action<TransferData> LinePayCallBack;
        /// <summary>
        /// PayCode is passed unchanged to every NYBoxPay and NYBoxQuery call. TransId is the first
        /// local order number, and payValue is the only amount this form charges.
        /// </summary>
        public FrmNSBoxPay(string PayCode, decimal payValue, string TransId, SalesCommonMaster currentSalesCommmon)
        {
            this.InitializeComponent();
            this.strPayCode = PayCode;
            // When IsPay is off, isHit suppresses the success message box. Failures are still
            // shown.
            this.isHit = !SysConfig.GetInstance().SysINIData.IsPay;
            this.G_TransId = TransId;

            // The amount cannot be edited here, so every attempt charges the text written below.
            txtPayValue.Enabled = false;
            // Forced completion overwrites this with the amount parsed back from the text box. The
            // payment and query paths leave it at payValue.
            this.ReturnPayValue = payValue;
            txtPayValue.Text = payValue.ToString("N2");
            if (currentSalesCommmon != null)
            {
                // The copy is keyed by local time to the millisecond, for example
                // "20240101093000123". Success, a successful query and a recorded forced
                // completion delete it.
                this.orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                // The same orderFileName is passed to every later ReplaceDeletePutOrder call,
                // which is how the copy is found again.
                ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, strPayCode, payValue, this.orderFileName, string.Empty);//自动替单保存在线支付
            }
            else
            {
                // There is no pending-order copy without sales data, so Cancel always goes through
                // the confirmation branch.
                Isdeal = true;
            }
        }
        /// <summary>
        /// Set from NYBoxPay's out value on both success and failure, then sent to NYBoxQuery.
        /// btnPay_Click declares a local with the same name, so assignments there use
        /// this.thirdOrderID.
        /// </summary>
        public string thirdOrderID { get; set; }

        /// <summary>
        /// Public, so a caller can change it after construction to show or hide the success
        /// message.
        /// </summary>
        public bool isHit;

        /// <summary>
        /// False only when sales data was given and no payment attempt has failed yet.
        /// </summary>
        public bool Isdeal;

        public string strPayCode { get; set; }

        public string PayRemark { get; set; }

        private string G_TransId { get; set; }

        /// <summary>
        /// Read only by btnPay_Click and never set in this class, so any new-order-number behaviour
        /// depends on what the caller assigns before the form is shown.
        /// </summary>
        public string Paystatus { get; set; }

        public string orderFileName { get; set; }

        public decimal ReturnPayValue { get; set; }

        /// <summary>
        /// Set from the box order id on payment or query success. Forced completion does not set
        /// it.
        /// </summary>
        public string ReturnTransId { get; set; }

        public bool IsBeginPay { get; set; }

        /// <summary>
        /// Holds the channel display name from GetPayChannel, set only on payment success. Query
        /// success and forced completion leave it empty.
        /// </summary>
        public string PayType = string.Empty;

        #region 扫码支付
        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {
            // This only checks that some network interface is up. A failure to reach the box still
            // comes back as a nonzero status.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }
            // The amount is re-read from the display text rather than from ReturnPayValue.
            string strAmtInput = this.txtPayValue.Text.Trim(); //交易金额
            decimal amt = 0;
            // The box is read-only and holds the constructor's "N2" text, so it carries group
            // separators. For example, 1234.5 shows as "1,234.50", and decimal.TryParse with its
            // default number style reads it back as 1234.50.
            if (!decimal.TryParse(strAmtInput, out amt) || amt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                return;
            }
            else
            {
                // The amount is sent as amt.ToString(), with no group separators. For example,
                // "1,234.50" parses to 1234.50 and goes out as "1234.50".
                amt = Math.Round(amt, 2);
            }
            // True only when Paystatus equals "False" in any letter case, and only then does the
            // attempt get a new order number. Null, empty or any other value keeps the current
            // G_TransId, so a retry after an unclear result is sent under the same order number.
            if (!(Paystatus == null || string.IsNullOrEmpty(Paystatus) || string.Compare(Paystatus, "False", true) != 0))
            {
                // Replaces the order number for this and every later attempt, query and forced
                // completion in the form.
                G_TransId = Utils.GuidToStringID();
            }
            
            // This is set before the box call, so it stays true even when the payment fails.
            this.IsBeginPay = true;
            // Logs the display text, so this entry shows "1,234.50" where the failure log shows
            // "1234.50".
            TLog.Log.SaveLogOnlinePay(string.Format("请求前参数:支付方式:[{0}({1})],支付金额:{2},订单号:{3}", lblTitle.Text, strPayCode, strAmtInput, G_TransId));
            string thirdOrderID;
            string payChannelCode;
            // A status of 0 means paid. Any other value is turned into text through PAY_STATUUS
            // descriptions.
            int statusCode = NYBoxCommPayBLL.NYBoxPay(this.strPayCode, G_TransId, amt.ToString(), out thirdOrderID, out payChannelCode);

            if (statusCode == 0) //成功
            {
                // Kept on the form so a later query or the result properties can use it.
                this.thirdOrderID = thirdOrderID;
                // Drops the pending-order copy now that the box reports the order paid.
                ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                //支付成功
                if (!isHit)
                    DrasaRiaMessageBox.ShowMsg(string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, this.thirdOrderID), 1);
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}({1})]支付成功,支付金额:{2},订单号:{3},支付流水号:{4}", lblTitle.Text, strPayCode, strAmtInput, G_TransId, this.thirdOrderID));
                this.ReturnTransId = this.thirdOrderID;
                // This also raises LinePayCallBack, so subscribers hear of the channel only on a
                // successful payment.
                PayType = GetPayChannel(payChannelCode);
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                //播放第三方渠道支付失败声音(支付宝、微信、银联)
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") ||
                    SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Voice.AutoPayFailureVoice();
                }
                // After a failed attempt, Cancel asks for confirmation and no longer deletes the
                // pending-order copy. The box's own order id is kept so Order Query can send it.
                Isdeal = true;
                this.thirdOrderID = thirdOrderID;
                // Shows the query button and the hint label. Both stay visible for any later
                // retry.
                this.btnquery.Visible = true;
                lblText.Visible = true;
                // Turns the numeric code into text through PAY_STATUUS descriptions, or the
                // unknown-status text.
                string strMsg = getCodePayName(statusCode.ToString());
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}({1})]支付失败,支付金额:{2},订单号:{3},错误码:[{4}],错误描述:[{5}]", lblTitle.Text, strPayCode, amt, G_TransId, statusCode, strMsg));
                DrasaRiaMessageBox.ShowMsg(string.Format("支付失败,错误码:{0},错误描述:{1}", statusCode.ToString(), strMsg), 3);
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
            // The query uses the order number and box order id from the last payment attempt.
            int statusCode = NYBoxCommPayBLL.NYBoxQuery(this.strPayCode, G_TransId, thirdOrderID);
            if (statusCode == 0)//成功
            {
                // Same clean-up as a direct success, keyed by the same orderFileName.
                ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                // The order number is logged both as order number and as voucher number.
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}({1})]通过订单查询完成订单支付,支付金额:{2},订单号:{3},订单凭证号:{4}", lblTitle.Text, strPayCode, txtPayValue.Text.Trim(), G_TransId, G_TransId));
                // The box order id is the one kept from the failed payment attempt.
                this.ReturnTransId = thirdOrderID;;
                // Neither PayType nor LinePayCallBack is set on this path, so subscribers do not
                // hear of a payment finished by query.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Forced completion is offered only after a query has failed.
                this.btncoerce.Visible = true;
                // Uses QUERY_STATUS, not PAY_STATUUS, so the same number can map to different text
                // than a payment code.
                string strMsg = getCodeQueryName(statusCode.ToString());
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}({1})]通过订单查询失败,支付金额:{2},订单号:{3},错误码:{4},错误描述:{5}", lblTitle.Text, strPayCode, txtPayValue.Text.Trim(), G_TransId, statusCode, strMsg));
                DrasaRiaMessageBox.ShowMsg(string.Format("订单支付失败,订单描述:{0}", strMsg), 3);
            }
        }
        #endregion

        #region 强制完成
        /// <summary>
        /// 强制完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            // This proceeds if the logged-in staff holds PayEnforce, or if GetStaffRule grants it
            // for StaffCode. Otherwise it returns silently.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.PayEnforce, this.StaffCode))
            {
                return;
            }
            // Only an OK from the remark dialog records anything. Any other result leaves the form
            // as it was.
            FrmPayRemark frmPayRemark = new FrmPayRemark();
            frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            frmPayRemark.ShowDialog();
            if (frmPayRemark.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                MobilePayTransBLL bll = new MobilePayTransBLL();
                MobilePayTransMaster model = new MobilePayTransMaster();
                // The local order number fills Id, TransId and AliWXTransId, because no channel
                // transaction id is confirmed here.
                model.Id = G_TransId;
                // Store and POS come from the inherited form properties.
                model.StoreId = this.StoreId;
                model.POSId = this.POSId;
                model.TransId = G_TransId;
                // Recorded at the constructor amount, before ReturnPayValue is re-read below.
                model.sellAmount = ReturnPayValue;
                model.PayCode = string.Empty;
                model.CreatedTime = SysConfig.CurrentDateTimeString;
                // The record is stored as paid ("1") with an empty PayCode.
                model.PayStatus = "1";
                model.AliWXTransId = G_TransId;
                // The operator's remark is kept in Define1 and reused for PayRemark below.
                model.Define1 = frmPayRemark.strPayRemark;
                ResultModel<string> ret = bll.Add(model);
                // If the record cannot be added, the dialog stays open and no message is shown.
                if (ret != null && ret.IsSuccess)
                {
                    ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]强制完成订单支付,支付金额:{1},订单号:{2}", lblTitle.Text, model.sellAmount, G_TransId));
                    // Replaces ReturnPayValue with the amount parsed back from the display text
                    // through DataParse.GetDecimal.
                    this.ReturnPayValue = DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                    // The remark entered in FrmPayRemark is prefixed so callers can tell a forced
                    // completion apart.
                    this.PayRemark = "订单强制完成," + model.Define1;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion

        #region 取消
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Isdeal is false only when sales data was passed in and no attempt has failed. In
            // that case the pending-order copy is dropped without asking.
            if (!this.Isdeal)
            {
                ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                // Close on a modal form with no DialogResult set returns Cancel to the caller.
                this.Close();
            }
            else
            {
                // Answering No keeps the form open with its state unchanged.
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认") == DialogResult.Yes)
                {
                    // Logs the staff name with the order number so an abandoned order can be
                    // traced.
                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", this.StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));
                    this.Close();
                }
            }
        }
        #endregion
        /// <summary>
        /// Images are loaded on Shown, so a missing file does not block construction.
        /// </summary>
        private void FrmNSBoxPay_Shown(object sender, EventArgs e)
        {
            this.BgImage();
        }

        #region 设置控件背景图片
        /// <summary>
        /// 设置控件背景图片
        /// </summary>
        public void BgImage()
        {
            // Each image is applied only when Utils.GetFilePath returns a path, so missing files
            // leave the designer look.
            string fileName = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            // Image.FromFile loads the whole image, and an unreadable file would throw here.
            if (!string.IsNullOrEmpty(fileName))
            {
                this.picTextBox2.BackgroundImage = Image.FromFile(fileName);
                this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }

            fileName = Utils.GetFilePath("icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btnPay.FlatAppearance.BorderSize = 0;
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = Image.FromFile(fileName);
            }

            fileName = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(fileName);
            }

            // The query button reuses the cancel button's image.
            fileName = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnquery.BackgroundImage = Image.FromFile(fileName);
            }

            fileName = Utils.GetFilePath("icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btncoerce.FlatAppearance.BorderSize = 0;
                this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncoerce.BackgroundImage = Image.FromFile(fileName);
            }

            // Skin 2 and 3 each get their own title colour. Any other value uses the third one,
            // which replaces the designer colour.
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.panelTitle.BackColor = ColorTranslator.FromHtml("#99562b");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.panelTitle.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                this.panelTitle.BackColor = ColorTranslator.FromHtml("#569857");
            }
        }
        #endregion

        #region 快捷键（Esc关闭，F1确认支付）
        /// <summary>
        /// 窗体按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNSBoxPay_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keys = e.KeyCode;
        }

        /// <summary>
        /// 获取当前支付的状态描述
        /// </summary>
        /// <param name="stCode">错误码</param>
        /// <returns></returns>
        public string getCodePayName(string stCode)
        {
            try
            {
                // Enum.Parse accepts any numeric string, including values the enum does not
                // define. For those, GetField returns null and the call throws, so the catch
                // returns the unknown-status text. Non-numeric codes end there too.
                NSBoxCode.PAY_STATUUS str = (NSBoxCode.PAY_STATUUS)Enum.Parse(typeof(NSBoxCode.PAY_STATUUS), stCode, true);
                var p = str as Enum;
                DescriptionAttribute[] DesArr = (DescriptionAttribute[])p.GetType().GetField(p.ToString())
                                                .GetCustomAttributes(typeof(DescriptionAttribute), false);
                // Only the first DescriptionAttribute is used. A defined member without one also
                // gives the unknown-status text.
                return DesArr.Length > 0 ? DesArr[0].Description : "未知状态";
            }
            catch (Exception ex)
            {
                // Any exception from parsing or reflection ends here, so this method never throws
                // to its callers.
                return "未知状态";
            }
        }

        /// <summary>
        /// 获取当前查询的状态描述
        /// </summary>
        /// <param name="stCode">错误码</param>
        /// <returns></returns>
        public string getCodeQueryName(string stCode)
        {
            try
            {
                // Same lookup as getCodePayName, against QUERY_STATUS.
                NSBoxCode.QUERY_STATUS str = (NSBoxCode.QUERY_STATUS)Enum.Parse(typeof(NSBoxCode.QUERY_STATUS), stCode, true);
                var p = str as Enum;
                DescriptionAttribute[] DesArr = (DescriptionAttribute[])p.GetType().GetField(p.ToString())
                                                .GetCustomAttributes(typeof(DescriptionAttribute), false);
                return DesArr.Length > 0 ? DesArr[0].Description : "未知状态";
            }
            catch (Exception ex)
            {
                return "未知状态";
            }
        }

        /// <summary>
        /// This maps the box's channel code to a display name and a channel tag. An unknown code
        /// gives an empty name and tag, and the callback is still raised.
        /// </summary>
        public string GetPayChannel(string payCode)
        {
            string ret = string.Empty;
            string strpaycode = "";
            // For example, "2" gives the name "支付宝" and the tag "ALIPAY".
            switch (payCode)
            {
                case "1"://微信支付
                    ret = "微信";
                    strpaycode = "WXPAY";
                    break;
                case "2"://支付宝
                    ret = "支付宝";
                    strpaycode = "ALIPAY";
                    break;
                case "3"://掌银
                    ret = "掌银";
                    strpaycode = "UNIONPAY";
                    break;
                case "4"://优惠券
                    ret = "优惠券";
                    strpaycode = "YLPAY";
                    break;
                default:
                    break;
            }

            // The callback gets the local order number, not the box order id.
            if (LinePayCallBack != null)
            {
                LinePayCallBack(new TransferData
                {
                    OrderId = this.G_TransId,
                    PayChannel = strpaycode
                });
            }

            // Returns the display name that btnPay_Click stores in PayType.
            return ret;
        }
        #endregion

        /// <summary>
        /// Stays null unless components are added to it. Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons sit in a right-to-left flow panel: Cancel at the right, then Pay, Query and
        /// Forced Completion. Query, Forced Completion and the red hint label start hidden, and the
        /// code shows them after failures.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNSBoxPay));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnPay = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnquery = new DrasaRia.TControl.TEscButton();
            this.btncoerce = new DrasaRia.TControl.TEscButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picTextBox2 = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(548, 46);
            this.panelTitle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(203, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(177, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "农行盒子支付";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPay
            // 
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.FunctionName = null;
            this.btnPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnPay.Location = new System.Drawing.Point(271, 3);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(125, 48);
            this.btnPay.TabIndex = 8;
            this.btnPay.Text = "确认支付F1";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(402, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 48);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPayValue
            // 
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayValue.Location = new System.Drawing.Point(232, 124);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.ReadOnly = true;
            this.txtPayValue.Size = new System.Drawing.Size(221, 22);
            this.txtPayValue.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(83, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 25);
            this.label2.TabIndex = 7;
            this.label2.Text = "待支付金额：";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnPay);
            this.flowLayoutPanel1.Controls.Add(this.btnquery);
            this.flowLayoutPanel1.Controls.Add(this.btncoerce);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 231);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(530, 53);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btnquery
            // 
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnquery.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnquery.ForeColor = System.Drawing.Color.White;
            this.btnquery.FunctionName = null;
            this.btnquery.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnquery.Location = new System.Drawing.Point(140, 3);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new System.Drawing.Size(125, 48);
            this.btnquery.TabIndex = 17;
            this.btnquery.Text = "订单查询";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Visible = false;
            this.btnquery.Click += new System.EventHandler(this.btnquery_Click);
            // 
            // btncoerce
            // 
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncoerce.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncoerce.ForeColor = System.Drawing.Color.White;
            this.btncoerce.FunctionName = null;
            this.btncoerce.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btncoerce.Location = new System.Drawing.Point(9, 3);
            this.btncoerce.Name = "btncoerce";
            this.btncoerce.Size = new System.Drawing.Size(125, 48);
            this.btncoerce.TabIndex = 15;
            this.btncoerce.Text = "强制完成";
            this.btncoerce.UseVisualStyleBackColor = true;
            this.btncoerce.Visible = false;
            this.btncoerce.Click += new System.EventHandler(this.btncoerce_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox1.Location = new System.Drawing.Point(0, 220);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(548, 1);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // picTextBox2
            // 
            this.picTextBox2.Location = new System.Drawing.Point(225, 117);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new System.Drawing.Size(237, 35);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(7, 199);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(493, 16);
            this.lblText.TabIndex = 16;
            this.lblText.Text = "支付状态未明,可以点击【订单查询】来完成订单或重新扫码支付";
            this.lblText.Visible = false;
            // 
            // FrmNSBoxPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 296);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPayValue);
            this.Controls.Add(this.picTextBox2);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNSBoxPay";
            this.ShowInTaskbar = false;
            this.Text = "FrmNSBoxPay";
            this.Shown += new System.EventHandler(this.FrmNSBoxPay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNSBoxPay_KeyDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton btnPay;
        private DrasaRia.TControl.TEscButton btnCancel;
        /// <summary>
        /// Placed behind txtPayValue and slightly larger, so BgImage can give the borderless text
        /// box a framed background.
        /// </summary>
        private System.Windows.Forms.PictureBox picTextBox2;
        private System.Windows.Forms.TextBox txtPayValue;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// One pixel high and as wide as the form, so it draws a divider above the button row.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Made visible only after a failed order query.
        /// </summary>
        private DrasaRia.TControl.TEscButton btncoerce;
        /// <summary>
        /// Made visible only after a failed payment attempt.
        /// </summary>
        private DrasaRia.TControl.TEscButton btnquery;
        /// <summary>
        /// Its text tells the operator to query the order or scan again. It appears together with
        /// the query button.
        /// </summary>
        private System.Windows.Forms.Label lblText;
    }
}
