/*
 * Sells prepaid cards at the POS: a cashier finds cards by number or by number range, ticks the
 * ones to buy, picks a payment method, an optional salesman and an optional member, then confirms.
 * Found cards build up in preCardList, which Bind hands to the grid; ticks live on each row's
 * check flag, and GetSelectPreCard copies the ticked rows into selectPreCardList just before
 * buying. Payment buttons are built once the form is shown (Shown → InitForm → ShowPayment), and
 * the first one is clicked to set CurrentPayment. buyPreCard checks its preconditions, runs any
 * external payment dialog, and sends the order through PerCardBLL. On a successful reply it writes
 * the returned pay record to the local sales database, adds handover detail when configured, and
 * may play a voice prompt and print. The print switch and the hide-code switch are read from and
 * written back to the INI file.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.CustManageUI
{
    public partial class FrmPreCardBuy : BaseForm
    {
        #region 变量定义

        /// <summary>
        /// 选择的顾客
        /// </summary>
        public CustMaster SelectedCustomer { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// 选择的支付方式
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// 表格数据源
        /// </summary>
        private List<PerCardData> preCardList { get; set; } = null;

        /// <summary>
        /// 选中的数据
        /// </summary>
        public List<PerCardData> selectPreCardList { get; set; } = null;

        /// <summary>
        /// 全场钩的image
        /// </summary>
        private Image ChkImage { get; set; }

        /// <summary>
        /// 全场叉的image
        /// </summary>
        private Image UnChkImage { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        private string strGuid { get; set; } = null;


        //批量搜索查询条件
        private string couponIdStr = string.Empty;//预付卡名称
        /// <summary>
        /// Display-only fields filled by btnPLGenhuan_Click for the batch name label; only
        /// couponIdStr is passed to the query.
        /// </summary>
        private string couponNameStr = string.Empty;//预付卡名称Label
        private string couponValidityStr = string.Empty;//有效期Label
        /// <summary>
        /// Retail price of the card name chosen in batch mode, shown in lblPLName and reset to 0
        /// whenever the search mode changes.
        /// </summary>
        private decimal couponRetialPriceStr;//售价Label
        /// <summary>
        /// True while the batch (start–end range) search panel is active; it picks the input that
        /// selectPreCard validates and which button Enter triggers.
        /// </summary>
        private bool searchType;


        /// <summary>
        /// Whether a purchase slip is printed after a successful buy. It is set from the INI value
        /// by SetIsPrintRechargePic and flipped by SetPrintShortcut (F6 or the print picture).
        /// </summary>
        private bool isprintCouponBuy;//打印购买预付卡

        /// <summary>
        /// Filled by SetCsmShortcut. The order takes the salesman id and name from the link label
        /// and only the code from these fields.
        /// </summary>
        private string salesManId = "";
        private string salesManCode = "";
        private string salesManName = "";
        /// <summary>
        /// Voice prompt text, built as pay code + ":" + amount, for example "XJ:150" for a 150
        /// payment, only after a successful purchase.
        /// </summary>
        private string salesPayStr = string.Empty;
        /// <summary>
        /// Copy count passed to the slip printer. It takes the trimmed txtNum text, or "1" when
        /// that text is empty.
        /// </summary>
        public string printTickerNum = string.Empty;

        #endregion
        #region 构造函数
        /// <summary>
        /// 预付卡购买
        /// </summary>
        public FrmPreCardBuy()
        {
            // Designer controls must exist before the fields and grid settings below touch them.
            InitializeComponent();

            //单据编号
            this.strGuid = DrasaRia.Common.Utils.GuidToStringID();
            //数据源
            this.preCardList = new List<PerCardData>();
            //选中的数据
            this.selectPreCardList = new List<PerCardData>();
            //选中的顾客
            this.SelectedCustomer = null;
            //获取焦点
            this.ActiveControl = this.txtSearch;
            //禁用dgv自动创建列
            this.dgvAct.AutoGenerateColumns = false;

            #region 设置主题

            // Each skin branch looks up a header picture and sets a close-button color. The color
            // is replaced a few lines later by GetColor.
            if (SysConfig.GetInstance().Skin == 2)
            {
                Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            }

            // 1.设置顶部panel颜色
            this.panel1.BackColor = GetColor();
            // Gives the close button the same background as the title panel so the two look like
            // one bar.
            this.btnClose.BackColor = GetColor();
            #endregion

            // One shared style with black text is set on every column header. It takes effect
            // because EnableHeadersVisualStyles is false, which lets custom header styles override
            // the system theme.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.ForeColor = Color.Black;
            foreach (var col in dgvAct.Columns)
            {
                ((DataGridViewColumn)col).HeaderCell.Style = headerStyle;
            }

            dgvAct.EnableHeadersVisualStyles = false;
            // Alternate rows get a second light tint. These values replace the LightCyan
            // alternating color set in the designer.
            this.dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
        }
        #endregion

        #region 方法
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so the caller sees the form's default result
            // rather than OK.
            this.Close();
        }
        #endregion

        #region  窗体加载

        /// <summary>
        /// 初始化窗体快捷键等
        /// </summary>
        private void InitForm()
        {
            #region 设置使用的图片

            // Runs from the Shown handler, not the constructor, so payment buttons and images are
            // set up once the form is on screen.
            this.btnCancel.ForeColor = Color.Black;
            lklblSalesman.LinkColor = ColorTranslator.FromHtml("#00a3f5");
            lklblVipman.LinkColor = ColorTranslator.FromHtml("#00a3f5");
            BackColor = Color.White;
            panel3.BackColor = Color.White;
            label2.ForeColor = Color.White;
            label2.BackColor = Color.Transparent;

            // Builds the F1–F4 payment buttons and clicks the first one, which sets the default
            // CurrentPayment before the user can confirm.
            this.ShowPayment();


            string imageName = string.Empty;

            // Each image is loaded only when a non-empty path comes back; otherwise the designer
            // look stays.
            imageName = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(imageName))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imageName);
            }

            imageName = Utils.GetFilePath("icon/SalesPic/pay_other.png");
            if (!string.IsNullOrEmpty(imageName))
            {
                this.btnOther.FlatAppearance.BorderSize = 0;
                this.btnOther.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOther.BackgroundImage = Image.FromFile(imageName);
            }

           var unCheckImg = "";
  var checkImg = "";

// The OK and both search buttons share the blue main-button image whatever skin is active.
imageName = Utils.GetFilePath($"icon/SalesPic/main_button_blue.png");
 // The grid's tick and cross images always come from the blue set. Bind and dgvAct_CellClick map
 // each row's check flag to one of these two images.
 unCheckImg = Utils.GetFilePath($"icon/salespic/uncheck_blue.png");
 checkImg = Utils.GetFilePath($"icon/salespic/check_blue.png");

            if (!string.IsNullOrEmpty(imageName))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(imageName);

                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSearch.BackgroundImage = Image.FromFile(imageName);
                //批量
                this.btnPLSearch.FlatAppearance.BorderSize = 0;
                this.btnPLSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPLSearch.BackgroundImage = Image.FromFile(imageName);
            }


            if (!string.IsNullOrEmpty(checkImg))
            {
                this.ChkImage = Image.FromFile(checkImg);
            }
            if (!string.IsNullOrEmpty(unCheckImg))
            {
                this.UnChkImage = Image.FromFile(unCheckImg);
            }

            // Reads the print switch and shows the matching tick picture before the copy count and
            // hide-code box are filled.
            SetIsPrintRechargePic();
            // Copy count from the POS section of the INI file; a missing or empty value falls back
            // to "1".
            string printNum = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PrintCardNum.ToString())) ? "1" : INIFile.GetInstance().IniReadValue("POS", INIType.PrintCardNum.ToString());
            this.txtNum.Text = printNum;

            // Setting Checked here raises chkPrintHideCode_CheckedChanged when the value differs
            // from the designer default. That handler writes the same value back to the INI file
            // and the config.
            this.chkPrintHideCode.Checked = SysConfig.GetInstance().SysINIData.PrtCardBuyPrintHideCode == "1";
            #endregion
        }

        /// <summary>
        /// 设置是否打印充值图片
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            // A missing or empty CouponBuy entry counts as true, so printing is on by default.
            // Otherwise the stored text is converted with GetBoolValue.
            bool isValue = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.CouponBuy.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.CouponBuy.ToString()));
            this.isprintCouponBuy = isValue;

            // The picture name depends on skin and state. For example, skin 3 with printing on
            // gives "check_blue", and any other skin with printing off gives "login_uncheck1".
            string key = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                key = "login_uncheck1_cizuan";

                if (isValue)
                {
                    key = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                key = "uncheck_blue";

                if (isValue)
                {
                    key = "check_blue";
                }
            }
            else
            {
                key = "login_uncheck1";

                if (isValue)
                {
                    key = "login_check1";
                }
            }
            string imageName = Utils.GetFilePath($"icon/salespic/{key}.png");
            if (!string.IsNullOrEmpty(imageName))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPrint.BackgroundImage = Image.FromFile(imageName);
            }

        }
        /// <summary>
        /// Every button whose highlight is reset when a payment is chosen: the generated F-key
        /// buttons, plus btnOther when it stays visible.
        /// </summary>
        private List<TButton> buttons = new List<TButton>();
        /// <summary>
        /// 显示支付方式
        /// </summary>
        private void ShowPayment()
        {
            // Enabled payment methods minus the listed codes, which cover card, voucher and
            // similar methods that are not offered for buying a prepaid card. Later checks treat a
            // null or empty list as "no payment method".
            this.lstPayment = PaymentBLL.GetInstance().GetModelListEnable().FindAll(p =>
              p.PayCode.Equals("AD") == false
              && p.PayCode.Equals("YHJ") == false
              && p.PayCode.Equals("GWK") == false
              && p.PayCode.Equals("SZHK") == false
              && p.PayCode.Equals("YFK") == false
              && p.PayCode.Equals(SysConfig.ABYXFJPayCode) == false
              && p.PayCode.Equals(SysConfig.YGZXFJPayCode) == false
              && p.PayCode.Equals("ADMD") == false
              && p.PayCode.Equals(SysConfig.XFJPayCode) == false
              && p.PayCode.Equals(SysConfig.YGZXFJPayCode) == false
              && p.PayCode.Equals(SysConfig.XFJPayCode) == false
              && p.PayCode.Equals(SysConfig.KLXFJPayCode) == false);
           
            // With fewer than 5 methods left, all of them fit on the F1–F4 buttons, so the "other"
            // button and its F5 hint are hidden. With 5 or more, btnOther stays and opens the full
            // list.
            if (this.lstPayment != null && this.lstPayment.Count < 5)
            {
                btnOther.Visible = false;
                lblF5.Visible = false;
            }
            else
            {
                buttons.Add(btnOther);
            }
            // At most four buttons are built (i runs 0–3). For example, 7 remaining methods give
            // F1–F4 buttons for the first four, and the other three are reachable only through
            // btnOther.
            for (int i = 0; this.lstPayment != null && i < this.lstPayment.Count && i < 4; i++)
            {
                PaymentMaster pay = this.lstPayment[i];
                if (pay != null)
                {

                    TButton btn = new TButton();
                    buttons.Add(btn);
                    // The button's Name carries the payment Id; btnPay_Click uses it to find the
                    // matching PaymentMaster.
                    btn.Name = pay.Id;
                    btn.BackColor = Color.White;
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.Click += btnPay_Click;
                    btn.Location = new System.Drawing.Point(4, 4);
                    btn.Size = new System.Drawing.Size(50, 44);
                    btn.Dock = DockStyle.Fill;
                    btn.UseVisualStyleBackColor = false;
                    // Each index gets its F-key and shows its F-key hint label. The key is bound
                    // through TButton.KeyCode.
                    if (i == 0)
                    {
                        lblF1.Visible = true;
                        btn.KeyCode = Keys.F1;
                        btn.Text = pay.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        lblF2.Visible = true;
                        btn.KeyCode = Keys.F2;
                        btn.Text = pay.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        lblF3.Visible = true;
                        btn.KeyCode = Keys.F3;
                        btn.Text = pay.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        lblF4.Visible = true;
                        btn.KeyCode = Keys.F4;
                        btn.Text = pay.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        lblF5.Visible = true;
                        btn.KeyCode = Keys.F5;
                        btn.Text = pay.PayName + Environment.NewLine;
                    }
                    // A payment-specific icon named pay_<PayCode>.png replaces the text. Without
                    // one, the pay name is drawn in bold over the generic payType_bg image when
                    // that image exists.
                    string fileName = Utils.GetFilePath("icon/PayPic/pay_" + pay.PayCode + ".png");
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        btn.Text = string.Empty;
                        btn.BackgroundImage = Image.FromFile(fileName);
                        btn.FlatAppearance.BorderSize = 0;
                        btn.BackgroundImageLayout = ImageLayout.Stretch; ;
                        btn.BackColor = this.TransparencyKey;
                    }
                    else
                    {
                        btn.Font = new Font("Microsoft JhengHei", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                        btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.BackgroundImageLayout = ImageLayout.Stretch; ;
                        btn.BackColor = this.TransparencyKey;

                        string fileName2 = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(fileName2))
                        {
                            btn.BackgroundImage = Image.FromFile(fileName2);

                        }
                    }
                    // Buttons go into row 0 at column i, so the four generated buttons fill
                    // columns 0–3 next to btnOther in column 4.
                    if (i <= 4)
                    {
                        this.tableLayoutPanel1.Controls.Add(btn, i, 0);
                    }
                    else
                    {
                        this.tableLayoutPanel1.Controls.Add(btn, i - 5, 1);
                    }
                    if (i == 0)
                    {
                        // Clicking the first button makes it the default payment, so
                        // CurrentPayment is set whenever at least one method exists.
                        btn.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {
            // Un-highlights every payment button so that only the clicked one is marked.
            foreach (var item in buttons)
            {
                item.BackColor = TransparencyKey;
            }

            TButton btn = (TButton)sender;
            btn.BackColor = Color.FromArgb(220, 220, 220);

            if (btn != null && lstPayment != null)
            {
                // Looks up the payment by the Id stored in the button Name, ignoring case. If no
                // entry matches, CurrentPayment becomes null and buyPreCard later asks for a
                // payment method.
                this.CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
            }
        }
        #endregion

        /// <summary>
        /// 查询预付卡
        /// </summary>
        public void selectPreCard()
        {
            // All three inputs are read. Which ones count depends on searchType, and the button
            // handlers clear the other mode's fields before calling.
            string preCard = this.txtSearch.Text.Trim();
            string PLStartCard = this.txtPLStart.Text.Trim();
            string PLEndCard = this.txtPLEnd.Text.Trim();//批量时，传输终止号

            //判断是否批量搜索  
            if (searchType)
            {
                // Batch mode needs both ends of the range. It replaces the grid contents instead
                // of adding to them, so each range query starts a fresh list.
                if (string.IsNullOrEmpty(PLStartCard) || string.IsNullOrEmpty(PLEndCard))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入起始预付卡号查询", "提示");
                    this.txtPLStart.Focus();
                    return;
                }
                preCardList.Clear();
            }
            else
            {
                // Single mode drops any card-name filter left over from batch mode and keeps the
                // existing list, so scanned cards accumulate.
                couponIdStr = string.Empty;
                if (string.IsNullOrEmpty(preCard))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入预付卡号查询", "提示");
                    this.txtSearch.Focus();
                    return;
                }
            }

            //查询预付卡信息接口  
            ResultModel<ReturnPerCardMaster> result = new ResultModel<ReturnPerCardMaster>();
            // The query runs as a delegate inside the modal FrmWaiting. result is assigned by that
            // delegate, so it is read only after ShowDialog returns. Any message the waiting form
            // reports is shown first.
            FrmWaiting frm = new FrmWaiting(delegate (object objYun, EventArgs args)
             {
                 // Passes the single number and the range together. In batch mode couponIdStr, set
                 // by btnPLGenhuan_Click, narrows the range to one card name; otherwise it is
                 // empty.
                 result = PerCardBLL.GetPrecardList(this.StoreId, preCard, PLStartCard, PLEndCard, "0", string.Empty, string.Empty, couponIdStr,string.Empty);

             }, 60, "正在查询预付卡信息，请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            frm.Dispose();
            frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            // An empty or missing record list rebinds the current list, so a cleared batch list
            // also empties the grid, before reporting why nothing was added.
            List<PerCardData> listData = new List<PerCardData>();
            if (result != null && result.Data != null && result.Data.records != null && result.Data.records.Count > 0)
            {
                listData = result.Data.records;
            }
            else
            {
                Bind(preCardList);
                Statistics();
                if (result != null && result.Data != null)
                {
                    // A reply with data but no records means the card cannot be sold here. The
                    // three reasons in the message are grouped together.
                    DrasaRiaMessageBox.ShowMsg("该预付卡不存在或已激活或不支持线下购买", "提示");
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(result.ErrorMessage, "提示");
                    return;
                }
            }

            // New rows are added only when their card number is not already listed. For example,
            // with A and B in the grid and a reply of B and C, only C is appended, giving A, B, C.
            foreach (PerCardData cardnews in listData)
            {
                List<PerCardData> items = this.preCardList.FindAll(p => p.prepaidNo == cardnews.prepaidNo);
                if (items == null || items.Count <= 0)
                {
                    var stuNew = new PerCardData();
                    // The JSON round trip makes a separate object, so later tick or price edits
                    // touch only this form's copy. New rows start ticked.
                    stuNew = JsonConvert.DeserializeObject<PerCardData>(JsonConvert.SerializeObject(cardnews));
                    stuNew.check = true;
                    preCardList.Add(stuNew);
                }
            }
            Bind(preCardList);
            Statistics();

        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void Bind(List<PerCardData> objPerCard)
        {
            // Clearing DataSource first forces the grid to re-read the same List instance, since a
            // plain List raises no change events for adds or removes.
            this.dgvAct.DataSource = null;
            // Each row's image is set from its check flag, and check is then re-derived from the
            // image, which keeps the two in step before display.
            objPerCard.ForEach(p => { p.actImage = p.check ? this.ChkImage : this.UnChkImage; p.check = p.actImage == this.ChkImage; });
            this.dgvAct.DataSource = objPerCard;
        }
        /// <summary>
        /// 快捷键添加导购员
        /// </summary>
        public void SetCsmShortcut()
        {
            // The salesman picker is modal. OK stores the staff id in the link label's Tag and its
            // name as the label text, and these are what buyPreCard reads. No resets the label to
            // its placeholder.
            using (FrmSelectSalesman FrmselesSalman = new FrmSelectSalesman())
            {
                FrmselesSalman.StartPosition = FormStartPosition.CenterParent;
                FrmselesSalman.ShowDialog();
                if (FrmselesSalman.DialogResult == DialogResult.OK)
                {
                    lklblSalesman.Tag = FrmselesSalman.ReturnStaffId;
                    lklblSalesman.Text = FrmselesSalman.ReturnStaffName;
                    this.salesManId = FrmselesSalman.ReturnStaffId;
                    this.salesManName = FrmselesSalman.ReturnStaffName;
                    this.salesManCode = FrmselesSalman.ReturnStaffCode;
                }
                else if (FrmselesSalman.DialogResult == DialogResult.No)
                {
                    lklblSalesman.Tag = "";
                    lklblSalesman.Text = "点击选择(F7)";
                }
            }
        }
        /// <summary>
        /// 选择顾客
        /// </summary>
        public void ShowCustomer()
        {
            // A member is already chosen. The user must confirm dropping them, and answering No
            // leaves the current member and skips the picker.
            if (this.SelectedCustomer != null && this.SelectedCustomer.custCode != null && !string.IsNullOrEmpty(this.SelectedCustomer.custCode))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", this.SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                {
                    return;
                }
                else
                {
                    this.SelectedCustomer = null;
                    this.lklblVipman.Text = "点击选择(F8)";//会员置空
                }
            }

            // The member picker opens after any earlier member is cleared. Cancelling it leaves no
            // member selected.
            using (FrmCustSelect f = new FrmCustSelect())
            {
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    this.SelectedCustomer = f.SelectCustomer;
                    if (f.SelectCustomer != null)
                    {
                        Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", this.StaffCode, f.SelectCustomer.custCode));
                        // Shows code(name), mobile, balance and points with two decimals, for
                        // example "会员:C001(Li); 手机:…; 余额:120.00; 积分:35.00".
                        this.lklblVipman.Text = string.Format("会员:{0}; 手机:{1}; 余额:{2}; 积分:{3}", this.SelectedCustomer.custCode + "(" + this.SelectedCustomer.custName + ")", this.SelectedCustomer.custMobile, this.SelectedCustomer.ttlUseRecharge.ToString("N2"), this.SelectedCustomer.ttlPoints.ToString("N2"));
                    }
                }
            }
        }
        /// <summary>
        /// 统计
        /// </summary>
        public void Statistics()
        {
            // Only ticked rows count. For example, three ticked rows priced 50, 100 and 0 give a
            // total of "3" and an amount of "150".
            this.lblTotal.Text = preCardList.Where(p => p.check == true).Count().ToString();
            this.lblAmt.Text = preCardList.Where(p => p.check == true).Sum(p => p.cardSalesPrice.GetDecimal()).ToString();
        }

        /// <summary>
        /// 检查金额
        /// </summary>
        private void InspectAmt()
        {
            // Recomputes the ticked sum and refreshes the labels only when it differs from lblAmt.
            // This picks up prices edited in the grid, because buyPreCard reads the amount from
            // lblAmt.
            string ToStr = preCardList.Where(p => p.check == true).Sum(p => p.cardSalesPrice.GetDecimal()).ToString();
            string CurTxt = this.lblAmt.Text;
            if (ToStr.GetDecimal() != CurTxt.GetDecimal())
            {
                Statistics();//统计
            }
        }
        /// <summary>
        /// 购买预付卡
        /// </summary>
        public void buyPreCard()
        {
            // Must run before any amount is read, so that lblAmt matches the current ticked
            // prices.
            InspectAmt();//检查金额
            // Checks run in this order: payment list, chosen payment, selected cards, zero-price
            // third-party payment, credit needing a member, network, and user confirmation. The
            // first failure shows a message and stops with nothing sent.
            if (this.lstPayment == null || this.lstPayment.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先到系统设置中开启支付方式", "提示");
                return;
            }

            if (this.CurrentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择任意一种支付方式", "提示");
                return;
            }
            //是否有预付卡
            GetSelectPreCard();//获取最终选择的预付卡

            // The selection comes from the grid's bound list at this moment, so unticked rows are
            // never sold.
            if (this.selectPreCardList == null || this.selectPreCardList.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要购买的预付卡", "提示");
                return;
            }

            // A total of 0 or less cannot be paid through a payment whose OnlinePay flag is "1",
            // because the third-party payment would have no amount.
            if (this.selectPreCardList != null && this.selectPreCardList.Count > 0 && lblAmt.Text.Trim().GetDecimal() <= 0 && this.CurrentPayment != null && string.Compare(this.CurrentPayment.OnlinePay, "1", true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("预付卡售价为0不允许用第三方支付", "提示");
                return;
            }

            //支付方式判断
            if (this.CurrentPayment.PayName == "赊账")
            {
                // Credit sales need a member, and that member's chargeAccount must not be "0".
                if (this.SelectedCustomer == null)
                {
                    DrasaRiaMessageBox.ShowMsg("赊账必须选择会员信息", "提示");
                    return;
                }
                if (this.SelectedCustomer.chargeAccount == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("该会员不允许赊账,请重新选择会员！", "提示");
                    return;
                }
            }

            // Both the cached online flag and a live network check must pass, since the purchase
            // is done only through the server.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法购买", "提示");
                return;
            }

            //网络监控
            if (!GetNetStateIsOk())
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法购买", "提示");
                return;
            }

            // Confirmation is the last check before any payment screen opens. Answering No changes
            // nothing.
            if (DrasaRiaMessageBox.ShowConfirmMsg("确定是否购买", "购买提示") == DialogResult.No)
            {
                return;
            }

            string payTransId = string.Empty;
            // Starts as the ticked total. External payment may replace it with the amount actually
            // paid, and that value drives the voice prompt.
            decimal payAmt = lblAmt.Text.Trim().GetDecimal();

            #region  线下支付

            // Online payment methods other than the listed codes go through FrmLinePay with a
            // fresh transaction id. Closing it without OK aborts the purchase with nothing sent.
            if (this.CurrentPayment.IsOnlinePay && string.Compare(this.CurrentPayment.PayCode, SysConfig.SZPayCode, true) != 0
                     && string.Compare(this.CurrentPayment.PayCode, SysConfig.YHJPayCode, true) != 0
                     && string.Compare(this.CurrentPayment.PayCode, SysConfig.PCPayCode, true) != 0
                     && string.Compare(this.CurrentPayment.PayCode, SysConfig.ADPayCode, true) != 0
                     && string.Compare(this.CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0
                     && string.Compare(this.CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
            {

                using (FrmLinePay frm = new FrmLinePay(this.CurrentPayment.PayCode, payAmt, Utils.GuidToStringID(), null, string.Empty, false))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    payAmt = frm.ReturnPayValue;
                    payTransId = frm.ReturnTransId;

                    string payTypeCode = frm.ReturnPayTypeCode;
                    // When the payment screen reports a specific pay type, the current payment is
                    // switched to the enabled method with that code, compared ignoring case. If no
                    // enabled method has that code, the current payment is kept.
                    if (!string.IsNullOrEmpty(payTypeCode))
                    {
                        PaymentMaster matchedPayment = this.lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, payTypeCode, true) == 0);
                        if (matchedPayment != null)
                        {
                            this.CurrentPayment = matchedPayment;
                        }
                    }
                }
            }

            #endregion

            #region 顺众卡支付

            // This card payment is handled by its own dialog, keyed by the form's order id
            // strGuid. Only OK continues, and its transaction id is kept for the order.
            if (string.Compare(this.CurrentPayment.PayCode, SysConfig.SZPayCode, true) == 0)
            {
                FrmSZPay frm = new FrmSZPay(payAmt, this.strGuid);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
                payTransId = frm.ReturnTransId;
            }
            #endregion

            // Builds the purchase order sent to the server. Its id is strGuid, made once per form,
            // so repeated attempts from the same form reuse the same order id.
            buyPreCardMaster pt = new buyPreCardMaster();

            pt.id = this.strGuid;        //主键
            pt.storeId = this.StoreId;  //券发行门店
            pt.custId = SelectedCustomer != null ? SelectedCustomer.id : string.Empty;   //会员
            pt.custCode = SelectedCustomer != null ? SelectedCustomer.custCode : string.Empty;   //会员
            pt.posId = this.POSId;     //POS机
            pt.payId = this.CurrentPayment.Id;    //售券订单支付方式(对应支付表主键)
            pt.payCode = this.CurrentPayment.PayCode;
            pt.payName = this.CurrentPayment.PayName;
            // The order amount is the label text, which InspectAmt has just synchronised with the
            // ticked prices.
            pt.payAmt = lblAmt.Text.Trim(); //售券实际支付金额
            pt.transPayNo = payTransId;
            //线下支付直接成功，使用交易号做销售流水号，避免线上支付生成新的销售流水号
            pt.salesPayId = !string.IsNullOrEmpty(payTransId) ? payTransId : Utils.GuidToStringID();
            pt.createdBy = this.StaffId;  //开单人
            pt.createByName = this.StaffName;
            pt.cashierId = this.StaffId;  //收银员(登录人)
            pt.cashierCode = this.StaffCode;
            pt.cashierName = this.StaffName;
            // Concatenating with "" turns a null Tag into an empty id. The name is empty while the
            // label still shows its placeholder.
            pt.salesManId = lklblSalesman.Tag + "";
            pt.salesManName = lklblSalesman.Text.Trim().Equals("点击选择(F7)") ? "" : lklblSalesman.Text.Trim();
            pt.salesManCode = this.salesManCode;
            

            // When the config makes the cashier count as salesman and none was picked, the
            // logged-in staff member fills all three salesman fields.
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCZCashierAsSalesman)
            {
                if (string.IsNullOrEmpty(pt.salesManId))
                {
                    pt.salesManId = StaffId;  //导购
                    pt.salesManName = StaffName;  //导购
                    pt.salesManCode = this.StaffCode;
                }
            }

            pt.handoverId = SysConfig.GetInstance().HandoverHId;//赋值当前交班主键

            #region 数据循环获取明细表

            // One detail row per selected card. Ledger ids are the order id plus a counter, so an
            // order id G gives G0, G1, G2 for three cards.
            List<preCardList> phList = new List<preCardList>();
            int i = 0;
            decimal salePrice = 0;
            foreach(var j in selectPreCardList)
            {
                var ph = new preCardList();

                ph.preCardLedgerId = this.strGuid + i;//receivableDetailId
                ph.prepaidId = j.prepaidId;//预付卡Id
                ph.prepaidNo = j.prepaidNo;//预付卡编号receivableNo
                ph.cardName = j.cardName;
                ph.salesAmt = j.cardSalesPrice;//预付卡售价receivablePrice
                ph.parAmt = j.cardParPrice;//面值
                ph.preCardDetailId = j.id;
                ph.remark = j.remark;//使用说明
                // salePrice adds up the sale prices of the detail rows and later becomes the local
                // pay record's actual amount.
                salePrice += j.cardSalesPrice.GetDecimal();
                phList.Add(ph); i++;
            }
            #endregion

            pt.preCardDetailList = phList;  //预付卡购买明细列表

            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            // The server call runs inside a modal FrmWaiting, the same way as the card query.
            FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                result = DrasaRia.CustManage.BLL.PerCardBLL.BuyPreCard(pt);

            }, 60, "正在购买预付卡，请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            // A transport-level failure shows the error and stops. Business rejection comes
            // separately through result.Data.code.
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                return;
            }

            #region 返回数据处理


            if(result.Data != null)
            {
                // Code "0" is the success branch. Its data string is parsed into the reply object
                // that carries the pay record.
                if(result.Data.code.Equals("0"))
                {
                    ReturnBuyPreCardMaster returnBuyPreCardMaster = new JsonFile<ReturnBuyPreCardMaster>().GetInstanceByStr(result.Data.data);
                    #region 数据生成销售单

                    // Without a pay record in the reply, this branch does nothing further: no
                    // message is shown and the form stays open.
                    if (returnBuyPreCardMaster.posSalespay != null)
                    {
                        List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
                        SalesPayMaster model = new SalesPayMaster();
                        model = returnBuyPreCardMaster.posSalespay;
                        // The record is marked as already uploaded and typed "PRECP". An empty
                        // SalesId falls back to the record Id, and an empty SalesNo becomes
                        // "PRECP" plus a timestamp string.
                        model.IsUpload = 1;
                        model.SalesType = "PRECP";
                        model.payActAmt = salePrice;
                        model.SalesId = string.IsNullOrEmpty(model.SalesId) ? model.Id : model.SalesId;
                        model.SalesNo = string.IsNullOrEmpty(model.SalesNo) ? "PRECP" + DrasaRia.Common.Utils.CurrentDateTimeSStampToString : model.SalesNo;

                        // PayDate keeps only its first 10 characters when it is longer than that.
                        if (model.PayDate != null && model.PayDate.Length > 10)
                        {
                            model.PayDate = model.PayDate.Substring(0, 10);
                        }
                        sqlList.Add(SalesPayBLL.GetInstance().AddReturn(model));

                        //后台模式
                        if (!CommonParam.GetInstance().YunVersionData)
                        {
                            // The insert goes to the main database in back-end mode and to the
                            // sales database in cloud mode. A failure is only logged, and the
                            // purchase still reports success because the server already accepted
                            // it.
                            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
                        }
                        else//yun模式 
                        {
                            string salesConnStr;
                            Utils.GetDefaultSalesConnect(out salesConnStr);
                            result.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
                        }

                        if (!result.IsSuccess)
                        {
                            Log.SaveLogByBusiness("预付卡购买写入本地数据库失败");
                        }


                        
                        // When handover is in use, SaveHandoverDetail fills a new command list
                        // from this pay record, which is executed in its own transaction. The
                        // outcome is only logged.
                        if (CommonParam.GetInstance().NeedHandover)
                        {
                            List<SalesPayMaster> sps = new List<SalesPayMaster>() { model };
                            sqlList = new List<DBSQLCommand>();
                            SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, sqlList, sps);
                            if (sqlList != null && sqlList.Count > 0)
                            {
                                var handoverRet = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
                                Log.SaveLogByBusiness(string.Format("购买预付卡{0}写入交班明细{1}", model.SalesNo, handoverRet));
                            }
                        }
                        



                        DrasaRiaMessageBox.ShowMsg("购买成功！", "提示");
                        // The voice prompt plays only for a positive paid amount and when the
                        // config enables payment voice.
                        if (payAmt > 0 && SysConfig.GetInstance().SysINIData.PayOpenVoice == "1")
                        {
                            this.salesPayStr = this.CurrentPayment.PayCode + ":" + payAmt;
                            Voice.OpenVoice(salesPayStr, BaseForm.SalesMode);
                        }
                        if (this.isprintCouponBuy)
                        {
                            buyPreCardMaster printObj = pt;
                            // The copy count comes from txtNum at print time, so an edited value
                            // is used; empty text means one copy.
                            string nums = this.txtNum.Text.Trim();
                            if (!string.IsNullOrEmpty(nums))
                            {
                                printTickerNum = nums;
                            }
                            else
                            {
                                printTickerNum = "1";
                            }
                            // The using block has an empty body. The print form is only
                            // constructed with the order, a flag and the copy count, then
                            // disposed.
                            using (FrmCommonPrint f = new FrmCommonPrint(printObj, false, printTickerNum))
                            {
                            }

                            // When the hide-code option is off, each card number is also passed to
                            // its own print form, one per detail row.
                            if (SysConfig.GetInstance().SysINIData.PrtCardBuyPrintHideCode != "1")
                            {
                                if (printObj.preCardDetailList.Count > 0)
                                {
                                    for (int i2 = 0; i2 < printObj.preCardDetailList.Count; i2++)
                                    {
                                        using (FrmCommonPrint f = new FrmCommonPrint(printObj.preCardDetailList[i2].prepaidNo, false, string.Empty))
                                        {
                                        }
                                    }
                                }
                            }
                        }

                        // Setting DialogResult on a modal form closes it and tells the caller the
                        // purchase succeeded.
                        this.DialogResult = DialogResult.OK;
                        return;
                    }

                    #endregion
                }
                else
                {
                    // A server-side rejection is logged and shown with the server's message. The
                    // order id stays the same, so a retry sends the same id.
                    Log.SaveLogByBusiness(result.Data.msg);
                    DrasaRiaMessageBox.ShowMsg("预付卡购买失败！\r\n" + result.Data.msg, "提示");
                    return;
                }

            }
            else
            {
                Log.SaveLogByBusiness(result.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                return;
            }

            #endregion
        }

        /// <summary>
        /// 获取选择的预付卡
        /// </summary>
        public void GetSelectPreCard()
        {
            // Rebuilds the selection from the list bound to the grid. If the data source is not a
            // List<PerCardData>, the selection stays empty and buyPreCard asks the user to pick
            // cards.
            this.selectPreCardList.Clear();
            var list = this.dgvAct.DataSource as List<PerCardData>;
            if (list != null)
            {
                list.ForEach(p =>
                {
                    if (p.check)
                    {
                        this.selectPreCardList.Add(p);
                    }
                });
            }
        }
        #region 特殊函数
        /// <summary>
        /// 是否打印预付卡购买快捷键
        /// </summary>
        private void SetPrintShortcut()
        {
            // Flips the print switch and persists it as "true" or "false", which
            // SetIsPrintRechargePic reads back through GetBoolValue before redrawing the tick
            // picture.
            this.isprintCouponBuy = !isprintCouponBuy;
            string isvalue = this.isprintCouponBuy ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CouponBuy, isvalue);
            SetIsPrintRechargePic();
        }


        #endregion

        #region 窗体式样以及事件

        /// <summary>
        /// 窗体显示后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPreCardBuy_Shown(object sender, EventArgs e)
        {
            // Payment buttons and images are built here rather than in Load, then the cursor is
            // placed in the card-number box.
            this.InitForm();
            this.txtSearch.Focus(); //输入条码 
        }

        /// <summary>
        /// 切换查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPLClose_Click(object sender, EventArgs e)
        {
            // Returns to single search. It clears the list, labels and every batch filter, and
            // moves the grid up to the space the hidden batch panel used, matching the layout set
            // in Load.
            this.searchType = false;
            this.preCardList.Clear();

            palPiliang.Visible = false;
            dgvAct.Location = new System.Drawing.Point(3, 82);
            dgvAct.Height = 338;
            this.dgvAct.DataSource = null;

            this.lblAmt.Text = "0";
            this.lblTotal.Text = "0";
            txtSearch.Focus();

            lblPLName.Text = string.Empty;
            couponIdStr = string.Empty;
            couponNameStr = string.Empty;
            couponValidityStr = string.Empty;
            couponRetialPriceStr = 0;



        }
        private void FrmPreCardBuy_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel #bbbbbb border on all four sides, since the form has no window
                // border. Drawing errors are ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1
                  , ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }

        private void FrmPreCardBuy_Load(object sender, EventArgs e)
        {
            // Starts in single-search layout: the grid sits at y 82 with height 338, over the
            // space the hidden batch panel would take.
            dgvAct.Location = new System.Drawing.Point(3, 82);
            dgvAct.Height = 338;

            this.lblLine1.BackColor = Color.FromArgb(216, 216, 216);
            this.lblLine3.BackColor = Color.FromArgb(216, 216, 216);
            this.btnSearch.ForeColor = Color.White;
            this.btnPLSearch.ForeColor = Color.White;
        }

        #region 批量函数

        /// <summary>
        /// 批量切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatch_Click(object sender, EventArgs e)
        {
            // Switches to range search. It empties the list and totals, shows the batch panel,
            // pushes the grid down to the designer position (y 119, height 307) and clears the
            // single-number box.
            searchType = true;
            this.preCardList.Clear();

            palPiliang.Visible = true;
            dgvAct.Location = new System.Drawing.Point(3, 119);
            dgvAct.Height = 307;
            this.dgvAct.DataSource = null;

            this.lblAmt.Text = "0";
            this.lblTotal.Text = "0";
            this.txtSearch.Text = string.Empty;
            this.ActiveControl = txtPLStart;
            txtPLStart.Focus();

            couponIdStr = string.Empty;
            couponNameStr = string.Empty;
            couponValidityStr = string.Empty;
            couponRetialPriceStr = 0;
        }

        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPLSearch_Click(object sender, EventArgs e)
        {
            // Clears the single-number box so it plays no part in the range query. Both range
            // fields are emptied afterwards, whether or not cards were found.
            searchType = true;
            this.txtSearch.Text = string.Empty;
            selectPreCard();
            this.txtPLStart.Text = string.Empty;
            this.txtPLEnd.Text = string.Empty;//无论查询是否成功都置空
            this.txtPLStart.Focus();//查询后光标停留在起始卡号
        }
        #endregion
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clears the range fields before querying so that only the scanned number is sent. The
            // number box is emptied afterwards for the next scan.
            searchType = false;
            this.txtPLStart.Text = string.Empty;
            this.txtPLEnd.Text = string.Empty;//无论查询是否成功都置空
            selectPreCard();
            this.txtSearch.Text = string.Empty;
            this.txtSearch.Focus();

        }

        /// <summary>
        /// 导购员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklblSalesman_Click(object sender, EventArgs e)
        {
            SetCsmShortcut();
        }
        /// <summary>
        /// 选择顾客
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklblVipman_Click(object sender, EventArgs e)
        {
            ShowCustomer();
        }
        /// <summary>
        /// 其他支付方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOther_Click(object sender, EventArgs e)
        {
            // Highlights "other" and opens the full payment list. Only OK changes CurrentPayment.
            foreach (var item in buttons)
            {
                item.BackColor = TransparencyKey;
            }

            ((TButton)sender).BackColor = Color.FromArgb(220, 220, 220);
            using (FrmMorePay f = new FrmMorePay(lstPayment))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    this.CurrentPayment = f.SelectPayment;
                }
            }
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.buyPreCard();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 预付卡记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (row −1) or on the row header (column −1) are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    // The grid is always bound to preCardList, so the clicked row object is the
                    // same instance that is ticked or removed here.
                    var stu = ((List<PerCardData>)dgvAct.DataSource)[e.RowIndex];
                    if (string.Compare(dgvAct.Columns[e.ColumnIndex].Name, "chkOk", true) == 0 && stu != null)
                    {

                        // Flips the tick and its image in place. The final else branch then
                        // rebinds and recounts.
                        stu.check = !stu.check;
                        stu.actImage = stu.check ? this.ChkImage : this.UnChkImage;
                        this.dgvAct.Refresh();

                    }
                    if (string.Compare(dgvAct.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0 && stu != null)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除预付卡[" + stu.prepaidNo + "]", "确定") == DialogResult.No)
                        {
                            return;
                        }
                        // Removes the card from the source list after confirmation. The rebind in
                        // the else branch below updates the grid and totals.
                        this.preCardList.Remove(stu);
                    }
                    //修改价格
                    if (string.Compare(dgvAct.Columns[e.ColumnIndex].Name, "cardSalesPrice", true) == 0 || string.Compare(dgvAct.Columns[e.ColumnIndex].Name, "remark", true) == 0)
                    {
                        // Clicking a price or remark cell makes both columns editable only for
                        // rows whose isAdjustPrice is "1". The change applies to the whole column
                        // until another such click, and InspectAmt later picks up any edited
                        // price.
                        if(stu.isAdjustPrice == "1")
                        {
                            dgvAct.Columns["cardSalesPrice"].ReadOnly = false;
                            dgvAct.Columns["remark"].ReadOnly = false;
                        }
                        else
                        {
                            dgvAct.Columns["cardSalesPrice"].ReadOnly = true;
                            dgvAct.Columns["remark"].ReadOnly = true;
                        }
                        Statistics();
                    }
                    else
                    {
                        // Any other cell, including tick and delete, rebinds the list, recounts
                        // totals and returns focus to the card box. Exceptions in this handler are
                        // swallowed.
                        this.Bind(preCardList);
                        this.Statistics();
                        this.txtSearch.Focus();
                    }
                }
                catch
                {

                }
            }

        }
        private void picPrint_Click(object sender, EventArgs e)
        {
            this.SetPrintShortcut();
        }
        /// <summary>
        /// 更换卡券名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPLGenhuan_Click(object sender, EventArgs e)
        {
            // Choosing a card name sets the id filter used by later range queries and shows its
            // name, validity and price. Cancelling keeps the previous choice.
            using (FrmCouponpurhName f = new FrmCouponpurhName("PreCard"))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowInTaskbar = false;
                f.Activate();
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    this.couponIdStr = f.CouponId;
                    this.couponNameStr = f.CouponName;
                    this.couponValidityStr = f.CouponValidity;
                    this.couponRetialPriceStr = f.CouponRetialPrice;
                    this.lblPLName.Text = couponNameStr + " 有效期:" + couponValidityStr + " 售价:" + couponRetialPriceStr;
                }

            }

        }
        #endregion

        #region 快捷键
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPreCardBuy_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 picks a member, F6 toggles slip printing, F7 picks a salesman, Enter runs the
            // search for the current mode, and F12 confirms the purchase.
            if (e.KeyCode == Keys.F8)
            {
                this.lklblVipman_Click(null, e);
            }
            if (e.KeyCode == Keys.F6)
            {
                this.SetPrintShortcut();//是否打印购买单
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.SetCsmShortcut();//添加导购员
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (searchType)
                {
                    this.btnPLSearch.PerformClick();
                }
                else
                {
                    this.btnSearch.PerformClick();
                }
            }
            if (e.KeyCode == Keys.F12)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// 预付卡明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDetails_Click(object sender, EventArgs e)
        {
            // Opens the details form as a borderless modal window filling the primary screen's
            // working area.
            Form form = new FrmPreCardDetails();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.FormBorderStyle = FormBorderStyle.None;//隐藏标题栏 
            form.Location = new System.Drawing.Point(0, 0);
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            form.Size = new Size(width, height);//设置窗体大小 
            form.Activate();
            form.ShowDialog();


        }
        #endregion
        /// <summary>
        /// 卡号输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

        int[] ts = new int[2];
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (!SysConfig.GetInstance().G_LoginStaff.IsKeyboardPreCard)
            {
                string searchText = this.txtSearch.Text.Trim();
                //保存时间
                if (searchText.Length % 2 != 0)
                {
                    ts[0] = DateTime.Now.Millisecond;
                }
                else
                {
                    ts[1] = DateTime.Now.Millisecond;
                }
                //判断字符时间间隔
                int interval = Math.Abs(ts[1] - ts[0]);
                if (searchText.Length > 1 && Math.Min(interval, 1000 - interval) > 40)
                {
                    this.txtSearch.Text = "";
                    ts[0] = ts[1] = 0;
                    txtSearch.Refresh();
                }
            }

        }

        private void txtPLStart_KeyUp(object sender, KeyEventArgs e)
        {
            if (!SysConfig.GetInstance().G_LoginStaff.IsKeyboardPreCard)
            {
                string startNoText = this.txtPLStart.Text.Trim();
                //保存时间
                if (startNoText.Length % 2 != 0)
                {
                    ts[0] = DateTime.Now.Millisecond;
                }
                else
                {
                    ts[1] = DateTime.Now.Millisecond;
                }
                //判断字符时间间隔
                int interval = Math.Abs(ts[1] - ts[0]);
                if (startNoText.Length > 1 && Math.Min(interval, 1000 - interval) > 40)
                {
                    this.txtPLStart.Text = "";
                    ts[0] = ts[1] = 0;
                    txtPLStart.Refresh();
                }
            }

        }

        private void txtPLEnd_KeyUp(object sender, KeyEventArgs e)
        {
            if (!SysConfig.GetInstance().G_LoginStaff.IsKeyboardPreCard)
            {
                string endNoText = this.txtPLEnd.Text.Trim();
                //保存时间
                if (endNoText.Length % 2 != 0)
                {
                    ts[0] = DateTime.Now.Millisecond;
                }
                else
                {
                    ts[1] = DateTime.Now.Millisecond;
                }
                //判断字符时间间隔
                int interval = Math.Abs(ts[1] - ts[0]);
                if (endNoText.Length > 1 && Math.Min(interval, 1000 - interval) > 40)
                {
                    this.txtPLEnd.Text = "";
                    ts[0] = ts[1] = 0;
                    txtPLEnd.Refresh();
                }
            }

        }

        /// <summary>
        /// 打印规则选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPrintHideCode_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the hide-code choice as "1" or "0" in the INI file and the live config.
            // buyPreCard reads the config at print time, so the change takes effect immediately.
            var val = chkPrintHideCode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("BackendCloud", INIType.PrtCardBuyPrintHideCode, val);
            SysConfig.GetInstance().SysINIData.PrtCardBuyPrintHideCode = val;
        }
        /// <summary>
        /// 回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs a single search only when the box has text, which avoids an empty-number
            // warning on a bare Enter.
            if (e.KeyCode == Keys.Enter && !string.IsNullOrEmpty(this.txtSearch.Text.Trim()))
            {
                this.btnSearch.PerformClick();
            }
        }
    }
}
