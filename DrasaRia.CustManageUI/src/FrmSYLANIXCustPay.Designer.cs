namespace DrasaRia.CustManageUI
{
    partial class FrmSYLANIXCustPay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSYLANIXCustPay));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlXia = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.btnQuery = new DrasaRia.TControl.UCButton();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.lblpaidAmt = new System.Windows.Forms.Label();
            this.lbldueAmt = new System.Windows.Forms.Label();
            this.lblpaid = new System.Windows.Forms.Label();
            this.lbldue = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.picCardQuery = new System.Windows.Forms.PictureBox();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.btnDel = new DrasaRia.TControl.UCButton();
            this.btnSearch = new DrasaRia.TControl.UCButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtSearch = new TextBoxWatermark.WatermarkTextBox();
            this.pnlVip = new System.Windows.Forms.Panel();
            this.ucNumKeyOther1 = new DrasaRia.MainMenu.UcNumKeyOther();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlVipBack = new System.Windows.Forms.Panel();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblttlrecharge = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblStartDateTxt = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.lblttlrechargeTxt = new System.Windows.Forms.Label();
            this.lblcustMobile = new System.Windows.Forms.Label();
            this.tbpHome.SuspendLayout();
            this.pnlXia.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCardQuery)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            this.pnlVip.SuspendLayout();
            this.pnlVipBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlXia, 0, 3);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlQuery, 0, 1);
            this.tbpHome.Controls.Add(this.pnlVip, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.Size = new System.Drawing.Size(906, 590);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlXia
            // 
            this.pnlXia.Controls.Add(this.btnCancel);
            this.pnlXia.Controls.Add(this.btnQuery);
            this.pnlXia.Controls.Add(this.btnOK);
            this.pnlXia.Controls.Add(this.lblpaidAmt);
            this.pnlXia.Controls.Add(this.lbldueAmt);
            this.pnlXia.Controls.Add(this.lblpaid);
            this.pnlXia.Controls.Add(this.lbldue);
            this.pnlXia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlXia.Location = new System.Drawing.Point(1, 525);
            this.pnlXia.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlXia.Name = "pnlXia";
            this.pnlXia.Size = new System.Drawing.Size(904, 64);
            this.pnlXia.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BtnBackColor = System.Drawing.Color.White;
            this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.BtnForeColor = System.Drawing.Color.Black;
            this.btnCancel.BtnText = "取消 ESC";
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EnabledMouseEffect = false;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.Location = new System.Drawing.Point(794, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(90, 45);
            this.btnCancel.TabIndex = 59;
            this.btnCancel.TabStop = false;
            this.btnCancel.TipsColor = System.Drawing.Color.Empty;
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.White;
            this.btnQuery.BtnBackColor = System.Drawing.Color.White;
            this.btnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnQuery.BtnForeColor = System.Drawing.Color.White;
            this.btnQuery.BtnText = "订单查询";
            this.btnQuery.ConerRadius = 10;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.EnabledMouseEffect = false;
            this.btnQuery.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnQuery.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.IsShowTips = false;
            this.btnQuery.Location = new System.Drawing.Point(558, 8);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(90, 45);
            this.btnQuery.TabIndex = 58;
            this.btnQuery.TabStop = false;
            this.btnQuery.TipsColor = System.Drawing.Color.Empty;
            this.btnQuery.TipsText = "";
            this.btnQuery.Visible = false;
            this.btnQuery.BtnClick += new System.EventHandler(this.btnQuery_BtnClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BtnBackColor = System.Drawing.Color.White;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "确认支付 Enter";
            this.btnOK.ConerRadius = 10;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(676, 8);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(90, 45);
            this.btnOK.TabIndex = 58;
            this.btnOK.TabStop = false;
            this.btnOK.TipsColor = System.Drawing.Color.Empty;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // lblpaidAmt
            // 
            this.lblpaidAmt.AutoSize = true;
            this.lblpaidAmt.Font = new System.Drawing.Font("宋体", 14F);
            this.lblpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblpaidAmt.Location = new System.Drawing.Point(284, 19);
            this.lblpaidAmt.Name = "lblpaidAmt";
            this.lblpaidAmt.Size = new System.Drawing.Size(19, 19);
            this.lblpaidAmt.TabIndex = 65;
            this.lblpaidAmt.Text = "0";
            // 
            // lbldueAmt
            // 
            this.lbldueAmt.AutoSize = true;
            this.lbldueAmt.Font = new System.Drawing.Font("宋体", 14F);
            this.lbldueAmt.ForeColor = System.Drawing.Color.Red;
            this.lbldueAmt.Location = new System.Drawing.Point(88, 19);
            this.lbldueAmt.Name = "lbldueAmt";
            this.lbldueAmt.Size = new System.Drawing.Size(19, 19);
            this.lbldueAmt.TabIndex = 64;
            this.lbldueAmt.Text = "0";
            // 
            // lblpaid
            // 
            this.lblpaid.AutoSize = true;
            this.lblpaid.Font = new System.Drawing.Font("宋体", 14F);
            this.lblpaid.Location = new System.Drawing.Point(195, 18);
            this.lblpaid.Name = "lblpaid";
            this.lblpaid.Size = new System.Drawing.Size(95, 19);
            this.lblpaid.TabIndex = 62;
            this.lblpaid.Text = "实付金额:";
            // 
            // lbldue
            // 
            this.lbldue.AutoSize = true;
            this.lbldue.Font = new System.Drawing.Font("宋体", 14F);
            this.lbldue.Location = new System.Drawing.Point(1, 18);
            this.lbldue.Name = "lbldue";
            this.lbldue.Size = new System.Drawing.Size(95, 19);
            this.lbldue.TabIndex = 59;
            this.lbldue.Text = "应付金额:";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 65);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(322, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(213, 33);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "优享会员支付";
            // 
            // pnlQuery
            // 
            this.pnlQuery.BackColor = System.Drawing.Color.White;
            this.pnlQuery.Controls.Add(this.picCardQuery);
            this.pnlQuery.Controls.Add(this.pnlLine);
            this.pnlQuery.Controls.Add(this.btnDel);
            this.pnlQuery.Controls.Add(this.btnSearch);
            this.pnlQuery.Controls.Add(this.panel5);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuery.Location = new System.Drawing.Point(0, 65);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(906, 65);
            this.pnlQuery.TabIndex = 2;
            // 
            // picCardQuery
            // 
            this.picCardQuery.BackColor = System.Drawing.Color.Transparent;
            this.picCardQuery.Location = new System.Drawing.Point(755, 10);
            this.picCardQuery.Name = "picCardQuery";
            this.picCardQuery.Size = new System.Drawing.Size(108, 40);
            this.picCardQuery.TabIndex = 308;
            this.picCardQuery.TabStop = false;
            this.picCardQuery.Click += new System.EventHandler(this.picCardQuery_Click);
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLine.Location = new System.Drawing.Point(0, 64);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(906, 1);
            this.pnlLine.TabIndex = 59;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.White;
            this.btnDel.BtnBackColor = System.Drawing.Color.White;
            this.btnDel.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnDel.BtnForeColor = System.Drawing.Color.Black;
            this.btnDel.BtnText = "清除Del";
            this.btnDel.ConerRadius = 10;
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.EnabledMouseEffect = false;
            this.btnDel.FillColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnDel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.Black;
            this.btnDel.IsRadius = true;
            this.btnDel.IsShowRect = true;
            this.btnDel.IsShowTips = false;
            this.btnDel.Location = new System.Drawing.Point(640, 7);
            this.btnDel.Margin = new System.Windows.Forms.Padding(0);
            this.btnDel.Name = "btnDel";
            this.btnDel.RectColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnDel.RectWidth = 1;
            this.btnDel.Size = new System.Drawing.Size(90, 45);
            this.btnDel.TabIndex = 58;
            this.btnDel.TabStop = false;
            this.btnDel.TipsColor = System.Drawing.Color.Empty;
            this.btnDel.TipsText = "";
            this.btnDel.BtnClick += new System.EventHandler(this.btnDel_BtnClick);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BtnBackColor = System.Drawing.Color.White;
            this.btnSearch.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BtnText = "查询Enter";
            this.btnSearch.ConerRadius = 10;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.EnabledMouseEffect = false;
            this.btnSearch.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnSearch.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = true;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.Location = new System.Drawing.Point(526, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(90, 45);
            this.btnSearch.TabIndex = 57;
            this.btnSearch.TabStop = false;
            this.btnSearch.TipsColor = System.Drawing.Color.Empty;
            this.btnSearch.TipsText = "";
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_BtnClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.btnKeyboard);
            this.panel5.Controls.Add(this.txtSearch);
            this.panel5.Location = new System.Drawing.Point(212, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(300, 48);
            this.panel5.TabIndex = 49;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Location = new System.Drawing.Point(255, 10);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 28);
            this.btnKeyboard.TabIndex = 60;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.EmptyTextTip = null;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 18F);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSearch.Location = new System.Drawing.Point(6, 11);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.ShortcutsEnabled = false;
            this.txtSearch.Size = new System.Drawing.Size(243, 28);
            this.txtSearch.TabIndex = 52;
            // 
            // pnlVip
            // 
            this.pnlVip.BackColor = System.Drawing.Color.Transparent;
            this.pnlVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlVip.Controls.Add(this.ucNumKeyOther1);
            this.pnlVip.Controls.Add(this.panel1);
            this.pnlVip.Controls.Add(this.pnlVipBack);
            this.pnlVip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVip.Location = new System.Drawing.Point(0, 130);
            this.pnlVip.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVip.Name = "pnlVip";
            this.pnlVip.Size = new System.Drawing.Size(906, 395);
            this.pnlVip.TabIndex = 5;
            // 
            // ucNumKeyOther1
            // 
            this.ucNumKeyOther1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKeyOther1.Location = new System.Drawing.Point(212, 1);
            this.ucNumKeyOther1.Name = "ucNumKeyOther1";
            this.ucNumKeyOther1.Size = new System.Drawing.Size(410, 253);
            this.ucNumKeyOther1.TabIndex = 316;
            this.ucNumKeyOther1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 394);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(906, 1);
            this.panel1.TabIndex = 60;
            // 
            // pnlVipBack
            // 
            this.pnlVipBack.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.SYLANIXCustBack;
            this.pnlVipBack.Controls.Add(this.lblStartDate);
            this.pnlVipBack.Controls.Add(this.lblttlrecharge);
            this.pnlVipBack.Controls.Add(this.lblCustName);
            this.pnlVipBack.Controls.Add(this.lblStartDateTxt);
            this.pnlVipBack.Controls.Add(this.lblCustCode);
            this.pnlVipBack.Controls.Add(this.lblttlrechargeTxt);
            this.pnlVipBack.Controls.Add(this.lblcustMobile);
            this.pnlVipBack.Location = new System.Drawing.Point(115, 25);
            this.pnlVipBack.Name = "pnlVipBack";
            this.pnlVipBack.Size = new System.Drawing.Size(684, 342);
            this.pnlVipBack.TabIndex = 317;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblStartDate.ForeColor = System.Drawing.Color.White;
            this.lblStartDate.Location = new System.Drawing.Point(444, 271);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(162, 27);
            this.lblStartDate.TabIndex = 8;
            this.lblStartDate.Text = "2024-12-23";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblttlrecharge
            // 
            this.lblttlrecharge.AutoSize = true;
            this.lblttlrecharge.BackColor = System.Drawing.Color.Transparent;
            this.lblttlrecharge.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.lblttlrecharge.ForeColor = System.Drawing.Color.Red;
            this.lblttlrecharge.Location = new System.Drawing.Point(91, 266);
            this.lblttlrecharge.Name = "lblttlrecharge";
            this.lblttlrecharge.Size = new System.Drawing.Size(66, 33);
            this.lblttlrecharge.TabIndex = 7;
            this.lblttlrecharge.Text = "000";
            this.lblttlrecharge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.BackColor = System.Drawing.Color.Transparent;
            this.lblCustName.Font = new System.Drawing.Font("宋体", 26F, System.Drawing.FontStyle.Bold);
            this.lblCustName.ForeColor = System.Drawing.Color.White;
            this.lblCustName.Location = new System.Drawing.Point(72, 44);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(87, 35);
            this.lblCustName.TabIndex = 2;
            this.lblCustName.Text = "姓名";
            // 
            // lblStartDateTxt
            // 
            this.lblStartDateTxt.AutoSize = true;
            this.lblStartDateTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDateTxt.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblStartDateTxt.ForeColor = System.Drawing.Color.White;
            this.lblStartDateTxt.Location = new System.Drawing.Point(468, 231);
            this.lblStartDateTxt.Name = "lblStartDateTxt";
            this.lblStartDateTxt.Size = new System.Drawing.Size(96, 27);
            this.lblStartDateTxt.TabIndex = 6;
            this.lblStartDateTxt.Text = "有效期";
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblCustCode.ForeColor = System.Drawing.Color.White;
            this.lblCustCode.Location = new System.Drawing.Point(72, 94);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(96, 27);
            this.lblCustCode.TabIndex = 3;
            this.lblCustCode.Text = "卡号：";
            // 
            // lblttlrechargeTxt
            // 
            this.lblttlrechargeTxt.AutoSize = true;
            this.lblttlrechargeTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblttlrechargeTxt.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblttlrechargeTxt.ForeColor = System.Drawing.Color.White;
            this.lblttlrechargeTxt.Location = new System.Drawing.Point(97, 231);
            this.lblttlrechargeTxt.Name = "lblttlrechargeTxt";
            this.lblttlrechargeTxt.Size = new System.Drawing.Size(68, 27);
            this.lblttlrechargeTxt.TabIndex = 5;
            this.lblttlrechargeTxt.Text = "余额";
            // 
            // lblcustMobile
            // 
            this.lblcustMobile.AutoSize = true;
            this.lblcustMobile.BackColor = System.Drawing.Color.Transparent;
            this.lblcustMobile.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblcustMobile.ForeColor = System.Drawing.Color.White;
            this.lblcustMobile.Location = new System.Drawing.Point(314, 94);
            this.lblcustMobile.Name = "lblcustMobile";
            this.lblcustMobile.Size = new System.Drawing.Size(96, 27);
            this.lblcustMobile.TabIndex = 4;
            this.lblcustMobile.Text = "手机：";
            // 
            // FrmSYLANIXCustPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 590);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSYLANIXCustPay";
            this.Text = "FrmSYLANIXCustPay";
            this.Shown += new System.EventHandler(this.FrmSYLANIXCustPay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSYLANIXCustPay_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlXia.ResumeLayout(false);
            this.pnlXia.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCardQuery)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            this.pnlVip.ResumeLayout(false);
            this.pnlVipBack.ResumeLayout(false);
            this.pnlVipBack.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQuery;
        private DrasaRia.TControl.UCButton btnSearch;
        private System.Windows.Forms.Panel panel5;
        public TextBoxWatermark.WatermarkTextBox txtSearch;
        private DrasaRia.TControl.UCButton btnDel;
        private System.Windows.Forms.Panel pnlXia;
        private DrasaRia.TControl.UCButton btnCancel;
        public DrasaRia.TControl.UCButton btnQuery;
        private DrasaRia.TControl.UCButton btnOK;
        private System.Windows.Forms.Label lblpaidAmt;
        private System.Windows.Forms.Label lbldueAmt;
        private System.Windows.Forms.Label lblpaid;
        private System.Windows.Forms.Label lbldue;
        private System.Windows.Forms.Panel pnlVip;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblStartDateTxt;
        private System.Windows.Forms.Label lblttlrechargeTxt;
        private System.Windows.Forms.Label lblcustMobile;
        private DrasaRia.MainMenu.UcNumKeyOther ucNumKeyOther1;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private System.Windows.Forms.PictureBox picCardQuery;
        private System.Windows.Forms.Panel pnlVipBack;
        private System.Windows.Forms.Label lblttlrecharge;
        private System.Windows.Forms.Label lblStartDate;
    }
}
