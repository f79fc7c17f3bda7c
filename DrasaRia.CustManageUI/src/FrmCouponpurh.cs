/*
 * Runs a point-of-sale form where a member buys coupons or gift packages and picks a payment
 * method. The constructor styles the coupon grid, creates two fresh IDs and wires the on-screen
 * keypad to the member box. On Load, ShowPayment builds up to four payment buttons from the
 * enabled payment methods (minus an excluded set) and clicks the first one, so CurrentPayment
 * starts filled. QueryGiftPackage then fills LstPackage from the remote service when a member is
 * selected and the store's cloud flag is on. On Shown, InitForm styles the controls and
 * LoadGiftTicketType swaps in the single-coupon layout or the gift-package layout, based on the
 * TicketType setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu;
using DrasaRia.Pay.CommBLL;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Image = System.Drawing.Image;
using DrasaRia.TLog;
using System.Data.SQLite;
using DrasaRia.ResultModel;
using DrasaRia.CommonTool;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCouponpurh : BaseForm
    {
        public FrmCouponpurh()
        {
            InitializeComponent();

            // Focuses the coupon search box, so a scanner or keyboard can type there as soon as
            // the form opens.
            ActiveControl = txtSearch;
            // Stops the grid from adding a column for every property of a bound source, so only
            // the designer-defined columns appear.
            dgvAct.AutoGenerateColumns = false;
            panel1.BackColor = GetColor();
            // One style object is shared by every column header, so each header gets black text.
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.ForeColor = Color.Black;
            foreach (DataGridViewColumn col in dgvAct.Columns)
            {
                col.HeaderCell.Style = dataGridViewCellStyle;
            }
            // Turns off theme drawing for the headers, so the header styles set above are used
            // instead of the system look.
            dgvAct.EnableHeadersVisualStyles = false;
            // Gives even and odd rows different light backgrounds, so long coupon lists are easier
            // to read.
            dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            // Each new form instance gets its own pair of generated IDs, exposed through public
            // properties.
            CpGuid = DrasaRia.Common.Utils.GuidToStringID();
            GpGuid = DrasaRia.Common.Utils.GuidToStringID();
            // Any keypad key returns focus to the member box. The keypad's OK key clears the box
            // and then refocuses it.
            ucNumKeyOther1.KeyBoard += new DrasaRia.MainMenu.UcNumKeyOther.KeyBoardEventHandler(BoardClick);
            ucNumKeyOther1.KeyBoardOk += new DrasaRia.MainMenu.UcNumKeyOther.KeyBoardEventHandler(BoardOkClick);
            TextBoxTool.SetWatermark(TxtCust, "输入会员卡号/电话");
            // Balloon tooltip on the tip icon, telling the user that the Delete key removes the
            // selected member.
            ToolTip toolTip = new ToolTip()
            {
                IsBalloon = true
            };
            toolTip.SetToolTip(PicTip, "Delete键删除会员"); 
        }

        public DrasaRia.CustManage.Entity.CustMaster SelectCustomer { get; set; }

        #region 基本事件
        /// <summary>
        /// Payment buttons are built first, so a default payment is already selected before the
        /// member and gift-package data load. Border gets a new business order object each time the
        /// form loads.
        /// </summary>
        private void FrmCouponpurhLoad(object sender, EventArgs e)
        {
            ShowPayment();

            ShowCustomer();
            QueryGiftPackage();

            Border = new TBLog.BusinessOrder();
        }

        private void ShowPayment()
        {
            #region 取得支付方式
            // Keeps only enabled payment methods, minus a fixed list of codes and the codes read
            // from SysConfig; those methods never become buttons on this form.
            lstPayment = PaymentBLL.GetInstance().GetModelListEnable().FindAll(p => !p.PayCode.Equals("AD") && 
                !p.PayCode.Equals("SZ") && !p.PayCode.Equals("YHJ") &&
                !p.PayCode.Equals("GWK")
                && !p.PayCode.Equals("SZHK") && !p.PayCode.Equals(SysConfig.YFKPayCode) && !p.PayCode.Equals(SysConfig.ABYXFJPayCode)
                && !p.PayCode.Equals(SysConfig.ADMDPayCode) && !p.PayCode.Equals(SysConfig.YGZXFJPayCode) 
                && !p.PayCode.Equals(SysConfig.XFJPayCode) && !p.PayCode.Equals(SysConfig.KLXFJPayCode)&&
                !p.PayCode.Equals(SysConfig.ABHYPayCode) && !p.PayCode.Equals(SysConfig.FBPOSPayCode));
       
            // With fewer than five eligible methods, the Other button and its F5 label are hidden.
            // Otherwise btnOther joins the buttons list, so btnPay_Click resets its highlight
            // together with the payment buttons.
            if (lstPayment != null && lstPayment.Count < 5)
            {
                btnOther.Visible = false;
                lblF5.Visible = false;
            }
            else
            {
                lblF5.Visible = true;
                buttons.Add(btnOther);
            }
            // Builds at most four buttons (i from 0 to 3), however many methods remain. For
            // example, with 7 methods only the first 4 get buttons.
            for (int i = 0; lstPayment != null && i < lstPayment.Count && i < 4; i++)
            {
                var payment = lstPayment[i];

                if (payment != null)
                {
                    TButton btnPayment = new TButton();
                    buttons.Add(btnPayment);
                    // The button's Name holds the payment Id; btnPay_Click later matches it back
                    // to the PaymentMaster.
                    btnPayment.Name = payment.Id;
                    btnPayment.BackColor = Color.White;
                    btnPayment.FlatStyle = FlatStyle.Flat;
                    btnPayment.Click += new System.EventHandler(this.btnPay_Click);
                    btnPayment.Location = new System.Drawing.Point(4, 4);
                    btnPayment.Size = new System.Drawing.Size(50, 44);
                    btnPayment.Dock = DockStyle.Fill;
                    btnPayment.UseVisualStyleBackColor = false;
                    // Index 0 to 3 maps to hotkeys F1 to F4, shows the matching F-key label and
                    // sets the payment name as the button text.
                    if (i == 0)
                    {
                        lblF1.Visible = true;
                        btnPayment.KeyCode = Keys.F1;
                        btnPayment.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        lblF2.Visible = true;
                        btnPayment.KeyCode = Keys.F2;
                        btnPayment.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        lblF3.Visible = true;
                        btnPayment.KeyCode = Keys.F3;
                        btnPayment.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        lblF4.Visible = true;
                        btnPayment.KeyCode = Keys.F4;
                        btnPayment.Text = payment.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        lblF5.Visible = true;
                        btnPayment.KeyCode = Keys.F5;
                        btnPayment.Text = payment.PayName + Environment.NewLine;
                    }

                    // Looks for an icon per pay code, e.g. icon/PayPic/pay_XX.png for code XX. If
                    // the icon is found, the text is cleared and the icon fills the button. If
                    // not, the name is drawn in bold over the shared payType_bg image, when that
                    // image exists.
                    string imagePath = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", payment.PayCode));
                    if (!string.IsNullOrEmpty(imagePath))
                    {
                        btnPayment.Text = string.Empty;
                        btnPayment.BackgroundImage = Image.FromFile(imagePath);
                        btnPayment.FlatAppearance.BorderSize = 0;
                        btnPayment.BackgroundImageLayout = ImageLayout.Stretch;
                        btnPayment.BackColor = TransparencyKey;
                    }
                    else
                    {
                        btnPayment.Font = new Font("Microsoft JhengHei", 13, FontStyle.Bold, GraphicsUnit.Point, 134);
                        btnPayment.TextAlign = ContentAlignment.MiddleCenter;
                        btnPayment.FlatAppearance.BorderSize = 0;
                        btnPayment.BackgroundImageLayout = ImageLayout.Stretch;
                        btnPayment.BackColor = TransparencyKey;
                        string imagePaybg = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(imagePaybg))
                        {
                            btnPayment.BackgroundImage = Image.FromFile(imagePaybg);
                        }
                    }
                    // Because i stays below 4 here, every payment button lands in row 0 of
                    // tableLayoutPanel1, in column i.
                    if (i <= 4)
                    {
                        tableLayoutPanel1.Controls.Add(btnPayment, i, 0);
                    }
                    else
                    {
                        tableLayoutPanel1.Controls.Add(btnPayment, i - 5, 1);
                    }

                    // Clicking the first button runs btnPay_Click, which highlights it and sets
                    // CurrentPayment to the first eligible method.
                    if (i == 0)
                    {
                        btnPayment.PerformClick();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 查询礼包活动
        /// </summary>
        private void QueryGiftPackage()
        {
            // Packages are fetched only when a member is selected and the store's yunVersionData
            // flag is true. LoadLstPackage runs in every case, using whatever LstPackage holds.
            if (SelectCustomer != null)
            {
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                {
                    ResultModel<CustGiftPgData> result = null;
                    // Opens a modal waiting dialog that runs the lambda to fetch packages for the
                    // member's gradeId. The result is captured in the closure and read once
                    // ShowDialog returns.
                    FrmWaiting frm = new FrmWaiting((obj, args) =>
                    {
                        result = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance()
                        .GetCustGiftPackAge(SelectCustomer.gradeId);
                    }, 30, "正在查询礼包活动,请稍后...", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    // Any message set by the waiting form is shown to the user before the result
                    // is checked.
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(frm.Message);
                    }
                    // The dialog's timer is stopped and disposed before the form itself is
                    // disposed.
                    frm._Timer.Stop();
                    frm._Timer.Dispose();
                    frm._Timer = null;
                    frm.Dispose();
                    frm = null;

                    // Forces a full garbage collection, waits for finalizers, then pauses 50 ms
                    // before the result is read.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);
                    // LstPackage is replaced only when the call succeeds, the response code is "0"
                    // and at least one package comes back. On any other outcome the earlier list,
                    // empty by default, is kept.
                    if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0")
                        && result.Data.data != null && result.Data.data.Count > 0)
                    {
                        LstPackage = result.Data.data;
                        int rowIndex = 1;
                        // Numbers the packages from 1 in list order, e.g. three packages get
                        // LineNo 1, 2 and 3.
                        LstPackage.ForEach(p =>
                        {
                            p.LineNo = rowIndex;
                            rowIndex++;
                        });
                    }
                }

                LoadLstPackage();
            }
            else
            {
                LoadLstPackage();
            }
        }

        /// <summary>
        /// Starts empty, so LoadLstPackage always gets a non-null list even without a member or a
        /// successful query.
        /// </summary>
        List<CustGiftPackage> LstPackage = new List<CustGiftPackage>();
        /// <summary>
        /// Highlight color for the current row and color for rows that are not selected.
        /// </summary>
        private Color CurRowColor { get; set; } = Color.FromArgb(255, 112, 74);
        private Color UnRowColor { get; set; } = Color.FromArgb(221, 220, 221);
        /// <summary>
        /// Holds the generated payment buttons and, when shown, btnOther; btnPay_Click resets all
        /// of them before highlighting one.
        /// </summary>
        List<TButton> buttons = new List<TButton>();
        /// <summary>
        /// Styling and layout selection wait until the form is first shown, after Load has built
        /// the payment buttons and gift data.
        /// </summary>
        private void FrmCouponpurh_Shown(object sender, EventArgs e)
        {
            this.InitForm();
        }

        private void BoardClick(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            TxtCust.Focus();
        }

        private void BoardOkClick(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            TxtCust.Text = string.Empty;
            TxtCust.Focus();
        }

        /// <summary>
        /// 当前支付单
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// Clears the highlight on every tracked button, marks the clicked one gray, then finds the
        /// payment whose Id equals the button Name (ignoring case). If nothing matches,
        /// FirstOrDefault sets CurrentPayment to null.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            foreach (TButton btnitem in buttons)
            {
                btnitem.BackColor = TransparencyKey;
            }
            TButton btn = (sender as TButton);
            btn.BackColor = Color.FromArgb(220, 220, 220);
            if (btn != null && lstPayment != null)
            {
                CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
            }
        }

        /// <summary>
        /// Sets colors and positions, then loads button images. Each image is set only if its file
        /// is found, so missing files leave the designer look in place.
        /// </summary>
        private void InitForm()
        {
            btnCancel.ForeColor = System.Drawing.Color.Black;
            this.lklblSalesman.LinkColor = ColorTranslator.FromHtml("#00a3f5");
            BackColor = Color.White;
            PanelPackage.BackColor = Color.White;
            label2.ForeColor = System.Drawing.Color.White;
            label2.BackColor = System.Drawing.Color.Transparent;
            dgvAct.Location = new Point(3, 82);
            dgvAct.Height = 338;
            btnSearch.ForeColor = System.Drawing.Color.White;
            btnPLSearch.ForeColor = System.Drawing.Color.White;
            BtnQueryCust.ForeColor = Color.White;
            string strImagePath = string.Empty;
            strImagePath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(strImagePath);
            }
            strImagePath = Utils.GetFilePath("icon/SalesPic/pay_other.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                btnOther.FlatAppearance.BorderSize = 0;
                btnOther.BackgroundImageLayout = ImageLayout.Stretch;
                btnOther.BackgroundImage = Image.FromFile(strImagePath);
            }
            // One blue background image is shared by OK, search, member-query and batch-search
            // buttons. Each button gets its own Image.FromFile instance.
            strImagePath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(strImagePath);

                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackgroundImage = Image.FromFile(strImagePath);

                BtnQueryCust.FlatAppearance.BorderSize = 0;
                BtnQueryCust.BackgroundImageLayout = ImageLayout.Stretch;
                BtnQueryCust.BackgroundImage = Image.FromFile(strImagePath);

                btnPLSearch.FlatAppearance.BorderSize = 0;
                btnPLSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnPLSearch.BackgroundImage = Image.FromFile(strImagePath);
            }

            // Must run before the quantity and layout setup; it also sets isprintCouponBuy from
            // the POS settings.
            SetIsPrintRechargePic();//设置是否打印储值交易小票

            //刷新数量
            string iptValue = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.DefaultBuyCouponNumber.ToString())) ? "1" : INIFile.GetInstance().IniReadValue("POS", INIType.DefaultBuyCouponNumber.ToString());

            txtNum.Text = iptValue;
            TxtCust.Font = new Font("微软雅黑", 12);
            txtSearch.PromptFont = new Font("微软雅黑", 12);
            // Runs last, after styling, so the chosen layout's controls are already colored when
            // they are moved into place.
            LoadGiftTicketType();
        }
        #region 加载票券和礼包的界面
        //加载界面
        private void LoadGiftTicketType()
        {
            // Both host panels are cleared first, so switching modes never leaves both layouts
            // attached.
            PanelSearch.Controls.Clear();
            PanelBody.Controls.Clear();
            // TicketType false shows the coupon search panel and dgvAct grid; true shows the
            // package panel and TablePackage.
            bool type = SysConfig.GetInstance().SysINIData.TicketType;
            if (!type)
            {
                PSingle.Dock = System.Windows.Forms.DockStyle.Fill;
                dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
                PanelSearch.Controls.Add(PSingle);
                PanelBody.Controls.Add(dgvAct);
            }
            else
            {
                PanelPackage.Dock = System.Windows.Forms.DockStyle.Fill;
                TablePackage.Dock = System.Windows.Forms.DockStyle.Fill;
                PanelSearch.Controls.Add(PanelPackage);
                PanelBody.Controls.Add(TablePackage);
            }
            // Highlights the active mode's tab in orange on a cream background: BtnLiQuan when
            // TicketType is false, BtnLiBao when it is true. The other tab is black on
            // transparent.
            BtnLiQuan.BtnBackColor = type ? Color.Transparent : Color.FromArgb(252, 238, 220);
            BtnLiQuan.BtnForeColor = type ? Color.Black : Color.FromArgb(247, 132, 37);

            BtnLiBao.BtnBackColor = type ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnLiBao.BtnForeColor = type ? Color.FromArgb(247, 132, 37) : Color.Black;
        }
        #endregion


        #region 设置是否打印储值
        /// <summary>
        /// 设置是否打印储值小票
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            string strImagePath;

            // A missing or empty PrintCouponBuyCheck setting counts as true, so receipts print by
            // default. A set value is parsed by ConvertData.GetBoolValue.
            bool isBool = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PrintCouponBuyCheck.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.PrintCouponBuyCheck.ToString()));
            isprintCouponBuy = isBool;

            string strImageFile = "";
            
                // Starts with the unchecked image name and switches to check_blue only when
                // printing is on.
                strImageFile = "uncheck_blue";
            if (isBool)
                strImageFile = "check_blue";

            // The checkbox image is set only when the file exists; otherwise picPrint keeps its
            // previous image.
            strImagePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", strImageFile));
            if (!string.IsNullOrEmpty(strImagePath))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPrint.BackgroundImage = Image.FromFile(strImagePath);
            }
        }


        #endregion

        #endregion

        #region 票券类型缓存：代卖类型 赠送类型 换购类型 内部领用 企业促销 自卖类型
        /// <summary>
        /// Cache fields for the chosen coupon, salesman and sales payment, kept across event
        /// handlers for the life of the form.
        /// </summary>
        string couponIdStr = "";
        string couponNameStr = "";
        string couponValidityStr = "";
        decimal couponRetialPriceStr;
        string couponTypeStr = "";
        decimal couponValueStr;
        string salesManId = "";
        string salesManCode = "";
        string salesManName = "";
        private CommPayBLL commPayBLL = new CommPayBLL();
        string salesPayStr = "";
        /// <summary>
        /// Print flag set by SetIsPrintRechargePic when the form is shown.
        /// </summary>
        private bool isprintCouponBuy;
        private CommonCust comCust = new CommonCust();
        #endregion


        /// <summary>
        /// Replaced with a new business order on each Load.
        /// </summary>
        private TBLog.BusinessOrder Border { get; set; }
        private bool searchType { get; set; }

        /// <summary>
        /// Coupon purchase header and its detail cache, kept as form state between handlers.
        /// </summary>
        private CouponHBuy couponH { get; set; }
        private List<PosCoupondetail> couponDetailCache { get; set; }

        #region 礼包的数据

        /// <summary>
        /// 分页数
        /// </summary>
        private int PageSize
        {
            get { return 4; }
        }

        /// <summary>
        /// Page index counts from 1; the page total also starts at 1, so an empty list still reads
        /// as one page.
        /// </summary>
        private int PageIndex { get; set; } = 1;
        private int PageTtlSize { get; set; } = 1;
        /// <summary>
        /// Checked and unchecked marks come from the project resources, not from the icon folder
        /// used for buttons.
        /// </summary>
        private Image CheckImage { get { return Properties.Resources.Checked; } }

        private Image UnCkImage { get { return Properties.Resources.UnChecked; } }

        /// <summary>
        /// The gift-package row control that is currently selected.
        /// </summary>
        private UCGiftPgRow CurUCGiftPgRow { get; set; }


        public string CpGuid { get; set; }
        public string GpGuid { get; set; }
        /// <summary>
        /// Nullable, so "no rate loaded" is kept apart from a rate of zero.
        /// </summary>
        private Nullable<decimal> custRecRate { get; set; }
        #endregion

        /// <summary>
        /// Component container, plus the controls placed by the form designer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        /// <summary>
        /// Holds the generated payment buttons in row 0, columns 0 to 3.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrasaRia.TControl.TButton btnOther;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label label3;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnBatch;
        private System.Windows.Forms.Panel PPiliang;
        private DrasaRia.TControl.TButton btnPLGenhuan;
        private DrasaRia.TControl.TButton btnPLSearch;
        private System.Windows.Forms.Label lblPLName;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private DrasaRia.TControl.TButton btnPLClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponNameDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponRetialPriceDetail;
        /// <summary>
        /// Coupon grid for single-coupon mode; its columns are fixed because AutoGenerateColumns is
        /// off.
        /// </summary>
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn CouponId;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CouponName;
        private System.Windows.Forms.DataGridViewTextBoxColumn termValidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponRetialPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponRetialPrice1;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponType;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponValue;
        private DrasaRia.TControl.UITextBox txtPLStart;
        private DrasaRia.TControl.UITextBox txtPLEnd;
        private DrasaRia.TControl.UITextBox txtSearch;
        private System.Windows.Forms.TableLayoutPanel TableBody;
        private System.Windows.Forms.Panel PanelTab;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine2;
        private System.Windows.Forms.Panel panel8;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine3;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine4;
        /// <summary>
        /// Host panels whose children LoadGiftTicketType swaps: PanelSearch takes PSingle or
        /// PanelPackage, and PanelBody takes dgvAct or TablePackage.
        /// </summary>
        private System.Windows.Forms.Panel PanelSearch;
        private System.Windows.Forms.Panel PanelBody;
        private System.Windows.Forms.Panel PSingle;
        private System.Windows.Forms.Panel PanelBottom;
        private System.Windows.Forms.Panel PanelPackage;
        private DrasaRia.TControl.TButton BtnQueryCust;
        private System.Windows.Forms.Label lblCustPhone;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.TableLayoutPanel TablePackage;
        private System.Windows.Forms.Panel PanelNavi;
        /// <summary>
        /// Package rows are shown here, with paging done by BtnLeft and BtnRight next to lblPage.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel FlowGiftPgPanel;
        private System.Windows.Forms.Panel panel9;
        private DrasaRia.MainMenu.UcNumKeyOther ucNumKeyOther1;
        private System.Windows.Forms.Label lblOnLine;
        private DrasaRia.TControl.TButton BtnDeleteCust;
        private DrasaRia.TControl.UCButton BtnBackground;
        /// <summary>
        /// Member card or phone entry box. It shows a watermark hint and is the focus target of the
        /// keypad events.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox TxtCust;
        private System.Windows.Forms.TableLayoutPanel tableLayoutNav;
        private DrasaRia.TControl.UCButton BtnRight;
        private System.Windows.Forms.Label lblPage;
        private DrasaRia.TControl.UCButton BtnLeft;
        private DrasaRia.TControl.UControlBase BtnGroupBase;
        /// <summary>
        /// Mode tab buttons recolored by LoadGiftTicketType to mark the active layout.
        /// </summary>
        private DrasaRia.TControl.UCButton BtnLiQuan;
        private DrasaRia.TControl.UCButton BtnLiBao;
        private DrasaRia.TControl.UCButton ucButton1;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox PicBusinessOrder;
        /// <summary>
        /// Icon that shows the balloon tooltip about deleting a member with the Delete key.
        /// </summary>
        private System.Windows.Forms.PictureBox PicTip;
    }
}
