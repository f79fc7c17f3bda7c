using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        #region 窗体布局
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableBackground = new TableLayoutPanel();
            this.panelHeader = new Panel();
            this.picLogo = new PictureBox();
            this.lblStore = new Label();
            this.lblVersionTile = new Label();
            this.PicNetWrok = new PictureBox();
            this.PicNotificCenter = new PictureBox();
            this.PicPrint = new PictureBox();
            this.PicMsPifu = new PictureBox();
            this.picLockScreen = new PictureBox();
            this.picMin = new PictureBox();
            this.picClose = new PictureBox();
            this.tableBody = new TableLayoutPanel();
            this.tableLeft = new TableLayoutPanel();
            this.BtnBill = new TButton();
            this.BtnPos = new TButton();
            this.BtnProgrammeRule = new TButton();
            this.BtnItem = new TButton();
            this.BtnYuyue = new TButton();
            this.BtnHandover = new TButton();
            this.BtnSmcodeOrder = new TButton();
            this.BtnBack = new TButton();
            this.BtnOther = new TButton();
            this.tlpTime = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.lblTime = new Label();
            this.lblDay = new Label();
            this.panelRight = new Panel();
            this.tableRight = new TableLayoutPanel();
            this.UcCustomer = new UCMsCustomer();
            this.panel1 = new Panel();
            this.palTableInfoOne = new Panel();
            this.palTableInfoTwo = new Panel();
            this.label1 = new Label();
            this.lblTableName = new Label();
            this.label2 = new Label();
            this.lblTableCode = new Label();
            this.label9 = new Label();
            this.lblPersonNum = new Label();
            this.label3 = new Label();
            this.lblTableSalesman = new Label();
            this.label4 = new Label();
            this.lblTableCreatedTime = new Label();
            this.label5 = new Label();
            this.lblTableTimespent = new Label();
            this.label6 = new Label();
            this.lblTableQty = new Label();
            this.label7 = new Label();
            this.lblTableAmt = new Label();
            this.label12 = new Label();
            this.lblRemark = new Label();
            this.lklSalesNo = new LinkLabel();
            this.dgvTableDetailInfo = new TDataGridView();
            this.LineNo = new DataGridViewTextBoxColumn();
            this.itemName = new DataGridViewTextBoxColumn();
            this.itemQty = new DataGridViewTextBoxColumn();
            this.itemPrice = new DataGridViewTextBoxColumn();
            this.define4 = new DataGridViewTextBoxColumn();
            this.salespersonName = new DataGridViewTextBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.BtnChange = new UCButton();
            this.BtnChangePrice = new UCButton();
            this.BtnDeleteShopItem = new UCButton();
            this.BtnClear = new UCButton();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.btnStartClock = new UCButton();
            this.btnEndClock = new UCButton();
            this.btnResetClock = new UCButton();
            this.btnZengsong = new UCButton();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.BtnPay = new UCButton();
            this.tableRightMenu = new TableLayoutPanel();
            this.tableFirstArea = new TableLayoutPanel();
            this.lblAreaTooltip = new Label();
            this.BtnFirstAreaLeft = new UCImgButton();
            this.BtnFirstAreaRight = new UCImgButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.txtKeyWord = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new PictureBox();
            this.btnKeyBoard = new PictureBox();
            this.btnSearchKey = new UCButton();
            this.UCNav = new UControlBase();
            this.BtnTableAdd = new UCButton();
            this.BtnAreaAdd = new UCButton();
            this.BtnRefresh = new UCButton();
            this.BtnOrderBy = new UCButton();
            this.btnTableLeft = new UCImgButton();
            this.btnTableRight = new UCImgButton();
            this.panelBottom = new Panel();
            this.palBottomButton = new Panel();
            this.BtnOrder = new TButton();
            this.BtnBillingP = new TButton();
            this.BtnMerger = new TButton();
            this.BtnHzTable = new TButton();
            this.BtnClearTable = new TButton();
            this.label10 = new Label();
            this.lblZeroTable = new Label();
            this.label11 = new Label();
            this.lblOneTable = new Label();
            this.label13 = new Label();
            this.lblTwoTalbe = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.timeTable = new Timer(this.components);
            this.tableBackground.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.tableBody.SuspendLayout();
            this.tableLeft.SuspendLayout();
            this.tlpTime.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.tableRight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palTableInfoOne.SuspendLayout();
            this.palTableInfoTwo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableRightMenu.SuspendLayout();
            this.tableFirstArea.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.UCNav.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.palBottomButton.SuspendLayout();
            ((ISupportInitialize)(this.dgvTableDetailInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableBackground
            // 
            this.tableBackground.ColumnCount = 1;
            this.tableBackground.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableBackground.Controls.Add(this.panelHeader, 0, 0);
            this.tableBackground.Controls.Add(this.tableBody, 0, 1);
            this.tableBackground.Dock = DockStyle.Fill;
            this.tableBackground.Margin = new Padding(0);
            this.tableBackground.RowCount = 2;
            this.tableBackground.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableBackground.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableBackground.BackColor = Color.Transparent;
            this.tableBackground.Location = new Point(0, 0);
            this.tableBackground.Size = new Size(1366, 768);
            this.tableBackground.TabIndex = 0;
            this.tableBackground.Name = "tableBackground";
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.picLogo);
            this.panelHeader.Controls.Add(this.lblStore);
            this.panelHeader.Controls.Add(this.lblVersionTile);
            this.panelHeader.Controls.Add(this.PicNetWrok);
            this.panelHeader.Controls.Add(this.PicNotificCenter);
            this.panelHeader.Controls.Add(this.PicPrint);
            this.panelHeader.Controls.Add(this.PicMsPifu);
            this.panelHeader.Controls.Add(this.picLockScreen);
            this.panelHeader.Controls.Add(this.picMin);
            this.panelHeader.Controls.Add(this.picClose);
            this.panelHeader.Margin = new Padding(0);
            this.panelHeader.Dock = DockStyle.Fill;
            this.panelHeader.BackColor = Color.FromArgb(58, 88, 170);
            this.panelHeader.Size = new Size(1366, 36);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.Name = "panelHeader";
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImage = ResourceMain.main_logo;
            this.picLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.picLogo.Dock = DockStyle.Left;
            this.picLogo.Margin = new Padding(0, 2, 3, 2);
            this.picLogo.Size = new Size(76, 36);
            this.picLogo.TabIndex = 300;
            this.picLogo.TabStop = false;
            this.picLogo.Name = "picLogo";
            // 
            // lblStore
            // 
            this.lblStore.Font = new Font("楷体", 12F, FontStyle.Bold);
            this.lblStore.ForeColor = Color.White;
            this.lblStore.Margin = new Padding(0);
            this.lblStore.Text = "";
            this.lblStore.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStore.AutoSize = true;
            this.lblStore.BackColor = Color.Transparent;
            this.lblStore.Location = new Point(85, 10);
            this.lblStore.TabIndex = 291;
            this.lblStore.Name = "lblStore";
            // 
            // lblVersionTile
            // 
            this.lblVersionTile.Font = new Font("楷体", 10F, FontStyle.Bold);
            this.lblVersionTile.ForeColor = Color.White;
            this.lblVersionTile.Margin = new Padding(0);
            this.lblVersionTile.Text = "";
            this.lblVersionTile.TextAlign = ContentAlignment.MiddleLeft;
            this.lblVersionTile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVersionTile.AutoSize = true;
            this.lblVersionTile.BackColor = Color.Transparent;
            this.lblVersionTile.Location = new Point(700, 11);
            this.lblVersionTile.TabIndex = 294;
            this.lblVersionTile.Name = "lblVersionTile";
            // 
            // PicNetWrok
            // 
            this.PicNetWrok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicNetWrok.BackgroundImage = ResourceMain.NetWorkOnline;
            this.PicNetWrok.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicNetWrok.Location = new Point(1080, 2);
            this.PicNetWrok.Margin = new Padding(0, 2, 3, 2);
            this.PicNetWrok.Size = new Size(36, 32);
            this.PicNetWrok.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicNetWrok.TabIndex = 296;
            this.PicNetWrok.TabStop = false;
            this.PicNetWrok.Name = "PicNetWrok";
            // 
            // PicNotificCenter
            // 
            this.PicNotificCenter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicNotificCenter.BackgroundImage = ResourceMain.MainNotifi;
            this.PicNotificCenter.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicNotificCenter.Location = new Point(1121, 2);
            this.PicNotificCenter.Margin = new Padding(0, 2, 3, 2);
            this.PicNotificCenter.Size = new Size(36, 32);
            this.PicNotificCenter.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicNotificCenter.TabIndex = 289;
            this.PicNotificCenter.TabStop = false;
            this.PicNotificCenter.Name = "PicNotificCenter";
            // 
            // PicPrint
            // 
            this.PicPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicPrint.BackgroundImage = ResourceMain.MsPrintOpen;
            this.PicPrint.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicPrint.Location = new Point(1162, 2);
            this.PicPrint.Margin = new Padding(0, 2, 3, 2);
            this.PicPrint.Size = new Size(36, 32);
            this.PicPrint.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicPrint.TabIndex = 295;
            this.PicPrint.TabStop = false;
            this.PicPrint.Click += new EventHandler(this.PicPrintClick);
            this.PicPrint.Name = "PicPrint";
            // 
            // PicMsPifu
            // 
            this.PicMsPifu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PicMsPifu.BackgroundImage = ResourceMain.MsSkin;
            this.PicMsPifu.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicMsPifu.Location = new Point(1203, 2);
            this.PicMsPifu.Margin = new Padding(0, 2, 3, 2);
            this.PicMsPifu.Size = new Size(36, 32);
            this.PicMsPifu.SizeMode = PictureBoxSizeMode.CenterImage;
            this.PicMsPifu.TabIndex = 290;
            this.PicMsPifu.TabStop = false;
            this.PicMsPifu.Click += new EventHandler(this.PicMsPifuClick);
            this.PicMsPifu.Name = "PicMsPifu";
            // 
            // picLockScreen
            // 
            this.picLockScreen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picLockScreen.BackgroundImage = ResourceMain.main_lockScreen;
            this.picLockScreen.BackgroundImageLayout = ImageLayout.Stretch;
            this.picLockScreen.Location = new Point(1244, 2);
            this.picLockScreen.Margin = new Padding(0, 2, 3, 2);
            this.picLockScreen.Size = new Size(36, 32);
            this.picLockScreen.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLockScreen.TabIndex = 288;
            this.picLockScreen.TabStop = false;
            this.picLockScreen.Click += new EventHandler(this.picLockScreenClick);
            this.picLockScreen.Name = "picLockScreen";
            // 
            // picMin
            // 
            this.picMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picMin.BackgroundImage = ResourceMain.MainMin;
            this.picMin.BackgroundImageLayout = ImageLayout.Stretch;
            this.picMin.Location = new Point(1285, 2);
            this.picMin.Margin = new Padding(0, 2, 3, 2);
            this.picMin.Size = new Size(36, 32);
            this.picMin.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 4;
            this.picMin.TabStop = false;
            this.picMin.Click += new EventHandler(this.PicMinClick);
            this.picMin.Name = "picMin";
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.BackgroundImage = ResourceMain.MainClose;
            this.picClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.picClose.Location = new Point(1326, 2);
            this.picClose.Margin = new Padding(0, 2, 3, 2);
            this.picClose.Size = new Size(36, 32);
            this.picClose.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.PicCloseClick);
            this.picClose.Name = "picClose";
            // 
            // tableBody
            // 
            this.tableBody.ColumnCount = 2;
            this.tableBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableBody.Controls.Add(this.tableLeft, 0, 0);
            this.tableBody.Controls.Add(this.panelRight, 1, 0);
            this.tableBody.Dock = DockStyle.Fill;
            this.tableBody.Margin = new Padding(0);
            this.tableBody.RowCount = 1;
            this.tableBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableBody.Location = new Point(0, 36);
            this.tableBody.Size = new Size(1366, 732);
            this.tableBody.TabIndex = 1;
            this.tableBody.Name = "tableBody";
            // 
            // tableLeft
            // 
            this.tableLeft.ColumnCount = 1;
            this.tableLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLeft.Controls.Add(this.BtnBill, 0, 0);
            this.tableLeft.Controls.Add(this.BtnPos, 0, 1);
            this.tableLeft.Controls.Add(this.BtnProgrammeRule, 0, 2);
            this.tableLeft.Controls.Add(this.BtnItem, 0, 3);
            this.tableLeft.Controls.Add(this.BtnYuyue, 0, 4);
            this.tableLeft.Controls.Add(this.BtnHandover, 0, 5);
            this.tableLeft.Controls.Add(this.BtnSmcodeOrder, 0, 6);
            this.tableLeft.Controls.Add(this.BtnBack, 0, 7);
            this.tableLeft.Controls.Add(this.BtnOther, 0, 9);
            this.tableLeft.Controls.Add(this.tlpTime, 0, 10);
            this.tableLeft.Dock = DockStyle.Fill;
            this.tableLeft.Margin = new Padding(0);
            this.tableLeft.RowCount = 11;
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLeft.BackColor = Color.FromArgb(58, 88, 170);
            this.tableLeft.Size = new Size(70, 732);
            this.tableLeft.TabIndex = 6;
            this.tableLeft.Name = "tableLeft";
            // 
            // BtnBill
            // 
            this.BtnBill.BackColor = Color.Transparent;
            this.BtnBill.BackgroundImage = ResourceMain.xx_desk_o;
            this.BtnBill.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnBill.Dock = DockStyle.Right;
            this.BtnBill.FlatAppearance.BorderSize = 0;
            this.BtnBill.FlatStyle = FlatStyle.Flat;
            this.BtnBill.FunctionName = null;
            this.BtnBill.Margin = new Padding(0, 1, 0, 6);
            this.BtnBill.Size = new Size(66, 59);
            this.BtnBill.Text = "开单";
            this.BtnBill.TabIndex = 10;
            this.BtnBill.UseVisualStyleBackColor = false;
            this.BtnBill.Click += new EventHandler(this.BtnBillClick);
            this.BtnBill.Name = "BtnBill";
            // 
            // BtnPos
            // 
            this.BtnPos.BackColor = Color.Transparent;
            this.BtnPos.BackgroundImage = ResourceMain.SalesPos_w;
            this.BtnPos.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnPos.Dock = DockStyle.Right;
            this.BtnPos.FlatAppearance.BorderSize = 0;
            this.BtnPos.FlatStyle = FlatStyle.Flat;
            this.BtnPos.FunctionName = null;
            this.BtnPos.Margin = new Padding(0, 1, 0, 6);
            this.BtnPos.Size = new Size(66, 59);
            this.BtnPos.Text = "点单";
            this.BtnPos.TabIndex = 11;
            this.BtnPos.UseVisualStyleBackColor = false;
            this.BtnPos.Click += new EventHandler(this.BtnPosClick);
            this.BtnPos.Name = "BtnPos";
            // 
            // BtnProgrammeRule
            // 
            this.BtnProgrammeRule.BackColor = Color.Transparent;
            this.BtnProgrammeRule.BackgroundImage = ResourceMain.time_fa_w;
            this.BtnProgrammeRule.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnProgrammeRule.Dock = DockStyle.Right;
            this.BtnProgrammeRule.FlatAppearance.BorderSize = 0;
            this.BtnProgrammeRule.FlatStyle = FlatStyle.Flat;
            this.BtnProgrammeRule.FunctionName = null;
            this.BtnProgrammeRule.Margin = new Padding(0, 1, 0, 6);
            this.BtnProgrammeRule.Size = new Size(66, 59);
            this.BtnProgrammeRule.Text = "计时方案";
            this.BtnProgrammeRule.TabIndex = 12;
            this.BtnProgrammeRule.UseVisualStyleBackColor = false;
            this.BtnProgrammeRule.Click += new EventHandler(this.BtnProgrammeRuleClick);
            this.BtnProgrammeRule.Name = "BtnProgrammeRule";
            // 
            // BtnItem
            // 
            this.BtnItem.BackColor = Color.Transparent;
            this.BtnItem.BackgroundImage = ResourceMain.Item_w;
            this.BtnItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnItem.Dock = DockStyle.Right;
            this.BtnItem.FlatAppearance.BorderSize = 0;
            this.BtnItem.FlatStyle = FlatStyle.Flat;
            this.BtnItem.FunctionName = null;
            this.BtnItem.Margin = new Padding(0, 1, 0, 6);
            this.BtnItem.Size = new Size(66, 59);
            this.BtnItem.Text = "商品";
            this.BtnItem.TabIndex = 13;
            this.BtnItem.UseVisualStyleBackColor = false;
            this.BtnItem.Click += new EventHandler(this.BtnItemClick);
            this.BtnItem.Name = "BtnItem";
            // 
            // BtnYuyue
            // 
            this.BtnYuyue.BackColor = Color.Transparent;
            this.BtnYuyue.BackgroundImage = ResourceMain.Yuyue_w;
            this.BtnYuyue.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnYuyue.Dock = DockStyle.Right;
            this.BtnYuyue.FlatAppearance.BorderSize = 0;
            this.BtnYuyue.FlatStyle = FlatStyle.Flat;
            this.BtnYuyue.FunctionName = null;
            this.BtnYuyue.Margin = new Padding(0, 1, 0, 6);
            this.BtnYuyue.Size = new Size(66, 59);
            this.BtnYuyue.Text = "预约";
            this.BtnYuyue.TabIndex = 14;
            this.BtnYuyue.UseVisualStyleBackColor = false;
            this.BtnYuyue.Click += new EventHandler(this.BtnYuyueClick);
            this.BtnYuyue.Name = "BtnYuyue";
            // 
            // BtnHandover
            // 
            this.BtnHandover.BackColor = Color.Transparent;
            this.BtnHandover.BackgroundImage = ResourceMain.Handover_w;
            this.BtnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnHandover.Dock = DockStyle.Right;
            this.BtnHandover.FlatAppearance.BorderSize = 0;
            this.BtnHandover.FlatStyle = FlatStyle.Flat;
            this.BtnHandover.FunctionName = null;
            this.BtnHandover.Margin = new Padding(0, 1, 0, 6);
            this.BtnHandover.Size = new Size(66, 59);
            this.BtnHandover.Text = "交班";
            this.BtnHandover.TabIndex = 15;
            this.BtnHandover.UseVisualStyleBackColor = false;
            this.BtnHandover.Click += new EventHandler(this.BtnHandoverClick);
            this.BtnHandover.Name = "BtnHandover";
            // 
            // BtnSmcodeOrder
            // 
            this.BtnSmcodeOrder.BackColor = Color.Transparent;
            this.BtnSmcodeOrder.BackgroundImage = ResourceMain.Smcode_w;
            this.BtnSmcodeOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnSmcodeOrder.Dock = DockStyle.Right;
            this.BtnSmcodeOrder.FlatAppearance.BorderSize = 0;
            this.BtnSmcodeOrder.FlatStyle = FlatStyle.Flat;
            this.BtnSmcodeOrder.FunctionName = null;
            this.BtnSmcodeOrder.Margin = new Padding(0, 1, 0, 6);
            this.BtnSmcodeOrder.Size = new Size(66, 59);
            this.BtnSmcodeOrder.Text = "扫码订单";
            this.BtnSmcodeOrder.TabIndex = 16;
            this.BtnSmcodeOrder.UseVisualStyleBackColor = false;
            this.BtnSmcodeOrder.Click += new EventHandler(this.BtnSmcodeOrderClick);
            this.BtnSmcodeOrder.Name = "BtnSmcodeOrder";
            // 
            // BtnBack
            // 
            this.BtnBack.BackColor = Color.Transparent;
            this.BtnBack.BackgroundImage = ResourceMain.Back_w;
            this.BtnBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnBack.Dock = DockStyle.Right;
            this.BtnBack.FlatAppearance.BorderSize = 0;
            this.BtnBack.FlatStyle = FlatStyle.Flat;
            this.BtnBack.FunctionName = null;
            this.BtnBack.Margin = new Padding(0, 1, 0, 6);
            this.BtnBack.Size = new Size(66, 59);
            this.BtnBack.Text = "后台";
            this.BtnBack.TabIndex = 17;
            this.BtnBack.UseVisualStyleBackColor = false;
            this.BtnBack.Click += new EventHandler(this.BtnBackClick);
            this.BtnBack.Name = "BtnBack";
            // 
            // BtnOther
            // 
            this.BtnOther.BackColor = Color.Transparent;
            this.BtnOther.BackgroundImage = ResourceMain.Other_w;
            this.BtnOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnOther.Dock = DockStyle.Right;
            this.BtnOther.FlatAppearance.BorderSize = 0;
            this.BtnOther.FlatStyle = FlatStyle.Flat;
            this.BtnOther.FunctionName = null;
            this.BtnOther.Margin = new Padding(0, 1, 0, 6);
            this.BtnOther.Size = new Size(66, 59);
            this.BtnOther.Text = "更多";
            this.BtnOther.TabIndex = 18;
            this.BtnOther.UseVisualStyleBackColor = false;
            this.BtnOther.Click += new EventHandler(this.BtnOtherClick);
            this.BtnOther.Name = "BtnOther";
            // 
            // tlpTime
            // 
            this.tlpTime.ColumnCount = 1;
            this.tlpTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTime.Controls.Add(this.panel3, 0, 0);
            this.tlpTime.Controls.Add(this.panel4, 0, 1);
            this.tlpTime.Dock = DockStyle.Fill;
            this.tlpTime.Margin = new Padding(0);
            this.tlpTime.RowCount = 2;
            this.tlpTime.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpTime.BackColor = Color.Transparent;
            this.tlpTime.TabIndex = 30;
            this.tlpTime.Name = "tlpTime";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Margin = new Padding(0);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.TabIndex = 0;
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblDay);
            this.panel4.Margin = new Padding(0);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.TabIndex = 1;
            this.panel4.Name = "panel4";
            // 
            // lblTime
            // 
            this.lblTime.Dock = DockStyle.Fill;
            this.lblTime.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Margin = new Padding(0);
            this.lblTime.Text = "00:00";
            this.lblTime.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTime.TabIndex = 0;
            this.lblTime.Name = "lblTime";
            // 
            // lblDay
            // 
            this.lblDay.Dock = DockStyle.Fill;
            this.lblDay.Font = new Font("微软雅黑", 7.5F);
            this.lblDay.ForeColor = Color.White;
            this.lblDay.Margin = new Padding(0);
            this.lblDay.Text = "2020-01-01";
            this.lblDay.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDay.TabIndex = 0;
            this.lblDay.Name = "lblDay";
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.tableRight);
            this.panelRight.Margin = new Padding(0);
            this.panelRight.Dock = DockStyle.Fill;
            this.panelRight.BackColor = Color.White;
            this.panelRight.TabIndex = 2;
            this.panelRight.Name = "panelRight";
            // 
            // tableRight
            // 
            this.tableRight.ColumnCount = 2;
            this.tableRight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420F));
            this.tableRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableRight.Controls.Add(this.UcCustomer, 0, 0);
            this.tableRight.Controls.Add(this.panel1, 0, 1);
            this.tableRight.Controls.Add(this.dgvTableDetailInfo, 0, 2);
            this.tableRight.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableRight.Controls.Add(this.tableLayoutPanel3, 0, 4);
            this.tableRight.Controls.Add(this.tableLayoutPanel4, 0, 5);
            this.tableRight.Controls.Add(this.tableRightMenu, 1, 0);
            this.tableRight.SetRowSpan(this.tableRightMenu, 6);
            this.tableRight.Dock = DockStyle.Fill;
            this.tableRight.Margin = new Padding(0);
            this.tableRight.RowCount = 6;
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 176F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tableRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableRight.BackColor = Color.FromArgb(241, 239, 235);
            this.tableRight.TabIndex = 0;
            this.tableRight.Name = "tableRight";
            // 
            // UcCustomer
            // 
            this.UcCustomer.BackColor = Color.White;
            this.UcCustomer.Dock = DockStyle.Fill;
            this.UcCustomer.Margin = new Padding(0);
            this.UcCustomer.TabIndex = 0;
            this.UcCustomer.Name = "UcCustomer";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.palTableInfoTwo);
            this.panel1.Controls.Add(this.palTableInfoOne);
            this.panel1.Margin = new Padding(0);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.BackColor = Color.White;
            this.panel1.TabIndex = 1;
            this.panel1.Name = "panel1";
            // 
            // palTableInfoOne
            // 
            this.palTableInfoOne.Controls.Add(this.label1);
            this.palTableInfoOne.Controls.Add(this.label2);
            this.palTableInfoOne.Controls.Add(this.label9);
            this.palTableInfoOne.Controls.Add(this.label3);
            this.palTableInfoOne.Controls.Add(this.label4);
            this.palTableInfoOne.Controls.Add(this.label5);
            this.palTableInfoOne.Controls.Add(this.label6);
            this.palTableInfoOne.Controls.Add(this.label7);
            this.palTableInfoOne.Controls.Add(this.label12);
            this.palTableInfoOne.Margin = new Padding(0);
            this.palTableInfoOne.Dock = DockStyle.Left;
            this.palTableInfoOne.Size = new Size(110, 176);
            this.palTableInfoOne.TabIndex = 0;
            this.palTableInfoOne.Name = "palTableInfoOne";
            // 
            // palTableInfoTwo
            // 
            this.palTableInfoTwo.Controls.Add(this.lblTableName);
            this.palTableInfoTwo.Controls.Add(this.lblTableCode);
            this.palTableInfoTwo.Controls.Add(this.lblPersonNum);
            this.palTableInfoTwo.Controls.Add(this.lblTableSalesman);
            this.palTableInfoTwo.Controls.Add(this.lblTableCreatedTime);
            this.palTableInfoTwo.Controls.Add(this.lblTableTimespent);
            this.palTableInfoTwo.Controls.Add(this.lblTableQty);
            this.palTableInfoTwo.Controls.Add(this.lblTableAmt);
            this.palTableInfoTwo.Controls.Add(this.lblRemark);
            this.palTableInfoTwo.Controls.Add(this.lklSalesNo);
            this.palTableInfoTwo.Margin = new Padding(0);
            this.palTableInfoTwo.Dock = DockStyle.Fill;
            this.palTableInfoTwo.TabIndex = 1;
            this.palTableInfoTwo.Name = "palTableInfoTwo";
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 11F);
            this.label1.ForeColor = Color.Black;
            this.label1.Margin = new Padding(0);
            this.label1.Text = "桌台名称:";
            this.label1.Location = new Point(8, 2);
            this.label1.Size = new Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lblTableName
            // 
            this.lblTableName.Font = new Font("微软雅黑", 11F);
            this.lblTableName.ForeColor = Color.Black;
            this.lblTableName.Margin = new Padding(0);
            this.lblTableName.Text = "";
            this.lblTableName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableName.Location = new Point(0, 2);
            this.lblTableName.Size = new Size(300, 20);
            this.lblTableName.TabIndex = 0;
            this.lblTableName.Name = "lblTableName";
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 11F);
            this.label2.ForeColor = Color.Black;
            this.label2.Margin = new Padding(0);
            this.label2.Text = "桌台编号:";
            this.label2.Location = new Point(8, 21);
            this.label2.Size = new Size(100, 20);
            this.label2.TabIndex = 1;
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lblTableCode
            // 
            this.lblTableCode.Font = new Font("微软雅黑", 11F);
            this.lblTableCode.ForeColor = Color.Black;
            this.lblTableCode.Margin = new Padding(0);
            this.lblTableCode.Text = "";
            this.lblTableCode.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableCode.Location = new Point(0, 21);
            this.lblTableCode.Size = new Size(300, 20);
            this.lblTableCode.TabIndex = 1;
            this.lblTableCode.Name = "lblTableCode";
            // 
            // label9
            // 
            this.label9.Font = new Font("微软雅黑", 11F);
            this.label9.ForeColor = Color.Black;
            this.label9.Margin = new Padding(0);
            this.label9.Text = "就餐人数:";
            this.label9.Location = new Point(8, 40);
            this.label9.Size = new Size(100, 20);
            this.label9.TabIndex = 2;
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            this.label9.Name = "label9";
            // 
            // lblPersonNum
            // 
            this.lblPersonNum.Font = new Font("微软雅黑", 11F);
            this.lblPersonNum.ForeColor = Color.Black;
            this.lblPersonNum.Margin = new Padding(0);
            this.lblPersonNum.Text = "";
            this.lblPersonNum.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPersonNum.Location = new Point(0, 40);
            this.lblPersonNum.Size = new Size(300, 20);
            this.lblPersonNum.TabIndex = 2;
            this.lblPersonNum.Name = "lblPersonNum";
            // 
            // label3
            // 
            this.label3.Font = new Font("微软雅黑", 11F);
            this.label3.ForeColor = Color.Black;
            this.label3.Margin = new Padding(0);
            this.label3.Text = "开台人员:";
            this.label3.Location = new Point(8, 59);
            this.label3.Size = new Size(100, 20);
            this.label3.TabIndex = 3;
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lblTableSalesman
            // 
            this.lblTableSalesman.Font = new Font("微软雅黑", 11F);
            this.lblTableSalesman.ForeColor = Color.Black;
            this.lblTableSalesman.Margin = new Padding(0);
            this.lblTableSalesman.Text = "";
            this.lblTableSalesman.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableSalesman.Location = new Point(0, 59);
            this.lblTableSalesman.Size = new Size(300, 20);
            this.lblTableSalesman.TabIndex = 3;
            this.lblTableSalesman.Name = "lblTableSalesman";
            // 
            // label4
            // 
            this.label4.Font = new Font("微软雅黑", 11F);
            this.label4.ForeColor = Color.Black;
            this.label4.Margin = new Padding(0);
            this.label4.Text = "开台时间:";
            this.label4.Location = new Point(8, 78);
            this.label4.Size = new Size(100, 20);
            this.label4.TabIndex = 4;
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // lblTableCreatedTime
            // 
            this.lblTableCreatedTime.Font = new Font("微软雅黑", 11F);
            this.lblTableCreatedTime.ForeColor = Color.Black;
            this.lblTableCreatedTime.Margin = new Padding(0);
            this.lblTableCreatedTime.Text = "";
            this.lblTableCreatedTime.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableCreatedTime.Location = new Point(0, 78);
            this.lblTableCreatedTime.Size = new Size(300, 20);
            this.lblTableCreatedTime.TabIndex = 4;
            this.lblTableCreatedTime.Name = "lblTableCreatedTime";
            // 
            // label5
            // 
            this.label5.Font = new Font("微软雅黑", 11F);
            this.label5.ForeColor = Color.Black;
            this.label5.Margin = new Padding(0);
            this.label5.Text = "已用时长:";
            this.label5.Location = new Point(8, 97);
            this.label5.Size = new Size(100, 20);
            this.label5.TabIndex = 5;
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // lblTableTimespent
            // 
            this.lblTableTimespent.Font = new Font("微软雅黑", 11F);
            this.lblTableTimespent.ForeColor = Color.Black;
            this.lblTableTimespent.Margin = new Padding(0);
            this.lblTableTimespent.Text = "";
            this.lblTableTimespent.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableTimespent.Location = new Point(0, 97);
            this.lblTableTimespent.Size = new Size(300, 20);
            this.lblTableTimespent.TabIndex = 5;
            this.lblTableTimespent.Name = "lblTableTimespent";
            // 
            // label6
            // 
            this.label6.Font = new Font("微软雅黑", 11F);
            this.label6.ForeColor = Color.Black;
            this.label6.Margin = new Padding(0);
            this.label6.Text = "商品数量:";
            this.label6.Location = new Point(8, 116);
            this.label6.Size = new Size(100, 20);
            this.label6.TabIndex = 6;
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // lblTableQty
            // 
            this.lblTableQty.Font = new Font("微软雅黑", 11F);
            this.lblTableQty.ForeColor = Color.Black;
            this.lblTableQty.Margin = new Padding(0);
            this.lblTableQty.Text = "";
            this.lblTableQty.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableQty.Location = new Point(0, 116);
            this.lblTableQty.Size = new Size(300, 20);
            this.lblTableQty.TabIndex = 6;
            this.lblTableQty.Name = "lblTableQty";
            // 
            // label7
            // 
            this.label7.Font = new Font("微软雅黑", 11F);
            this.label7.ForeColor = Color.Black;
            this.label7.Margin = new Padding(0);
            this.label7.Text = "消费金额:";
            this.label7.Location = new Point(8, 135);
            this.label7.Size = new Size(100, 20);
            this.label7.TabIndex = 7;
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // lblTableAmt
            // 
            this.lblTableAmt.Font = new Font("微软雅黑", 11F);
            this.lblTableAmt.ForeColor = Color.Black;
            this.lblTableAmt.Margin = new Padding(0);
            this.lblTableAmt.Text = "";
            this.lblTableAmt.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTableAmt.Location = new Point(0, 135);
            this.lblTableAmt.Size = new Size(300, 20);
            this.lblTableAmt.TabIndex = 7;
            this.lblTableAmt.Name = "lblTableAmt";
            // 
            // label12
            // 
            this.label12.Font = new Font("微软雅黑", 11F);
            this.label12.ForeColor = Color.Black;
            this.label12.Margin = new Padding(0);
            this.label12.Text = "备注:";
            this.label12.Location = new Point(8, 154);
            this.label12.Size = new Size(100, 20);
            this.label12.TabIndex = 8;
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            this.label12.Name = "label12";
            // 
            // lblRemark
            // 
            this.lblRemark.Font = new Font("微软雅黑", 11F);
            this.lblRemark.ForeColor = Color.Black;
            this.lblRemark.Margin = new Padding(0);
            this.lblRemark.Text = "";
            this.lblRemark.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRemark.Location = new Point(0, 154);
            this.lblRemark.Size = new Size(300, 20);
            this.lblRemark.TabIndex = 8;
            this.lblRemark.Name = "lblRemark";
            // 
            // lklSalesNo
            // 
            this.lklSalesNo.AutoSize = true;
            this.lklSalesNo.Font = new Font("微软雅黑", 11F);
            this.lklSalesNo.Location = new Point(160, 21);
            this.lklSalesNo.TabIndex = 20;
            this.lklSalesNo.TabStop = true;
            this.lklSalesNo.Visible = false;
            this.lklSalesNo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklSalesNo_LinkClicked);
            this.lklSalesNo.Name = "lklSalesNo";
            // 
            // dgvTableDetailInfo
            // 
            this.dgvTableDetailInfo.AllowUserToAddRows = false;
            this.dgvTableDetailInfo.AllowUserToDeleteRows = false;
            this.dgvTableDetailInfo.AllowUserToResizeRows = false;
            this.dgvTableDetailInfo.BackgroundColor = Color.White;
            this.dgvTableDetailInfo.BorderStyle = BorderStyle.None;
            this.dgvTableDetailInfo.ColumnHeadersHeight = 36;
            this.dgvTableDetailInfo.Columns.AddRange(new DataGridViewColumn[] { this.LineNo, this.itemName, this.itemQty, this.itemPrice, this.define4, this.salespersonName, this.id });
            this.dgvTableDetailInfo.Dock = DockStyle.Fill;
            this.dgvTableDetailInfo.Margin = new Padding(0);
            this.dgvTableDetailInfo.MultiSelect = false;
            this.dgvTableDetailInfo.ReadOnly = true;
            this.dgvTableDetailInfo.RowHeadersVisible = false;
            this.dgvTableDetailInfo.RowTemplate.Height = 36;
            this.dgvTableDetailInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTableDetailInfo.TabIndex = 2;
            this.dgvTableDetailInfo.CellClick += new DataGridViewCellEventHandler(this.dgvTableDetailInfo_CellClick);
            this.dgvTableDetailInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvTableDetailInfo_CellDoubleClick);
            this.dgvTableDetailInfo.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvTableDetailInfo_CellFormatting);
            this.dgvTableDetailInfo.DataError += new DataGridViewDataErrorEventHandler(this.dgvTableDetailInfo_DataError);
            this.dgvTableDetailInfo.Name = "dgvTableDetailInfo";
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 50;
            // 
            // itemName
            // 
            this.itemName.DataPropertyName = "ItemName";
            this.itemName.HeaderText = "商品名称";
            this.itemName.ReadOnly = true;
            this.itemName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // itemQty
            // 
            this.itemQty.DataPropertyName = "SalesQty";
            this.itemQty.HeaderText = "数量";
            this.itemQty.ReadOnly = true;
            this.itemQty.Width = 60;
            // 
            // itemPrice
            // 
            this.itemPrice.DataPropertyName = "SalesPrice";
            this.itemPrice.HeaderText = "单价";
            this.itemPrice.ReadOnly = true;
            this.itemPrice.Width = 70;
            // 
            // define4
            // 
            this.define4.DataPropertyName = "Define4";
            this.define4.HeaderText = "套餐单号";
            this.define4.ReadOnly = true;
            this.define4.Width = 80;
            this.define4.Name = "define4";
            // 
            // salespersonName
            // 
            this.salespersonName.DataPropertyName = "SalespersonName";
            this.salespersonName.HeaderText = "导购员";
            this.salespersonName.ReadOnly = true;
            this.salespersonName.Width = 80;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.BtnChange, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.BtnChangePrice, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.BtnDeleteShopItem, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.BtnClear, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.BackColor = Color.White;
            this.tableLayoutPanel2.TabIndex = 3;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // BtnChange
            // 
            this.BtnChange.Dock = DockStyle.Fill;
            this.BtnChange.BackColor = Color.White;
            this.BtnChange.BtnBackColor = Color.White;
            this.BtnChange.BtnFont = new Font("微软雅黑", 14F);
            this.BtnChange.BtnForeColor = Color.White;
            this.BtnChange.BtnText = "改数量";
            this.BtnChange.ConerRadius = 5;
            this.BtnChange.Cursor = Cursors.Hand;
            this.BtnChange.EnabledMouseEffect = false;
            this.BtnChange.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnChange.IsRadius = true;
            this.BtnChange.IsShowRect = true;
            this.BtnChange.IsShowTips = false;
            this.BtnChange.Margin = new Padding(2);
            this.BtnChange.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnChange.RectWidth = 1;
            this.BtnChange.Size = new Size(100, 50);
            this.BtnChange.TabIndex = 0;
            this.BtnChange.TabStop = false;
            this.BtnChange.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnChange.TipsText = "";
            this.BtnChange.BtnClick += new EventHandler(this.BtnChange_BtnClick);
            this.BtnChange.Name = "BtnChange";
            // 
            // BtnChangePrice
            // 
            this.BtnChangePrice.Dock = DockStyle.Fill;
            this.BtnChangePrice.BackColor = Color.White;
            this.BtnChangePrice.BtnBackColor = Color.White;
            this.BtnChangePrice.BtnFont = new Font("微软雅黑", 14F);
            this.BtnChangePrice.BtnForeColor = Color.White;
            this.BtnChangePrice.BtnText = "改价";
            this.BtnChangePrice.ConerRadius = 5;
            this.BtnChangePrice.Cursor = Cursors.Hand;
            this.BtnChangePrice.EnabledMouseEffect = false;
            this.BtnChangePrice.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnChangePrice.IsRadius = true;
            this.BtnChangePrice.IsShowRect = true;
            this.BtnChangePrice.IsShowTips = false;
            this.BtnChangePrice.Margin = new Padding(2);
            this.BtnChangePrice.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnChangePrice.RectWidth = 1;
            this.BtnChangePrice.Size = new Size(100, 50);
            this.BtnChangePrice.TabIndex = 1;
            this.BtnChangePrice.TabStop = false;
            this.BtnChangePrice.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnChangePrice.TipsText = "";
            this.BtnChangePrice.BtnClick += new EventHandler(this.BtnChangePrice_BtnClick);
            this.BtnChangePrice.Name = "BtnChangePrice";
            // 
            // BtnDeleteShopItem
            // 
            this.BtnDeleteShopItem.Dock = DockStyle.Fill;
            this.BtnDeleteShopItem.BackColor = Color.White;
            this.BtnDeleteShopItem.BtnBackColor = Color.White;
            this.BtnDeleteShopItem.BtnFont = new Font("微软雅黑", 14F);
            this.BtnDeleteShopItem.BtnForeColor = Color.White;
            this.BtnDeleteShopItem.BtnText = "删除";
            this.BtnDeleteShopItem.ConerRadius = 5;
            this.BtnDeleteShopItem.Cursor = Cursors.Hand;
            this.BtnDeleteShopItem.EnabledMouseEffect = false;
            this.BtnDeleteShopItem.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnDeleteShopItem.IsRadius = true;
            this.BtnDeleteShopItem.IsShowRect = true;
            this.BtnDeleteShopItem.IsShowTips = false;
            this.BtnDeleteShopItem.Margin = new Padding(2);
            this.BtnDeleteShopItem.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnDeleteShopItem.RectWidth = 1;
            this.BtnDeleteShopItem.Size = new Size(100, 50);
            this.BtnDeleteShopItem.TabIndex = 2;
            this.BtnDeleteShopItem.TabStop = false;
            this.BtnDeleteShopItem.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnDeleteShopItem.TipsText = "";
            this.BtnDeleteShopItem.BtnClick += new EventHandler(this.BtnDeleteShopItem_BtnClick);
            this.BtnDeleteShopItem.Name = "BtnDeleteShopItem";
            // 
            // BtnClear
            // 
            this.BtnClear.Dock = DockStyle.Fill;
            this.BtnClear.BackColor = Color.White;
            this.BtnClear.BtnBackColor = Color.White;
            this.BtnClear.BtnFont = new Font("微软雅黑", 14F);
            this.BtnClear.BtnForeColor = Color.White;
            this.BtnClear.BtnText = "清空";
            this.BtnClear.ConerRadius = 5;
            this.BtnClear.Cursor = Cursors.Hand;
            this.BtnClear.EnabledMouseEffect = false;
            this.BtnClear.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnClear.IsRadius = true;
            this.BtnClear.IsShowRect = true;
            this.BtnClear.IsShowTips = false;
            this.BtnClear.Margin = new Padding(2);
            this.BtnClear.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnClear.RectWidth = 1;
            this.BtnClear.Size = new Size(100, 50);
            this.BtnClear.TabIndex = 3;
            this.BtnClear.TabStop = false;
            this.BtnClear.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnClear.TipsText = "";
            this.BtnClear.BtnClick += new EventHandler(this.BtnClear_BtnClick);
            this.BtnClear.Name = "BtnClear";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.Controls.Add(this.btnStartClock, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEndClock, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnResetClock, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnZengsong, 3, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.BackColor = Color.White;
            this.tableLayoutPanel3.TabIndex = 4;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnStartClock
            // 
            this.btnStartClock.Dock = DockStyle.Fill;
            this.btnStartClock.BackColor = Color.White;
            this.btnStartClock.BtnBackColor = Color.White;
            this.btnStartClock.BtnFont = new Font("微软雅黑", 14F);
            this.btnStartClock.BtnForeColor = Color.White;
            this.btnStartClock.BtnText = "起钟";
            this.btnStartClock.ConerRadius = 5;
            this.btnStartClock.Cursor = Cursors.Hand;
            this.btnStartClock.EnabledMouseEffect = false;
            this.btnStartClock.FillColor = Color.FromArgb(237, 113, 59);
            this.btnStartClock.IsRadius = true;
            this.btnStartClock.IsShowRect = true;
            this.btnStartClock.IsShowTips = false;
            this.btnStartClock.Margin = new Padding(2);
            this.btnStartClock.RectColor = Color.FromArgb(237, 113, 59);
            this.btnStartClock.RectWidth = 1;
            this.btnStartClock.Size = new Size(100, 50);
            this.btnStartClock.TabIndex = 0;
            this.btnStartClock.TabStop = false;
            this.btnStartClock.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnStartClock.TipsText = "";
            this.btnStartClock.BtnClick += new EventHandler(this.btnStartClock_BtnClick);
            this.btnStartClock.Name = "btnStartClock";
            // 
            // btnEndClock
            // 
            this.btnEndClock.Dock = DockStyle.Fill;
            this.btnEndClock.BackColor = Color.White;
            this.btnEndClock.BtnBackColor = Color.White;
            this.btnEndClock.BtnFont = new Font("微软雅黑", 14F);
            this.btnEndClock.BtnForeColor = Color.White;
            this.btnEndClock.BtnText = "停钟";
            this.btnEndClock.ConerRadius = 5;
            this.btnEndClock.Cursor = Cursors.Hand;
            this.btnEndClock.EnabledMouseEffect = false;
            this.btnEndClock.FillColor = Color.FromArgb(237, 113, 59);
            this.btnEndClock.IsRadius = true;
            this.btnEndClock.IsShowRect = true;
            this.btnEndClock.IsShowTips = false;
            this.btnEndClock.Margin = new Padding(2);
            this.btnEndClock.RectColor = Color.FromArgb(237, 113, 59);
            this.btnEndClock.RectWidth = 1;
            this.btnEndClock.Size = new Size(100, 50);
            this.btnEndClock.TabIndex = 1;
            this.btnEndClock.TabStop = false;
            this.btnEndClock.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnEndClock.TipsText = "";
            this.btnEndClock.BtnClick += new EventHandler(this.btnEndClock_BtnClick);
            this.btnEndClock.Name = "btnEndClock";
            // 
            // btnResetClock
            // 
            this.btnResetClock.Dock = DockStyle.Fill;
            this.btnResetClock.BackColor = Color.White;
            this.btnResetClock.BtnBackColor = Color.White;
            this.btnResetClock.BtnFont = new Font("微软雅黑", 14F);
            this.btnResetClock.BtnForeColor = Color.White;
            this.btnResetClock.BtnText = "重新计时";
            this.btnResetClock.ConerRadius = 5;
            this.btnResetClock.Cursor = Cursors.Hand;
            this.btnResetClock.EnabledMouseEffect = false;
            this.btnResetClock.FillColor = Color.FromArgb(237, 113, 59);
            this.btnResetClock.IsRadius = true;
            this.btnResetClock.IsShowRect = true;
            this.btnResetClock.IsShowTips = false;
            this.btnResetClock.Margin = new Padding(2);
            this.btnResetClock.RectColor = Color.FromArgb(237, 113, 59);
            this.btnResetClock.RectWidth = 1;
            this.btnResetClock.Size = new Size(100, 50);
            this.btnResetClock.TabIndex = 2;
            this.btnResetClock.TabStop = false;
            this.btnResetClock.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnResetClock.TipsText = "";
            this.btnResetClock.BtnClick += new EventHandler(this.btnResetClock_BtnClick);
            this.btnResetClock.Name = "btnResetClock";
            // 
            // btnZengsong
            // 
            this.btnZengsong.Dock = DockStyle.Fill;
            this.btnZengsong.BackColor = Color.White;
            this.btnZengsong.BtnBackColor = Color.White;
            this.btnZengsong.BtnFont = new Font("微软雅黑", 14F);
            this.btnZengsong.BtnForeColor = Color.White;
            this.btnZengsong.BtnText = "赠送";
            this.btnZengsong.ConerRadius = 5;
            this.btnZengsong.Cursor = Cursors.Hand;
            this.btnZengsong.EnabledMouseEffect = false;
            this.btnZengsong.FillColor = Color.FromArgb(237, 113, 59);
            this.btnZengsong.IsRadius = true;
            this.btnZengsong.IsShowRect = true;
            this.btnZengsong.IsShowTips = false;
            this.btnZengsong.Margin = new Padding(2);
            this.btnZengsong.RectColor = Color.FromArgb(237, 113, 59);
            this.btnZengsong.RectWidth = 1;
            this.btnZengsong.Size = new Size(100, 50);
            this.btnZengsong.TabIndex = 3;
            this.btnZengsong.TabStop = false;
            this.btnZengsong.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnZengsong.TipsText = "";
            this.btnZengsong.BtnClick += new EventHandler(this.btnZengsong_BtnClick);
            this.btnZengsong.Name = "btnZengsong";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.BtnPay, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.BackColor = Color.White;
            this.tableLayoutPanel4.TabIndex = 5;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // BtnPay
            // 
            this.BtnPay.Dock = DockStyle.Fill;
            this.BtnPay.BackColor = Color.White;
            this.BtnPay.BtnBackColor = Color.White;
            this.BtnPay.BtnFont = new Font("微软雅黑", 20F);
            this.BtnPay.BtnForeColor = Color.White;
            this.BtnPay.BtnText = "收款    0.00";
            this.BtnPay.ConerRadius = 5;
            this.BtnPay.Cursor = Cursors.Hand;
            this.BtnPay.EnabledMouseEffect = false;
            this.BtnPay.FillColor = Color.FromArgb(224, 108, 67);
            this.BtnPay.IsRadius = true;
            this.BtnPay.IsShowRect = true;
            this.BtnPay.IsShowTips = false;
            this.BtnPay.Margin = new Padding(2);
            this.BtnPay.RectColor = Color.FromArgb(224, 108, 67);
            this.BtnPay.RectWidth = 1;
            this.BtnPay.Size = new Size(100, 50);
            this.BtnPay.TabIndex = 0;
            this.BtnPay.TabStop = false;
            this.BtnPay.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnPay.TipsText = "";
            this.BtnPay.BtnClick += new EventHandler(this.BtnPayClick);
            this.BtnPay.Name = "BtnPay";
            // 
            // tableRightMenu
            // 
            this.tableRightMenu.ColumnCount = 1;
            this.tableRightMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableRightMenu.Controls.Add(this.tableFirstArea, 0, 0);
            this.tableRightMenu.Controls.Add(this.panelBottom, 0, 3);
            this.tableRightMenu.Dock = DockStyle.Fill;
            this.tableRightMenu.Margin = new Padding(0);
            this.tableRightMenu.RowCount = 4;
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            this.tableRightMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 116F));
            this.tableRightMenu.BackColor = Color.FromArgb(248, 241, 230);
            this.tableRightMenu.TabIndex = 6;
            this.tableRightMenu.Name = "tableRightMenu";
            // 
            // tableFirstArea
            // 
            this.tableFirstArea.ColumnCount = 4;
            this.tableFirstArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableFirstArea.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tableFirstArea.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableFirstArea.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableFirstArea.Controls.Add(this.lblAreaTooltip, 1, 0);
            this.tableFirstArea.Controls.Add(this.BtnFirstAreaLeft, 2, 0);
            this.tableFirstArea.Controls.Add(this.BtnFirstAreaRight, 3, 0);
            this.tableFirstArea.Dock = DockStyle.Fill;
            this.tableFirstArea.Margin = new Padding(0);
            this.tableFirstArea.RowCount = 1;
            this.tableFirstArea.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableFirstArea.TabIndex = 0;
            this.tableFirstArea.Name = "tableFirstArea";
            // 
            // lblAreaTooltip
            // 
            this.lblAreaTooltip.Dock = DockStyle.Fill;
            this.lblAreaTooltip.Font = new Font("微软雅黑", 11F);
            this.lblAreaTooltip.ForeColor = Color.Black;
            this.lblAreaTooltip.Margin = new Padding(0);
            this.lblAreaTooltip.Text = "";
            this.lblAreaTooltip.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAreaTooltip.TabIndex = 0;
            this.lblAreaTooltip.Visible = false;
            this.lblAreaTooltip.Name = "lblAreaTooltip";
            // 
            // BtnFirstAreaLeft
            // 
            this.BtnFirstAreaLeft.BackColor = Color.White;
            this.BtnFirstAreaLeft.BtnBackColor = Color.White;
            this.BtnFirstAreaLeft.BtnFont = new Font("微软雅黑", 12F);
            this.BtnFirstAreaLeft.BtnForeColor = Color.White;
            this.BtnFirstAreaLeft.BtnText = "";
            this.BtnFirstAreaLeft.ConerRadius = 5;
            this.BtnFirstAreaLeft.Cursor = Cursors.Hand;
            this.BtnFirstAreaLeft.Dock = DockStyle.Fill;
            this.BtnFirstAreaLeft.EnabledMouseEffect = false;
            this.BtnFirstAreaLeft.FillColor = Color.White;
            this.BtnFirstAreaLeft.Image = ResourceMain.left;
            this.BtnFirstAreaLeft.IsRadius = false;
            this.BtnFirstAreaLeft.IsShowRect = false;
            this.BtnFirstAreaLeft.IsShowTips = false;
            this.BtnFirstAreaLeft.Margin = new Padding(2);
            this.BtnFirstAreaLeft.RectColor = Color.White;
            this.BtnFirstAreaLeft.RectWidth = 1;
            this.BtnFirstAreaLeft.TabIndex = 1;
            this.BtnFirstAreaLeft.TabStop = false;
            this.BtnFirstAreaLeft.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnFirstAreaLeft.TipsText = "";
            this.BtnFirstAreaLeft.BtnClick += new EventHandler(this.BtnFirstAreaLeftClick);
            this.BtnFirstAreaLeft.Name = "BtnFirstAreaLeft";
            // 
            // BtnFirstAreaRight
            // 
            this.BtnFirstAreaRight.BackColor = Color.White;
            this.BtnFirstAreaRight.BtnBackColor = Color.White;
            this.BtnFirstAreaRight.BtnFont = new Font("微软雅黑", 12F);
            this.BtnFirstAreaRight.BtnForeColor = Color.White;
            this.BtnFirstAreaRight.BtnText = "";
            this.BtnFirstAreaRight.ConerRadius = 5;
            this.BtnFirstAreaRight.Cursor = Cursors.Hand;
            this.BtnFirstAreaRight.Dock = DockStyle.Fill;
            this.BtnFirstAreaRight.EnabledMouseEffect = false;
            this.BtnFirstAreaRight.FillColor = Color.White;
            this.BtnFirstAreaRight.Image = ResourceMain.right;
            this.BtnFirstAreaRight.IsRadius = false;
            this.BtnFirstAreaRight.IsShowRect = false;
            this.BtnFirstAreaRight.IsShowTips = false;
            this.BtnFirstAreaRight.Margin = new Padding(2);
            this.BtnFirstAreaRight.RectColor = Color.White;
            this.BtnFirstAreaRight.RectWidth = 1;
            this.BtnFirstAreaRight.TabIndex = 2;
            this.BtnFirstAreaRight.TabStop = false;
            this.BtnFirstAreaRight.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnFirstAreaRight.TipsText = "";
            this.BtnFirstAreaRight.BtnClick += new EventHandler(this.BtnFirstAreaRightClick);
            this.BtnFirstAreaRight.Name = "BtnFirstAreaRight";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnKeyBoard, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearchKey, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.UCNav, 3, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.BackColor = Color.FromArgb(248, 241, 230);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Size = new Size(800, 56);
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtKeyWord);
            this.panel2.Controls.Add(this.picSKUbg);
            this.panel2.Margin = new Padding(0);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.BackColor = Color.FromArgb(58, 88, 170);
            this.panel2.Padding = new Padding(2);
            this.panel2.TabIndex = 0;
            this.panel2.Name = "panel2";
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.BorderStyle = BorderStyle.None;
            this.txtKeyWord.Dock = DockStyle.Fill;
            this.txtKeyWord.Font = new Font("微软雅黑", 18F);
            this.txtKeyWord.TabIndex = 0;
            this.txtKeyWord.KeyPress += new KeyPressEventHandler(this.txtKeyWord_KeyPress);
            this.txtKeyWord.KeyUp += new KeyEventHandler(this.txtKeyWord_KeyUp);
            this.txtKeyWord.Name = "txtKeyWord";
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackgroundImage = ResourceMain.search;
            this.picSKUbg.BackgroundImageLayout = ImageLayout.Zoom;
            this.picSKUbg.Dock = DockStyle.Right;
            this.picSKUbg.Size = new Size(40, 52);
            this.picSKUbg.TabIndex = 1;
            this.picSKUbg.TabStop = false;
            this.picSKUbg.Name = "picSKUbg";
            // 
            // btnKeyBoard
            // 
            this.btnKeyBoard.BackgroundImage = ResourceMain.MinKeyBord;
            this.btnKeyBoard.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnKeyBoard.Cursor = Cursors.Hand;
            this.btnKeyBoard.Dock = DockStyle.Fill;
            this.btnKeyBoard.Margin = new Padding(2);
            this.btnKeyBoard.TabIndex = 1;
            this.btnKeyBoard.TabStop = false;
            this.btnKeyBoard.Name = "btnKeyBoard";
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.Dock = DockStyle.Fill;
            this.btnSearchKey.BackColor = Color.White;
            this.btnSearchKey.BtnBackColor = Color.White;
            this.btnSearchKey.BtnFont = new Font("微软雅黑", 14F);
            this.btnSearchKey.BtnForeColor = Color.White;
            this.btnSearchKey.BtnText = "搜索";
            this.btnSearchKey.ConerRadius = 5;
            this.btnSearchKey.Cursor = Cursors.Hand;
            this.btnSearchKey.EnabledMouseEffect = false;
            this.btnSearchKey.FillColor = Color.FromArgb(58, 88, 170);
            this.btnSearchKey.IsRadius = true;
            this.btnSearchKey.IsShowRect = true;
            this.btnSearchKey.IsShowTips = false;
            this.btnSearchKey.Margin = new Padding(2);
            this.btnSearchKey.RectColor = Color.FromArgb(58, 88, 170);
            this.btnSearchKey.RectWidth = 1;
            this.btnSearchKey.Size = new Size(100, 50);
            this.btnSearchKey.TabIndex = 2;
            this.btnSearchKey.TabStop = false;
            this.btnSearchKey.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnSearchKey.TipsText = "";
            this.btnSearchKey.BtnClick += new EventHandler(this.BtnSearchClick);
            this.btnSearchKey.Name = "btnSearchKey";
            // 
            // UCNav
            // 
            this.UCNav.Controls.Add(this.BtnTableAdd);
            this.UCNav.Controls.Add(this.BtnAreaAdd);
            this.UCNav.Controls.Add(this.BtnRefresh);
            this.UCNav.Controls.Add(this.BtnOrderBy);
            this.UCNav.Controls.Add(this.btnTableLeft);
            this.UCNav.Controls.Add(this.btnTableRight);
            this.UCNav.Dock = DockStyle.Fill;
            this.UCNav.Margin = new Padding(0);
            this.UCNav.TabIndex = 3;
            this.UCNav.Name = "UCNav";
            // 
            // BtnTableAdd
            // 
            this.BtnTableAdd.Dock = DockStyle.Left;
            this.BtnTableAdd.BackColor = Color.White;
            this.BtnTableAdd.BtnBackColor = Color.White;
            this.BtnTableAdd.BtnFont = new Font("微软雅黑", 14F);
            this.BtnTableAdd.BtnForeColor = Color.White;
            this.BtnTableAdd.BtnText = "新增桌台";
            this.BtnTableAdd.ConerRadius = 5;
            this.BtnTableAdd.Cursor = Cursors.Hand;
            this.BtnTableAdd.EnabledMouseEffect = false;
            this.BtnTableAdd.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnTableAdd.IsRadius = true;
            this.BtnTableAdd.IsShowRect = true;
            this.BtnTableAdd.IsShowTips = false;
            this.BtnTableAdd.Margin = new Padding(2);
            this.BtnTableAdd.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnTableAdd.RectWidth = 1;
            this.BtnTableAdd.Size = new Size(100, 52);
            this.BtnTableAdd.TabIndex = 4;
            this.BtnTableAdd.TabStop = false;
            this.BtnTableAdd.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnTableAdd.TipsText = "";
            this.BtnTableAdd.BtnClick += new EventHandler(this.BtnTableAddClick);
            this.BtnTableAdd.Name = "BtnTableAdd";
            // 
            // BtnAreaAdd
            // 
            this.BtnAreaAdd.Dock = DockStyle.Left;
            this.BtnAreaAdd.BackColor = Color.White;
            this.BtnAreaAdd.BtnBackColor = Color.White;
            this.BtnAreaAdd.BtnFont = new Font("微软雅黑", 14F);
            this.BtnAreaAdd.BtnForeColor = Color.White;
            this.BtnAreaAdd.BtnText = "新增区域";
            this.BtnAreaAdd.ConerRadius = 5;
            this.BtnAreaAdd.Cursor = Cursors.Hand;
            this.BtnAreaAdd.EnabledMouseEffect = false;
            this.BtnAreaAdd.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnAreaAdd.IsRadius = true;
            this.BtnAreaAdd.IsShowRect = true;
            this.BtnAreaAdd.IsShowTips = false;
            this.BtnAreaAdd.Margin = new Padding(2);
            this.BtnAreaAdd.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnAreaAdd.RectWidth = 1;
            this.BtnAreaAdd.Size = new Size(100, 52);
            this.BtnAreaAdd.TabIndex = 5;
            this.BtnAreaAdd.TabStop = false;
            this.BtnAreaAdd.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnAreaAdd.TipsText = "";
            this.BtnAreaAdd.BtnClick += new EventHandler(this.BtnAreaAddClick);
            this.BtnAreaAdd.Name = "BtnAreaAdd";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Dock = DockStyle.Left;
            this.BtnRefresh.BackColor = Color.White;
            this.BtnRefresh.BtnBackColor = Color.White;
            this.BtnRefresh.BtnFont = new Font("微软雅黑", 14F);
            this.BtnRefresh.BtnForeColor = Color.White;
            this.BtnRefresh.BtnText = "刷新";
            this.BtnRefresh.ConerRadius = 5;
            this.BtnRefresh.Cursor = Cursors.Hand;
            this.BtnRefresh.EnabledMouseEffect = false;
            this.BtnRefresh.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnRefresh.IsRadius = true;
            this.BtnRefresh.IsShowRect = true;
            this.BtnRefresh.IsShowTips = false;
            this.BtnRefresh.Margin = new Padding(2);
            this.BtnRefresh.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnRefresh.RectWidth = 1;
            this.BtnRefresh.Size = new Size(100, 52);
            this.BtnRefresh.TabIndex = 6;
            this.BtnRefresh.TabStop = false;
            this.BtnRefresh.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnRefresh.TipsText = "";
            this.BtnRefresh.BtnClick += new EventHandler(this.BtnRefreshClick);
            this.BtnRefresh.Name = "BtnRefresh";
            // 
            // BtnOrderBy
            // 
            this.BtnOrderBy.Dock = DockStyle.Left;
            this.BtnOrderBy.BackColor = Color.White;
            this.BtnOrderBy.BtnBackColor = Color.White;
            this.BtnOrderBy.BtnFont = new Font("微软雅黑", 14F);
            this.BtnOrderBy.BtnForeColor = Color.White;
            this.BtnOrderBy.BtnText = "排序";
            this.BtnOrderBy.ConerRadius = 5;
            this.BtnOrderBy.Cursor = Cursors.Hand;
            this.BtnOrderBy.EnabledMouseEffect = false;
            this.BtnOrderBy.FillColor = Color.FromArgb(58, 88, 170);
            this.BtnOrderBy.IsRadius = true;
            this.BtnOrderBy.IsShowRect = true;
            this.BtnOrderBy.IsShowTips = false;
            this.BtnOrderBy.Margin = new Padding(2);
            this.BtnOrderBy.RectColor = Color.FromArgb(58, 88, 170);
            this.BtnOrderBy.RectWidth = 1;
            this.BtnOrderBy.Size = new Size(100, 52);
            this.BtnOrderBy.TabIndex = 7;
            this.BtnOrderBy.TabStop = false;
            this.BtnOrderBy.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnOrderBy.TipsText = "";
            this.BtnOrderBy.Visible = false;
            this.BtnOrderBy.Name = "BtnOrderBy";
            // 
            // btnTableLeft
            // 
            this.btnTableLeft.BackColor = Color.White;
            this.btnTableLeft.BtnBackColor = Color.White;
            this.btnTableLeft.BtnFont = new Font("微软雅黑", 12F);
            this.btnTableLeft.BtnForeColor = Color.White;
            this.btnTableLeft.BtnText = "";
            this.btnTableLeft.ConerRadius = 5;
            this.btnTableLeft.Cursor = Cursors.Hand;
            this.btnTableLeft.EnabledMouseEffect = false;
            this.btnTableLeft.FillColor = Color.White;
            this.btnTableLeft.Image = ResourceMain.left;
            this.btnTableLeft.IsRadius = false;
            this.btnTableLeft.IsShowRect = false;
            this.btnTableLeft.IsShowTips = false;
            this.btnTableLeft.Margin = new Padding(2);
            this.btnTableLeft.RectColor = Color.White;
            this.btnTableLeft.RectWidth = 1;
            this.btnTableLeft.TabIndex = 8;
            this.btnTableLeft.TabStop = false;
            this.btnTableLeft.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnTableLeft.TipsText = "";
            this.btnTableLeft.BtnClick += new EventHandler(this.BtnTableLeftClick);
            this.btnTableLeft.Dock = DockStyle.Right;
            this.btnTableLeft.Size = new Size(50, 52);
            this.btnTableLeft.Name = "btnTableLeft";
            // 
            // btnTableRight
            // 
            this.btnTableRight.BackColor = Color.White;
            this.btnTableRight.BtnBackColor = Color.White;
            this.btnTableRight.BtnFont = new Font("微软雅黑", 12F);
            this.btnTableRight.BtnForeColor = Color.White;
            this.btnTableRight.BtnText = "";
            this.btnTableRight.ConerRadius = 5;
            this.btnTableRight.Cursor = Cursors.Hand;
            this.btnTableRight.EnabledMouseEffect = false;
            this.btnTableRight.FillColor = Color.White;
            this.btnTableRight.Image = ResourceMain.right;
            this.btnTableRight.IsRadius = false;
            this.btnTableRight.IsShowRect = false;
            this.btnTableRight.IsShowTips = false;
            this.btnTableRight.Margin = new Padding(2);
            this.btnTableRight.RectColor = Color.White;
            this.btnTableRight.RectWidth = 1;
            this.btnTableRight.TabIndex = 9;
            this.btnTableRight.TabStop = false;
            this.btnTableRight.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnTableRight.TipsText = "";
            this.btnTableRight.BtnClick += new EventHandler(this.BtnTableRightClick);
            this.btnTableRight.Dock = DockStyle.Right;
            this.btnTableRight.Size = new Size(50, 52);
            this.btnTableRight.Name = "btnTableRight";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.palBottomButton);
            this.panelBottom.Controls.Add(this.lblZeroTable);
            this.panelBottom.Controls.Add(this.label10);
            this.panelBottom.Controls.Add(this.lblOneTable);
            this.panelBottom.Controls.Add(this.label11);
            this.panelBottom.Controls.Add(this.lblTwoTalbe);
            this.panelBottom.Controls.Add(this.label13);
            this.panelBottom.Controls.Add(this.label16);
            this.panelBottom.Controls.Add(this.label15);
            this.panelBottom.Controls.Add(this.tableLayoutPanel1);
            this.panelBottom.Margin = new Padding(0);
            this.panelBottom.Dock = DockStyle.Fill;
            this.panelBottom.BackColor = Color.FromArgb(58, 88, 170);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.Name = "panelBottom";
            // 
            // palBottomButton
            // 
            this.palBottomButton.Controls.Add(this.BtnClearTable);
            this.palBottomButton.Controls.Add(this.BtnHzTable);
            this.palBottomButton.Controls.Add(this.BtnMerger);
            this.palBottomButton.Controls.Add(this.BtnBillingP);
            this.palBottomButton.Controls.Add(this.BtnOrder);
            this.palBottomButton.Margin = new Padding(0);
            this.palBottomButton.BackColor = Color.FromArgb(58, 88, 170);
            this.palBottomButton.Dock = DockStyle.Left;
            this.palBottomButton.Size = new Size(340, 60);
            this.palBottomButton.TabIndex = 0;
            this.palBottomButton.Name = "palBottomButton";
            // 
            // BtnOrder
            // 
            this.BtnOrder.BackColor = Color.Transparent;
            this.BtnOrder.BackgroundImage = ResourceMain.xx_kaitai_w;
            this.BtnOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnOrder.Dock = DockStyle.Left;
            this.BtnOrder.FlatAppearance.BorderSize = 0;
            this.BtnOrder.FlatStyle = FlatStyle.Flat;
            this.BtnOrder.FunctionName = null;
            this.BtnOrder.Margin = new Padding(0);
            this.BtnOrder.Size = new Size(66, 56);
            this.BtnOrder.Text = "开台";
            this.BtnOrder.TabIndex = 0;
            this.BtnOrder.UseVisualStyleBackColor = false;
            this.BtnOrder.Click += new EventHandler(this.BtnOrderClick);
            this.BtnOrder.Name = "BtnOrder";
            // 
            // BtnBillingP
            // 
            this.BtnBillingP.BackColor = Color.Transparent;
            this.BtnBillingP.BackgroundImage = ResourceMain.xx_plkaitai_w;
            this.BtnBillingP.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnBillingP.Dock = DockStyle.Left;
            this.BtnBillingP.FlatAppearance.BorderSize = 0;
            this.BtnBillingP.FlatStyle = FlatStyle.Flat;
            this.BtnBillingP.FunctionName = null;
            this.BtnBillingP.Margin = new Padding(0);
            this.BtnBillingP.Size = new Size(66, 56);
            this.BtnBillingP.Text = "批量开台";
            this.BtnBillingP.TabIndex = 1;
            this.BtnBillingP.UseVisualStyleBackColor = false;
            this.BtnBillingP.Click += new EventHandler(this.BtnBillingPClick);
            this.BtnBillingP.Name = "BtnBillingP";
            // 
            // BtnMerger
            // 
            this.BtnMerger.BackColor = Color.Transparent;
            this.BtnMerger.BackgroundImage = ResourceMain.xx_bingtai_w;
            this.BtnMerger.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnMerger.Dock = DockStyle.Left;
            this.BtnMerger.FlatAppearance.BorderSize = 0;
            this.BtnMerger.FlatStyle = FlatStyle.Flat;
            this.BtnMerger.FunctionName = null;
            this.BtnMerger.Margin = new Padding(0);
            this.BtnMerger.Size = new Size(66, 56);
            this.BtnMerger.Text = "并台";
            this.BtnMerger.TabIndex = 2;
            this.BtnMerger.UseVisualStyleBackColor = false;
            this.BtnMerger.Click += new EventHandler(this.BtnMergerClick);
            this.BtnMerger.Name = "BtnMerger";
            // 
            // BtnHzTable
            // 
            this.BtnHzTable.BackColor = Color.Transparent;
            this.BtnHzTable.BackgroundImage = ResourceMain.xx_huanzhuo_w;
            this.BtnHzTable.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnHzTable.Dock = DockStyle.Left;
            this.BtnHzTable.FlatAppearance.BorderSize = 0;
            this.BtnHzTable.FlatStyle = FlatStyle.Flat;
            this.BtnHzTable.FunctionName = null;
            this.BtnHzTable.Margin = new Padding(0);
            this.BtnHzTable.Size = new Size(66, 56);
            this.BtnHzTable.Text = "换桌";
            this.BtnHzTable.TabIndex = 3;
            this.BtnHzTable.UseVisualStyleBackColor = false;
            this.BtnHzTable.Click += new EventHandler(this.BtnHzTableClick);
            this.BtnHzTable.Name = "BtnHzTable";
            // 
            // BtnClearTable
            // 
            this.BtnClearTable.BackColor = Color.Transparent;
            this.BtnClearTable.BackgroundImage = ResourceMain.xx_cleartable_w;
            this.BtnClearTable.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnClearTable.Dock = DockStyle.Left;
            this.BtnClearTable.FlatAppearance.BorderSize = 0;
            this.BtnClearTable.FlatStyle = FlatStyle.Flat;
            this.BtnClearTable.FunctionName = null;
            this.BtnClearTable.Margin = new Padding(0);
            this.BtnClearTable.Size = new Size(66, 56);
            this.BtnClearTable.Text = "清台";
            this.BtnClearTable.TabIndex = 4;
            this.BtnClearTable.UseVisualStyleBackColor = false;
            this.BtnClearTable.Click += new EventHandler(this.BtnClearTableClick);
            this.BtnClearTable.Name = "BtnClearTable";
            // 
            // label10
            // 
            this.label10.Font = new Font("微软雅黑", 11F);
            this.label10.ForeColor = Color.Black;
            this.label10.Margin = new Padding(0);
            this.label10.Text = "";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            this.label10.BackColor = ColorTranslator.FromHtml("#bbbbbb");
            this.label10.Location = new Point(360, 78);
            this.label10.Size = new Size(16, 16);
            this.label10.TabIndex = 10;
            this.label10.Name = "label10";
            // 
            // lblZeroTable
            // 
            this.lblZeroTable.Font = new Font("微软雅黑", 11F);
            this.lblZeroTable.ForeColor = Color.White;
            this.lblZeroTable.Margin = new Padding(0);
            this.lblZeroTable.Text = "空闲(0)";
            this.lblZeroTable.TextAlign = ContentAlignment.MiddleLeft;
            this.lblZeroTable.Cursor = Cursors.Hand;
            this.lblZeroTable.Location = new Point(378, 74);
            this.lblZeroTable.Size = new Size(88, 24);
            this.lblZeroTable.TabIndex = 20;
            this.lblZeroTable.Click += new EventHandler(this.lblZeroTable_Click);
            this.lblZeroTable.Name = "lblZeroTable";
            // 
            // label11
            // 
            this.label11.Font = new Font("微软雅黑", 11F);
            this.label11.ForeColor = Color.Black;
            this.label11.Margin = new Padding(0);
            this.label11.Text = "";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            this.label11.BackColor = ColorTranslator.FromHtml("#009aca");
            this.label11.Location = new Point(470, 78);
            this.label11.Size = new Size(16, 16);
            this.label11.TabIndex = 11;
            this.label11.Name = "label11";
            // 
            // lblOneTable
            // 
            this.lblOneTable.Font = new Font("微软雅黑", 11F);
            this.lblOneTable.ForeColor = Color.White;
            this.lblOneTable.Margin = new Padding(0);
            this.lblOneTable.Text = "开台(0)";
            this.lblOneTable.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOneTable.Cursor = Cursors.Hand;
            this.lblOneTable.Location = new Point(488, 74);
            this.lblOneTable.Size = new Size(88, 24);
            this.lblOneTable.TabIndex = 21;
            this.lblOneTable.Click += new EventHandler(this.lblOneTable_Click);
            this.lblOneTable.Name = "lblOneTable";
            // 
            // label13
            // 
            this.label13.Font = new Font("微软雅黑", 11F);
            this.label13.ForeColor = Color.Black;
            this.label13.Margin = new Padding(0);
            this.label13.Text = "";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            this.label13.BackColor = ColorTranslator.FromHtml("#ed713b");
            this.label13.Location = new Point(580, 78);
            this.label13.Size = new Size(16, 16);
            this.label13.TabIndex = 12;
            this.label13.Name = "label13";
            // 
            // lblTwoTalbe
            // 
            this.lblTwoTalbe.Font = new Font("微软雅黑", 11F);
            this.lblTwoTalbe.ForeColor = Color.White;
            this.lblTwoTalbe.Margin = new Padding(0);
            this.lblTwoTalbe.Text = "点单(0)";
            this.lblTwoTalbe.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTwoTalbe.Cursor = Cursors.Hand;
            this.lblTwoTalbe.Location = new Point(598, 74);
            this.lblTwoTalbe.Size = new Size(88, 24);
            this.lblTwoTalbe.TabIndex = 22;
            this.lblTwoTalbe.Click += new EventHandler(this.lblTwoTalbe_Click);
            this.lblTwoTalbe.Name = "lblTwoTalbe";
            // 
            // label15
            // 
            this.label15.Font = new Font("微软雅黑", 11F);
            this.label15.ForeColor = Color.Black;
            this.label15.Margin = new Padding(0);
            this.label15.Text = "";
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            this.label15.BackColor = ColorTranslator.FromHtml("#0A0708");
            this.label15.Location = new Point(690, 78);
            this.label15.Size = new Size(16, 16);
            this.label15.TabIndex = 13;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.Font = new Font("微软雅黑", 11F);
            this.label16.ForeColor = Color.White;
            this.label16.Margin = new Padding(0);
            this.label16.Text = "未清台(0)";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            this.label16.Cursor = Cursors.Hand;
            this.label16.Location = new Point(708, 74);
            this.label16.Size = new Size(88, 24);
            this.label16.TabIndex = 23;
            this.label16.Click += new EventHandler(this.label16_Click);
            this.label16.Name = "label16";
            // 
            // timeTable
            // 
            this.timeTable.Interval = 60000;
            this.timeTable.Tick += new EventHandler(this.timeTable_Tick);
            // 
            // FrmXxMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1280, 1024);
            this.Controls.Add(this.tableBackground);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmXxMain";
            this.Text = "生活服务";
            this.Load += new EventHandler(this.FrmXxMain_Load);
            this.KeyDown += new KeyEventHandler(this.FrmXxMainKeyDown);
            this.palBottomButton.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.UCNav.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableFirstArea.ResumeLayout(false);
            this.tableRightMenu.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.palTableInfoTwo.ResumeLayout(false);
            this.palTableInfoOne.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableRight.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tlpTime.ResumeLayout(false);
            this.tableLeft.ResumeLayout(false);
            this.tableBody.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.tableBackground.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvTableDetailInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private TableLayoutPanel tableBackground;
        private Panel panelHeader;
        private PictureBox picLogo;
        private Label lblStore;
        private Label lblVersionTile;
        private PictureBox PicNetWrok;
        private PictureBox PicNotificCenter;
        private PictureBox PicPrint;
        private PictureBox PicMsPifu;
        private PictureBox picLockScreen;
        private PictureBox picMin;
        private PictureBox picClose;
        private TableLayoutPanel tableBody;
        private TableLayoutPanel tlpTime;
        private Panel panel3;
        private Panel panel4;
        private Panel panelRight;
        private Panel panel1;
        private Panel palTableInfoOne;
        private Panel palTableInfoTwo;
        private Label label1;
        private Label label2;
        private Label label9;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label12;
        private DataGridViewTextBoxColumn LineNo;
        private DataGridViewTextBoxColumn itemName;
        private DataGridViewTextBoxColumn itemQty;
        private DataGridViewTextBoxColumn itemPrice;
        private DataGridViewTextBoxColumn define4;
        private DataGridViewTextBoxColumn salespersonName;
        private DataGridViewTextBoxColumn id;
        private TableLayoutPanel tableLayoutPanel2;
        private UCButton BtnChange;
        private UCButton BtnChangePrice;
        private UCButton BtnDeleteShopItem;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private PictureBox picSKUbg;
        private PictureBox btnKeyBoard;
        private UCButton btnSearchKey;
        private UControlBase UCNav;
        private UCButton BtnOrderBy;
        private UCImgButton btnTableLeft;
        private UCImgButton btnTableRight;
        private Panel panelBottom;
        private Panel palBottomButton;
        private Timer timeTable;
    }
}
