/*
 * A borderless dialog where the cashier picks a payment method for a fixed amount; it hands the
 * choice back through the Return* properties and closes with DialogResult OK. The constructor sets
 * the title and amount, and for the "Appointment" and "WD" types it decides whether the print
 * toggle is shown. When the form is shown, InitForm builds up to four payment buttons from the
 * filtered enabled payment types, and shows btnOther for opening FrmMorePay when at least five
 * types remain. Choosing a payment, whether by button or through FrmMorePay, sets CurrentPayment
 * and calls btnOK_Click directly. That handler checks the network, asks for confirmation or runs
 * FrmLinePay, and then fills the return values. The print flag is read from the INI "POS" section;
 * picPrint or F6 flips it, writes it back and redraws the check image.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmWDRecharge : BaseForm
    {
        /// <summary>
        /// 支付分类信息表
        /// </summary>
        readonly SalesPayDAL dalPay = new SalesPayDAL();
        List<SalesPayMaster> lstSalesPay { get; set; }

        /// <summary>
        /// 返回值: 单据ID
        /// </summary>
        public string ReturnPayId { get; set; }
        /// <summary>
        /// 返回值: 单据编号
        /// </summary>        
        public string ReturnPayCode { get; set; }
        /// <summary>
        /// Return value: name of the chosen payment type, copied from CurrentPayment.PayName when
        /// OK succeeds.
        /// </summary>
        public string ReturnPayName { get; set; }
        /// <summary>
        /// 返回值:交易ID
        /// </summary>
        public string ReturnTransId { get; set; }

        /// <summary>
        /// Return value: payment type reported by FrmLinePay; stays empty when no online payment
        /// dialog ran.
        /// </summary>
        public string ReturnPayType { get; set; }
        
        /// <summary>
        /// Return value: the print flag as it stood when OK succeeded.
        /// </summary>
        public bool ReturnIsPrintWD { get; set; }
        
        
        /// <summary>
        /// Return value: the amount parsed from txtAmt with GetDecimal, not the payAmt field.
        /// </summary>
        public decimal ReturnIncome { get; set; }
        
        /// <summary>
        /// Order id given to the constructor.
        /// </summary>
        string orderId = "";
        string strTitle = "";
        string strType = "";
        /// <summary>
        /// Amount given to the constructor; btnOK_Click passes it to FrmLinePay.
        /// </summary>
        decimal payAmt;
        /// <summary>
        /// Current print choice; SetIsPrintRechargePic loads it from the INI file and
        /// SetPrintShortcut flips it.
        /// </summary>
        bool isprintwd;
        /// <summary>
        /// Check and uncheck images, loaded on Load by GetActImage according to the skin setting.
        /// </summary>
        System.Drawing.Image ChkImage { get; set; }
        System.Drawing.Image UnChkImage { get; set; }
        /// <summary>
        /// Holds btnOther, when it is not hidden, and every generated payment button, so a click
        /// can reset all their backgrounds before highlighting one.
        /// </summary>
        List<TButton> buttons = new List<TButton>();//按钮集合
        /// <summary>
        /// True while the amount box has been entered last; Clear only empties txtAmt when this is
        /// true.
        /// </summary>
        private bool IsFocus = true;

        public delegate void btnOtherClick();

        /// <param name="type">类型</param>
        /// <param name="payamt">金额</param>
        public FrmWDRecharge(string title,string type, decimal payamt, string orderid)
        {
            // Must run first, because the lines below change designer-created controls.
            InitializeComponent();
            this.strTitle = title;
            this.strType = type;
            // Both "Appointment" and "WD" disable editing of the amount, but only "WD" shows the
            // print toggle; any other type keeps the designer settings.
            if (strType == "Appointment")
            {
                txtAmt.Enabled = false;
                this.picPrint.Visible = false;
                this.lblPrint.Visible = false;
            }
            else if (strType == "WD")
            {
                txtAmt.Enabled = false;
                this.picPrint.Visible = true;
                this.lblPrint.Visible = true;
            }
            // An empty or null title keeps the designer caption.
            if (!string.IsNullOrEmpty(strTitle))
            {
                lblTitle.Text = strTitle;
            }
            this.payAmt = payamt;
            this.orderId = orderid;
            // The amount is shown as text; btnOK_Click later reads ReturnIncome back from this
            // text.
            this.txtAmt.Text = payamt.ToString();
        }

        
        /// <summary>
        /// Null until a payment button or FrmMorePay selects a payment; btnOK_Click refuses to
        /// continue while it is null.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }
        /// <summary>
        /// 所有支付类型
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }

        private void ShowPayment()
        {
            // Loads the enabled payment types and drops a set of fixed codes and codes taken from
            // SysConfig, so those methods never appear on this form or in FrmMorePay.
            lstPayment = PaymentBLL.GetInstance().GetModelListEnable(new string[] { }).FindAll(p => !p.PayCode.Equals("AD")
                    && !p.PayCode.Equals("SZ")
                    && !p.PayCode.Equals("PC")
                    && !p.PayCode.Equals(SysConfig.ADMDPayCode)
                    && !p.PayCode.Equals("SZHK") && !p.PayCode.Equals(SysConfig.YFKPayCode) && !p.PayCode.Equals(SysConfig.ABYXFJPayCode)
                    && !p.PayCode.Equals(SysConfig.GetInstance().HFZFPayCode));

            // With fewer than five types, all of them fit in the four slots, so btnOther and its
            // F5 hint are hidden; otherwise btnOther joins buttons so that its highlight is reset
            // along with the others.
            if (lstPayment != null && lstPayment.Count < 5)
            {
                btnOther.Visible = false;
                lblF5.Visible = false;
            }
            else
            {
                //添加按钮
                buttons.Add(btnOther);
            }
            //一排只能装4+1个
            for (int i = 0; lstPayment != null && i < lstPayment.Count && i < 4; i++)
            {
                // Only the first four types get buttons: with 7 types, indexes 0 to 3 become F1 to
                // F4, and all 7 stay reachable through FrmMorePay.
                PaymentMaster payment = lstPayment[i];
                if (payment != null)
                {
                    TButton btnTemp = new TButton();
                    buttons.Add(btnTemp);
                    // The payment Id is stored as the button name; btnPay_Click matches it back to
                    // the payment without regard to case.
                    btnTemp.Name = payment.Id;
                    btnTemp.BackColor = Color.White;
                    btnTemp.FlatStyle = FlatStyle.Flat;
                    btnTemp.Click += new EventHandler(btnPay_Click);
                    btnTemp.Location = new Point(4, 4);
                    btnTemp.Size = new Size(50, 44);
                    btnTemp.Dock = DockStyle.Fill;
                    btnTemp.UseVisualStyleBackColor = false;

                    // The index decides the shortcut key and which F-key hint label becomes
                    // visible.
                    if (i == 0)
                    {
                        lblF1.Visible = true;
                        btnTemp.KeyCode = Keys.F1;
                        btnTemp.Text = payment.PayName + Environment.NewLine;

                    }
                    else if (i == 1)
                    {
                        lblF2.Visible = true;
                        btnTemp.KeyCode = Keys.F2;
                        btnTemp.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        lblF3.Visible = true;
                        btnTemp.KeyCode = Keys.F3;
                        btnTemp.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        lblF4.Visible = true;
                        btnTemp.KeyCode = Keys.F4;
                        btnTemp.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        lblF5.Visible = true;
                        btnTemp.KeyCode = Keys.F5;
                        btnTemp.Text = payment.PayName + Environment.NewLine;
                    }
                    // When an icon named after the PayCode is found, the button shows only that
                    // image; otherwise it shows the pay name on a generic background.
                    string strPayCodeImagePath = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", payment.PayCode));
                    if (!string.IsNullOrEmpty(strPayCodeImagePath))//判断图片是否存在
                    {
                        btnTemp.Text = string.Empty;
                        btnTemp.BackgroundImage = Image.FromFile(strPayCodeImagePath);
                        btnTemp.FlatAppearance.BorderSize = 0;
                        btnTemp.BackgroundImageLayout = ImageLayout.Stretch;
                        // The form's TransparencyKey is used as the unselected colour, and the
                        // click handlers restore this same colour when they deselect.
                        btnTemp.BackColor = TransparencyKey;
                    }
                    else
                    {
                        btnTemp.Font = new Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 134);
                        btnTemp.TextAlign = ContentAlignment.MiddleCenter;
                        btnTemp.FlatAppearance.BorderSize = 0;
                        btnTemp.BackgroundImageLayout = ImageLayout.Stretch;
                        btnTemp.BackColor = TransparencyKey;
                        string path = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(path))//判断图片是否存在
                        {
                            btnTemp.BackgroundImage = System.Drawing.Image.FromFile(path);
                        }
                    }
                    // Within the loop i stays between 0 and 3, so each button lands in column i of
                    // row 0.
                    if (i <= 4)
                    {
                        this.tableLayoutPanel1.Controls.Add(btnTemp, i, 0);
                    }
                    else
                    {
                        this.tableLayoutPanel1.Controls.Add(btnTemp, i - 5, 1);
                    }
                }
            }

        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // Clears the highlight on every button, then marks the clicked one with light gray
            // (220, 220, 220).
            foreach (TButton b in buttons)
            {
                b.BackColor = TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = Color.FromArgb(220, 220, 220);
            if (btn != null)
            {
                if (lstPayment != null)
                {
                    // If no payment matches the button name, CurrentPayment becomes null and the
                    // OK handler asks the user to choose a payment.
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
                }
                // Choosing a payment starts the payment at once, without a separate press of OK.
                this.btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// Runs from the Shown event, so the payment query and button creation happen after the
        /// form is visible; each call adds new buttons to the table.
        /// </summary>
        private void InitForm()
        {
            btnCancel.ForeColor = Color.Black;
            this.BackColor = Color.White;
            this.panel3.BackColor = Color.White;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = Color.Transparent;
            ShowPayment();

            // Each image is optional; when its path is empty, the control keeps its designer look.
            string path = Utils.GetFilePath("icon/salespic/custAdd_picbox.png");
            if (!string.IsNullOrEmpty(path))
            {
                picRecharge.BackgroundImageLayout = ImageLayout.Stretch;
                picRecharge.BackgroundImage = System.Drawing.Image.FromFile(path);
            }
            path = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(path))//判断图片是否存在
            {
                btnCancel.ForeColor = Color.White;
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(path);
                btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            path = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(path))//判断图片是否存在
            {
                btnOK.ForeColor = Color.White;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(path);
                btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            path = Utils.GetFilePath("icon/SalesPic/pay_other.png");
            if (!string.IsNullOrEmpty(path))//判断图片是否存在
            {
                btnOther.FlatAppearance.BorderSize = 0;
                btnOther.BackgroundImageLayout = ImageLayout.Stretch;
                btnOther.BackgroundImage = Image.FromFile(path);

            }
            // Loads the print flag and its image; focus goes to btnOK so that Enter activates it.
            SetIsPrintRechargePic();
            IsFocus = true;
            this.ActiveControl = btnOK;
        }

        /// <summary>
        /// Skin 2 and skin 3 use their own image pairs, and any other skin falls back to the
        /// default pair; an image stays null when its path is empty.
        /// </summary>
        private void GetActImage()
        {
            string unChkImagePath = string.Empty;
            string chkImagePath = string.Empty;
            if (SysConfig.GetInstance().Skin == 2)
            {
                unChkImagePath = Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");

                chkImagePath = Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                unChkImagePath = Utils.GetFilePath("icon/salespic/uncheck_blue.png");
                chkImagePath = Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                unChkImagePath = Utils.GetFilePath("icon/salespic/login_uncheck1.png");

                chkImagePath = Utils.GetFilePath("icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(chkImagePath))
            {
                ChkImage = System.Drawing.Image.FromFile(chkImagePath);
            }
            if (!string.IsNullOrEmpty(unChkImagePath))
            {
                UnChkImage = System.Drawing.Image.FromFile(unChkImagePath);
            }

        }

        /// <summary>
        /// Scans the given controls for UcKey keypads and styles their inner buttons; btnClear also
        /// gets the Clear handler, and btnClear and btnDel get the second image.
        /// </summary>
        private void SetBtnBackGround(Control.ControlCollection controlCollection)
        {
            //使用相对路径
            string btnUnImgPath = System.IO.Path.Combine(Application.StartupPath, @"icon\SalesPic\KeyUn_1.jpg");
            string btnOrangeImgPath = System.IO.Path.Combine(Application.StartupPath, @"icon\SalesPic\KeyUn_2.jpg");
            //迭代
            Image img = null, imgclear = null;
            //正常背景
            if (!string.IsNullOrEmpty(btnUnImgPath))
            {
                img = Image.FromFile(btnUnImgPath);
            }
            //清除，删除背景（青白）
            if (!string.IsNullOrEmpty(btnOrangeImgPath))
            {
                imgclear = Image.FromFile(btnOrangeImgPath);
            }
            foreach (Control ctr in controlCollection)
            {
                //寻找所有的自定义键盘(实际项目中可以使用TAG来区分，如果区分按钮不存在才使用名称）
                if (ctr is UcKey)
                {
                    foreach (var btn in ctr.Controls)
                    {
                        if (btn is Button)
                        {
                            Button btnT = (Button)btn;
                            //清除数据
                            if (btnT.Name == "btnClear")
                            {
                                btnT.Click += new EventHandler(Clear);
                            }
                            if (btnT.Name == "btnClear" || btnT.Name == "btnDel")
                            {
                                btnT.BackgroundImage = imgclear;
                            }
                            else
                            {
                                btnT.BackgroundImage = img;
                            }
                            btnT.BackColor = Color.Transparent;
                            btnT.FlatAppearance.BorderSize = 0;
                            btnT.BackgroundImageLayout = ImageLayout.Stretch;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the amount only when the amount box was the last input entered.
        /// </summary>
        private void Clear(object sender, EventArgs e)
        {
            if (IsFocus)
            {
                txtAmt.Text = string.Empty;
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmRecharge_Shown(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// Handler for another input box; it moves the focus flag away from the amount box, so
        /// Clear stops working.
        /// </summary>
        private void txtBox_Addition_Enter(object sender, EventArgs e)
        {
            IsFocus = false;
        }

        /// <summary>
        /// 充值输入框获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_Recharge_Enter(object sender, EventArgs e)
        {
            IsFocus = true;
        }

        /// <summary>
        /// Checks run in this order: global network state, then a selected payment, then either a
        /// live network check for online methods or a yes/no confirmation for offline ones.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //分支结构
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，无法支付", "微店支付");
                return;
            }


            if (CurrentPayment == null)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择任意一种支付方式", "微店支付");
                return;
            }

            if (CurrentPayment.IsOnlinePay)
            {
                // Online payments need a working connection at this moment, not only the cached
                // SysConfig flag.
                if (!BaseForm.GetNetStateIsOk(false))
                {
                    DrasaRiaMessageBox.ShowMsg("网络不在线，无法支付", "提示");
                    return;
                }
            }
            else
            {
                // Offline methods need only the user's confirmation; answering No leaves the form
                // open and unchanged.
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("确认是否支付？", "支付提醒") == DialogResult.No)
                {
                    return;
                }
            }


            string payTransId = string.Empty, payType = string.Empty;
            //线上支付
            if (CurrentPayment.IsOnlinePay && string.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
            {
                // Each attempt gets a fresh GUID-based id, and the charge uses the constructor
                // amount.
                using (FrmLinePay frmLinePay = new FrmLinePay(CurrentPayment.PayCode, payAmt, DrasaRia.Common.Utils.GuidToStringID(), null, string.Empty, false))
                {
                    frmLinePay.StartPosition = FormStartPosition.CenterParent;
                    frmLinePay.ShowDialog();
                    // Any result other than OK stops here, leaving the return values unset and the
                    // form open.
                    if (frmLinePay.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    payTransId = frmLinePay.ReturnTransId;
                    payType = frmLinePay.PayType;
                }
            }

            // The return values are set only after every check has passed, and then DialogResult
            // OK closes the modal form.
            this.ReturnIsPrintWD = isprintwd;
            this.ReturnPayId = CurrentPayment.Id;
            this.ReturnPayName = CurrentPayment.PayName;
            this.ReturnPayCode = CurrentPayment.PayCode;
            this.ReturnTransId = payTransId;
            this.ReturnPayType = payType;
            this.ReturnIncome = txtAmt.Text.GetDecimal();

            this.DialogResult = DialogResult.OK;

            return;


        }

        /// <summary>
        /// Hands the full filtered list to FrmMorePay. btnOK_Click runs even when that dialog is
        /// cancelled: without an earlier choice it asks for a payment, and with one it carries on
        /// using the earlier CurrentPayment.
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            foreach (TButton b in buttons)
            {
                b.BackColor = TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = Color.FromArgb(220, 220, 220);            
            using (FrmMorePay frmMorePay = new FrmMorePay(lstPayment))
            {
                frmMorePay.StartPosition = FormStartPosition.CenterParent;
                frmMorePay.ShowDialog();
                if (frmMorePay.DialogResult == DialogResult.OK)
                {
                    CurrentPayment = frmMorePay.SelectPayment;
                }
                this.btnOK_Click(null, null);
            }
        }

        private void txtBox_Addition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Releases the mouse and sends WM_NCLBUTTONDOWN with HTCAPTION, so dragging the title
        /// panel moves the borderless window.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(Handle, 0xa1, 0x02, 0); 
        }

        private void FrmRecharge_Load(object sender, EventArgs e)
        {
            GetActImage();
        }

        /// <summary>
        /// Setting DialogResult closes the modal form; the caller sees Cancel and no return values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRecharge_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel #bbbbbb border on all four sides, because the form has no system
            // border; any drawing exception is swallowed.
            try
            {
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);


            }
            catch (Exception)
            {

            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Pressing 'r' performs the same click as the OK button.
        /// </summary>
        private void dgvAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'r')
            {
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// A missing or empty IsPrintWDPay value counts as true, and any other value is parsed with
        /// GetBoolValue; the result sets isprintwd and picks the checked or unchecked image for the
        /// current skin.
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            string path;
            bool isPrintBill = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintWDPay.ToString())) ? true : INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintWDPay.ToString()).GetBoolValue();
            isprintwd = isPrintBill;
            string btnImg = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnImg = "login_uncheck1_cizuan";
                if (isPrintBill)
                {
                    btnImg = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnImg = "uncheck_blue";
                if (isPrintBill)
                {
                    btnImg = "check_blue";
                }
            }
            else
            {
                btnImg = "login_uncheck1";
                if (isPrintBill)
                {
                    btnImg = "login_check1";
                }
            }
            path = DrasaRia.Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", btnImg));
            if (!string.IsNullOrEmpty(path))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = System.Drawing.Image.FromFile(path);
            }
        }

        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();        
        }

        /// <summary>
        /// Flips the flag, saves it as "true" or "false", and then reloads it through
        /// SetIsPrintRechargePic, so the flag and the image both follow the saved value.
        /// </summary>
        private void SetPrintShortcut()
        {
            isprintwd = 
                !isprintwd;

            string printval =
                isprintwd
                ? "true" : "false";

            INIFile.GetInstance().IniWriteValue("POS",
                INIType.IsPrintWDPay,
                printval);
            SetIsPrintRechargePic();
        }

        /// <summary>
        /// F6 toggles printing, matching the "(F6)" hint in lblPrint.
        /// </summary>
        private void FrmWDRecharge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                SetPrintShortcut();
            }
        }


    }
}
