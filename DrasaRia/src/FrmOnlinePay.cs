/*
 * Takes a WeChat or Alipay payment from a scanned payment code for one order and hands the result
 * to the caller through the Return properties, G_Payment and DialogResult. The pay button checks
 * the amount and code, picks the wallet from the code's first two digits, and runs the charge
 * inside a FrmWaiting dialog. The charge goes to the official wallet API when that wallet's config
 * is loaded, or to the aggregator service otherwise, and it polls the order for up to a minute
 * when the first answer is not final. Isdeal, Paystatus, payChannel and G_TransId carry state
 * between attempts: Isdeal decides whether Cancel must confirm, Paystatus gives a WeChat retry a
 * fresh order id, and payChannel steers the later order query. When the outcome stays unclear, the
 * query button can settle the order, and the force-complete button records it as paid after a
 * staff remark. The held order saved under orderFileName is deleted on every success, forced
 * completion, successful query and cancel.
 */
using System;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.TBLog;
using DrasaRia.TLog;
using DrasaRia.CustManage.BLL;
using DrasaRia.TControl;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using System.Linq;
using System.Data;
using System.Drawing;
using DrasaRia.CustManage.Entity;

namespace DrasaRia
{
	/// <summary>
	/// 微信/支付宝扫码支付
	/// </summary>
	public class FrmOnlinePay : BaseForm
	{
		/// <summary>
		/// This overload starts with a code already filled in. On POS type "A" it also loads the
		/// main screen settings, which Voice needs before it will play anything.
		/// </summary>
		public FrmOnlinePay(string stPayCode, decimal payValue, string TransId,string strm)
		{
			InitializeComponent();
			// The amount box starts disabled in both constructors. G_PayValue keeps the amount the
			// dialog was opened with, and it stays the upper limit the pay button checks.
			this.txtPayValue.Enabled = false;
			G_PayValue = payValue;
			G_TransId = TransId;
			// Unlike the other constructor, this one sets neither G_Payment nor orderFileName and
			// leaves Isdeal false, so Cancel closes without asking for confirmation.
			PayCode = stPayCode;
			this.txtPayCode.Text = PayCode;
			// InitData reads only the amount, so null for the payment has no effect here.
			this.InitData(null, payValue);
            if (SysConfig.POSType == "A")
            {
                this.txtPayValue.ReadOnly = true;
                mainobj = new SysManage.Entity.MainScreenMaster();
                mainobj = SysManage.BLL.MainScreenBLL.GetInstance().GetMainScreenModel();
            }
        }

        /// <summary>
        /// The scanned code given to the first constructor. The pay logic itself reads the code
        /// from txtPayCode, not from this field.
        /// </summary>
        public string PayCode;
        public SysManage.Entity.MainScreenMaster mainobj;
        /// <summary>
        /// True while a charge may already have reached the customer's wallet. The second
        /// constructor sets it when no sales record is given, each charge attempt sets it, and an
        /// unclear waiting-form result sets it again. Only definite failures clear it.
        /// btnCancel_Click reads it to decide whether to ask before closing.
        /// </summary>
        public bool Isdeal;
        /// <summary>
        /// 线上支付
        /// </summary>
        /// <param name="objPayment">支付方式</param>
        /// <param name="payValue">支付金额</param>
        /// <param name="TransId">该笔订单号</param>
        public FrmOnlinePay(ItemManage.Entity.PaymentMaster objPayment, decimal payValue, string TransId,ItemManage.Entity.SalesCommonMaster currentSalesCommmon, string G_FkmCode)
		{
			InitializeComponent();
			this.txtPayValue.Enabled = false;
			// The caller's chosen payment. Its PayCode labels the held order below. After a
			// successful charge it is replaced by the entry for the wallet actually used.
			G_Payment = objPayment;
            G_PayValue = payValue;
			G_TransId = TransId;				
			this.InitData(objPayment, payValue);		
			// A non-empty G_FkmCode fills the code box, so payment starts as soon as the dialog is
			// shown.
			this.txtPayCode.Text = G_FkmCode;
            if (currentSalesCommmon != null)
            {
                // The held order name is the current local time to the millisecond, a 17-digit
                // string. The same name is used later to delete it.
                this.orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                // The sale is held under orderFileName before any charge is made. Success, forced
                // completion, a successful query and cancel each delete it again.
                ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, G_Payment.PayCode, payValue, orderFileName, "");
            }
            else
            {
                // Without a sales record no held order is written, but Isdeal starts true, so
                // Cancel asks for confirmation even before any code is scanned.
                Isdeal = true;
            }

		}

        public ItemManage.Entity.PaymentMaster G_Payment { get; set; }
        /// <summary>
        /// 默认支付金额
        /// </summary>
        public decimal G_PayValue { get; set; }
        /// <summary>
        /// Order id sent with every charge and query. The pay delegate can replace it with a new
        /// GUID id for a WeChat retry, and the query button then uses the current value.
        /// </summary>
        private string G_TransId { get; set; }

        /// <summary>
        /// 返回支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 返回支付流水
        /// </summary>
        public string ReturnTransId { get; set; }
        /// <summary>
        /// 返回支付方式编号
        /// </summary>
        public string ReturnPayTypeCode { get; set; }

        /// <summary>
        /// Sent as the charge description to the aggregator service. A forced completion overwrites
        /// it with a fixed prefix plus the staff remark.
        /// </summary>
        public string PayRemark { get; set; }

        /// <summary>
        /// Display name of the last recognised wallet. It is set only when the prefix and length
        /// both match.
        /// </summary>
        public string PayType { get; set; }

        /// <summary>
        /// Records which channel the last charge went to: the OffWX or OffZFB enum name for
        /// official channels, or a fixed aggregator label. It also appears in the generic failure
        /// log.
        /// </summary>
        public string LklRemark { get; set; }

        private bool _allowEditValue = true;
        /// <summary>
        /// true:可编辑  false:不可编辑
        /// </summary>
        public bool AllowEditValue
        {
            get
            {
                return _allowEditValue;
            }
            set
            {
                this._allowEditValue = value;
            }
        }

        /// <summary>
        /// Only the value "False" matters. Nothing in this class sets it back, so once a WeChat
        /// attempt fails finally, every later WeChat attempt in this dialog gets another new order
        /// id.
        /// </summary>
        public string Paystatus { get; set; }

        /// <summary>
        /// Name of the held order. It is set only by the second constructor when a sales record is
        /// passed, and is null otherwise.
        /// </summary>
        public string orderFileName { get; set; }

		/// <summary>
		/// N2 adds group separators, so 1234.5 may show as "1,234.50". decimal.TryParse in
		/// btnPay_Click still accepts that, because its default number style allows thousands
		/// separators.
		/// </summary>
		private void InitData(ItemManage.Entity.PaymentMaster objPayment,decimal payValue)
		{
            txtPayValue.Text = payValue.ToString("N2"); 
		}

