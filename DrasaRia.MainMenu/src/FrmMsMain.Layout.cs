/*
 * Builds the sales screen's layout of header, left navigation, order list, action buttons and
 * product search, and wires their events to handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.CustManageUI;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        #region 窗体布局
        /// <summary>
        /// Layout is suspended on every container while its properties are set and resumed at the
        /// end, so the form lays out once rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMsMain));
            this.tableBackground = new TableLayoutPanel();
            this.panelHeader = new Panel();
            this.ucButton1 = new UCButton();
            this.lblDayTime = new Label();
            this.pictureBox1 = new PictureBox();
            this.picDataSwap = new PictureBox();
            this.PicNetWrok = new PictureBox();
            this.PicPrint = new PictureBox();
            this.PicMsPifu = new PictureBox();
            this.lblVersionTile = new Label();
            this.lblStore = new Label();
            this.PicNotificCenter = new PictureBox();
            this.picMin = new PictureBox();
            this.picClose = new PictureBox();
            this.tableBody = new TableLayoutPanel();
            this.tableLeft = new TableLayoutPanel();
            this.BtnOther = new TButton();
            this.BtnPos = new TButton();
            this.BtnAllBillsManage = new TButton();
            this.BtnReturn = new TButton();
            this.BtnHandover = new TButton();
            this.BtnOpenTable = new TButton();
            this.BtnShopOrder = new UCButton();
            this.btnAssessOutStock = new TButton();
            this.BtnLock = new TButton();
            this.BtnBack = new TButton();
            this.panelRight = new Panel();
            this.tableRight = new TableLayoutPanel();
            this.tableRightMenu = new TableLayoutPanel();
            this.tableSecondCategory = new TableLayoutPanel();
            this.BtnSecondCateLeft = new UCImgButton();
            this.BtnSecondCateRight = new UCImgButton();
            this.tableFirstCategory = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.btnNextpage = new Button();
            this.panel4 = new Panel();
            this.BtnFirstCateRight = new UCImgButton();
            this.BtnFirstCateLeft = new UCImgButton();
            this.btnPreviouspage = new Button();
            this.panel1 = new Panel();
            this.BtnBusinessOrder = new UCButton();
            this.BtnOrderBy = new UCButton();
            this.BtnNoCode = new UCButton();
            this.BtnAddItem = new UCButton();
            this.btnSearchKey = new UCButton();
            this.UCNav = new UControlBase();
            this.btnItemRight = new UCImgButton();
            this.btnItemLeft = new UCImgButton();
            this.btnKeyBoard = new PictureBox();
            this.txtKeyWord = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new PictureBox();
            this.TableCenterPanel = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.BtnUp = new TButton();
            this.BtnDown = new TButton();
            this.PanelsAction = new Panel();
            this.TableSuspend = new TableLayoutPanel();
            this.BtnTableTakeOrder = new UCButton();
            this.TableSuspendCancel = new TableLayoutPanel();
            this.BtnTableSuspend = new UCButton();
            this.BtnTableClear = new UCButton();
            this.PanelDisc = new Panel();
            this.lblDisc = new Label();
            this.TablePay = new TableLayoutPanel();
            this.BtnCustPay = new Button();
            this.BtnYdPay = new Button();
            this.BtnPay = new UCButton();
            this.PanelCenter = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.BtnChangeQty = new ButtonEx();
            this.BtnChangePic = new ButtonEx();
            this.BtnDiscount = new ButtonEx();
            this.BtnDel = new ButtonEx();
            this.BtnZengsong = new ButtonEx();
            this.BtnSuspend = new ButtonEx();
            this.BtnCancel = new ButtonEx();
            this.BtnAllBillsManage1 = new ButtonEx();
            this.btnCoupon = new ButtonEx();
            this.BtnCall = new ButtonEx();
            this.BtnOpenBox = new ButtonEx();
            this.BtnReprintSalesdoc = new ButtonEx();
            this.BtnFullOrderRemark = new ButtonEx();
            this.palShowFrm = new Panel();
            this.UcMsSalesRowList = new UCMsSalesRowList();
            this.UcCustomer = new UCMsCustomer();
            this.tableBackground.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.picDataSwap)).BeginInit();
            ((ISupportInitialize)(this.PicNetWrok)).BeginInit();
            ((ISupportInitialize)(this.PicPrint)).BeginInit();
            ((ISupportInitialize)(this.PicMsPifu)).BeginInit();
            ((ISupportInitialize)(this.PicNotificCenter)).BeginInit();
            ((ISupportInitialize)(this.picMin)).BeginInit();
            ((ISupportInitialize)(this.picClose)).BeginInit();
            this.tableBody.SuspendLayout();
            this.tableLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.tableRight.SuspendLayout();
            this.tableRightMenu.SuspendLayout();
            this.tableSecondCategory.SuspendLayout();
            this.tableFirstCategory.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.UCNav.SuspendLayout();
            ((ISupportInitialize)(this.btnKeyBoard)).BeginInit();
            ((ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.TableCenterPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PanelsAction.SuspendLayout();
            this.TableSuspend.SuspendLayout();
            this.BtnTableTakeOrder.SuspendLayout();
            this.TableSuspendCancel.SuspendLayout();
            this.PanelDisc.SuspendLayout();
            this.TablePay.SuspendLayout();
            this.PanelCenter.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableBackground
            // 
            this.tableBackground.BackColor = Color.Transparent;
            this.tableBackground.ColumnCount = 1;
            this.tableBackground.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableBackground.Controls.Add(this.panelHeader, 0, 0);
            this.tableBackground.Controls.Add(this.tableBody, 0, 1);
            this.tableBackground.Dock = DockStyle.Fill;
            this.tableBackground.Location = new Point(0, 0);
            this.tableBackground.Margin = new Padding(0);
            this.tableBackground.Name = "tableBackground";
            this.tableBackground.RowCount = 2;
            this.tableBackground.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableBackground.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableBackground.Size = new Size(1292, 768);
            this.tableBackground.TabIndex = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Color.FromArgb(69, 103, 185);
            this.panelHeader.Controls.Add(this.ucButton1);
            this.panelHeader.Controls.Add(this.lblDayTime);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.picDataSwap);
            this.panelHeader.Controls.Add(this.PicNetWrok);
            this.panelHeader.Controls.Add(this.PicPrint);
            this.panelHeader.Controls.Add(this.PicMsPifu);
            this.panelHeader.Controls.Add(this.lblVersionTile);
            this.panelHeader.Controls.Add(this.lblStore);
            this.panelHeader.Controls.Add(this.PicNotificCenter);
            this.panelHeader.Controls.Add(this.picMin);
            this.panelHeader.Controls.Add(this.picClose);
            this.panelHeader.Dock = DockStyle.Fill;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Margin = new Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1292, 36);
            this.panelHeader.TabIndex = 0;
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = Color.White;
            this.ucButton1.BtnBackColor = Color.White;
            this.ucButton1.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.ucButton1.BtnForeColor = Color.White;
            this.ucButton1.BtnText = "裱花间";
            this.ucButton1.ConerRadius = 5;
            this.ucButton1.Cursor = Cursors.Hand;
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = Color.FromArgb(255, 77, 59);
            this.ucButton1.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new Point(260, 4);
            this.ucButton1.Margin = new Padding(0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = Color.FromArgb(255, 77, 58);
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new Size(74, 26);
            this.ucButton1.TabIndex = 302;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = Color.FromArgb(232, 30, 99);
            this.ucButton1.TipsText = "";
            this.ucButton1.Visible = false;
            this.ucButton1.BtnClick += new EventHandler(this.buttonExBtnClick);
            // 
            // lblDayTime
            // 
            this.lblDayTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDayTime.AutoSize = true;
            this.lblDayTime.BackColor = Color.Transparent;
            this.lblDayTime.Font = new Font("楷体", 10F, FontStyle.Bold);
            this.lblDayTime.ForeColor = Color.White;
            this.lblDayTime.Location = new Point(487, 11);
            this.lblDayTime.Name = "lblDayTime";
            this.lblDayTime.Size = new Size(135, 14);
            this.lblDayTime.TabIndex = 301;
            this.lblDayTime.Text = "2023-09-05 10:20";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ResourceMain.android_LOGO;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(76, 36);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 300;
            this.pictureBox1.TabStop = false;
            // 
            // picDataSwap
            // 
            this.picDataSwap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picDataSwap.BackgroundImage = ResourceMain.main_DataSwap;
            this.picDataSwap.BackgroundImageLayout = ImageLayout.Stretch;
            this.picDataSwap.Location = new Point(1005, 2);
            this.picDataSwap.Margin = new Padding(0, 2, 3, 2);
            this.picDataSwap.Name = "picDataSwap";
            this.picDataSwap.Size = new Size(36, 32);
            this.picDataSwap.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picDataSwap.TabIndex = 297;
            this.picDataSwap.TabStop = false;
            this.picDataSwap.Click += new EventHandler(this.PicDataSwapClick);
            // 
            // PicNetWrok
            // 
            this.PicNetWrok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicNetWrok.BackgroundImage = ResourceMain.NetWorkOnline;
            this.PicNetWrok.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicNetWrok.Location = new Point(1047, 2);
            this.PicNetWrok.Margin = new Padding(0, 2, 3, 2);
            this.PicNetWrok.Name = "PicNetWrok";
            this.PicNetWrok.Size = new Size(36, 32);
            this.PicNetWrok.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicNetWrok.TabIndex = 296;
            this.PicNetWrok.TabStop = false;
            // 
            // PicPrint
            // 
            this.PicPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicPrint.BackgroundImage = ResourceMain.MsPrintOpen;
            this.PicPrint.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicPrint.Location = new Point(1130, 2);
            this.PicPrint.Margin = new Padding(0, 2, 3, 2);
            this.PicPrint.Name = "PicPrint";
            this.PicPrint.Size = new Size(36, 32);
            this.PicPrint.TabIndex = 295;
            this.PicPrint.TabStop = false;
            this.PicPrint.Click += new EventHandler(this.PicPrintClick);
            // 
            // PicMsPifu
            // 
            this.PicMsPifu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicMsPifu.BackgroundImage = ResourceMain.MsSkin;
            this.PicMsPifu.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicMsPifu.Location = new Point(1172, 2);
            this.PicMsPifu.Margin = new Padding(0, 2, 3, 2);
            this.PicMsPifu.Name = "PicMsPifu";
            this.PicMsPifu.Size = new Size(36, 32);
            this.PicMsPifu.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicMsPifu.TabIndex = 290;
            this.PicMsPifu.TabStop = false;
            this.PicMsPifu.Click += new EventHandler(this.PicMsPifuClick);
            // 
            // lblVersionTile
            // 
            this.lblVersionTile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVersionTile.AutoSize = true;
            this.lblVersionTile.BackColor = Color.Transparent;
            this.lblVersionTile.Font = new Font("楷体", 10F, FontStyle.Bold);
            this.lblVersionTile.ForeColor = Color.White;
            this.lblVersionTile.Location = new Point(632, 11);
            this.lblVersionTile.Name = "lblVersionTile";
            this.lblVersionTile.Size = new Size(346, 14);
            this.lblVersionTile.TabIndex = 294;
            this.lblVersionTile.Text = "V1.01.20200520-旗舰版-10000000000-收银 1001";
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.BackColor = Color.Transparent;
            this.lblStore.Font = new Font("楷体", 12F, FontStyle.Bold);
            this.lblStore.ForeColor = Color.White;
            this.lblStore.Location = new Point(85, 10);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new Size(93, 16);
            this.lblStore.TabIndex = 291;
            this.lblStore.Text = "星辰云收银";
            // 
            // PicNotificCenter
            // 
            this.PicNotificCenter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicNotificCenter.BackgroundImage = ResourceMain.MainNotifi;
            this.PicNotificCenter.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicNotificCenter.Location = new Point(1088, 2);
            this.PicNotificCenter.Margin = new Padding(0, 2, 3, 2);
            this.PicNotificCenter.Name = "PicNotificCenter";
            this.PicNotificCenter.Size = new Size(36, 32);
            this.PicNotificCenter.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicNotificCenter.TabIndex = 289;
            this.PicNotificCenter.TabStop = false;
            this.PicNotificCenter.Click += new EventHandler(this.PicNotificCenterClick);
            // 
            // picMin
            // 
            this.picMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picMin.BackgroundImage = ResourceMain.MainMin;
            this.picMin.BackgroundImageLayout = ImageLayout.Center;
            this.picMin.Location = new Point(1213, 2);
            this.picMin.Margin = new Padding(0, 2, 3, 2);
            this.picMin.Name = "picMin";
            this.picMin.Size = new Size(36, 32);
            this.picMin.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 4;
            this.picMin.TabStop = false;
            this.picMin.Click += new EventHandler(this.PicMinClick);
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.BackgroundImage = ResourceMain.MainClose;
            this.picClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.picClose.Location = new Point(1254, 2);
            this.picClose.Margin = new Padding(0, 2, 3, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(36, 32);
            this.picClose.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.PicCloseClick);
            // 
            // tableBody
            // 
            this.tableBody.ColumnCount = 2;
            this.tableBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableBody.Controls.Add(this.tableLeft, 0, 0);
            this.tableBody.Controls.Add(this.panelRight, 1, 0);
            this.tableBody.Dock = DockStyle.Fill;
            this.tableBody.Location = new Point(0, 36);
            this.tableBody.Margin = new Padding(0);
            this.tableBody.Name = "tableBody";
            this.tableBody.RowCount = 1;
            this.tableBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableBody.Size = new Size(1292, 732);
            this.tableBody.TabIndex = 1;
            // 
            // tableLeft
            // 
            this.tableLeft.BackColor = Color.FromArgb(69, 103, 185);
            this.tableLeft.ColumnCount = 1;
            this.tableLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLeft.Controls.Add(this.BtnOther, 0, 10);
            this.tableLeft.Controls.Add(this.BtnPos, 0, 0);
            this.tableLeft.Controls.Add(this.BtnAllBillsManage, 0, 8);
            this.tableLeft.Controls.Add(this.BtnReturn, 0, 1);
            this.tableLeft.Controls.Add(this.BtnHandover, 0, 2);
            this.tableLeft.Controls.Add(this.BtnOpenTable, 0, 3);
            this.tableLeft.Controls.Add(this.BtnShopOrder, 0, 4);
            this.tableLeft.Controls.Add(this.btnAssessOutStock, 0, 5);
            this.tableLeft.Controls.Add(this.BtnLock, 0, 7);
            this.tableLeft.Controls.Add(this.BtnBack, 0, 6);
            this.tableLeft.Dock = DockStyle.Fill;
            this.tableLeft.Location = new Point(0, 0);
            this.tableLeft.Margin = new Padding(0);
            this.tableLeft.Name = "tableLeft";
            this.tableLeft.RowCount = 11;
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLeft.Size = new Size(70, 732);
            this.tableLeft.TabIndex = 6;
            // 
            // BtnOther
            // 
            this.BtnOther.BackColor = Color.Transparent;
            this.BtnOther.BackgroundImage = ResourceMain.ms_Other_w;
            this.BtnOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnOther.Dock = DockStyle.Right;
            this.BtnOther.FlatAppearance.BorderSize = 0;
            this.BtnOther.FlatStyle = FlatStyle.Flat;
            this.BtnOther.FunctionName = null;
            this.BtnOther.Location = new Point(4, 663);
            this.BtnOther.Margin = new Padding(0, 1, 0, 6);
            this.BtnOther.Name = "BtnOther";
            this.BtnOther.Size = new Size(66, 63);
            this.BtnOther.TabIndex = 7;
            this.BtnOther.UseVisualStyleBackColor = false;
            this.BtnOther.Click += new EventHandler(this.BtnOtherClick);
            // 
            // BtnPos
            // 
            this.BtnPos.BackColor = Color.Transparent;
            this.BtnPos.BackgroundImage = ResourceMain.ms_SalesPos_o;
            this.BtnPos.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnPos.Dock = DockStyle.Right;
            this.BtnPos.FlatAppearance.BorderSize = 0;
            this.BtnPos.FlatStyle = FlatStyle.Flat;
            this.BtnPos.FunctionName = null;
            this.BtnPos.Location = new Point(4, 0);
            this.BtnPos.Margin = new Padding(0, 0, 0, 6);
            this.BtnPos.Name = "BtnPos";
            this.BtnPos.Size = new Size(66, 60);
            this.BtnPos.TabIndex = 5;
            this.BtnPos.UseVisualStyleBackColor = false;
            this.BtnPos.Click += new EventHandler(this.BtnPosClick);
            // 
            // BtnAllBillsManage
            // 
            this.BtnAllBillsManage.BackColor = Color.Transparent;
            this.BtnAllBillsManage.BackgroundImage = ResourceMain.AllBillsManage_w;
            this.BtnAllBillsManage.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnAllBillsManage.Dock = DockStyle.Right;
            this.BtnAllBillsManage.FlatAppearance.BorderSize = 0;
            this.BtnAllBillsManage.FlatStyle = FlatStyle.Flat;
            this.BtnAllBillsManage.FunctionName = null;
            this.BtnAllBillsManage.Location = new Point(6, 529);
            this.BtnAllBillsManage.Margin = new Padding(0, 1, 0, 0);
            this.BtnAllBillsManage.Name = "BtnAllBillsManage";
            this.BtnAllBillsManage.Size = new Size(64, 65);
            this.BtnAllBillsManage.TabIndex = 11;
            this.BtnAllBillsManage.UseVisualStyleBackColor = false;
            this.BtnAllBillsManage.Visible = false;
            this.BtnAllBillsManage.Click += new EventHandler(this.BtnAllBillsManage_Click);
            // 
            // BtnReturn
            // 
            this.BtnReturn.BackColor = Color.Transparent;
            this.BtnReturn.BackgroundImage = ResourceMain.ms_ReturnItem_w;
            this.BtnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnReturn.Dock = DockStyle.Right;
            this.BtnReturn.FlatAppearance.BorderSize = 0;
            this.BtnReturn.FlatStyle = FlatStyle.Flat;
            this.BtnReturn.FunctionName = null;
            this.BtnReturn.Location = new Point(4, 67);
            this.BtnReturn.Margin = new Padding(0, 1, 0, 6);
            this.BtnReturn.Name = "BtnReturn";
            this.BtnReturn.Size = new Size(66, 59);
            this.BtnReturn.TabIndex = 9;
            this.BtnReturn.UseVisualStyleBackColor = false;
            this.BtnReturn.Click += new EventHandler(this.BtnReturnItemClick);
            // 
            // BtnHandover
            // 
            this.BtnHandover.BackColor = Color.Transparent;
            this.BtnHandover.BackgroundImage = ResourceMain.ms_Handover_w;
            this.BtnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnHandover.Dock = DockStyle.Right;
            this.BtnHandover.FlatAppearance.BorderSize = 0;
            this.BtnHandover.FlatStyle = FlatStyle.Flat;
            this.BtnHandover.FunctionName = null;
            this.BtnHandover.KeyCode = Keys.F9;
            this.BtnHandover.Location = new Point(4, 133);
            this.BtnHandover.Margin = new Padding(0, 1, 0, 6);
            this.BtnHandover.Name = "BtnHandover";
            this.BtnHandover.Size = new Size(66, 59);
            this.BtnHandover.TabIndex = 7;
            this.BtnHandover.UseVisualStyleBackColor = false;
            this.BtnHandover.Click += new EventHandler(this.BtnHandClick);
            // 
            // BtnOpenTable
            // 
            this.BtnOpenTable.BackColor = Color.Transparent;
            this.BtnOpenTable.BackgroundImage = ResourceMain.ms_OpenTable_w;
            this.BtnOpenTable.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnOpenTable.Dock = DockStyle.Right;
            this.BtnOpenTable.FlatAppearance.BorderSize = 0;
            this.BtnOpenTable.FlatStyle = FlatStyle.Flat;
            this.BtnOpenTable.FunctionName = null;
            this.BtnOpenTable.Location = new Point(4, 199);
            this.BtnOpenTable.Margin = new Padding(0, 1, 0, 6);
            this.BtnOpenTable.Name = "BtnOpenTable";
            this.BtnOpenTable.Size = new Size(66, 59);
            this.BtnOpenTable.TabIndex = 6;
            this.BtnOpenTable.UseVisualStyleBackColor = false;
            this.BtnOpenTable.Click += new EventHandler(this.BtnOpenTableClick);
            // 
            // BtnShopOrder
            // 
            this.BtnShopOrder.BackColor = Color.Transparent;
            this.BtnShopOrder.BackgroundImage = ResourceMain.ms_ShopOrder_w;
            this.BtnShopOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnShopOrder.BtnBackColor = Color.Transparent;
            this.BtnShopOrder.BtnFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnShopOrder.BtnForeColor = Color.White;
            this.BtnShopOrder.BtnText = "";
            this.BtnShopOrder.ConerRadius = 5;
            this.BtnShopOrder.Cursor = Cursors.Hand;
            this.BtnShopOrder.Dock = DockStyle.Right;
            this.BtnShopOrder.EnabledMouseEffect = false;
            this.BtnShopOrder.FillColor = Color.Transparent;
            this.BtnShopOrder.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnShopOrder.IsRadius = false;
            this.BtnShopOrder.IsShowRect = false;
            this.BtnShopOrder.IsShowTips = true;
            this.BtnShopOrder.Location = new Point(4, 265);
            this.BtnShopOrder.Margin = new Padding(0, 1, 0, 6);
            this.BtnShopOrder.Name = "BtnShopOrder";
            this.BtnShopOrder.RectColor = Color.FromArgb(255, 77, 58);
            this.BtnShopOrder.RectWidth = 1;
            this.BtnShopOrder.Size = new Size(66, 59);
            this.BtnShopOrder.TabIndex = 7;
            this.BtnShopOrder.TabStop = false;
            this.BtnShopOrder.TipsColor = Color.Red;
            this.BtnShopOrder.TipsText = "";
            this.BtnShopOrder.BtnClick += new EventHandler(this.BtnShopOrderClick);
            // 
            // btnAssessOutStock
            // 
            this.btnAssessOutStock.BackColor = Color.Transparent;
            this.btnAssessOutStock.BackgroundImage = ResourceMain.ms_AssessOutStock_w;
            this.btnAssessOutStock.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAssessOutStock.Dock = DockStyle.Right;
            this.btnAssessOutStock.FlatAppearance.BorderSize = 0;
            this.btnAssessOutStock.FlatStyle = FlatStyle.Flat;
            this.btnAssessOutStock.FunctionName = null;
            this.btnAssessOutStock.Location = new Point(4, 331);
            this.btnAssessOutStock.Margin = new Padding(0, 1, 0, 6);
            this.btnAssessOutStock.Name = "btnAssessOutStock";
            this.btnAssessOutStock.Size = new Size(66, 59);
            this.btnAssessOutStock.TabIndex = 10;
            this.btnAssessOutStock.UseVisualStyleBackColor = false;
            this.btnAssessOutStock.Click += new EventHandler(this.btnAssessOutStock_Click);
            // 
            // BtnLock
            // 
            this.BtnLock.BackColor = Color.Transparent;
            this.BtnLock.BackgroundImage = ResourceMain.ms_Lock_w;
            this.BtnLock.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnLock.Dock = DockStyle.Right;
            this.BtnLock.FlatAppearance.BorderSize = 0;
            this.BtnLock.FlatStyle = FlatStyle.Flat;
            this.BtnLock.FunctionName = null;
            this.BtnLock.Location = new Point(4, 463);
            this.BtnLock.Margin = new Padding(0, 1, 0, 6);
            this.BtnLock.Name = "BtnLock";
            this.BtnLock.Size = new Size(66, 59);
            this.BtnLock.TabIndex = 8;
            this.BtnLock.UseVisualStyleBackColor = false;
            this.BtnLock.Click += new EventHandler(this.BtnLockClick);
            // 
            // BtnBack
            // 
            this.BtnBack.BackColor = Color.Transparent;
            this.BtnBack.BackgroundImage = ResourceMain.ms_Back_w;
            this.BtnBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnBack.Dock = DockStyle.Right;
            this.BtnBack.FlatAppearance.BorderSize = 0;
            this.BtnBack.FlatStyle = FlatStyle.Flat;
            this.BtnBack.FunctionName = null;
            this.BtnBack.KeyCode = Keys.F3;
            this.BtnBack.Location = new Point(4, 397);
            this.BtnBack.Margin = new Padding(0, 1, 0, 6);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new Size(66, 59);
            this.BtnBack.TabIndex = 6;
            this.BtnBack.UseVisualStyleBackColor = false;
            this.BtnBack.Click += new EventHandler(this.BtnBackClick);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.tableRight);
            this.panelRight.Controls.Add(this.palShowFrm);
            this.panelRight.Dock = DockStyle.Fill;
            this.panelRight.Location = new Point(70, 0);
            this.panelRight.Margin = new Padding(0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new Size(1222, 732);
            this.panelRight.TabIndex = 0;
            // 
            // tableRight
            // 
            this.tableRight.ColumnCount = 3;
            this.tableRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tableRight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
            this.tableRight.Controls.Add(this.tableRightMenu, 2, 0);
            this.tableRight.Controls.Add(this.UcMsSalesRowList, 0, 1);
            this.tableRight.Controls.Add(this.TableCenterPanel, 0, 3);
            this.tableRight.Controls.Add(this.PanelDisc, 0, 4);
            this.tableRight.Controls.Add(this.UcCustomer, 0, 0);
            this.tableRight.Controls.Add(this.TablePay, 0, 5);
            this.tableRight.Controls.Add(this.PanelCenter, 1, 0);
            this.tableRight.Dock = DockStyle.Fill;
            this.tableRight.Location = new Point(0, 0);
            this.tableRight.Margin = new Padding(0);
            this.tableRight.Name = "tableRight";
            this.tableRight.RowCount = 6;
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableRight.Size = new Size(1222, 732);
            this.tableRight.TabIndex = 0;
            // 
            // tableRightMenu
            // 
            this.tableRightMenu.BackColor = Color.FromArgb(69, 103, 185);
            this.tableRightMenu.ColumnCount = 1;
            this.tableRightMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableRightMenu.Controls.Add(this.tableSecondCategory, 0, 1);
            this.tableRightMenu.Controls.Add(this.tableFirstCategory, 0, 0);
            this.tableRightMenu.Controls.Add(this.panel1, 0, 4);
            this.tableRightMenu.Dock = DockStyle.Fill;
            this.tableRightMenu.Location = new Point(463, 0);
            this.tableRightMenu.Margin = new Padding(0);
            this.tableRightMenu.Name = "tableRightMenu";
            this.tableRightMenu.RowCount = 5;
            this.tableRight.SetRowSpan(this.tableRightMenu, 6);
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 164F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableRightMenu.Size = new Size(759, 732);
            this.tableRightMenu.TabIndex = 5;
            // 
            // tableSecondCategory
            // 
            this.tableSecondCategory.BackColor = Color.White;
            this.tableSecondCategory.ColumnCount = 5;
            this.tableSecondCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableSecondCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableSecondCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableSecondCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableSecondCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableSecondCategory.Controls.Add(this.BtnSecondCateLeft, 3, 0);
            this.tableSecondCategory.Controls.Add(this.BtnSecondCateRight, 4, 0);
            this.tableSecondCategory.Dock = DockStyle.Fill;
            this.tableSecondCategory.Location = new Point(0, 120);
            this.tableSecondCategory.Margin = new Padding(0);
            this.tableSecondCategory.Name = "tableSecondCategory";
            this.tableSecondCategory.RowCount = 1;
            this.tableSecondCategory.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableSecondCategory.Size = new Size(759, 60);
            this.tableSecondCategory.TabIndex = 7;
            // 
            // BtnSecondCateLeft
            // 
            this.BtnSecondCateLeft.BackColor = Color.Transparent;
            this.BtnSecondCateLeft.BtnBackColor = Color.Transparent;
            this.BtnSecondCateLeft.BtnFont = new Font("微软雅黑", 17F);
            this.BtnSecondCateLeft.BtnForeColor = Color.FromArgb(102, 102, 102);
            this.BtnSecondCateLeft.BtnText = "";
            this.BtnSecondCateLeft.ConerRadius = 1;
            this.BtnSecondCateLeft.Cursor = Cursors.Hand;
            this.BtnSecondCateLeft.Dock = DockStyle.Fill;
            this.BtnSecondCateLeft.EnabledMouseEffect = true;
            this.BtnSecondCateLeft.FillColor = Color.Transparent;
            this.BtnSecondCateLeft.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnSecondCateLeft.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnSecondCateLeft.Image = ResourceMain.LeftUp;
            this.BtnSecondCateLeft.ImageAlign = ContentAlignment.MiddleCenter;
            this.BtnSecondCateLeft.IsRadius = false;
            this.BtnSecondCateLeft.IsShowRect = false;
            this.BtnSecondCateLeft.IsShowTips = false;
            this.BtnSecondCateLeft.Location = new Point(664, 5);
            this.BtnSecondCateLeft.Margin = new Padding(5);
            this.BtnSecondCateLeft.Name = "BtnSecondCateLeft";
            this.BtnSecondCateLeft.RectColor = Color.Gainsboro;
            this.BtnSecondCateLeft.RectWidth = 1;
            this.BtnSecondCateLeft.Size = new Size(40, 50);
            this.BtnSecondCateLeft.TabIndex = 2;
            this.BtnSecondCateLeft.TabStop = false;
            this.BtnSecondCateLeft.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnSecondCateLeft.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnSecondCateLeft.TipsText = "";
            this.BtnSecondCateLeft.BtnClick += new EventHandler(this.BtnSecondCateLeftClick);
            // 
            // BtnSecondCateRight
            // 
            this.BtnSecondCateRight.BackColor = Color.Transparent;
            this.BtnSecondCateRight.BtnBackColor = Color.Transparent;
            this.BtnSecondCateRight.BtnFont = new Font("微软雅黑", 17F);
            this.BtnSecondCateRight.BtnForeColor = Color.FromArgb(102, 102, 102);
            this.BtnSecondCateRight.BtnText = "";
            this.BtnSecondCateRight.ConerRadius = 1;
            this.BtnSecondCateRight.Cursor = Cursors.Hand;
            this.BtnSecondCateRight.Dock = DockStyle.Fill;
            this.BtnSecondCateRight.EnabledMouseEffect = true;
            this.BtnSecondCateRight.FillColor = Color.Transparent;
            this.BtnSecondCateRight.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnSecondCateRight.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnSecondCateRight.Image = ResourceMain.RightDown;
            this.BtnSecondCateRight.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnSecondCateRight.IsRadius = false;
            this.BtnSecondCateRight.IsShowRect = false;
            this.BtnSecondCateRight.IsShowTips = false;
            this.BtnSecondCateRight.Location = new Point(714, 5);
            this.BtnSecondCateRight.Margin = new Padding(5);
            this.BtnSecondCateRight.Name = "BtnSecondCateRight";
            this.BtnSecondCateRight.RectColor = Color.Gainsboro;
            this.BtnSecondCateRight.RectWidth = 1;
            this.BtnSecondCateRight.Size = new Size(40, 50);
            this.BtnSecondCateRight.TabIndex = 3;
            this.BtnSecondCateRight.TabStop = false;
            this.BtnSecondCateRight.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnSecondCateRight.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnSecondCateRight.TipsText = "";
            this.BtnSecondCateRight.BtnClick += new EventHandler(this.BtnSecondCateRightClick);
            // 
            // tableFirstCategory
            // 
            this.tableFirstCategory.BackColor = Color.White;
            this.tableFirstCategory.ColumnCount = 5;
            this.tableFirstCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableFirstCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableFirstCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableFirstCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableFirstCategory.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableFirstCategory.Controls.Add(this.panel3, 3, 1);
            this.tableFirstCategory.Controls.Add(this.panel4, 3, 0);
            this.tableFirstCategory.Dock = DockStyle.Fill;
            this.tableFirstCategory.Location = new Point(0, 0);
            this.tableFirstCategory.Margin = new Padding(0);
            this.tableFirstCategory.Name = "tableFirstCategory";
            this.tableFirstCategory.RowCount = 2;
            this.tableFirstCategory.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableFirstCategory.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableFirstCategory.Size = new Size(759, 120);
            this.tableFirstCategory.TabIndex = 6;
            // 
            // panel3
            // 
            this.tableFirstCategory.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.btnNextpage);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(659, 60);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(100, 60);
            this.panel3.TabIndex = 3;
            // 
            // btnNextpage
            // 
            this.btnNextpage.BackColor = Color.White;
            this.btnNextpage.Dock = DockStyle.Fill;
            this.btnNextpage.FlatAppearance.BorderSize = 0;
            this.btnNextpage.FlatStyle = FlatStyle.Flat;
            this.btnNextpage.Font = new Font("宋体", 12F);
            this.btnNextpage.ForeColor = Color.Black;
            this.btnNextpage.Location = new Point(0, 0);
            this.btnNextpage.Name = "btnNextpage";
            this.btnNextpage.Size = new Size(100, 60);
            this.btnNextpage.TabIndex = 0;
            this.btnNextpage.Text = "下一页";
            this.btnNextpage.UseVisualStyleBackColor = false;
            this.btnNextpage.Click += new EventHandler(this.BtnFirstCateRightClick);
            // 
            // panel4
            // 
            this.tableFirstCategory.SetColumnSpan(this.panel4, 2);
            this.panel4.Controls.Add(this.BtnFirstCateRight);
            this.panel4.Controls.Add(this.BtnFirstCateLeft);
            this.panel4.Controls.Add(this.btnPreviouspage);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(659, 0);
            this.panel4.Margin = new Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(100, 60);
            this.panel4.TabIndex = 4;
            // 
            // BtnFirstCateRight
            // 
            this.BtnFirstCateRight.BackColor = Color.Transparent;
            this.BtnFirstCateRight.BtnBackColor = Color.Transparent;
            this.BtnFirstCateRight.BtnFont = new Font("微软雅黑", 17F);
            this.BtnFirstCateRight.BtnForeColor = Color.FromArgb(102, 102, 102);
            this.BtnFirstCateRight.BtnText = "";
            this.BtnFirstCateRight.ConerRadius = 1;
            this.BtnFirstCateRight.Cursor = Cursors.Hand;
            this.BtnFirstCateRight.EnabledMouseEffect = true;
            this.BtnFirstCateRight.FillColor = Color.Transparent;
            this.BtnFirstCateRight.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnFirstCateRight.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnFirstCateRight.Image = ResourceMain.RightDown;
            this.BtnFirstCateRight.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnFirstCateRight.IsRadius = false;
            this.BtnFirstCateRight.IsShowRect = false;
            this.BtnFirstCateRight.IsShowTips = false;
            this.BtnFirstCateRight.Location = new Point(55, 5);
            this.BtnFirstCateRight.Margin = new Padding(5);
            this.BtnFirstCateRight.Name = "BtnFirstCateRight";
            this.BtnFirstCateRight.RectColor = Color.Gainsboro;
            this.BtnFirstCateRight.RectWidth = 1;
            this.BtnFirstCateRight.Size = new Size(40, 50);
            this.BtnFirstCateRight.TabIndex = 2;
            this.BtnFirstCateRight.TabStop = false;
            this.BtnFirstCateRight.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnFirstCateRight.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnFirstCateRight.TipsText = "";
            this.BtnFirstCateRight.BtnClick += new EventHandler(this.BtnFirstCateRightClick);
            // 
            // BtnFirstCateLeft
            // 
            this.BtnFirstCateLeft.BackColor = Color.Transparent;
            this.BtnFirstCateLeft.BtnBackColor = Color.Transparent;
            this.BtnFirstCateLeft.BtnFont = new Font("微软雅黑", 17F);
            this.BtnFirstCateLeft.BtnForeColor = Color.FromArgb(102, 102, 102);
            this.BtnFirstCateLeft.BtnText = "";
            this.BtnFirstCateLeft.ConerRadius = 1;
            this.BtnFirstCateLeft.Cursor = Cursors.Hand;
            this.BtnFirstCateLeft.EnabledMouseEffect = true;
            this.BtnFirstCateLeft.FillColor = Color.Transparent;
            this.BtnFirstCateLeft.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnFirstCateLeft.ForeColor = Color.FromArgb(102, 102, 102);
            this.BtnFirstCateLeft.Image = ResourceMain.LeftUp;
            this.BtnFirstCateLeft.ImageAlign = ContentAlignment.MiddleCenter;
            this.BtnFirstCateLeft.IsRadius = false;
            this.BtnFirstCateLeft.IsShowRect = false;
            this.BtnFirstCateLeft.IsShowTips = false;
            this.BtnFirstCateLeft.Location = new Point(6, 5);
            this.BtnFirstCateLeft.Margin = new Padding(5);
            this.BtnFirstCateLeft.Name = "BtnFirstCateLeft";
            this.BtnFirstCateLeft.RectColor = Color.Gainsboro;
            this.BtnFirstCateLeft.RectWidth = 1;
            this.BtnFirstCateLeft.Size = new Size(40, 50);
            this.BtnFirstCateLeft.TabIndex = 1;
            this.BtnFirstCateLeft.TabStop = false;
            this.BtnFirstCateLeft.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnFirstCateLeft.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnFirstCateLeft.TipsText = "";
            this.BtnFirstCateLeft.BtnClick += new EventHandler(this.BtnFirstCateLeftClick);
            // 
            // btnPreviouspage
            // 
            this.btnPreviouspage.BackColor = Color.White;
            this.btnPreviouspage.Dock = DockStyle.Fill;
            this.btnPreviouspage.FlatAppearance.BorderSize = 0;
            this.btnPreviouspage.FlatStyle = FlatStyle.Flat;
            this.btnPreviouspage.Font = new Font("宋体", 12F);
            this.btnPreviouspage.ForeColor = Color.Black;
            this.btnPreviouspage.Location = new Point(0, 0);
            this.btnPreviouspage.Name = "btnPreviouspage";
            this.btnPreviouspage.Size = new Size(100, 60);
            this.btnPreviouspage.TabIndex = 3;
            this.btnPreviouspage.Text = "上一页";
            this.btnPreviouspage.UseVisualStyleBackColor = false;
            this.btnPreviouspage.Click += new EventHandler(this.BtnFirstCateLeftClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.BtnBusinessOrder);
            this.panel1.Controls.Add(this.BtnOrderBy);
            this.panel1.Controls.Add(this.BtnNoCode);
            this.panel1.Controls.Add(this.BtnAddItem);
            this.panel1.Controls.Add(this.btnSearchKey);
            this.panel1.Controls.Add(this.UCNav);
            this.panel1.Controls.Add(this.btnKeyBoard);
            this.panel1.Controls.Add(this.txtKeyWord);
            this.panel1.Controls.Add(this.picSKUbg);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 672);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(759, 60);
            this.panel1.TabIndex = 9;
            // 
            // BtnBusinessOrder
            // 
            this.BtnBusinessOrder.BackColor = Color.White;
            this.BtnBusinessOrder.BtnBackColor = Color.White;
            this.BtnBusinessOrder.BtnFont = new Font("微软雅黑", 11F);
            this.BtnBusinessOrder.BtnForeColor = Color.White;
            this.BtnBusinessOrder.BtnText = "异常单     ";
            this.BtnBusinessOrder.ConerRadius = 10;
            this.BtnBusinessOrder.Cursor = Cursors.Hand;
            this.BtnBusinessOrder.EnabledMouseEffect = true;
            this.BtnBusinessOrder.FillColor = Color.FromArgb(102, 133, 204);
            this.BtnBusinessOrder.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnBusinessOrder.IsRadius = true;
            this.BtnBusinessOrder.IsShowRect = true;
            this.BtnBusinessOrder.IsShowTips = true;
            this.BtnBusinessOrder.Location = new Point(499, 10);
            this.BtnBusinessOrder.Margin = new Padding(0);
            this.BtnBusinessOrder.Name = "BtnBusinessOrder";
            this.BtnBusinessOrder.RectColor = Color.FromArgb(102, 133, 204);
            this.BtnBusinessOrder.RectWidth = 1;
            this.BtnBusinessOrder.Size = new Size(74, 40);
            this.BtnBusinessOrder.TabIndex = 19;
            this.BtnBusinessOrder.TabStop = false;
            this.BtnBusinessOrder.TipsColor = Color.Red;
            this.BtnBusinessOrder.TipsText = "";
            this.BtnBusinessOrder.Visible = false;
            this.BtnBusinessOrder.BtnClick += new EventHandler(this.BtnBusinessOrderClick);
            // 
            // BtnOrderBy
            // 
            this.BtnOrderBy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnOrderBy.BackColor = Color.White;
            this.BtnOrderBy.BtnBackColor = Color.White;
            this.BtnOrderBy.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnOrderBy.BtnForeColor = Color.White;
            this.BtnOrderBy.BtnText = "↿⇂排序";
            this.BtnOrderBy.ConerRadius = 10;
            this.BtnOrderBy.Cursor = Cursors.Hand;
            this.BtnOrderBy.EnabledMouseEffect = true;
            this.BtnOrderBy.FillColor = Color.FromArgb(102, 133, 204);
            this.BtnOrderBy.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnOrderBy.IsRadius = true;
            this.BtnOrderBy.IsShowRect = true;
            this.BtnOrderBy.IsShowTips = false;
            this.BtnOrderBy.Location = new Point(680, 10);
            this.BtnOrderBy.Margin = new Padding(0);
            this.BtnOrderBy.Name = "BtnOrderBy";
            this.BtnOrderBy.RectColor = Color.FromArgb(102, 133, 204);
            this.BtnOrderBy.RectWidth = 1;
            this.BtnOrderBy.Size = new Size(74, 40);
            this.BtnOrderBy.TabIndex = 18;
            this.BtnOrderBy.TabStop = false;
            this.BtnOrderBy.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnOrderBy.TipsText = "";
            this.BtnOrderBy.BtnClick += new EventHandler(this.BtnOrderByClick);
            // 
            // BtnNoCode
            // 
            this.BtnNoCode.BackColor = Color.White;
            this.BtnNoCode.BtnBackColor = Color.White;
            this.BtnNoCode.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnNoCode.BtnForeColor = Color.White;
            this.BtnNoCode.BtnText = "无码F2";
            this.BtnNoCode.ConerRadius = 10;
            this.BtnNoCode.Cursor = Cursors.Hand;
            this.BtnNoCode.EnabledMouseEffect = true;
            this.BtnNoCode.FillColor = Color.FromArgb(102, 133, 204);
            this.BtnNoCode.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnNoCode.IsRadius = true;
            this.BtnNoCode.IsShowRect = true;
            this.BtnNoCode.IsShowTips = false;
            this.BtnNoCode.Location = new Point(343, 10);
            this.BtnNoCode.Margin = new Padding(0);
            this.BtnNoCode.Name = "BtnNoCode";
            this.BtnNoCode.RectColor = Color.FromArgb(102, 133, 204);
            this.BtnNoCode.RectWidth = 1;
            this.BtnNoCode.Size = new Size(74, 40);
            this.BtnNoCode.TabIndex = 17;
            this.BtnNoCode.TabStop = false;
            this.BtnNoCode.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnNoCode.TipsText = "";
            this.BtnNoCode.BtnClick += new EventHandler(this.BtnNoCodeClick);
            // 
            // BtnAddItem
            // 
            this.BtnAddItem.BackColor = Color.White;
            this.BtnAddItem.BtnBackColor = Color.White;
            this.BtnAddItem.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnAddItem.BtnForeColor = Color.White;
            this.BtnAddItem.BtnText = "+商品";
            this.BtnAddItem.ConerRadius = 10;
            this.BtnAddItem.Cursor = Cursors.Hand;
            this.BtnAddItem.EnabledMouseEffect = true;
            this.BtnAddItem.FillColor = Color.FromArgb(102, 133, 204);
            this.BtnAddItem.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnAddItem.IsRadius = true;
            this.BtnAddItem.IsShowRect = true;
            this.BtnAddItem.IsShowTips = false;
            this.BtnAddItem.Location = new Point(421, 10);
            this.BtnAddItem.Margin = new Padding(0);
            this.BtnAddItem.Name = "BtnAddItem";
            this.BtnAddItem.RectColor = Color.FromArgb(102, 133, 204);
            this.BtnAddItem.RectWidth = 1;
            this.BtnAddItem.Size = new Size(74, 40);
            this.BtnAddItem.TabIndex = 16;
            this.BtnAddItem.TabStop = false;
            this.BtnAddItem.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnAddItem.TipsText = "";
            this.BtnAddItem.BtnClick += new EventHandler(this.BtnAddItemClick);
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.BackColor = Color.White;
            this.btnSearchKey.BtnBackColor = Color.White;
            this.btnSearchKey.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnSearchKey.BtnForeColor = Color.White;
            this.btnSearchKey.BtnText = "查询";
            this.btnSearchKey.ConerRadius = 10;
            this.btnSearchKey.Cursor = Cursors.Hand;
            this.btnSearchKey.EnabledMouseEffect = true;
            this.btnSearchKey.FillColor = Color.FromArgb(102, 133, 204);
            this.btnSearchKey.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearchKey.IsRadius = true;
            this.btnSearchKey.IsShowRect = true;
            this.btnSearchKey.IsShowTips = false;
            this.btnSearchKey.Location = new Point(265, 10);
            this.btnSearchKey.Margin = new Padding(0);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.RectColor = Color.FromArgb(102, 133, 204);
            this.btnSearchKey.RectWidth = 1;
            this.btnSearchKey.Size = new Size(74, 40);
            this.btnSearchKey.TabIndex = 15;
            this.btnSearchKey.TabStop = false;
            this.btnSearchKey.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnSearchKey.TipsText = "";
            this.btnSearchKey.BtnClick += new EventHandler(this.BtnSearchClick);
            // 
            // UCNav
            // 
            this.UCNav.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.UCNav.BackColor = Color.Transparent;
            this.UCNav.ConerRadius = 10;
            this.UCNav.Controls.Add(this.btnItemRight);
            this.UCNav.Controls.Add(this.btnItemLeft);
            this.UCNav.FillColor = Color.Transparent;
            this.UCNav.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UCNav.IsRadius = true;
            this.UCNav.IsShowRect = true;
            this.UCNav.Location = new Point(585, 10);
            this.UCNav.Margin = new Padding(4, 5, 5, 5);
            this.UCNav.Name = "UCNav";
            this.UCNav.RectColor = Color.Transparent;
            this.UCNav.RectWidth = 1;
            this.UCNav.Size = new Size(90, 40);
            this.UCNav.TabIndex = 14;
            // 
            // btnItemRight
            // 
            this.btnItemRight.BackColor = Color.Transparent;
            this.btnItemRight.BtnBackColor = Color.Transparent;
            this.btnItemRight.BtnFont = new Font("微软雅黑", 17F);
            this.btnItemRight.BtnForeColor = Color.White;
            this.btnItemRight.BtnText = ">";
            this.btnItemRight.ConerRadius = 10;
            this.btnItemRight.Cursor = Cursors.Hand;
            this.btnItemRight.Dock = DockStyle.Right;
            this.btnItemRight.EnabledMouseEffect = true;
            this.btnItemRight.FillColor = Color.FromArgb(102, 133, 204);
            this.btnItemRight.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnItemRight.ForeColor = Color.FromArgb(102, 102, 102);
            this.btnItemRight.Image = null;
            this.btnItemRight.ImageAlign = ContentAlignment.MiddleCenter;
            this.btnItemRight.IsRadius = true;
            this.btnItemRight.IsShowRect = false;
            this.btnItemRight.IsShowTips = false;
            this.btnItemRight.Location = new Point(50, 0);
            this.btnItemRight.Margin = new Padding(0);
            this.btnItemRight.Name = "btnItemRight";
            this.btnItemRight.RectColor = Color.Gainsboro;
            this.btnItemRight.RectWidth = 0;
            this.btnItemRight.Size = new Size(40, 40);
            this.btnItemRight.TabIndex = 1;
            this.btnItemRight.TabStop = false;
            this.btnItemRight.TextAlign = ContentAlignment.MiddleCenter;
            this.btnItemRight.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnItemRight.TipsText = "";
            this.btnItemRight.BtnClick += new EventHandler(this.BtnItemRightClick);
            // 
            // btnItemLeft
            // 
            this.btnItemLeft.BackColor = Color.Transparent;
            this.btnItemLeft.BtnBackColor = Color.Transparent;
            this.btnItemLeft.BtnFont = new Font("微软雅黑", 17F);
            this.btnItemLeft.BtnForeColor = Color.White;
            this.btnItemLeft.BtnText = "<";
            this.btnItemLeft.ConerRadius = 10;
            this.btnItemLeft.Cursor = Cursors.Hand;
            this.btnItemLeft.Dock = DockStyle.Left;
            this.btnItemLeft.EnabledMouseEffect = true;
            this.btnItemLeft.FillColor = Color.FromArgb(102, 133, 204);
            this.btnItemLeft.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnItemLeft.ForeColor = Color.FromArgb(102, 102, 102);
            this.btnItemLeft.Image = null;
            this.btnItemLeft.ImageAlign = ContentAlignment.MiddleCenter;
            this.btnItemLeft.IsRadius = true;
            this.btnItemLeft.IsShowRect = false;
            this.btnItemLeft.IsShowTips = false;
            this.btnItemLeft.Location = new Point(0, 0);
            this.btnItemLeft.Margin = new Padding(0);
            this.btnItemLeft.Name = "btnItemLeft";
            this.btnItemLeft.RectColor = Color.Gainsboro;
            this.btnItemLeft.RectWidth = 0;
            this.btnItemLeft.Size = new Size(40, 40);
            this.btnItemLeft.TabIndex = 0;
            this.btnItemLeft.TabStop = false;
            this.btnItemLeft.TextAlign = ContentAlignment.MiddleCenter;
            this.btnItemLeft.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnItemLeft.TipsText = "";
            this.btnItemLeft.BtnClick += new EventHandler(this.BtnItemLeftClick);
            // 
            // btnKeyBoard
            // 
            this.btnKeyBoard.BackgroundImage = ResourceMain.MinKeyBord;
            this.btnKeyBoard.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnKeyBoard.Location = new Point(221, 19);
            this.btnKeyBoard.Name = "btnKeyBoard";
            this.btnKeyBoard.Size = new Size(25, 25);
            this.btnKeyBoard.TabIndex = 12;
            this.btnKeyBoard.TabStop = false;
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.BackColor = Color.White;
            this.txtKeyWord.BorderStyle = BorderStyle.None;
            this.txtKeyWord.EmptyTextTip = null;
            this.txtKeyWord.Font = new Font("Microsoft JhengHei", 15F, FontStyle.Bold);
            this.txtKeyWord.ImeMode = ImeMode.Hangul;
            this.txtKeyWord.Location = new Point(6, 19);
            this.txtKeyWord.Margin = new Padding(3, 0, 3, 0);
            this.txtKeyWord.MaxLength = 50;
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new Size(209, 27);
            this.txtKeyWord.TabIndex = 0;
            this.txtKeyWord.KeyPress += new KeyPressEventHandler(this.TxtKeyWordKeyPress);
            this.txtKeyWord.KeyUp += new KeyEventHandler(this.TxtKeyWordKeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = Color.Transparent;
            this.picSKUbg.BackgroundImage = ResourceMain.KeyBordSearch;
            this.picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            this.picSKUbg.Location = new Point(3, 10);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new Size(257, 40);
            this.picSKUbg.TabIndex = 11;
            this.picSKUbg.TabStop = false;
            // 
            // TableCenterPanel
            // 
            this.TableCenterPanel.ColumnCount = 2;
            this.TableCenterPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.TableCenterPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.TableCenterPanel.Controls.Add(this.panel2, 1, 0);
            this.TableCenterPanel.Controls.Add(this.PanelsAction, 0, 0);
            this.TableCenterPanel.Dock = DockStyle.Fill;
            this.TableCenterPanel.Location = new Point(0, 557);
            this.TableCenterPanel.Margin = new Padding(0);
            this.TableCenterPanel.Name = "TableCenterPanel";
            this.TableCenterPanel.RowCount = 1;
            this.TableCenterPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TableCenterPanel.Size = new Size(373, 55);
            this.TableCenterPanel.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnUp);
            this.panel2.Controls.Add(this.BtnDown);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(261, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(112, 55);
            this.panel2.TabIndex = 0;
            // 
            // BtnUp
            // 
            this.BtnUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnUp.BackgroundImage = ResourceMain.MsBtnUp;
            this.BtnUp.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnUp.FlatAppearance.BorderSize = 0;
            this.BtnUp.FlatStyle = FlatStyle.Flat;
            this.BtnUp.FunctionName = null;
            this.BtnUp.Location = new Point(11, 9);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new Size(40, 40);
            this.BtnUp.TabIndex = 1;
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new EventHandler(this.BtnUpClick);
            // 
            // BtnDown
            // 
            this.BtnDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnDown.BackgroundImage = ResourceMain.MsBtnDown;
            this.BtnDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnDown.FlatAppearance.BorderSize = 0;
            this.BtnDown.FlatStyle = FlatStyle.Flat;
            this.BtnDown.FunctionName = null;
            this.BtnDown.Location = new Point(57, 9);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new Size(40, 40);
            this.BtnDown.TabIndex = 0;
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new EventHandler(this.BtnDownClick);
            // 
            // PanelsAction
            // 
            this.PanelsAction.Controls.Add(this.TableSuspend);
            this.PanelsAction.Dock = DockStyle.Fill;
            this.PanelsAction.Location = new Point(0, 0);
            this.PanelsAction.Margin = new Padding(0);
            this.PanelsAction.Name = "PanelsAction";
            this.PanelsAction.Size = new Size(261, 55);
            this.PanelsAction.TabIndex = 1;
            // 
            // TableSuspend
            // 
            this.TableSuspend.ColumnCount = 1;
            this.TableSuspend.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TableSuspend.Controls.Add(this.BtnTableTakeOrder, 0, 0);
            this.TableSuspend.Dock = DockStyle.Fill;
            this.TableSuspend.Location = new Point(0, 0);
            this.TableSuspend.Margin = new Padding(0);
            this.TableSuspend.Name = "TableSuspend";
            this.TableSuspend.RowCount = 1;
            this.TableSuspend.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TableSuspend.Size = new Size(261, 55);
            this.TableSuspend.TabIndex = 1;
            // 
            // BtnTableTakeOrder
            // 
            this.BtnTableTakeOrder.BackColor = Color.White;
            this.BtnTableTakeOrder.BtnBackColor = Color.White;
            this.BtnTableTakeOrder.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnTableTakeOrder.BtnForeColor = Color.FromArgb(103, 128, 205);
            this.BtnTableTakeOrder.BtnText = "取单";
            this.BtnTableTakeOrder.ConerRadius = 10;
            this.BtnTableTakeOrder.Controls.Add(this.TableSuspendCancel);
            this.BtnTableTakeOrder.Cursor = Cursors.Hand;
            this.BtnTableTakeOrder.Dock = DockStyle.Fill;
            this.BtnTableTakeOrder.EnabledMouseEffect = false;
            this.BtnTableTakeOrder.FillColor = Color.White;
            this.BtnTableTakeOrder.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnTableTakeOrder.IsRadius = true;
            this.BtnTableTakeOrder.IsShowRect = true;
            this.BtnTableTakeOrder.IsShowTips = false;
            this.BtnTableTakeOrder.Location = new Point(2, 7);
            this.BtnTableTakeOrder.Margin = new Padding(2, 7, 2, 7);
            this.BtnTableTakeOrder.Name = "BtnTableTakeOrder";
            this.BtnTableTakeOrder.RectColor = Color.FromArgb(103, 128, 205);
            this.BtnTableTakeOrder.RectWidth = 1;
            this.BtnTableTakeOrder.Size = new Size(257, 41);
            this.BtnTableTakeOrder.TabIndex = 8;
            this.BtnTableTakeOrder.TabStop = false;
            this.BtnTableTakeOrder.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnTableTakeOrder.TipsText = "";
            this.BtnTableTakeOrder.BtnClick += new EventHandler(this.BtnTableTakeOrderClick);
            // 
            // TableSuspendCancel
            // 
            this.TableSuspendCancel.ColumnCount = 2;
            this.TableSuspendCancel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TableSuspendCancel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TableSuspendCancel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.TableSuspendCancel.Controls.Add(this.BtnTableSuspend, 1, 0);
            this.TableSuspendCancel.Controls.Add(this.BtnTableClear, 0, 0);
            this.TableSuspendCancel.Location = new Point(-1, -7);
            this.TableSuspendCancel.Margin = new Padding(0);
            this.TableSuspendCancel.Name = "TableSuspendCancel";
            this.TableSuspendCancel.RowCount = 1;
            this.TableSuspendCancel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TableSuspendCancel.Size = new Size(318, 55);
            this.TableSuspendCancel.TabIndex = 0;
            // 
            // BtnTableSuspend
            // 
            this.BtnTableSuspend.BackColor = Color.White;
            this.BtnTableSuspend.BtnBackColor = Color.White;
            this.BtnTableSuspend.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnTableSuspend.BtnForeColor = Color.FromArgb(103, 128, 205);
            this.BtnTableSuspend.BtnText = "挂单";
            this.BtnTableSuspend.ConerRadius = 10;
            this.BtnTableSuspend.Cursor = Cursors.Hand;
            this.BtnTableSuspend.Dock = DockStyle.Fill;
            this.BtnTableSuspend.EnabledMouseEffect = false;
            this.BtnTableSuspend.FillColor = Color.White;
            this.BtnTableSuspend.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnTableSuspend.IsRadius = true;
            this.BtnTableSuspend.IsShowRect = true;
            this.BtnTableSuspend.IsShowTips = false;
            this.BtnTableSuspend.Location = new Point(161, 7);
            this.BtnTableSuspend.Margin = new Padding(2, 7, 2, 7);
            this.BtnTableSuspend.Name = "BtnTableSuspend";
            this.BtnTableSuspend.RectColor = Color.FromArgb(103, 128, 205);
            this.BtnTableSuspend.RectWidth = 1;
            this.BtnTableSuspend.Size = new Size(155, 41);
            this.BtnTableSuspend.TabIndex = 7;
            this.BtnTableSuspend.TabStop = false;
            this.BtnTableSuspend.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnTableSuspend.TipsText = "";
            this.BtnTableSuspend.BtnClick += new EventHandler(this.BtnTableSuspendClick);
            // 
            // BtnTableClear
            // 
            this.BtnTableClear.BackColor = Color.White;
            this.BtnTableClear.BtnBackColor = Color.White;
            this.BtnTableClear.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnTableClear.BtnForeColor = Color.FromArgb(103, 128, 205);
            this.BtnTableClear.BtnText = "清空";
            this.BtnTableClear.ConerRadius = 10;
            this.BtnTableClear.Cursor = Cursors.Hand;
            this.BtnTableClear.Dock = DockStyle.Fill;
            this.BtnTableClear.EnabledMouseEffect = false;
            this.BtnTableClear.FillColor = Color.White;
            this.BtnTableClear.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnTableClear.IsRadius = true;
            this.BtnTableClear.IsShowRect = true;
            this.BtnTableClear.IsShowTips = false;
            this.BtnTableClear.Location = new Point(2, 7);
            this.BtnTableClear.Margin = new Padding(2, 7, 2, 7);
            this.BtnTableClear.Name = "BtnTableClear";
            this.BtnTableClear.RectColor = Color.FromArgb(103, 128, 205);
            this.BtnTableClear.RectWidth = 1;
            this.BtnTableClear.Size = new Size(155, 41);
            this.BtnTableClear.TabIndex = 6;
            this.BtnTableClear.TabStop = false;
            this.BtnTableClear.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnTableClear.TipsText = "";
            this.BtnTableClear.BtnClick += new EventHandler(this.BtnTableClearClick);
            // 
            // PanelDisc
            // 
            this.PanelDisc.BackColor = Color.FromArgb(227, 238, 244);
            this.PanelDisc.Controls.Add(this.lblDisc);
            this.PanelDisc.Dock = DockStyle.Fill;
            this.PanelDisc.Location = new Point(0, 612);
            this.PanelDisc.Margin = new Padding(0);
            this.PanelDisc.Name = "PanelDisc";
            this.PanelDisc.Size = new Size(373, 50);
            this.PanelDisc.TabIndex = 9;
            // 
            // lblDisc
            // 
            this.lblDisc.AutoSize = true;
            this.lblDisc.FlatStyle = FlatStyle.Flat;
            this.lblDisc.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Bold);
            this.lblDisc.Location = new Point(104, 17);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new Size(214, 21);
            this.lblDisc.TabIndex = 1;
            this.lblDisc.Text = "共计 0 件商品 整单优惠 0.00";
            // 
            // TablePay
            // 
            this.TablePay.ColumnCount = 3;
            this.TablePay.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TablePay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 132F));
            this.TablePay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
            this.TablePay.Controls.Add(this.BtnCustPay, 1, 0);
            this.TablePay.Controls.Add(this.BtnYdPay, 2, 0);
            this.TablePay.Controls.Add(this.BtnPay, 0, 0);
            this.TablePay.Dock = DockStyle.Fill;
            this.TablePay.Location = new Point(0, 662);
            this.TablePay.Margin = new Padding(0);
            this.TablePay.Name = "TablePay";
            this.TablePay.RowCount = 1;
            this.TablePay.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TablePay.Size = new Size(373, 70);
            this.TablePay.TabIndex = 11;
            // 
            // BtnCustPay
            // 
            this.BtnCustPay.BackColor = Color.FromArgb(0, 153, 203);
            this.BtnCustPay.Dock = DockStyle.Fill;
            this.BtnCustPay.FlatAppearance.BorderSize = 0;
            this.BtnCustPay.FlatStyle = FlatStyle.Flat;
            this.BtnCustPay.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Bold);
            this.BtnCustPay.ForeColor = Color.White;
            this.BtnCustPay.Location = new Point(135, 0);
            this.BtnCustPay.Margin = new Padding(1, 0, 0, 0);
            this.BtnCustPay.Name = "BtnCustPay";
            this.BtnCustPay.Size = new Size(131, 70);
            this.BtnCustPay.TabIndex = 6;
            this.BtnCustPay.Text = "会员速结Space";
            this.BtnCustPay.UseVisualStyleBackColor = false;
            this.BtnCustPay.Click += new EventHandler(this.BtnCustPayClick);
            // 
            // BtnYdPay
            // 
            this.BtnYdPay.BackColor = Color.FromArgb(0, 153, 203);
            this.BtnYdPay.Dock = DockStyle.Fill;
            this.BtnYdPay.FlatAppearance.BorderSize = 0;
            this.BtnYdPay.FlatStyle = FlatStyle.Flat;
            this.BtnYdPay.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Bold);
            this.BtnYdPay.ForeColor = Color.White;
            this.BtnYdPay.Location = new Point(267, 0);
            this.BtnYdPay.Margin = new Padding(1, 0, 0, 0);
            this.BtnYdPay.Name = "BtnYdPay";
            this.BtnYdPay.Size = new Size(106, 70);
            this.BtnYdPay.TabIndex = 5;
            this.BtnYdPay.Text = "速结\r\nF5";
            this.BtnYdPay.UseVisualStyleBackColor = false;
            // 
            // BtnPay
            // 
            this.BtnPay.BackColor = Color.White;
            this.BtnPay.BtnBackColor = Color.White;
            this.BtnPay.BtnFont = new Font("微软雅黑", 20F);
            this.BtnPay.BtnForeColor = Color.White;
            this.BtnPay.BtnText = "     收款    ￥0.00";
            this.BtnPay.ConerRadius = 5;
            this.BtnPay.Cursor = Cursors.Hand;
            this.BtnPay.Dock = DockStyle.Fill;
            this.BtnPay.EnabledMouseEffect = false;
            this.BtnPay.FillColor = Color.FromArgb(224, 108, 67);
            this.BtnPay.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnPay.IsRadius = false;
            this.BtnPay.IsShowRect = true;
            this.BtnPay.IsShowTips = false;
            this.BtnPay.Location = new Point(0, 0);
            this.BtnPay.Margin = new Padding(0);
            this.BtnPay.Name = "BtnPay";
            this.BtnPay.RectColor = Color.FromArgb(224, 108, 67);
            this.BtnPay.RectWidth = 1;
            this.BtnPay.Size = new Size(134, 70);
            this.BtnPay.TabIndex = 0;
            this.BtnPay.TabStop = false;
            this.BtnPay.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnPay.TipsText = "";
            this.BtnPay.BtnClick += new EventHandler(this.BtnPayClick);
            // 
            // PanelCenter
            // 
            this.PanelCenter.BackColor = Color.FromArgb(69, 103, 185);
            this.PanelCenter.Controls.Add(this.flowLayoutPanel1);
            this.PanelCenter.Dock = DockStyle.Fill;
            this.PanelCenter.Location = new Point(373, 0);
            this.PanelCenter.Margin = new Padding(0);
            this.PanelCenter.Name = "PanelCenter";
            this.tableRight.SetRowSpan(this.PanelCenter, 6);
            this.PanelCenter.Size = new Size(90, 732);
            this.PanelCenter.TabIndex = 12;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.BackColor = Color.White;
            this.flowLayoutPanel1.Controls.Add(this.BtnChangeQty);
            this.flowLayoutPanel1.Controls.Add(this.BtnChangePic);
            this.flowLayoutPanel1.Controls.Add(this.BtnDiscount);
            this.flowLayoutPanel1.Controls.Add(this.BtnDel);
            this.flowLayoutPanel1.Controls.Add(this.BtnZengsong);
            this.flowLayoutPanel1.Controls.Add(this.BtnSuspend);
            this.flowLayoutPanel1.Controls.Add(this.BtnCancel);
            this.flowLayoutPanel1.Controls.Add(this.BtnAllBillsManage1);
            this.flowLayoutPanel1.Controls.Add(this.btnCoupon);
            this.flowLayoutPanel1.Controls.Add(this.BtnCall);
            this.flowLayoutPanel1.Controls.Add(this.BtnOpenBox);
            this.flowLayoutPanel1.Controls.Add(this.BtnReprintSalesdoc);
            this.flowLayoutPanel1.Controls.Add(this.BtnFullOrderRemark);
            this.flowLayoutPanel1.Location = new Point(1, 0);
            this.flowLayoutPanel1.Margin = new Padding(1, 0, 1, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(88, 732);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // BtnChangeQty
            // 
            this.BtnChangeQty.BackColor = Color.White;
            this.BtnChangeQty.BtnBackColor = Color.White;
            this.BtnChangeQty.BtnFont = new Font("微软雅黑", 10F);
            this.BtnChangeQty.BtnForeColor = Color.Black;
            this.BtnChangeQty.BtnText = "     改数       *";
            this.BtnChangeQty.ConerRadius = 5;
            this.BtnChangeQty.Cursor = Cursors.Hand;
            this.BtnChangeQty.EnabledMouseEffect = false;
            this.BtnChangeQty.FillColor = Color.White;
            this.BtnChangeQty.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnChangeQty.IsRadius = true;
            this.BtnChangeQty.IsShowKey = false;
            this.BtnChangeQty.IsShowRect = true;
            this.BtnChangeQty.IsShowTips = false;
            this.BtnChangeQty.KeyText = "F3";
            this.BtnChangeQty.Location = new Point(3, 5);
            this.BtnChangeQty.Margin = new Padding(3, 5, 3, 6);
            this.BtnChangeQty.Name = "BtnChangeQty";
            this.BtnChangeQty.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnChangeQty.RectWidth = 1;
            this.BtnChangeQty.Size = new Size(82, 46);
            this.BtnChangeQty.TabIndex = 0;
            this.BtnChangeQty.TabStop = false;
            this.BtnChangeQty.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnChangeQty.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnChangeQty.TipsText = "";
            this.BtnChangeQty.BtnClick += new EventHandler(this.BtnChangeQtyClick);
            // 
            // BtnChangePic
            // 
            this.BtnChangePic.BackColor = Color.White;
            this.BtnChangePic.BtnBackColor = Color.White;
            this.BtnChangePic.BtnFont = new Font("微软雅黑", 10F);
            this.BtnChangePic.BtnForeColor = Color.Black;
            this.BtnChangePic.BtnText = "改价  Home";
            this.BtnChangePic.ConerRadius = 5;
            this.BtnChangePic.Cursor = Cursors.Hand;
            this.BtnChangePic.EnabledMouseEffect = false;
            this.BtnChangePic.FillColor = Color.White;
            this.BtnChangePic.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnChangePic.IsRadius = true;
            this.BtnChangePic.IsShowKey = false;
            this.BtnChangePic.IsShowRect = true;
            this.BtnChangePic.IsShowTips = false;
            this.BtnChangePic.KeyText = "F2";
            this.BtnChangePic.Location = new Point(3, 57);
            this.BtnChangePic.Margin = new Padding(3, 0, 3, 6);
            this.BtnChangePic.Name = "BtnChangePic";
            this.BtnChangePic.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnChangePic.RectWidth = 1;
            this.BtnChangePic.Size = new Size(82, 46);
            this.BtnChangePic.TabIndex = 1;
            this.BtnChangePic.TabStop = false;
            this.BtnChangePic.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnChangePic.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnChangePic.TipsText = "";
            this.BtnChangePic.BtnClick += new EventHandler(this.BtnChangePriceClick);
            // 
            // BtnDiscount
            // 
            this.BtnDiscount.BackColor = Color.White;
            this.BtnDiscount.BtnBackColor = Color.White;
            this.BtnDiscount.BtnFont = new Font("微软雅黑", 10F);
            this.BtnDiscount.BtnForeColor = Color.Black;
            this.BtnDiscount.BtnText = "     打折       /";
            this.BtnDiscount.ConerRadius = 5;
            this.BtnDiscount.Cursor = Cursors.Hand;
            this.BtnDiscount.EnabledMouseEffect = false;
            this.BtnDiscount.FillColor = Color.White;
            this.BtnDiscount.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnDiscount.IsRadius = true;
            this.BtnDiscount.IsShowKey = false;
            this.BtnDiscount.IsShowRect = true;
            this.BtnDiscount.IsShowTips = false;
            this.BtnDiscount.KeyText = "F2";
            this.BtnDiscount.Location = new Point(3, 109);
            this.BtnDiscount.Margin = new Padding(3, 0, 3, 6);
            this.BtnDiscount.Name = "BtnDiscount";
            this.BtnDiscount.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnDiscount.RectWidth = 1;
            this.BtnDiscount.Size = new Size(82, 46);
            this.BtnDiscount.TabIndex = 2;
            this.BtnDiscount.TabStop = false;
            this.BtnDiscount.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnDiscount.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnDiscount.TipsText = "";
            this.BtnDiscount.BtnClick += new EventHandler(this.BtnDiscountClick);
            // 
            // BtnDel
            // 
            this.BtnDel.BackColor = Color.White;
            this.BtnDel.BtnBackColor = Color.White;
            this.BtnDel.BtnFont = new Font("微软雅黑", 10F);
            this.BtnDel.BtnForeColor = Color.Black;
            this.BtnDel.BtnText = "删除  Delete";
            this.BtnDel.ConerRadius = 5;
            this.BtnDel.Cursor = Cursors.Hand;
            this.BtnDel.EnabledMouseEffect = false;
            this.BtnDel.FillColor = Color.White;
            this.BtnDel.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnDel.IsRadius = true;
            this.BtnDel.IsShowKey = false;
            this.BtnDel.IsShowRect = true;
            this.BtnDel.IsShowTips = false;
            this.BtnDel.KeyText = "F2";
            this.BtnDel.Location = new Point(3, 161);
            this.BtnDel.Margin = new Padding(3, 0, 3, 6);
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnDel.RectWidth = 1;
            this.BtnDel.Size = new Size(82, 46);
            this.BtnDel.TabIndex = 3;
            this.BtnDel.TabStop = false;
            this.BtnDel.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnDel.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnDel.TipsText = "";
            this.BtnDel.BtnClick += new EventHandler(this.BtnDelClick);
            // 
            // BtnZengsong
            // 
            this.BtnZengsong.BackColor = Color.White;
            this.BtnZengsong.BtnBackColor = Color.White;
            this.BtnZengsong.BtnFont = new Font("微软雅黑", 10F);
            this.BtnZengsong.BtnForeColor = Color.Black;
            this.BtnZengsong.BtnText = "赠送  Ctrl+F";
            this.BtnZengsong.ConerRadius = 5;
            this.BtnZengsong.Cursor = Cursors.Hand;
            this.BtnZengsong.EnabledMouseEffect = false;
            this.BtnZengsong.FillColor = Color.White;
            this.BtnZengsong.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnZengsong.IsRadius = true;
            this.BtnZengsong.IsShowKey = false;
            this.BtnZengsong.IsShowRect = true;
            this.BtnZengsong.IsShowTips = false;
            this.BtnZengsong.KeyText = "F2";
            this.BtnZengsong.Location = new Point(3, 213);
            this.BtnZengsong.Margin = new Padding(3, 0, 3, 6);
            this.BtnZengsong.Name = "BtnZengsong";
            this.BtnZengsong.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnZengsong.RectWidth = 1;
            this.BtnZengsong.Size = new Size(82, 46);
            this.BtnZengsong.TabIndex = 4;
            this.BtnZengsong.TabStop = false;
            this.BtnZengsong.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnZengsong.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnZengsong.TipsText = "";
            this.BtnZengsong.BtnClick += new EventHandler(this.BtnFreeClick);
            // 
            // BtnSuspend
            // 
            this.BtnSuspend.BackColor = Color.White;
            this.BtnSuspend.BtnBackColor = Color.White;
            this.BtnSuspend.BtnFont = new Font("微软雅黑", 10F);
            this.BtnSuspend.BtnForeColor = Color.Black;
            this.BtnSuspend.BtnText = "  挂取    F12";
            this.BtnSuspend.ConerRadius = 5;
            this.BtnSuspend.Cursor = Cursors.Hand;
            this.BtnSuspend.EnabledMouseEffect = false;
            this.BtnSuspend.FillColor = Color.White;
            this.BtnSuspend.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnSuspend.IsRadius = true;
            this.BtnSuspend.IsShowKey = false;
            this.BtnSuspend.IsShowRect = true;
            this.BtnSuspend.IsShowTips = false;
            this.BtnSuspend.KeyText = "F2";
            this.BtnSuspend.Location = new Point(3, 265);
            this.BtnSuspend.Margin = new Padding(3, 0, 3, 6);
            this.BtnSuspend.Name = "BtnSuspend";
            this.BtnSuspend.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnSuspend.RectWidth = 1;
            this.BtnSuspend.Size = new Size(82, 46);
            this.BtnSuspend.TabIndex = 5;
            this.BtnSuspend.TabStop = false;
            this.BtnSuspend.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnSuspend.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnSuspend.TipsText = "";
            this.BtnSuspend.BtnClick += new EventHandler(this.BtnSuspendClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = Color.White;
            this.BtnCancel.BtnBackColor = Color.White;
            this.BtnCancel.BtnFont = new Font("微软雅黑", 10F);
            this.BtnCancel.BtnForeColor = Color.Black;
            this.BtnCancel.BtnText = "  清空    F11";
            this.BtnCancel.ConerRadius = 5;
            this.BtnCancel.Cursor = Cursors.Hand;
            this.BtnCancel.EnabledMouseEffect = false;
            this.BtnCancel.FillColor = Color.White;
            this.BtnCancel.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancel.IsRadius = true;
            this.BtnCancel.IsShowKey = false;
            this.BtnCancel.IsShowRect = true;
            this.BtnCancel.IsShowTips = false;
            this.BtnCancel.KeyText = "F2";
            this.BtnCancel.Location = new Point(3, 317);
            this.BtnCancel.Margin = new Padding(3, 0, 3, 6);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnCancel.RectWidth = 1;
            this.BtnCancel.Size = new Size(82, 46);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnCancel.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnCancel.TipsText = "";
            this.BtnCancel.BtnClick += new EventHandler(this.BtnCancelSalesClick);
            // 
            // BtnAllBillsManage1
            // 
            this.BtnAllBillsManage1.BackColor = Color.White;
            this.BtnAllBillsManage1.BtnBackColor = Color.White;
            this.BtnAllBillsManage1.BtnFont = new Font("微软雅黑", 10F);
            this.BtnAllBillsManage1.BtnForeColor = Color.Black;
            this.BtnAllBillsManage1.BtnText = "单据";
            this.BtnAllBillsManage1.ConerRadius = 5;
            this.BtnAllBillsManage1.Cursor = Cursors.Hand;
            this.BtnAllBillsManage1.EnabledMouseEffect = false;
            this.BtnAllBillsManage1.FillColor = Color.White;
            this.BtnAllBillsManage1.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnAllBillsManage1.IsRadius = true;
            this.BtnAllBillsManage1.IsShowKey = false;
            this.BtnAllBillsManage1.IsShowRect = true;
            this.BtnAllBillsManage1.IsShowTips = false;
            this.BtnAllBillsManage1.KeyText = "F2";
            this.BtnAllBillsManage1.Location = new Point(3, 369);
            this.BtnAllBillsManage1.Margin = new Padding(3, 0, 3, 6);
            this.BtnAllBillsManage1.Name = "BtnAllBillsManage1";
            this.BtnAllBillsManage1.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnAllBillsManage1.RectWidth = 1;
            this.BtnAllBillsManage1.Size = new Size(82, 46);
            this.BtnAllBillsManage1.TabIndex = 7;
            this.BtnAllBillsManage1.TabStop = false;
            this.BtnAllBillsManage1.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnAllBillsManage1.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnAllBillsManage1.TipsText = "";
            this.BtnAllBillsManage1.BtnClick += new EventHandler(this.BtnAllBillsManage1_BtnClick);
            // 
            // btnCoupon
            // 
            this.btnCoupon.BackColor = Color.White;
            this.btnCoupon.BtnBackColor = Color.White;
            this.btnCoupon.BtnFont = new Font("微软雅黑", 10F);
            this.btnCoupon.BtnForeColor = Color.Black;
            this.btnCoupon.BtnText = "快速核销";
            this.btnCoupon.ConerRadius = 5;
            this.btnCoupon.Cursor = Cursors.Hand;
            this.btnCoupon.EnabledMouseEffect = false;
            this.btnCoupon.FillColor = Color.White;
            this.btnCoupon.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCoupon.IsRadius = true;
            this.btnCoupon.IsShowKey = false;
            this.btnCoupon.IsShowRect = true;
            this.btnCoupon.IsShowTips = false;
            this.btnCoupon.KeyText = "F2";
            this.btnCoupon.Location = new Point(3, 421);
            this.btnCoupon.Margin = new Padding(3, 0, 3, 6);
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.RectColor = Color.FromArgb(204, 204, 204);
            this.btnCoupon.RectWidth = 1;
            this.btnCoupon.Size = new Size(82, 46);
            this.btnCoupon.TabIndex = 9;
            this.btnCoupon.TabStop = false;
            this.btnCoupon.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCoupon.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnCoupon.TipsText = "";
            this.btnCoupon.BtnClick += new EventHandler(this.btnCoupon_BtnClick);
            // 
            // BtnCall
            // 
            this.BtnCall.BackColor = Color.White;
            this.BtnCall.BtnBackColor = Color.White;
            this.BtnCall.BtnFont = new Font("微软雅黑", 10F);
            this.BtnCall.BtnForeColor = Color.Black;
            this.BtnCall.BtnText = "排队取餐";
            this.BtnCall.ConerRadius = 5;
            this.BtnCall.Cursor = Cursors.Hand;
            this.BtnCall.EnabledMouseEffect = false;
            this.BtnCall.FillColor = Color.White;
            this.BtnCall.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCall.IsRadius = true;
            this.BtnCall.IsShowKey = false;
            this.BtnCall.IsShowRect = true;
            this.BtnCall.IsShowTips = false;
            this.BtnCall.KeyText = "F2";
            this.BtnCall.Location = new Point(3, 473);
            this.BtnCall.Margin = new Padding(3, 0, 3, 6);
            this.BtnCall.Name = "BtnCall";
            this.BtnCall.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnCall.RectWidth = 1;
            this.BtnCall.Size = new Size(82, 46);
            this.BtnCall.TabIndex = 8;
            this.BtnCall.TabStop = false;
            this.BtnCall.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnCall.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnCall.TipsText = "";
            this.BtnCall.Visible = false;
            this.BtnCall.BtnClick += new EventHandler(this.BtnCall_Click);
            // 
            // BtnOpenBox
            // 
            this.BtnOpenBox.BackColor = Color.White;
            this.BtnOpenBox.BtnBackColor = Color.White;
            this.BtnOpenBox.BtnFont = new Font("微软雅黑", 10F);
            this.BtnOpenBox.BtnForeColor = Color.Black;
            this.BtnOpenBox.BtnText = "  开钱箱    End";
            this.BtnOpenBox.ConerRadius = 5;
            this.BtnOpenBox.Cursor = Cursors.Hand;
            this.BtnOpenBox.EnabledMouseEffect = false;
            this.BtnOpenBox.FillColor = Color.White;
            this.BtnOpenBox.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnOpenBox.IsRadius = true;
            this.BtnOpenBox.IsShowKey = false;
            this.BtnOpenBox.IsShowRect = true;
            this.BtnOpenBox.IsShowTips = false;
            this.BtnOpenBox.KeyText = "F2";
            this.BtnOpenBox.Location = new Point(3, 525);
            this.BtnOpenBox.Margin = new Padding(3, 0, 3, 6);
            this.BtnOpenBox.Name = "BtnOpenBox";
            this.BtnOpenBox.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnOpenBox.RectWidth = 1;
            this.BtnOpenBox.Size = new Size(82, 46);
            this.BtnOpenBox.TabIndex = 10;
            this.BtnOpenBox.TabStop = false;
            this.BtnOpenBox.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnOpenBox.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnOpenBox.TipsText = "";
            this.BtnOpenBox.BtnClick += new EventHandler(this.BtnOpenBoxClick);
            // 
            // BtnReprintSalesdoc
            // 
            this.BtnReprintSalesdoc.BackColor = Color.White;
            this.BtnReprintSalesdoc.BtnBackColor = Color.White;
            this.BtnReprintSalesdoc.BtnFont = new Font("微软雅黑", 10F);
            this.BtnReprintSalesdoc.BtnForeColor = Color.Black;
            this.BtnReprintSalesdoc.BtnText = "重印单据Insert";
            this.BtnReprintSalesdoc.ConerRadius = 5;
            this.BtnReprintSalesdoc.Cursor = Cursors.Hand;
            this.BtnReprintSalesdoc.EnabledMouseEffect = false;
            this.BtnReprintSalesdoc.FillColor = Color.White;
            this.BtnReprintSalesdoc.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnReprintSalesdoc.IsRadius = true;
            this.BtnReprintSalesdoc.IsShowKey = false;
            this.BtnReprintSalesdoc.IsShowRect = true;
            this.BtnReprintSalesdoc.IsShowTips = false;
            this.BtnReprintSalesdoc.KeyText = "F2";
            this.BtnReprintSalesdoc.Location = new Point(3, 577);
            this.BtnReprintSalesdoc.Margin = new Padding(3, 0, 3, 6);
            this.BtnReprintSalesdoc.Name = "BtnReprintSalesdoc";
            this.BtnReprintSalesdoc.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnReprintSalesdoc.RectWidth = 1;
            this.BtnReprintSalesdoc.Size = new Size(82, 46);
            this.BtnReprintSalesdoc.TabIndex = 11;
            this.BtnReprintSalesdoc.TabStop = false;
            this.BtnReprintSalesdoc.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnReprintSalesdoc.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnReprintSalesdoc.TipsText = "";
            this.BtnReprintSalesdoc.BtnClick += new EventHandler(this.BtnReprintSalesdocClick);
            // 
            // BtnFullOrderRemark
            // 
            this.BtnFullOrderRemark.BackColor = Color.White;
            this.BtnFullOrderRemark.BtnBackColor = Color.White;
            this.BtnFullOrderRemark.BtnFont = new Font("微软雅黑", 10F);
            this.BtnFullOrderRemark.BtnForeColor = Color.Black;
            this.BtnFullOrderRemark.BtnText = "整单备注";
            this.BtnFullOrderRemark.ConerRadius = 5;
            this.BtnFullOrderRemark.Cursor = Cursors.Hand;
            this.BtnFullOrderRemark.EnabledMouseEffect = false;
            this.BtnFullOrderRemark.FillColor = Color.White;
            this.BtnFullOrderRemark.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnFullOrderRemark.IsRadius = true;
            this.BtnFullOrderRemark.IsShowKey = false;
            this.BtnFullOrderRemark.IsShowRect = true;
            this.BtnFullOrderRemark.IsShowTips = false;
            this.BtnFullOrderRemark.KeyText = "F2";
            this.BtnFullOrderRemark.Location = new Point(3, 629);
            this.BtnFullOrderRemark.Margin = new Padding(3, 0, 3, 6);
            this.BtnFullOrderRemark.Name = "BtnFullOrderRemark";
            this.BtnFullOrderRemark.RectColor = Color.FromArgb(204, 204, 204);
            this.BtnFullOrderRemark.RectWidth = 1;
            this.BtnFullOrderRemark.Size = new Size(82, 46);
            this.BtnFullOrderRemark.TabIndex = 12;
            this.BtnFullOrderRemark.TabStop = false;
            this.BtnFullOrderRemark.TextAlign = ContentAlignment.MiddleCenter;
            this.BtnFullOrderRemark.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnFullOrderRemark.TipsText = "";
            this.BtnFullOrderRemark.BtnClick += new EventHandler(this.BtnFullOrderRemarkClick);
            // 
            // palShowFrm
            // 
            this.palShowFrm.Dock = DockStyle.Fill;
            this.palShowFrm.Location = new Point(0, 0);
            this.palShowFrm.Name = "palShowFrm";
            this.palShowFrm.Size = new Size(1222, 732);
            this.palShowFrm.TabIndex = 1;
            // 
            // UcMsSalesRowList
            // 
            this.UcMsSalesRowList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 423F));
            this.UcMsSalesRowList.CurrentUcSalesRow = null;
            this.UcMsSalesRowList.Dock = DockStyle.Fill;
            this.UcMsSalesRowList.Location = new Point(1, 61);
            this.UcMsSalesRowList.Margin = new Padding(1);
            this.UcMsSalesRowList.Name = "UcMsSalesRowList";
            this.UcMsSalesRowList.RoundAmt = new decimal(new int[] { 0, 0, 0, 0 });
            this.tableRight.SetRowSpan(this.UcMsSalesRowList, 2);
            this.UcMsSalesRowList.Size = new Size(371, 495);
            this.UcMsSalesRowList.TabIndex = 6;
            this.UcMsSalesRowList.TTLSalesAmt = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UcCustomer
            // 
            this.UcCustomer.BackColor = Color.FromArgb(244, 244, 244);
            this.UcCustomer.BalanceLocation = new Point(69, 33);
            this.UcCustomer.CustCodeLocation = new Point(68, 10);
            this.UcCustomer.Dock = DockStyle.Fill;
            this.UcCustomer.Location = new Point(0, 0);
            this.UcCustomer.LoginLocation = new Point(11, 8);
            this.UcCustomer.Margin = new Padding(0);
            this.UcCustomer.MinimumSize = new Size(0, 60);
            this.UcCustomer.Name = "UcCustomer";
            this.UcCustomer.SelectedCustomer = null;
            this.UcCustomer.Size = new Size(373, 60);
            this.UcCustomer.TabIndex = 8;
            this.UcCustomer.TransParam = null;
            // 
            // FrmMsMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1292, 768);
            this.Controls.Add(this.tableBackground);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmMsMain";
            this.FormClosing += new FormClosingEventHandler(this.FrmMsMainFormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmMsMainFormClosed);
            this.Load += new EventHandler(this.FrmMsMainLoad);
            this.Shown += new EventHandler(this.FrmMsMainShown);
            this.KeyDown += new KeyEventHandler(this.FrmMsMainKeyDown);
            this.tableBackground.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.picDataSwap)).EndInit();
            ((ISupportInitialize)(this.PicNetWrok)).EndInit();
            ((ISupportInitialize)(this.PicPrint)).EndInit();
            ((ISupportInitialize)(this.PicMsPifu)).EndInit();
            ((ISupportInitialize)(this.PicNotificCenter)).EndInit();
            ((ISupportInitialize)(this.picMin)).EndInit();
            ((ISupportInitialize)(this.picClose)).EndInit();
            this.tableBody.ResumeLayout(false);
            this.tableLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.tableRight.ResumeLayout(false);
            this.tableRightMenu.ResumeLayout(false);
            this.tableSecondCategory.ResumeLayout(false);
            this.tableFirstCategory.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.UCNav.ResumeLayout(false);
            ((ISupportInitialize)(this.btnKeyBoard)).EndInit();
            ((ISupportInitialize)(this.picSKUbg)).EndInit();
            this.TableCenterPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.PanelsAction.ResumeLayout(false);
            this.TableSuspend.ResumeLayout(false);
            this.BtnTableTakeOrder.ResumeLayout(false);
            this.TableSuspendCancel.ResumeLayout(false);
            this.PanelDisc.ResumeLayout(false);
            this.PanelDisc.PerformLayout();
            this.TablePay.ResumeLayout(false);
            this.PanelCenter.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
