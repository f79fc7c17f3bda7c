/*
 * Shows a member's purchasable products in a paged grid, lets the cashier tick one, choose a
 * payment method, a salesman and whether to print, and then buys the product for that member. Load
 * runs InitForm, which builds the payment buttons, selects the first one and loads the tick
 * images, and then GetSelectCustProducts fills the grid from a server query. A grid click sets
 * currentItem. btnOK_Click checks the choice and takes payment, either through ExecuteReChargePay
 * (with OrderSheetQuery to confirm unclear results) or through an online-pay dialog. It then saves
 * a local ledger row, calls the remote buy, marks the ledger row and writes handover detail.
 * crlmGuid and lstSalesPay are built once in the constructor and shared by every purchase attempt
 * made in the same form instance.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustProducts : BaseForm
    {
        /// <summary>
        /// 会员信息
        /// </summary>
        private CustMaster CustMaster;
        /// <summary>
        /// Holds whether a receipt is wanted after a purchase. SetIsPrintRechargePic loads it from
        /// the INI file, SetPrintShortcut flips it, and btnOK_Click reads it after a successful
        /// purchase.
        /// </summary>
        private bool isprintRecharge;

        /// <summary>
        /// 当前本次产品消费时产品的产生的实体
        /// </summary>
        private CustProducts currentItem = null;

        /// <summary>
        /// 原始产品
        /// </summary>
        private CustProducts originalItem = null;

        /// <summary>
        /// 当前储值付款消费金额
        /// </summary>
        private decimal currenttlRecharge { get; set; }

        /// <summary>
        /// 键盘
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }
        /// <summary>
        /// Generated once, in the constructor. It becomes the payment record Id, the ledger id, the
        /// ids passed to PosCustSalesRecharge and the key OrderSheetQuery searches by, so a second
        /// attempt from the same form reuses every one of these ids.
        /// </summary>
        public string crlmGuid { get; set; }

        /// <summary>
        /// 按钮列表
        /// </summary>
        private List<TButton> buttons = new List<TButton>();

        /// <summary>
        /// 勾上的图片
        /// </summary>
        private Image ChkImage { get; set; }
        /// <summary>
        /// 没有勾上的图片
        /// </summary>
        private Image UnChkImage { get; set; }

        /// <summary>
        /// 当前单选支付信息
        /// </summary>
        private DrasaRia.ItemManage.Entity.PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// 支付方式列表
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// A single payment record despite the name. The constructor creates it, btnOK_Click fills
        /// it, ExecuteReChargePay stores the transaction number in it, and the handover step
        /// overwrites its amount and creator.
        /// </summary>
        private SalesPayMaster lstSalesPay { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public string SalesNo { get; set; }

        /// <summary>
        /// 当前导购员信息
        /// </summary>
        public StaffMaster CurrentstaffMan { get; set; }

        /// <summary>
        /// `cust` is kept as the buying member. The ledger rows built in btnOK_Click read its id,
        /// code, name and membership dates without a null check.
        /// </summary>
        public FrmCustProducts(CustMaster cust)
        {
            InitializeComponent();
            CustMaster = cust;
            // The id must exist before lstSalesPay is built, because the payment record's Id is
            // taken from it.
            crlmGuid = Utils.GuidToStringID();
            // The sales number is "CP" followed by the current timestamp string, so each form
            // instance gets its own number.
            lstSalesPay = new SalesPayMaster()
            {
                Id = crlmGuid,
                SalesNo = "CP" + Utils.CurrentDateTimeSStampToString
            };
        }

        /// <summary>
        /// Applies skin-dependent colours and images, then loads the print setting, the payment
        /// buttons and the tick images, and recolours the grid. Load calls it before the first
        /// query, so UnChkImage already exists when the rows are tagged.
        /// </summary>
        private void InitForm()
        {
            // The keyword box gets focus first and is given black text; the designer gives it
            // white text.
            txtKeyword.Focus();
            txtKeyword.ForeColor = System.Drawing.Color.Black;
            //皮肤背景
            if (SysConfig.GetInstance().Skin == 2)
            {
                // Skin 2, skin 3 and every other skin value each get their own link colour. The
                // image lookups below branch on the same three cases.
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#65230f");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                lklblSalesman.LinkColor = ColorTranslator.FromHtml("#339933");
            }
            // The title label becomes transparent with white text so it sits on the header colour
            // set further down.
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = Color.White;
            btnOK.ForeColor = Color.White;
            this.BackColor = Color.White;
            lblLine4.BackColor = ColorTranslator.FromHtml("#cecaca");
            // The watermark hint shows in the empty keyword box, which holds a product code or
            // name used by the query.
            TextBoxTool.SetWatermark(txtKeyword, "产品编号/产品名称");
            // One variable is reused for each image lookup. Each block only loads the file when
            // GetFilePath returns a non-empty path, so a missing image leaves the control's
            // earlier look in place.
            string path = "";
            //获取查询图片
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = Utils.GetFilePath(string.Format("icon/SalesPic/jp_lv_cizuan.png"));
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = Utils.GetFilePath(string.Format("icon/SalesPic/jp_blue.png"));
            }
            else
            {
                path = Utils.GetFilePath(string.Format("icon/SalesPic/jp_lv.png"));
            }
            if (!string.IsNullOrEmpty(path))
            {
                btnKeyboard.BackColor = System.Drawing.Color.Transparent;
                btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile keeps the loaded Image for the life of the control; nothing here
                // disposes it.
                btnKeyboard.BackgroundImage = Image.FromFile(path);
            }
            //获取小关闭按钮图片
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                path = Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            }
            // The close button and the header panel both take GetColor(), so the two share one
            // colour.
            btnClose.BackColor = GetColor();//背景色
            panel1.BackColor = GetColor();//背景色
            //获取产品编号键盘搜索
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = Utils.GetFilePath(string.Format("icon/salespic/btn_zhekou_cizuan.png"));
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = Utils.GetFilePath(string.Format("icon/salespic/btn_zhekou_blue.png"));
            }
            else
            {
                path = Utils.GetFilePath(string.Format("icon/salespic/btn_zhekou.png"));
            }
            // The rounded box image behind the keyword text box and the keyboard button is loaded
            // the same way as the others.
            if (!string.IsNullOrEmpty(path))
            {
                picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                picTextBox.BackgroundImage = Image.FromFile(path);
            }
            //获取查询按钮背景
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = Utils.GetFilePath(string.Format("icon/SalesPic/cizuan_button.png"));
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = Utils.GetFilePath(string.Format("icon/SalesPic/main_button_blue.png"));
            }
            else
            {
                path = Utils.GetFilePath(string.Format("icon/SalesPic/button_default.png"));
            }
            if (!string.IsNullOrEmpty(path))
            {
                // White text is only set when a background image was found, so the text stays
                // readable on the image.
                btnSearch.ForeColor = Color.White;
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackgroundImage = Image.FromFile(path);
            }
            //获取确定按钮背景
            path = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(path))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(path);
            }
            //获取取消按钮背景
            path = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(path))
            {
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(path);
            }
            //获取其他按钮背景
            path = Utils.GetFilePath("icon/SalesPic/pay_other.png");
            if (!string.IsNullOrEmpty(path))
            {
                btnOther.FlatAppearance.BorderSize = 0;
                btnOther.BackgroundImageLayout = ImageLayout.Stretch;
                btnOther.BackgroundImage = Image.FromFile(path);
            }
            // Redraws the thin separator above the bottom action bar in light grey.
            lblLine1.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            // This order matters. SetIsPrintRechargePic sets isprintRecharge. ShowPayment creates
            // the buttons and clicks the first one, which sets CurrentPayment. GetActImage loads
            // the images that GetSelectCustProducts puts on every row.
            SetIsPrintRechargePic();//打印小票
            ShowPayment();//支付选择
            GetActImage();//单选图片
            // One shared style object is given to every column header, so all headers get black
            // text.
            DataGridViewCellStyle datastyle = new DataGridViewCellStyle();
            datastyle.ForeColor = Color.Black;
            foreach (var item in dgvAct.Columns)
            {
                (item as DataGridViewColumn).HeaderCell.Style = datastyle;
            }
            //设置列标题不随着选择而变化颜色
            dgvAct.EnableHeadersVisualStyles = false;
            // These colours replace the LightCyan alternating colour set by the designer.
            dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            // The ledger link sits on the coloured header bar, so it is drawn in white.
            lkllblTimesBuyLedger.LinkColor = Color.White;
        }

        /// <summary>
        /// 获取是否打印小票的图片
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            string path;
            // An empty INI value counts as "print on"; any other value goes through
            // ConvertData.GetBoolValue. For example, a missing SalesToPaPer entry gives true, and
            // "false" gives false.
            bool isOpen = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.SalesToPaPer.ToString())) ? true : ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.SalesToPaPer.ToString()));
            //是否打印充值小票
            isprintRecharge = isOpen;
            //根据ini配置判断是否打印小票显示不同图片
            string name = "";
            // The picture name depends on both the skin and the state. For example, the default
            // skin with printing on loads "login_check1".
            if (SysConfig.GetInstance().Skin == 2)
            {
                name = "login_uncheck1_cizuan";
                if (isOpen)
                {
                    name = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                name = "uncheck_blue";
                if (isOpen)
                {
                    name = "check_blue";
                }
            }
            else
            {
                name = "login_uncheck1";
                if (isOpen)
                {
                    name = "login_check1";
                }
            }
            // The name is placed into "icon/salespic/{0}.png". If no file is found, the old
            // picture stays on picPrint.
            path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", name));
            if (!string.IsNullOrEmpty(path))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = Image.FromFile(path);
            }
        }

        /// <summary>
        /// 加载支付方式
        /// </summary>
        private void ShowPayment()
        {
            // Starts from the enabled payment methods and drops a fixed set of pay codes plus
            // several configured in SysConfig, so none of them can be chosen for this purchase.
            lstPayment = PaymentBLL.GetInstance().GetModelListEnable().Where(p =>
                        !p.PayCode.Equals("SZ")
                     && !p.PayCode.Equals("SZHK")
                     && !p.PayCode.Equals("JF")
                     && !p.PayCode.Equals(SysConfig.YFKPayCode)
                     && !p.PayCode.Equals(SysConfig.ABYXFJPayCode)
                     && !p.PayCode.Equals(SysConfig.YGZXFJPayCode)
                     && !p.PayCode.Equals("ADMD")
                     && !p.PayCode.Equals(SysConfig.XFJPayCode)
                     && !p.PayCode.Equals(SysConfig.KLXFJPayCode)
                     && !p.PayCode.Equals(SysConfig.FBPOSPayCode)).ToList();


            // With fewer than five methods, every one gets its own button and the "other" button
            // and its F5 label are hidden. Otherwise btnOther joins `buttons`, so its highlight is
            // cleared along with the others. For example, 3 methods give F1–F3 and no "other"
            // button; 7 methods give F1–F4 plus "other", which lists all seven.
            if (lstPayment != null && lstPayment.Count < 5)
            {
                btnOther.Visible = false;
                this.lblF5.Visible = false;
            }
            else
            {
                buttons.Add(btnOther);
            }
            // Builds one TButton per method, in list order.
            for (int i = 0; lstPayment != null && i < lstPayment.Count; i++)
            {
                // At most four method buttons are created. They fill columns 0–3 of
                // tableLayoutPanel4, and column 4 holds btnOther from the designer.
                if (i >= 4)
                    break;
                var pay = lstPayment[i];
                // A null entry is skipped but its index is still used up, so that column and its
                // function key stay empty.
                if (pay == null)
                    continue;
                TButton btn = new TButton();
                buttons.Add(btn);
                // The button's Name holds the payment Id; btnPay_Click uses it to find the payment
                // again.
                btn.Name = pay.Id;
                btn.BackColor = System.Drawing.Color.White;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Click += new EventHandler(btnPay_Click);
                // Dock.Fill makes the table cell decide the real size, whatever Location and Size
                // say.
                btn.Location = new Point(4, 4);
                btn.Size = new Size(50, 44);
                btn.Dock = DockStyle.Fill;
                btn.UseVisualStyleBackColor = false;
                //添加F1显示文字
                if (i == 0)
                {
                    this.lblF1.Visible = true;
                    // TButton.KeyCode ties the button to the F-key; the matching F label above it
                    // is shown at the same time.
                    btn.KeyCode = Keys.F1;
                    btn.Text = pay.PayName + Environment.NewLine;
                }
                else if (i == 1)
                {
                    this.lblF2.Visible = true;
                    btn.KeyCode = Keys.F2;
                    btn.Text = pay.PayName + Environment.NewLine;
                }
                else if (i == 2)
                {
                    this.lblF3.Visible = true;
                    btn.KeyCode = Keys.F3;
                    btn.Text = pay.PayName + Environment.NewLine;
                }
                else if (i == 3)
                {
                    this.lblF4.Visible = true;
                    btn.KeyCode = Keys.F4;
                    btn.Text = pay.PayName + Environment.NewLine;
                }
                else if (i == 4)
                {
                    this.lblF5.Visible = true;
                    btn.KeyCode = Keys.F5;
                    btn.Text = pay.PayName + Environment.NewLine;
                }
                // Looks for a per-code image, for example "icon/PayPic/pay_XX.png" for code XX.
                // When found, the image replaces the text label.
                string payImgPath = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", pay.PayCode));
                if (!string.IsNullOrEmpty(payImgPath))
                {
                    btn.Text = string.Empty;
                    btn.BackgroundImage = Image.FromFile(payImgPath);
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    // TransparencyKey is the "not selected" back colour. btnPay_Click and
                    // btnOther_Click reset every button to it before highlighting one.
                    btn.BackColor = TransparencyKey;

                }
                else
                {
                    // With no per-code image, the method name is drawn in bold on a shared
                    // background image, if that image exists.
                    btn.Font = new Font("Microsoft JhengHei", 13, FontStyle.Bold, GraphicsUnit.Point, 134);
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.BackColor = TransparencyKey;
                    string path = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                    if (!string.IsNullOrEmpty(path))
                    {
                        btn.BackgroundImage = Image.FromFile(path);
                    }
                }
                //设置每行每列的值
                if (i <= 4)
                {
                    // Puts the button in column i of the single row.
                    this.tableLayoutPanel4.Controls.Add(btn, i, 0);
                }
                else
                {
                    this.tableLayoutPanel4.Controls.Add(btn, i - 5, 1);
                }
                // Clicking the first button in code selects it by default, so CurrentPayment is
                // set before the cashier touches anything.
                if (i == 0)
                {
                    btn.PerformClick();
                }
            }
        }

        /// <summary>
        /// Highlights the pressed method button and makes its payment the current one.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            // Clears the highlight on every button in the list, btnOther included when it was
            // added, so only one looks selected.
            foreach (var item in buttons)
            {
                item.BackColor = TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            if (btn != null && lstPayment != null)
            {
                // Finds the payment whose Id matches the button Name, ignoring case. If none
                // matches, CurrentPayment becomes null.
                CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
            }
        }

        /// <summary>
        /// 获取单选图片
        /// </summary>
        private void GetActImage()
        {
            // Loads the ticked and unticked row images for the current skin. A path that
            // GetFilePath leaves empty leaves that image property null, and rows then show no
            // picture.
            string uncheckedImg = "";
            string checkedImg = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                uncheckedImg = Utils.GetFilePath(@"icon/salespic/login_uncheck1_cizuan.png");
                checkedImg = Utils.GetFilePath(@"icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                uncheckedImg = Utils.GetFilePath(@"icon/salespic/uncheck_blue.png");
                checkedImg = Utils.GetFilePath(@"icon/salespic/check_blue.png");

            }
            else
            {
                uncheckedImg = Utils.GetFilePath(@"icon/salespic/login_uncheck1.png");
                checkedImg = Utils.GetFilePath(@"icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(checkedImg))
            {
                ChkImage = Image.FromFile(checkedImg);
            }
            if (!string.IsNullOrEmpty(uncheckedImg))
            {
                UnChkImage = Image.FromFile(uncheckedImg);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close button just closes the form; no purchase state is saved.
            this.Close();
        }

        private void FrmCustProducts_Load(object sender, EventArgs e)
        {
            // InitForm has to run before the query so the tick images and payment buttons exist.
            InitForm();
            // Page size 12 replaces the designer's 20, and the query always starts on page 1.
            pagerControl1.PageSize = 12;
            pagerControl1.PageIndex = 1;
            GetSelectCustProducts();
            // The pager handler is attached only after the first query, so each later page change
            // runs the query again.
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;

            // Wires the on-screen keyboard's three buttons to focus, clear and hide actions on the
            // keyword box.
            ucOtherAllkeyboard1.SetButtonFontSize(12);
            ucOtherAllkeyboard1.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherAllkeyboard1.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherAllkeyboard1.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without a DialogResult, so the caller gets the form's default result.
            this.Close();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // Re-runs the query with the pager's new PageIndex and the current keyword.
            GetSelectCustProducts();
        }

        /// <summary>
        /// 点击其他支付方式按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOther_Click(object sender, EventArgs e)
        {
            // Highlights "other" the same way btnPay_Click highlights a method button.
            foreach (var item in buttons)
            {
                item.BackColor = TransparencyKey;
            }
            TButton btn = (TButton)sender;
            btn.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            // FrmMorePay gets the full filtered list, including the methods that already have
            // buttons.
            using (FrmMorePay frm = new FrmMorePay(lstPayment))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // Only an OK result changes CurrentPayment. On any other result the earlier
                // payment stays current even though "other" is now highlighted.
                if (frm.DialogResult == DialogResult.OK)
                {
                    CurrentPayment = frm.SelectPayment;
                }
            }
        }

        /// <summary>
        /// 查询会员产品信息
        /// </summary>
        private void GetSelectCustProducts()
        {
            // Offline, a message is shown and the grid keeps whatever it showed before.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法查询到次卡信息", "提示");
                return;
            }
            // Without store info the query is skipped silently.
            if (SysConfig.GetInstance().G_StoreInfo == null || string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                return;
            }
            try
            {
                // The trimmed keyword is sent as is; an empty keyword is passed through unchanged.
                string strKeyword = txtKeyword.Text.Trim();
                dgvAct.AutoGenerateColumns = false;
                ResultModel<ResultComData> result = null;
                // Stays 1 unless the server returns a total, so the pager is drawn for one record
                // when the call fails.
                var recordCount = 1;
                List<CustProducts> lst = null;
                // The server call runs inside FrmWaiting. 30 is the limit given to the wait window
                // here, against 90 in ExecuteReChargePay. The lambda writes `result` for the code
                // after ShowDialog.
                EventHandler<EventArgs> doBegin = (object obj, EventArgs args) =>
                {
                    // Page size and page index are sent as strings, taken from the pager at the
                    // moment the call runs.
                    result = CustomerBLL.GetInstance().GetProductsQuery(strKeyword, StoreId, pagerControl1.PageSize.ToString(), pagerControl1.PageIndex.ToString());
                };
                FrmWaiting frm = new FrmWaiting(doBegin, 30, "正在查询次卡信息,请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // A non-empty Message from the wait window (an exception or timeout text) clears
                // the grid.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    dgvAct.DataSource = null;
                }
                //此处需要加以下四行代码，网好像弹出窗体时窗体并没有马上关闭，导致messageform的事件被阻塞
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(50);
                // A missing or failed result also clears the grid; the DataSource assignment below
                // then sets it again.
                if (result == null || !result.IsSuccess)
                {
                    dgvAct.DataSource = null;
                }

                // Rows are only read when the call succeeded and the returned code is "0".
                if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
                {
                    // `records` holds a JSON array of CustProducts, and JsonFile turns it into the
                    // list.
                    string data = result.Data.records;
                    JsonFile<List<CustProducts>> json = new JsonFile<List<CustProducts>>();
                    try
                    {
                        lst = json.GetInstanceByStr(data);
                    }
                    catch
                    {
                        throw;
                    }
                    if (lst != null && lst.Count > 0)
                    {
                        // Every row starts with the unticked image. The rows' `check` flags are
                        // whatever the JSON gave.
                        lst.ForEach(p => { p.actImage = UnChkImage; });
                    }
                }
                // The list is bound even when it is null, which leaves an empty grid. currentItem
                // and originalItem are not reset here, so they keep pointing at the rows chosen
                // before the reload.
                dgvAct.ClearSelection();
                dgvAct.DataSource = lst;
                // The total comes from the response whenever Data exists, even when the code was
                // not "0".
                if (result != null && result.Data != null)
                {
                    recordCount = result.Data.total;
                }
                // Redraws the page buttons for recordCount with the pager's current size. For
                // example, 30 products at 12 per page give 3 pages.
                pagerControl1.DrawControl(recordCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the purchase: checks, payment, local ledger row, remote buy, then handover and cash
        /// drawer. Enter on the form or in the grid, and the 'r' key in the grid, also lead here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Offline, the purchase is refused before anything is charged.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法购买会员产品", "会员产品购买");
                return;
            }
            // A row must be ticked. Clicking the ticked row again unticks it, so `check` decides
            // and not just currentItem being set.
            if (currentItem == null || !currentItem.check)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要购买的会员产品", "会员产品购买");
                return;
            }
            //提示是否确认购买产品
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认购买此产品吗？"), "会员产品") == System.Windows.Forms.DialogResult.Yes)
            {
                // Only filled by the online-pay dialog. Offline methods leave it empty, and it
                // becomes the ledger's transPayNo.
                var payTransId = string.Empty;
                // The amount charged is the product's price.
                decimal orderFee = currentItem.proAmt; //根据购买产品生成支付金额
                // The recharge-account method is matched to SysConfig.ADPayCode ignoring case. It
                // needs a member, enough balance, a confirmation and identity checks before any
                // money moves.
                if (string.Compare(CurrentPayment.PayCode, SysConfig.ADPayCode, true) == 0)
                {
                    if (CustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先选择会员.", "付款");
                        return;
                    }
                    // For example, a balance of 50 and a fee of 80 is refused here with both
                    // numbers shown.
                    if (CustMaster != null && CustMaster.ttlUseRecharge < orderFee)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("会员余额：[{0}],支付金额：[{1}]余额不足.", CustMaster.ttlUseRecharge, orderFee), "付款");
                        return;
                    }
                    string s = string.Format("会员余额：[{0}],本次支付金额：[{1}]", CustMaster.ttlUseRecharge, DataParse.GetDecimal(orderFee));
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前" + s + "\r\n确认是否支付？", "储值卡支付提示", null) == DialogResult.No)
                    {
                        return;
                    }
                    // A false result from VerifyIdentity (refused or cancelled) ends the purchase
                    // with nothing charged.
                    if (!VerifyIdentity())
                        return;
                }
                else
                {
                    // Online methods, apart from pay code "RB" and the listed configured codes,
                    // open FrmLinePay for the fee with a new GUID. Anything but OK aborts the
                    // purchase. On OK the returned transaction id is kept for the ledger.
                    if (CurrentPayment.IsOnlinePay && !CurrentPayment.PayCode.Equals("RB") && !CurrentPayment.PayCode.Equals(SysConfig.ADPayCode) && string.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
                    {
                        using (FrmLinePay frm = new FrmLinePay(CurrentPayment.PayCode, orderFee, Utils.GuidToStringID(), null, string.Empty, false))
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (frm.DialogResult != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                payTransId = frm.ReturnTransId;
                            }
                        }
                    }
                }
                // Fills the shared payment record. SalesId is set to the record's own Id, which is
                // crlmGuid.
                lstSalesPay.ChangeFlag = 0;
                lstSalesPay.SalesId = lstSalesPay.Id;
                lstSalesPay.PayCode = CurrentPayment.PayCode;
                lstSalesPay.SalesType = "CP";
                if (lstPayment != null)
                {
                    // Looks up PayId and PayName by pay code, ignoring case. A method picked in
                    // FrmMorePay is still found because it comes from the same list.
                    var pay = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, CurrentPayment.PayCode, true) == 0);
                    if (pay != null)
                    {
                        lstSalesPay.PayId = pay.Id;
                        lstSalesPay.PayName = pay.PayName;
                    }
                }
                lstSalesPay.POSId = POSId;
                lstSalesPay.StoreId = StoreId;
                lstSalesPay.StoreCode = StoreId;
                lstSalesPay.PayDate = Utils.CurrentDateToString;
                // Stored as a negative amount; for example, a price of 80 becomes -80. This signed
                // value is what ExecuteReChargePay charges, and the handover step later replaces
                // it with the positive price.
                lstSalesPay.PayAmt = -DataParse.GetDecimal(orderFee);
                lstSalesPay.CreatedBy = SysConfig.GetInstance().G_LoginStaff.CreatedBy;
                lstSalesPay.CreatedTime = SysConfig.CurrentDateTimeString;
                lstSalesPay.LineNo = 1;
                lstSalesPay.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                lstSalesPay.Remark = "";
                // Tests the literal "AD" with case, while the checks above used
                // SysConfig.ADPayCode ignoring case. Only this branch charges the balance before
                // the ledger is written.
                if (CurrentPayment.PayCode == "AD") //AD代表充值账户支付，使用特殊的接口
                {
                    ReturnType rt = ReturnType.Error;
                    // The charge comes first. The ledger row and remote buy only happen when it
                    // returns true, and PayTransId has then been set.
                    if (ExecuteReChargePay(lstSalesPay, ref rt))
                    {
                        // Builds the purchase ledger row from the member, the product, the
                        // payment, the cashier and the optional salesman. Its id is crlmGuid, and
                        // docStatus "0" is the value saved before the remote buy.
                        CustProductsLedger custProLedger = new CustProductsLedger();
                        custProLedger.id = crlmGuid;
                        custProLedger.storeId = StoreId;
                        custProLedger.custId = CustMaster.id;
                        custProLedger.custCode = CustMaster.custCode;
                        custProLedger.custName = CustMaster.custName;
                        custProLedger.orgStartDate = CustMaster.memberStartDate;
                        custProLedger.orgEndDate = CustMaster.memberEndDate;
                        custProLedger.proId = currentItem.id;
                        custProLedger.proCode = currentItem.proCode;
                        custProLedger.proName = currentItem.proName;
                        custProLedger.proDays = currentItem.proDays;
                        custProLedger.payAmt = currentItem.proAmt;
                        // Uses the local date in yyyy-MM-dd form, while createdTime uses
                        // SysConfig.CurrentDateTimeString.
                        custProLedger.transDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                        custProLedger.payId = CurrentPayment.Id;
                        custProLedger.payCode = CurrentPayment.PayCode;
                        custProLedger.payName = CurrentPayment.PayName;
                        // Takes the transaction number the recharge call or OrderSheetQuery stored
                        // in lstSalesPay.
                        custProLedger.transPayNo = lstSalesPay.PayTransId;
                        custProLedger.transNo = lstSalesPay.SalesNo;
                        custProLedger.handoverId = SysConfig.GetInstance().HandoverHId;
                        custProLedger.cashierId = StaffId;
                        custProLedger.cashierName = StaffName;
                        custProLedger.cashierCode = StaffCode;
                        custProLedger.posId = POSId;
                        custProLedger.purChannel = "POS";
                        custProLedger.docStatus = "0";
                        custProLedger.remark = txtRemark.Text;
                        custProLedger.createdTime = SysConfig.CurrentDateTimeString;
                        custProLedger.createdBy = StaffId;
                        // The salesman fields are only filled after one was chosen with F7 or the
                        // link.
                        if (CurrentstaffMan != null)
                        {
                            custProLedger.salesmanId = CurrentstaffMan.Id;
                            custProLedger.salesmanCode = CurrentstaffMan.StaffCode;
                            custProLedger.salesmanName = CurrentstaffMan.StaffName;
                        }
                        // The row is saved locally before the remote buy. Every early return below
                        // leaves it in its first status.
                        if (CustBLL.GetInstance().AddCustProductsLedger(custProLedger))
                        {
                            ResultModel<CustReturnData> rm = null;
                            EventHandler<EventArgs> doBegin = (object obj, EventArgs args) =>
                            {
                                // The remote buy runs inside FrmWaiting and sends the whole ledger
                                // row.
                                rm = CustomerBLL.GetInstance().DoCustProductsBuy(custProLedger);
                            };
                            FrmWaiting frm = new FrmWaiting(doBegin, 30, "正在飞速购买中,请稍后...", false, true);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            // A wait-window message (exception or timeout) is logged and shown,
                            // and the purchase stops with the balance already charged.
                            if (!string.IsNullOrEmpty(frm.Message))
                            {
                                Log.SaveLogByBusiness(frm.Message);
                                DrasaRiaMessageBox.ShowMsg(frm.Message);
                                frm.Dispose();
                                frm = null;
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                return;
                            }
                            //此处需要加以下四行代码，网好像弹出窗体时窗体并没有马上关闭，导致messageform的事件被阻塞
                            frm.Dispose();
                            frm = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            System.Threading.Thread.Sleep(50);
                            // A failed call or a null Data both show rm.ErrorMessage and stop.
                            if (!rm.IsSuccess)
                            {
                                Log.SaveLogByBusiness(rm.ErrorMessage);
                                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                                return;
                            }
                            if (rm.Data == null)
                            {
                                Log.SaveLogByBusiness(rm.ErrorMessage);
                                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                                return;
                            }
                            // Only code "0" counts as bought. Any other code shows the server's
                            // msg.
                            if (rm.Data.code.Equals("0"))
                            {
                                // Marks the local row after a remote success. If this returns
                                // false, no message appears and the form stays open.
                                if (CustBLL.GetInstance().UpdateCustProductsLedger(custProLedger.id))
                                {
                                    //交班记录
                                    if (CommonParam.GetInstance().NeedHandover)
                                    {
                                        List<DBSQLCommand> cmdlist = new List<DBSQLCommand>();
                                        // The handover detail uses the positive price and the
                                        // current staff id instead of the signed amount the charge
                                        // used.
                                        lstSalesPay.PayAmt = custProLedger.payAmt;
                                        lstSalesPay.CreatedBy = StaffId;
                                        List<SalesPayMaster> lstSalesPayMaster = new List<SalesPayMaster>() { lstSalesPay };
                                        // SaveHandoverDetail only adds commands to cmdlist. They
                                        // run in a single transaction below, and the result is
                                        // only logged.
                                        SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, cmdlist, lstSalesPayMaster, lstSalesPay.PayAmt);
                                        if (cmdlist != null && cmdlist.Count > 0)
                                        {
                                            bool result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdlist);
                                            Log.SaveLogByBusiness(string.Format("会员购买产品{0},金额{1},写入交班明细{2}", lstSalesPay.SalesNo, lstSalesPay.PayAmt, result));
                                        }
                                    }
                                    DrasaRiaMessageBox.ShowMsg("购买会员产品成功！", "提示");
                                    //按支付方式及钱箱配置打开钱箱
                                    if (CurrentPayment.PayCode.Equals("RB") && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                                    {
                                        using (PrintDocument print = new PrintDocument())
                                        {
                                            string printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                                            print.PrinterSettings.PrinterName = string.IsNullOrEmpty(printName) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printName;
                                            if (print.PrinterSettings.IsValid)
                                            {
                                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                                PrinterCmd.SendCmd(print.PrinterSettings.PrinterName, CMDTYPE.OpenCash);
                                            }
                                        }
                                    }

                                    if (isprintRecharge)
                                    {
                                        using (FrmCommonPrint fm = new FrmCommonPrint(custProLedger))
                                        {
                                        }
                                        // Setting DialogResult on a modal form closes it. Both
                                        // paths end with OK, so the caller sees success whether or
                                        // not printing was on.
                                        DialogResult = DialogResult.OK;
                                    }
                                    DialogResult = DialogResult.OK;//关闭窗口
                                    return;
                                }
                            }
                            else
                            {
                                Log.SaveLogByBusiness(rm.Data.msg);
                                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                                return;
                            }
                        }
                        else
                        {
                            // The balance was charged but the local ledger save failed. The
                            // message gives card, amount and transaction number, and the form
                            // stays open.
                            string ledgerMsg = string.Format("会员卡：{0}，付款{1}元成功，但本地购买记录保存失败，流水号：{2}", CustMaster.custCode, currentItem.proAmt, lstSalesPay.PayTransId);
                            Log.SaveLogByBusiness(ledgerMsg);
                            DrasaRiaMessageBox.ShowMsg(ledgerMsg, "提示");
                        }
                    }
                }
                else
                {
                    // Builds the same ledger row as the recharge branch. Here transPayNo is the id
                    // from FrmLinePay, which is empty for methods that need no online dialog.
                    CustProductsLedger custProLedger = new CustProductsLedger();
                    custProLedger.id = crlmGuid;
                    custProLedger.storeId = StoreId;
                    custProLedger.custId = CustMaster.id;
                    custProLedger.custCode = CustMaster.custCode;
                    custProLedger.custName = CustMaster.custName;
                    custProLedger.orgStartDate = CustMaster.memberStartDate;
                    custProLedger.orgEndDate = CustMaster.memberEndDate;
                    custProLedger.proId = currentItem.id;
                    custProLedger.proCode = currentItem.proCode;
                    custProLedger.proName = currentItem.proName;
                    custProLedger.proDays = currentItem.proDays;
                    custProLedger.payAmt = currentItem.proAmt;
                    custProLedger.transDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                    custProLedger.payId = CurrentPayment.Id;
                    custProLedger.payCode = CurrentPayment.PayCode;
                    custProLedger.payName = CurrentPayment.PayName;
                    custProLedger.transPayNo = payTransId;
                    custProLedger.transNo = lstSalesPay.SalesNo;
                    custProLedger.handoverId = SysConfig.GetInstance().HandoverHId;
                    custProLedger.cashierId = StaffId;
                    custProLedger.cashierName = StaffName;
                    custProLedger.cashierCode = StaffCode;
                    custProLedger.posId = POSId;
                    custProLedger.purChannel = "POS";
                    custProLedger.docStatus = "0";
                    custProLedger.remark = txtRemark.Text;
                    custProLedger.createdTime = SysConfig.CurrentDateTimeString;
                    custProLedger.createdBy = StaffId;
                    if (CurrentstaffMan != null)
                    {
                        custProLedger.salesmanId = CurrentstaffMan.Id;
                        custProLedger.salesmanCode = CurrentstaffMan.StaffCode;
                        custProLedger.salesmanName = CurrentstaffMan.StaffName;
                    }
                    // Same order as the recharge branch: save locally, buy remotely, then mark the
                    // row. The payment for this branch happened earlier, in FrmLinePay, or not in
                    // this form at all.
                    if (CustBLL.GetInstance().AddCustProductsLedger(custProLedger))
                    {
                        ResultModel<CustReturnData> rm = null;
                        EventHandler<EventArgs> doBegin = (object obj, EventArgs args) =>
                        {
                            rm = CustomerBLL.GetInstance().DoCustProductsBuy(custProLedger);
                        };
                        FrmWaiting frm = new FrmWaiting(doBegin, 30, "正在飞速购买中,请稍后...", false, true);
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog(this);
                        // A wait-window message is logged, shown and ends the purchase; the local
                        // row keeps its first status.
                        if (!string.IsNullOrEmpty(frm.Message))
                        {
                            Log.SaveLogByBusiness(frm.Message);
                            DrasaRiaMessageBox.ShowMsg(frm.Message);
                            frm.Dispose();
                            frm = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            return;
                        }
                        //此处需要加以下四行代码，网好像弹出窗体时窗体并没有马上关闭，导致messageform的事件被阻塞
                        frm.Dispose();
                        frm = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(50);
                        if (!rm.IsSuccess)
                        {
                            Log.SaveLogByBusiness(rm.ErrorMessage);
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                            return;
                        }
                        if (rm.Data == null)
                        {
                            Log.SaveLogByBusiness(rm.ErrorMessage);
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                            return;
                        }
                        // Success mirrors the recharge branch: mark the row, write handover
                        // detail, open the drawer, close with OK.
                        if (rm.Data.code.Equals("0"))
                        {
                            if (CustBLL.GetInstance().UpdateCustProductsLedger(custProLedger.id))
                            {
                                //交班记录
                                if (CommonParam.GetInstance().NeedHandover)
                                {
                                    List<DBSQLCommand> cmdlist = new List<DBSQLCommand>();
                                    lstSalesPay.PayAmt = custProLedger.payAmt;
                                    lstSalesPay.CreatedBy = StaffId;
                                    List<SalesPayMaster> lstSalesPayMaster = new List<SalesPayMaster>() { lstSalesPay };
                                    SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, cmdlist, lstSalesPayMaster, lstSalesPay.PayAmt);
                                    if (cmdlist != null && cmdlist.Count > 0)
                                    {
                                        bool result = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdlist);
                                        Log.SaveLogByBusiness(string.Format("会员购买产品{0},金额{1},写入交班明细{2}", lstSalesPay.SalesNo, lstSalesPay.PayAmt, result));
                                    }
                                }
                                DrasaRiaMessageBox.ShowMsg("购买会员产品成功！", "提示");
                                //按支付方式及钱箱配置打开钱箱
                                if (CurrentPayment.PayCode.Equals("RB") && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                                {
                                    using (PrintDocument print = new PrintDocument())
                                    {
                                        string printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                                        print.PrinterSettings.PrinterName = string.IsNullOrEmpty(printName) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printName;
                                        if (print.PrinterSettings.IsValid)
                                        {
                                            PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                            PrinterCmd.SendCmd(print.PrinterSettings.PrinterName, CMDTYPE.OpenCash);
                                        }
                                    }
                                }
                                if (isprintRecharge)
                                {
                                    using (FrmCommonPrint fm = new FrmCommonPrint(custProLedger))
                                    {
                                    }
                                    DialogResult = DialogResult.OK;
                                }
                                DialogResult = DialogResult.OK;//关闭窗口
                                return;
                            }
                        }
                        else
                        {
                            // A non-"0" code shows the server's msg. Unlike the recharge branch,
                            // this path falls out of the method without an explicit return.
                            Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 勾上某个单选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) or on an empty grid are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && dgvAct.DataSource != null && dgvAct.Rows.Count > 0)
            {
                // The cast only works while the grid is bound to the List<CustProducts> from
                // GetSelectCustProducts.
                List<CustProducts> lst = dgvAct.DataSource as List<CustProducts>;
                if (lst != null && lst.Count > 0)
                {
                    // The row index is used as the list index, so rows must stay in list order.
                    currentItem = lst[e.RowIndex];
                    // When a different row is clicked, the previous choice is unticked and given
                    // the unticked image, so only one product is ticked at a time.
                    if (originalItem != null && !originalItem.id.Equals(currentItem.id))
                    {
                        //先取消之前选中的条数
                        originalItem.check = originalItem.check && false;
                        originalItem.actImage = originalItem.check ? ChkImage : UnChkImage;
                        dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.White;
                    }
                    // Toggles the clicked row. For example: click A and A is ticked; click B and A
                    // is unticked while B is ticked; click B again and nothing is ticked, so
                    // btnOK_Click refuses.
                    currentItem.check = !currentItem.check;
                    currentItem.actImage = currentItem.check ? ChkImage : UnChkImage;
                    //除去选中的其他取消
                    lst.FindAll(p => !p.check.Equals(currentItem.check)).ForEach(c => { c.actImage = UnChkImage; });
                    // Refresh redraws the image column, since the images were changed on the bound
                    // objects and not on the cells.
                    dgvAct.Refresh();
                    dgvAct.BeginEdit(true);
                    // Remembered so the next click on another row can untick this one.
                    originalItem = currentItem;
                    // The chosen row is highlighted in the same orange as the designer's selection
                    // colour.
                    dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
                }
            }
        }

        /// <summary>
        /// 查询消费会员产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Uses the pager's current page, which may not be page 1.
            GetSelectCustProducts();
        }

        /// <summary>
        /// 密码验证
        /// </summary>
        /// <returns></returns>
        private bool VerifyIdentity()
        {
            // When IsVerifyCustCustomer is false, CustPwdValid decides: "2" lets the purchase
            // through and logs it, "0" refuses it, and any other value also returns true at the
            // end. Otherwise the member must pass FrmVerifyCustomer.
            if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(CustMaster))
            {
                string custPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;//0:必须校验 1：关闭校验 2：若无密码则关闭校验
                if (custPwdValid == "2")
                {
                    string custName = CustMaster.custName + "(" + CustMaster.custCode + ")";
                    Log.SaveLogByBusiness("会员:" + custName + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    return true;
                }
                else if (custPwdValid == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return false;
                }
            }
            else
            {
                // Anything but OK from the password dialog refuses the purchase.
                Form f = new FrmVerifyCustomer(CustMaster.password, CustMaster.custName, CustMaster);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();
                if (f.DialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 开启或关闭是否打印储值小票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPrint_Click(object sender, EventArgs e)
        {
            // The picture and its label both toggle the print setting.
            SetPrintShortcut();
        }

        /// <summary>
        /// 开启或关闭是否打印储值小票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        private void FrmCustProducts_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 toggles printing and F7 picks a salesman. Enter calls btnOK_Click directly, and
            // Escape closes the form.
            if (e.KeyCode == Keys.F6)
            {
                SetPrintShortcut();
                return;
            }
            if (e.KeyCode == Keys.F7)
            {
                SetCsmShortcut();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
        }

        /// <summary>
        /// 设置打印储值小票快捷
        /// </summary>
        private void SetPrintShortcut()
        {
            // Flips the flag and writes "true" or "false" to the INI. SetIsPrintRechargePic then
            // reads it back, so the saved value sets both the flag and the picture.
            isprintRecharge = !isprintRecharge;
            string isOpen = isprintRecharge ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SalesToPaPer, isOpen);
            SetIsPrintRechargePic();
        }

        private void lklblSalesman_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same as pressing F7.
            SetCsmShortcut();
        }

        /// <summary>
        /// 会员购买产品记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkllblTimesBuyLedger_Click(object sender, EventArgs e)
        {
            // Opens this member's product purchase ledger as a modal window; nothing on this form
            // changes afterward.
            Form f = new FrmCustProductsLedger(CustMaster);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();
        }

        private void dgvAct_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grid triggers the confirm button, the same as Enter on the form.
            if (e.KeyCode == Keys.Enter)
            {
                btnOK.PerformClick();
            }
        }

        private void dgvAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The lowercase 'r' key in the grid also triggers the confirm button.
            if (e.KeyChar == 'r')
            {
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// 设置导购员快捷
        /// </summary>
        private void SetCsmShortcut()
        {
            // OK stores the chosen staff id, name and code for the ledger row. No clears the
            // salesman and puts back the default link text. Any other result keeps the earlier
            // choice.
            using (FrmSelectSalesman frm = new FrmSelectSalesman())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    lklblSalesman.Tag = frm.ReturnStaffId;
                    lklblSalesman.Text = frm.ReturnStaffName;
                    CurrentstaffMan = new StaffMaster();
                    CurrentstaffMan.Id = frm.ReturnStaffId;
                    CurrentstaffMan.StaffName = frm.ReturnStaffName;
                    CurrentstaffMan.StaffCode = frm.ReturnStaffCode;
                }
                else if (frm.DialogResult == DialogResult.No)
                {
                    lklblSalesman.Tag = "";
                    lklblSalesman.Text = "点击选择(F7)";
                    CurrentstaffMan = null;
                }
            }
        }

        /// <summary>
        /// Takes the fee from the member's balance through PosCustSalesRecharge and returns true
        /// only on a confirmed success. It records the transaction number in salesPay.PayTransId
        /// and returns the outcome kind through rt.
        /// </summary>
        private bool ExecuteReChargePay(SalesPayMaster salesPay, ref ReturnType rt)
        {
            // The result starts as whatever the caller passed in (Error from btnOK_Click), so any
            // path below that does not set it ends as Error.
            ReturnType resultType = rt;
            CustRechargeLedgerMaster queryCrl = new CustRechargeLedgerMaster();
            // The balance before payment. The recharge call overwrites it through its out
            // parameter, and OrderSheetQuery uses it to set the member's balance.
            decimal currentRecharge = CustMaster.ttlUseRecharge;
            var reChargeMaster = new CustRechargeLedgerMaster()
            {
                handoverId = SysConfig.GetInstance().HandoverHId,
                remark = string.Format("会员卡：{0}，付款{1}元", CustMaster.custCode, salesPay.PayAmt)
            };
            ResultModel<CustResultJosnToData> rm = null;
            string strMsg = "";
            // Login is checked before the wait window. On failure a message is shown, using a
            // default text when VerifyLogin gives none, and the method returns Error without
            // charging.
            if (!VerifyLogin(ref strMsg))
            {
                strMsg = string.IsNullOrEmpty(strMsg) ? "云端修改过商户密码或者网络异常导致支付失败,\r\n请重试或者重启软件后再试" : strMsg;
                DrasaRiaMessageBox.ShowMsg(strMsg);
                resultType = ReturnType.Error;
                rt = resultType;
                return false;
            }
            // Runs inside FrmWaiting with a limit of 90, against 30 for the queries. Any
            // OrderSheetQuery polling below also runs inside this window.
            EventHandler<EventArgs> doBegin = (object obj, EventArgs args) =>
            {
                // Sends the signed amount and crlmGuid as both ids, so a repeat from this form
                // instance reuses the same ids.
                rm = CustomerBLL.GetInstance().PosCustSalesRecharge(CustMaster, salesPay.PayAmt, 0, out currentRecharge,
                    crlmGuid, POSId, CurrentPayment.Id, crlmGuid, reChargeMaster, StoreId, CurrentPayment.PayName, null);
                // On a transport failure the balance goes back to its value before payment. A
                // message containing "返回错误" renews the token and yields Default, while other
                // messages yield Error with the reason.
                if (!rm.IsSuccess)
                {
                    CustMaster.ttlRecharge = currentRecharge;
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        if (rm.ErrorMessage.Contains("返回错误"))
                        {
                            HttpPostBLL.GetTokenByUser();
                            strMsg = "云端修改过商户密码或者网络异常导致支付失败,\r\n请重试或者重启软件后再试";
                            Log.SaveLogByBusiness(rm.ErrorMessage);
                            resultType = ReturnType.Default;
                        }
                        else
                        {
                            resultType = ReturnType.Error;
                            strMsg = string.Format("会员卡：{0}，付款{1}元失败，原因：{2}", CustMaster.custCode, salesPay.PayAmt, rm.ErrorMessage);
                        }
                    }
                    else
                    {
                        resultType = ReturnType.Error;
                        strMsg = string.Format("会员卡：{0}，付款{1}元失败，原因：{2}", CustMaster.custCode, salesPay.PayAmt, rm.ErrorMessage);
                    }
                }
                else
                {
                    // Code "0" with data is a success: the balance comes from the response and the
                    // recharge number becomes PayTransId.
                    if (rm.Data.code.Equals("0"))
                    {
                        if (rm.Data.data != null)
                        {
                            strMsg = string.Format("会员卡：{0}，付款{1}元成功", CustMaster.custCode, salesPay.PayAmt);
                            Log.SaveLogByBusiness(string.Format("会员卡：{0} 付款前总金额{1}，付款{2}元，接口返回流水号：{3} 剩余金额：{4}", CustMaster.custCode, currentRecharge, salesPay.PayAmt, rm.Data.data.rechargeNo, rm.Data.data.ttlUseRecharge));
                            CustMaster.ttlRecharge = rm.Data.data.ttlUseRecharge;
                            salesPay.PayTransId = rm.Data.data.rechargeNo;
                            resultType = ReturnType.Success;
                        }
                        else if (rm.Data.msg.Contains("重复充/扣费操作"))
                        {
                            strMsg = rm.Data.msg;
                            OrderSheetQuery(salesPay, ref resultType, ref queryCrl, currentRecharge, ref strMsg);
                        }
                    }
                    else
                    {
                        // Any other code is settled by querying the ledger. The server's msg then
                        // replaces the query's message when it is not empty.
                        OrderSheetQuery(salesPay, ref resultType, ref queryCrl, currentRecharge, ref strMsg);
                        strMsg = (!string.IsNullOrEmpty(rm.Data.msg) && rm.Data.msg != "") ? rm.Data.msg : strMsg;
                    }
                }
            };
            FrmWaiting frm = new FrmWaiting(doBegin, 90, "正在飞速付款中,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty wait-window message wins over strMsg. If it contains "超时" the result
            // becomes TimeOut.
            string message = frm.Message;
            if (!string.IsNullOrEmpty(message))
            {
                if (message.Contains("超时"))
                {
                    resultType = ReturnType.TimeOut;
                }
                strMsg = message;
            }
            //此处需要加以下四行代码，网好像弹出窗体时窗体并没有马上关闭，导致messageform的事件被阻塞
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            // Whatever message was reached is always logged, even on success.
            Log.SaveLogByBusiness(strMsg);
            rt = resultType;
            // Default, Error and TimeOut show strMsg and return false; Success returns true
            // without a message.
            switch (rt)
            {
                case ReturnType.Default:
                case ReturnType.Error:
                case ReturnType.TimeOut:
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    return false;
                case ReturnType.Success:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 绘制窗体边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustProducts_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel #bbbbbb line on all four sides, since the form has no border
                // of its own.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 点击键盘输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // Toggles the on-screen keyboard over the grid; it starts hidden.
            if (ucOtherAllkeyboard1.Visible == true)
            {
                ucOtherAllkeyboard1.Visible = false;
            }
            else
            {
                ucOtherAllkeyboard1.Visible = true;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="salesPay"></param>
        /// <param name="resultType"></param>
        /// <param name="queryCrl"></param>
        /// <param name="currentRecharge"></param>
        /// <param name="strMsg"></param>
        private void OrderSheetQuery(SalesPayMaster salesPay, ref ReturnType resultType, ref CustRechargeLedgerMaster queryCrl, decimal currentRecharge, ref string strMsg)
        {
            // Looks up the recharge ledger by StoreId and crlmGuid until it gets a definite
            // answer. It sets resultType, the member's balance and PayTransId, then replaces
            // strMsg with its own message.
            var res = new ResultModel<CustReturnData>();
            var strMsgisnull = true;
            string resultMsg = "";
            // The start time limits how long the "99999" retry can keep polling.
            DateTime queryStart = DateTime.Now;
            while (strMsgisnull)
            {
                // queryCrl is filled by reference with the record found; it is null when the
                // server has no record for this id.
                res = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, crlmGuid, ref queryCrl);
                if (res.IsSuccess)
                {
                    // Code "0" is a definite answer: a record means the earlier charge succeeded,
                    // and no record means it did not.
                    if (res.Data.code.Equals("0"))
                    {
                        strMsgisnull = false;//是否再次查询，true继续查询
                        if (null != queryCrl)
                        {
                            resultType = ReturnType.Success;
                            CustMaster.ttlRecharge = currentRecharge - salesPay.PayAmt;
                            // The found record's recharge number becomes the transaction number
                            // for the ledger row.
                            salesPay.PayTransId = queryCrl.rechargeNo;
                            resultMsg = string.Format("会员卡：{0}，付款{1}元成功", CustMaster.custCode, salesPay.PayAmt);
                            break;
                        }
                        else
                        {
                            // No record means nothing was charged, so the balance goes back to its
                            // value before payment.
                            resultType = ReturnType.Error;
                            CustMaster.ttlRecharge = currentRecharge;
                            resultMsg = string.Format("会员卡：{0}，付款{1}元失败 ", CustMaster.custCode, salesPay.PayAmt);
                            break;
                        }
                    }
                    else
                    {
                        if (res.Data.code.Equals("1"))
                        {
                            // errorCode "99999" sends the loop round for another query after 3
                            // seconds and marks the result TimeOut until a later pass decides, for
                            // up to 90 seconds (the wait window's limit); any other code "1" ends
                            // as Error.
                            if (res.Data.errorCode.Equals("99999"))
                            {
                                CustMaster.ttlRecharge = currentRecharge;
                                resultMsg = "";
                                // The caller's strMsg is appended to the format string itself,
                                // after the card and amount placeholders.
                                resultMsg = string.Format("会员卡：{0}，付款{1}元失败 " + strMsg, CustMaster.custCode, salesPay.PayAmt);
                                resultType = ReturnType.TimeOut;
                                if ((DateTime.Now - queryStart).TotalSeconds < 90)
                                {
                                    // Sleeps on the thread running the wait window's work, so each
                                    // retry pauses the query for 3 seconds.
                                    System.Threading.Thread.Sleep(3000);
                                    continue;
                                }
                                break;
                            }
                            else
                            {
                                // Code "1" with any other errorCode, any code other than "0" or
                                // "1", and a failed call each end as Error with the balance put
                                // back.
                                resultType = ReturnType.Error;
                                CustMaster.ttlRecharge = currentRecharge;
                                resultMsg = string.Format("会员卡：{0}，付款{1}元失败 ", CustMaster.custCode, salesPay.PayAmt);
                                break;
                            }
                        }
                        else
                        {
                            resultType = ReturnType.Error;
                            CustMaster.ttlRecharge = currentRecharge;
                            resultMsg = string.Format("会员卡：{0}，付款{1}元失败 ", CustMaster.custCode, salesPay.PayAmt);
                            break;
                        }
                    }
                }
                else
                {
                    resultType = ReturnType.Error;
                    CustMaster.ttlRecharge = currentRecharge;
                    resultMsg = string.Format("会员卡：{0}，付款{1}元失败 ", CustMaster.custCode, salesPay.PayAmt);
                    break;
                }
            }
            // The caller's message is always replaced. In the non-"0" case ExecuteReChargePay may
            // replace it again with the server's msg.
            strMsg = resultMsg;
        }

        private void Keyboardother_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Returns focus to the keyword box so the on-screen keys type into it.
            txtKeyword.Focus();
        }

        private void Keyboardclear_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Empties the keyword; the grid keeps its rows until the next search.
            txtKeyword.Text = string.Empty;
            txtKeyword.Focus();
        }

        private void Keyboardputaway_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // The keyboard's hide button only hides the control; no search is run.
            CloseKeyboard();
        }

        //隐藏键盘
        private void CloseKeyboard()
        {
            ucOtherAllkeyboard1.Visible = false;
        }
    }
}