		/// <summary>
		/// Escape sets DialogResult to Cancel directly, without the Isdeal confirmation and
		/// held-order delete that btnCancel_Click performs.
		/// </summary>
		private void FrmOnlinePay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Runs once the form is visible. Because it ends by clicking pay, a pre-filled code makes
		/// the whole pay flow, waiting dialog included, run from inside this handler.
		/// </summary>
		private void FrmOnlinePay_Shown(object sender, EventArgs e)
		{
            this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTextBox.BackgroundImage = global::DrasaRia.Properties.Resources.mian_textbox;
            this.picTextBox2.BackgroundImage = global::DrasaRia.Properties.Resources.mian_textbox;
            this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            // Border size 0 on each flat button leaves only its stretched resource image as the
            // face.
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = global::DrasaRia.Properties.Resources.handover_button1;
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnquery.BackgroundImage = global::DrasaRia.Properties.Resources.handover_button3;
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
            this.btncoerce.BackgroundImage = global::DrasaRia.Properties.Resources.handover_button2;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.BackgroundImage = global::DrasaRia.Properties.Resources.Gborder;

            // AllowEditValue must be set before the dialog is shown, because it is applied only
            // here.
            txtPayValue.ReadOnly = !AllowEditValue;
            // Focus goes to the code box so a scanner's keystrokes land there.
            txtPayCode.Focus();

            // Skins 2 and 3 each have their own title colour. Any other skin value falls back to
            // the third colour.
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#99562b");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#569857");
            }

