namespace DrasaRia.MainMenu
{
    partial class FrmCouponPay
    {
        private void InitializeComponent()
        {
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTilte = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.btnYHQ = new DrasaRia.TControl.UCButton();
            this.btnMTLS = new DrasaRia.TControl.UCButton();
            this.btnMTCY = new DrasaRia.TControl.UCButton();
            this.btnDY = new DrasaRia.TControl.UCButton();
            this.ptbFun = new System.Windows.Forms.PictureBox();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.btnSearch = new DrasaRia.TControl.UCButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtCouponCode = new TextBoxWatermark.WatermarkTextBox();
            this.pnl05 = new System.Windows.Forms.Panel();
            this.btnOk = new DrasaRia.TControl.UCButton();
            this.flpCoupon = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl02 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ptbPage = new System.Windows.Forms.PictureBox();
            this.ptbNext = new System.Windows.Forms.PictureBox();
            this.btnYHQ1 = new DrasaRia.TControl.UCButton();
            this.tbpHome.SuspendLayout();
            this.pnlTilte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlFun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFun)).BeginInit();
            this.pnlSelect.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            this.pnl05.SuspendLayout();
            this.pnl02.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbNext)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(243)))));
            this.tbpHome.ColumnCount = 3;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tbpHome.Controls.Add(this.pnlTilte, 0, 0);
            this.tbpHome.Controls.Add(this.pnlSelect, 1, 2);
            this.tbpHome.Controls.Add(this.pnl05, 1, 4);
            this.tbpHome.Controls.Add(this.flpCoupon, 1, 3);
            this.tbpHome.Controls.Add(this.pnl02, 2, 3);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 5;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.Size = new System.Drawing.Size(1024, 720);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTilte
            // 
            this.pnlTilte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(99)))), ((int)(((byte)(179)))));
            this.tbpHome.SetColumnSpan(this.pnlTilte, 3);
            this.pnlTilte.Controls.Add(this.btnClose);
            this.pnlTilte.Controls.Add(this.lblTitle);
            this.pnlTilte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTilte.Location = new System.Drawing.Point(0, 0);
            this.pnlTilte.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTilte.Name = "pnlTilte";
            this.pnlTilte.Size = new System.Drawing.Size(1024, 45);
            this.pnlTilte.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Location = new System.Drawing.Point(3, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 45);
            this.btnClose.TabIndex = 331;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(473, 6);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(79, 33);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "核券";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFun
            // 
            this.tbpHome.SetColumnSpan(this.pnlFun, 3);
            this.pnlFun.Controls.Add(this.btnYHQ1);
            this.pnlFun.Controls.Add(this.btnYHQ);
            this.pnlFun.Controls.Add(this.btnMTLS);
            this.pnlFun.Controls.Add(this.btnMTCY);
            this.pnlFun.Controls.Add(this.btnDY);
            this.pnlFun.Controls.Add(this.ptbFun);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 45);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(1024, 62);
            this.pnlFun.TabIndex = 1;
            // 
            // btnYHQ
            // 
            this.btnYHQ.BackColor = System.Drawing.Color.White;
            this.btnYHQ.BtnBackColor = System.Drawing.Color.White;
            this.btnYHQ.BtnFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnYHQ.BtnForeColor = System.Drawing.Color.Black;
            this.btnYHQ.BtnText = "快手券";
            this.btnYHQ.ConerRadius = 50;
            this.btnYHQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYHQ.EnabledMouseEffect = false;
            this.btnYHQ.FillColor = System.Drawing.Color.White;
            this.btnYHQ.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnYHQ.IsRadius = true;
            this.btnYHQ.IsShowRect = true;
            this.btnYHQ.IsShowTips = false;
            this.btnYHQ.Location = new System.Drawing.Point(572, 6);
            this.btnYHQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnYHQ.Name = "btnYHQ";
            this.btnYHQ.RectColor = System.Drawing.Color.Empty;
            this.btnYHQ.RectWidth = 1;
            this.btnYHQ.Size = new System.Drawing.Size(140, 50);
            this.btnYHQ.TabIndex = 338;
            this.btnYHQ.TabStop = false;
            this.btnYHQ.Tag = "KS";
            this.btnYHQ.TipsColor = System.Drawing.Color.Empty;
            this.btnYHQ.TipsText = "";
            // 
            // btnMTLS
            // 
            this.btnMTLS.BackColor = System.Drawing.Color.White;
            this.btnMTLS.BtnBackColor = System.Drawing.Color.White;
            this.btnMTLS.BtnFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnMTLS.BtnForeColor = System.Drawing.Color.Black;
            this.btnMTLS.BtnText = "美团零售";
            this.btnMTLS.ConerRadius = 50;
            this.btnMTLS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMTLS.EnabledMouseEffect = false;
            this.btnMTLS.FillColor = System.Drawing.Color.White;
            this.btnMTLS.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnMTLS.IsRadius = true;
            this.btnMTLS.IsShowRect = true;
            this.btnMTLS.IsShowTips = false;
            this.btnMTLS.Location = new System.Drawing.Point(432, 6);
            this.btnMTLS.Margin = new System.Windows.Forms.Padding(0);
            this.btnMTLS.Name = "btnMTLS";
            this.btnMTLS.RectColor = System.Drawing.Color.Empty;
            this.btnMTLS.RectWidth = 1;
            this.btnMTLS.Size = new System.Drawing.Size(140, 50);
            this.btnMTLS.TabIndex = 337;
            this.btnMTLS.TabStop = false;
            this.btnMTLS.Tag = "MTLS";
            this.btnMTLS.TipsColor = System.Drawing.Color.Empty;
            this.btnMTLS.TipsText = "";
            // 
            // btnMTCY
            // 
            this.btnMTCY.BackColor = System.Drawing.Color.White;
            this.btnMTCY.BtnBackColor = System.Drawing.Color.White;
            this.btnMTCY.BtnFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnMTCY.BtnForeColor = System.Drawing.Color.Black;
            this.btnMTCY.BtnText = "美团餐饮";
            this.btnMTCY.ConerRadius = 50;
            this.btnMTCY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMTCY.EnabledMouseEffect = false;
            this.btnMTCY.FillColor = System.Drawing.Color.White;
            this.btnMTCY.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnMTCY.IsRadius = true;
            this.btnMTCY.IsShowRect = true;
            this.btnMTCY.IsShowTips = false;
            this.btnMTCY.Location = new System.Drawing.Point(293, 6);
            this.btnMTCY.Margin = new System.Windows.Forms.Padding(0);
            this.btnMTCY.Name = "btnMTCY";
            this.btnMTCY.RectColor = System.Drawing.Color.Empty;
            this.btnMTCY.RectWidth = 1;
            this.btnMTCY.Size = new System.Drawing.Size(140, 50);
            this.btnMTCY.TabIndex = 336;
            this.btnMTCY.TabStop = false;
            this.btnMTCY.Tag = "MTCY";
            this.btnMTCY.TipsColor = System.Drawing.Color.Empty;
            this.btnMTCY.TipsText = "";
            // 
            // btnDY
            // 
            this.btnDY.BackColor = System.Drawing.Color.White;
            this.btnDY.BtnBackColor = System.Drawing.Color.White;
            this.btnDY.BtnFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnDY.BtnForeColor = System.Drawing.Color.Black;
            this.btnDY.BtnText = "抖音券";
            this.btnDY.ConerRadius = 50;
            this.btnDY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDY.EnabledMouseEffect = false;
            this.btnDY.FillColor = System.Drawing.Color.White;
            this.btnDY.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.btnDY.IsRadius = true;
            this.btnDY.IsShowRect = true;
            this.btnDY.IsShowTips = false;
            this.btnDY.Location = new System.Drawing.Point(152, 6);
            this.btnDY.Margin = new System.Windows.Forms.Padding(0);
            this.btnDY.Name = "btnDY";
            this.btnDY.RectColor = System.Drawing.Color.Empty;
            this.btnDY.RectWidth = 1;
            this.btnDY.Size = new System.Drawing.Size(140, 50);
            this.btnDY.TabIndex = 335;
            this.btnDY.TabStop = false;
            this.btnDY.Tag = "DY";
            this.btnDY.TipsColor = System.Drawing.Color.Empty;
            this.btnDY.TipsText = "";
            // 
            // ptbFun
            // 
            this.ptbFun.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouponFunBg;
            this.ptbFun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbFun.Location = new System.Drawing.Point(152, 6);
            this.ptbFun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ptbFun.Name = "ptbFun";
            this.ptbFun.Size = new System.Drawing.Size(705, 50);
            this.ptbFun.TabIndex = 334;
            this.ptbFun.TabStop = false;
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.pnlQuery);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelect.Location = new System.Drawing.Point(220, 107);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(584, 55);
            this.pnlSelect.TabIndex = 2;
            // 
            // pnlQuery
            // 
            this.pnlQuery.BackColor = System.Drawing.Color.White;
            this.pnlQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlQuery.Controls.Add(this.btnSearch);
            this.pnlQuery.Controls.Add(this.pictureBox1);
            this.pnlQuery.Controls.Add(this.btnKeyboard);
            this.pnlQuery.Controls.Add(this.txtCouponCode);
            this.pnlQuery.Location = new System.Drawing.Point(3, 6);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(580, 46);
            this.pnlQuery.TabIndex = 331;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BtnBackColor = System.Drawing.Color.White;
            this.btnSearch.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BtnText = "查询";
            this.btnSearch.ConerRadius = 5;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.EnabledMouseEffect = false;
            this.btnSearch.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(107)))), ((int)(((byte)(68)))));
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = true;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.Location = new System.Drawing.Point(505, 2);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RectColor = System.Drawing.Color.Empty;
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(75, 44);
            this.btnSearch.TabIndex = 332;
            this.btnSearch.TabStop = false;
            this.btnSearch.Tag = "";
            this.btnSearch.TipsColor = System.Drawing.Color.Empty;
            this.btnSearch.TipsText = "";
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_BtnClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouponQuery;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(12, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 55;
            this.pictureBox1.TabStop = false;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.White;
            this.btnKeyboard.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouponKey;
            this.btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard.Location = new System.Drawing.Point(448, 3);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 40);
            this.btnKeyboard.TabIndex = 54;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // txtCouponCode
            // 
            this.txtCouponCode.BackColor = System.Drawing.Color.White;
            this.txtCouponCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCouponCode.EmptyTextTip = null;
            this.txtCouponCode.Font = new System.Drawing.Font("宋体", 17F);
            this.txtCouponCode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtCouponCode.Location = new System.Drawing.Point(54, 11);
            this.txtCouponCode.MaxLength = 50;
            this.txtCouponCode.Name = "txtCouponCode";
            this.txtCouponCode.ShortcutsEnabled = false;
            this.txtCouponCode.Size = new System.Drawing.Size(391, 26);
            this.txtCouponCode.TabIndex = 53;
            // 
            // pnl05
            // 
            this.pnl05.Controls.Add(this.btnOk);
            this.pnl05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl05.Location = new System.Drawing.Point(220, 672);
            this.pnl05.Margin = new System.Windows.Forms.Padding(0);
            this.pnl05.Name = "pnl05";
            this.pnl05.Size = new System.Drawing.Size(584, 48);
            this.pnl05.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BtnBackColor = System.Drawing.Color.White;
            this.btnOk.BtnFont = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnText = "核销Enter";
            this.btnOk.ConerRadius = 5;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.EnabledMouseEffect = false;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(99)))), ((int)(((byte)(179)))));
            this.btnOk.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = true;
            this.btnOk.IsShowTips = false;
            this.btnOk.Location = new System.Drawing.Point(169, 1);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.Empty;
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(240, 44);
            this.btnOk.TabIndex = 333;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = "H";
            this.btnOk.TipsColor = System.Drawing.Color.Empty;
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_BtnClick);
            // 
            // flpCoupon
            // 
            this.flpCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpCoupon.Location = new System.Drawing.Point(220, 165);
            this.flpCoupon.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpCoupon.Name = "flpCoupon";
            this.flpCoupon.Size = new System.Drawing.Size(584, 507);
            this.flpCoupon.TabIndex = 4;
            // 
            // pnl02
            // 
            this.pnl02.Controls.Add(this.flowLayoutPanel1);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(805, 165);
            this.pnl02.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(216, 504);
            this.pnl02.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ptbPage);
            this.flowLayoutPanel1.Controls.Add(this.ptbNext);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(216, 504);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // ptbPage
            // 
            this.ptbPage.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CoupDown;
            this.ptbPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbPage.Location = new System.Drawing.Point(3, 455);
            this.ptbPage.Name = "ptbPage";
            this.ptbPage.Size = new System.Drawing.Size(46, 46);
            this.ptbPage.TabIndex = 1;
            this.ptbPage.TabStop = false;
            // 
            // ptbNext
            // 
            this.ptbNext.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CoupNext;
            this.ptbNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbNext.Location = new System.Drawing.Point(3, 403);
            this.ptbNext.Name = "ptbNext";
            this.ptbNext.Size = new System.Drawing.Size(46, 46);
            this.ptbNext.TabIndex = 0;
            this.ptbNext.TabStop = false;
            // 
            // btnYHQ1
            // 
            this.btnYHQ1.BackColor = System.Drawing.Color.White;
            this.btnYHQ1.BtnBackColor = System.Drawing.Color.White;
            this.btnYHQ1.BtnFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnYHQ1.BtnForeColor = System.Drawing.Color.Black;
            this.btnYHQ1.BtnText = "优惠券";
            this.btnYHQ1.ConerRadius = 50;
            this.btnYHQ1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYHQ1.EnabledMouseEffect = false;
            this.btnYHQ1.FillColor = System.Drawing.Color.White;
            this.btnYHQ1.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnYHQ1.IsRadius = true;
            this.btnYHQ1.IsShowRect = true;
            this.btnYHQ1.IsShowTips = false;
            this.btnYHQ1.Location = new System.Drawing.Point(714, 6);
            this.btnYHQ1.Margin = new System.Windows.Forms.Padding(0);
            this.btnYHQ1.Name = "btnYHQ1";
            this.btnYHQ1.RectColor = System.Drawing.Color.Empty;
            this.btnYHQ1.RectWidth = 1;
            this.btnYHQ1.Size = new System.Drawing.Size(140, 50);
            this.btnYHQ1.TabIndex = 339;
            this.btnYHQ1.TabStop = false;
            this.btnYHQ1.Tag = "YHQ";
            this.btnYHQ1.TipsColor = System.Drawing.Color.Empty;
            this.btnYHQ1.TipsText = "";
            // 
            // FrmCouponPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCouponPay";
            this.Text = "核券";
            this.Shown += new System.EventHandler(this.FrmCouponPay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCouponPay_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTilte.ResumeLayout(false);
            this.pnlTilte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlFun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbFun)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            this.pnl05.ResumeLayout(false);
            this.pnl02.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbNext)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
