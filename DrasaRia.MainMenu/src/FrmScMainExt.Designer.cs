namespace DrasaRia.MainMenu
{
    partial class FrmScMainExt
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScMainExt));
            this.pHeader = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.picMinSize = new System.Windows.Forms.PictureBox();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.picLockScreen = new System.Windows.Forms.PictureBox();
            this.picPifu = new System.Windows.Forms.PictureBox();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.lblMessageCount = new System.Windows.Forms.Label();
            this.picNotificationCenter = new System.Windows.Forms.PictureBox();
            this.picDataSwap = new System.Windows.Forms.PictureBox();
            this.picOpenMoney = new System.Windows.Forms.PictureBox();
            this.lblVersionTiltess = new System.Windows.Forms.LinkLabel();
            this.lblVersionTilte = new System.Windows.Forms.LinkLabel();
            this.lblStoreUserName = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblVersionTiltes = new System.Windows.Forms.Label();
            this.lblStoreName = new System.Windows.Forms.Label();
            this.btnPreviousCat = new System.Windows.Forms.Button();
            this.palSys = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.palSales = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnNextCat = new System.Windows.Forms.Button();
            this.paneldl = new System.Windows.Forms.Panel();
            this.btnRightCat = new System.Windows.Forms.Button();
            this.btnLeftCat = new System.Windows.Forms.Button();
            this.tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnLeftSecondCat = new System.Windows.Forms.Button();
            this.btnRightSecondCat = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.picItemOrder = new System.Windows.Forms.PictureBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.btnAddItem = new DrasaRia.TControl.TButton();
            this.btnNoCode = new DrasaRia.TControl.TButton();
            this.btnSearchKey = new DrasaRia.TControl.TButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.btnOpenReprintSalesdoc = new DrasaRia.TControl.TButton();
            this.ucOtherkeyboard1 = new UCOtherkeyboard();
            this.pleftMenu = new System.Windows.Forms.Panel();
            this.leftTable = new System.Windows.Forms.TableLayoutPanel();
            this.UcSalesRowList = new UCSalesRowList();
            this.PanelDisc = new System.Windows.Forms.Panel();
            this.LblShowStock = new System.Windows.Forms.Label();
            this.lblDisc = new System.Windows.Forms.Label();
            this.TableLayoutPay = new System.Windows.Forms.TableLayoutPanel();
            this.BtnYdPay = new System.Windows.Forms.Button();
            this.BtnCustPay = new DrasaRia.TControl.TButton();
            this.btnPay = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPageDown = new DrasaRia.TControl.TButton();
            this.btnPageUp = new DrasaRia.TControl.TButton();
            this.btnCancelSales = new DrasaRia.TControl.TButton();
            this.btnSuspend = new DrasaRia.TControl.TButton();
            this.TakeWeightCust = new UCTakeWeightCust();
            this.pCenterMenu = new System.Windows.Forms.Panel();
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.flowLCenterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReduceQty = new DrasaRia.TControl.TButton();
            this.btnAddQty = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnChangeQty = new DrasaRia.TControl.TButton();
            this.btnChangePrice = new DrasaRia.TControl.TButton();
            this.btnDiscount = new DrasaRia.TControl.TButton();
            this.btnReturn = new DrasaRia.TControl.TButton();
            this.btnHandover = new DrasaRia.TControl.TButton();
            this.btnCustomer = new DrasaRia.TControl.TButton();
            this.BtnOrder = new DrasaRia.TControl.TButton();
            this.btnZengsong = new DrasaRia.TControl.TButton();
            this.BtnAllOrders = new DrasaRia.TControl.TButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pHeader.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLockScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPifu)).BeginInit();
            this.panelMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNotificationCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDataSwap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.palSales.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.tRightTopMeun.SuspendLayout();
            this.paneldl.SuspendLayout();
            this.tRightSecondMeun.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItemOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.pleftMenu.SuspendLayout();
            this.leftTable.SuspendLayout();
            this.PanelDisc.SuspendLayout();
            this.TableLayoutPay.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pCenterMenu.SuspendLayout();
            this.flpBottom.SuspendLayout();
            this.flowLCenterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.FromArgb(0, ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pHeader.Controls.Add(this.lblTime);
            this.pHeader.Controls.Add(this.lblDate);
            this.pHeader.Controls.Add(this.flowLayoutPanel1);
            this.pHeader.Controls.Add(this.lblVersionTiltess);
            this.pHeader.Controls.Add(this.lblVersionTilte);
            this.pHeader.Controls.Add(this.lblStoreUserName);
            this.pHeader.Controls.Add(this.picLogo);
            this.pHeader.Controls.Add(this.lblVersionTiltes);
            this.pHeader.Controls.Add(this.lblStoreName);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1366, 728);
            this.pHeader.TabIndex = 0;
            this.pHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pHeader_MouseDown);
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("楷体", 9F, System.Drawing.FontStyle.Bold);
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(932, 36);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(40, 12);
            this.lblTime.TabIndex = 23;
            this.lblTime.Text = "12:00";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("楷体", 9F, System.Drawing.FontStyle.Bold);
            this.lblDate.ForeColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(915, 17);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(75, 12);
            this.lblDate.TabIndex = 22;
            this.lblDate.Text = "2023-12-11";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.picExit);
            this.flowLayoutPanel1.Controls.Add(this.picMinSize);
            this.flowLayoutPanel1.Controls.Add(this.picPrint);
            this.flowLayoutPanel1.Controls.Add(this.picLockScreen);
            this.flowLayoutPanel1.Controls.Add(this.picPifu);
            this.flowLayoutPanel1.Controls.Add(this.panelMessage);
            this.flowLayoutPanel1.Controls.Add(this.picDataSwap);
            this.flowLayoutPanel1.Controls.Add(this.picOpenMoney);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(997, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(366, 46);
            this.flowLayoutPanel1.TabIndex = 21;
            // 
            // picExit
            // 
            this.picExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(324, 3);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(39, 36);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 3;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // picMinSize
            // 
            this.picMinSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMinSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMinSize.Location = new System.Drawing.Point(279, 3);
            this.picMinSize.Name = "picMinSize";
            this.picMinSize.Size = new System.Drawing.Size(39, 36);
            this.picMinSize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMinSize.TabIndex = 3;
            this.picMinSize.TabStop = false;
            this.picMinSize.Click += new System.EventHandler(this.picMinSize_Click);
            // 
            // picPrint
            // 
            this.picPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPrint.Location = new System.Drawing.Point(234, 3);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(39, 36);
            this.picPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPrint.TabIndex = 3;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // picLockScreen
            // 
            this.picLockScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLockScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLockScreen.Location = new System.Drawing.Point(189, 3);
            this.picLockScreen.Name = "picLockScreen";
            this.picLockScreen.Size = new System.Drawing.Size(39, 36);
            this.picLockScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLockScreen.TabIndex = 3;
            this.picLockScreen.TabStop = false;
            this.picLockScreen.Click += new System.EventHandler(this.picLockScreen_Click);
            // 
            // picPifu
            // 
            this.picPifu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picPifu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPifu.Location = new System.Drawing.Point(144, 3);
            this.picPifu.Name = "picPifu";
            this.picPifu.Size = new System.Drawing.Size(39, 36);
            this.picPifu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPifu.TabIndex = 10;
            this.picPifu.TabStop = false;
            this.picPifu.Click += new System.EventHandler(this.picPifu_Click);
            // 
            // panelMessage
            // 
            this.panelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMessage.Controls.Add(this.lblMessageCount);
            this.panelMessage.Controls.Add(this.picNotificationCenter);
            this.panelMessage.Location = new System.Drawing.Point(96, 3);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(42, 40);
            this.panelMessage.TabIndex = 22;
            // 
            // lblMessageCount
            // 
            this.lblMessageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageCount.BackColor = System.Drawing.Color.Red;
            this.lblMessageCount.Font = new System.Drawing.Font("宋体", 8F);
            this.lblMessageCount.ForeColor = System.Drawing.Color.White;
            this.lblMessageCount.Location = new System.Drawing.Point(15, 3);
            this.lblMessageCount.Name = "lblMessageCount";
            this.lblMessageCount.Size = new System.Drawing.Size(20, 15);
            this.lblMessageCount.TabIndex = 16;
            this.lblMessageCount.Text = "0";
            this.lblMessageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessageCount.Click += new System.EventHandler(this.lblMessageCount_Click);
            // 
            // picNotificationCenter
            // 
            this.picNotificationCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNotificationCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNotificationCenter.Location = new System.Drawing.Point(2, 1);
            this.picNotificationCenter.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.picNotificationCenter.Name = "picNotificationCenter";
            this.picNotificationCenter.Size = new System.Drawing.Size(38, 36);
            this.picNotificationCenter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picNotificationCenter.TabIndex = 15;
            this.picNotificationCenter.TabStop = false;
            this.picNotificationCenter.Click += new System.EventHandler(this.picNotificationCenter_Click);
            // 
            // picDataSwap
            // 
            this.picDataSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDataSwap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picDataSwap.Location = new System.Drawing.Point(51, 5);
            this.picDataSwap.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.picDataSwap.Name = "picDataSwap";
            this.picDataSwap.Size = new System.Drawing.Size(39, 36);
            this.picDataSwap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDataSwap.TabIndex = 17;
            this.picDataSwap.TabStop = false;
            this.picDataSwap.Click += new System.EventHandler(this.picDataSwap_Click);
            // 
            // picOpenMoney
            // 
            this.picOpenMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOpenMoney.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOpenMoney.Location = new System.Drawing.Point(6, 5);
            this.picOpenMoney.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.picOpenMoney.Name = "picOpenMoney";
            this.picOpenMoney.Size = new System.Drawing.Size(39, 36);
            this.picOpenMoney.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picOpenMoney.TabIndex = 20;
            this.picOpenMoney.TabStop = false;
            this.picOpenMoney.Click += new System.EventHandler(this.picOpenMoney_Click);
            // 
            // lblVersionTiltess
            // 
            this.lblVersionTiltess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersionTiltess.AutoSize = true;
            this.lblVersionTiltess.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionTiltess.Font = new System.Drawing.Font("楷体", 9F, System.Drawing.FontStyle.Bold);
            this.lblVersionTiltess.ForeColor = System.Drawing.Color.White;
            this.lblVersionTiltess.LinkColor = System.Drawing.Color.White;
            this.lblVersionTiltess.Location = new System.Drawing.Point(762, 43);
            this.lblVersionTiltess.Name = "lblVersionTiltess";
            this.lblVersionTiltess.Size = new System.Drawing.Size(70, 12);
            this.lblVersionTiltess.TabIndex = 19;
            this.lblVersionTiltess.TabStop = true;
            this.lblVersionTiltess.Text = "进入云后台";
            this.lblVersionTiltess.Visible = false;
            this.lblVersionTiltess.VisitedLinkColor = System.Drawing.Color.Yellow;
            this.lblVersionTiltess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkYunPOS_LinkClicked);
            // 
            // lblVersionTilte
            // 
            this.lblVersionTilte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersionTilte.AutoSize = true;
            this.lblVersionTilte.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionTilte.Font = new System.Drawing.Font("楷体", 9F, System.Drawing.FontStyle.Bold);
            this.lblVersionTilte.ForeColor = System.Drawing.Color.White;
            this.lblVersionTilte.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblVersionTilte.LinkColor = System.Drawing.Color.White;
            this.lblVersionTilte.Location = new System.Drawing.Point(762, 9);
            this.lblVersionTilte.Name = "lblVersionTilte";
            this.lblVersionTilte.Size = new System.Drawing.Size(70, 12);
            this.lblVersionTilte.TabIndex = 18;
            this.lblVersionTilte.TabStop = true;
            this.lblVersionTilte.Text = "进入云后台";
            this.lblVersionTilte.VisitedLinkColor = System.Drawing.Color.Yellow;
            this.lblVersionTilte.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkYunPOS_LinkClicked);
            // 
            // lblStoreUserName
            // 
            this.lblStoreUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStoreUserName.AutoSize = true;
            this.lblStoreUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblStoreUserName.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStoreUserName.ForeColor = System.Drawing.Color.White;
            this.lblStoreUserName.Location = new System.Drawing.Point(726, 14);
            this.lblStoreUserName.Name = "lblStoreUserName";
            this.lblStoreUserName.Size = new System.Drawing.Size(0, 21);
            this.lblStoreUserName.TabIndex = 8;
            this.lblStoreUserName.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImage = ResourceMain.main_logo1;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLogo.Location = new System.Drawing.Point(14, 11);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(80, 42);
            this.picLogo.TabIndex = 4;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // lblVersionTiltes
            // 
            this.lblVersionTiltes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersionTiltes.AutoSize = true;
            this.lblVersionTiltes.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionTiltes.Font = new System.Drawing.Font("楷体", 9F, System.Drawing.FontStyle.Bold);
            this.lblVersionTiltes.ForeColor = System.Drawing.Color.White;
            this.lblVersionTiltes.Location = new System.Drawing.Point(762, 9);
            this.lblVersionTiltes.Name = "lblVersionTiltes";
            this.lblVersionTiltes.Size = new System.Drawing.Size(57, 12);
            this.lblVersionTiltes.TabIndex = 1;
            this.lblVersionTiltes.Text = "星禾超市";
            this.lblVersionTiltes.Visible = false;
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.BackColor = System.Drawing.Color.Transparent;
            this.lblStoreName.Font = new System.Drawing.Font("楷体", 16F, System.Drawing.FontStyle.Bold);
            this.lblStoreName.ForeColor = System.Drawing.Color.White;
            this.lblStoreName.Location = new System.Drawing.Point(104, 21);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(125, 22);
            this.lblStoreName.TabIndex = 1;
            this.lblStoreName.Text = "星禾云收银";
            // 
            // btnPreviousCat
            // 
            this.btnPreviousCat.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviousCat.FlatAppearance.BorderSize = 0;
            this.btnPreviousCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnPreviousCat.Location = new System.Drawing.Point(0, 0);
            this.btnPreviousCat.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnPreviousCat.Name = "btnPreviousCat";
            this.btnPreviousCat.Size = new System.Drawing.Size(100, 50);
            this.btnPreviousCat.TabIndex = 2;
            this.btnPreviousCat.Text = "上一页";
            this.btnPreviousCat.UseVisualStyleBackColor = false;
            // 
            // palSys
            // 
            this.palSys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palSys.Location = new System.Drawing.Point(0, 63);
            this.palSys.Margin = new System.Windows.Forms.Padding(0);
            this.palSys.Name = "palSys";
            this.palSys.Size = new System.Drawing.Size(1362, 662);
            this.palSys.TabIndex = 1;
            this.palSys.Visible = false;
            // 
            // palSales
            // 
            this.palSales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palSales.BackColor = System.Drawing.Color.White;
            this.palSales.Controls.Add(this.tableLayoutPanel1);
            this.palSales.Location = new System.Drawing.Point(0, 63);
            this.palSales.Margin = new System.Windows.Forms.Padding(0);
            this.palSales.Name = "palSales";
            this.palSales.Size = new System.Drawing.Size(1366, 668);
            this.palSales.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tRightMenu, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pleftMenu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pCenterMenu, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1366, 668);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tRightMenu
            // 
            this.tRightMenu.BackColor = System.Drawing.Color.Transparent;
            this.tRightMenu.ColumnCount = 1;
            this.tRightMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.Controls.Add(this.tRightTopMeun, 0, 1);
            this.tRightMenu.Controls.Add(this.tRightSecondMeun, 0, 2);
            this.tRightMenu.Controls.Add(this.panelBottom, 0, 6);
            this.tRightMenu.Controls.Add(this.ucOtherkeyboard1, 0, 5);
            this.tRightMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightMenu.Location = new System.Drawing.Point(524, 0);
            this.tRightMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tRightMenu.Name = "tRightMenu";
            this.tRightMenu.RowCount = 7;
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 276F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tRightMenu.Size = new System.Drawing.Size(842, 668);
            this.tRightMenu.TabIndex = 6;
            // 
            // tRightTopMeun
            // 
            this.tRightTopMeun.AutoSize = true;
            this.tRightTopMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightTopMeun.ColumnCount = 3;
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.Controls.Add(this.btnNextCat, 1, 1);
            this.tRightTopMeun.Controls.Add(this.paneldl, 1, 0);
            this.tRightTopMeun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightTopMeun.Location = new System.Drawing.Point(0, 0);
            this.tRightTopMeun.Margin = new System.Windows.Forms.Padding(0);
            this.tRightTopMeun.Name = "tRightTopMeun";
            this.tRightTopMeun.RowCount = 2;
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tRightTopMeun.Size = new System.Drawing.Size(842, 100);
            this.tRightTopMeun.TabIndex = 1;
            // 
            // btnNextCat
            // 
            this.btnNextCat.BackColor = System.Drawing.Color.Transparent;
            this.tRightTopMeun.SetColumnSpan(this.btnNextCat, 2);
            this.btnNextCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNextCat.FlatAppearance.BorderSize = 0;
            this.btnNextCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnNextCat.Location = new System.Drawing.Point(742, 50);
            this.btnNextCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnNextCat.Name = "btnNextCat";
            this.btnNextCat.Size = new System.Drawing.Size(100, 50);
            this.btnNextCat.TabIndex = 1;
            this.btnNextCat.Text = "下一页";
            this.btnNextCat.UseVisualStyleBackColor = false;
            // 
            // paneldl
            // 
            this.tRightTopMeun.SetColumnSpan(this.paneldl, 2);
            this.paneldl.Controls.Add(this.btnPreviousCat);
            this.paneldl.Controls.Add(this.btnRightCat);
            this.paneldl.Controls.Add(this.btnLeftCat);
            this.paneldl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneldl.Location = new System.Drawing.Point(742, 0);
            this.paneldl.Margin = new System.Windows.Forms.Padding(0);
            this.paneldl.Name = "paneldl";
            this.paneldl.Size = new System.Drawing.Size(100, 50);
            this.paneldl.TabIndex = 2;
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightCat.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightCat.Location = new System.Drawing.Point(50, 0);
            this.btnRightCat.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnRightCat.Name = "btnRightCat";
            this.btnRightCat.Size = new System.Drawing.Size(50, 50);
            this.btnRightCat.TabIndex = 1;
            this.btnRightCat.Text = ">";
            this.btnRightCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftCat.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftCat.Location = new System.Drawing.Point(0, 0);
            this.btnLeftCat.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnLeftCat.Name = "btnLeftCat";
            this.btnLeftCat.Size = new System.Drawing.Size(50, 50);
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.Text = "<";
            this.btnLeftCat.UseVisualStyleBackColor = false;
            // 
            // tRightSecondMeun
            // 
            this.tRightSecondMeun.AutoSize = true;
            this.tRightSecondMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightSecondMeun.ColumnCount = 3;
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.Controls.Add(this.btnLeftSecondCat, 1, 0);
            this.tRightSecondMeun.Controls.Add(this.btnRightSecondCat, 2, 0);
            this.tRightSecondMeun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightSecondMeun.Location = new System.Drawing.Point(0, 100);
            this.tRightSecondMeun.Margin = new System.Windows.Forms.Padding(0);
            this.tRightSecondMeun.Name = "tRightSecondMeun";
            this.tRightSecondMeun.RowCount = 1;
            this.tRightSecondMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.Size = new System.Drawing.Size(842, 50);
            this.tRightSecondMeun.TabIndex = 2;
            // 
            // btnLeftSecondCat
            // 
            this.btnLeftSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftSecondCat.Location = new System.Drawing.Point(742, 0);
            this.btnLeftSecondCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftSecondCat.Name = "btnLeftSecondCat";
            this.btnLeftSecondCat.Size = new System.Drawing.Size(50, 50);
            this.btnLeftSecondCat.TabIndex = 0;
            this.btnLeftSecondCat.Text = "<";
            this.btnLeftSecondCat.UseVisualStyleBackColor = false;
            // 
            // btnRightSecondCat
            // 
            this.btnRightSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 0;
            this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightSecondCat.Location = new System.Drawing.Point(792, 0);
            this.btnRightSecondCat.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightSecondCat.Name = "btnRightSecondCat";
            this.btnRightSecondCat.Size = new System.Drawing.Size(50, 50);
            this.btnRightSecondCat.TabIndex = 1;
            this.btnRightSecondCat.Text = ">";
            this.btnRightSecondCat.UseVisualStyleBackColor = false;
            // 
            // panelBottom
            // 
            this.panelBottom.AutoScroll = true;
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Controls.Add(this.picItemOrder);
            this.panelBottom.Controls.Add(this.btnKeyboard);
            this.panelBottom.Controls.Add(this.btnAddItem);
            this.panelBottom.Controls.Add(this.btnNoCode);
            this.panelBottom.Controls.Add(this.btnSearchKey);
            this.panelBottom.Controls.Add(this.txtKeyword);
            this.panelBottom.Controls.Add(this.picSKUbg);
            this.panelBottom.Controls.Add(this.btnOpenReprintSalesdoc);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 598);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(842, 70);
            this.panelBottom.TabIndex = 0;
            // 
            // picItemOrder
            // 
            this.picItemOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picItemOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picItemOrder.Location = new System.Drawing.Point(793, 9);
            this.picItemOrder.Name = "picItemOrder";
            this.picItemOrder.Size = new System.Drawing.Size(46, 48);
            this.picItemOrder.TabIndex = 11;
            this.picItemOrder.TabStop = false;
            this.picItemOrder.Click += new System.EventHandler(this.picItemOrder_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Location = new System.Drawing.Point(189, 21);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(36, 24);
            this.btnKeyboard.TabIndex = 9;
            this.btnKeyboard.TabStop = false;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddItem.BackColor = System.Drawing.Color.Transparent;
            this.btnAddItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddItem.FlatAppearance.BorderSize = 0;
            this.btnAddItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddItem.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnAddItem.ForeColor = System.Drawing.Color.Black;
            this.btnAddItem.FunctionName = null;
            this.btnAddItem.Location = new System.Drawing.Point(721, 9);
            this.btnAddItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(70, 48);
            this.btnAddItem.TabIndex = 6;
            this.btnAddItem.Text = "+ 商品";
            this.btnAddItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddItem.UseVisualStyleBackColor = false;
            this.btnAddItem.Visible = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnNoCode
            // 
            this.btnNoCode.BackColor = System.Drawing.Color.Transparent;
            this.btnNoCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNoCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoCode.FlatAppearance.BorderSize = 0;
            this.btnNoCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoCode.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnNoCode.ForeColor = System.Drawing.Color.Black;
            this.btnNoCode.FunctionName = null;
            this.btnNoCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNoCode.KeyCode = System.Windows.Forms.Keys.F2;
            this.btnNoCode.Location = new System.Drawing.Point(306, 9);
            this.btnNoCode.Name = "btnNoCode";
            this.btnNoCode.Size = new System.Drawing.Size(70, 48);
            this.btnNoCode.TabIndex = 7;
            this.btnNoCode.Text = "无码F2";
            this.btnNoCode.UseVisualStyleBackColor = false;
            this.btnNoCode.Click += new System.EventHandler(this.btnNoCode_Click);
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearchKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchKey.FlatAppearance.BorderSize = 0;
            this.btnSearchKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchKey.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnSearchKey.ForeColor = System.Drawing.Color.Black;
            this.btnSearchKey.FunctionName = null;
            this.btnSearchKey.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchKey.Location = new System.Drawing.Point(234, 9);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.Size = new System.Drawing.Size(70, 48);
            this.btnSearchKey.TabIndex = 2;
            this.btnSearchKey.Text = "查询";
            this.btnSearchKey.UseVisualStyleBackColor = false;
            this.btnSearchKey.Click += new System.EventHandler(this.btnSearchKey_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtKeyword.Location = new System.Drawing.Point(12, 24);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(176, 20);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            this.txtKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(7, 9);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(223, 48);
            this.picSKUbg.TabIndex = 5;
            this.picSKUbg.TabStop = false;
            // 
            // btnOpenReprintSalesdoc
            // 
            this.btnOpenReprintSalesdoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenReprintSalesdoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            this.btnOpenReprintSalesdoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenReprintSalesdoc.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnOpenReprintSalesdoc.ForeColor = System.Drawing.Color.Black;
            this.btnOpenReprintSalesdoc.FunctionName = null;
            this.btnOpenReprintSalesdoc.Location = new System.Drawing.Point(648, 10);
            this.btnOpenReprintSalesdoc.Name = "btnOpenReprintSalesdoc";
            this.btnOpenReprintSalesdoc.Size = new System.Drawing.Size(70, 48);
            this.btnOpenReprintSalesdoc.TabIndex = 12;
            this.btnOpenReprintSalesdoc.Text = "重印\r\nInsert";
            this.btnOpenReprintSalesdoc.UseVisualStyleBackColor = false;
            this.btnOpenReprintSalesdoc.Click += new System.EventHandler(this.btnOpenReprintSalesdoc_Click);
            // 
            // ucOtherkeyboard1
            // 
            this.ucOtherkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherkeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherkeyboard1.Location = new System.Drawing.Point(3, 325);
            this.ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            this.ucOtherkeyboard1.Size = new System.Drawing.Size(836, 270);
            this.ucOtherkeyboard1.TabIndex = 3;
            // 
            // pleftMenu
            // 
            this.pleftMenu.Controls.Add(this.leftTable);
            this.pleftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pleftMenu.Location = new System.Drawing.Point(0, 0);
            this.pleftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pleftMenu.Name = "pleftMenu";
            this.pleftMenu.Size = new System.Drawing.Size(406, 668);
            this.pleftMenu.TabIndex = 7;
            // 
            // leftTable
            // 
            this.leftTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.leftTable.ColumnCount = 1;
            this.leftTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Controls.Add(this.UcSalesRowList, 0, 1);
            this.leftTable.Controls.Add(this.PanelDisc, 0, 2);
            this.leftTable.Controls.Add(this.TableLayoutPay, 0, 4);
            this.leftTable.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.leftTable.Controls.Add(this.TakeWeightCust, 0, 0);
            this.leftTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftTable.Location = new System.Drawing.Point(0, 0);
            this.leftTable.Margin = new System.Windows.Forms.Padding(5);
            this.leftTable.Name = "leftTable";
            this.leftTable.RowCount = 5;
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.leftTable.Size = new System.Drawing.Size(406, 668);
            this.leftTable.TabIndex = 4;
            // 
            // UcSalesRowList
            // 
            this.UcSalesRowList.AmountRoundType = null;
            this.UcSalesRowList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 417F));
            this.UcSalesRowList.CurrentUCSales = null;
            this.UcSalesRowList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcSalesRowList.Location = new System.Drawing.Point(1, 122);
            this.UcSalesRowList.Margin = new System.Windows.Forms.Padding(0);
            this.UcSalesRowList.Name = "UcSalesRowList";
            this.UcSalesRowList.RoundAmt = 0M;
            this.UcSalesRowList.Size = new System.Drawing.Size(404, 384);
            this.UcSalesRowList.TabIndex = 1;
            this.UcSalesRowList.TTLSalesAmt = 0M;
            this.UcSalesRowList.ucSalesRow = null;
            this.UcSalesRowList.Selected += new SelectSalesItemEventHandler(this.ucSalesRowList1_Selected);
            this.UcSalesRowList.Click += new System.EventHandler(this.ucSalesRowList1_Click);
            // 
            // PanelDisc
            // 
            this.PanelDisc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(244)))));
            this.PanelDisc.Controls.Add(this.LblShowStock);
            this.PanelDisc.Controls.Add(this.lblDisc);
            this.PanelDisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDisc.Location = new System.Drawing.Point(1, 507);
            this.PanelDisc.Margin = new System.Windows.Forms.Padding(0);
            this.PanelDisc.Name = "PanelDisc";
            this.PanelDisc.Size = new System.Drawing.Size(404, 40);
            this.PanelDisc.TabIndex = 4;
            // 
            // LblShowStock
            // 
            this.LblShowStock.AutoSize = true;
            this.LblShowStock.BackColor = System.Drawing.Color.Transparent;
            this.LblShowStock.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.LblShowStock.ForeColor = System.Drawing.Color.Red;
            this.LblShowStock.Location = new System.Drawing.Point(4, 10);
            this.LblShowStock.Name = "LblShowStock";
            this.LblShowStock.Size = new System.Drawing.Size(86, 20);
            this.LblShowStock.TabIndex = 13;
            this.LblShowStock.Text = "参考库存:0";
            this.LblShowStock.Visible = false;
            // 
            // lblDisc
            // 
            this.lblDisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDisc.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblDisc.Location = new System.Drawing.Point(0, 0);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new System.Drawing.Size(404, 40);
            this.lblDisc.TabIndex = 0;
            this.lblDisc.Text = "共计 0 件商品 整单优惠 0.00";
            this.lblDisc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TableLayoutPay
            // 
            this.TableLayoutPay.ColumnCount = 3;
            this.TableLayoutPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.TableLayoutPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.TableLayoutPay.Controls.Add(this.BtnYdPay, 2, 0);
            this.TableLayoutPay.Controls.Add(this.BtnCustPay, 1, 0);
            this.TableLayoutPay.Controls.Add(this.btnPay, 0, 0);
            this.TableLayoutPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPay.Location = new System.Drawing.Point(1, 592);
            this.TableLayoutPay.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPay.Name = "TableLayoutPay";
            this.TableLayoutPay.RowCount = 1;
            this.TableLayoutPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPay.Size = new System.Drawing.Size(404, 75);
            this.TableLayoutPay.TabIndex = 5;
            // 
            // BtnYdPay
            // 
            this.BtnYdPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnYdPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnYdPay.FlatAppearance.BorderSize = 0;
            this.BtnYdPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnYdPay.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.BtnYdPay.ForeColor = System.Drawing.Color.White;
            this.BtnYdPay.Location = new System.Drawing.Point(298, 0);
            this.BtnYdPay.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.BtnYdPay.Name = "BtnYdPay";
            this.BtnYdPay.Size = new System.Drawing.Size(106, 75);
            this.BtnYdPay.TabIndex = 3;
            this.BtnYdPay.Text = "速结\r\nF5";
            this.BtnYdPay.UseVisualStyleBackColor = false;
            this.BtnYdPay.Visible = false;
            this.BtnYdPay.Click += new System.EventHandler(this.BtnYdPayClick);
            this.BtnYdPay.MouseLeave += new System.EventHandler(this.BtnYdPay_MouseLeave);
            this.BtnYdPay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnYdPay_MouseMove);
            // 
            // BtnCustPay
            // 
            this.BtnCustPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnCustPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnCustPay.FlatAppearance.BorderSize = 0;
            this.BtnCustPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCustPay.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.BtnCustPay.ForeColor = System.Drawing.Color.White;
            this.BtnCustPay.FunctionName = null;
            this.BtnCustPay.Location = new System.Drawing.Point(166, 0);
            this.BtnCustPay.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.BtnCustPay.Name = "BtnCustPay";
            this.BtnCustPay.Size = new System.Drawing.Size(131, 75);
            this.BtnCustPay.TabIndex = 4;
            this.BtnCustPay.Text = "会员速结Space";
            this.BtnCustPay.UseVisualStyleBackColor = false;
            this.BtnCustPay.Visible = false;
            this.BtnCustPay.Click += new System.EventHandler(this.BtnCustPayClick);
            // 
            // btnPay
            // 
            this.btnPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.Location = new System.Drawing.Point(0, 0);
            this.btnPay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(165, 75);
            this.btnPay.TabIndex = 2;
            this.btnPay.Text = "收款\r\n￥0.00";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.BtnPayClick);
            this.btnPay.MouseLeave += new System.EventHandler(this.btnPay_MouseLeave);
            this.btnPay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPay_MouseMove);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.btnPageDown, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPageUp, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancelSales, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSuspend, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 548);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(404, 43);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // btnPageDown
            // 
            this.btnPageDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnPageDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageDown.FunctionName = null;
            this.btnPageDown.KeyCode = System.Windows.Forms.Keys.Next;
            this.btnPageDown.Location = new System.Drawing.Point(102, 1);
            this.btnPageDown.Margin = new System.Windows.Forms.Padding(1);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(99, 41);
            this.btnPageDown.TabIndex = 1;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnPageUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageUp.FunctionName = null;
            this.btnPageUp.KeyCode = System.Windows.Forms.Keys.Prior;
            this.btnPageUp.Location = new System.Drawing.Point(1, 1);
            this.btnPageUp.Margin = new System.Windows.Forms.Padding(1);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(99, 41);
            this.btnPageUp.TabIndex = 0;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnCancelSales
            // 
            this.btnCancelSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnCancelSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelSales.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancelSales.FunctionName = null;
            this.btnCancelSales.KeyCode = System.Windows.Forms.Keys.F11;
            this.btnCancelSales.Location = new System.Drawing.Point(203, 1);
            this.btnCancelSales.Margin = new System.Windows.Forms.Padding(1);
            this.btnCancelSales.Name = "btnCancelSales";
            this.btnCancelSales.Size = new System.Drawing.Size(99, 41);
            this.btnCancelSales.TabIndex = 2;
            this.btnCancelSales.Text = "整单取消 F11";
            this.btnCancelSales.UseVisualStyleBackColor = false;
            this.btnCancelSales.Click += new System.EventHandler(this.btnCancelSales_Click);
            // 
            // btnSuspend
            // 
            this.btnSuspend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnSuspend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSuspend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuspend.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnSuspend.FunctionName = null;
            this.btnSuspend.KeyCode = System.Windows.Forms.Keys.F12;
            this.btnSuspend.Location = new System.Drawing.Point(304, 1);
            this.btnSuspend.Margin = new System.Windows.Forms.Padding(1);
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Size = new System.Drawing.Size(99, 41);
            this.btnSuspend.TabIndex = 2;
            this.btnSuspend.Text = "挂/取单 F12";
            this.btnSuspend.UseVisualStyleBackColor = false;
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            // 
            // TakeWeightCust
            // 
            this.TakeWeightCust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.TakeWeightCust.ContinuWeightFlag = false;
            this.TakeWeightCust.ControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.TakeWeightCust.ControlForeColor = System.Drawing.Color.Black;
            this.TakeWeightCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TakeWeightCust.LblWeightColor = System.Drawing.Color.Black;
            this.TakeWeightCust.Location = new System.Drawing.Point(1, 1);
            this.TakeWeightCust.Margin = new System.Windows.Forms.Padding(0);
            this.TakeWeightCust.MinimumSize = new System.Drawing.Size(0, 80);
            this.TakeWeightCust.Name = "TakeWeightCust";
            this.TakeWeightCust.Size = new System.Drawing.Size(404, 120);
            this.TakeWeightCust.TabIndex = 7;
            // 
            // pCenterMenu
            // 
            this.pCenterMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.pCenterMenu.Controls.Add(this.flpBottom);
            this.pCenterMenu.Controls.Add(this.flowLCenterPanel);
            this.pCenterMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCenterMenu.Location = new System.Drawing.Point(406, 0);
            this.pCenterMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pCenterMenu.Name = "pCenterMenu";
            this.pCenterMenu.Size = new System.Drawing.Size(118, 668);
            this.pCenterMenu.TabIndex = 5;
            this.pCenterMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.pCenterMenu_Paint);
            // 
            // flpBottom
            // 
            this.flpBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpBottom.Controls.Add(this.btnOther);
            this.flpBottom.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flpBottom.Location = new System.Drawing.Point(4, 604);
            this.flpBottom.Name = "flpBottom";
            this.flpBottom.Size = new System.Drawing.Size(110, 60);
            this.flpBottom.TabIndex = 13;
            // 
            // btnOther
            // 
            this.btnOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOther.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOther.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOther.FunctionName = null;
            this.btnOther.Location = new System.Drawing.Point(3, 10);
            this.btnOther.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(104, 47);
            this.btnOther.TabIndex = 0;
            this.btnOther.Text = "更多->\r\nCtrl+O";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            this.btnOther.MouseLeave += new System.EventHandler(this.btnOther_MouseLeave);
            this.btnOther.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnOther_MouseMove);
            // 
            // flowLCenterPanel
            // 
            this.flowLCenterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLCenterPanel.AutoSize = true;
            this.flowLCenterPanel.Controls.Add(this.btnReduceQty);
            this.flowLCenterPanel.Controls.Add(this.btnAddQty);
            this.flowLCenterPanel.Controls.Add(this.btnDelete);
            this.flowLCenterPanel.Controls.Add(this.btnChangeQty);
            this.flowLCenterPanel.Controls.Add(this.btnChangePrice);
            this.flowLCenterPanel.Controls.Add(this.btnDiscount);
            this.flowLCenterPanel.Controls.Add(this.btnReturn);
            this.flowLCenterPanel.Controls.Add(this.btnHandover);
            this.flowLCenterPanel.Controls.Add(this.btnCustomer);
            this.flowLCenterPanel.Controls.Add(this.BtnOrder);
            this.flowLCenterPanel.Controls.Add(this.btnZengsong);
            this.flowLCenterPanel.Controls.Add(this.BtnAllOrders);
            this.flowLCenterPanel.Location = new System.Drawing.Point(4, -2);
            this.flowLCenterPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.flowLCenterPanel.Name = "flowLCenterPanel";
            this.flowLCenterPanel.Size = new System.Drawing.Size(110, 597);
            this.flowLCenterPanel.TabIndex = 11;
            // 
            // btnReduceQty
            // 
            this.btnReduceQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReduceQty.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, System.Drawing.FontStyle.Bold);
            this.btnReduceQty.FunctionName = null;
            this.btnReduceQty.Location = new System.Drawing.Point(3, 3);
            this.btnReduceQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnReduceQty.Name = "btnReduceQty";
            this.btnReduceQty.Size = new System.Drawing.Size(49, 48);
            this.btnReduceQty.TabIndex = 1;
            this.btnReduceQty.Text = "减\r\n<--";
            this.btnReduceQty.UseVisualStyleBackColor = true;
            this.btnReduceQty.Click += new System.EventHandler(this.btnReduceQty_Click);
            this.btnReduceQty.MouseLeave += new System.EventHandler(this.btnReduceQty_MouseLeave);
            this.btnReduceQty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnReduceQty_MouseMove);
            // 
            // btnAddQty
            // 
            this.btnAddQty.BackColor = System.Drawing.Color.Transparent;
            this.btnAddQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddQty.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, System.Drawing.FontStyle.Bold);
            this.btnAddQty.FunctionName = null;
            this.btnAddQty.Location = new System.Drawing.Point(55, 3);
            this.btnAddQty.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.btnAddQty.Name = "btnAddQty";
            this.btnAddQty.Size = new System.Drawing.Size(49, 48);
            this.btnAddQty.TabIndex = 0;
            this.btnAddQty.Text = "加\r\n-->";
            this.btnAddQty.UseVisualStyleBackColor = false;
            this.btnAddQty.Click += new System.EventHandler(this.btnAddQty_Click);
            this.btnAddQty.MouseLeave += new System.EventHandler(this.btnAddQty_MouseLeave);
            this.btnAddQty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAddQty_MouseMove);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnDelete.FunctionName = null;
            this.btnDelete.KeyCode = System.Windows.Forms.Keys.Delete;
            this.btnDelete.Location = new System.Drawing.Point(3, 54);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(102, 47);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除\r\nDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
            this.btnDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseMove);
            // 
            // btnChangeQty
            // 
            this.btnChangeQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnChangeQty.FunctionName = null;
            this.btnChangeQty.Location = new System.Drawing.Point(3, 104);
            this.btnChangeQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnChangeQty.Name = "btnChangeQty";
            this.btnChangeQty.Size = new System.Drawing.Size(102, 47);
            this.btnChangeQty.TabIndex = 3;
            this.btnChangeQty.Text = "改数\r\n*";
            this.btnChangeQty.UseVisualStyleBackColor = true;
            this.btnChangeQty.Click += new System.EventHandler(this.btnChangeQtyClick);
            this.btnChangeQty.MouseLeave += new System.EventHandler(this.btnChangeQty_MouseLeave);
            this.btnChangeQty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChangeQty_MouseMove);
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnChangePrice.FunctionName = null;
            this.btnChangePrice.Location = new System.Drawing.Point(3, 154);
            this.btnChangePrice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.Size = new System.Drawing.Size(102, 47);
            this.btnChangePrice.TabIndex = 5;
            this.btnChangePrice.Text = "改价\r\nHome";
            this.btnChangePrice.UseVisualStyleBackColor = true;
            this.btnChangePrice.Click += new System.EventHandler(this.btnChangePriceClick);
            this.btnChangePrice.MouseLeave += new System.EventHandler(this.btnChangePrice_MouseLeave);
            this.btnChangePrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChangePrice_MouseMove);
            // 
            // btnDiscount
            // 
            this.btnDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiscount.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnDiscount.FunctionName = null;
            this.btnDiscount.Location = new System.Drawing.Point(3, 204);
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(102, 47);
            this.btnDiscount.TabIndex = 4;
            this.btnDiscount.Text = "优惠\r\n/";
            this.btnDiscount.UseVisualStyleBackColor = true;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            this.btnDiscount.MouseLeave += new System.EventHandler(this.btnDiscount_MouseLeave);
            this.btnDiscount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDiscount_MouseMove);
            // 
            // btnReturn
            // 
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnReturn.FunctionName = null;
            this.btnReturn.Location = new System.Drawing.Point(3, 254);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(102, 47);
            this.btnReturn.TabIndex = 8;
            this.btnReturn.Text = "同步";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.BtnDataSwapClick);
            this.btnReturn.MouseLeave += new System.EventHandler(this.btnReturn_MouseLeave);
            this.btnReturn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnReturn_MouseMove);
            // 
            // btnHandover
            // 
            this.btnHandover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHandover.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnHandover.FunctionName = null;
            this.btnHandover.Location = new System.Drawing.Point(3, 304);
            this.btnHandover.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnHandover.Name = "btnHandover";
            this.btnHandover.Size = new System.Drawing.Size(102, 47);
            this.btnHandover.TabIndex = 9;
            this.btnHandover.Text = "交班\r\nF9";
            this.btnHandover.UseVisualStyleBackColor = true;
            this.btnHandover.Click += new System.EventHandler(this.btnHandover_Click);
            this.btnHandover.MouseLeave += new System.EventHandler(this.btnHandover_MouseLeave);
            this.btnHandover.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnHandover_MouseMove);
            // 
            // btnCustomer
            // 
            this.btnCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustomer.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnCustomer.FunctionName = null;
            this.btnCustomer.KeyCode = System.Windows.Forms.Keys.F10;
            this.btnCustomer.Location = new System.Drawing.Point(3, 354);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(102, 47);
            this.btnCustomer.TabIndex = 6;
            this.btnCustomer.Text = "会员\r\nF10";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            this.btnCustomer.MouseLeave += new System.EventHandler(this.btnCustomer_MouseLeave);
            this.btnCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCustomer_MouseMove);
            // 
            // BtnOrder
            // 
            this.BtnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOrder.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.BtnOrder.FunctionName = null;
            this.BtnOrder.Location = new System.Drawing.Point(3, 404);
            this.BtnOrder.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.BtnOrder.Name = "BtnOrder";
            this.BtnOrder.Size = new System.Drawing.Size(102, 47);
            this.BtnOrder.TabIndex = 11;
            this.BtnOrder.Text = "异常单";
            this.BtnOrder.UseVisualStyleBackColor = true;
            this.BtnOrder.Visible = false;
            this.BtnOrder.Click += new System.EventHandler(this.BtnBusinessOrderClick);
            this.BtnOrder.MouseLeave += new System.EventHandler(this.btnZengsong_MouseLeave);
            this.BtnOrder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnZengsong_MouseMove);
            // 
            // btnZengsong
            // 
            this.btnZengsong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZengsong.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnZengsong.FunctionName = null;
            this.btnZengsong.Location = new System.Drawing.Point(3, 454);
            this.btnZengsong.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnZengsong.Name = "btnZengsong";
            this.btnZengsong.Size = new System.Drawing.Size(102, 47);
            this.btnZengsong.TabIndex = 11;
            this.btnZengsong.Text = "赠送\r\nCtrl+F";
            this.btnZengsong.UseVisualStyleBackColor = true;
            this.btnZengsong.Visible = false;
            this.btnZengsong.Click += new System.EventHandler(this.btnZengsong_Click);
            this.btnZengsong.MouseLeave += new System.EventHandler(this.btnZengsong_MouseLeave);
            this.btnZengsong.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnZengsong_MouseMove);
            // 
            // BtnAllOrders
            // 
            this.BtnAllOrders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAllOrders.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.BtnAllOrders.FunctionName = null;
            this.BtnAllOrders.Location = new System.Drawing.Point(3, 504);
            this.BtnAllOrders.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.BtnAllOrders.Name = "BtnAllOrders";
            this.BtnAllOrders.Size = new System.Drawing.Size(102, 47);
            this.BtnAllOrders.TabIndex = 12;
            this.BtnAllOrders.Text = "单据";
            this.BtnAllOrders.UseVisualStyleBackColor = true;
            this.BtnAllOrders.Click += new System.EventHandler(this.BtnAllOrdersClick);
            this.BtnAllOrders.MouseLeave += new System.EventHandler(this.BtnAllOrders_MouseLeave);
            this.BtnAllOrders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnAllOrders_MouseMove);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FrmScMainExt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 728);
            this.Controls.Add(this.palSales);
            this.Controls.Add(this.palSys);
            this.Controls.Add(this.pHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmScMainExt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.Shown += new System.EventHandler(this.FrmMainShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.pHeader.ResumeLayout(false);
            this.pHeader.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLockScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPifu)).EndInit();
            this.panelMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNotificationCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDataSwap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.palSales.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tRightMenu.ResumeLayout(false);
            this.tRightMenu.PerformLayout();
            this.tRightTopMeun.ResumeLayout(false);
            this.paneldl.ResumeLayout(false);
            this.tRightSecondMeun.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItemOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.pleftMenu.ResumeLayout(false);
            this.leftTable.ResumeLayout(false);
            this.PanelDisc.ResumeLayout(false);
            this.PanelDisc.PerformLayout();
            this.TableLayoutPay.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pCenterMenu.ResumeLayout(false);
            this.pCenterMenu.PerformLayout();
            this.flpBottom.ResumeLayout(false);
            this.flowLCenterPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
