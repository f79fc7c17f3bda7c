namespace DrasaRia.MainMenu
{
    partial class FrmAutoMainOne
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAutoMainOne));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tblBackgroud = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.pnlColose = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.lblDown = new System.Windows.Forms.Label();
            this.pnlUP = new System.Windows.Forms.Panel();
            this.lblUP = new System.Windows.Forms.Label();
            this.pnlLogon = new System.Windows.Forms.Panel();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.lblSelect = new System.Windows.Forms.Label();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.tbpFill = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.palPayAmt = new System.Windows.Forms.Panel();
            this.picShop = new System.Windows.Forms.Panel();
            this.lblShopQty = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.pnlCall = new System.Windows.Forms.PictureBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.picCustLogin = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnInputCode = new DrasaRia.TControl.UCButton();
            this.btnPrint = new DrasaRia.TControl.UCButton();
            this.btnShoppingbags = new DrasaRia.TControl.UCButton();
            this.BtnDown = new DrasaRia.TControl.UCButton();
            this.BtnUp = new DrasaRia.TControl.UCButton();
            this.ucAutoNewItemList1 = new UCAutoNewItemList();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.ptnImage = new System.Windows.Forms.PictureBox();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.timerImgLoop = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlBackground.SuspendLayout();
            this.tblBackgroud.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.pnlUP.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.tbpFill.SuspendLayout();
            this.panel2.SuspendLayout();
            this.picShop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCall)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustLogin)).BeginInit();
            this.panel6.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptnImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(97)))), ((int)(((byte)(224)))));
            this.pnlBackground.Controls.Add(this.tblBackgroud);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1080, 1092);
            this.pnlBackground.TabIndex = 0;
            // 
            // tblBackgroud
            // 
            this.tblBackgroud.BackColor = System.Drawing.Color.Transparent;
            this.tblBackgroud.ColumnCount = 1;
            this.tblBackgroud.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackgroud.Controls.Add(this.pnlTitle, 0, 0);
            this.tblBackgroud.Controls.Add(this.pnlFill, 0, 1);
            this.tblBackgroud.Controls.Add(this.pnlBottom, 0, 2);
            this.tblBackgroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBackgroud.Location = new System.Drawing.Point(0, 0);
            this.tblBackgroud.Name = "tblBackgroud";
            this.tblBackgroud.RowCount = 3;
            this.tblBackgroud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tblBackgroud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackgroud.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 460F));
            this.tblBackgroud.Size = new System.Drawing.Size(1080, 1092);
            this.tblBackgroud.TabIndex = 0;
            this.tblBackgroud.Click += new System.EventHandler(this.ptnImage_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_head2;
            this.pnlTitle.Controls.Add(this.txtItemCode);
            this.pnlTitle.Controls.Add(this.pnlColose);
            this.pnlTitle.Controls.Add(this.lblVersion);
            this.pnlTitle.Controls.Add(this.pnlDown);
            this.pnlTitle.Controls.Add(this.pnlUP);
            this.pnlTitle.Controls.Add(this.pnlLogon);
            this.pnlTitle.Controls.Add(this.pnlSelect);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1080, 128);
            this.pnlTitle.TabIndex = 0;
            // 
            // txtItemCode
            // 
            this.txtItemCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(66)))), ((int)(((byte)(137)))));
            this.txtItemCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemCode.Font = new System.Drawing.Font("宋体", 2F);
            this.txtItemCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(66)))), ((int)(((byte)(137)))));
            this.txtItemCode.Location = new System.Drawing.Point(19, 15);
            this.txtItemCode.Margin = new System.Windows.Forms.Padding(1);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(80, 4);
            this.txtItemCode.TabIndex = 0;
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            this.txtItemCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // pnlColose
            // 
            this.pnlColose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlColose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.NoPayItem1;
            this.pnlColose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlColose.Location = new System.Drawing.Point(897, 27);
            this.pnlColose.Name = "pnlColose";
            this.pnlColose.Size = new System.Drawing.Size(166, 70);
            this.pnlColose.TabIndex = 11;
            this.pnlColose.Click += new System.EventHandler(this.pnlColose_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("楷体", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(165, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(274, 35);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "爱宝自助云收银";
            // 
            // pnlDown
            // 
            this.pnlDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDown.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNext;
            this.pnlDown.Controls.Add(this.lblDown);
            this.pnlDown.Location = new System.Drawing.Point(257, 27);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(160, 84);
            this.pnlDown.TabIndex = 1;
            this.pnlDown.Visible = false;
            // 
            // lblDown
            // 
            this.lblDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDown.AutoSize = true;
            this.lblDown.BackColor = System.Drawing.Color.Transparent;
            this.lblDown.Font = new System.Drawing.Font("宋体", 30F);
            this.lblDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblDown.Location = new System.Drawing.Point(30, 21);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(97, 40);
            this.lblDown.TabIndex = 0;
            this.lblDown.Text = "下页";
            // 
            // pnlUP
            // 
            this.pnlUP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlUP.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoUp;
            this.pnlUP.Controls.Add(this.lblUP);
            this.pnlUP.Location = new System.Drawing.Point(704, 27);
            this.pnlUP.Name = "pnlUP";
            this.pnlUP.Size = new System.Drawing.Size(160, 84);
            this.pnlUP.TabIndex = 0;
            this.pnlUP.Visible = false;
            // 
            // lblUP
            // 
            this.lblUP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUP.AutoSize = true;
            this.lblUP.Font = new System.Drawing.Font("宋体", 30F);
            this.lblUP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblUP.Location = new System.Drawing.Point(31, 22);
            this.lblUP.Name = "lblUP";
            this.lblUP.Size = new System.Drawing.Size(97, 40);
            this.lblUP.TabIndex = 0;
            this.lblUP.Text = "上页";
            // 
            // pnlLogon
            // 
            this.pnlLogon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlLogon.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewLOGO;
            this.pnlLogon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLogon.Location = new System.Drawing.Point(20, 27);
            this.pnlLogon.Name = "pnlLogon";
            this.pnlLogon.Size = new System.Drawing.Size(142, 70);
            this.pnlLogon.TabIndex = 9;
            this.pnlLogon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlLogon_MouseDoubleClick);
            // 
            // pnlSelect
            // 
            this.pnlSelect.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelect.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewCall;
            this.pnlSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSelect.Controls.Add(this.lblSelect);
            this.pnlSelect.Location = new System.Drawing.Point(450, 12);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(200, 110);
            this.pnlSelect.TabIndex = 0;
            this.pnlSelect.Visible = false;
            // 
            // lblSelect
            // 
            this.lblSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 30F);
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSelect.Location = new System.Drawing.Point(11, 32);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(177, 40);
            this.lblSelect.TabIndex = 1;
            this.lblSelect.Text = "录入条码";
            // 
            // pnlFill
            // 
            this.pnlFill.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewBack;
            this.pnlFill.Controls.Add(this.tbpFill);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(20, 128);
            this.pnlFill.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(3);
            this.pnlFill.Size = new System.Drawing.Size(1040, 504);
            this.pnlFill.TabIndex = 1;
            this.pnlFill.Click += new System.EventHandler(this.pnlFill_Click);
            // 
            // tbpFill
            // 
            this.tbpFill.BackColor = System.Drawing.Color.White;
            this.tbpFill.ColumnCount = 1;
            this.tbpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpFill.Controls.Add(this.panel2, 0, 3);
            this.tbpFill.Controls.Add(this.panel10, 0, 2);
            this.tbpFill.Controls.Add(this.panel6, 0, 1);
            this.tbpFill.Controls.Add(this.ucAutoNewItemList1, 0, 0);
            this.tbpFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpFill.Location = new System.Drawing.Point(3, 3);
            this.tbpFill.Margin = new System.Windows.Forms.Padding(0);
            this.tbpFill.Name = "tbpFill";
            this.tbpFill.RowCount = 4;
            this.tbpFill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpFill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tbpFill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbpFill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tbpFill.Size = new System.Drawing.Size(1034, 498);
            this.tbpFill.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.palPayAmt);
            this.panel2.Controls.Add(this.picShop);
            this.panel2.Controls.Add(this.pnlCall);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 371);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1034, 124);
            this.panel2.TabIndex = 4;
            // 
            // palPayAmt
            // 
            this.palPayAmt.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_settlement;
            this.palPayAmt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.palPayAmt.Location = new System.Drawing.Point(728, -3);
            this.palPayAmt.Name = "palPayAmt";
            this.palPayAmt.Size = new System.Drawing.Size(300, 120);
            this.palPayAmt.TabIndex = 12;
            // 
            // picShop
            // 
            this.picShop.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.shop_amt;
            this.picShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picShop.Controls.Add(this.lblShopQty);
            this.picShop.Controls.Add(this.lblAmt);
            this.picShop.Location = new System.Drawing.Point(169, -3);
            this.picShop.Name = "picShop";
            this.picShop.Size = new System.Drawing.Size(560, 120);
            this.picShop.TabIndex = 11;
            // 
            // lblShopQty
            // 
            this.lblShopQty.BackColor = System.Drawing.Color.Transparent;
            this.lblShopQty.Font = new System.Drawing.Font("宋体", 14F);
            this.lblShopQty.ForeColor = System.Drawing.Color.White;
            this.lblShopQty.Image = global::DrasaRia.MainMenu.Properties.Resources.shop_reddian;
            this.lblShopQty.Location = new System.Drawing.Point(54, 4);
            this.lblShopQty.Name = "lblShopQty";
            this.lblShopQty.Size = new System.Drawing.Size(60, 55);
            this.lblShopQty.TabIndex = 6;
            this.lblShopQty.Text = "0";
            this.lblShopQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmt
            // 
            this.lblAmt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Font = new System.Drawing.Font("黑体", 45F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.White;
            this.lblAmt.Location = new System.Drawing.Point(113, 20);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(440, 81);
            this.lblAmt.TabIndex = 0;
            this.lblAmt.Text = "¥ 0.00";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCall
            // 
            this.pnlCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlCall.BackColor = System.Drawing.Color.Transparent;
            this.pnlCall.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.shop_clear;
            this.pnlCall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCall.Location = new System.Drawing.Point(21, 1);
            this.pnlCall.Margin = new System.Windows.Forms.Padding(3, 90, 3, 3);
            this.pnlCall.Name = "pnlCall";
            this.pnlCall.Size = new System.Drawing.Size(120, 120);
            this.pnlCall.TabIndex = 10;
            this.pnlCall.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.lblCustCode);
            this.panel10.Controls.Add(this.lblCustPhone);
            this.panel10.Controls.Add(this.picCustLogin);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 288);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1034, 80);
            this.panel10.TabIndex = 3;
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 24F);
            this.lblCustCode.ForeColor = System.Drawing.Color.Black;
            this.lblCustCode.Location = new System.Drawing.Point(206, 24);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(175, 33);
            this.lblCustCode.TabIndex = 10;
            this.lblCustCode.Text = "会员: 1001";
            this.lblCustCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Font = new System.Drawing.Font("宋体", 24F);
            this.lblCustPhone.ForeColor = System.Drawing.Color.Black;
            this.lblCustPhone.Location = new System.Drawing.Point(705, 24);
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.Size = new System.Drawing.Size(287, 33);
            this.lblCustPhone.TabIndex = 11;
            this.lblCustPhone.Text = "电话：138****0000";
            this.lblCustPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCustLogin
            // 
            this.picCustLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picCustLogin.BackColor = System.Drawing.Color.Transparent;
            this.picCustLogin.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.cust_nologin2;
            this.picCustLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCustLogin.Location = new System.Drawing.Point(40, -1);
            this.picCustLogin.Margin = new System.Windows.Forms.Padding(3, 90, 3, 3);
            this.picCustLogin.Name = "picCustLogin";
            this.picCustLogin.Size = new System.Drawing.Size(82, 82);
            this.picCustLogin.TabIndex = 9;
            this.picCustLogin.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.btnInputCode);
            this.panel6.Controls.Add(this.btnPrint);
            this.panel6.Controls.Add(this.btnShoppingbags);
            this.panel6.Controls.Add(this.BtnDown);
            this.panel6.Controls.Add(this.BtnUp);
            this.panel6.Location = new System.Drawing.Point(0, 198);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1034, 90);
            this.panel6.TabIndex = 2;
            // 
            // btnInputCode
            // 
            this.btnInputCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInputCode.BackColor = System.Drawing.Color.White;
            this.btnInputCode.BtnBackColor = System.Drawing.Color.White;
            this.btnInputCode.BtnFont = new System.Drawing.Font("宋体", 25F);
            this.btnInputCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(148)))), ((int)(((byte)(241)))));
            this.btnInputCode.BtnText = "录入条码";
            this.btnInputCode.ConerRadius = 15;
            this.btnInputCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInputCode.EnabledMouseEffect = false;
            this.btnInputCode.FillColor = System.Drawing.Color.White;
            this.btnInputCode.Font = new System.Drawing.Font("宋体", 25F);
            this.btnInputCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnInputCode.IsRadius = true;
            this.btnInputCode.IsShowRect = true;
            this.btnInputCode.IsShowTips = false;
            this.btnInputCode.Location = new System.Drawing.Point(4, 3);
            this.btnInputCode.Margin = new System.Windows.Forms.Padding(0);
            this.btnInputCode.Name = "btnInputCode";
            this.btnInputCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.btnInputCode.RectWidth = 1;
            this.btnInputCode.Size = new System.Drawing.Size(160, 84);
            this.btnInputCode.TabIndex = 3;
            this.btnInputCode.TabStop = false;
            this.btnInputCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnInputCode.TipsText = "";
            this.btnInputCode.BtnClick += new System.EventHandler(this.palInput_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.BtnBackColor = System.Drawing.Color.White;
            this.btnPrint.BtnFont = new System.Drawing.Font("宋体", 25F);
            this.btnPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(148)))), ((int)(((byte)(241)))));
            this.btnPrint.BtnText = "重印小票";
            this.btnPrint.ConerRadius = 15;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.EnabledMouseEffect = false;
            this.btnPrint.FillColor = System.Drawing.Color.White;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 30F);
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = true;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.Location = new System.Drawing.Point(334, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(160, 84);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.TabStop = false;
            this.btnPrint.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnPrint.TipsText = "";
            this.btnPrint.BtnClick += new System.EventHandler(this.btnPrint_BtnClick);
            // 
            // btnShoppingbags
            // 
            this.btnShoppingbags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShoppingbags.BackColor = System.Drawing.Color.White;
            this.btnShoppingbags.BtnBackColor = System.Drawing.Color.White;
            this.btnShoppingbags.BtnFont = new System.Drawing.Font("宋体", 25F);
            this.btnShoppingbags.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(148)))), ((int)(((byte)(241)))));
            this.btnShoppingbags.BtnText = "购物袋";
            this.btnShoppingbags.ConerRadius = 15;
            this.btnShoppingbags.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShoppingbags.EnabledMouseEffect = false;
            this.btnShoppingbags.FillColor = System.Drawing.Color.White;
            this.btnShoppingbags.Font = new System.Drawing.Font("宋体", 30F);
            this.btnShoppingbags.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnShoppingbags.IsRadius = true;
            this.btnShoppingbags.IsShowRect = true;
            this.btnShoppingbags.IsShowTips = false;
            this.btnShoppingbags.Location = new System.Drawing.Point(169, 3);
            this.btnShoppingbags.Margin = new System.Windows.Forms.Padding(0);
            this.btnShoppingbags.Name = "btnShoppingbags";
            this.btnShoppingbags.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.btnShoppingbags.RectWidth = 1;
            this.btnShoppingbags.Size = new System.Drawing.Size(160, 84);
            this.btnShoppingbags.TabIndex = 6;
            this.btnShoppingbags.TabStop = false;
            this.btnShoppingbags.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnShoppingbags.TipsText = "";
            this.btnShoppingbags.BtnClick += new System.EventHandler(this.palShoppingbags_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDown.BackColor = System.Drawing.Color.White;
            this.BtnDown.BtnBackColor = System.Drawing.Color.White;
            this.BtnDown.BtnFont = new System.Drawing.Font("宋体", 30F);
            this.BtnDown.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.BtnDown.BtnText = "下页";
            this.BtnDown.ConerRadius = 15;
            this.BtnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDown.EnabledMouseEffect = false;
            this.BtnDown.FillColor = System.Drawing.Color.White;
            this.BtnDown.Font = new System.Drawing.Font("宋体", 30F);
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.BtnDown.IsRadius = true;
            this.BtnDown.IsShowRect = true;
            this.BtnDown.IsShowTips = false;
            this.BtnDown.Location = new System.Drawing.Point(867, 4);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(0);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.BtnDown.RectWidth = 1;
            this.BtnDown.Size = new System.Drawing.Size(160, 84);
            this.BtnDown.TabIndex = 3;
            this.BtnDown.TabStop = false;
            this.BtnDown.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnDown.TipsText = "";
            this.BtnDown.BtnClick += new System.EventHandler(this.BtnDownClick);
            // 
            // BtnUp
            // 
            this.BtnUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUp.BackColor = System.Drawing.Color.White;
            this.BtnUp.BtnBackColor = System.Drawing.Color.White;
            this.BtnUp.BtnFont = new System.Drawing.Font("宋体", 30F);
            this.BtnUp.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.BtnUp.BtnText = "上页";
            this.BtnUp.ConerRadius = 15;
            this.BtnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUp.EnabledMouseEffect = false;
            this.BtnUp.FillColor = System.Drawing.Color.White;
            this.BtnUp.Font = new System.Drawing.Font("宋体", 30F);
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.BtnUp.IsRadius = true;
            this.BtnUp.IsShowRect = true;
            this.BtnUp.IsShowTips = false;
            this.BtnUp.Location = new System.Drawing.Point(700, 4);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(0);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.BtnUp.RectWidth = 1;
            this.BtnUp.Size = new System.Drawing.Size(160, 84);
            this.BtnUp.TabIndex = 2;
            this.BtnUp.TabStop = false;
            this.BtnUp.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnUp.TipsText = "";
            this.BtnUp.BtnClick += new System.EventHandler(this.BtnUpClick);
            // 
            // ucAutoNewItemList1
            // 
            this.ucAutoNewItemList1.AmountRoundType = null;
            this.ucAutoNewItemList1.ColumnCount = 1;
            this.ucAutoNewItemList1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ucAutoNewItemList1.CurrentUCSales = null;
            this.ucAutoNewItemList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAutoNewItemList1.Location = new System.Drawing.Point(3, 3);
            this.ucAutoNewItemList1.Name = "ucAutoNewItemList1";
            this.ucAutoNewItemList1.RoundAmt = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucAutoNewItemList1.RowCount = 1;
            this.ucAutoNewItemList1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ucAutoNewItemList1.Size = new System.Drawing.Size(1028, 192);
            this.ucAutoNewItemList1.TabIndex = 5;
            this.ucAutoNewItemList1.TTLSalesAmt = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucAutoNewItemList1.UCAutoNewItem = null;
            this.ucAutoNewItemList1.Click += new System.EventHandler(this.ptnImage_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.ptnImage);
            this.pnlBottom.Controls.Add(this.axWindowsMediaPlayer1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(20, 642);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1040, 440);
            this.pnlBottom.TabIndex = 2;
            // 
            // ptnImage
            // 
            this.ptnImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptnImage.Location = new System.Drawing.Point(0, 0);
            this.ptnImage.Name = "ptnImage";
            this.ptnImage.Size = new System.Drawing.Size(1040, 440);
            this.ptnImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptnImage.TabIndex = 0;
            this.ptnImage.TabStop = false;
            this.ptnImage.Click += new System.EventHandler(this.ptnImage_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(1040, 440);
            this.axWindowsMediaPlayer1.TabIndex = 1;
            // 
            // timerImgLoop
            // 
            this.timerImgLoop.Tick += new System.EventHandler(this.timerImgLoop_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmAutoMainOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 1092);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAutoMainOne";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAutoMainOne_FormClosing);
            this.Load += new System.EventHandler(this.FrmAutoMainOne_Load);
            this.Shown += new System.EventHandler(this.FrmAutoMainOne_Shown);
            this.pnlBackground.ResumeLayout(false);
            this.tblBackgroud.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.pnlUP.ResumeLayout(false);
            this.pnlUP.PerformLayout();
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.pnlFill.ResumeLayout(false);
            this.tbpFill.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.picShop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCall)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustLogin)).EndInit();
            this.panel6.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptnImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tblBackgroud;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.TableLayoutPanel tbpFill;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer timerImgLoop;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.PictureBox ptnImage;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private UCAutoNewItemList ucAutoNewItemList1;
        private System.Windows.Forms.PictureBox picCustLogin;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblCustPhone;
        private System.Windows.Forms.PictureBox pnlCall;
        private System.Windows.Forms.Panel picShop;
        private System.Windows.Forms.Label lblShopQty;
        private System.Windows.Forms.Label lblAmt;
        private DrasaRia.TControl.UCButton BtnUp;
        private DrasaRia.TControl.UCButton BtnDown;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Panel pnlColose;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Panel pnlUP;
        private System.Windows.Forms.Label lblUP;
        private System.Windows.Forms.Panel pnlLogon;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Panel palPayAmt;
        private DrasaRia.TControl.UCButton btnInputCode;
        private DrasaRia.TControl.UCButton btnShoppingbags;
        private DrasaRia.TControl.UCButton btnPrint;
    }
}