			//已带入付款码时直接发起支付
            if (!string.IsNullOrEmpty(this.txtPayCode.Text.Trim()))
            {
                // PerformClick calls btnPay_Click synchronously, so a malformed pre-filled code
                // shows its validation message right away.
                btnPay.PerformClick();            
            }
		}

		/// <summary>
		/// Clicking the title text cancels the same direct way Escape does.
		/// </summary>
		private void lblTitle_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

        /// <summary>
        /// Payment type code of the wallet found in the last scanned code. It is reset at each pay
        /// attempt that has a code, and later read by the query and force-complete buttons.
        /// </summary>
        public string strPayTypeCode = string.Empty;
        /// <summary>
        /// Set only when an official channel is used, to the OffWX or OffZFB name. Nothing resets
        /// it, so it keeps the last official channel across attempts, and the query button routes
        /// by it.
        /// </summary>
        public string payChannel = string.Empty;
        /// <summary>
        /// Used only to map a WeChat payer to a member before an official WeChat charge.
        /// </summary>
        private Pay.CommBLL.CommPayBLL commPayBLL = new Pay.CommBLL.CommPayBLL();
        /// <summary>
        /// Id handed back on success: the order id for aggregator payments, or the wallet's own
        /// transaction or trade number for official ones.
        /// </summary>
        public string strPayTransId;
		/// <summary>
		/// 确定支付
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPay_Click(object sender, EventArgs e)
		{
            // Display time of the result message, as passed to ShowMsg. The success paths lower
            // it.
            int seconds = 3;
            // The store needs either an aggregator service number or an official WeChat or Alipay
            // configuration before any charge is tried; with none of the three the dialog refuses
            // to pay.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreConfig.PayServiceNo) && API.APICommonData.WXConfig == null && API.APICommonData.ZFBConfig == null)
            {
                DrasaRiaMessageBox.ShowMsg("未开通支付宝和微信支付，请先开通支付功能.", "付款");
                return;
            }

            // This checks only that some local network connection is up. It does not show that a
            // payment service can be reached.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }
            // Both fields are trimmed, so a code with spaces or a trailing scanner character
            // around it still matches the length rules.
            string strPayValue = this.txtPayValue.Text.Trim();
            string strPayCode = this.txtPayCode.Text.Trim();
            if (!string.IsNullOrEmpty(strPayCode))
            {
                decimal payValue = 0;
                // A non-number, zero or a negative amount is refused, for example "abc", "0" or
                // "-5".
                if (!decimal.TryParse(strPayValue, out payValue) || payValue <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // The amount is cut to two decimals before it is checked and sent, using the
                // default to-even rounding, so 12.345 becomes 12.34 and 12.355 becomes 12.36.
                payValue = decimal.Round(payValue, 2);

                // Codes shorter than 16 characters are rejected at once, and the field is cleared
                // so the next scan starts empty.
                if (strPayCode.Length < 16)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    this.txtPayCode.Text = "";
                    return;
                }

                // The first two digits decide the wallet. A WeChat code must start with 10 to 15
                // and be exactly 18 characters long. An Alipay code must start with 25 to 30 and
                // be 16 to 24 characters long. Any other code leaves strPayTypeCode unset and is
                // rejected below.
                this.strPayTypeCode = string.Empty;
                // The length is at least 16 here, so taking the first two characters cannot throw.
                string strprefix = strPayCode.Substring(0, 2);
                if (strprefix == "10" || strprefix == "11" || strprefix == "12" || strprefix == "13" || strprefix == "14" || strprefix == "15")
                {
                    // For example, an 18-character code starting with 13 is WeChat, while a 17- or
                    // 19-character code with the same prefix is rejected.
                    if (strPayCode.Length == 18)
                    {
                        this.strPayTypeCode = SysConfig.WXPayCode;
                        PayType = "微信";
                    }
                }
                else if (strprefix == "25" || strprefix == "26" || strprefix == "27" || strprefix == "28" || strprefix == "29" || strprefix == "30")
                {
                    if (strPayCode.Length >= 16 && strPayCode.Length <= 24)
                    {
                        this.strPayTypeCode = SysConfig.ZFBPayCode;
                        PayType = "支付宝";
                    }
                }

                if (string.IsNullOrEmpty(this.strPayTypeCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    // The bad code stays in the box, selected, so the next scan replaces it.
                    this.txtPayCode.SelectAll();
                    return;
                }

                // Even a well-formed code is refused when the matching payment type is not enabled
                // for this store.
                if (!PaymentBLL.GetInstance().CheckValidPayCode(strPayTypeCode))
                {
                    // String.Compare with ignoreCase true matches the codes regardless of letter
                    // case, as everywhere else in this form.
                    if (String.Compare(strPayTypeCode, SysConfig.WXPayCode, true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商家未开通微信支付.", "扫码支付");
                        this.txtPayCode.SelectAll();
                    }
                    else if (String.Compare(strPayTypeCode, SysConfig.ZFBPayCode, true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商家未开通支付宝支付.", "扫码支付");
                        this.txtPayCode.SelectAll();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("不能支付请与管理员联系.", "扫码支付");
                    }
                    return;
                }

                // A partial payment is allowed, but never more than the amount the dialog was
                // opened with. For example, with 50.00 due, 30.00 is accepted and 50.01 is
                // refused.
                if (payValue > G_PayValue)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("支付金额不允许超过{0}.", G_PayValue.ToString("N2")), "扫码支付");
                    return;
                }

                // Request for the aggregator service only. The official channels take the code,
                // amount and order id directly.
                Pay.Model.AliWXPayMaster objAliWXPay = new Pay.Model.AliWXPayMaster();
                objAliWXPay.authCode = strPayCode;
                objAliWXPay.sellAmount = payValue;
                objAliWXPay.sellId = G_TransId;
                objAliWXPay.serviceNo = SysConfig.GetInstance().G_StoreConfig.PayServiceNo;
                objAliWXPay.serviceToken = SysConfig.GetInstance().G_StoreConfig.PayserviceToken;
                objAliWXPay.desc = PayRemark;

                bool PaySuccess = false;
                string strPayMsg = string.Empty; 


                // The charge runs inside the waiting form. When it ends, the delegate reports its
                // result through the captured PaySuccess, strPayMsg, seconds and payValue. A
                // non-empty frmW.Message after ShowDialog is treated as an unclear outcome rather
                // than a failure.
                FrmWaiting frmW = new FrmWaiting(delegate(object obj, EventArgs args)
                {
                    // The delegate reads and changes controls such as txtPayCode, so cross-thread
                    // checks are turned off for it.
                    CheckForIllegalCrossThreadCalls = false;

                    // From this point the order counts as in progress, so Cancel asks for
                    // confirmation unless a branch below clears Isdeal for a definite failure.
                    Isdeal = true;
                    // Set only by an aggregator call. Whether it is null later decides between the
                    // aggregator and the official result handling.
                    ResultModel<Pay.Model.AliWXPayReturnMaster> resultRetrun = null;

                    Pay.WXBLL.ReturnWXPayMaster wxResult = new Pay.WXBLL.ReturnWXPayMaster();
                    Pay.ZFBBLL.Returntrade_pay_response zfbResult = new Pay.ZFBBLL.Returntrade_pay_response();

                    if (String.Compare(strPayTypeCode, SysConfig.WXPayCode, true) == 0)
                    {
                        // Each wallet uses its official API whenever that config is loaded, even
                        // if an aggregator service number is also set.
                        if (API.APICommonData.WXConfig != null)
                        {
                            // A previous WeChat attempt that ended in failure set Paystatus to
                            // "False". The retry then gets a fresh order id so the official
                            // channel does not see the same out-trade number twice.
                            if (Paystatus != null && !string.IsNullOrEmpty(Paystatus) && String.Compare(Paystatus, "False", true) == 0)
                            {
                                G_TransId = Utils.GuidToStringID();
                            }

                            // The chained assignment stores the same channel name in both
                            // LklRemark and payChannel.
                            LklRemark = payChannel = EnumPayChannel.OffWX.ToString();

                            // This request carries only the pay way and the code. It is used to
                            // look up the payer, not to charge.
                            Pay.CommBLL.PayMaster request = new Pay.CommBLL.PayMaster();
                            request.PayWay = "WX";
                            request.PayAuthNo = strPayCode.Trim();
                            // If the WeChat payer maps to a known member, the amount is replaced
                            // with the value from CustChkPayByScan. Both the charge and the
                            // recorded amount then use that member value.
                            CustMaster objCust = commPayBLL.GetOpenIdToCust(request, SysConfig.GetInstance().G_GradeList);
                            if (objCust != null)
                            {
                                var newValue = SysConfig.GetInstance().CustChkPayByScan(objCust);

                                // payValue is the outer method's variable, so the member value
                                // also reaches SavePayTrans, the logs and ReturnPayValue after the
                                // waiting form closes.
                                if (payValue != newValue)
                                {
                                    payValue = newValue;
                                }
                            }

                            // The official WeChat call takes the amount in whole fen as a string,
                            // so 12.34 is sent as "1234". The amount was already rounded to two
                            // decimals, so the multiply yields an integer.
                            int iPayValue = Convert.ToInt32(payValue * 100);
                            // WXMicropay gets the order id, the fen amount and the code. Its
                            // result is checked after the channel branches.
                            wxResult = Pay.WXBLL.WXPayBLL.WXMicropay(G_TransId, iPayValue.ToString(), strPayCode);
                        }
                        else
                        {
                            // Without an official WeChat config the aggregator is used. payChannel
                            // keeps whatever value an earlier attempt left.
                            LklRemark = "drasariaWX";
                            //获取扫码支付信息
                            resultRetrun = Pay.BLL.PayAPIBLL.GetInstance().DrasariaWXPay(SysConfig.G_payConfig.PayLinkURL, objAliWXPay);
                        }
                    }
                    else if (String.Compare(strPayTypeCode, SysConfig.ZFBPayCode, true) == 0)
                    {
                        if (API.APICommonData.ZFBConfig != null)
                        {
                            LklRemark = payChannel = EnumPayChannel.OffZFB.ToString();

                            // Alipay takes the amount in yuan as a decimal string, for example
                            // "12.34", unlike the fen value sent to WeChat.
                            zfbResult = Pay.ZFBBLL.ZFBPayBLL.ZFBPay(strPayCode, payValue.ToString(), G_TransId);
                        }
                        else
                        {
                            LklRemark = "drasariaZFB";
                            //获取扫码支付信息
                            resultRetrun = Pay.BLL.PayAPIBLL.GetInstance().DrasariaAliPay(SysConfig.G_payConfig.PayLinkURL, objAliWXPay);
                        }
                    }

                    // A non-null result means an aggregator call was made. Otherwise the official
                    // results below are checked.
                    if (resultRetrun != null)
                    {
                        // IsSuccess reports the call itself. The payment outcome is in retcode.
                        if (resultRetrun.IsSuccess)
                        {
                            Pay.Model.AliWXPayReturnMaster objDrasariaResult = resultRetrun.Data;
                            if (objDrasariaResult != null)
                            {
                                // Retcode 9999 with this message means the merchant is not
                                // registered with the wallet. That is a definite failure, so
                                // Isdeal is cleared and Cancel can close without confirmation.
                                if (String.Compare(objDrasariaResult.retcode, "9999", true) == 0 && objDrasariaResult.retmsg.Contains("没注册入网"))
                                {
                                    if (String.Compare(strPayTypeCode, SysConfig.WXPayCode, true) == 0)
                                    {
                                        Isdeal = false;
                                        strPayMsg = "商户未绑定微信帐户.";
                                        return;
                                    }
                                    else
                                    {
                                        Isdeal = false;
                                        strPayMsg = "商户未绑定支付宝帐户.";
                                        return;
                                    }
                                }

                                //支付失败弹出提示
                                if (String.Compare(objDrasariaResult.retcode, "9999", true) == 0 && String.Compare(objDrasariaResult.errCode, "2", true) != 0)
                                {
                                    // Isdeal stays true on this path, so Cancel still asks for
                                    // confirmation.
                                    strPayMsg = objDrasariaResult.retmsg;
                                    return;
                                }

                                //等待收款方输入密码导致支付超时
                                if (String.Compare(objDrasariaResult.retcode, "0000", true) != 0)
                                {
                                    //发起订单查询轮寻
                                    Pay.Model.PayTransStatusMaster objPayTrans = new Pay.Model.PayTransStatusMaster();
                                    // The status query uses the same order id and store
                                    // credentials as the charge.
                                    objPayTrans.sellId = G_TransId;
                                    objPayTrans.serviceNo = SysConfig.GetInstance().G_StoreConfig.PayServiceNo;
                                    objPayTrans.serviceToken = SysConfig.GetInstance().G_StoreConfig.PayserviceToken;
                                    
                                    ///为了不堵塞发起状态查询
                                    DateTime dttimeout = DateTime.Now;
                                    // Polling lasts at most one minute from the first query.
                                    DateTime dt2 = dttimeout.AddMinutes(1);//查一分钟
                                    ResultModel<Pay.Model.PayTransStatusReturnMaster> resultPayTrans = new ResultModel<Pay.Model.PayTransStatusReturnMaster>();
                                    Pay.Model.PayTransStatusReturnMaster objTransReturn = null;
                                    DateTime dtseconds = dttimeout;//间隔
                                    int icount = 1;
                                    // The first pass queries at once. Later passes re-check the
                                    // clock until the Seconds part of the gap since the last query
                                    // exceeds 1. That makes queries roughly two seconds apart.
                                    while (DateTime.Now <= dt2)
                                    {
                                        // Both TimeSpans hold absolute tick counts. Their
                                        // difference, made non-negative by Duration, is the time
                                        // since the last query.
                                        TimeSpan ts1 = new TimeSpan(dtseconds.Ticks);
                                        TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);

                                        ///除第一次执行外后面的需要用间隔时间
                                        if (icount >= 2)
                                        {
                                            TimeSpan sans = ts1.Subtract(ts2);
                                            sans = sans.Duration();
                                            // Seconds is the seconds component, 0 to 59, not
                                            // TotalSeconds. For gaps of a few seconds the two
                                            // agree.
                                            if (sans.Seconds <= 1)
                                            {
                                                continue;
                                            }
                                        }

                                        // Each answer replaces the previous one, so only the last
                                        // query decides the outcome after the loop.
                                        resultPayTrans = Pay.BLL.PayAPIBLL.GetInstance().DrasariaGetTradeStatus(SysConfig.G_payConfig.PayLinkURL, objPayTrans);
                                        if (resultPayTrans.IsSuccess)
                                        {
                                            objTransReturn = resultPayTrans.Data;
                                            // sellStatus 1, 3, 4 and 5 end the poll early. Only 1
                                            // counts as paid below. Status 0 and 2 keep polling
                                            // until the minute is up.
                                            if (objTransReturn != null && (objTransReturn.sellStatus == "1" || objTransReturn.sellStatus == "3" || objTransReturn.sellStatus == "4" || objTransReturn.sellStatus == "5"))
                                            {
                                                break;
                                            }
                                        }

                                        icount++;
                                        // The gap is measured from the end of the last query,
                                        // whether it succeeded or not.
                                        dtseconds = DateTime.Now;
                                    }

                                    // A failed last call is reported with its error message. A
                                    // successful one is judged by its status. If it succeeded with
                                    // no data, neither inner branch runs, and the delegate ends
                                    // with PaySuccess false and an empty message.
                                    if (resultPayTrans != null && resultPayTrans.IsSuccess)
                                    {
                                        // On success, the held order file is deleted before the
                                        // transaction is saved. A later Cancel then has no held
                                        // order left to remove.
                                        if (objTransReturn != null && objTransReturn.sellStatus == "1")
                                        {
                                            //删除挂单记录
                                            ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                                            // seconds set to 1 makes the success message close
                                            // after one second instead of the default three.
                                            seconds = 1;
                                            //支付成功
                                            PaySuccess = true;
                                            ReturnTransId = G_TransId;
                                            strPayTransId = G_TransId;
                                            // The message shows the aggregator's transId. The
                                            // returned and saved id is G_TransId.
                                            strPayMsg = string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, objDrasariaResult.transId);
                                            // The row is saved with the order id and the payment
                                            // type code.
                                            SavePayTrans(strPayTypeCode, G_TransId, payValue);

                                            Log.SaveLogOnlinePay(string.Format("微信/支付宝AiBao通道支付成功,支付金额:{0},支付渠道:{1},订单号:{2}", payValue.ToString(), strPayTypeCode, objDrasariaResult.transId));
                                            return;
                                        }
                                        else if (objTransReturn != null)
                                        {
                                            //支付失败
                                            string strerr = "等待支付，支付超时";
                                            // Status 0 and 2 can only be reached here when the
                                            // full minute ran out without a final status.
                                            if (objTransReturn.sellStatus == "0")
                                                strerr = "等待支付，支付超时.";
                                            else if (objTransReturn.sellStatus == "2")
                                                strerr = "等待输入密码，支付超时.";
                                            else if (objTransReturn.sellStatus == "3")
                                                strerr = "支付失败.";

                                            Log.SaveLogOnlinePay(string.Format("微信/支付宝AiBao通道支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误描述:{3}", payValue.ToString(), strPayTypeCode, G_TransId, strerr));

                                            strPayMsg = strerr;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        Log.SaveLogOnlinePay(string.Format("微信/支付宝AiBao通道支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误描述:{3}", payValue.ToString(), strPayTypeCode, G_TransId, resultPayTrans.ErrorMessage));

                                        strPayMsg = resultPayTrans.ErrorMessage;
                                        return;
                                    }
                                }
                                else if (String.Compare(objDrasariaResult.retcode, "0000", true) == 0)
                                {
                                    //删除挂单记录
                                    ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                                    //成功
                                    PaySuccess = true;
                                    strPayTransId = G_TransId;
                                    seconds = 1;
                                    strPayMsg = string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, objDrasariaResult.transId);

                                    SavePayTrans(strPayTypeCode, G_TransId, payValue);

                                    Log.SaveLogOnlinePay(string.Format("微信/支付宝AiBao通道支付成功,支付金额:{0},支付渠道:{1},订单号:{2}", payValue.ToString(), strPayTypeCode, objDrasariaResult.transId));
                                    return;
                                }
                            }
                            else
                            {
                                //失败
                                strPayMsg = "支付异常，请重试.";

                                Log.SaveLogOnlinePay(string.Format("微信/支付宝AiBao通道支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误描述:{3}", payValue.ToString(), strPayTypeCode, G_TransId, strPayMsg));
                                return;
                            } 
                        }
                        else
                        {
                            //失败
                            strPayMsg = "支付异常，请重试."   + Environment.NewLine + resultRetrun.ErrorMessage;

                            Log.SaveLogOnlinePay(string.Format("微信/支付宝AiBao通道支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误描述:{3}", payValue.ToString(), strPayTypeCode, G_TransId, strPayMsg));
                            return;
                        }
                    }
                    else
                    {
                        // 微信官方接口
                        if (wxResult != null)
                        {   
                            // The official-channel results are read only when payChannel was set
                            // by the matching branch above. A fresh wxResult or zfbResult object
                            // is never null, so this check decides which one applies.
                            if (String.Compare(EnumPayChannel.OffWX.ToString(), payChannel, true) == 0)
                            {
                                // Success requires both the transport code and the business result
                                // code to match.
                                if (String.Compare(wxResult.return_code, Pay.WXBLL.WXCode.WXPay0000, true) == 0 && String.Compare(wxResult.result_code, Pay.WXBLL.WXCode.WXTrade0000, true) == 0)
                                {
                                    //删除挂单记录
                                    ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                                    //微信支付通道支付成功
                                    PaySuccess = true;
                                    seconds = 1;
                                    // The wallet's transaction_id becomes the returned id.
                                    strPayTransId = wxResult.transaction_id;
                                    strPayMsg = string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, wxResult.transaction_id);                                

                                    Log.SaveLogOnlinePay(string.Format("微信官方通道支付成功,支付金额:{0},微信支付订单号:{1}", payValue.ToString(), wxResult.transaction_id));
                                    SavePayTrans(strPayTypeCode, G_TransId, payValue);
                                    return;
                                }
                                else if (String.Compare(wxResult.return_code, Pay.WXBLL.WXCode.WXPay0000, true) == 0 && String.Compare(wxResult.result_code, Pay.WXBLL.WXCode.WXTrade0007, true) == 0)
                                {
                                    Pay.WXBLL.ReturnWXPayMaster queryResult = new Pay.WXBLL.ReturnWXPayMaster();
                                    DateTime dt1 = DateTime.Now;
                                    DateTime dt2 = dt1.AddMinutes(1); //查一分钟
                                    DateTime dtseconds = dt1;//间隔
                                    int icount = 1;
                                    while (DateTime.Now <= dt2)
                                    {
                                        TimeSpan ts1 = new TimeSpan(dtseconds.Ticks);
                                        TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);

                                        ///除第一次执行外后面的需要用间隔时间
                                        if (icount >= 2)
                                        {
                                            TimeSpan sans = ts1.Subtract(ts2);
                                            sans = sans.Duration();
                                            if (sans.Seconds <= 1)
                                            {
                                                continue;
                                            }
                                        }

                                        ///需要订单查询,直到支付成功退出查询
                                        queryResult = Pay.WXBLL.WXPayBLL.WXOrderQuery(this.G_TransId);
                                        // Paid means the query's return code and its trade_state
                                        // both match the success codes.
                                        if (queryResult!=null && String.Compare(queryResult.return_code, Pay.WXBLL.WXCode.WXPay0000, true) == 0 && String.Compare(queryResult.trade_state, Pay.WXBLL.WXCode.WXTrade0000, true) == 0)
                                        {
                                            //删除挂单记录
                                            ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                                            //微信支付通道支付成功
                                            PaySuccess = true;
                                            seconds = 1;
                                            strPayTransId = queryResult.transaction_id;
                                            strPayMsg = string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, queryResult.transaction_id);

                                            Log.SaveLogOnlinePay(string.Format("微信官方通道支付成功,支付金额:{0},微信支付订单号:{1}", payValue.ToString(), queryResult.transaction_id));
                                            SavePayTrans(strPayTypeCode, G_TransId, payValue);
                                            return;
                                        }
                                        else if (queryResult != null && String.Compare(queryResult.return_code, Pay.WXBLL.WXCode.WXPay0000, true) == 0)
                                        {
                                            // These trade states are final failures. Paystatus
                                            // "False" makes the next WeChat attempt use a new
                                            // order id.
                                            if (String.Compare(queryResult.trade_state, Pay.WXBLL.WXCode.WXTrade0006, true) == 0 || String.Compare(queryResult.trade_state, Pay.WXBLL.WXCode.WXTrade0004, true) == 0)
                                            {
                                                strPayMsg = "支付失败，请重新刷码支付.";
                                                this.txtPayCode.SelectAll();

                                                Log.SaveLogOnlinePay(string.Format("微信官方通道支付失败支付超时,支付金额:{0},订单号:{1},错误码:{2}", payValue.ToString(), G_TransId, wxResult.trade_state));

                                                Paystatus = "False";
                                                // Breaking out leads to the return after the loop
                                                // with this message set. Isdeal stays true, so
                                                // Cancel still asks for confirmation.
                                                break;
                                            }
                                        }

                                        icount++;

                                        dtseconds = DateTime.Now;

                                        // Elapsed whole seconds since polling began. For example,
                                        // starting at 10:00:05 and now 10:00:47 gives 42, past the
                                        // 40-second cap applied when no query answer arrives.
                                        TimeSpan ts = DateTime.Parse(dtseconds.ToString("yyyy-MM-dd hh:mm:ss")) - DateTime.Parse(dt1.ToString("yyyy-MM-dd hh:mm:ss"));
                                        // This cap applies only to a pass whose query returned
                                        // null. Passes that got an answer keep polling until the
                                        // full minute.
                                        if (queryResult == null)
                                        {
                                            if (DataParse.GetDecimal(ts.TotalSeconds.ToString()) >= 40)
                                            {
                                                strPayMsg = "支付失败,支付超时(检查网络是否正常)";
                                                this.txtPayCode.SelectAll();
                                                this.txtPayCode.Focus();

                                                Log.SaveLogOnlinePay(string.Format("微信官方通道支付失败,支付超时,支付金额:{0},订单号:{1}", payValue.ToString(), G_TransId));

                                                Paystatus = "False";
                                                break;
                                            }
                                        }
                                    }

                                    // Leaving the loop without success returns with whatever
                                    // strPayMsg holds, possibly empty. PaySuccess stays false, so
                                    // the caller treats it as a failure.
                                    return;
                                }
                                else
                                {
                                    // A definite rejection clears Isdeal and sets Paystatus to
                                    // "False", so a rescan gets a new order id.
                                    Isdeal = false;
                                    // return_msg is shown inside brackets, for example
                                    // "支付异常，异常描述:[...]".
                                    strPayMsg = string.Format("支付异常，异常描述:[{0}]", wxResult.return_msg);
                                    Paystatus = "False";
                                    Log.SaveLogOnlinePay(string.Format("微信官方通道支付失败,支付金额:{0},订单号:{1},错误码:{2},错误描述:{3}", payValue.ToString(), G_TransId, wxResult.return_code, wxResult.return_msg));
                                    return;
                                } 
                            }
                        }

                        // Reached for an official Alipay charge. Every official WeChat path above
                        // has already returned.
                        if (zfbResult != null)
                        {
                            if (String.Compare(EnumPayChannel.OffZFB.ToString(), payChannel, true) == 0)
                            {
                                // Code ZFBPay0000 on the pay response means paid at once.
                                if (zfbResult.alipay_trade_pay_response != null && String.Compare(zfbResult.alipay_trade_pay_response.code, Pay.ZFBBLL.ZFBCode.ZFBPay0000.ToString(), true) == 0)
                                {
                                    //删除挂单记录
                                    ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                                    //支付宝官方通道支付成功
                                    PaySuccess = true;
                                    seconds = 1;
                                    strPayTransId = zfbResult.alipay_trade_pay_response.trade_no;
                                    strPayMsg = string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, zfbResult.alipay_trade_pay_response.trade_no);

                                    Log.SaveLogOnlinePay(string.Format("支付宝官方通道支付成功,支付金额:{0},订单号:{1}", payValue.ToString(), zfbResult.alipay_trade_pay_response.trade_no));
                                    SavePayTrans(strPayTypeCode, G_TransId, payValue);
                                    return;
                                }
                                else if (zfbResult.alipay_trade_pay_response != null && String.Compare(zfbResult.alipay_trade_pay_response.code, Pay.ZFBBLL.ZFBCode.ZFBPay0001.ToString(), true) == 0)
                                {
                                    Pay.ZFBBLL.Returntrade_query_respones queryResult = new Pay.ZFBBLL.Returntrade_query_respones();
                                    DateTime dt1 = DateTime.Now;
                                    DateTime dt2 = dt1.AddMinutes(1); //查一分钟
                                    DateTime dtseconds = dt1;//间隔
                                    int icount = 1;
                                    while (DateTime.Now <= dt2)
                                    {
                                        TimeSpan ts1 = new TimeSpan(dtseconds.Ticks);
                                        TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);

                                        ///除第一次执行外后面的需要用间隔时间
                                        if (icount >= 2)
                                        {
                                            TimeSpan sans = ts1.Subtract(ts2);
                                            sans = sans.Duration();
                                            if (sans.Seconds <= 1)
                                            {
                                                continue;
                                            }
                                        }

                                        ///需要订单查询,直到支付成功退出查询
                                        queryResult = Pay.ZFBBLL.ZFBPayBLL.ZFBQuery(G_TransId);
                                        // Success requires both a successful query code and the
                                        // paid trade status. Any other answer keeps the loop
                                        // going.
                                        if (queryResult != null && queryResult.alipay_trade_query_response != null  && String.Compare(queryResult.alipay_trade_query_response.code, Pay.ZFBBLL.ZFBCode.ZFBPay0000.ToString(), true) == 0 && String.Compare(queryResult.alipay_trade_query_response.trade_status, Pay.ZFBBLL.ZFBCode.ZFBStatus0004.ToString(), true) == 0)
                                        {
                                            //删除挂单记录
                                            ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                                            //支付宝官方通道支付成功
                                            PaySuccess = true;
                                            seconds = 1;
                                            strPayTransId = queryResult.alipay_trade_query_response.trade_no;
                                            strPayMsg = string.Format("支付成功.{0}支付流水号:{1}.", Environment.NewLine, queryResult.alipay_trade_query_response.trade_no);

                                            Log.SaveLogOnlinePay(string.Format("支付宝官方通道支付成功,支付金额:{0},支付宝支付订单号:{1}", payValue.ToString(), zfbResult.alipay_trade_pay_response.trade_no));
                                            SavePayTrans(strPayTypeCode, G_TransId, payValue);
                                            return;
                                        }

                                        icount++;

                                        dtseconds = DateTime.Now;

                                        TimeSpan ts = DateTime.Parse(dtseconds.ToString("yyyy-MM-dd hh:mm:ss")) - DateTime.Parse(dt1.ToString("yyyy-MM-dd hh:mm:ss"));
                                        // After 45 elapsed seconds the code field is cleared, so
                                        // the cashier must scan a fresh code to retry.
                                        if (DataParse.GetDecimal(ts.TotalSeconds.ToString()) >= 45)
                                        {
                                            strPayMsg = "支付失败,支付超时,请重新支付";
                                            // The box is cleared rather than selected. Paystatus
                                            // is not touched, so an Alipay retry reuses the same
                                            // order id, and Isdeal stays true.
                                            this.txtPayCode.Text = string.Empty;

                                            Log.SaveLogOnlinePay(string.Format("支付宝官方通道支付失败,支付超时,支付金额:{0},订单号:{1}", payValue.ToString(),G_TransId));
                                            return;
                                        }

                                    }

                                    return;
                                }
                                else if (zfbResult.alipay_trade_pay_response != null && String.Compare(zfbResult.alipay_trade_pay_response.code, Pay.ZFBBLL.ZFBCode.ZFBPay0004.ToString(), true) == 0)
                                {
                                    Isdeal = false;
                                    strPayMsg = string.Format("支付异常，[{0}].", zfbResult.alipay_trade_pay_response.sub_msg);

                                    Log.SaveLogOnlinePay(string.Format("支付宝官方通道支付失败,支付金额:{0},订单号:{1},错误码:{2},错误描述:{3}", payValue.ToString(), G_TransId, zfbResult.alipay_trade_pay_response.code, zfbResult.alipay_trade_pay_response.sub_msg));
                                    return;
                                }
                                else if (zfbResult.alipay_trade_pay_response != null && String.Compare(zfbResult.alipay_trade_pay_response.code, Pay.ZFBBLL.ZFBCode.ZFBPay0004.ToString(), true) != 0)
                                {
                                    Isdeal = false;
                                    strPayMsg = string.Format("支付异常，[{0}].", zfbResult.alipay_trade_pay_response.sub_msg);

                                    Log.SaveLogOnlinePay(string.Format("支付宝官方通道支付失败,支付金额:{0},订单号:{1},错误码:{2},错误描述:{3}", payValue.ToString(), G_TransId, zfbResult.alipay_trade_pay_response.code, zfbResult.alipay_trade_pay_response.sub_msg));
                                    return;
                                }

                                // A null pay response returns with an empty message and PaySuccess
                                // false.
                                return;
                            }
                        }

                        //支付失败
                        strPayMsg = "支付异常，请重试.";

                        Log.SaveLogOnlinePay(string.Format("{0}官方通道支付失败,支付金额:{1},订单号:{2},错误码:{3}", LklRemark,  payValue.ToString(), G_TransId, zfbResult));
                    }


                }, 60, "正在飞速支付,请稍等...", false, true);

                // CenterParent takes effect because ShowDialog is given this form as its owner.
                frmW.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the waiting form closes. Only then are the captured
                // results read.
                frmW.ShowDialog(this);

                string waitMessage = frmW.Message;
                // A non-empty waiting-form message means the charge state is unknown. The order
                // stays in progress, and the query button appears except on POS type "A".
                if (!string.IsNullOrEmpty(waitMessage))
                {
                    Isdeal = true;
                    if (SysConfig.POSType != "A")
                    {
                        btnquery.Visible = true;
                        lblText.Visible = true;
                    }
                    DrasaRiaMessageBox.ShowMsg(waitMessage);
                    // The waiting form's timer is disposed and cleared before the form itself.
                    // Each exit path below repeats this teardown.
                    frmW._Timer.Dispose();
                    frmW._Timer = null;
                    frmW.Dispose();
                    frmW = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                else
                {
                    if (!PaySuccess && SysConfig.POSType != "A")
                    {
                        string Vopath = Utils.GetFilePath("icon/Audio/PayFailure.mp3");
                        Voice(Vopath);
                    }
                    // Failures are always shown. Success is shown only when IsPay is set.
                    if (SysConfig.GetInstance().SysINIData.IsPay || !PaySuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, seconds);
                    }

                    if (PaySuccess)
                    {
                        // The returned amount is the amount actually charged, which may be the
                        // member value rather than the typed amount.
                        ReturnPayValue = payValue;
                        // Callers read ReturnPayValue, ReturnTransId, ReturnPayTypeCode and
                        // G_Payment after the OK result closes the dialog.
                        ReturnTransId = strPayTransId;
                        ReturnPayTypeCode = this.strPayTypeCode;
                        if (!string.IsNullOrEmpty(this.strPayTypeCode))
                        {
                            // G_Payment is replaced with the store payment entry for the wallet
                            // that was charged, matched case-insensitively.
                            G_Payment = SysConfig.GetInstance().G_LstPayment.FirstOrDefault(p => String.Compare(p.PayCode, this.strPayTypeCode, true) == 0);
                        }

                        frmW._Timer.Dispose();
                        frmW._Timer = null;
                        frmW.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        frmW = null;
                        System.Threading.Thread.Sleep(20);
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        // Setting DialogResult on a modal dialog closes it with that result.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // After a failure the query button and its hint appear, except on POS type
                        // "A", so the same order id can be checked later.
                        if (SysConfig.POSType != "A")
                        {
                            btnquery.Visible = true;
                            lblText.Visible = true;
                        }

                        // The failure voice plays on a background thread so the dialog is not
                        // blocked while it speaks.
                        if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1")
                        {
                            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(DrasaRia.Common.Voice.AutoPayFailureVoice));
                            t.IsBackground = true;
                            t.Start();
                        }
                    }
                }
            }
            else
            {
                // An empty code is the only case that skips validation and the charge entirely.
                DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空,请输入付款二维码","扫码支付");
                txtPayCode.Focus();                
            }

		}

        /// <summary>
        /// Records a completed mobile payment under a new GUID row id. TransId takes the dialog's
        /// G_TransId and not the strTransId argument.
        /// </summary>
        private void SavePayTrans(string strPayTypeCode, string strTransId, decimal payValue)
        {
            ItemManage.Entity.MobilePayTransMaster transModel = new ItemManage.Entity.MobilePayTransMaster();
            // Every call adds a row under a new GUID id, so the row id never equals the order id
            // here.
            transModel.Id = Utils.GuidToStringID();
            transModel.PayCode = strPayTypeCode;
            transModel.sellAmount = payValue;
            transModel.StoreId = StoreId;
            transModel.POSId = POSId;
            transModel.TransId = G_TransId;
            transModel.AliWXTransId = strPayTypeCode;
            transModel.CreatedTime = Utils.CurrentDateTimeToString;
            ItemManage.BLL.MobilePayTransBLL.GetInstance().Add(transModel);        
        }

		private void txtPayCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		/// <summary>
		/// Releasing mouse capture and sending a non-client left-button-down on the caption lets
		/// the user drag this borderless form by its title panel.
		/// </summary>
		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
		}

		/// <summary>
		/// When no charge is in progress or one definitely failed, Cancel just drops the held order
		/// and closes. Otherwise the cashier must confirm, since the customer may already have
		/// paid.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
            if (!Isdeal)
            {
                //删除挂单记录
                ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                // Close on a modal dialog ends it with DialogResult Cancel.
                this.Close();
            }
            else
            {
                // Any answer other than Yes leaves the dialog open and keeps the held order.
                DialogResult dr = DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认");

                if (dr == DialogResult.Yes)
                {
                    //删除挂单记录
                    ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                    this.Close();          
                }
				
            }
		}

		private void txtPayValue_KeyDown(object sender, KeyEventArgs e)
		{
		
		}

		private void txtPayCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Scanners end a code with Enter, so Enter starts payment, and the key is swallowed to
			// avoid a beep.
			if (e.KeyChar == Convert.ToChar(13))
			{
				btnPay.PerformClick();

				e.Handled = true;
			}
		}

        /// <summary>
        /// 播放成功或失败的MP3
        /// </summary>
        /// <param name="Vopath"></param>
        private void Voice(string Vopath)
        {
            // Sound plays only when main screen settings were loaded, which happens only for POS
            // type "A", and when voice is enabled there.
            if (mainobj != null)
            {
                if (mainobj.Voice)
                {
                    if (!String.IsNullOrEmpty(mainobj.Video.ToString()))
                    {
                        if (Vopath != null && !String.IsNullOrEmpty(Vopath.ToString()))
                        {
                            // Any earlier clip is closed first so the "song" alias can be opened
                            // again.
                            mciSendString("close all", null, 0, 0);
                            // The path is quoted so that spaces in it do not split the MCI
                            // command.
                            mciSendString("open \"" + Vopath + "\" alias song", null, 0, 0);
                            // Without "wait", MCI play returns at once and the clip keeps playing
                            // while the code continues.
                            mciSendString("play song", null, 0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Win32 MCI command call used by Voice. The receive buffer and callback arguments are
        /// passed as null and 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        [System.Runtime.InteropServices.DllImport("Kernel32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetShortPathName(String path, System.Text.StringBuilder shortPath, int shortPathLength);

        public static uint SND_ASYNC = 0x0001;
        public static uint SND_FILENAME = 0x00020000;

        /// <summary>
        /// 强制完成交易,保存支付记录及强制完成备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            // Force-complete needs either the logged-in staff's PayEnforce right or an
            // authorization granted through GetStaffRule.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(Authorize.PayEnforce, this.StaffCode))
            {
                // No message is shown here when both checks fail.
                return;
            }

            FrmPayRemark frmPayRemark = new FrmPayRemark();
            frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            // The remark form is modal. Only OK continues to the forced record.
            frmPayRemark.ShowDialog();

            if (frmPayRemark.DialogResult == DialogResult.OK)
            {
                ItemManage.BLL.MobilePayTransBLL transBLL = new DrasaRia.ItemManage.BLL.MobilePayTransBLL();
                ItemManage.Entity.MobilePayTransMaster transModel = new ItemManage.Entity.MobilePayTransMaster();
                // The forced record uses the order id as its row id and is saved with PayStatus
                // "1" as paid. The staff remark goes into Define1. The amount is taken from the
                // amount box, not from a charge result.
                transModel.Id = G_TransId;
                transModel.StoreId = StoreId;
                transModel.POSId = POSId;
                transModel.TransId = G_TransId;
                transModel.sellAmount = DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                // This stores the scanned code text as PayCode, whereas SavePayTrans stores the
                // payment type code there.
                transModel.PayCode = this.txtPayCode.Text.Trim();
                transModel.CreatedTime = SysConfig.CurrentDateTimeString;
                transModel.PayStatus = "1";
                transModel.AliWXTransId = G_TransId;
                transModel.Define1 = frmPayRemark.strPayRemark;

                // The held order is dropped and the dialog returns OK only if the record was
                // saved. On a failed save the dialog stays open.
                ResultModel<string> result = transBLL.Add(transModel);
                // A null result counts as a failed save.
                if (result != null && result.IsSuccess)
                {
                    //删除挂单记录
                    ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                    ReturnPayValue = transModel.sellAmount;
                    // strPayTypeCode is empty when no code was ever recognised, which leaves
                    // ReturnPayTypeCode empty and G_Payment unchanged.
                    ReturnPayTypeCode = strPayTypeCode;
                    if (!string.IsNullOrEmpty(this.strPayTypeCode))
                    {
                        G_Payment = PaymentBLL.GetInstance().GetModelPayCode(strPayTypeCode);                  
                    }

                    // The log label follows payChannel. For example, when only aggregator attempts
                    // were made, payChannel is empty and the non-official label is used.
                    string strChannelName = string.Empty;
                    if (String.Compare(this.payChannel, EnumPayChannel.OffWX.ToString(), true) == 0)
                        strChannelName = "微信官方支付";
                    else if (String.Compare(this.payChannel, EnumPayChannel.OffZFB.ToString(), true) == 0)
                        strChannelName = "支付宝官方支付";
                    else
                        strChannelName = "支付宝/微信支付非官方";

                    Log.SaveLogOnlinePay(string.Format("{0}强制完成订单支付,支付金额:{1},支付渠道:{2},订单号:{3},付款二维码:{4}", strChannelName, transModel.sellAmount, strPayTypeCode, G_TransId,this.txtPayCode.Text.Trim()));
                    // PayRemark now carries the fixed prefix and the staff remark back to the
                    // caller.
                    PayRemark = "订单强制完成," + transModel.Define1;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// 微信和支付宝订单查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }

            // query and strPayMsg are the delegate's outputs, read after the waiting form closes.
            string strPayMsg = string.Empty;
            bool query = false;

            //发起订单查询轮寻
            Pay.Model.PayTransStatusMaster objPayTrans = new Pay.Model.PayTransStatusMaster();
            objPayTrans.sellId = G_TransId;
            objPayTrans.serviceNo = SysConfig.GetInstance().G_StoreConfig.PayServiceNo;
            objPayTrans.serviceToken = SysConfig.GetInstance().G_StoreConfig.PayserviceToken;
            ResultModel<Pay.Model.PayTransStatusReturnMaster> resultPayTrans = new ResultModel<Pay.Model.PayTransStatusReturnMaster>();
            Pay.Model.PayTransStatusReturnMaster objTransReturn = null;

            FrmWaiting frmW = new FrmWaiting(delegate(object obj, EventArgs args)
            {   
                // The query follows the channel used by the last pay attempt. An empty payChannel,
                // from no attempt or an aggregator attempt, goes to the aggregator status query.
                if(String.Compare(this.payChannel, EnumPayChannel.OffWX.ToString(), true) == 0)
                {
                    //查询微信官方接口订单
                    Pay.WXBLL.ReturnWXPayMaster queryResult = new Pay.WXBLL.ReturnWXPayMaster();
                    // A single query decides the result. Unlike the pay flow, there is no polling
                    // here.
                    queryResult = Pay.WXBLL.WXPayBLL.WXOrderQuery(this.G_TransId);
                    if (queryResult != null && String.Compare(queryResult.return_code, Pay.WXBLL.WXCode.WXPay0000, true) == 0 && String.Compare(queryResult.trade_state, Pay.WXBLL.WXCode.WXTrade0000, true) == 0)
                    {
                        //删除挂单记录
                        ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                        strPayTransId = queryResult.transaction_id;

                        Log.SaveLogOnlinePay(string.Format("微信官方支付通过订单查询完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", txtPayValue.Text.Trim(), strPayTypeCode, G_TransId, this.txtPayCode.Text.Trim()));

                        query = true;
                        return;
                    }
                    else
                    {
                        query = false;
                        strPayMsg = "无订单支付信息,请确认该订单是否已支付";

                        // The error code is logged as empty when the query returned nothing.
                        Log.SaveLogOnlinePay(string.Format("微信官方支付通过订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", txtPayValue.Text.Trim(), G_TransId, queryResult != null ? queryResult.trade_state : string.Empty));
                    }
                }
                else if (String.Compare(this.payChannel, EnumPayChannel.OffZFB.ToString(), true) == 0)
                {
                    //查询支付宝官方接口轮寻
                    Pay.ZFBBLL.Returntrade_query_respones queryResult = new Pay.ZFBBLL.Returntrade_query_respones();
                    queryResult = Pay.ZFBBLL.ZFBPayBLL.ZFBQuery(this.G_TransId);
                    if (queryResult != null && queryResult.alipay_trade_query_response != null && String.Compare(queryResult.alipay_trade_query_response.code, Pay.ZFBBLL.ZFBCode.ZFBPay0000.ToString(), true) == 0 && String.Compare(queryResult.alipay_trade_query_response.trade_status, Pay.ZFBBLL.ZFBCode.ZFBStatus0004.ToString(), true) == 0)
                    {
                        //删除挂单记录
                        ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                        strPayTransId = queryResult.alipay_trade_query_response.trade_no;

                        Log.SaveLogOnlinePay(string.Format("支付宝官方通道支付通过订单查询完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", txtPayValue.Text.Trim(), strPayTypeCode, G_TransId, this.txtPayCode.Text.Trim()));

                        query = true;
                        return;
                    }
                    else
                    {
                        query = false;
                        strPayMsg = "无订单支付信息,请确认该订单是否已支付";

                        Log.SaveLogOnlinePay(string.Format("支付宝官方支付通过订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", txtPayValue.Text.Trim(), G_TransId, (queryResult != null && queryResult.alipay_trade_query_response != null) ? queryResult.alipay_trade_query_response.sub_code : string.Empty));
                    }
                }
                else
                {
                    //支付通道订单查询接口
                    resultPayTrans = Pay.BLL.PayAPIBLL.GetInstance().DrasariaGetTradeStatus(SysConfig.G_payConfig.PayLinkURL, objPayTrans);      
                    // A failed aggregator call sets neither query nor strPayMsg, so afterwards an
                    // empty message is shown and force-complete appears.
                    if (resultPayTrans.IsSuccess)
                    {
                        objTransReturn = resultPayTrans.Data;
                        // Only sellStatus "1" counts as paid when the order is queried manually.
                        if (objTransReturn != null && objTransReturn.sellStatus == "1")
                        {
                            //删除挂单记录
                            ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);

                            Log.SaveLogOnlinePay(string.Format("支付宝/微信通过订单查询完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", txtPayValue.Text.Trim(), strPayTypeCode, G_TransId, this.txtPayCode.Text.Trim()));
                            
                            // The aggregator branch leaves strPayTransId at whatever an earlier
                            // attempt set, possibly null.
                            query = true;
                            return;
                        }
                        else
                        {
                            query = false;
                            strPayMsg = "无订单支付信息,请确认该订单是否已支付";

                            Log.SaveLogOnlinePay(string.Format("支付宝/微信通过订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", txtPayValue.Text.Trim(), G_TransId, resultPayTrans.ErrorCode));
                        }
                    }
                }
                    
            }, 60, "正在查询订单信息,请稍等...",true,true);

            frmW.StartPosition = FormStartPosition.CenterScreen;
            frmW.ShowDialog(this);

            // The waiting form's message is read before the form is disposed below.
            string waitMessage = frmW.Message;
            // An unclear query result also offers force-complete, so staff can close a sale they
            // have confirmed by other means.
            if (!string.IsNullOrEmpty(waitMessage))
            {       
                DrasaRiaMessageBox.ShowMsg(waitMessage);
                this.btncoerce.Visible = true;

                frmW._Timer.Dispose();
                frmW._Timer = null;
                frmW.Dispose();
                frmW = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            else
            {
                frmW._Timer.Dispose();
                frmW._Timer = null;
                frmW.Dispose();
                frmW = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (query)
                {
                    //支付成功
                    ReturnPayValue = DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                    ReturnTransId = strPayTransId;
                    ReturnPayTypeCode = strPayTypeCode;
                    if (!string.IsNullOrEmpty(strPayTypeCode))
                    {
                        // Here G_Payment comes from PaymentBLL by code, whereas a direct
                        // successful charge takes it from the store's payment list.
                        G_Payment = PaymentBLL.GetInstance().GetModelPayCode(strPayTypeCode);
                    }

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(strPayMsg);
                    // A query that finds no payment also offers force-complete.
                    this.btncoerce.Visible = true;
                }
            }  
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four action buttons sit in a right-to-left flow panel, so Cancel is rightmost and
        /// pay is next to it. The query and force-complete buttons start hidden and fill in to
        /// their left when shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnlinePay));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPayCode = new System.Windows.Forms.TextBox();
            this.btnPay = new DrasaRia.TControl.TButton();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.picTextBox2 = new System.Windows.Forms.PictureBox();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnquery = new DrasaRia.TControl.TEscButton();
            this.btncoerce = new DrasaRia.TControl.TEscButton();
            this.lblText = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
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
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(130, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(269, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "微信/支付宝扫码支付";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(83, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 25);
            this.label1.TabIndex = 5;
            this.label1.Text = "付款二维码：";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayCode.Location = new System.Drawing.Point(232, 157);
            this.txtPayCode.MaxLength = 30;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(221, 22);
            this.txtPayCode.TabIndex = 6;
            this.txtPayCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayCode_KeyDown);
            this.txtPayCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayCode_KeyPress);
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
            // picTextBox
            // 
            this.picTextBox.Location = new System.Drawing.Point(225, 150);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(237, 35);
            this.picTextBox.TabIndex = 10;
            this.picTextBox.TabStop = false;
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
            // picTextBox2
            // 
            this.picTextBox2.Location = new System.Drawing.Point(225, 105);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new System.Drawing.Size(237, 35);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // txtPayValue
            // 
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayValue.Location = new System.Drawing.Point(232, 112);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new System.Drawing.Size(221, 22);
            this.txtPayValue.TabIndex = 6;
            this.txtPayValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayValue_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(83, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 25);
            this.label2.TabIndex = 7;
            this.label2.Text = "待支付金额：";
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnPay);
            this.flowLayoutPanel1.Controls.Add(this.btnquery);
            this.flowLayoutPanel1.Controls.Add(this.btncoerce);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 227);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(530, 53);
            this.flowLayoutPanel1.TabIndex = 15;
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
            this.btnquery.TabIndex = 16;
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
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 12F);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(2, 199);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(384, 16);
            this.lblText.TabIndex = 17;
            this.lblText.Text = "支付状态未明,可以点击【订单查询】来完成订单交易";
            this.lblText.Visible = false;
            // 
            // FrmOnlinePay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 296);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOnlinePay";
            this.ShowInTaskbar = false;
            this.Text = "FrmOnlinePay";
            this.Shown += new System.EventHandler(this.FrmOnlinePay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOnlinePay_KeyDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Title bar. The Shown handler replaces its colour per skin, and a mouse-down on it drags
        /// the borderless form.
        /// </summary>
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// MaxLength 30 in the designer, above the 24 characters the Alipay rule allows.
        /// </summary>
        private System.Windows.Forms.TextBox txtPayCode;
        private DrasaRia.TControl.TButton btnPay;
        private System.Windows.Forms.PictureBox picTextBox;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.PictureBox picTextBox2;
        /// <summary>
        /// MaxLength 8 limits only typed input, so "12345.67" fits and "123456.78" does not. The N2
        /// text set in code is not cut.
        /// </summary>
        private System.Windows.Forms.TextBox txtPayValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TEscButton btnquery;
        private DrasaRia.TControl.TEscButton btncoerce;
        /// <summary>
        /// Red hint shown with the query button after an unclear or failed charge, except on POS
        /// type "A".
        /// </summary>
        private System.Windows.Forms.Label lblText;
    }
}
