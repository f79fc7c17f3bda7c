/*
 * Lets a cashier top up a member's stored balance and then settles the payment. On Load the
 * member's recharge activities are fetched into the grid, along with the head-office payment list
 * when that mode is on. On Shown the payment buttons are built and the amount boxes are set up.
 * btnOK_Click checks the amounts and limits, and saves a pending business order keyed by CrlmGuid.
 * It then runs an offline confirmation or an online payment dialog and calls the cloud recharge,
 * falling back to order queries when the outcome is unclear. On success it writes the local ledger
 * and handover detail, and can open the cash drawer, speak the payment and print. The fields
 * currentItem, CurrentPayment, Border, IsFocus and the CrlmGuid/NewGuid pair are shared by these
 * steps.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 描 述：会员充值
    /// </summary>
    public partial class FrmRecharge : DrasaRia.BaseForm
    {
        public delegate void btnOtherClick();

        /// <summary>
        /// Passed as the activity filter to GetCustreactStore and checked in Vertify_Banding. With
        /// the default "0,M", neither Equals("F") nor Equals("M") is true, so that check needs no
        /// activity and no multiple. Only a caller that sets exactly "F" or "M" turns those rules
        /// on.
        /// </summary>
        public string RechargeType { get; set; } = "0,M";

        #region 私有字段

        /// <summary>
        /// Set to true by TextBoxChanged once an edit passes the negative-amount check.
        /// txtBox_Recharge_MouseLeave reads it so that QueryRecharge runs once per change, and then
        /// resets it.
        /// </summary>
        private bool Recharge = false;

        /// <summary>
        /// Holds every payment button built by ShowPayment or ShowZongPayment, plus btnOther when
        /// it is kept. Both click handlers reset all of them to TransparencyKey before they
        /// highlight one, so at most one looks selected.
        /// </summary>
        List<TButton> buttons = new List<TButton>();

        /// <summary>
        /// Loaded from the INI file by SetIsPrintRechargePic, where an empty value counts as true.
        /// SetPrintShortcut flips it, and btnOK_Click reads it after a successful recharge to
        /// decide whether a receipt is printed.
        /// </summary>
        private bool isprintRecharge = false;

        /// <summary>
        /// True when txtBox_Recharge was entered last and false when txtBox_Addition was. Clear and
        /// ucNumsKey1_keyboard use it to pick the box that the on-screen keypad works on.
        /// </summary>
        private bool IsFocus = true;

        //记录当前选中的活动
        private CustActJosnData currentItem;

        //记录最开始选择的项目
        private CustActJosnData originalItem;

        /// <summary>
        /// 业务订单BLL
        /// </summary>
        private BusinessOrder Border { get; set; }

        /// <summary>
        /// Stays null until FrmCustRecRate returns OK, from SetCsmShortcut or SetRecRate. It is
        /// passed unchanged to PosCustAddRecharge, so a recharge without a chosen rate sends null.
        /// </summary>
        private decimal? custRecRate { get; set; }
        #endregion

        #region 属性

        /// <summary>
        /// 选择的会员
        /// </summary>
        public CustMaster SelectCustomer { get; set; }

        /// <summary>
        /// 当前会员充值金额
        /// </summary>
        private decimal currenttlRecharge { get; set; }

        /// <summary>
        /// 券码
        /// </summary>
        public string CrlmGuid { get; set; }

        /// <summary>
        /// 每次输入新的一条记录进来之后,新产生的guid赋值,
        ///当前单据guid<>newGuid以及保存之前,都要提醒
        /// </summary>
        public string NewGuid { get; set; }

        //被选中的图片
        private Image ChkImage { get; set; }

        //没有被选中的
        private Image UnChkImage { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="custMaster"></param>
        public FrmRecharge(CustMaster custMaster, StaffMaster ApproveStaff = null)
        {
            // Must run first, because every later line touches designer controls.
            InitializeComponent();
            // Loads ChkImage and UnChkImage here, in the constructor, because GetCustReact runs on
            // Load and stamps UnChkImage onto every activity row.
            GetActImage();
            // With this off, only the designer columns show, bound through their DataPropertyName
            // values such as actImage and RechangeName, and no extra column is created for the
            // other properties of each activity.
            this.dgvAct.AutoGenerateColumns = false;

            // The commission-rate link is hidden when the store code is missing, when there is no
            // API user id, or when the cloud has no CustRecRate configured. F9 is still handled in
            // FrmRecharge_KeyDown.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId) || string.IsNullOrEmpty(SysConfig.GetInstance().CustRecRate))
            {
                lklblRecRate.Visible = false;
            }
            this.SelectCustomer = custMaster;
            // Snapshot of the usable balance before this recharge. It is later used as
            // preBalanceAmt on the ledger and on the receipt. The adjust-order paths also add
            // payValue and addValue to it to compute ttlRecharge.
            currenttlRecharge = custMaster.ttlUseRecharge;
            Log.SaveLogByBusiness("客户：" + custMaster.custName + "卡号：" + custMaster.custCode + "，充值前余额为：" + currenttlRecharge);
            //获得新的一张劵码
            this.CrlmGuid = Utils.GuidToStringID();
            // CrlmGuid and NewGuid start out equal. btnOK_Click treats any later difference as a
            // sign that an earlier attempt ended with its payment state unresolved.
            NewGuid = CrlmGuid;

            ucNumsKey1.keyboard += ucNumsKey1_keyboard;
            ucNumsKey1.Enabled = true;
            string filePath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                filePath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filePath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                filePath = Utils.GetFilePath("icon/salespic/confirm_head.png");
            }
            // Colours the header strip, which holds the title, history, refund and close controls.
            panel1.BackColor = GetColor();
            // Skin 2 and skin 3 each have their own remark-box background, and any other skin
            // value uses the default image. This is the value of filePath that gets used below.
            if (SysConfig.GetInstance().Skin == 2)
            {
                filePath = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filePath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                filePath = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            // When the path is empty, ptbRemark keeps its plain white background behind txtRemark.
            if (!string.IsNullOrEmpty(filePath))
            {
                ptbRemark.BackgroundImageLayout = ImageLayout.Stretch;
                ptbRemark.BackgroundImage = Image.FromFile(filePath);
            }

            // Gives all grid header cells black text. The designer hides the column headers, so
            // this only shows if they are turned back on.
            DataGridViewCellStyle dataHeadStyle = new DataGridViewCellStyle();
            dataHeadStyle.ForeColor = Color.Black;
            foreach (var item in this.dgvAct.Columns)
            {
                ((DataGridViewColumn)item).HeaderCell.Style = dataHeadStyle;
            }
            this.dgvAct.EnableHeadersVisualStyles = false;
            // These row colours replace the designer's LightCyan alternating style, so rows
            // alternate between the two colours set here.
            this.dgvAct.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.dgvAct.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            lkllblRechargeLedger.LinkColor = Color.White;
            linkLabel1.LinkColor = Color.White;
            // Attached here, while TextBoxChanged is attached only in FrmRecharge_Shown. Text set
            // during Load and InitForm therefore skips the negative-amount check but still reaches
            // the gift-versus-recharge check.
            this.txtBox_Addition.TextChanged += txtBox_Addition_TextChanged;
            // Null is allowed here; FrmRecharge_Shown then loads the logged-in staff record. The
            // staff's ProhibitFreeAmt and ForbidCustRecharge flags later limit the gift box and
            // custom amounts.
            this.staffMaster = ApproveStaff;
        }

        #endregion

        #region 属性
        /// <summary>
        /// Used only by QueryOrder to ask the payment service whether an interrupted online payment
        /// went through.
        /// </summary>
        private DrasaRia.Pay.CommBLL.CommPayBLL commPayBLL = new DrasaRia.Pay.CommBLL.CommPayBLL();
        /// <summary>
        /// Built just before the voice prompt as "PayCode:amount", for example "RB:100".
        /// </summary>
        private string salesPayStr = "";

        /// <summary>
        /// Null until a payment button is clicked, the first button is clicked automatically, or
        /// FrmMorePay returns a choice. btnOK_Click refuses to go on while it is null.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        private List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// This default instance is replaced in the constructor by the ApproveStaff argument, which
        /// may be null.
        /// </summary>
        private StaffMaster staffMaster = new StaffMaster();
        #endregion

        #region 方法

        /// <summary>
        /// Builds up to four quick payment buttons from the store's enabled methods, leaving out
        /// the codes listed below, which are not offered for recharge. For example, with 3 methods
        /// left, btnOther is hidden and buttons go in columns 0–2 with keys F1–F3. With 7 methods,
        /// four buttons are built and btnOther (F5) opens FrmMorePay over all 7.
        /// </summary>
        private void ShowPayment()
        {
            lstPayment = PaymentBLL.GetInstance().GetModelListEnableEend().FindAll(p =>
                !p.PayCode.Equals("AD") && !p.PayCode.Equals("SZ") && !p.PayCode.Equals("YHJ")
                && !p.PayCode.Equals(SysConfig.ADMDPayCode) && !p.PayCode.Equals("GWK") && !p.PayCode.Equals("YDJ")
                && !p.PayCode.Equals(SysConfig.PCPayCode) && !p.PayCode.Equals("SZHK") && !p.PayCode.Equals(SysConfig.YFKPayCode)
                && !p.PayCode.Equals(SysConfig.ABYXFJPayCode) && !p.PayCode.Equals(SysConfig.YGZXFJPayCode) && !p.PayCode.Equals(SysConfig.XFJPayCode)
                && !p.PayCode.Equals(SysConfig.KLXFJPayCode) && !p.PayCode.Equals(SysConfig.ABHYPayCode) && !p.PayCode.Equals(SysConfig.FBPOSPayCode));

            // A null list takes the else branch, so in that case btnOther stays visible and is
            // added to buttons.
            if (lstPayment != null && lstPayment.Count < 5)
            {
                btnOther.Visible = false;
                lblF5.Visible = false;
            }
            else
            {
                buttons.Add(this.btnOther);
            }

            // The i < 4 bound caps the quick buttons at four; any further methods are reachable
            // only through btnOther.
            for (int i = 0; lstPayment != null && i < lstPayment.Count && i < 4; i++)
            {
                PaymentMaster p = lstPayment[i];
                if (p != null)
                {
                    TButton button = new TButton();
                    buttons.Add(button);
                    // The payment Id is stored as the button name; btnPay_Click matches it back to
                    // lstPayment case-insensitively.
                    button.Name = p.Id;
                    button.BackColor = Color.White;
                    button.FlatStyle = FlatStyle.Flat;
                    button.Click += new EventHandler(btnPay_Click);
                    button.Location = new System.Drawing.Point(4, 4);
                    button.Size = new System.Drawing.Size(50, 44);
                    button.Dock = DockStyle.Fill;
                    button.UseVisualStyleBackColor = false;

                    // Each of the first four buttons gets the next function key, and the matching
                    // F-label above the grid is shown.
                    if (i == 0)
                    {
                        this.lblF1.Visible = true;
                        button.KeyCode = Keys.F1;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        this.lblF2.Visible = true;
                        button.KeyCode = Keys.F2;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        this.lblF3.Visible = true;
                        button.KeyCode = Keys.F3;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        this.lblF4.Visible = true;
                        button.KeyCode = Keys.F4;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        this.lblF5.Visible = true;
                        button.KeyCode = Keys.F5;
                        button.Text = p.PayName + Environment.NewLine;
                    }

                    // When a pay_<PayCode>.png icon exists, the icon replaces the text. Otherwise
                    // the pay name is drawn on the generic payType_bg background.
                    string iconFilePath = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", p.PayCode));
                    if (!string.IsNullOrEmpty(iconFilePath))
                    {
                        button.Text = string.Empty;
                        button.BackgroundImage = Image.FromFile(iconFilePath);
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = TransparencyKey;

                    }
                    else
                    {
                        button.Font = new System.Drawing.Font("Microsoft JhengHei", 13, FontStyle.Bold, GraphicsUnit.Point, 134);
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = TransparencyKey;

                        string filePath = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            button.BackgroundImage = Image.FromFile(filePath);
                        }
                    }

                    // i is always below 4 here, so each button goes into row 0 at column i, next
                    // to btnOther in column 4.
                    if (i <= 4)
                    {
                        tableLayoutPanel1.Controls.Add(button, i, 0);
                    }
                    else
                    {
                        tableLayoutPanel1.Controls.Add(button, i - 5, 1);
                    }

                    // When CustRechargeNoPay is "0", the first method is chosen in advance:
                    // PerformClick runs btnPay_Click, which sets CurrentPayment and moves focus to
                    // the remark box.
                    if (SysConfig.GetInstance().SysINIData.CustRechargeNoPay == "0" && i == 0)
                    {
                        button.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Shared click handler for every quick payment button. It clears the highlight on all
        /// buttons, marks the clicked one grey, and makes the matching entry in lstPayment the
        /// current payment.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            foreach (var item in buttons)
            {
                item.BackColor = TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = Color.FromArgb(220, 220, 220);
            if (btn != null && lstPayment != null)
            {
                // If no Id matches, FirstOrDefault gives null and CurrentPayment is cleared, so
                // btnOK_Click will ask for a payment method.
                CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
            }
            // Sends focus to the remark box once a method is chosen.
            this.txtRemark.Focus();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitForm()
        {
            // Called from FrmRecharge_Shown, after Load has filled the activity grid, so the
            // payment buttons are built only once the form is about to appear.
            btnCancel.ForeColor = Color.Black;
            btnOK.ForeColor = Color.White;
            // The salesman and commission links take the accent colour of the skin; any skin other
            // than 2 or 3 gets green.
            if (SysConfig.GetInstance().Skin == 2)
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#65230f");
                lklblRecRate.LinkColor = ColorTranslator.FromHtml("#65230f");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#00a3f5");
                lklblRecRate.LinkColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#339933");
                lklblRecRate.LinkColor = ColorTranslator.FromHtml("#339933");
            }

            this.BackColor = Color.White;
            panel3.BackColor = Color.White;
            //变换字体背景色

            label2.ForeColor = Color.White;
            label2.BackColor = Color.Transparent;

            // Fills the member name, the usable balance snapshot and the gift balance. A null
            // ttlFreeAmt shows as 0.
            this.LBCust.Text = SelectCustomer.custName;
            this.currentAmt.Text = this.currenttlRecharge.ToString();
            lblTtlFreeAmt.Text = SelectCustomer.ttlFreeAmt.GetValueOrDefault().ToString();
            //加载支付方式
            ShowPay();
            string filePath = string.Empty;

            // The same amount-box background is used for both the recharge and the gift box, so
            // the second check tests the same path again.
            filePath = Utils.GetFilePath("icon/salespic/custAdd_picbox.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                picRecharge.BackgroundImageLayout = ImageLayout.Stretch;
                picRecharge.BackgroundImage = Image.FromFile(filePath);
            }
            if (!string.IsNullOrEmpty(filePath))
            {
                picAddition.BackgroundImageLayout = ImageLayout.Stretch;
                picAddition.BackgroundImage = Image.FromFile(filePath);
            }
            filePath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(filePath);
            }

            filePath = Utils.GetFilePath("icon/SalesPic/pay_other.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnOther.FlatAppearance.BorderSize = 0;
                this.btnOther.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOther.BackgroundImage = Image.FromFile(filePath);
            }

            filePath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(filePath);
            }


            // The four one-pixel divider labels share one light grey.
            this.lblLine2.BackColor = this.lblLine1.BackColor = this.labelH.BackColor = this.lblLine3.BackColor = Color.FromArgb(216, 216, 216);



            SetIsPrintRechargePic();

            // The copy count comes from the INI file and defaults to "1". Setting Text fires
            // txtNum_TextChanged, which writes the value back to the file.
            this.txtNum.Text = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PrintRechargeBillNum.ToString())) ? "1" : INIFile.GetInstance().IniReadValue("POS", INIType.PrintRechargeBillNum.ToString());

            // Hooks the keypad's clear key; see SetBtnBackGround.
            SetBtnBackGround(panel2.Controls);

            // Starts with the recharge box active, so the keypad and Clear work on it until the
            // gift box is entered.
            IsFocus = true;
            txtBox_Recharge.Focus();
        }

        /// <summary>
        /// Picks the ticked and unticked images for the activity grid by skin. An image is left
        /// unset when its path comes back empty.
        /// </summary>
        private void GetActImage()
        {
            string uncheckFilePath = "";
            string checkFilePath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                uncheckFilePath = Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
                checkFilePath = Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                uncheckFilePath = Utils.GetFilePath("icon/salespic/uncheck_blue.png");
                checkFilePath = Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                uncheckFilePath = Utils.GetFilePath("icon/salespic/login_uncheck1.png");
                checkFilePath = Utils.GetFilePath("icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(checkFilePath))
            {
                ChkImage = Image.FromFile(checkFilePath);
            }
            if (!string.IsNullOrEmpty(uncheckFilePath))
            {
                UnChkImage = Image.FromFile(uncheckFilePath);
            }
        }

        /// <summary>
        /// 设置是否打印充值单据图片
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            // A missing INI entry means printing is on; otherwise the stored value is parsed as a
            // boolean.
            bool blPrintRecharge = (string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PrintRechargeBill.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.PrintRechargeBill.ToString())));
            isprintRecharge = blPrintRecharge;
            string fileName = "";
            // Each skin has a ticked and an unticked picture; the ticked one is used when printing
            // is on.
            if (SysConfig.GetInstance().Skin == 2)
            {
                fileName = "login_uncheck1_cizuan";
                if (blPrintRecharge)
                {
                    fileName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                fileName = "uncheck_blue";
                if (blPrintRecharge)
                {
                    fileName = "check_blue";
                }
            }
            else
            {
                fileName = "login_uncheck1";
                if (blPrintRecharge)
                {
                    fileName = "login_check1";
                }
            }

            string filePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", fileName));
            if (!string.IsNullOrEmpty(filePath))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPrint.BackgroundImage = Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// 设置键盘按钮背景图片 
        /// </summary>
        /// <param name="controlCollection"></param>
        private void SetBtnBackGround(Control.ControlCollection controlCollection)
        {
            // Both key images are loaded here, but the loop below only wires up the clear key. It
            // adds Clear to each button named btnClear inside any UcKey that sits directly in the
            // given collection.
            string filePathUn = Path.Combine(Application.StartupPath, "icon/SalesPic/KeyUn_1.jpg");
            string fileKeyDown1 = Path.Combine(Application.StartupPath, "icon/SalesPic/KeyUn_2.jpg");

            Image imgUn = !string.IsNullOrEmpty(filePathUn) ? Image.FromFile(filePathUn) : null;
            Image imgKeyDown1 = !string.IsNullOrEmpty(fileKeyDown1) ? Image.FromFile(fileKeyDown1) : null;
            foreach (Control control in controlCollection)
            {
                if (control is UcKey)
                {
                    foreach (var button in ((UcKey)control).Controls)
                    {
                        if (button is Button)
                        {
                            Button b = (Button)button;
                            if (b.Name == "btnClear")
                            {
                                b.Click += Clear;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 点清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear(object sender, EventArgs e)
        {

            // Empties whichever amount box IsFocus points to, so the clear key follows the box the
            // cashier used last.
            if (this.IsFocus)
            {
                txtBox_Recharge.Text = string.Empty;
            }
            else
            {
                txtBox_Addition.Text = string.Empty;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Runs after Load: InitForm builds the payment buttons. Then the staff record is resolved,
        /// and the negative-amount handler is attached only after all this setup text is in place.
        /// </summary>
        private void FrmRecharge_Shown(object sender, EventArgs e)
        {
            InitForm();
            //用户被加载之后执行
            if (this.staffMaster == null)
            {
                // Falls back to the logged-in staff when no approving staff was passed to the
                // constructor.
                staffMaster = StaffBLL.GetInstance().GetModel(StaffId);
            }
            // A staff member barred from manual gifts gets a disabled gift box and a red notice.
            if (this.staffMaster != null && this.staffMaster.ProhibitFreeAmt)
            {
                txtBox_Addition.Enabled = false;
                lblZengSong.Visible = true;
            }
            txtBox_Recharge.TextChanged += TextBoxChanged;
            txtBox_Addition.TextChanged += TextBoxChanged;

            txtBox_Recharge.Focus();
            txtBox_Recharge.SelectAll();

            // Runs last, so for stores that include the main store, its Enabled settings for both
            // amount boxes replace the ones made above.
            GetSubstorePermmgr();
        }

        /// <summary>
        /// Entering the gift box makes it the keypad and Clear target.
        /// </summary>
        private void txtBox_Addition_Enter(object sender, EventArgs e)
        {
            IsFocus = false;
        }

        /// <summary>
        /// Entering the recharge box makes it the keypad and Clear target again.
        /// </summary>
        private void txtBox_Recharge_Enter(object sender, EventArgs e)
        {
            IsFocus = true;
        }

        /// <summary>
        /// 确认充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // NewGuid is replaced after an online payment whose result could not be confirmed. A
            // mismatch here means that order may still be open. Answering Yes stops here;
            // answering No adopts NewGuid as the id of the new order.
            if (this.CrlmGuid != this.NewGuid)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("不要重复发起支付,\r\n请点击右上角按钮，到异常单界面查看订单!,", "提示") == DialogResult.Yes)
                {
                    return;
                }
                this.CrlmGuid = this.NewGuid;
                // If NewGuid is empty, a fresh id is made and both fields are set to it, so they
                // match again.
                if (string.IsNullOrEmpty(this.CrlmGuid))
                {
                    this.CrlmGuid = Utils.GuidToStringID();
                    this.NewGuid = this.CrlmGuid;
                }
            }

            // With no usable payment methods there is nothing to charge against, so the method
            // stops before any checks.
            if (lstPayment == null || lstPayment.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先到系统设置中开启支付方式", "提示");
                return;
            }
            if (CurrentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择任意一种支付方式", "提示");
                return;
            }

            string strTransId = string.Empty;
            string payType = string.Empty;
            decimal payValue = 0;
            decimal addValue = 0;

            // txtRemark's MaxLength of 50 only limits typing, so the length check below also
            // covers text put there by code.
            string remark = this.txtRemark.Text;

            //限制备注长度50字
            if (remark.Length > 50)
            {
                DrasaRiaMessageBox.ShowMsg("备注上限输入50字!", "提示");
                return;
            }


            // Fills payValue and addValue with the parsed amounts rounded to two places, or shows
            // a message and returns false.
            if (!Vertify_Banding(ref payValue, ref addValue))
            {
                return;
            }

            // The recharge is a cloud call, so it is refused while the terminal is offline.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线,无法充值", "提示");
                return;
            }

            #region 校验充值和赠送金额，
            // Repeats the gift-versus-recharge rule on the raw box text. Recharge 100 with gift
            // 150 is rejected and the gift box is cleared. Recharge 0 with gift 50 passes, because
            // the rule only applies when the recharge is positive.
            if (SysConfig.GetInstance().SysINIData.IsNoRechargeLargeGiveaway == "1")
            {
                string recvalue = txtBox_Recharge.Text;
                string addvalue = txtBox_Addition.Text;

                decimal recValue = 0;
                decimal addtValue = 0;

                if (!string.IsNullOrEmpty(recvalue) && !decimal.TryParse(recvalue, out recValue))
                {
                    txtBox_Recharge.Focus();
                    txtBox_Recharge.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的充值金额.", "会员充值");
                    return;
                }
                if (!string.IsNullOrEmpty(addvalue) && !decimal.TryParse(addvalue, out addtValue))
                {
                    txtBox_Addition.Focus();
                    txtBox_Addition.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的赠送金额.", "会员充值");
                    return;
                }
                if (addtValue > recValue && recValue > 0)
                {
                    txtBox_Addition.Focus();
                    txtBox_Addition.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("赠送金额不允许大于充值金额.", "会员充值");
                    txtBox_Addition.Text = string.Empty;
                    return;
                }

            }
            #endregion
            // Only branch stores, which have a ParentId and have isCzAmtLimit "1", are checked
            // against the head-office limit. The checked total is the recharge plus the gift.
            if (SysConfig.GetInstance().G_StoreAccount != null && SysConfig.GetInstance().G_StoreAccount.isCzAmtLimit == "1")
            {
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    string errorMessage = CheckStoreAccount(payValue + addValue);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(errorMessage, "提示", 10);
                        return;
                    }
                }
            }

            // string.Concat turns a null Tag into "", so a salesman not yet picked counts as
            // empty. The prompt is shown only when RechargeSmTip is "1".
            if (string.Equals(SysConfig.GetInstance().SysINIData.RechargeSmTip, "1")
                && string.IsNullOrEmpty(string.Concat(this.lklblSalesman.Tag)))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否选择导购员？", "提示") == DialogResult.Yes)
                {
                    this.SetCsmShortcut();
                }
            }
            //如果被禁止自定义充值, 则必须选择一种充值活动:
            if (this.staffMaster != null && this.staffMaster.ForbidCustRecharge && this.currentItem == null)
            {
                // A staff member barred from custom recharge may only recharge through an activity
                // chosen in the grid.
                DrasaRiaMessageBox.ShowMsg("当前用户没有自定义充值权限，请选择充值活动?");
                return;
            }

            // Used as the log prefix and as the default remark. Amounts use the N2 format, so 1000
            // and 0 render as "1,000.00" and "0.00" under a culture that groups with commas.
            string payRemark = string.Format("会员卡号：{0}({1})充值{2}送{3}", SelectCustomer.custCode, SelectCustomer.custName, payValue.ToString("N2"), addValue.ToString("N2"));

            // Offline methods need an explicit confirmation here. Online methods go straight to
            // their payment dialog, which the cashier sees anyway.
            if (!CurrentPayment.IsOnlinePay)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("会员:{0},充值:{1}元赠送{2}元\r\n确定是否充值", this.SelectCustomer.custCode, payValue.ToString("N2"), addValue.ToString("N2")), "充值提示") == DialogResult.No)
                {
                    return;
                }
            }
            // For activities with a per-member limit (rechargeNum > 0), the cloud is asked first.
            // The recharge goes on only when the call succeeds with code "0" and data parses to a
            // number of zero or less. For example, "0" goes on, while "2", null or unparsable data
            // stops with a message.
            if (this.currentItem != null && currentItem.rechargeNum > 0)
            {
                ResultModel<CustReturnData> returnData = new ResultModel<CustReturnData>();
                bool isContinue = false;
                using (FrmWaiting frmWaiting = new FrmWaiting(delegate
                {
                    returnData = CustomerBLL.SelectCustrechargeactTotalByCust(StoreId, currentItem.id, SelectCustomer.id);
                    if (returnData.IsSuccess && returnData.Data.code.Equals("0"))
                    {
                        decimal totalCount;
                        if (!string.IsNullOrEmpty(returnData.Data.data ?? "") && decimal.TryParse(returnData.Data.data, out totalCount))
                        {
                            isContinue = false;
                            if (totalCount <= 0)
                            {
                                isContinue = true;
                            }
                        }
                    }
                }, 20, "请稍后..."))
                {
                    frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    frmWaiting.AllowEnabled = false;
                    // ShowDialog runs the delegate while the waiting form is up. A non-empty
                    // Message is treated as failure: it is logged and the method returns before
                    // any order is saved.
                    frmWaiting.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frmWaiting.Message))
                    {
                        Log.SaveLogByBusiness(payRemark + "失败,原因:" + frmWaiting.Message);
                        frmWaiting._Timer.Dispose();
                        frmWaiting._Timer = null;
                        frmWaiting.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    frmWaiting._Timer.Dispose();
                    frmWaiting._Timer = null;
                    frmWaiting.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(20);
                }
                if (!isContinue)
                {
                    string retmessges = payRemark + "失败,原因:该会员已经达到参加此充值活动的最大次数";
                    // The server's own message replaces the default reason unless it contains the
                    // success word.
                    if (returnData.Data != null && !string.IsNullOrEmpty(returnData.Data.msg ?? ""))
                    {
                        string msg = returnData.Data.msg;
                        if (!msg.Contains("成功"))
                        {
                            retmessges = payRemark + "失败,原因:" + msg;
                        }

                    }
                    Log.SaveLogByBusiness(retmessges);
                    DrasaRiaMessageBox.ShowMsg(retmessges, 10);
                    return;
                }
            }

            // May ask for the member's verification; see VerifyKeyboard.
            if (!VerifyKeyboard(SelectCustomer.isKeyboard))
            {
                return;
            }

            // The ledger entry is built with an empty transaction id. Its JSON is kept in the
            // pending order so the recharge can be rebuilt from the abnormal-order screen.
            CustRechargeLedgerMaster model = GetRechargeledger("", remark, payRemark, payValue, addValue);
            string beforeInfo = new JsonFile<CustRechargeLedgerMaster>().GetJsonString(model);

            JsonFile<SalesPayMaster> jsonBefore = new JsonFile<SalesPayMaster>();
            // Payment snapshot stored as PayInfo on the pending order.
            SalesPayMaster salesPayMaster = GetSalesPay(payValue, "", payRemark, "");
            string salesPayMasterStr = jsonBefore.GetJsonString(salesPayMaster);

            //向订单表中插入一条数据
            this.Border = new TBLog.BusinessOrder()
            {
                Id = this.CrlmGuid,
                OrderId = this.CrlmGuid,
                OrderNo = "",
                OnlinePay = CurrentPayment.OnlinePay,
                PayChannel = "",
                PayCode = CurrentPayment.PayCode,
                PayName = CurrentPayment.PayName,
                OrderAmt = payValue,
                BusinessType = "RCA",
                BusinessContent = beforeInfo,
                PayInfo = salesPayMasterStr,
                BusinessStatus = 0,
                OrderStatus = 0,
                CreatedBy = StaffId,
                CreatedTime = Utils.CurrentDateTimeToString
            };

            // The pending order, with Id and OrderId equal to CrlmGuid and both statuses 0, is
            // saved locally before any money moves. It is deleted when the cashier cancels before
            // paying or when the recharge succeeds. Otherwise it stays for FrmBusinessOrder to
            // resolve.
            BLog.GetInstance().SaveBusinessOrder(Border);

            // The two cash-box payment codes, compared case-insensitively, use FrmNSBoxPay instead
            // of the general online payment dialog.
            if (string.Compare(CurrentPayment.PayCode, SysConfig.NSBoxPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, SysConfig.GYNYBoxPayCode, true) == 0)
            {
                FrmNSBoxPay frm = new FrmNSBoxPay(CurrentPayment.PayCode, payValue, CrlmGuid, null);
                frm.LinePayCallBack += new Action<TransferData>(LinePayCallBack);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // If the dialog is closed before payment starts, the order is dropped and the
                // boxes are reset. If payment started, QueryOrder asks the service. With no
                // transaction id, FrmBusinessOrder is opened, and if that is not confirmed,
                // NewGuid is renewed so the next confirm triggers the repeat-payment warning.
                if (frm.DialogResult != DialogResult.OK)
                {
                    if (!frm.IsBeginPay)
                    {
                        BLog.GetInstance().DeleteOrderByOrderId(Border.OrderId);
                        txtBox_Recharge.Text = "";
                        txtBox_Addition.Text = "";
                        txtBox_Recharge.Focus();
                        return;
                    }
                    strTransId = QueryOrder();
                    if (string.IsNullOrEmpty(strTransId))
                    {
                        FrmBusinessOrder fo = new FrmBusinessOrder()
                        {
                            OrderId = Border.OrderId,
                            BusinessType = "RCA",
                            StartPosition = FormStartPosition.CenterScreen,
                            WindowState = FormWindowState.Normal,
                        };
                        fo.ShowDialog();
                        if (fo.DialogResult != DialogResult.OK)
                        {
                            this.NewGuid = Utils.GuidToStringID();
                        }
                        txtBox_Recharge.Text = "";
                        txtBox_Addition.Text = "";
                        txtBox_Recharge.Focus();
                        return;
                    }
                }
                else
                {
                    // On success the amount actually paid, the transaction id and the pay type
                    // returned by the dialog replace the entered values.
                    payValue = frm.ReturnPayValue;
                    strTransId = frm.ReturnTransId;
                    payType = frm.PayType;
                }
            }
            else
            {
                // Online methods other than RB, the SYKT code and the ABYXFJ code go through
                // FrmLinePay. Every other method skips to the order update below with an empty
                // transaction id.
                if (CurrentPayment.IsOnlinePay && !CurrentPayment.PayCode.Equals("RB") && String.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0 && String.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
                {
                    using (FrmLinePay frm = new FrmLinePay(CurrentPayment.PayCode, payValue, CrlmGuid, null, string.Empty, true))
                    {
                        frm.LinePayCallBack += new Action<TransferData>(LinePayCallBack);
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult != DialogResult.OK)
                        {
                            if (!frm.IsBeginPay)
                            {
                                BLog.GetInstance().DeleteOrderByOrderId(Border.OrderId);
                                txtBox_Recharge.Text = "";
                                txtBox_Addition.Text = "";
                                txtBox_Recharge.Focus();

                                // Cancelling before payment also clears the ticked activity, so
                                // the next attempt starts without one.
                                if (this.currentItem != null)
                                {
                                    this.currentItem.check = false;
                                    this.currentItem.actImage = this.UnChkImage;
                                    this.dgvAct.ClearSelection();
                                }
                                return;

                            }
                            strTransId = QueryOrder();
                            if (string.IsNullOrEmpty(strTransId))
                            {

                                using (FrmBusinessOrder fo = new FrmBusinessOrder())
                                {
                                    fo.OrderId = Border.OrderId;
                                    fo.BusinessType = "RCA";
                                    fo.StartPosition = FormStartPosition.CenterScreen;
                                    fo.WindowState = FormWindowState.Normal;
                                    fo.ShowDialog();
                                    if (fo.DialogResult != DialogResult.OK)
                                    {
                                        this.NewGuid = Utils.GuidToStringID();
                                    }
                                    txtBox_Recharge.Text = "";
                                    txtBox_Addition.Text = "";
                                    txtBox_Recharge.Focus();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            payValue = frm.ReturnPayValue;
                            strTransId = frm.ReturnTransId;
                            payType = frm.PayType;

                            //修改订单status为成功
                            TransferData td = new TransferData()
                            {
                                OrderId = Border.OrderId,
                                BusinessStatus = "1"
                            };
                            // The dialog reported success, so the local order's business status is
                            // set to 1 before the cloud recharge is called.
                            BLog.GetInstance().UpdateBStatusByOrderId(td);
                            string strPayTypeCode = frm.ReturnPayTypeCode;
                            // The payment dialog may report the code of the channel actually used,
                            // for example when the customer scans a different wallet.
                            // CurrentPayment is switched so the ledger, receipt and voice prompt
                            // name that method. If the code is not in lstPayment, CurrentPayment
                            // is kept as it was.
                            if (!String.IsNullOrEmpty(strPayTypeCode))
                            {
                                PaymentMaster matchedPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, strPayTypeCode, true) == 0);
                                if (matchedPayment != null)
                                {
                                    CurrentPayment = matchedPayment;
                                }
                            }
                            Thread.Sleep(10);
                        }
                    }
                }
            }
            // Stores the payment transaction id on the order and the pay type on the ledger entry,
            // then saves the order, so an interrupted recharge still has the payment reference.
            Border.PayReturnNo = strTransId;
            model.payChannel = payType;

            //更新订单表中对应的PayReturnNo字段为支付串号
            BLog.GetInstance().UpdateOrderByOrderId(Border);

            Thread.Sleep(10);

            //返回会员余额，以及赠送的余额
            ResultModel<CustResultJosnToData> rm = null;
            // Receives the balance that PosCustAddRecharge returns through its out parameter.
            decimal currentRecharge = currenttlRecharge;
            // The cloud call works on a deep copy, so SelectCustomer changes only when the
            // recharge is confirmed. The same copy is handed to FrmAdjustOrder if the outcome is
            // unclear.
            CustMaster customer = CommonClone.ObjClone<CustMaster>.DeepClone(SelectCustomer);
            ReturnType resultType = ReturnType.ERROR;
            string strMsg = "";

            // Success requires a successful call, code "0", returned member data and a non-empty
            // rechargeNo. Only then is the returned member put into SelectCustomer.
            FrmWaiting rechargeWaiting = new FrmWaiting(delegate
            {
                rm = CustomerBLL.GetInstance().PosCustAddRecharge(customer, payValue, addValue, out currentRecharge, Border.OrderId, POSId, CurrentPayment.Id, "", model, StoreId, CurrentPayment.PayName, false, "RCA", custRecRate, strTransId);
                if (rm.IsSuccess && rm.Data.code.Equals("0") && rm.Data.data != null && !string.IsNullOrEmpty(rm.Data.data.rechargeNo))
                {
                    strMsg = payRemark + "成功";
                    Log.SaveLogByBusiness(strMsg);
                    resultType = ReturnType.SUCCESS;
                    SelectCustomer = rm.Data.data;
                }
            }, 20, "正在飞速充值中,请稍后...");
            rechargeWaiting.AllowEnabled = false;
            rechargeWaiting.StartPosition = FormStartPosition.CenterScreen;
            rechargeWaiting.ShowDialog(this);
            // A Message from the waiting form is only logged; the outcome is decided from rm
            // below.
            if (!string.IsNullOrEmpty(rechargeWaiting.Message))
            {
                Log.SaveLogByBusiness(payRemark + "失败,原因:" + rechargeWaiting.Message);
            }
            rechargeWaiting._Timer.Dispose();
            rechargeWaiting._Timer = null;

            rechargeWaiting.Dispose();
            rechargeWaiting = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            // If rm is null, or the call failed with error code 504, or it succeeded with a code
            // other than "0" or "1", FirstAdjustOrder polls for the result. Code "1" is a definite
            // refusal. Code "0" without a rechargeNo leaves resultType as ERROR and goes straight
            // to FrmAdjustOrder.
            if (rm == null)
            {
                FirstAdjustOrder(payValue, addValue, payRemark, ref resultType, ref strMsg);
            }
            else if (!rm.IsSuccess)
            {
                string message = rm.ErrorMessage ?? "";
                if (!string.IsNullOrEmpty(message))
                {
                    Log.SaveLogByBusiness(payRemark + "失败,原因:" + message);
                }
                if (!string.IsNullOrEmpty(rm.ErrorCode) && rm.ErrorCode.Equals("504"))
                {
                    FirstAdjustOrder(payValue, addValue, payRemark, ref resultType, ref strMsg);
                }
            }
            else
            {
                if (rm.IsSuccess && rm.Data != null && rm.Data.code.Equals("1"))
                {
                    // A definite refusal removes the pending order, shows the reason with the
                    // status code, and closes the form.
                    BLog.GetInstance().DeleteOrderByOrderId(Border.OrderId);
                    txtBox_Recharge.Text = "";
                    txtBox_Addition.Text = "";
                    txtBox_Recharge.Focus();
                    string message = rm.Data.msg ?? "";
                    string errorCode = rm.Data.errorCode ?? "";
                    message = payRemark + "失败,原因:" + message + ",支付状态码:" + errorCode;
                    Log.SaveLogByBusiness(message);
                    DrasaRiaMessageBox.ShowMsg(message, 10);
                    this.Close();
                    return;
                }

                if (rm.IsSuccess && rm.Data != null && !(rm.Data.code.Equals("0")) && !(rm.Data.code.Equals("1")))
                {
                    FirstAdjustOrder(payValue, addValue, payRemark, ref resultType, ref strMsg);
                }
            }
            //在订单调整的画面中进行充值
            if (resultType != ReturnType.SUCCESS)
            {
                // Last chance to settle the recharge by hand. Cancel marks it EXCEPTION and keeps
                // the pending order for the abnormal-order screen. Any other result is treated as
                // success with the returned transaction id.
                using (FrmAdjustOrder fo = new FrmAdjustOrder(payValue, this.Border.OrderId, customer, AdjustOrderType.Charge))
                {
                    fo.StartPosition = FormStartPosition.CenterScreen;
                    fo.TopMost = true;
                    fo.TmpRemark = payRemark;
                    fo.ShowDialog();
                    if (fo.DialogResult == DialogResult.Cancel)
                    {
                        DrasaRiaMessageBox.ShowMsg("如果充值状态不明确,不要重复发起支付,\r\n请点击右上角按钮，到异常单界面查看订单!,", "提示", 15);

                        resultType = ReturnType.EXCEPTION;
                        Log.SaveLogByBusiness("用户使用了充值调单查询，但是选择了取消支付按钮，支付失败！");
                    }
                    else
                    {
                        strMsg = "用户使用了充值调单查询：" + payRemark + "成功";
                        Log.SaveLogByBusiness(strMsg);
                        SelectCustomer.rechargeNo = fo.ReturnTransId;
                        // The new total is computed locally. For example, a balance of 200 with
                        // payValue 100 and addValue 20 gives 320.
                        SelectCustomer.ttlRecharge = currenttlRecharge + (payValue + addValue);
                        resultType = ReturnType.SUCCESS;

                    }
                }
            }

            if (resultType == ReturnType.SUCCESS)
            {
                // On success the pending order is no longer needed, and the ledger entry is
                // completed with the recharge number, the balance before, the operator and the
                // returned store.
                BLog.GetInstance().DeleteOrderByOrderId(Border.OrderId);
                model.rechargeNo = SelectCustomer.rechargeNo;
                model.preBalanceAmt = currenttlRecharge;
                model.createdBy = StaffId;
                model.remark = model.remark + "成功";
                model.minCustValue = SelectCustomer.minCustValue;
                model.storeId = SelectCustomer.posCustrechargeledger.storeId;
                // A failed local write is only noted in the remark and the log; the recharge
                // itself already succeeded in the cloud.
                DBSQLCommand sql = CustRechargeLedgerBLL.GetInstance().AddCommand(model);
                if (!CustRechargeLedgerBLL.GetInstance().CustNewRecharge(sql))
                {
                    model.remark += ",写入本地流水失败";
                    Log.SaveLogByBusiness(model.remark);
                }

                // Handover detail is written only when shift handover is in use and the money was
                // not taken by the head office.
                if (CommonParam.GetInstance().NeedHandover && !APICommonData.GetInstance().isCustRechargeIsPBank)
                {
                    //添加交班明细的sql语句
                    List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
                    HandoverDetailMater hdm = GetHandoverDetail(model);
                    sqlList.Add(HandoverDetailBLL.GetInstance().Add(hdm));
                    bool isSuccess1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
                    Log.SaveLogByBusiness(String.Format("会员充值单{0}写入交班明细{1}", hdm.DocNo, isSuccess1));
                }

                // Only positive payments are spoken, and only when the payment voice is turned on.
                if (payValue > 0 && SysConfig.GetInstance().SysINIData.PayOpenVoice == "1")
                {
                    salesPayStr = CurrentPayment.PayCode + ":" + payValue;
                    Voice.OpenVoice(salesPayStr, SalesMode);
                }

                // For RB payments with a linked cash box, the open-drawer command goes through the
                // sales printer, or the default printer when none is set. It is sent only when the
                // printer settings are valid.
                if (CurrentPayment.PayCode.Equals("RB") && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                {
                    using (System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument())
                    {
                        string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                        pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                        if (pd.PrinterSettings.IsValid)
                        {
                            PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                            PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.OPENCASHDRAW);
                        }
                    }
                }

                // Prints with the copy count from txtNum, or 1 when that box is blank after
                // trimming, and includes the activity items returned with the member.
                if (isprintRecharge)
                {
                    CustPrintData printData = GetPrintData(model);
                    string printNum = this.txtNum.Text.Trim();

                    printData.printTickerNum = "1";
                    printData.CustreChargeactItemList = SelectCustomer.posCustrechargeactItemList;
                    if (!string.IsNullOrEmpty(printNum))
                    {
                        printData.printTickerNum = printNum;
                    }

                    // The print form is created and disposed at once; no dialog is shown here.
                    using (new FrmCommonPrint(printData, false))
                    {
                    }

                }
                DrasaRiaMessageBox.ShowMsg("充值成功！", "提示");
                // When the form was opened with ShowDialog, setting DialogResult closes it and
                // reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Called by the payment dialogs to pass status updates. The order id and channel are
        /// copied into Border, and each of channel, business status and order status is saved only
        /// when it is non-empty.
        /// </summary>
        private void LinePayCallBack(DrasaRia.Common.TransferData obj)
        {
            if (obj != null)
            {
                if (Border != null)
                {
                    Border.PayChannel = obj.PayChannel;
                }
                Border.OrderId = obj.OrderId;
                TransferData td = new TransferData()
                {
                    OrderId = obj.OrderId,
                    PayChannel = obj.PayChannel,
                    BusinessStatus = obj.BusinessStatus,
                    OrderStatus = obj.OrderStatus,
                    OrgOrderId = obj.OrgOrderId
                };
                if (!string.IsNullOrEmpty(obj.OrderId))
                {
                    if (!string.IsNullOrEmpty(obj.PayChannel))
                    {
                        BLog.GetInstance().UpdateChannelByOrderId(td);
                    }
                    if (!string.IsNullOrEmpty(obj.BusinessStatus))
                    {
                        BLog.GetInstance().UpdateBStatusByOrderId(td);
                    }
                    if (!string.IsNullOrEmpty(obj.OrderStatus))
                    {
                        BLog.GetInstance().UpdateOStatusByOrderId(td);
                    }
                }
            }
        }

        /// <summary>
        /// 查询订单是否成功支付
        /// </summary>
        /// <returns></returns>
        private string QueryOrder()
        {
            // Asks the payment service about the pending order by its id, channel and pay code.
            // When both return_code and result_code match PaySUCCESS, ignoring case, the
            // third-party order id is stored and the order is marked status 1. Any exception is
            // swallowed and gives "", which callers treat as not paid.
            string strTransId = "";
            try
            {
                QueryPayMaster qpm = new QueryPayMaster();
                qpm.PayOrder = Border.OrderId;
                qpm.PayChannelExent = Border.PayChannel;
                qpm.PayWay = Border.PayCode;
                Log.SaveLogOnlinePay(string.Format("在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}", this.Border.OrderId, this.Border.OrderAmt, Border.PayCode, StaffName));
                QueryReturnMaster qrm = commPayBLL.CommQueryPay(qpm);
                if (string.Compare(qrm.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(qrm.result_code, PayCode.PaySUCCESS, true) == 0)
                {
                    strTransId = qrm.ThreeOrderID;
                    Border.PayReturnNo = strTransId;
                    Border.BusinessStatus = 1;
                    BLog.GetInstance().UpdateBStatusByOrderId(new TransferData() { BusinessStatus = "1", OrderId = Border.OrderId });
                    BLog.GetInstance().UpdateOrderByOrderId(Border);
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}失败！", this.Border.OrderId, this.Border.OrderAmt, Border.PayCode, StaffName));
                }
            }
            catch
            {
            }
            return strTransId;
        }

        /// <summary>
        /// Builds the ledger entry for the cloud recharge and the local record. For example, with
        /// an empty remark, an activity rule and 5 bonus points, the remark becomes payRemark +
        /// ",&lt;rule&gt;" + ",送积分5".
        /// </summary>
        private CustRechargeLedgerMaster GetRechargeledger(string strTransId, string remark, string payRemark, decimal payValue, decimal freeAmt)
        {
            CustRechargeLedgerMaster rm = new CustRechargeLedgerMaster();
            rm.remark = string.IsNullOrEmpty(remark) ? payRemark : remark;
            // The salesman id comes from the link's Tag. The placeholder text "点击选择(F7)" means no
            // salesman was picked, so the name is left empty.
            rm.salesmanId = (this.lklblSalesman.Tag == null) ? "" : this.lklblSalesman.Tag.ToString();
            rm.salesmanName = (this.lklblSalesman.Text.Trim().Equals("点击选择(F7)")) ? "" : this.lklblSalesman.Text.Trim();
            // When that option is on, the cashier is recorded as the salesman whenever none was
            // picked.
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCZCashierAsSalesman && string.IsNullOrEmpty(rm.salesmanId))
            {
                rm.salesmanId = StaffId;
                rm.salesmanName = StaffName;
                rm.salesmanCode = StaffCode;
            }

            // Activity details are filled only when an activity is ticked; otherwise rechargeactId
            // and rechargeName stay unset.
            if (this.currentItem != null)
            {
                rm.rechargeactId = currentItem.id;
                rm.rechargeName = currentItem.rechangeName;
                rm.freePoint = currentItem.freeValue2;
                if (currentItem.balanceInfos != null && !string.IsNullOrEmpty(currentItem.balanceInfos.freeRuleContent))
                {
                    rm.remark += "," + currentItem.balanceInfos.freeRuleContent;
                }
            }
            rm.rechargeAmt = payValue;
            rm.freeAmt = freeAmt;
            // Bonus points are added to the remark only when the activity grants some.
            if (rm.freePoint > 0)
            {
                rm.remark += ",送积分" + rm.freePoint;
            }
            rm.handoverId = SysConfig.GetInstance().HandoverHId;
            rm.define1 = strTransId;
            rm.cashierId = StaffId;
            rm.cashierCode = StaffCode;
            rm.cashierName = StaffName;
            rm.custCardPays = null;
            rm.custCode = this.SelectCustomer.custCode;
            rm.custName = SelectCustomer.custName;
            rm.payCode = CurrentPayment.PayCode;
            rm.payName = CurrentPayment.PayName;
            rm.payId = CurrentPayment.Id;
            rm.custId = this.SelectCustomer.id;
            rm.Customer = SelectCustomer;

            return rm;
        }

        /// <summary>
        /// Snapshot of the payment, serialised into the pending order's PayInfo. StoreCode is
        /// filled with the store id, and IsAllowChange is true only when AllowChange is 1.
        /// </summary>
        private SalesPayMaster GetSalesPay(decimal payValue, string strTransId, string strRemark, string payType)
        {
            SalesPayMaster spm = new SalesPayMaster();
            spm.Id = Utils.GuidToStringID();
            spm.ChangeFlag = 0;
            spm.PayCode = CurrentPayment.PayCode;
            spm.PayId = CurrentPayment.Id;
            spm.POSId = POSId;
            spm.StoreId = StoreId;
            spm.PayName = CurrentPayment.PayName;
            spm.StoreCode = StoreId;
            spm.PayDate = Utils.CurrentDateToString;
            spm.PayAmt = payValue;
            spm.PayTransId = strTransId;
            spm.IsAllowChange = (CurrentPayment.AllowChange == 1) ? true : false;
            spm.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            spm.LklRemark = "";
            spm.Remark = strRemark;
            spm.Define1 = payType;
            spm.OnlinePay = CurrentPayment.OnlinePay;
            spm.CreatedTime = Utils.CurrentDateTimeToString;
            spm.CreatedBy = StaffId;
            spm.Define2 = "";
            //是否允许叠加积分支付
            spm.AllowPoint = CurrentPayment.AllowPoint;
            return spm;
        }

        /// <summary>
        /// Maps a completed ledger entry to one handover line of type "A". Both PayAmt and DocAmt
        /// take rechargeAmt, so the gift amount is not counted. A null input gives null.
        /// </summary>
        private HandoverDetailMater GetHandoverDetail(CustRechargeLedgerMaster custRechargeLedger)
        {
            if (custRechargeLedger != null)
            {
                HandoverDetailMater hdm = new HandoverDetailMater();
                hdm.Id = Utils.GuidToStringID();
                hdm.DocNo = custRechargeLedger.rechargeNo;
                hdm.DocType = custRechargeLedger.rechargeType;
                hdm.TAType = "A";
                hdm.DocId = custRechargeLedger.id;
                hdm.PayDate = custRechargeLedger.rechargeDate;
                hdm.PayAmt = custRechargeLedger.rechargeAmt;
                hdm.PayCode = custRechargeLedger.payCode;
                hdm.PayName = custRechargeLedger.payName;
                hdm.PayTime = custRechargeLedger.createdTime;
                hdm.DocAmt = custRechargeLedger.rechargeAmt;
                hdm.HandoverCode = CommonParam.GetInstance().HandoverCode;
                hdm.HandoverId = SysConfig.GetInstance().HandoverHId;
                hdm.POSId = POSId;
                hdm.StoreId = StoreId;
                hdm.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                hdm.CreatedBy = StaffId;
                hdm.CreatedTime = SysConfig.CurrentDateTimeString;
                return hdm;
            }
            return null;
        }

        /// <summary>
        /// 校验总店分配的充值限额
        /// </summary>
        /// <param name="ttlAmt">充值加赠送的总金额</param>
        /// <returns>错误信息,为空表示通过</returns>
        private string CheckStoreAccount(decimal ttlAmt)
        {
            // Asks the cloud for this store's recharge limit. czMaxAmt stays 0 when the call
            // fails, when code is not "0", or when data is missing, so any positive total is then
            // refused. For example, a total of 500 against a limit of 300 returns an error
            // message. An exception also becomes an error.
            string errorMessage = string.Empty;
            try
            {
                decimal czMaxAmt = 0;
                string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string url = string.Format("{0}/api/posStoreAccount/getByStore/{1}", baseUrl, SysConfig.GetInstance().G_StoreInfo.Id);
                ResultModel<string> result = InvokingAPI.HttpGet(url, APICommonData.GetInstance().ReqestAuthorization);
                if (result != null && result.IsSuccess)
                {
                    JObject json = JObject.Parse(result.Data);
                    if (json["code"] != null && json["code"].ToString() == "0" && json["data"] != null)
                    {
                        string maxAmt = "0";
                        if (json["data"]["czMaxAmt"] != null)
                        {
                            maxAmt = json["data"]["czMaxAmt"].ToString();
                        }
                        czMaxAmt = DataParse.GetDecimal(maxAmt);
                    }
                }
                if (ttlAmt > czMaxAmt)
                {
                    errorMessage = string.Format("充值金额:{0}不允许超过总店分配充值金额:{1}", ttlAmt, czMaxAmt);
                    Log.SaveLogByError(errorMessage);
                }
            }
            catch (Exception ex)
            {
                errorMessage = "查询充值限额错误:" + ex.Message;
                Log.SaveLogByError(errorMessage);
            }
            return errorMessage;
        }

        /// <summary>
        /// 充值结果不明确时,查询云端充值流水确认结果
        /// </summary>
        private void FirstAdjustOrder(decimal payValue, decimal addValue, string payRemark, ref ReturnType resultType, ref string strMsg)
        {
            // Used when the recharge result is unclear. It polls the cloud ledger for this order
            // id every 5 seconds until a matching entry is found, and gives the outcome back
            // through resultType and strMsg.
            CustRechargeLedgerMaster queryCrl = new CustRechargeLedgerMaster();
            ResultModel<CustReturnData> resultModel = null;
            ReturnType eReturnType = ReturnType.ERROR;
            string sMsg = "";
            bool queryResult = true;
            FrmWaiting frmWaiting = new FrmWaiting(delegate
            {
                while (queryResult)
                {
                    resultModel = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, Border.OrderId, ref queryCrl);
                    if (resultModel.IsSuccess && resultModel.Data.code.Equals("0") && queryCrl != null)
                    {
                        eReturnType = ReturnType.SUCCESS;
                        sMsg = payRemark + "成功";
                        // A found entry counts as success. SelectCustomer gets the recharge number
                        // and a locally computed total, as in the manual adjust path.
                        SelectCustomer.rechargeNo = queryCrl.rechargeNo;
                        SelectCustomer.ttlRecharge = currenttlRecharge + (payValue + addValue);
                        Log.SaveLogByBusiness(sMsg);
                        queryResult = false;
                        return;
                    }
                    Thread.Sleep(5000);
                }
            }, 25, "正在查询充值结果,请稍后...");
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // Clears the loop flag once the waiting form closes, so a poll still running stops at
            // its next check.
            queryResult = false;
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                sMsg = payRemark + "尝试调单查询失败,原因:" + frmWaiting.Message;
                Log.SaveLogByBusiness(sMsg);
            }
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            resultType = eReturnType;
            strMsg = sMsg;
            // The last poll's messages replace strMsg. A server message or status code is also
            // shown to the cashier.
            if (resultModel != null)
            {
                string message = resultModel.ErrorMessage ?? "";
                if (!string.IsNullOrEmpty(message))
                {
                    strMsg = payRemark + "调单查询失败" + message;
                    Log.SaveLogByBusiness(strMsg);
                }
                if (resultModel.Data != null)
                {
                    message = resultModel.Data.msg ?? "";
                    string errorCode = resultModel.Data.errorCode ?? "";
                    if (!string.IsNullOrEmpty(message) || !string.IsNullOrEmpty(errorCode))
                    {
                        strMsg = payRemark + "，调单查询结束，原因:" + message + "状态码:" + errorCode;
                        Log.SaveLogByBusiness(strMsg);
                        DrasaRiaMessageBox.ShowMsg(strMsg);
                    }
                }
            }
        }

        /// <summary>
        /// 获取充值打印数据
        /// </summary>
        private CustPrintData GetPrintData(CustRechargeLedgerMaster model)
        {
            // Adds up what the ticked activity gives beyond money: gift-card amounts, item-times
            // counts and coupon counts, each 0 without an activity.
            decimal cardBalanceAmt = 0.00m;
            int itemtimesCount = 0;
            int couponCount = 0;
            if (currentItem != null && currentItem.shoppingCardDtos != null)
            {
                cardBalanceAmt = currentItem.shoppingCardDtos.Sum(p => p.freeAmt).GetValueOrDefault();
            }
            if (currentItem != null && currentItem.itemtimesJsonDtos != null)
            {
                itemtimesCount = currentItem.itemtimesJsonDtos.Sum(p => p.presentNum);
            }
            if (currentItem != null && currentItem.couponJsonDtos != null)
            {
                couponCount = currentItem.couponJsonDtos.Sum(p => p.presentNum);
            }
            // Only the third part of the recharge number goes on the receipt, so it must contain
            // at least two hyphens. For example, "A-B-123" prints as "123".
            string rechargeNo = model.rechargeNo.Split('-')[2].ToString();
            CustPrintData printData = new CustPrintData();
            printData.id = model.custId;
            printData.storeId = model.storeId;
            printData.posId = model.posId;
            printData.rechargeNo = rechargeNo;
            printData.custName = SelectCustomer.custName;
            printData.custCode = SelectCustomer.custCode;
            printData.rechargeAmt = model.rechargeAmt;
            printData.ttlRecharge = SelectCustomer.ttlRecharge;
            printData.preBalanceAmt = currenttlRecharge;
            printData.freeAmt = model.freeAmt;
            printData.freePoint = DataParse.GetDecimal(model.freePoint);
            printData.PayName = CurrentPayment.PayName;
            printData.cardBalanceAmt = cardBalanceAmt;
            printData.cardRemainAmt = SelectCustomer.ttlscRemainAmt;
            printData.itemtimesCount = itemtimesCount;
            printData.itemtimesAllCount = SelectCustomer.cardCount;
            printData.couponCount = couponCount;
            printData.couponAllCount = DataParse.GetInt(SelectCustomer.couponCount);
            printData.Remark = model.remark;
            printData.rechargeDate = model.rechargeDate;
            printData.minCustValue = model.minCustValue;
            printData.ttlUseRecharge = SelectCustomer.ttlUseRecharge;
            printData.salesmanrId = model.salesmanId;
            printData.salesmanName = model.salesmanName;
            printData.salesmanrCode = model.salesmanCode;
            return printData;
        }

        /// <summary>
        /// 验证充值 
        /// </summary>
        /// <param name="a">充值金额</param>
        /// <param name="b">赠送金额</param>
        /// <returns></returns>
        public bool Vertify_Banding(ref decimal a, ref decimal b)
        {
            // Validates both boxes after trimming. A blank recharge box is refused, and a blank
            // gift box counts as 0. Both values are rounded to two places with the default
            // banker's rounding, so 1.005 becomes 1.00 and 1.015 becomes 1.02. The ref arguments
            // are set only when the method returns true.
            string recAmt = this.txtBox_Recharge.Text.Trim();
            string addAmt = this.txtBox_Addition.Text.Trim();
            if (!string.IsNullOrEmpty(recAmt))
            {
                decimal parasAmt = 0;
                if (!decimal.TryParse(recAmt, out parasAmt))
                {
                    this.txtBox_Recharge.Focus();
                    this.txtBox_Recharge.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的充值金额.", "会员充值");
                    return false;
                }
                parasAmt = Math.Round(parasAmt, 2);
                decimal dparasAmt = 0;
                if (string.IsNullOrEmpty(addAmt))
                {
                    addAmt = "0";
                }
                if (!decimal.TryParse(addAmt, out dparasAmt))
                {
                    this.txtBox_Addition.Focus();
                    this.txtBox_Addition.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的赠送金额.", "会员充值");
                    return false;
                }
                dparasAmt = Math.Round(dparasAmt, 2);

                // Limits apply to the absolute value, so negative amounts are bounded too. With a
                // limit of 5000, both 6000 and -6000 are refused.
                decimal rechargeAbsolute = Math.Abs(parasAmt);
                decimal rechargeUpperLimitPrice = SysConfig.GetInstance().SysINIData.CustRechargeUpperlimitPrice;
                if (rechargeAbsolute > 0 && rechargeAbsolute > rechargeUpperLimitPrice)
                {
                    DrasaRiaMessageBox.ShowMsg("充值金额绝对值不能大于" + rechargeUpperLimitPrice + "，请重新输入", "会员充值");
                    this.txtBox_Recharge.Focus();
                    this.txtBox_Recharge.SelectAll();
                    return false;
                }
                decimal addAbsolute = Math.Abs(dparasAmt);
                if (addAbsolute > 0 && addAbsolute > rechargeUpperLimitPrice)
                {
                    DrasaRiaMessageBox.ShowMsg("赠送金额绝对值不能大于" + rechargeUpperLimitPrice + "，请重新输入", "会员充值");
                    this.txtBox_Addition.Focus();
                    this.txtBox_Addition.SelectAll();
                    return false;
                }

                if (!string.IsNullOrEmpty(RechargeType))
                {

                    // In "F" or "M" mode an activity must be ticked. In "M" mode the amount must
                    // equal multiple × SalesAmt; for example, with multiple 2 and SalesAmt 150
                    // only 300 is accepted.
                    if (RechargeType.Equals("F") || RechargeType.Equals("M"))
                    {
                        if (currentItem == null)
                        {
                            DrasaRiaMessageBox.ShowMsg("请选择对应充值活动!", "会员充值");
                            this.txtBox_Recharge.Focus();
                            this.txtBox_Recharge.SelectAll();
                            dgvAct.Select();
                            return false;
                        }
                        if (RechargeType.Equals("M"))
                        {
                            if (currentItem.multiple.GetValueOrDefault() * SalesAmt != parasAmt)
                            {

                                DrasaRiaMessageBox.ShowMsg("请选择对应充值活动!", "会员充值");
                                this.txtBox_Recharge.Focus();
                                this.txtBox_Recharge.SelectAll();
                                dgvAct.Select();
                                return false;
                            }

                        }
                    }
                }
                a = parasAmt;
                b = dparasAmt;

                return true;
            }
            this.txtBox_Recharge.Focus();
            this.txtBox_Recharge.SelectAll();
            DrasaRiaMessageBox.ShowMsg("请输入充值金额.", "会员充值");
            return false;
        }

        /// <summary>
        /// Opens FrmMorePay over the full list of payment methods. Only an OK result changes
        /// CurrentPayment, and then focus moves to the confirm button.
        /// </summary>
        void btnOther_Click(object sender, EventArgs e)
        {
            foreach (var item in buttons)
            {
                item.BackColor = TransparencyKey;
            }
            TButton btn = ((TButton)sender);
            btn.BackColor = Color.FromArgb(220, 220, 220);


            using (FrmMorePay fo = new FrmMorePay(lstPayment))
            {
                fo.StartPosition = FormStartPosition.CenterParent;
                fo.ShowDialog();
                if (fo.DialogResult == DialogResult.OK)
                {
                    CurrentPayment = fo.SelectPayment;
                    this.ActiveControl = btnOK;
                    btnOK.Focus();
                }
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs on each mouse press in the header strip. Mouse capture is released and the
            // message is sent to this form's own handle, since the form has no border of its own.
            ReleaseCapture();
            SendMessage(base.Handle, 161, 2, 0);
        }

        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        /// <summary>
        /// 打印充值单据设置快捷键
        /// </summary>
        private void SetPrintShortcut()
        {
            // Flips printing, saves it as "true" or "false", then lets SetIsPrintRechargePic read
            // the file again. The flag and the picture are therefore both taken from what was
            // saved.
            isprintRecharge = !isprintRecharge;
            string filer = isprintRecharge ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintRechargeBill, filer);
            SetIsPrintRechargePic();
        }

        private void lblPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        private void lklblSalesman_Click(object sender, EventArgs e)
        {
            SetCsmShortcut();
        }

        /// <summary>
        /// Picking a salesman stores the id in the link's Tag and in SalesmanID, and the name and
        /// code in their properties. When the cloud has a commission rate, the rate dialog follows
        /// at once. A No result resets the link to the placeholder with an empty Tag.
        /// </summary>
        private void SetCsmShortcut()
        {

            using (FrmSelectSalesman frm = new FrmSelectSalesman())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    lklblSalesman.Tag = frm.ReturnStaffId;
                    this.lklblSalesman.Text = frm.ReturnStaffName;
                    SalesmanID = frm.ReturnStaffId;
                    this.SalesmanName = frm.ReturnStaffName;
                    this.SalesmanCode = frm.ReturnStaffCode;
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().CustRecRate))
                    {
                        FrmCustRecRate custRecRateForm = new FrmCustRecRate();
                        custRecRateForm.StartPosition = FormStartPosition.CenterParent;
                        custRecRateForm.ShowDialog();
                        if (custRecRateForm.DialogResult == DialogResult.OK)
                        {
                            custRecRate = custRecRateForm.custRecRate;
                            lklblRecRate.Text = string.Format("提成比例:{0}", custRecRate);
                        }

                    }
                }
                else if (frm.DialogResult == DialogResult.No)
                {
                    lklblSalesman.Tag = ("");
                    this.lklblSalesman.Text = "点击选择(F7)";
                }
            }
        }

        private string SalesmanID { get; set; }

        private string SalesmanName { get; set; }

        private string SalesmanCode { get; set; }

        /// <summary>
        /// Activities are loaded before Shown builds the payment buttons.
        /// </summary>
        private void FrmRecharge_Load(object sender, EventArgs e)
        {
            GetCustReact();
        }

        /// <summary>
        /// 获取DataGv数据源
        /// </summary>
        private void GetCustReact()
        {
            // Fetches the member grade's activities and, in the same background delegate, the
            // head-office payment methods that ShowZongPayment reads later. On success each
            // activity starts with the unticked image. When the fetch fails or the call is
            // unsuccessful, the grid data source is set to null.
            ResultModel<CustReturnActData> rm = null;
            using (FrmWaiting frmWaiting = new FrmWaiting(delegate
            {
                rm = CustomerBLL.GetInstance().GetCustreactStore(SelectCustomer.gradeId, RechargeType);
                getZongParentPay();
            }, 30, "正在查询会员充值活动,请稍后..."))
            {
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    this.dgvAct.DataSource = null;
                }
                frmWaiting.Dispose();
                Thread.Sleep(50);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            if (rm == null || !rm.IsSuccess)
            {
                this.dgvAct.DataSource = null;
            }

            if (rm != null && rm.IsSuccess && rm.Data != null && rm.Data.code.Equals("0"))
            {
                List<CustActJosnData> list = rm.Data.data;
                if (list != null && list.Count > 0)
                {
                    list.ForEach(p => { p.actImage = UnChkImage; });
                }
                this.dgvAct.DataSource = list;
                this.dgvAct.ClearSelection();
            }


        }

        /// <summary>
        /// 查询总店的自定义充值权限
        /// </summary>
        private void GetSubstorePermmgr()
        {
            // Only for stores that include the main store. Without the custom-recharge permission
            // both amount boxes are disabled and the notice is shown, so only grid activities can
            // fill them.
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                if (!DrasaRia.Common.JsonFile<bool>.IsSubstorePermmgrCustomRecharge("2839", SysConfig.GetInstance().SubstorePermmgrList))
                {
                    txtBox_Recharge.Enabled = false;
                    txtBox_Addition.Enabled = false;
                    label7.Visible = true;
                }
                else
                {
                    txtBox_Recharge.Enabled = true;
                    txtBox_Addition.Enabled = true;
                    label7.Visible = false;
                }
            }

        }
        /// <summary>
        /// Stops any payment voice before closing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Voice.ClosePayVoice();
            this.Close();
        }

        /// <summary>
        /// Reads both boxes with DataParse.GetDecimal. A negative value is cleared only when the
        /// login staff's NegativeRecharge flag is set and GetStaffRule does not grant the right.
        /// Any other change marks Recharge so the next mouse-leave looks for a matching activity.
        /// </summary>
        private void TextBoxChanged(object sender, EventArgs e)
        {
            decimal recValue = 0;
            decimal addValue = 0;
            string recvalue = txtBox_Recharge.Text.Trim();
            string addvalue = txtBox_Addition.Text.Trim();

            recValue = DataParse.GetDecimal(recvalue);
            addValue = DataParse.GetDecimal(addvalue);

            if (recValue < 0 || addValue < 0)
            {
                if (SysConfig.GetInstance().G_LoginStaff.NegativeRecharge && !GetStaffRule(Authorize.NegativeRecharge, StaffCode))
                {
                    if (recValue < 0)
                    {
                        txtBox_Recharge.Clear();
                    }
                    if (addValue < 0)
                    {
                        txtBox_Addition.Clear();
                    }
                    DrasaRiaMessageBox.ShowMsg("该账号禁止充值/赠送负数!", "提示");
                    return;
                }
            }

            Recharge = true;

        }

        private void FrmRecharge_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 toggles printing, F7 picks a salesman, F8 downloads the store's limit settings,
            // and F9 sets the commission rate.
            if (e.KeyCode == Keys.F6)
            {
                SetPrintShortcut();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // The same handler is bound to txtBox_Recharge.KeyDown, but Enter is acted on only
                // when the form raised the event. It then matches the typed amount to an activity,
                // applies the head-office gift rule and submits.
                if (sender is FrmRecharge)
                {
                    QueryRecharge();
                    ShownZStext(false);
                    btnOK.PerformClick();
                }
            }
            if (e.KeyCode == Keys.F7)
            {
                SetCsmShortcut();
                return;
            }
            if (e.KeyCode == Keys.F8)
            {
                // Downloads the account settings and reloads G_StoreAccount, which btnOK_Click
                // uses for the head-office limit check.
                FrmWaiting frmWaiting = new FrmWaiting(delegate
                {
                    DataSwap.GetInstance().DownloadStepByAccount(StoreId);
                    SysConfig.GetInstance().G_StoreAccount = StoreAccountBLL.GetInstance().GetModelById(SysConfig.GetInstance().G_StoreInfo.Id);
                }, 10, "正在下载限额参数,请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.TopMost = true;
                frmWaiting.ShowDialog();
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                    frmWaiting.Dispose();
                    frmWaiting = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                DrasaRiaMessageBox.ShowMsg("限额参数下载完成.");
                return;
            }
            if (e.KeyCode == Keys.F9)
            {
                SetRecRate();
            }

        }

        private void FrmRecharge_Paint(object sender, PaintEventArgs e)
        {

            try
            {
                // Draws a one-pixel grey frame around the borderless form; any drawing error is
                // ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//左边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//上边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//右边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//底边
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 充值页面充值回车提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing the letter r while the grid has focus submits the recharge.
            if (e.KeyChar == 'r')
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// 打开充值流水界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkllblRechargeLedger_Click(object sender, EventArgs e)
        {
            // Opens the recharge history for this member's card code.
            using (FrmRechargeLedger fo = new FrmRechargeLedger(SelectCustomer.custCode))
            {
                fo.StartPosition = FormStartPosition.CenterParent;
                fo.ShowDialog();
            }
        }

        /// <summary>
        /// 点击某一行要弹出充值值金额和赠送余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Toggles the clicked activity. Another previously ticked activity with a different
            // name is unticked first. The amount handlers are detached while the boxes are filled,
            // so filling them does not trigger the negative check or the mouse-leave lookup.
            int rowIndex = e.RowIndex;

            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                ShownZStext(true);

                if (this.dgvAct.DataSource != null && this.dgvAct.Rows.Count > 0)
                {
                    List<CustActJosnData> actlist = this.dgvAct.DataSource as List<CustActJosnData>;

                    if (actlist != null && actlist.Count > 0)
                    {
                        // Indexes the bound list by grid row, so grid rows must stay in list
                        // order.
                        currentItem = actlist[rowIndex];

                        if (originalItem != null && !originalItem.rechangeName.Equals(currentItem.rechangeName))
                        {
                            originalItem.check = false;
                            originalItem.actImage = !originalItem.check ? this.UnChkImage : this.ChkImage;
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.White;
                        }

                        currentItem.check = !currentItem.check;
                        currentItem.actImage = currentItem.check ? this.ChkImage : this.UnChkImage;

                        // Changes only the picture of items whose check state differs from the
                        // clicked one's.
                        actlist.FindAll(p => !p.check.Equals(currentItem.check)).ForEach(p => { p.actImage = this.UnChkImage; });
                        this.dgvAct.Refresh();
                        txtBox_Recharge.TextChanged -= TextBoxChanged;
                        txtBox_Addition.TextChanged -= TextBoxChanged;
                        txtBox_Addition.TextChanged -= txtBox_Addition_TextChanged;

                        txtBox_Recharge.Enabled = true;
                        // Ticking fills the activity's recharge and gift values; unticking sets
                        // both to "0".
                        txtBox_Recharge.Text = currentItem.check ? currentItem.rechageValue.ToString() : "0";
                        txtBox_Addition.Text = currentItem.check ? currentItem.freeValue.ToString() : "0";

                        if (currentItem.check)
                        {
                            string custwType = currentItem.rechargeType ?? "";
                            if (!string.IsNullOrEmpty(custwType))
                            {
                                // For "M" and "F" activities the recharge amount is fixed. For "F"
                                // it is SalesAmt × multiple; for example, 150 × 2 gives 300 with
                                // gift 0.
                                if (custwType.Equals("M") || custwType.Equals("F"))
                                {
                                    txtBox_Recharge.Enabled = false;
                                    if (custwType.Equals("F") && SalesAmt >= 0)
                                    {

                                        decimal MAmt = SalesAmt * currentItem.multiple.GetValueOrDefault();
                                        txtBox_Recharge.Text = MAmt.ToString();
                                        txtBox_Addition.Text = "0";
                                    }
                                }
                            }
                        }
                        // While an activity is ticked its gift is fixed. When unticked, the gift
                        // box opens again unless the staff is barred from manual gifts.
                        if (currentItem.check)
                        {
                            txtBox_Addition.Enabled = false;
                        }
                        else
                        {
                            //判断没有禁止赠送
                            txtBox_Addition.Enabled = true;
                            if (this.staffMaster != null && this.staffMaster.ProhibitFreeAmt)
                            {
                                txtBox_Addition.Enabled = false;
                            }
                        }

                        txtBox_Recharge.TextChanged += TextBoxChanged;
                        txtBox_Addition.TextChanged += TextBoxChanged;
                        txtBox_Addition.TextChanged += txtBox_Addition_TextChanged;

                        // Remembers this activity so the next click on a different one can untick
                        // it.
                        originalItem = currentItem;
                        this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
                    }
                }
            }

        }

        /// <summary>
        /// Saves every edit of the copy count to the INI file straight away.
        /// </summary>
        private void txtNum_TextChanged(object sender, EventArgs e)
        {
            string txtnum = this.txtNum.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintRechargeBillNum, txtnum);

        }

        /// <summary>
        /// Clears the ticked activity, then looks for the first activity whose recharge value, as
        /// text, equals the trimmed recharge box. Because the comparison is on text, typed "100"
        /// does not match a value that prints as "100.00". The text handlers are detached during
        /// this and attached again at the end.
        /// </summary>
        public void QueryRecharge()
        {
            currentItem = null;
            txtBox_Recharge.TextChanged -= TextBoxChanged;
            txtBox_Addition.TextChanged -= TextBoxChanged;
            txtBox_Addition.TextChanged -= txtBox_Addition_TextChanged;

            if (this.dgvAct.CurrentRow != null)
            {
                this.dgvAct.CurrentRow.DefaultCellStyle.BackColor = Color.White;
            }
            List<CustActJosnData> actlist = this.dgvAct.DataSource as List<CustActJosnData>;
            if (actlist != null)
            {
                string rechagevalue = this.txtBox_Recharge.Text.Trim();
                var findcust = actlist.Find(p => p.rechageValue.ToString().Equals(rechagevalue));
                if (findcust != null)
                {
                    // When a match is found, the cashier chooses whether to apply it. No only
                    // resets that row's picture. Yes selects the row, fills both boxes and locks
                    // the gift box.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("已经找到匹配的活动项目，是否设置", "提示") == DialogResult.No)
                    {

                        findcust.actImage = UnChkImage;
                        this.dgvAct.ClearSelection();
                        this.dgvAct.Refresh();
                    }
                    else
                    {
                        int index = actlist.IndexOf(findcust);
                        if (index != -1)
                        {
                            currentItem = findcust;
                            this.dgvAct[0, index].Selected = true;
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
                            findcust.actImage = ChkImage;
                            this.dgvAct.Refresh();
                            txtBox_Addition.Text = findcust.freeValue.ToString();
                            txtBox_Recharge.Text = findcust.rechageValue.ToString();
                            txtBox_Addition.Enabled = false;
                        }
                    }
                }
                else
                {//如果没有找到,则清空去掉所有的状态显示
                    // With no match, every row is shown unticked and the gift box follows the
                    // staff's gift permission.
                    actlist.ForEach(p =>
                    {
                        p.actImage = this.UnChkImage;
                    });

                    //判断是否允许修改赠送金额
                    if (this.staffMaster != null && this.staffMaster.ProhibitFreeAmt)
                    {
                        txtBox_Addition.Enabled = false;
                    }
                    else
                    {
                        txtBox_Addition.Enabled = true;
                    }
                    this.dgvAct.ClearSelection();
                    this.dgvAct.Refresh();
                }
            }
            txtBox_Recharge.TextChanged += TextBoxChanged;
            txtBox_Addition.TextChanged += TextBoxChanged;
            txtBox_Addition.TextChanged += txtBox_Addition_TextChanged;

        }

        /// <summary>
        /// Runs the activity lookup when the pointer leaves the focused recharge box after an edit,
        /// and then takes focus away from it. ShownZStext(true) runs on every leave and clears the
        /// gift box in head-office mode.
        /// </summary>
        private void txtBox_Recharge_MouseLeave(object sender, EventArgs e)
        {
            if (txtBox_Recharge.Focused && this.Recharge)
            {
                QueryRecharge();
                this.Focus();
                Recharge = false;
            }
            ShownZStext(true);
        }
        #endregion

        /// <summary>
        /// Works like the check in btnOK_Click but keeps the gift text. It is skipped while the
        /// gift box is disabled, for example when an activity is ticked.
        /// </summary>
        private void txtBox_Addition_TextChanged(object sender, EventArgs e)
        {

            //如果赠送可用，则校验
            if (!txtBox_Addition.Enabled)
            {
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsNoRechargeLargeGiveaway == "1")
            {
                string recvalue = txtBox_Recharge.Text;
                string addvalue = txtBox_Addition.Text;

                decimal recValue = 0;
                decimal addtValue = 0;

                if (!string.IsNullOrEmpty(recvalue) && !decimal.TryParse(recvalue, out recValue))
                {
                    txtBox_Recharge.Focus();
                    txtBox_Recharge.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的充值金额.", "会员充值");
                    return;
                }
                if (!string.IsNullOrEmpty(addvalue) && !decimal.TryParse(addvalue, out addtValue))
                {
                    txtBox_Addition.Focus();
                    txtBox_Addition.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的赠送金额.", "会员充值");
                    return;
                }
                if (addtValue > recValue && recValue > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("赠送金额不允许大于充值金额.", "会员充值");
                    txtBox_Addition.Focus();
                    txtBox_Addition.SelectAll();
                    return;
                }

            }
        }

        /// <summary>
        /// Puts focus back on the box the cashier used last, so keypad presses go there rather than
        /// to the keypad.
        /// </summary>
        private void ucNumsKey1_keyboard(object sender, UcNumsKey.KeyboardEventHandlears e)
        {
            if (IsFocus)
            {
                this.txtBox_Recharge.Focus();
            }
            else
            {
                this.txtBox_Addition.Focus();
            }
        }

        private void lklblRecRate_Click(object sender, EventArgs e)
        {
            SetRecRate();
        }

        /// <summary>
        /// 设置充值提成比例
        /// </summary>
        private void SetRecRate()
        {
            // Without a salesman, the salesman picker is opened instead; it asks for the rate
            // itself when one is configured.
            if (string.IsNullOrEmpty(SalesmanID) && string.IsNullOrEmpty(SalesmanCode))
            {
                SetCsmShortcut();
                return;
            }
            if (string.IsNullOrEmpty(SysConfig.GetInstance().CustRecRate))
            {
                DrasaRiaMessageBox.ShowMsg("云后台未设置提成比例!");
                return;
            }
            FrmCustRecRate custRecRateForm = new FrmCustRecRate();
            custRecRateForm.StartPosition = FormStartPosition.CenterParent;
            custRecRateForm.ShowDialog();
            if (custRecRateForm.DialogResult == DialogResult.OK)
            {
                custRecRate = custRecRateForm.custRecRate;
                lklblRecRate.Text = string.Format("提成比例:{0}", custRecRate);
            }
        }

        private void PicCloseClick(object sender, EventArgs e)
        { this.Close(); }

        /// <summary>
        /// Lists abnormal orders of business type RCA so unresolved recharges can be settled.
        /// </summary>
        private void PicBusinessOrderClick(object sender, EventArgs e)
        {
            new FrmBusinessOrder()
            {
                BusinessType = "RCA",
                StartPosition = FormStartPosition.CenterScreen,
                WindowState = FormWindowState.Normal,
            }.ShowDialog();
        }

        /// <summary>
        /// 充值时校验密码键盘
        /// </summary>
        /// <param name="isKeyboardInput"></param>
        /// <returns></returns>
        private bool VerifyKeyboard(bool isKeyboardInput)
        {
            // When member payment checks are on and the member was not entered by keyboard input,
            // the recharge goes on only if FrmCustVerify returns OK.
            if (DrasaRia.SysConfig.GetInstance().custCheckPay && !isKeyboardInput)
            {
                Form checkForm = new FrmCustVerify(SelectCustomer.custCode);
                checkForm.StartPosition = FormStartPosition.CenterScreen;
                checkForm.ShowDialog();
                if (checkForm.DialogResult == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 总店充值
        /// </summary>
        public void ShowZongPayment()
        {
            // Same button layout as ShowPayment, but it uses the head-office methods stored by
            // getZongParentPay during Load, with no code filter.
            this.lstPayment = SysConfig.GetInstance().G_LstZongPayment;

            if (lstPayment != null && lstPayment.Count < 5)
            {
                btnOther.Visible = false;
                lblF5.Visible = false;
            }
            else
            {
                buttons.Add(this.btnOther);
            }

            for (int i = 0; lstPayment != null && i < lstPayment.Count && i < 4; i++)
            {
                PaymentMaster p = lstPayment[i];
                if (p != null)
                {
                    TButton button = new TButton();
                    buttons.Add(button);
                    button.Name = p.Id;
                    button.BackColor = Color.White;
                    button.FlatStyle = FlatStyle.Flat;
                    button.Click += new EventHandler(btnPay_Click);
                    button.Location = new System.Drawing.Point(4, 4);
                    button.Size = new System.Drawing.Size(50, 44);
                    button.Dock = DockStyle.Fill;
                    button.UseVisualStyleBackColor = false;

                    if (i == 0)
                    {
                        this.lblF1.Visible = true;
                        button.KeyCode = Keys.F1;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        this.lblF2.Visible = true;
                        button.KeyCode = Keys.F2;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        this.lblF3.Visible = true;
                        button.KeyCode = Keys.F3;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        this.lblF4.Visible = true;
                        button.KeyCode = Keys.F4;
                        button.Text = p.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        this.lblF5.Visible = true;
                        button.KeyCode = Keys.F5;
                        button.Text = p.PayName + Environment.NewLine;
                    }

                    string iconFilePath = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", p.PayCode));
                    if (!string.IsNullOrEmpty(iconFilePath))
                    {
                        button.Text = string.Empty;
                        button.BackgroundImage = Image.FromFile(iconFilePath);
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = TransparencyKey;

                    }
                    else
                    {
                        button.Font = new System.Drawing.Font("Microsoft JhengHei", 13, FontStyle.Bold, GraphicsUnit.Point, 134);
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = TransparencyKey;

                        string filePath = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            button.BackgroundImage = Image.FromFile(filePath);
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

                    // As in ShowPayment, CustRechargeNoPay "0" selects the first head-office
                    // method in advance.
                    if (SysConfig.GetInstance().SysINIData.CustRechargeNoPay == "0" && i == 0)
                    {
                        button.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// 查询支付方式
        /// </summary>
        public void ShowPay()
        {
            // Head-office mode applies when recharges go to the parent and the store type is not
            // "2". The gift box is disabled and the notice is shown.
            if (APICommonData.GetInstance().isCustRechargeIsPBank && SysConfig.GetInstance().G_StoreInfo.StoreType != "2")
            {
                label9.Visible = true;
                txtBox_Addition.Enabled = false;
                ShowZongPayment();
                return;
            }
            txtBox_Addition.Enabled = true;
            label9.Visible = false;
            ShowPayment();
        }

        public void getZongParentPay()
        {
            // A store of type "1" asks for its parent's methods; any other type uses its own id.
            if (APICommonData.GetInstance().isCustRechargeIsPBank)
            {
                //获取总店支付方式
                PayConfiguration.getZongParentPay(SysConfig.GetInstance().G_StoreInfo.StoreType == "1" ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id);
            }
        }

        /// <summary>
        ///改变金额框状态
        /// </summary>
        public void ShownZStext(bool isUpdate)
        {
            // In head-office mode the gift box is always disabled, and it is emptied when isUpdate
            // is true.
            if (APICommonData.GetInstance().isCustRechargeIsPBank && SysConfig.GetInstance().G_StoreInfo.StoreType != "2")
            {
                txtBox_Addition.Enabled = false;
                if (isUpdate)
                {
                    this.txtBox_Addition.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Set by the caller. It is the base amount that an activity's multiple scales, in the "M"
        /// check and for "F" activities.
        /// </summary>
        public decimal SalesAmt { get; set; }



        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Requires the refund right, either on the login staff or granted by GetStaffRule.
            // After the refund dialog closes, whatever its result, the balances shown and
            // SelectCustomer are taken from the member it returns.
            if (!SysConfig.GetInstance().G_LoginStaff.PreCardReSet && !GetStaffRule(Authorize.PreCardReSet, StaffCode))
            {
                return;
            }
            using (FrmCustRefund fo = new FrmCustRefund(SelectCustomer))
            {
                fo.StartPosition = FormStartPosition.CenterParent;
                fo.ShowDialog();
                this.currentAmt.Text = fo.GetCust.ttlUseRecharge.ToString();
                lblTtlFreeAmt.Text = fo.GetCust.ttlFreeAmt.GetValueOrDefault().ToString();
                this.SelectCustomer = fo.GetCust;
            }
        }
    }
}
