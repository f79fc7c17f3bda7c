/*
 * Builds the borderless sales window's header, item list, pay buttons, action column and keyboard
 * area, and wires their events to form handlers.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using FrmHelper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region 初始化及界面处理
        /// <summary>
        /// Every container's layout stays suspended until all of its children are added, so each
        /// container sizes itself only once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            pHeader = new System.Windows.Forms.Panel();
            picJoinShopPrint = new System.Windows.Forms.PictureBox();
            tlpHead = new System.Windows.Forms.TableLayoutPanel();
            picExit = new System.Windows.Forms.PictureBox();
            picMinSize = new System.Windows.Forms.PictureBox();
            picPrint = new System.Windows.Forms.PictureBox();
            picLockScreen = new System.Windows.Forms.PictureBox();
            picPifu = new System.Windows.Forms.PictureBox();
            panelMessage = new System.Windows.Forms.Panel();
            lblMessageCount = new System.Windows.Forms.Label();
            picNotificationCenter = new System.Windows.Forms.PictureBox();
            picDataSwap = new System.Windows.Forms.PictureBox();
            picOpenMoney = new System.Windows.Forms.PictureBox();
            lblTime = new System.Windows.Forms.Label();
            lblDate = new System.Windows.Forms.Label();
            lblVersionTiltess = new System.Windows.Forms.LinkLabel();
            lblVersionTilte = new System.Windows.Forms.LinkLabel();
            lblStoreUserName = new System.Windows.Forms.Label();
            picLogo = new System.Windows.Forms.PictureBox();
            lblStoreName = new System.Windows.Forms.Label();
            btnPreviousCat = new System.Windows.Forms.Button();
            palSys = new System.Windows.Forms.Panel();
            timer1 = new System.Windows.Forms.Timer(components);
            palSales = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            btnNextCat = new System.Windows.Forms.Button();
            paneldl = new System.Windows.Forms.Panel();
            btnRightCat = new System.Windows.Forms.Button();
            btnLeftCat = new System.Windows.Forms.Button();
            tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            btnLeftSecondCat = new System.Windows.Forms.Button();
            btnRightSecondCat = new System.Windows.Forms.Button();
            panelBottom = new System.Windows.Forms.Panel();
            picItemOrder = new DrasaRia.TControl.UCButton();
            btnOpenReprintSalesdoc = new DrasaRia.TControl.TButton();
            btnModifyPricel = new DrasaRia.TControl.TButton();
            btnCoupon = new DrasaRia.TControl.TButton();
            btnActive = new DrasaRia.TControl.TButton();
            btnStudyMode = new DrasaRia.TControl.TButton();
            BtnBusinessOrder = new DrasaRia.TControl.TButton();
            btnKeyboard = new System.Windows.Forms.PictureBox();
            btnAddItem = new DrasaRia.TControl.TButton();
            btnNoCode = new DrasaRia.TControl.TButton();
            btnSearchKey = new DrasaRia.TControl.TButton();
            txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            picSKUbg = new System.Windows.Forms.PictureBox();
            ucOtherkeyboard1 = new UCOtherkeyboard();
            pleftMenu = new System.Windows.Forms.Panel();
            leftTable = new System.Windows.Forms.TableLayoutPanel();
            ucSalesRowList1 = new UCSalesRowList();
            panel2 = new System.Windows.Forms.Panel();
            lblSuspend = new System.Windows.Forms.Label();
            btnSuspend = new DrasaRia.TControl.TButton();
            btnPageDown = new DrasaRia.TControl.TButton();
            btnCancelSales = new DrasaRia.TControl.TButton();
            btnPageUp = new DrasaRia.TControl.TButton();
            ucCustomer1 = new ucCustomer();
            PanelDisc = new System.Windows.Forms.Panel();
            LblShowStock = new System.Windows.Forms.Label();
            lblDisc = new System.Windows.Forms.Label();
            TableLayoutPay = new System.Windows.Forms.TableLayoutPanel();
            BtnYdPay = new System.Windows.Forms.Button();
            BtnCustPay = new DrasaRia.TControl.TButton();
            btnPay = new System.Windows.Forms.Button();
            pCenterMenu = new System.Windows.Forms.Panel();
            flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            btnManageSys = new DrasaRia.TControl.TButton();
            btnOther = new DrasaRia.TControl.TButton();
            PanelShopOrder = new System.Windows.Forms.Panel();
            lblWMCount = new System.Windows.Forms.Label();
            btnShopOrder = new DrasaRia.TControl.TButton();
            flowLCenterPanel = new System.Windows.Forms.FlowLayoutPanel();
            btnReduceQty = new DrasaRia.TControl.TButton();
            btnAddQty = new DrasaRia.TControl.TButton();
            btnDelete = new DrasaRia.TControl.TButton();
            btnChangeQty = new DrasaRia.TControl.TButton();
            btnChangePrice = new DrasaRia.TControl.TButton();
            btnDiscount = new DrasaRia.TControl.TButton();
            btnReturn = new DrasaRia.TControl.TButton();
            btnHandover = new DrasaRia.TControl.TButton();
            btnCustomer = new DrasaRia.TControl.TButton();
            btnZengsong = new DrasaRia.TControl.TButton();
            BtnAddWeight = new DrasaRia.TControl.TButton();
            timer2 = new System.Windows.Forms.Timer(components);
            pHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picJoinShopPrint).BeginInit();
            tlpHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picExit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picMinSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picPrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picLockScreen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picPifu).BeginInit();
            panelMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picNotificationCenter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picDataSwap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picOpenMoney).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            palSales.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tRightMenu.SuspendLayout();
            tRightTopMeun.SuspendLayout();
            paneldl.SuspendLayout();
            tRightSecondMeun.SuspendLayout();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnKeyboard).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picSKUbg).BeginInit();
            pleftMenu.SuspendLayout();
            leftTable.SuspendLayout();
            panel2.SuspendLayout();
            PanelDisc.SuspendLayout();
            TableLayoutPay.SuspendLayout();
            pCenterMenu.SuspendLayout();
            flpBottom.SuspendLayout();
            PanelShopOrder.SuspendLayout();
            flowLCenterPanel.SuspendLayout();
            SuspendLayout();
            // 
            // pHeader
            // 
            pHeader.BackColor = Color.FromArgb(0, 162, 245);
            pHeader.Controls.Add(picJoinShopPrint);
            pHeader.Controls.Add(tlpHead);
            pHeader.Controls.Add(lblTime);
            pHeader.Controls.Add(lblDate);
            pHeader.Controls.Add(lblVersionTiltess);
            pHeader.Controls.Add(lblVersionTilte);
            pHeader.Controls.Add(lblStoreUserName);
            pHeader.Controls.Add(picLogo);
            pHeader.Controls.Add(lblStoreName);
            pHeader.Dock = DockStyle.Fill;
            pHeader.Location = new Point(0, 0);
            pHeader.Margin = new Padding(3, 3, 3, 0);
            pHeader.Name = "pHeader";
            pHeader.Size = new Size(1366, 728);
            pHeader.TabIndex = 0;
            pHeader.MouseDown += pHeader_MouseDown;
            // 
            // picJoinShopPrint
            // 
            picJoinShopPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picJoinShopPrint.BackgroundImageLayout = ImageLayout.Stretch;
            picJoinShopPrint.Location = new Point(909, 13);
            picJoinShopPrint.Margin = new Padding(0);
            picJoinShopPrint.Name = "picJoinShopPrint";
            picJoinShopPrint.Size = new Size(36, 36);
            picJoinShopPrint.SizeMode = PictureBoxSizeMode.CenterImage;
            picJoinShopPrint.TabIndex = 25;
            picJoinShopPrint.TabStop = false;
            picJoinShopPrint.Click += picJoinShopPrintClick;
            // 
            // tlpHead
            // 
            tlpHead.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tlpHead.ColumnCount = 17;
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16F));
            tlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpHead.Controls.Add(picExit, 16, 0);
            tlpHead.Controls.Add(picMinSize, 14, 0);
            tlpHead.Controls.Add(picPrint, 12, 0);
            tlpHead.Controls.Add(picLockScreen, 10, 0);
            tlpHead.Controls.Add(picPifu, 8, 0);
            tlpHead.Controls.Add(panelMessage, 6, 0);
            tlpHead.Controls.Add(picDataSwap, 2, 0);
            tlpHead.Controls.Add(picOpenMoney, 4, 0);
            tlpHead.Location = new Point(908, 13);
            tlpHead.Name = "tlpHead";
            tlpHead.RowCount = 1;
            tlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpHead.Size = new Size(452, 38);
            tlpHead.TabIndex = 24;
            // 
            // picExit
            // 
            picExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picExit.BackgroundImageLayout = ImageLayout.Stretch;
            picExit.Location = new Point(416, 0);
            picExit.Margin = new Padding(0);
            picExit.Name = "picExit";
            picExit.Size = new Size(36, 36);
            picExit.SizeMode = PictureBoxSizeMode.CenterImage;
            picExit.TabIndex = 3;
            picExit.TabStop = false;
            picExit.Click += picExit_Click;
            // 
            // picMinSize
            // 
            picMinSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picMinSize.BackgroundImageLayout = ImageLayout.Stretch;
            picMinSize.Location = new Point(364, 0);
            picMinSize.Margin = new Padding(0);
            picMinSize.Name = "picMinSize";
            picMinSize.Size = new Size(36, 36);
            picMinSize.SizeMode = PictureBoxSizeMode.CenterImage;
            picMinSize.TabIndex = 3;
            picMinSize.TabStop = false;
            picMinSize.Click += picMinSize_Click;
            // 
            // picPrint
            // 
            picPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picPrint.BackgroundImageLayout = ImageLayout.Stretch;
            picPrint.Location = new Point(312, 0);
            picPrint.Margin = new Padding(0);
            picPrint.Name = "picPrint";
            picPrint.Size = new Size(36, 36);
            picPrint.SizeMode = PictureBoxSizeMode.CenterImage;
            picPrint.TabIndex = 3;
            picPrint.TabStop = false;
            picPrint.Click += picPrint_Click;
            // 
            // picLockScreen
            // 
            picLockScreen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picLockScreen.BackgroundImageLayout = ImageLayout.Stretch;
            picLockScreen.Location = new Point(260, 0);
            picLockScreen.Margin = new Padding(0);
            picLockScreen.Name = "picLockScreen";
            picLockScreen.Size = new Size(36, 36);
            picLockScreen.SizeMode = PictureBoxSizeMode.CenterImage;
            picLockScreen.TabIndex = 3;
            picLockScreen.TabStop = false;
            picLockScreen.Click += picLockScreen_Click;
            // 
            // picPifu
            // 
            picPifu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picPifu.BackgroundImageLayout = ImageLayout.Stretch;
            picPifu.Location = new Point(208, 0);
            picPifu.Margin = new Padding(0);
            picPifu.Name = "picPifu";
            picPifu.Size = new Size(36, 36);
            picPifu.SizeMode = PictureBoxSizeMode.CenterImage;
            picPifu.TabIndex = 10;
            picPifu.TabStop = false;
            picPifu.Click += picPifu_Click;
            // 
            // panelMessage
            // 
            panelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panelMessage.Controls.Add(lblMessageCount);
            panelMessage.Controls.Add(picNotificationCenter);
            panelMessage.Location = new Point(156, 0);
            panelMessage.Margin = new Padding(0);
            panelMessage.Name = "panelMessage";
            panelMessage.Size = new Size(36, 38);
            panelMessage.TabIndex = 22;
            // 
            // lblMessageCount
            // 
            lblMessageCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblMessageCount.BackColor = Color.Red;
            lblMessageCount.Font = new Font("宋体", 8F);
            lblMessageCount.ForeColor = Color.White;
            lblMessageCount.Location = new Point(16, 0);
            lblMessageCount.Name = "lblMessageCount";
            lblMessageCount.Size = new Size(20, 15);
            lblMessageCount.TabIndex = 16;
            lblMessageCount.Text = "0";
            lblMessageCount.TextAlign = ContentAlignment.MiddleLeft;
            lblMessageCount.Click += lblMessageCount_Click;
            // 
            // picNotificationCenter
            // 
            picNotificationCenter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picNotificationCenter.BackgroundImageLayout = ImageLayout.Stretch;
            picNotificationCenter.Location = new Point(0, 1);
            picNotificationCenter.Margin = new Padding(0);
            picNotificationCenter.Name = "picNotificationCenter";
            picNotificationCenter.Size = new Size(36, 36);
            picNotificationCenter.SizeMode = PictureBoxSizeMode.CenterImage;
            picNotificationCenter.TabIndex = 15;
            picNotificationCenter.TabStop = false;
            picNotificationCenter.Click += picNotificationCenter_Click;
            // 
            // picDataSwap
            // 
            picDataSwap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picDataSwap.BackgroundImageLayout = ImageLayout.Stretch;
            picDataSwap.Location = new Point(52, 0);
            picDataSwap.Margin = new Padding(0);
            picDataSwap.Name = "picDataSwap";
            picDataSwap.Size = new Size(36, 36);
            picDataSwap.SizeMode = PictureBoxSizeMode.CenterImage;
            picDataSwap.TabIndex = 17;
            picDataSwap.TabStop = false;
            picDataSwap.Click += picDataSwap_Click;
            // 
            // picOpenMoney
            // 
            picOpenMoney.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picOpenMoney.BackgroundImageLayout = ImageLayout.Stretch;
            picOpenMoney.Location = new Point(104, 0);
            picOpenMoney.Margin = new Padding(0);
            picOpenMoney.Name = "picOpenMoney";
            picOpenMoney.Size = new Size(36, 36);
            picOpenMoney.SizeMode = PictureBoxSizeMode.CenterImage;
            picOpenMoney.TabIndex = 20;
            picOpenMoney.TabStop = false;
            picOpenMoney.Click += picOpenMoney_Click;
            // 
            // lblTime
            // 
            lblTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblTime.AutoSize = true;
            lblTime.Font = new Font("楷体", 9F, FontStyle.Bold);
            lblTime.ForeColor = Color.White;
            lblTime.Location = new Point(855, 16);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(40, 12);
            lblTime.TabIndex = 23;
            lblTime.Text = "12:00";
            // 
            // lblDate
            // 
            lblDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblDate.AutoSize = true;
            lblDate.Font = new Font("楷体", 9F, FontStyle.Bold);
            lblDate.ForeColor = Color.White;
            lblDate.Location = new Point(820, 36);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(75, 12);
            lblDate.TabIndex = 22;
            lblDate.Text = "2023-12-11";
            // 
            // lblVersionTiltess
            // 
            lblVersionTiltess.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblVersionTiltess.AutoSize = true;
            lblVersionTiltess.BackColor = Color.Transparent;
            lblVersionTiltess.Font = new Font("楷体", 9F, FontStyle.Bold);
            lblVersionTiltess.ForeColor = Color.White;
            lblVersionTiltess.LinkColor = Color.White;
            lblVersionTiltess.Location = new Point(689, 35);
            lblVersionTiltess.Name = "lblVersionTiltess";
            lblVersionTiltess.Size = new Size(70, 12);
            lblVersionTiltess.TabIndex = 19;
            lblVersionTiltess.TabStop = true;
            lblVersionTiltess.Text = "进入云后台";
            lblVersionTiltess.Visible = false;
            lblVersionTiltess.VisitedLinkColor = Color.Yellow;
            lblVersionTiltess.LinkClicked += LinkYunPOS_LinkClicked;
            // 
            // lblVersionTilte
            // 
            lblVersionTilte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblVersionTilte.AutoSize = true;
            lblVersionTilte.BackColor = Color.Transparent;
            lblVersionTilte.Font = new Font("楷体", 9F, FontStyle.Bold);
            lblVersionTilte.ForeColor = Color.White;
            lblVersionTilte.LinkBehavior = LinkBehavior.NeverUnderline;
            lblVersionTilte.LinkColor = Color.White;
            lblVersionTilte.Location = new Point(689, 14);
            lblVersionTilte.Name = "lblVersionTilte";
            lblVersionTilte.Size = new Size(44, 12);
            lblVersionTilte.TabIndex = 18;
            lblVersionTilte.TabStop = true;
            lblVersionTilte.Text = "收银员";
            lblVersionTilte.VisitedLinkColor = Color.Yellow;
            lblVersionTilte.LinkClicked += LinkYunPOS_LinkClicked;
            // 
            // lblStoreUserName
            // 
            lblStoreUserName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblStoreUserName.AutoSize = true;
            lblStoreUserName.BackColor = Color.Transparent;
            lblStoreUserName.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblStoreUserName.ForeColor = Color.White;
            lblStoreUserName.Location = new Point(675, 13);
            lblStoreUserName.Name = "lblStoreUserName";
            lblStoreUserName.Size = new Size(0, 21);
            lblStoreUserName.TabIndex = 8;
            lblStoreUserName.Visible = false;
            // 
            // picLogo
            // 
            picLogo.BackColor = Color.Transparent;
            picLogo.BackgroundImage = ResourceMain.main_logo1;
            picLogo.BackgroundImageLayout = ImageLayout.Stretch;
            picLogo.Location = new Point(14, 11);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(80, 42);
            picLogo.TabIndex = 4;
            picLogo.TabStop = false;
            // 
            // lblStoreName
            // 
            lblStoreName.AutoSize = true;
            lblStoreName.BackColor = Color.Transparent;
            lblStoreName.Font = new Font("楷体", 16F, FontStyle.Bold);
            lblStoreName.ForeColor = Color.White;
            lblStoreName.Location = new Point(104, 21);
            lblStoreName.Name = "lblStoreName";
            lblStoreName.Size = new Size(125, 22);
            lblStoreName.TabIndex = 1;
            lblStoreName.Text = "优店云收银";
            // 
            // btnPreviousCat
            // 
            btnPreviousCat.BackColor = Color.Transparent;
            btnPreviousCat.FlatAppearance.BorderSize = 0;
            btnPreviousCat.FlatStyle = FlatStyle.Flat;
            btnPreviousCat.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold);
            btnPreviousCat.Location = new Point(0, 0);
            btnPreviousCat.Margin = new Padding(1, 1, 0, 0);
            btnPreviousCat.Name = "btnPreviousCat";
            btnPreviousCat.Size = new Size(100, 50);
            btnPreviousCat.TabIndex = 2;
            btnPreviousCat.Text = "上一页";
            btnPreviousCat.UseVisualStyleBackColor = false;
            // 
            // palSys
            // 
            palSys.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            palSys.Location = new Point(0, 63);
            palSys.Margin = new Padding(0);
            palSys.Name = "palSys";
            palSys.Size = new Size(1362, 662);
            palSys.TabIndex = 1;
            palSys.Visible = false;
            // 
            // palSales
            // 
            palSales.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            palSales.BackColor = Color.White;
            palSales.Controls.Add(tableLayoutPanel1);
            palSales.Location = new Point(0, 63);
            palSales.Margin = new Padding(0);
            palSales.Name = "palSales";
            palSales.Size = new Size(1366, 668);
            palSales.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 406F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 118F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tRightMenu, 2, 0);
            tableLayoutPanel1.Controls.Add(pleftMenu, 0, 0);
            tableLayoutPanel1.Controls.Add(pCenterMenu, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(3, 0, 0, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1366, 668);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tRightMenu
            // 
            tRightMenu.BackColor = Color.Transparent;
            tRightMenu.ColumnCount = 1;
            tRightMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tRightMenu.Controls.Add(tRightTopMeun, 0, 1);
            tRightMenu.Controls.Add(tRightSecondMeun, 0, 2);
            tRightMenu.Controls.Add(panelBottom, 0, 6);
            tRightMenu.Controls.Add(ucOtherkeyboard1, 0, 5);
            tRightMenu.Dock = DockStyle.Fill;
            tRightMenu.Location = new Point(524, 0);
            tRightMenu.Margin = new Padding(0);
            tRightMenu.Name = "tRightMenu";
            tRightMenu.RowCount = 7;
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 0F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 276F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tRightMenu.Size = new Size(842, 668);
            tRightMenu.TabIndex = 6;
            // 
            // tRightTopMeun
            // 
            tRightTopMeun.AutoSize = true;
            tRightTopMeun.BackColor = Color.Transparent;
            tRightTopMeun.ColumnCount = 3;
            tRightTopMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tRightTopMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tRightTopMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tRightTopMeun.Controls.Add(btnNextCat, 1, 1);
            tRightTopMeun.Controls.Add(paneldl, 1, 0);
            tRightTopMeun.Dock = DockStyle.Fill;
            tRightTopMeun.Location = new Point(0, 0);
            tRightTopMeun.Margin = new Padding(0);
            tRightTopMeun.Name = "tRightTopMeun";
            tRightTopMeun.RowCount = 2;
            tRightTopMeun.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tRightTopMeun.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tRightTopMeun.Size = new Size(842, 100);
            tRightTopMeun.TabIndex = 1;
            // 
            // btnNextCat
            // 
            btnNextCat.BackColor = Color.Transparent;
            tRightTopMeun.SetColumnSpan(btnNextCat, 2);
            btnNextCat.Dock = DockStyle.Fill;
            btnNextCat.FlatAppearance.BorderSize = 0;
            btnNextCat.FlatStyle = FlatStyle.Flat;
            btnNextCat.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnNextCat.Location = new Point(742, 50);
            btnNextCat.Margin = new Padding(0);
            btnNextCat.Name = "btnNextCat";
            btnNextCat.Size = new Size(100, 50);
            btnNextCat.TabIndex = 1;
            btnNextCat.Text = "下一页";
            btnNextCat.UseVisualStyleBackColor = false;
            // 
            // paneldl
            // 
            tRightTopMeun.SetColumnSpan(paneldl, 2);
            paneldl.Controls.Add(btnPreviousCat);
            paneldl.Controls.Add(btnRightCat);
            paneldl.Controls.Add(btnLeftCat);
            paneldl.Dock = DockStyle.Fill;
            paneldl.Location = new Point(742, 0);
            paneldl.Margin = new Padding(0);
            paneldl.Name = "paneldl";
            paneldl.Size = new Size(100, 50);
            paneldl.TabIndex = 2;
            // 
            // btnRightCat
            // 
            btnRightCat.BackColor = Color.Transparent;
            btnRightCat.Dock = DockStyle.Right;
            btnRightCat.FlatAppearance.BorderSize = 0;
            btnRightCat.FlatStyle = FlatStyle.Flat;
            btnRightCat.Font = new Font("宋体", 14F, FontStyle.Bold);
            btnRightCat.Location = new Point(50, 0);
            btnRightCat.Margin = new Padding(1, 1, 0, 0);
            btnRightCat.Name = "btnRightCat";
            btnRightCat.Size = new Size(50, 50);
            btnRightCat.TabIndex = 1;
            btnRightCat.Text = ">";
            btnRightCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftCat
            // 
            btnLeftCat.BackColor = Color.Transparent;
            btnLeftCat.Dock = DockStyle.Left;
            btnLeftCat.FlatAppearance.BorderSize = 0;
            btnLeftCat.FlatStyle = FlatStyle.Flat;
            btnLeftCat.Font = new Font("宋体", 14F, FontStyle.Bold);
            btnLeftCat.Location = new Point(0, 0);
            btnLeftCat.Margin = new Padding(1, 1, 0, 0);
            btnLeftCat.Name = "btnLeftCat";
            btnLeftCat.Size = new Size(50, 50);
            btnLeftCat.TabIndex = 0;
            btnLeftCat.Text = "<";
            btnLeftCat.UseVisualStyleBackColor = false;
            // 
            // tRightSecondMeun
            // 
            tRightSecondMeun.AutoSize = true;
            tRightSecondMeun.BackColor = Color.Transparent;
            tRightSecondMeun.ColumnCount = 3;
            tRightSecondMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tRightSecondMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tRightSecondMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tRightSecondMeun.Controls.Add(btnLeftSecondCat, 1, 0);
            tRightSecondMeun.Controls.Add(btnRightSecondCat, 2, 0);
            tRightSecondMeun.Dock = DockStyle.Fill;
            tRightSecondMeun.Location = new Point(0, 100);
            tRightSecondMeun.Margin = new Padding(0);
            tRightSecondMeun.Name = "tRightSecondMeun";
            tRightSecondMeun.RowCount = 1;
            tRightSecondMeun.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tRightSecondMeun.Size = new Size(842, 50);
            tRightSecondMeun.TabIndex = 2;
            // 
            // btnLeftSecondCat
            // 
            btnLeftSecondCat.BackColor = Color.Transparent;
            btnLeftSecondCat.Dock = DockStyle.Fill;
            btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            btnLeftSecondCat.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnLeftSecondCat.Location = new Point(742, 0);
            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.Name = "btnLeftSecondCat";
            btnLeftSecondCat.Size = new Size(50, 50);
            btnLeftSecondCat.TabIndex = 0;
            btnLeftSecondCat.Text = "<";
            btnLeftSecondCat.UseVisualStyleBackColor = false;
            // 
            // btnRightSecondCat
            // 
            btnRightSecondCat.BackColor = Color.Transparent;
            btnRightSecondCat.Dock = DockStyle.Fill;
            btnRightSecondCat.FlatAppearance.BorderSize = 0;
            btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            btnRightSecondCat.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnRightSecondCat.Location = new Point(792, 0);
            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.Name = "btnRightSecondCat";
            btnRightSecondCat.Size = new Size(50, 50);
            btnRightSecondCat.TabIndex = 1;
            btnRightSecondCat.Text = ">";
            btnRightSecondCat.UseVisualStyleBackColor = false;
            // 
            // panelBottom
            // 
            panelBottom.AutoScroll = true;
            panelBottom.BackColor = Color.Transparent;
            panelBottom.Controls.Add(picItemOrder);
            panelBottom.Controls.Add(btnOpenReprintSalesdoc);
            panelBottom.Controls.Add(btnModifyPricel);
            panelBottom.Controls.Add(btnCoupon);
            panelBottom.Controls.Add(btnActive);
            panelBottom.Controls.Add(btnStudyMode);
            panelBottom.Controls.Add(BtnBusinessOrder);
            panelBottom.Controls.Add(btnKeyboard);
            panelBottom.Controls.Add(btnAddItem);
            panelBottom.Controls.Add(btnNoCode);
            panelBottom.Controls.Add(btnSearchKey);
            panelBottom.Controls.Add(txtKeyword);
            panelBottom.Controls.Add(picSKUbg);
            panelBottom.Dock = DockStyle.Fill;
            panelBottom.Location = new Point(0, 598);
            panelBottom.Margin = new Padding(0);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(842, 70);
            panelBottom.TabIndex = 0;
            // 
            // picItemOrder
            // 
            picItemOrder.BackColor = Color.FromArgb(0, 162, 245);
            picItemOrder.BackgroundImage = (Image)resources.GetObject("picItemOrder.BackgroundImage");
            picItemOrder.BackgroundImageLayout = ImageLayout.Center;
            picItemOrder.BtnBackColor = Color.FromArgb(0, 162, 245);
            picItemOrder.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            picItemOrder.BtnForeColor = Color.White;
            picItemOrder.BtnText = " ";
            picItemOrder.ConerRadius = 15;
            picItemOrder.Cursor = Cursors.Hand;
            picItemOrder.EnabledMouseEffect = false;
            picItemOrder.FillColor = Color.Transparent;
            picItemOrder.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            picItemOrder.IsRadius = true;
            picItemOrder.IsShowRect = true;
            picItemOrder.IsShowTips = false;
            picItemOrder.Location = new Point(591, 9);
            picItemOrder.Margin = new Padding(0);
            picItemOrder.Name = "picItemOrder";
            picItemOrder.RectColor = Color.Transparent;
            picItemOrder.RectWidth = 1;
            picItemOrder.Size = new Size(46, 48);
            picItemOrder.TabIndex = 25;
            picItemOrder.TabStop = false;
            picItemOrder.TipsColor = Color.FromArgb(232, 30, 99);
            picItemOrder.TipsText = "";
            picItemOrder.BtnClick += picItemOrder_Click;
            // 
            // btnOpenReprintSalesdoc
            // 
            btnOpenReprintSalesdoc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            btnOpenReprintSalesdoc.FlatStyle = FlatStyle.Flat;
            btnOpenReprintSalesdoc.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            btnOpenReprintSalesdoc.ForeColor = Color.Black;
            btnOpenReprintSalesdoc.FunctionName = null;
            btnOpenReprintSalesdoc.Location = new Point(777, 10);
            btnOpenReprintSalesdoc.Name = "btnOpenReprintSalesdoc";
            btnOpenReprintSalesdoc.Size = new Size(70, 48);
            btnOpenReprintSalesdoc.TabIndex = 12;
            btnOpenReprintSalesdoc.Text = "重印\r\nInsert";
            btnOpenReprintSalesdoc.UseVisualStyleBackColor = false;
            btnOpenReprintSalesdoc.Click += btnOpenReprintSalesdoc_Click;
            // 
            // btnModifyPricel
            // 
            btnModifyPricel.BackColor = Color.Transparent;
            btnModifyPricel.BackgroundImageLayout = ImageLayout.Stretch;
            btnModifyPricel.Cursor = Cursors.Hand;
            btnModifyPricel.FlatAppearance.BorderSize = 0;
            btnModifyPricel.FlatStyle = FlatStyle.Flat;
            btnModifyPricel.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            btnModifyPricel.ForeColor = Color.Black;
            btnModifyPricel.FunctionName = null;
            btnModifyPricel.ImageAlign = ContentAlignment.MiddleLeft;
            btnModifyPricel.KeyCode = Keys.T | Keys.Control;
            btnModifyPricel.Location = new Point(450, 9);
            btnModifyPricel.Name = "btnModifyPricel";
            btnModifyPricel.Size = new Size(70, 48);
            btnModifyPricel.TabIndex = 18;
            btnModifyPricel.Text = "调价Ctrl+T";
            btnModifyPricel.UseVisualStyleBackColor = false;
            btnModifyPricel.Click += btnModifyPricel_Click;
            // 
            // btnCoupon
            // 
            btnCoupon.BackColor = Color.Transparent;
            btnCoupon.BackgroundImageLayout = ImageLayout.Stretch;
            btnCoupon.Cursor = Cursors.Hand;
            btnCoupon.FlatAppearance.BorderSize = 0;
            btnCoupon.FlatStyle = FlatStyle.Flat;
            btnCoupon.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            btnCoupon.ForeColor = Color.Black;
            btnCoupon.FunctionName = null;
            btnCoupon.ImageAlign = ContentAlignment.MiddleLeft;
            btnCoupon.Location = new Point(378, 9);
            btnCoupon.Name = "btnCoupon";
            btnCoupon.Size = new Size(70, 48);
            btnCoupon.TabIndex = 17;
            btnCoupon.Text = "快速\r\n核销";
            btnCoupon.UseVisualStyleBackColor = false;
            btnCoupon.Click += btnCoupon_Click;
            // 
            // btnActive
            // 
            btnActive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnActive.BackColor = Color.Transparent;
            btnActive.BackgroundImageLayout = ImageLayout.Stretch;
            btnActive.Cursor = Cursors.Default;
            btnActive.FlatAppearance.BorderSize = 0;
            btnActive.FlatStyle = FlatStyle.Flat;
            btnActive.Font = new Font("宋体", 11F, FontStyle.Bold);
            btnActive.ForeColor = Color.Black;
            btnActive.FunctionName = null;
            btnActive.Location = new Point(721, 7);
            btnActive.Name = "btnActive";
            btnActive.Size = new Size(24, 48);
            btnActive.TabIndex = 16;
            btnActive.Text = "激活";
            btnActive.UseVisualStyleBackColor = false;
            btnActive.Visible = false;
            btnActive.Click += btnActive_Click;
            // 
            // btnStudyMode
            // 
            btnStudyMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStudyMode.BackColor = Color.Transparent;
            btnStudyMode.BackgroundImageLayout = ImageLayout.Stretch;
            btnStudyMode.Cursor = Cursors.Default;
            btnStudyMode.FlatAppearance.BorderSize = 0;
            btnStudyMode.FlatStyle = FlatStyle.Flat;
            btnStudyMode.Font = new Font("宋体", 11F, FontStyle.Bold);
            btnStudyMode.ForeColor = Color.Black;
            btnStudyMode.FunctionName = null;
            btnStudyMode.Location = new Point(743, 10);
            btnStudyMode.Name = "btnStudyMode";
            btnStudyMode.Size = new Size(23, 48);
            btnStudyMode.TabIndex = 15;
            btnStudyMode.Text = "学习\r\n模式";
            btnStudyMode.UseVisualStyleBackColor = false;
            btnStudyMode.Visible = false;
            btnStudyMode.Click += btnStudyMode_Click;
            // 
            // BtnBusinessOrder
            // 
            BtnBusinessOrder.BackColor = Color.Transparent;
            BtnBusinessOrder.BackgroundImageLayout = ImageLayout.Stretch;
            BtnBusinessOrder.Cursor = Cursors.Hand;
            BtnBusinessOrder.FlatAppearance.BorderSize = 0;
            BtnBusinessOrder.FlatStyle = FlatStyle.Flat;
            BtnBusinessOrder.Font = new Font("宋体", 11F, FontStyle.Bold);
            BtnBusinessOrder.ForeColor = Color.Black;
            BtnBusinessOrder.FunctionName = null;
            BtnBusinessOrder.ImageAlign = ContentAlignment.MiddleLeft;
            BtnBusinessOrder.Location = new Point(576, 9);
            BtnBusinessOrder.Name = "BtnBusinessOrder";
            BtnBusinessOrder.Size = new Size(12, 48);
            BtnBusinessOrder.TabIndex = 13;
            BtnBusinessOrder.Text = "异常\r\n单据";
            BtnBusinessOrder.UseVisualStyleBackColor = false;
            BtnBusinessOrder.Visible = false;
            BtnBusinessOrder.Click += BtnBusinessOrderClick;
            // 
            // btnKeyboard
            // 
            btnKeyboard.Location = new Point(189, 21);
            btnKeyboard.Name = "btnKeyboard";
            btnKeyboard.Size = new Size(36, 24);
            btnKeyboard.TabIndex = 9;
            btnKeyboard.TabStop = false;
            // 
            // btnAddItem
            // 
            btnAddItem.Anchor = AnchorStyles.Right;
            btnAddItem.BackColor = Color.Transparent;
            btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddItem.FlatAppearance.BorderSize = 0;
            btnAddItem.FlatStyle = FlatStyle.Flat;
            btnAddItem.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            btnAddItem.ForeColor = Color.Black;
            btnAddItem.FunctionName = null;
            btnAddItem.Location = new Point(850, -3);
            btnAddItem.Margin = new Padding(0);
            btnAddItem.Name = "btnAddItem";
            btnAddItem.Size = new Size(70, 48);
            btnAddItem.TabIndex = 6;
            btnAddItem.Text = "+ 商品";
            btnAddItem.TextAlign = ContentAlignment.MiddleRight;
            btnAddItem.UseVisualStyleBackColor = false;
            btnAddItem.Click += btnAddItem_Click;
            // 
            // btnNoCode
            // 
            btnNoCode.BackColor = Color.Transparent;
            btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            btnNoCode.Cursor = Cursors.Hand;
            btnNoCode.FlatAppearance.BorderSize = 0;
            btnNoCode.FlatStyle = FlatStyle.Flat;
            btnNoCode.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            btnNoCode.ForeColor = Color.Black;
            btnNoCode.FunctionName = null;
            btnNoCode.ImageAlign = ContentAlignment.MiddleLeft;
            btnNoCode.KeyCode = Keys.F2;
            btnNoCode.Location = new Point(306, 9);
            btnNoCode.Name = "btnNoCode";
            btnNoCode.Size = new Size(70, 48);
            btnNoCode.TabIndex = 7;
            btnNoCode.Text = "无码F2";
            btnNoCode.UseVisualStyleBackColor = false;
            btnNoCode.Click += btnNoCode_Click;
            // 
            // btnSearchKey
            // 
            btnSearchKey.BackColor = Color.Transparent;
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.Cursor = Cursors.Hand;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.FlatStyle = FlatStyle.Flat;
            btnSearchKey.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            btnSearchKey.ForeColor = Color.Black;
            btnSearchKey.FunctionName = null;
            btnSearchKey.ImageAlign = ContentAlignment.MiddleLeft;
            btnSearchKey.Location = new Point(234, 9);
            btnSearchKey.Name = "btnSearchKey";
            btnSearchKey.Size = new Size(70, 48);
            btnSearchKey.TabIndex = 2;
            btnSearchKey.Text = "查询";
            btnSearchKey.UseVisualStyleBackColor = false;
            btnSearchKey.Click += btnSearchKey_Click;
            // 
            // txtKeyword
            // 
            txtKeyword.BorderStyle = BorderStyle.None;
            txtKeyword.EmptyTextTip = null;
            txtKeyword.Font = new Font("宋体", 13F, FontStyle.Bold);
            txtKeyword.ImeMode = ImeMode.Hangul;
            txtKeyword.Location = new Point(12, 24);
            txtKeyword.MaxLength = 50;
            txtKeyword.Name = "txtKeyword";
            txtKeyword.Size = new Size(176, 20);
            txtKeyword.TabIndex = 0;
            txtKeyword.KeyDown += FrmMain_KeyDown;
            txtKeyword.KeyPress += txtKeyword_KeyPress;
            txtKeyword.KeyUp += txtKeyword_KeyUp;
            // 
            // picSKUbg
            // 
            picSKUbg.BackColor = Color.Transparent;
            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            picSKUbg.Location = new Point(7, 9);
            picSKUbg.Name = "picSKUbg";
            picSKUbg.Size = new Size(223, 48);
            picSKUbg.TabIndex = 5;
            picSKUbg.TabStop = false;
            // 
            // ucOtherkeyboard1
            // 
            ucOtherkeyboard1.BackColor = Color.Black;
            ucOtherkeyboard1.Dock = DockStyle.Fill;
            ucOtherkeyboard1.Location = new Point(3, 325);
            ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            ucOtherkeyboard1.Size = new Size(836, 270);
            ucOtherkeyboard1.TabIndex = 3;
            // 
            // pleftMenu
            // 
            pleftMenu.Controls.Add(leftTable);
            pleftMenu.Dock = DockStyle.Fill;
            pleftMenu.Location = new Point(0, 0);
            pleftMenu.Margin = new Padding(0);
            pleftMenu.Name = "pleftMenu";
            pleftMenu.Size = new Size(406, 668);
            pleftMenu.TabIndex = 7;
            // 
            // leftTable
            // 
            leftTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            leftTable.ColumnCount = 1;
            leftTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            leftTable.Controls.Add(ucSalesRowList1, 0, 1);
            leftTable.Controls.Add(panel2, 0, 3);
            leftTable.Controls.Add(ucCustomer1, 0, 0);
            leftTable.Controls.Add(PanelDisc, 0, 2);
            leftTable.Controls.Add(TableLayoutPay, 0, 4);
            leftTable.Dock = DockStyle.Fill;
            leftTable.Location = new Point(0, 0);
            leftTable.Margin = new Padding(5);
            leftTable.Name = "leftTable";
            leftTable.RowCount = 5;
            leftTable.RowStyles.Add(new RowStyle());
            leftTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            leftTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            leftTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            leftTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            leftTable.Size = new Size(406, 668);
            leftTable.TabIndex = 4;
            // 
            // ucSalesRowList1
            // 
            ucSalesRowList1.AmountRoundType = null;
            ucSalesRowList1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 417F));
            ucSalesRowList1.CurrentUCSales = null;
            ucSalesRowList1.Dock = DockStyle.Fill;
            ucSalesRowList1.Location = new Point(1, 82);
            ucSalesRowList1.Margin = new Padding(0);
            ucSalesRowList1.Name = "ucSalesRowList1";
            ucSalesRowList1.RoundAmt = 0M;
            ucSalesRowList1.Size = new Size(404, 424);
            ucSalesRowList1.TabIndex = 1;
            ucSalesRowList1.TTLSalesAmt = 0M;
            ucSalesRowList1.ucSalesRow = null;
            ucSalesRowList1.Selected += SalesRowListSelected;
            ucSalesRowList1.Click += ucSalesRowList1_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblSuspend);
            panel2.Controls.Add(btnSuspend);
            panel2.Controls.Add(btnPageDown);
            panel2.Controls.Add(btnCancelSales);
            panel2.Controls.Add(btnPageUp);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(1, 548);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(404, 43);
            panel2.TabIndex = 3;
            // 
            // lblSuspend
            // 
            lblSuspend.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSuspend.BackColor = Color.Red;
            lblSuspend.ForeColor = Color.White;
            lblSuspend.Location = new Point(378, 0);
            lblSuspend.Name = "lblSuspend";
            lblSuspend.Size = new Size(26, 15);
            lblSuspend.TabIndex = 13;
            lblSuspend.Text = "0";
            lblSuspend.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSuspend
            // 
            btnSuspend.BackColor = Color.FromArgb(240, 247, 255);
            btnSuspend.FlatStyle = FlatStyle.Flat;
            btnSuspend.Font = new Font("宋体", 9F, FontStyle.Bold);
            btnSuspend.FunctionName = null;
            btnSuspend.KeyCode = Keys.F12;
            btnSuspend.Location = new Point(303, 2);
            btnSuspend.Margin = new Padding(3, 3, 3, 0);
            btnSuspend.Name = "btnSuspend";
            btnSuspend.Size = new Size(102, 40);
            btnSuspend.TabIndex = 3;
            btnSuspend.Text = "挂/取单 F12";
            btnSuspend.UseVisualStyleBackColor = false;
            btnSuspend.Click += btnSuspend_Click;
            // 
            // btnPageDown
            // 
            btnPageDown.BackColor = Color.FromArgb(240, 247, 255);
            btnPageDown.FlatStyle = FlatStyle.Flat;
            btnPageDown.Font = new Font("宋体", 9F, FontStyle.Bold);
            btnPageDown.FunctionName = null;
            btnPageDown.KeyCode = Keys.Next;
            btnPageDown.Location = new Point(101, 2);
            btnPageDown.Margin = new Padding(3, 3, 3, 0);
            btnPageDown.Name = "btnPageDown";
            btnPageDown.Size = new Size(102, 40);
            btnPageDown.TabIndex = 1;
            btnPageDown.Text = "下一页";
            btnPageDown.UseVisualStyleBackColor = false;
            btnPageDown.Click += btnPageDown_Click;
            // 
            // btnCancelSales
            // 
            btnCancelSales.BackColor = Color.FromArgb(240, 247, 255);
            btnCancelSales.FlatStyle = FlatStyle.Flat;
            btnCancelSales.Font = new Font("宋体", 9F, FontStyle.Bold);
            btnCancelSales.FunctionName = null;
            btnCancelSales.KeyCode = Keys.F11;
            btnCancelSales.Location = new Point(202, 2);
            btnCancelSales.Margin = new Padding(3, 3, 3, 0);
            btnCancelSales.Name = "btnCancelSales";
            btnCancelSales.Size = new Size(102, 40);
            btnCancelSales.TabIndex = 2;
            btnCancelSales.Text = "整单取消 F11";
            btnCancelSales.UseVisualStyleBackColor = false;
            btnCancelSales.Click += btnCancelSales_Click;
            // 
            // btnPageUp
            // 
            btnPageUp.BackColor = Color.FromArgb(240, 247, 255);
            btnPageUp.FlatStyle = FlatStyle.Flat;
            btnPageUp.Font = new Font("宋体", 9F, FontStyle.Bold);
            btnPageUp.FunctionName = null;
            btnPageUp.KeyCode = Keys.Prior;
            btnPageUp.Location = new Point(0, 2);
            btnPageUp.Margin = new Padding(3, 3, 3, 0);
            btnPageUp.Name = "btnPageUp";
            btnPageUp.Size = new Size(102, 40);
            btnPageUp.TabIndex = 0;
            btnPageUp.Text = "上一页";
            btnPageUp.UseVisualStyleBackColor = false;
            btnPageUp.Click += btnPageUp_Click;
            // 
            // ucCustomer1
            // 
            ucCustomer1.BackColor = Color.FromArgb(244, 244, 244);
            ucCustomer1.Dock = DockStyle.Fill;
            ucCustomer1.IsVisibleSalsStatusControl = false;
            ucCustomer1.Location = new Point(1, 1);
            ucCustomer1.Margin = new Padding(0);
            ucCustomer1.MinimumSize = new Size(0, 80);
            ucCustomer1.Name = "ucCustomer1";
            ucCustomer1.SelectedCust = null;
            ucCustomer1.SetButtonStyle = true;
            ucCustomer1.Size = new Size(404, 80);
            ucCustomer1.TabIndex = 3;
            // 
            // PanelDisc
            // 
            PanelDisc.BackColor = Color.FromArgb(227, 238, 244);
            PanelDisc.Controls.Add(LblShowStock);
            PanelDisc.Controls.Add(lblDisc);
            PanelDisc.Dock = DockStyle.Fill;
            PanelDisc.Location = new Point(1, 507);
            PanelDisc.Margin = new Padding(0);
            PanelDisc.Name = "PanelDisc";
            PanelDisc.Size = new Size(404, 40);
            PanelDisc.TabIndex = 4;
            // 
            // LblShowStock
            // 
            LblShowStock.AutoSize = true;
            LblShowStock.BackColor = Color.Transparent;
            LblShowStock.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LblShowStock.ForeColor = Color.Red;
            LblShowStock.Location = new Point(4, 10);
            LblShowStock.Name = "LblShowStock";
            LblShowStock.Size = new Size(87, 21);
            LblShowStock.TabIndex = 13;
            LblShowStock.Text = "参考库存:0";
            LblShowStock.Visible = false;
            // 
            // lblDisc
            // 
            lblDisc.FlatStyle = FlatStyle.Flat;
            lblDisc.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDisc.Location = new Point(0, 0);
            lblDisc.Name = "lblDisc";
            lblDisc.Size = new Size(392, 40);
            lblDisc.TabIndex = 0;
            lblDisc.Text = "共计 0 件商品 整单优惠 0.00";
            lblDisc.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TableLayoutPay
            // 
            TableLayoutPay.ColumnCount = 3;
            TableLayoutPay.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 132F));
            TableLayoutPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
            TableLayoutPay.Controls.Add(BtnYdPay, 2, 0);
            TableLayoutPay.Controls.Add(BtnCustPay, 1, 0);
            TableLayoutPay.Controls.Add(btnPay, 0, 0);
            TableLayoutPay.Dock = DockStyle.Fill;
            TableLayoutPay.Location = new Point(1, 592);
            TableLayoutPay.Margin = new Padding(0, 0, 5, 0);
            TableLayoutPay.Name = "TableLayoutPay";
            TableLayoutPay.RowCount = 1;
            TableLayoutPay.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutPay.Size = new Size(399, 75);
            TableLayoutPay.TabIndex = 5;
            // 
            // BtnYdPay
            // 
            BtnYdPay.BackColor = Color.FromArgb(0, 153, 203);
            BtnYdPay.BackgroundImageLayout = ImageLayout.Stretch;
            BtnYdPay.Dock = DockStyle.Fill;
            BtnYdPay.FlatAppearance.BorderSize = 0;
            BtnYdPay.FlatStyle = FlatStyle.Flat;
            BtnYdPay.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Bold);
            BtnYdPay.ForeColor = Color.White;
            BtnYdPay.Location = new Point(293, 0);
            BtnYdPay.Margin = new Padding(1, 0, 0, 0);
            BtnYdPay.Name = "BtnYdPay";
            BtnYdPay.Size = new Size(106, 75);
            BtnYdPay.TabIndex = 3;
            BtnYdPay.Text = "速结\r\nF5";
            BtnYdPay.UseVisualStyleBackColor = false;
            BtnYdPay.Visible = false;
            BtnYdPay.Click += BtnYdPayClick;
            // 
            // BtnCustPay
            // 
            BtnCustPay.BackColor = Color.FromArgb(0, 153, 203);
            BtnCustPay.Dock = DockStyle.Fill;
            BtnCustPay.FlatAppearance.BorderSize = 0;
            BtnCustPay.FlatStyle = FlatStyle.Flat;
            BtnCustPay.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Bold);
            BtnCustPay.ForeColor = Color.White;
            BtnCustPay.FunctionName = null;
            BtnCustPay.Location = new Point(161, 0);
            BtnCustPay.Margin = new Padding(1, 0, 0, 0);
            BtnCustPay.Name = "BtnCustPay";
            BtnCustPay.Size = new Size(131, 75);
            BtnCustPay.TabIndex = 4;
            BtnCustPay.Text = "会员速结Space";
            BtnCustPay.UseVisualStyleBackColor = false;
            BtnCustPay.Visible = false;
            BtnCustPay.Click += BtnCustPayClick;
            // 
            // btnPay
            // 
            btnPay.BackColor = Color.FromArgb(239, 130, 50);
            btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            btnPay.Dock = DockStyle.Fill;
            btnPay.FlatAppearance.BorderSize = 0;
            btnPay.FlatStyle = FlatStyle.Flat;
            btnPay.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Bold);
            btnPay.ForeColor = Color.White;
            btnPay.Location = new Point(0, 0);
            btnPay.Margin = new Padding(0);
            btnPay.Name = "btnPay";
            btnPay.Size = new Size(160, 75);
            btnPay.TabIndex = 2;
            btnPay.Text = "收款\r\n￥0.00";
            btnPay.UseVisualStyleBackColor = false;
            btnPay.Click += btnPay_Click;
            btnPay.MouseLeave += btnPay_MouseLeave;
            btnPay.MouseMove += btnPay_MouseMove;
            // 
            // pCenterMenu
            // 
            pCenterMenu.BackColor = Color.FromArgb(240, 247, 255);
            pCenterMenu.Controls.Add(flpBottom);
            pCenterMenu.Controls.Add(flowLCenterPanel);
            pCenterMenu.Dock = DockStyle.Fill;
            pCenterMenu.Location = new Point(406, 0);
            pCenterMenu.Margin = new Padding(0);
            pCenterMenu.Name = "pCenterMenu";
            pCenterMenu.Size = new Size(118, 668);
            pCenterMenu.TabIndex = 5;
            pCenterMenu.Paint += pCenterMenu_Paint;
            // 
            // flpBottom
            // 
            flpBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flpBottom.Controls.Add(btnManageSys);
            flpBottom.Controls.Add(btnOther);
            flpBottom.Controls.Add(PanelShopOrder);
            flpBottom.FlowDirection = FlowDirection.BottomUp;
            flpBottom.Location = new Point(4, 510);
            flpBottom.Name = "flpBottom";
            flpBottom.Size = new Size(110, 157);
            flpBottom.TabIndex = 13;
            // 
            // btnManageSys
            // 
            btnManageSys.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnManageSys.BackColor = Color.Transparent;
            btnManageSys.FlatStyle = FlatStyle.Flat;
            btnManageSys.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnManageSys.FunctionName = null;
            btnManageSys.KeyCode = Keys.F3;
            btnManageSys.Location = new Point(3, 107);
            btnManageSys.Margin = new Padding(3, 0, 0, 3);
            btnManageSys.Name = "btnManageSys";
            btnManageSys.Size = new Size(104, 47);
            btnManageSys.TabIndex = 10;
            btnManageSys.Text = "管理后台 \r\nF3";
            btnManageSys.UseVisualStyleBackColor = false;
            btnManageSys.Click += btnManageSys_Click;
            // 
            // btnOther
            // 
            btnOther.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOther.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOther.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnOther.FlatStyle = FlatStyle.Flat;
            btnOther.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnOther.FunctionName = null;
            btnOther.Location = new Point(3, 57);
            btnOther.Margin = new Padding(3, 0, 0, 3);
            btnOther.Name = "btnOther";
            btnOther.Size = new Size(104, 47);
            btnOther.TabIndex = 0;
            btnOther.Text = "更多->\r\nCtrl+O";
            btnOther.UseVisualStyleBackColor = true;
            btnOther.Click += btnOther_Click;
            // 
            // PanelShopOrder
            // 
            PanelShopOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PanelShopOrder.Controls.Add(lblWMCount);
            PanelShopOrder.Controls.Add(btnShopOrder);
            PanelShopOrder.Location = new Point(3, 4);
            PanelShopOrder.Margin = new Padding(3, 0, 0, 3);
            PanelShopOrder.Name = "PanelShopOrder";
            PanelShopOrder.Size = new Size(104, 50);
            PanelShopOrder.TabIndex = 11;
            // 
            // lblWMCount
            // 
            lblWMCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblWMCount.BackColor = Color.Red;
            lblWMCount.ForeColor = Color.White;
            lblWMCount.Location = new Point(76, 1);
            lblWMCount.Name = "lblWMCount";
            lblWMCount.Size = new Size(26, 15);
            lblWMCount.TabIndex = 12;
            lblWMCount.Text = "0";
            lblWMCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnShopOrder
            // 
            btnShopOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnShopOrder.FlatStyle = FlatStyle.Flat;
            btnShopOrder.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnShopOrder.FunctionName = null;
            btnShopOrder.Location = new Point(0, 0);
            btnShopOrder.Margin = new Padding(3, 0, 0, 0);
            btnShopOrder.Name = "btnShopOrder";
            btnShopOrder.Size = new Size(104, 47);
            btnShopOrder.TabIndex = 10;
            btnShopOrder.Text = "网店接单";
            btnShopOrder.UseVisualStyleBackColor = true;
            btnShopOrder.Click += btnShopOrder_Click;
            // 
            // flowLCenterPanel
            // 
            flowLCenterPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowLCenterPanel.AutoSize = true;
            flowLCenterPanel.Controls.Add(btnReduceQty);
            flowLCenterPanel.Controls.Add(btnAddQty);
            flowLCenterPanel.Controls.Add(btnDelete);
            flowLCenterPanel.Controls.Add(btnChangeQty);
            flowLCenterPanel.Controls.Add(btnChangePrice);
            flowLCenterPanel.Controls.Add(btnDiscount);
            flowLCenterPanel.Controls.Add(btnReturn);
            flowLCenterPanel.Controls.Add(btnHandover);
            flowLCenterPanel.Controls.Add(btnCustomer);
            flowLCenterPanel.Controls.Add(btnZengsong);
            flowLCenterPanel.Controls.Add(BtnAddWeight);
            flowLCenterPanel.Location = new Point(4, -2);
            flowLCenterPanel.Margin = new Padding(3, 3, 3, 0);
            flowLCenterPanel.Name = "flowLCenterPanel";
            flowLCenterPanel.Size = new Size(110, 506);
            flowLCenterPanel.TabIndex = 11;
            // 
            // btnReduceQty
            // 
            btnReduceQty.FlatStyle = FlatStyle.Flat;
            btnReduceQty.Font = new Font("Microsoft JhengHei", 11F, FontStyle.Bold);
            btnReduceQty.FunctionName = null;
            btnReduceQty.Location = new Point(3, 3);
            btnReduceQty.Margin = new Padding(3, 3, 3, 0);
            btnReduceQty.Name = "btnReduceQty";
            btnReduceQty.Size = new Size(49, 48);
            btnReduceQty.TabIndex = 1;
            btnReduceQty.Text = "减\r\n<--";
            btnReduceQty.UseVisualStyleBackColor = true;
            btnReduceQty.Click += btnReduceQty_Click;
            // 
            // btnAddQty
            // 
            btnAddQty.BackColor = Color.Transparent;
            btnAddQty.FlatStyle = FlatStyle.Flat;
            btnAddQty.Font = new Font("Microsoft JhengHei", 11F, FontStyle.Bold);
            btnAddQty.FunctionName = null;
            btnAddQty.Location = new Point(55, 3);
            btnAddQty.Margin = new Padding(0, 3, 3, 0);
            btnAddQty.Name = "btnAddQty";
            btnAddQty.Size = new Size(49, 48);
            btnAddQty.TabIndex = 0;
            btnAddQty.Text = "加\r\n-->";
            btnAddQty.UseVisualStyleBackColor = false;
            btnAddQty.Click += btnAddQty_Click;
            // 
            // btnDelete
            // 
            btnDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnDelete.FunctionName = null;
            btnDelete.KeyCode = Keys.Delete;
            btnDelete.Location = new Point(3, 54);
            btnDelete.Margin = new Padding(3, 3, 3, 0);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(102, 47);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "删除\r\nDelete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnChangeQty
            // 
            btnChangeQty.FlatStyle = FlatStyle.Flat;
            btnChangeQty.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnChangeQty.FunctionName = null;
            btnChangeQty.Location = new Point(3, 104);
            btnChangeQty.Margin = new Padding(3, 3, 3, 0);
            btnChangeQty.Name = "btnChangeQty";
            btnChangeQty.Size = new Size(102, 47);
            btnChangeQty.TabIndex = 3;
            btnChangeQty.Text = "改数量\r\n*";
            btnChangeQty.UseVisualStyleBackColor = true;
            btnChangeQty.Click += btnChangeQtyClick;
            // 
            // btnChangePrice
            // 
            btnChangePrice.FlatStyle = FlatStyle.Flat;
            btnChangePrice.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnChangePrice.FunctionName = null;
            btnChangePrice.Location = new Point(3, 154);
            btnChangePrice.Margin = new Padding(3, 3, 3, 0);
            btnChangePrice.Name = "btnChangePrice";
            btnChangePrice.Size = new Size(102, 47);
            btnChangePrice.TabIndex = 5;
            btnChangePrice.Text = "改价\r\nHome";
            btnChangePrice.UseVisualStyleBackColor = true;
            btnChangePrice.Click += btnChangePriceClick;
            // 
            // btnDiscount
            // 
            btnDiscount.FlatStyle = FlatStyle.Flat;
            btnDiscount.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnDiscount.FunctionName = null;
            btnDiscount.Location = new Point(3, 204);
            btnDiscount.Margin = new Padding(3, 3, 3, 0);
            btnDiscount.Name = "btnDiscount";
            btnDiscount.Size = new Size(102, 47);
            btnDiscount.TabIndex = 4;
            btnDiscount.Text = "单品优惠\r\n/";
            btnDiscount.UseVisualStyleBackColor = true;
            btnDiscount.Click += btnDiscount_Click;
            // 
            // btnReturn
            // 
            btnReturn.FlatStyle = FlatStyle.Flat;
            btnReturn.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnReturn.FunctionName = null;
            btnReturn.KeyCode = Keys.F7;
            btnReturn.Location = new Point(3, 254);
            btnReturn.Margin = new Padding(3, 3, 3, 0);
            btnReturn.Name = "btnReturn";
            btnReturn.Size = new Size(102, 47);
            btnReturn.TabIndex = 8;
            btnReturn.Text = "无单退货\r\nF7";
            btnReturn.UseVisualStyleBackColor = true;
            // 
            // btnHandover
            // 
            btnHandover.FlatStyle = FlatStyle.Flat;
            btnHandover.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnHandover.FunctionName = null;
            btnHandover.Location = new Point(3, 304);
            btnHandover.Margin = new Padding(3, 3, 3, 0);
            btnHandover.Name = "btnHandover";
            btnHandover.Size = new Size(102, 47);
            btnHandover.TabIndex = 9;
            btnHandover.Text = "交班\r\nF9";
            btnHandover.UseVisualStyleBackColor = true;
            // 
            // btnCustomer
            // 
            btnCustomer.FlatStyle = FlatStyle.Flat;
            btnCustomer.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnCustomer.FunctionName = null;
            btnCustomer.KeyCode = Keys.F10;
            btnCustomer.Location = new Point(3, 354);
            btnCustomer.Margin = new Padding(3, 3, 3, 0);
            btnCustomer.Name = "btnCustomer";
            btnCustomer.Size = new Size(102, 47);
            btnCustomer.TabIndex = 6;
            btnCustomer.Text = "会员\r\nF10";
            btnCustomer.UseVisualStyleBackColor = true;
            btnCustomer.Click += btnCustomer_Click;
            // 
            // btnZengsong
            // 
            btnZengsong.FlatStyle = FlatStyle.Flat;
            btnZengsong.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            btnZengsong.FunctionName = null;
            btnZengsong.Location = new Point(3, 404);
            btnZengsong.Margin = new Padding(3, 3, 3, 0);
            btnZengsong.Name = "btnZengsong";
            btnZengsong.Size = new Size(102, 47);
            btnZengsong.TabIndex = 11;
            btnZengsong.Text = "赠送\r\nCtrl+F";
            btnZengsong.UseVisualStyleBackColor = true;
            btnZengsong.Click += btnZengsong_Click;
            // 
            // BtnAddWeight
            // 
            BtnAddWeight.FlatStyle = FlatStyle.Flat;
            BtnAddWeight.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold);
            BtnAddWeight.FunctionName = null;
            BtnAddWeight.Location = new Point(3, 454);
            BtnAddWeight.Margin = new Padding(3, 3, 3, 0);
            BtnAddWeight.Name = "BtnAddWeight";
            BtnAddWeight.Size = new Size(102, 47);
            BtnAddWeight.TabIndex = 12;
            BtnAddWeight.Text = "称重加购";
            BtnAddWeight.UseVisualStyleBackColor = true;
            BtnAddWeight.Click += BtnAddWeightClick;
            // 
            // timer2
            // 
            timer2.Tick += timer2_Tick;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1366, 728);
            Controls.Add(palSales);
            Controls.Add(palSys);
            Controls.Add(pHeader);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmMain";
            FormClosing += FrmMain_FormClosing;
            FormClosed += FrmMain_FormClosed;
            Load += FrmMain_Load;
            Shown += FrmMain_Shown;
            KeyDown += FrmMain_KeyDown;
            pHeader.ResumeLayout(false);
            pHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picJoinShopPrint).EndInit();
            tlpHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picExit).EndInit();
            ((System.ComponentModel.ISupportInitialize)picMinSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)picPrint).EndInit();
            ((System.ComponentModel.ISupportInitialize)picLockScreen).EndInit();
            ((System.ComponentModel.ISupportInitialize)picPifu).EndInit();
            panelMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picNotificationCenter).EndInit();
            ((System.ComponentModel.ISupportInitialize)picDataSwap).EndInit();
            ((System.ComponentModel.ISupportInitialize)picOpenMoney).EndInit();
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            palSales.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tRightMenu.ResumeLayout(false);
            tRightMenu.PerformLayout();
            tRightTopMeun.ResumeLayout(false);
            paneldl.ResumeLayout(false);
            tRightSecondMeun.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btnKeyboard).EndInit();
            ((System.ComponentModel.ISupportInitialize)picSKUbg).EndInit();
            pleftMenu.ResumeLayout(false);
            leftTable.ResumeLayout(false);
            panel2.ResumeLayout(false);
            PanelDisc.ResumeLayout(false);
            PanelDisc.PerformLayout();
            TableLayoutPay.ResumeLayout(false);
            pCenterMenu.ResumeLayout(false);
            pCenterMenu.PerformLayout();
            flpBottom.ResumeLayout(false);
            PanelShopOrder.ResumeLayout(false);
            flowLCenterPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
