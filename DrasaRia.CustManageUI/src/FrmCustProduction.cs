/*
 * Collects a configured member fee for one customer. The amount comes from a comma-separated list
 * in system config, and the payment method comes from up to four F-key buttons or a fuller list.
 * The constructor fills the customer labels and the skin header art. The Shown handler then builds
 * the payment buttons, the amount buttons and the print settings. custPayCash sends a signed
 * ledger record on a waiting dialog, polls the server by the ledger id when the first answer is
 * unclear, and on success saves a local pay row and handover detail. btnSelect_Click re-queries
 * the same id later and reuses the save-and-print path.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员缴费
    /// </summary>
    public partial class FrmCustProduction : BaseForm
    {
        /// <summary>
        /// Set only by btnPay_Click or by an OK from the more-payments dialog; custPayCash stops
        /// with a message while it is null.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }  //当前选中的支付方式
        public CustMaster SelectedCustomer { get; set; }   //当前选择的会员
        /// <summary>
        /// Generated once per form instance. The same id goes into the signature, the polling
        /// queries and the manual order query, so every lookup refers to the one request this form
        /// sent.
        /// </summary>
        public string custforegiftledgerId { get; set; }
        /// <summary>
        /// Filled field by field in custPayCash, sent inside the pay request, and handed to the
        /// print form after a successful save.
        /// </summary>
        public Custforegiftledger custforegiftledger { get; set; }
        /// <summary>
        /// Payment methods left after ShowPayment's pay-code filter; both the F-key buttons and the
        /// more-payments dialog draw from this list.
        /// </summary>
        List<PaymentMaster> lstPayment { get; set; }  //可用支付方式
        private string salesManId = string.Empty; //导购员ID
        /// <summary>
        /// Only the code field is read back when the ledger is built; the salesman id and name
        /// there come from the link label's Tag and Text instead.
        /// </summary>
        private string salesManCode = string.Empty;//导购员编号
        private string salesManName = string.Empty;//导购员姓名
        /// <summary>
        /// Raw comma-separated amount list from SysConfig, split by getCustCash once the form is
        /// shown.
        /// </summary>
        public string custForegift = string.Empty;   //会员押金列表金额
        /// <summary>
        /// Starts as "0" and is replaced in getCustCash by the first list entry when that entry
        /// parses above zero; the Shown handler copies it into the read-only amount box.
        /// </summary>
        public string defaultCustCash = string.Empty;//默认会员押金金额
        /// <summary>
        /// Holds the final paid amount as text, which can differ from the chosen amount because an
        /// online payment returns its own value.
        /// </summary>
        public string returnCustCashAmt = string.Empty;//会员押金返回
        /// <summary>
        /// Copy count passed to the print form, taken from txtNum or "1" when that box is empty.
        /// </summary>
        public string printTickerNum = string.Empty;
        /// <summary>
        /// Payment buttons whose highlight is reset on every selection; btnOther is included only
        /// when five or more methods exist.
        /// </summary>
        List<TButton> buttons = new List<TButton>();
        /// <summary>
        /// Loaded from the INI file by SetIsPrintRechargePic, where a missing value counts as true,
        /// and flipped by SetPrintShortcut.
        /// </summary>
        bool isprintCouponBuy;  //缴费后是否打印小票
        /// <summary>
        /// 会员押金
        /// </summary>
        public FrmCustProduction(CustMaster custMaster)
        {
            // The designer controls must exist before imageForm and the label assignments below
            // touch them.
            InitializeComponent();
            //临时解决
            defaultCustCash = "0";
            imageForm();
            SelectedCustomer = new CustMaster();
            custforegiftledger = new Custforegiftledger();
            SelectedCustomer = custMaster;
            // A fresh id per form means reopening the form starts a separate request that cannot
            // be confused with an earlier one.
            custforegiftledgerId = DrasaRia.Common.Utils.GuidToStringID();
            this.lblcustName.Text = SelectedCustomer.custName;
            this.lblcustCode.Text = SelectedCustomer.custCode;
            // Shows the customer's usable recharge balance as plain text, without formatting.
            this.currentAmt.Text = SelectedCustomer.ttlUseRecharge.ToString();
            // Only stored here; it is parsed in the Shown handler, after InitForm has built the
            // payment buttons.
            custForegift = SysConfig.GetInstance().custForegift;
        }
        //确定支付
        private void btnOK_Click(object sender, EventArgs e)
        {
            //收取工本费,金额为配置表的金额
            custPayCash();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way gives the caller DialogResult.Cancel; only a saved
            // payment sets OK.
            Close();
        }

        public void imageForm()
        {
            // Picks header artwork and the close-button colour by SysConfig.Skin. Values 2 and 3
            // have their own files and colours, and any other value uses the default green set.
            string headerUrl = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                headerUrl = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                headerUrl = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                headerUrl = Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            }
            // The header image is loaded only when GetFilePath returns a non-empty path, so an
            // empty result keeps the designer's plain white panel.
            if (!string.IsNullOrEmpty(headerUrl))
            {
                panel1.BackgroundImageLayout = ImageLayout.Stretch;
                panel1.BackgroundImage = Image.FromFile(headerUrl);
            }
            // Background art for the remark box; ptbRemark sits behind txtRemark and only frames
            // it.
            string bg = Utils.GetFilePath("icon/salespic/txt_custCash.png");
            if (!string.IsNullOrEmpty(bg))
            {
                this.ptbRemark.BackgroundImageLayout = ImageLayout.Stretch;
                this.ptbRemark.BackgroundImage = Image.FromFile(bg);
            }
        }
        /// <summary>
        /// 初始化各种状况
        /// </summary>
        private void InitForm()
        {
            // buttonUrl is chosen by skin here and applied later only to btnSelect. The cancel,
            // other and OK buttons use fixed files that do not depend on the skin.
            string buttonUrl = string.Empty;
            btnCancel.ForeColor = Color.Black;
            btnOK.ForeColor = Color.White;
            this.btnSelect.ForeColor = Color.White;
            if (SysConfig.GetInstance().Skin == 2)
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#65230f");
                buttonUrl = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#00a3f5");
                buttonUrl = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#339933");
                buttonUrl = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            this.BackColor = Color.White;
            this.panel3.BackColor = Color.White;
            this.label2.ForeColor = Color.White;
            this.label2.BackColor = Color.Transparent;
            // Builds the payment buttons and, through a programmatic click, selects the first
            // method before the rest of the setup runs.
            ShowPayment();
            //充值图片
            string recharge = string.Empty;
            // Framing art drawn behind the amount box, which the designer places inside
            // picRecharge's area.
            recharge = Utils.GetFilePath("icon/salespic/txt_custCashPay.png");
            if (!string.IsNullOrEmpty(recharge))
            {
                this.picRecharge.BackgroundImageLayout = ImageLayout.Stretch;
                this.picRecharge.BackgroundImage = Image.FromFile(recharge);
            }
            string tColor = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(tColor))
            {
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(tColor);
            }
            //"其他"图片
            tColor = Utils.GetFilePath("icon/SalesPic/pay_other.png");
            if (!string.IsNullOrEmpty(tColor))
            {
                btnOther.FlatAppearance.BorderSize = 0;
                btnOther.BackgroundImageLayout = ImageLayout.Stretch;
                btnOther.BackgroundImage = Image.FromFile(tColor);
            }
            tColor = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(tColor))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(tColor);
            }
            if (!string.IsNullOrEmpty(buttonUrl))
            {
                this.btnSelect.FlatAppearance.BorderSize = 0;
                this.btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSelect.BackgroundImage = Image.FromFile(buttonUrl);
            }
            // The four labels are 1-pixel-thick strips, so a background colour turns them into
            // grey separator lines.
            this.lblLine1.BackColor = this.lblLine2.BackColor = this.lblLine3.BackColor = this.labelH.BackColor = Color.FromArgb(216, 216, 216);
            // Reads the print setting and sets both isprintCouponBuy and the matching check icon.
            SetIsPrintRechargePic();
            // Default copy count from the POS section's CoinBillNum key; an empty value falls back
            // to "1". The user can still edit it before paying.
            string strNum = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.CoinBillNum.ToString())) ? "1" : INIFile.GetInstance().IniReadValue("POS", INIType.CoinBillNum.ToString());
            this.txtNum.Text = strNum;
            this.txtPayAmt.Focus();
        }
        /// <summary>
        /// 初始化是否充值打印
        /// </summary>
        void SetIsPrintRechargePic()
        {
            // Printing is on when the key is empty or converts to true, so a fresh install prints
            // receipts by default.
            bool isprint = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.CouponBuyIsPrint.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.CouponBuyIsPrint.ToString()));
            isprintCouponBuy = isprint;
            // Each skin has a checked and an unchecked icon name; the file is found through
            // GetFilePath under icon/salespic.
            string otherUrl = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                otherUrl = "login_uncheck1_cizuan";
                if (isprint)
                {
                    otherUrl = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                otherUrl = "uncheck_blue";
                if (isprint)
                {
                    otherUrl = "check_blue";
                }
            }
            else
            {
                otherUrl = "login_uncheck1";
                if (isprint)
                {
                    otherUrl = "login_check1";
                }
            }
            string strUrl = Utils.GetFilePath($"icon/salespic/{otherUrl}.png");
            if (!string.IsNullOrEmpty(strUrl))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = Image.FromFile(strUrl);
            }
        }
        /// <summary>
        /// 设置充值打印快捷方式
        /// </summary>
        void SetPrintShortcut()
        {
            // Flips the flag and writes it back as "true" or "false", so the next form starts with
            // the same choice. The icon is then redrawn by rereading the value just written.
            this.isprintCouponBuy = !isprintCouponBuy;
            string strOn = isprintCouponBuy ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CouponBuyIsPrint, strOn);
            SetIsPrintRechargePic();
        }
        /// <summary>
        /// 显示支付方式
        /// </summary>
        private void ShowPayment()
        {
            // Drops methods whose code matches any listed constant, using case-sensitive Equals,
            // so none of those methods can be chosen here.
            lstPayment = PaymentBLL.GetInstance().GetModelListEnable().FindAll(p => !p.PayCode.Equals("AD")
            && !p.PayCode.Equals("SZ") && !p.PayCode.Equals("YHJ") && !p.PayCode.Equals("ADMD") && !p.PayCode.Equals("GWK")
            && !p.PayCode.Equals("YDJ") && !p.PayCode.Equals(SysConfig.PCPayCode) && !p.PayCode.Equals("SZHK")
            && !p.PayCode.Equals(SysConfig.YFKPayCode) && !p.PayCode.Equals(SysConfig.ABYXFJPayCode) && !p.PayCode.Equals(SysConfig.YGZXFJPayCode) 
            && !p.PayCode.Equals(SysConfig.XFJPayCode) && !p.PayCode.Equals(SysConfig.KLXFJPayCode) && !p.PayCode.Equals(SysConfig.FBPOSPayCode));
            // With fewer than five methods, the Other button and its F5 label stay hidden. For
            // example, 3 methods give F1–F3 buttons only, while 7 give F1–F4 for the first four
            // and all seven through Other.
            if (lstPayment != null && lstPayment.Count < 5)
            {
                this.btnOther.Visible = false;
                this.lblF5.Visible = false;
            }
            else
            {
                buttons.Add(this.btnOther);
            }
            // The i < 4 bound creates at most four buttons, filling columns 0–3; column 4 holds
            // the designer's btnOther.
            for (int i = 0; lstPayment != null && i < lstPayment.Count && i < 4; i++)
            {
                PaymentMaster payment = lstPayment[i];
                if (payment != null)
                {
                    TButton button = new TButton();
                    buttons.Add(button);
                    // The button's Name carries the payment Id, which is how btnPay_Click finds
                    // the method again.
                    button.Name = payment.Id;
                    button.BackColor = System.Drawing.Color.White;
                    button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    // Each generated button shares one handler, which resets all highlights and
                    // selects the matching payment.
                    button.Click += new System.EventHandler(this.btnPay_Click);
                    button.Location = new System.Drawing.Point(4, 4);
                    button.Size = new System.Drawing.Size(50, 44);
                    button.Dock = System.Windows.Forms.DockStyle.Fill;
                    button.UseVisualStyleBackColor = false;
                    // Only the F-key labels for created buttons become visible; the designer hides
                    // all of them at start.
                    if (i == 0)
                    {
                        lblF1.Visible = true;
                        button.KeyCode = Keys.F1;
                        button.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        lblF2.Visible = true;
                        button.KeyCode = Keys.F2;
                        button.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        lblF3.Visible = true;
                        button.KeyCode = Keys.F3;
                        button.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        lblF4.Visible = true;
                        button.KeyCode = Keys.F4;
                        button.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        lblF5.Visible = true;
                        button.KeyCode = Keys.F5;
                        button.Text = payment.PayName + Environment.NewLine;
                    }
                    // A per-code icon replaces the text, because the image is expected to show the
                    // method's name.
                    string strUrl = Utils.GetFilePath($"icon/PayPic/pay_{payment.PayCode}.png");
                    if (!string.IsNullOrEmpty(strUrl))
                    {
                        button.Text = string.Empty;
                        button.BackgroundImage = Image.FromFile(strUrl);
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = this.TransparencyKey;
                    }
                    else
                    {
                        // Without an icon, the name is drawn as bold text on a generic background.
                        button.Font = new Font("Microsoft JhengHei", 13F, FontStyle.Bold, GraphicsUnit.Point, 134);
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = this.TransparencyKey;
                        string strBg = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(strBg))
                        {
                            button.BackgroundImage = Image.FromFile(strBg);
                        }
                    }
                    if (i <= 4)
                    {
                        tableLayoutPanel1.Controls.Add(button, i, 0);
                    }
                    else
                    {
                        tableLayoutPanel1.Controls.Add(button, i - 5, 1);
                    }
                    // Clicking the first button runs btnPay_Click, so the first listed method
                    // becomes CurrentPayment without any user input.
                    if (i == 0)
                    {
                        button.PerformClick();
                    }
                }
            }
        }
        /// <summary>
        /// 窗体显示完成事件
        /// </summary>
        private void FrmCustProduction_Shown(object sender, EventArgs e)
        {
            InitForm();
            BindGroupControl(getCustCash(custForegift));
            txtPayAmt.ReadOnly = true;
            txtPayAmt.Text = defaultCustCash;
        }
        /// <summary>
        /// 窗体重绘事件
        /// </summary>
        private void FrmCustProduction_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no system border, so a 1-pixel #bbbbbb frame is drawn on all four
                // sides on each repaint.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }
        //选择导购员
        private void lklblSalesman_Click(object sender, EventArgs e)
        {
            SetCsmShortcut();
        }
        //设置当前导购员.
        public void SetCsmShortcut()
        {
            // The salesman picker runs modally. OK stores its id, name and code, No clears the
            // selection, and any other result leaves everything unchanged.
            using (FrmSelectSalesman frm = new FrmSelectSalesman())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    lklblSalesman.Tag = frm.ReturnStaffId;
                    lklblSalesman.Text = frm.ReturnStaffName;
                    this.salesManId = frm.ReturnStaffId;
                    this.salesManName = frm.ReturnStaffName;
                    this.salesManCode = frm.ReturnStaffCode;
                }
                else if (frm.DialogResult == System.Windows.Forms.DialogResult.No)
                {
                    // With an empty Tag and the prompt text back in place, custPayCash records no
                    // salesman.
                    lklblSalesman.Tag = "";
                    lklblSalesman.Text = "点击选择(F7)";
                }
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 缴工本费支付方法
        /// </summary>
        public void custPayCash()
        {
            // Reads the amount box; text that parses to zero or less is rejected before any
            // network work starts.
            decimal custfee = DataParse.GetDecimal(this.txtPayAmt.Text.Trim());
            if (custfee <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("工本费无效");
                txtPayAmt.Focus();
                return;
            }
            // decimal.Round uses banker's rounding here, so 10.005 becomes 10.00 and 10.015
            // becomes 10.02.
            custfee = decimal.Round(custfee, 2);
            // Stops early when no method survived ShowPayment's filter, pointing the user to
            // system settings.
            if (lstPayment == null || lstPayment.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先到系统设置中开启支付方式");
                return;
            }
            if (CurrentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择任意一种支付方式");
                return;
            }
            // Two checks: the cached online flag first, then the base form's live network test.
            // Either failing blocks payment with the same message.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法支付");
                return;
            }
            if (!GetNetStateIsOk())
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法支付");
                return;
            }
            // Only an explicit No cancels; any other dialog result continues to payment.
            var dialogResult = DrasaRiaMessageBox.ShowConfirmMsg("确定是否支付", "支付提示");
            if (dialogResult == DialogResult.No)
            {
                return;
            }
            string referenceNoOut = string.Empty;
            // Online methods, except the listed codes, first take money through FrmLinePay with a
            // new id of their own. Offline methods and the excluded codes skip this and go
            // straight to the ledger request.
            if (CurrentPayment.IsOnlinePay && string.Compare(CurrentPayment.PayCode, SysConfig.SZPayCode, true) != 0
                && string.Compare(CurrentPayment.PayCode, SysConfig.YHJPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.PCPayCode, true) != 0
            && string.Compare(CurrentPayment.PayCode, SysConfig.ADPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0
            && string.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
            {
                using (FrmLinePay frmLinePay = new FrmLinePay(CurrentPayment.PayCode, custfee, Utils.GuidToStringID(), null, string.Empty, false))
                {
                    frmLinePay.StartPosition = FormStartPosition.CenterParent;
                    frmLinePay.ShowDialog();
                    if (frmLinePay.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    // The amount actually collected replaces the requested one, and the
                    // transaction id is kept for define1.
                    custfee = frmLinePay.ReturnPayValue;
                    referenceNoOut = frmLinePay.ReturnTransId;
                }
            }
            //构建缴工本费请求参数
            CustPurcdedoPayMaster custPurcdedoPay = new CustPurcdedoPayMaster();
            // Store, POS and cashier fields come from the base form, so this form relies on the
            // session data set there.
            custforegiftledger.storeId = StoreId;
            custforegiftledger.custId = this.SelectedCustomer != null ? SelectedCustomer.id : string.Empty;
            custforegiftledger.posId = POSId;
            custforegiftledger.payId = CurrentPayment.Id;
            custforegiftledger.payCode = CurrentPayment.PayCode;
            custforegiftledger.payName = CurrentPayment.PayName;
            custforegiftledger.cashierId = StaffId;
            custforegiftledger.cashierCode = StaffCode;
            custforegiftledger.cashierName = StaffName;
            // The salesman comes from the link label; the prompt text is treated as no name.
            custforegiftledger.salesmanId = lklblSalesman.Tag + "";
            custforegiftledger.salesmanName = lklblSalesman.Text.Trim().Equals("点击选择(F7)") ? "" : lklblSalesman.Text.Trim();
            custforegiftledger.salesmanCode = this.salesManCode;
            // With BaseCZCashierAsSalesman on and no salesman picked, the cashier is recorded as
            // salesman as well.
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCZCashierAsSalesman && string.IsNullOrEmpty(custforegiftledger.salesmanId))
            {
                custforegiftledger.salesmanId = StaffId;
                custforegiftledger.salesmanName = StaffName;
                custforegiftledger.salesmanCode = StaffCode;
            }
            custforegiftledger.handoverId = SysConfig.GetInstance().HandoverHId;
            // define1 carries the online transaction id and stays empty for methods that skipped
            // FrmLinePay.
            custforegiftledger.define1 = referenceNoOut;
            // The ledger date comes from Utils.CurrentDateToString at send time, not from the
            // payment dialog.
            custforegiftledger.foregiftDate = Utils.CurrentDateToString;
            custforegiftledger.foregiftType = "FIN";
            custforegiftledger.remark = this.txtRemark.Text.Trim();
            //加密字段
            JObject deserializeObj = new JObject();
            // The signed payload holds only the ledger id, the amount and a change amount fixed at
            // "0". It is serialised without indentation, and the keys stay in insertion order.
            deserializeObj.Add("custforegiftledgerId", custforegiftledgerId);
            deserializeObj.Add("payAmt", custfee);
            deserializeObj.Add("payChangeAmt", "0");
            string strSign = CustomerBLL.GetRSA(deserializeObj.ToString(Formatting.None, null));
            custPurcdedoPay.sign = strSign;

            custPurcdedoPay.custforegiftledger = custforegiftledger;
            // Kept as the final amount after any online-payment adjustment.
            returnCustCashAmt = custfee.ToString();
            string strMsg = string.Empty;
            bool PaySuccess = false;
            // Passed to ShowMsg together with the result text: 1 after success, 3 after failure.
            int second = 3;
            string selectText = string.Empty;
            //调用会员机接口进行缴工本费操作
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            // FrmWaiting runs this delegate while its dialog shows. The captured locals (result,
            // strMsg, PaySuccess, second, selectText) are the only way its outcome reaches the
            // code after ShowDialog.
            FrmWaiting _frm = new FrmWaiting((objYun, args) =>
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                result = CustomerBLL.custforegiftPay(custPurcdedoPay);
                // Success needs a result, data, IsSuccess and a code of "0"; anything else goes to
                // the failure handling below.
                if (result != null && result.Data != null && result.IsSuccess && result.Data.code != null && result.Data.code.Equals("0"))
                {
                    second = 1;
                    strMsg = $"缴工本费成功";
                    PaySuccess = true;
                }
                else
                {
                    // A response that carries data and an error code other than "500" is treated
                    // as uncertain, so the server is polled by the ledger id.
                    if (result != null && result.Data != null && result.ErrorCode != null && !result.ErrorCode.Equals("500"))
                    {
                        ResultModel<ResultComDataBinDing> Ret2 = new ResultModel<ResultComDataBinDing>();
                        DateTime begin = System.DateTime.Now;
                        DateTime end = begin.AddMinutes(1);
                        DateTime temp = begin;//缓存上一次的时间
                        int index = 1;
                        int third = 1;
                        // The polling runs for at most one minute. The first query is immediate,
                        // later ones wait until the gap since the previous query reaches at least
                        // four whole seconds, and third stops the loop after the third query.
                        while (System.DateTime.Now <= end)
                        {
                            TimeSpan ts1 = new TimeSpan(temp.Ticks);
                            TimeSpan ts2 = new TimeSpan(System.DateTime.Now.Ticks);
                            if (index >= 2)
                            {
                                TimeSpan ts = ts2.Subtract(ts1);
                                ts = ts.Duration();
                                if (ts.Seconds <= 3)
                                {
                                    continue;
                                }
                            }
                            // Uses the same ledger id that was signed and sent, so a pay that went
                            // through on the server is found here.
                            Ret2 = CustomerBLL.GetCustforegift(custforegiftledgerId);
                            third++;
                            // A code of "0" with non-empty data counts as paid. That data is kept
                            // in selectText for InsertSayPay's fallback.
                            if (Ret2 != null && Ret2.IsSuccess && Ret2.Data != null && Ret2.Data.code.Equals("0") && Ret2.Data.data != "" && !string.IsNullOrEmpty(Ret2.Data.data))
                            {
                                selectText = Ret2.Data.data;
                                second = 1;
                                strMsg = $"缴工本费成功";
                                PaySuccess = true;
                                break;
                            }
                            // third goes 1→2→3→4 across three queries, so the third unsuccessful
                            // query ends polling as a failure.
                            if (third >= 4)
                            {
                                btnSelect.Visible = true;
                                second = 3;
                                strMsg = $"缴工本费失败.失败描述:{Ret2.ErrorMessage}";
                                PaySuccess = false;
                                break;
                            }
                            index++;
                            temp = System.DateTime.Now;
                        }
                    }
                    else
                    {
                        // A "500" code, or a response without data, fails at once with the
                        // server's error message.
                        btnSelect.Visible = false;
                        second = 3;
                        strMsg = $"缴工本费失败.失败描述:{result.ErrorMessage}";
                        PaySuccess = false;
                    }
                }
            }, 40, "正在缴工本费，请稍后...");
            _frm.StartPosition = FormStartPosition.CenterScreen;
            _frm.ShowDialog(this);
            // A non-empty Message from the waiting dialog is treated as a failed request. The
            // query button is shown so the cashier can check the order later.
            if (!string.IsNullOrEmpty(_frm.Message))
            {
                btnSelect.Visible = true;
                strMsg = $"缴工本费失败,失败原因:{_frm.Message}";
                Log.SaveLogByBusiness(strMsg);
                DrasaRiaMessageBox.ShowMsg(strMsg);
                _frm.Dispose();
                _frm = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            _frm.Dispose();
            _frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // The result message is shown before the local save; saving and printing happen only
            // after it.
            DrasaRiaMessageBox.ShowMsg(strMsg, second);
            if (PaySuccess)
            {
                // InsertSayPay first parses the original response data and falls back to the
                // polled data when that parse yields nothing.
                if (InsertSayPay(result.Data.data,selectText))
                {
                    // Printing happens only after the local row is saved and only when the print
                    // toggle is on.
                    if (isprintCouponBuy)
                    {
                        // The copy count falls back to "1" when the box is blank.
                        string txtNum = this.txtNum.Text.Trim();
                        if (!string.IsNullOrEmpty(txtNum))
                        {
                            printTickerNum = this.txtNum.Text.Trim();
                        }
                        else
                        {
                            printTickerNum = "1";
                        }
                        // The print form receives the ledger, the customer name and code, the
                        // amount text, the copy count and a title. Only its constructor runs; the
                        // using block disposes it without showing it.
                        using (FrmCommonPrint frm = new FrmCommonPrint(this.custforegiftledger, this.lblcustName.Text.Trim(),
                            this.lblcustCode.Text.Trim(), this.txtPayAmt.Text.Trim(), this.printTickerNum, "会员缴工本费")) { }
                    }
                    // Setting DialogResult on a modal form closes it and reports OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Every failed attempt leaves the query button visible, so F1 can look the order
                // up later.
                btnSelect.Visible = true;
            }
        }
        /// <summary>
        /// 其他
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            // All payment-button highlights are cleared first, so only the Other button looks
            // selected.
            foreach (TButton button in buttons)
            {
                button.BackColor = this.TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = Color.FromArgb(220, 220, 220);
            using (FrmMorePay frmPay = new FrmMorePay(lstPayment))
            {
                frmPay.StartPosition = FormStartPosition.CenterParent;
                frmPay.ShowDialog();
                // Only OK changes CurrentPayment. Cancel keeps the earlier method, even though the
                // Other button stays highlighted.
                if (frmPay.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.CurrentPayment = frmPay.SelectPayment;
                }
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            foreach (TButton button in buttons)
            {
                button.BackColor = this.TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = Color.FromArgb(220, 220, 220);
            if (btn != null && this.lstPayment != null)
            {
                // Matches the button Name, which holds the payment Id, against the list
                // case-insensitively; when nothing matches, CurrentPayment becomes null.
                CurrentPayment = this.lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
            }
        }
        /// <summary>
        /// 生成显示金额列表
        /// </summary>
        /// <param name="strCustForegift"></param>
        /// <returns></returns>
        public string[] getCustCash(string strCustForegift)
        {
            // Splits the configured list and sets the default amount. For example, "20,50,100"
            // returns three entries and sets defaultCustCash to "20"; an empty string returns null
            // and leaves it as "0".
            string[] custforegiftarr = null;
            if (strCustForegift != "" && !string.IsNullOrEmpty(strCustForegift))
            {
                custforegiftarr = strCustForegift.Split(new char[] { ',' });
                //临时解决充值押金错误
                defaultCustCash = DataParse.GetDecimal(custforegiftarr[0]) > 0 ? custforegiftarr[0] : "0";
            }
            else
            {
                custforegiftarr = null;
            }
            return custforegiftarr;
        }
        /// <summary>
        /// 绑定缴工本费 按钮组
        /// </summary>
        /// <param name="arrCustCast"></param>
        public void BindGroupControl(string[] arrCustCast)
        {
            // Buttons from any earlier binding are removed first, so repeated calls do not stack
            // duplicates.
            flcash.Controls.Clear();
            decimal custheight = 45;
            //临时解决
            if (arrCustCast == null || arrCustCast.ToList().Count() <= 0)
            {
                return;
            }
            else
            {
                // The loop runs only when there are at least two entries. A single amount creates
                // no buttons and is used only as the default.
                for (int i = 0; i < arrCustCast.ToList().Count() && arrCustCast.ToList().Count() > 1; i++)
                {
                    // Entries that do not parse above zero get no button. For "20,0,50", buttons
                    // appear only for 20 and 50.
                    if (DataParse.GetDecimal(arrCustCast[i]) > 0)
                    {
                        Button btn = new Button();
                        btn.Font = new Font("黑体", 10F, FontStyle.Regular);
                        btn.ForeColor = Color.White;
                        btn.Width = 60;
                        btn.Height = (int)custheight;
                        btn.Click += new EventHandler(ButtGropOnClick);
                        // The first entry starts light grey, marking it as the amount already
                        // placed in the box; the rest are dark grey.
                        btn.BackColor = (i == 0 ? Color.FromArgb(192, 192, 192) : Color.FromArgb(128, 128, 128));
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.Text = arrCustCast[i].ToString().Trim();
                        // Tag keeps the entry's index in the configured list; the click handler
                        // does not read it.
                        btn.Tag = i.ToString();
                        flcash.Controls.Add(btn);
                    }
                }
            }
        }
       
        public void ButtGropOnClick(object sender, EventArgs e)
        {
            // The selected state is tracked only through background colour: light grey means
            // chosen.
            Button bt = (Button)sender;
            if (bt != null)
            {
                if (flcash.Controls != null && flcash.Controls.Count > 0)
                {
                    // Any button currently light grey is turned dark, so at most one amount looks
                    // selected after the click.
                    for (int i = 0; i < flcash.Controls.Count; i++)
                    {
                        if (flcash.Controls[i] is Button)
                        {
                            Button temp = (Button)flcash.Controls[i];
                            if (temp != null && temp.BackColor == Color.FromArgb(192, 192, 192))
                            {
                                temp.BackColor = Color.FromArgb(128, 128, 128);
                            }
                        }
                    }
                }
                bt.BackColor = Color.FromArgb(192, 192, 192);
                // Copying the button text into the read-only amount box is the only way the fee
                // changes after the form is shown.
                txtPayAmt.Text = bt.Text.Trim();
            }
        }

        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        /// <summary>
        /// Enter confirms, Esc cancels, F6 toggles printing, F7 picks a salesman and F1 queries the
        /// order. The buttons' own hotkeys are not handled here.
        /// </summary>
        private void FrmCustProduction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                picPrint_Click(null, e);
            }
            if (e.KeyCode == Keys.F7)
            {
                lklblSalesman_Click(null, e);
            }
            // Button.PerformClick raises Click only when the button can be selected, so F1 does
            // nothing until a failure has made btnSelect visible.
            if (e.KeyCode == Keys.F1)
            {
                this.btnSelect.PerformClick();
            }
        }
        //查询订单信息
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Checks only whether a network interface is up, which is a different test from the
            // two used in custPayCash.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
            string strPayMsg = string.Empty;
            bool query = false;
            ResultModel<ResultComDataBinDing> resultSelect = new ResultModel<ResultComDataBinDing>();
            FrmWaiting _frm = new FrmWaiting((objYun, args) =>
            {
                // Queries by this form's ledger id, so it finds the request sent by custPayCash
                // even after a timeout.
                resultSelect = CustomerBLL.GetCustforegift(custforegiftledgerId);
                if (resultSelect != null && resultSelect.IsSuccess && resultSelect.Data.code.Equals("0") && resultSelect.Data != null && resultSelect.Data.data != "" && !string.IsNullOrEmpty(resultSelect.Data.data))
                {
                    query = true;
                    strPayMsg = $"会员缴工本费调单支付成功.";
                }
                else
                {
                    query = false;
                    strPayMsg = $"无订单支付信息(失败原因:{resultSelect.ErrorMessage}),请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)";
                }
            }, 60, "正在查询订单信息,请稍等...");
            _frm.StartPosition = FormStartPosition.CenterScreen;
            _frm.ShowDialog(this);
            // A waiting-dialog message is shown, but the query flag still decides what follows.
            if (!string.IsNullOrEmpty(_frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(_frm.Message);
            }
            _frm.Dispose();
            _frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // A found order is saved through InsertSayPayExcend directly, because the query
            // returns ledger-shaped data rather than the pay response.
            if (query)
            {
                if (InsertSayPayExcend(resultSelect.Data.data))
                {
                    if (isprintCouponBuy)
                    {
                        string txtNum = this.txtNum.Text.Trim();
                        if (!string.IsNullOrEmpty(txtNum))
                        {
                            printTickerNum = this.txtNum.Text.Trim();
                        }
                        else
                        {
                            printTickerNum = "1";
                        }
                        using (FrmCommonPrint frm = new FrmCommonPrint(this.custforegiftledger, this.lblcustName.Text.Trim(),
                            this.lblcustCode.Text.Trim(), this.txtPayAmt.Text.Trim(), this.printTickerNum, "会员缴工本费")) { }
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Shows the reason and asks the cashier to retry after a few seconds, because the
                // server may not yet report the payment.
                DrasaRiaMessageBox.ShowMsg(strPayMsg);
            }
        }

        #region 插入缴工本费数据
        /// <summary>
        /// 向本机数据库保存一份当前缴工本费订单信息
        /// </summary>
        public static bool InsertSayPay(string strContend,String strSelectContend)
        {
            // Parses the pay response into a ReturnCustCashsalesPayMaster and saves its salesPay
            // part as a local SalesPayMaster row. When parsing yields nothing, it saves the polled
            // ledger data through InsertSayPayExcend instead.
            bool r = false;
            //json转换
            ReturnCustCashsalesPayMaster returnCustcashsalesPayMaster = new JsonFile<ReturnCustCashsalesPayMaster>().GetInstanceByStr(strContend);
            if (returnCustcashsalesPayMaster != null)
            {
                List<DBSQLCommand> listCmd = new List<DBSQLCommand>();
                SalesPayMaster salesPayMaster = new SalesPayMaster();
                // The row is marked as already uploaded and as not earning points before it is
                // copied.
                returnCustcashsalesPayMaster.salesPay.IsUpload = "1";
                returnCustcashsalesPayMaster.salesPay.AllowPoint = "0";
                // A JSON round trip copies matching property names from the response type to the
                // local entity, letting Newtonsoft convert values such as these string flags.
                salesPayMaster = JsonConvert.DeserializeObject<SalesPayMaster>(JsonConvert.SerializeObject(returnCustcashsalesPayMaster.salesPay));
                // Keeps only the date part. For example, "yyyy-MM-dd HH:mm:ss" becomes
                // "yyyy-MM-dd"; values of 10 characters or fewer are left alone.
                if (salesPayMaster.PayDate != null && salesPayMaster.PayDate.Length > 10)
                {
                    salesPayMaster.PayDate = salesPayMaster.PayDate.Substring(0, 10);
                }
                listCmd.Add(SalesPayBLL.GetInstance().AddReturn(salesPayMaster));
                // YunVersionData decides which helper runs the insert transaction: SQLHelper for
                // the local store, SalesHelper otherwise.
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    r = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd);
                }
                else
                {
                    string _buss;
                    // Called for its effect on the sales connection; the out value is not used
                    // afterwards.
                    Utils.GetDefaultSalesConnect(out _buss);
                    r = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd);
                }
                string msg = r ? "成功" : "失败";
                Log.SaveLogByBusiness($"会员缴工本费写入本地数据库{msg},单号{salesPayMaster.SalesNo}");
                // Handover detail is written only after the pay row was saved and only when
                // NeedHandover is on. SaveHandoverDetail appends its commands to the fresh list.
                if (r && CommonParam.GetInstance().NeedHandover)
                {
                    //缴纳工本费保存交班主表明细
                    listCmd = new List<DBSQLCommand>();
                    List<SalesPayMaster> listPay = new List<SalesPayMaster> { salesPayMaster };
                    SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, listCmd, listPay, salesPayMaster.PayAmt);
                    if (listCmd != null && listCmd.Count > 0)
                    {
                        // Handover commands always run through SQLHelper, whichever helper stored
                        // the pay row, and their result is only logged.
                        bool rs = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd);
                        Log.SaveLogByBusiness($"会员缴工本费单{salesPayMaster.SalesNo}写入交班明细{rs}");
                    }
                }
                return r;
            }
            else
            {
                // This fallback is used when the first payload does not parse and polling left
                // non-empty ledger data.
                if (strSelectContend != null && strSelectContend != "" && !string.IsNullOrEmpty(strSelectContend))
                {
                    r = InsertSayPayExcend(strSelectContend);
                    return r;
                }
                return r;
            }
        }
        /// <summary>
        /// 向本机数据库保存一份当前缴工本费订单信息
        /// </summary>
        public static bool InsertSayPayExcend(string strContend)
        {
            // Builds a SalesPayMaster from a ledger record (CustCashMaster) returned by the query
            // service, saves it, and writes handover detail on success.
            bool r = false;
            //json转换
            CustCashMaster custCashMaster = new JsonFile<CustCashMaster>().GetInstanceByStr(strContend);
            List<DBSQLCommand> listCmd = new List<DBSQLCommand>(); 
            SalesPayMaster salesPayMaster = new SalesPayMaster();
            if (custCashMaster != null)
            {
                // Id and SalesId both take the ledger record id, and SalesNo takes its foregift
                // number, so the local row points back to that record.
                salesPayMaster.Id = custCashMaster.id;
                salesPayMaster.StoreId = custCashMaster.storeId;
                salesPayMaster.SalesId = custCashMaster.id;
                salesPayMaster.SalesNo = custCashMaster.foregiftNo;
                salesPayMaster.LineNo = 0;
                // A single line number of 0 and no change flag: the fee is stored as a one-line
                // payment.
                salesPayMaster.ChangeFlag = 0;
                salesPayMaster.PayId = custCashMaster.payId;
                salesPayMaster.PayCode = custCashMaster.payCode;
                salesPayMaster.PayName = custCashMaster.payName;
                // The amount arrives as text and is parsed with DataParse.GetDecimal.
                salesPayMaster.PayAmt = DataParse.GetDecimal(custCashMaster.payAmt);
                salesPayMaster.POSId = custCashMaster.posId;
                salesPayMaster.PayDate = custCashMaster.foregiftDate;
                // IsUpload is 1 because this data came from the server already.
                salesPayMaster.IsUpload = 1;
                salesPayMaster.CreatedTime = custCashMaster.createdTime;
                salesPayMaster.CreatedBy = custCashMaster.createdBy;
                salesPayMaster.SalesType = custCashMaster.foregiftType;
                // The store name comes from local config, since the ledger record carries only the
                // store id.
                salesPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                salesPayMaster.HandoverId = custCashMaster.handoverId;
                salesPayMaster.CashierId = custCashMaster.cashierId;
                salesPayMaster.CashierCode = custCashMaster.cashierCode;
                salesPayMaster.CashierName = custCashMaster.cashierName;
                // SalesType and SalesTypeName take the ledger's foregift type and name, which is
                // how these rows are told apart from ordinary sales.
                salesPayMaster.SalesTypeName = custCashMaster.foregiftName;
                salesPayMaster.AllowPoint = 0;
            }
            // The insert command is built and run the same way as in InsertSayPay, with
            // YunVersionData choosing the helper.
            listCmd.Add(SalesPayBLL.GetInstance().AddReturn(salesPayMaster));
            if (!CommonParam.GetInstance().YunVersionData)
            {
                r = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd);
            }
            else
            {
                string _buss;
                Utils.GetDefaultSalesConnect(out _buss);
                r = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd);
            }
            if (r)
            {
                // As in InsertSayPay, handover detail is written only after a successful insert
                // and when NeedHandover is on.
                if (CommonParam.GetInstance().NeedHandover)
                {
                    //缴纳工本费保存交班主表明细
                    listCmd = new List<DBSQLCommand>();
                    List<SalesPayMaster> listPay = new List<SalesPayMaster> { salesPayMaster };
                    SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, listCmd, listPay, salesPayMaster.PayAmt);
                    if (listCmd != null && listCmd.Count > 0)
                    {
                        bool rs = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd);
                        Log.SaveLogByBusiness($"会员缴工本费单{salesPayMaster.SalesNo}写入交班明细{rs}");
                    }
                }
            }
            else
            {
                // A failed insert is logged without a number, and the method returns false, so the
                // caller does not print or close.
                Log.SaveLogByBusiness($"会员缴工本费写入本地数据库失败");
            }
            return r;
        }
        #endregion
    }
}
