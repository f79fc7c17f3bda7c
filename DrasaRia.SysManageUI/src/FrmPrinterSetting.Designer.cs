using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    partial class FrmPrinterSetting
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrinterSetting));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fLayoutPanelTicket = new System.Windows.Forms.FlowLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gBoxFrontTicket = new System.Windows.Forms.GroupBox();
            this.rbTakeoutTicket = new System.Windows.Forms.RadioButton();
            this.rbTimescardTicket = new System.Windows.Forms.RadioButton();
            this.rbExchangeTicket = new System.Windows.Forms.RadioButton();
            this.rbChargeTicket = new System.Windows.Forms.RadioButton();
            this.rbHandoverTicket = new System.Windows.Forms.RadioButton();
            this.rbSaleTicket = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBinaryValue = new System.Windows.Forms.TextBox();
            this.chkOpenBinaryPrint = new System.Windows.Forms.CheckBox();
            this.chkDisplayDiscount = new System.Windows.Forms.CheckBox();
            this.chkDetailPrintLoction = new System.Windows.Forms.CheckBox();
            this.CkbPrintMergeItem = new System.Windows.Forms.CheckBox();
            this.chkOpenWBKH = new System.Windows.Forms.CheckBox();
            this.chkPrintBLXP = new System.Windows.Forms.CheckBox();
            this.txtTitleEdit = new System.Windows.Forms.TextBox();
            this.lblTitleEdit = new System.Windows.Forms.Label();
            this.btnClearBottomLogo = new System.Windows.Forms.Button();
            this.btnClearTopLogo = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.btnTicketPreview = new System.Windows.Forms.Button();
            this.btnTicketSaveSetting = new System.Windows.Forms.Button();
            this.chkBoxIsWrap = new System.Windows.Forms.CheckBox();
            this.textContent = new System.Windows.Forms.TextBox();
            this.labelContent = new System.Windows.Forms.Label();
            this.cbBoxAlignMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbBoxFontSize = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelCanvas = new System.Windows.Forms.Panel();
            this.chkNoShowAmt = new System.Windows.Forms.CheckBox();
            this.chkNoShowPrice = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkNoShowItemName = new System.Windows.Forms.CheckBox();
            this.chkSalesNoShowSZAmt = new System.Windows.Forms.CheckBox();
            this.textReturnCpys = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkLeftPrint = new System.Windows.Forms.CheckBox();
            this.chkWeightPrintType = new System.Windows.Forms.CheckBox();
            this.chkItemNameAfterPersonName = new System.Windows.Forms.CheckBox();
            this.chkDisplayTicketName = new System.Windows.Forms.CheckBox();
            this.txtRowSpace = new System.Windows.Forms.TextBox();
            this.chkFirstSelfNum = new System.Windows.Forms.CheckBox();
            this.chkPrintQtyPrice = new System.Windows.Forms.CheckBox();
            this.chkNoShowLT = new System.Windows.Forms.CheckBox();
            this.chkSalesNoPrint = new System.Windows.Forms.CheckBox();
            this.cbbPrintAmountFormat = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBoxSalesFontType = new System.Windows.Forms.ComboBox();
            this.chkBoxIsComNameLine = new System.Windows.Forms.CheckBox();
            this.btnSaveGlobalSetting = new System.Windows.Forms.Button();
            this.textFooterBlankRow = new System.Windows.Forms.TextBox();
            this.textSalesCpys = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBoxRowSpace = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.chkSupendPrint80 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkNameBeforShowItemCode = new System.Windows.Forms.CheckBox();
            this.ckbSuspendQuery = new System.Windows.Forms.CheckBox();
            this.chkZhuohao = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkSuspendPrintOut = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.chkSuspendPrint = new System.Windows.Forms.CheckBox();
            this.btnSaveSuspend = new DrasaRia.TControl.TButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.dgvKey = new DrasaRia.TControl.TDataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label68 = new System.Windows.Forms.Label();
            this.chkNewSalesPrint = new System.Windows.Forms.CheckBox();
            this.btnKeyMore = new System.Windows.Forms.Button();
            this.btnDefaultSalesPrint = new DrasaRia.TControl.TButton();
            this.btnCashRegisterTemplateSave = new DrasaRia.TControl.TButton();
            this.btnKey = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdb110 = new System.Windows.Forms.RadioButton();
            this.rdb80 = new System.Windows.Forms.RadioButton();
            this.rdb76 = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.rdb58 = new System.Windows.Forms.RadioButton();
            this.txtCashRegisterTemplate = new System.Windows.Forms.TextBox();
            this.dgvCashRegisterKey = new DrasaRia.TControl.TDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblBaseXdKitPrint = new System.Windows.Forms.Label();
            this.chkSupKitPrint = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.chkItemCookPrint = new System.Windows.Forms.CheckBox();
            this.chkBasePayKitPrint = new System.Windows.Forms.CheckBox();
            this.chkBaseXdKitPrint = new System.Windows.Forms.CheckBox();
            this.btnDefaultPrint = new DrasaRia.TControl.TButton();
            this.btnSaveCookPrint = new DrasaRia.TControl.TButton();
            this.btnCookPrintKey = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdbCook80 = new System.Windows.Forms.RadioButton();
            this.rdbCook78 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.rdbCook58 = new System.Windows.Forms.RadioButton();
            this.txtCookPrint = new System.Windows.Forms.TextBox();
            this.dgvCookPrintKey = new DrasaRia.TControl.TDataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.chkPrintCancelOrder = new System.Windows.Forms.CheckBox();
            this.txtLocalSalesCpys = new System.Windows.Forms.TextBox();
            this.chkLocalSalesCpys = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnLocalSetting = new DrasaRia.TControl.TButton();
            this.label25 = new System.Windows.Forms.Label();
            this.txtLocalPrintSName = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.SuspendPrintNum = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gBoxFrontTicket.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCashRegisterKey)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCookPrintKey)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuspendPrintNum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fLayoutPanelTicket);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(0, 51);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(257, 415);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "打印项目控制";
            // 
            // fLayoutPanelTicket
            // 
            this.fLayoutPanelTicket.AutoScroll = true;
            this.fLayoutPanelTicket.AutoSize = true;
            this.fLayoutPanelTicket.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fLayoutPanelTicket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fLayoutPanelTicket.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fLayoutPanelTicket.Location = new System.Drawing.Point(3, 45);
            this.fLayoutPanelTicket.Name = "fLayoutPanelTicket";
            this.fLayoutPanelTicket.Size = new System.Drawing.Size(251, 367);
            this.fLayoutPanelTicket.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(3, 17);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(251, 28);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = "通过点击按键，选择对应的项目是否打印";
            // 
            // gBoxFrontTicket
            // 
            this.gBoxFrontTicket.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gBoxFrontTicket.Controls.Add(this.rbTakeoutTicket);
            this.gBoxFrontTicket.Controls.Add(this.rbTimescardTicket);
            this.gBoxFrontTicket.Controls.Add(this.rbExchangeTicket);
            this.gBoxFrontTicket.Controls.Add(this.rbChargeTicket);
            this.gBoxFrontTicket.Controls.Add(this.rbHandoverTicket);
            this.gBoxFrontTicket.Controls.Add(this.rbSaleTicket);
            this.gBoxFrontTicket.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBoxFrontTicket.Location = new System.Drawing.Point(0, 0);
            this.gBoxFrontTicket.Name = "gBoxFrontTicket";
            this.gBoxFrontTicket.Size = new System.Drawing.Size(257, 51);
            this.gBoxFrontTicket.TabIndex = 0;
            this.gBoxFrontTicket.TabStop = false;
            this.gBoxFrontTicket.Text = "前台票据类型";
            // 
            // rbTakeoutTicket
            // 
            this.rbTakeoutTicket.AutoSize = true;
            this.rbTakeoutTicket.Location = new System.Drawing.Point(200, 20);
            this.rbTakeoutTicket.Name = "rbTakeoutTicket";
            this.rbTakeoutTicket.Size = new System.Drawing.Size(47, 16);
            this.rbTakeoutTicket.TabIndex = 17;
            this.rbTakeoutTicket.TabStop = true;
            this.rbTakeoutTicket.Text = "外卖";
            this.rbTakeoutTicket.UseVisualStyleBackColor = true;
            this.rbTakeoutTicket.CheckedChanged += new System.EventHandler(this.rbTakeoutTicket_CheckedChanged);
            // 
            // rbTimescardTicket
            // 
            this.rbTimescardTicket.AutoSize = true;
            this.rbTimescardTicket.Location = new System.Drawing.Point(129, 20);
            this.rbTimescardTicket.Name = "rbTimescardTicket";
            this.rbTimescardTicket.Size = new System.Drawing.Size(71, 16);
            this.rbTimescardTicket.TabIndex = 16;
            this.rbTimescardTicket.TabStop = true;
            this.rbTimescardTicket.Text = "次卡购买";
            this.rbTimescardTicket.UseVisualStyleBackColor = true;
            this.rbTimescardTicket.CheckedChanged += new System.EventHandler(this.rbTimescardTicket_CheckedChanged);
            // 
            // rbExchangeTicket
            // 
            this.rbExchangeTicket.AutoSize = true;
            this.rbExchangeTicket.Location = new System.Drawing.Point(123, 29);
            this.rbExchangeTicket.Name = "rbExchangeTicket";
            this.rbExchangeTicket.Size = new System.Drawing.Size(71, 16);
            this.rbExchangeTicket.TabIndex = 15;
            this.rbExchangeTicket.TabStop = true;
            this.rbExchangeTicket.Text = "积分兑换";
            this.rbExchangeTicket.UseVisualStyleBackColor = true;
            this.rbExchangeTicket.Visible = false;
            this.rbExchangeTicket.CheckedChanged += new System.EventHandler(this.rbExchange_CheckedChanged);
            // 
            // rbChargeTicket
            // 
            this.rbChargeTicket.AutoSize = true;
            this.rbChargeTicket.Location = new System.Drawing.Point(70, 20);
            this.rbChargeTicket.Name = "rbChargeTicket";
            this.rbChargeTicket.Size = new System.Drawing.Size(47, 16);
            this.rbChargeTicket.TabIndex = 14;
            this.rbChargeTicket.TabStop = true;
            this.rbChargeTicket.Text = "充值";
            this.rbChargeTicket.UseVisualStyleBackColor = true;
            this.rbChargeTicket.CheckedChanged += new System.EventHandler(this.rbCharge_CheckedChanged);
            // 
            // rbHandoverTicket
            // 
            this.rbHandoverTicket.AutoSize = true;
            this.rbHandoverTicket.Location = new System.Drawing.Point(64, 20);
            this.rbHandoverTicket.Name = "rbHandoverTicket";
            this.rbHandoverTicket.Size = new System.Drawing.Size(59, 16);
            this.rbHandoverTicket.TabIndex = 13;
            this.rbHandoverTicket.TabStop = true;
            this.rbHandoverTicket.Text = "交接班";
            this.rbHandoverTicket.UseVisualStyleBackColor = true;
            this.rbHandoverTicket.Visible = false;
            // 
            // rbSaleTicket
            // 
            this.rbSaleTicket.AutoSize = true;
            this.rbSaleTicket.Location = new System.Drawing.Point(11, 20);
            this.rbSaleTicket.Name = "rbSaleTicket";
            this.rbSaleTicket.Size = new System.Drawing.Size(47, 16);
            this.rbSaleTicket.TabIndex = 12;
            this.rbSaleTicket.TabStop = true;
            this.rbSaleTicket.Text = "销售";
            this.rbSaleTicket.UseVisualStyleBackColor = true;
            this.rbSaleTicket.CheckedChanged += new System.EventHandler(this.rbSaleTicket_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBinaryValue);
            this.groupBox1.Controls.Add(this.chkOpenBinaryPrint);
            this.groupBox1.Controls.Add(this.chkDisplayDiscount);
            this.groupBox1.Controls.Add(this.chkDetailPrintLoction);
            this.groupBox1.Controls.Add(this.CkbPrintMergeItem);
            this.groupBox1.Controls.Add(this.chkOpenWBKH);
            this.groupBox1.Controls.Add(this.chkPrintBLXP);
            this.groupBox1.Controls.Add(this.txtTitleEdit);
            this.groupBox1.Controls.Add(this.lblTitleEdit);
            this.groupBox1.Controls.Add(this.btnClearBottomLogo);
            this.groupBox1.Controls.Add(this.btnClearTopLogo);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.btnTestPrint);
            this.groupBox1.Controls.Add(this.btnTicketPreview);
            this.groupBox1.Controls.Add(this.btnTicketSaveSetting);
            this.groupBox1.Controls.Add(this.chkBoxIsWrap);
            this.groupBox1.Controls.Add(this.textContent);
            this.groupBox1.Controls.Add(this.labelContent);
            this.groupBox1.Controls.Add(this.cbBoxAlignMode);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbBoxFontSize);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(617, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 666);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "行参数设置";
            // 
            // txtBinaryValue
            // 
            this.txtBinaryValue.Location = new System.Drawing.Point(136, 342);
            this.txtBinaryValue.Name = "txtBinaryValue";
            this.txtBinaryValue.Size = new System.Drawing.Size(81, 21);
            this.txtBinaryValue.TabIndex = 25;
            this.txtBinaryValue.Text = "200";
            this.txtBinaryValue.Visible = false;
            // 
            // chkOpenBinaryPrint
            // 
            this.chkOpenBinaryPrint.AutoSize = true;
            this.chkOpenBinaryPrint.Location = new System.Drawing.Point(33, 345);
            this.chkOpenBinaryPrint.Name = "chkOpenBinaryPrint";
            this.chkOpenBinaryPrint.Size = new System.Drawing.Size(96, 16);
            this.chkOpenBinaryPrint.TabIndex = 24;
            this.chkOpenBinaryPrint.Text = "开启灰度打印";
            this.chkOpenBinaryPrint.UseVisualStyleBackColor = true;
            this.chkOpenBinaryPrint.CheckedChanged += new System.EventHandler(this.chkOpenBinaryPrint_CheckedChanged);
            // 
            // chkDisplayDiscount
            // 
            this.chkDisplayDiscount.AutoSize = true;
            this.chkDisplayDiscount.Location = new System.Drawing.Point(33, 323);
            this.chkDisplayDiscount.Name = "chkDisplayDiscount";
            this.chkDisplayDiscount.Size = new System.Drawing.Size(144, 16);
            this.chkDisplayDiscount.TabIndex = 23;
            this.chkDisplayDiscount.Text = "商品名前缀显示[惠]字";
            this.chkDisplayDiscount.UseVisualStyleBackColor = true;
            // 
            // chkDetailPrintLoction
            // 
            this.chkDetailPrintLoction.AutoSize = true;
            this.chkDetailPrintLoction.Location = new System.Drawing.Point(33, 216);
            this.chkDetailPrintLoction.Name = "chkDetailPrintLoction";
            this.chkDetailPrintLoction.Size = new System.Drawing.Size(132, 16);
            this.chkDetailPrintLoction.TabIndex = 22;
            this.chkDetailPrintLoction.Text = "明细打印不更改位置";
            this.chkDetailPrintLoction.UseVisualStyleBackColor = true;
            // 
            // CkbPrintMergeItem
            // 
            this.CkbPrintMergeItem.AutoSize = true;
            this.CkbPrintMergeItem.Location = new System.Drawing.Point(33, 301);
            this.CkbPrintMergeItem.Name = "CkbPrintMergeItem";
            this.CkbPrintMergeItem.Size = new System.Drawing.Size(132, 16);
            this.CkbPrintMergeItem.TabIndex = 21;
            this.CkbPrintMergeItem.Text = "销售行相同商品合并";
            this.CkbPrintMergeItem.UseVisualStyleBackColor = true;
            // 
            // chkOpenWBKH
            // 
            this.chkOpenWBKH.AutoSize = true;
            this.chkOpenWBKH.Location = new System.Drawing.Point(33, 280);
            this.chkOpenWBKH.Name = "chkOpenWBKH";
            this.chkOpenWBKH.Size = new System.Drawing.Size(96, 16);
            this.chkOpenWBKH.TabIndex = 20;
            this.chkOpenWBKH.Text = "开启尾部空行";
            this.chkOpenWBKH.UseVisualStyleBackColor = true;
            this.chkOpenWBKH.Visible = false;
            // 
            // chkPrintBLXP
            // 
            this.chkPrintBLXP.AutoSize = true;
            this.chkPrintBLXP.Location = new System.Drawing.Point(33, 238);
            this.chkPrintBLXP.Name = "chkPrintBLXP";
            this.chkPrintBLXP.Size = new System.Drawing.Size(60, 16);
            this.chkPrintBLXP.TabIndex = 19;
            this.chkPrintBLXP.Text = "80小票";
            this.chkPrintBLXP.UseVisualStyleBackColor = true;
            // 
            // txtTitleEdit
            // 
            this.txtTitleEdit.Location = new System.Drawing.Point(66, 17);
            this.txtTitleEdit.Name = "txtTitleEdit";
            this.txtTitleEdit.Size = new System.Drawing.Size(150, 21);
            this.txtTitleEdit.TabIndex = 18;
            this.txtTitleEdit.Visible = false;
            this.txtTitleEdit.TextChanged += new System.EventHandler(this.txtTitleEdit_TextChanged);
            // 
            // lblTitleEdit
            // 
            this.lblTitleEdit.AutoSize = true;
            this.lblTitleEdit.Location = new System.Drawing.Point(7, 20);
            this.lblTitleEdit.Name = "lblTitleEdit";
            this.lblTitleEdit.Size = new System.Drawing.Size(53, 12);
            this.lblTitleEdit.TabIndex = 17;
            this.lblTitleEdit.Text = "编辑标题";
            this.lblTitleEdit.Visible = false;
            // 
            // btnClearBottomLogo
            // 
            this.btnClearBottomLogo.Location = new System.Drawing.Point(33, 627);
            this.btnClearBottomLogo.Name = "btnClearBottomLogo";
            this.btnClearBottomLogo.Size = new System.Drawing.Size(123, 30);
            this.btnClearBottomLogo.TabIndex = 16;
            this.btnClearBottomLogo.Text = "清除页尾LOGO";
            this.btnClearBottomLogo.UseVisualStyleBackColor = true;
            this.btnClearBottomLogo.Click += new System.EventHandler(this.btnClearBottomLogo_Click);
            // 
            // btnClearTopLogo
            // 
            this.btnClearTopLogo.Location = new System.Drawing.Point(33, 596);
            this.btnClearTopLogo.Name = "btnClearTopLogo";
            this.btnClearTopLogo.Size = new System.Drawing.Size(123, 30);
            this.btnClearTopLogo.TabIndex = 15;
            this.btnClearTopLogo.Text = "清除页头LOGO";
            this.btnClearTopLogo.UseVisualStyleBackColor = true;
            this.btnClearTopLogo.Click += new System.EventHandler(this.btnClearTopLogo_Click);
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.textBox2.Location = new System.Drawing.Point(9, 466);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(244, 128);
            this.textBox2.TabIndex = 14;
            this.textBox2.Text = "为求打印清晰，上传LOGO图片尺寸请尽量控制在以下范围内：\r\n58mm（毫米）打印纸推荐图片宽度为400像素，\r\n高度为300像素；\r\n" +
    "80mm（毫米）打印纸推荐图片宽度为600像素，\r\n高度为450像素。\r\n\r\n";
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.Location = new System.Drawing.Point(31, 400);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(125, 30);
            this.btnTestPrint.TabIndex = 13;
            this.btnTestPrint.Text = "打印测试页";
            this.btnTestPrint.UseVisualStyleBackColor = true;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // btnTicketPreview
            // 
            this.btnTicketPreview.Location = new System.Drawing.Point(31, 366);
            this.btnTicketPreview.Name = "btnTicketPreview";
            this.btnTicketPreview.Size = new System.Drawing.Size(125, 30);
            this.btnTicketPreview.TabIndex = 12;
            this.btnTicketPreview.Text = "预    览";
            this.btnTicketPreview.UseVisualStyleBackColor = true;
            this.btnTicketPreview.Visible = false;
            this.btnTicketPreview.Click += new System.EventHandler(this.btnTicketPreview_Click);
            // 
            // btnTicketSaveSetting
            // 
            this.btnTicketSaveSetting.Location = new System.Drawing.Point(31, 433);
            this.btnTicketSaveSetting.Name = "btnTicketSaveSetting";
            this.btnTicketSaveSetting.Size = new System.Drawing.Size(125, 30);
            this.btnTicketSaveSetting.TabIndex = 10;
            this.btnTicketSaveSetting.Text = "保存小票设置";
            this.btnTicketSaveSetting.UseVisualStyleBackColor = true;
            this.btnTicketSaveSetting.Click += new System.EventHandler(this.btnTicketSaveSetting_Click);
            // 
            // chkBoxIsWrap
            // 
            this.chkBoxIsWrap.AutoSize = true;
            this.chkBoxIsWrap.Location = new System.Drawing.Point(33, 258);
            this.chkBoxIsWrap.Name = "chkBoxIsWrap";
            this.chkBoxIsWrap.Size = new System.Drawing.Size(96, 16);
            this.chkBoxIsWrap.TabIndex = 8;
            this.chkBoxIsWrap.Text = "过长自动换行";
            this.chkBoxIsWrap.UseVisualStyleBackColor = true;
            this.chkBoxIsWrap.Visible = false;
            this.chkBoxIsWrap.CheckStateChanged += new System.EventHandler(this.checkBoxWrap_CheckStateChanged);
            // 
            // textContent
            // 
            this.textContent.Location = new System.Drawing.Point(9, 113);
            this.textContent.Multiline = true;
            this.textContent.Name = "textContent";
            this.textContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textContent.Size = new System.Drawing.Size(195, 98);
            this.textContent.TabIndex = 7;
            this.textContent.Visible = false;
            this.textContent.TextChanged += new System.EventHandler(this.textContent_TextChanged);
            this.textContent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textContent_KeyUp);
            // 
            // labelContent
            // 
            this.labelContent.AutoSize = true;
            this.labelContent.Location = new System.Drawing.Point(7, 96);
            this.labelContent.Name = "labelContent";
            this.labelContent.Size = new System.Drawing.Size(29, 12);
            this.labelContent.TabIndex = 6;
            this.labelContent.Text = "内容";
            this.labelContent.Visible = false;
            // 
            // cbBoxAlignMode
            // 
            this.cbBoxAlignMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxAlignMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBoxAlignMode.Font = new System.Drawing.Font("宋体", 10F);
            this.cbBoxAlignMode.FormattingEnabled = true;
            this.cbBoxAlignMode.Location = new System.Drawing.Point(66, 72);
            this.cbBoxAlignMode.Name = "cbBoxAlignMode";
            this.cbBoxAlignMode.Size = new System.Drawing.Size(150, 21);
            this.cbBoxAlignMode.TabIndex = 3;
            this.cbBoxAlignMode.SelectionChangeCommitted += new System.EventHandler(this.cbBoxAlignMode_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "对齐方式";
            // 
            // cbBoxFontSize
            // 
            this.cbBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBoxFontSize.Font = new System.Drawing.Font("宋体", 10F);
            this.cbBoxFontSize.FormattingEnabled = true;
            this.cbBoxFontSize.Items.AddRange(new object[] {
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.cbBoxFontSize.Location = new System.Drawing.Point(66, 44);
            this.cbBoxFontSize.Name = "cbBoxFontSize";
            this.cbBoxFontSize.Size = new System.Drawing.Size(150, 21);
            this.cbBoxFontSize.TabIndex = 1;
            this.cbBoxFontSize.SelectionChangeCommitted += new System.EventHandler(this.cbBoxFontSize_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "字体大小";
            // 
            // panelCanvas
            // 
            this.panelCanvas.AutoScroll = true;
            this.panelCanvas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCanvas.BackColor = System.Drawing.Color.LightGray;
            this.panelCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCanvas.Location = new System.Drawing.Point(266, 3);
            this.panelCanvas.Name = "panelCanvas";
            this.panelCanvas.Padding = new System.Windows.Forms.Padding(10);
            this.panelCanvas.Size = new System.Drawing.Size(345, 666);
            this.panelCanvas.TabIndex = 1;
            // 
            // chkNoShowAmt
            // 
            this.chkNoShowAmt.AutoSize = true;
            this.chkNoShowAmt.Font = new System.Drawing.Font("宋体", 9F);
            this.chkNoShowAmt.Location = new System.Drawing.Point(59, 180);
            this.chkNoShowAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNoShowAmt.Name = "chkNoShowAmt";
            this.chkNoShowAmt.Size = new System.Drawing.Size(84, 16);
            this.chkNoShowAmt.TabIndex = 36;
            this.chkNoShowAmt.Text = "不显示金额";
            this.chkNoShowAmt.UseVisualStyleBackColor = true;
            this.chkNoShowAmt.Visible = false;
            this.chkNoShowAmt.CheckedChanged += new System.EventHandler(this.chkNoShowAmt_CheckedChanged);
            // 
            // chkNoShowPrice
            // 
            this.chkNoShowPrice.AutoSize = true;
            this.chkNoShowPrice.Font = new System.Drawing.Font("宋体", 9F);
            this.chkNoShowPrice.Location = new System.Drawing.Point(6, 183);
            this.chkNoShowPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNoShowPrice.Name = "chkNoShowPrice";
            this.chkNoShowPrice.Size = new System.Drawing.Size(84, 16);
            this.chkNoShowPrice.TabIndex = 35;
            this.chkNoShowPrice.Text = "不显示单价";
            this.chkNoShowPrice.UseVisualStyleBackColor = true;
            this.chkNoShowPrice.Visible = false;
            this.chkNoShowPrice.CheckedChanged += new System.EventHandler(this.chkNoShowPrice_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.chkNoShowItemName);
            this.groupBox3.Controls.Add(this.chkSalesNoShowSZAmt);
            this.groupBox3.Controls.Add(this.textReturnCpys);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.chkNoShowAmt);
            this.groupBox3.Controls.Add(this.chkLeftPrint);
            this.groupBox3.Controls.Add(this.chkNoShowPrice);
            this.groupBox3.Controls.Add(this.chkWeightPrintType);
            this.groupBox3.Controls.Add(this.chkItemNameAfterPersonName);
            this.groupBox3.Controls.Add(this.chkDisplayTicketName);
            this.groupBox3.Controls.Add(this.txtRowSpace);
            this.groupBox3.Controls.Add(this.chkFirstSelfNum);
            this.groupBox3.Controls.Add(this.chkPrintQtyPrice);
            this.groupBox3.Controls.Add(this.chkNoShowLT);
            this.groupBox3.Controls.Add(this.chkSalesNoPrint);
            this.groupBox3.Controls.Add(this.cbbPrintAmountFormat);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cbBoxSalesFontType);
            this.groupBox3.Controls.Add(this.chkBoxIsComNameLine);
            this.groupBox3.Controls.Add(this.btnSaveGlobalSetting);
            this.groupBox3.Controls.Add(this.textFooterBlankRow);
            this.groupBox3.Controls.Add(this.textSalesCpys);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cbBoxRowSpace);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(0, 466);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(257, 200);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "全局设置";
            // 
            // chkNoShowItemName
            // 
            this.chkNoShowItemName.AutoSize = true;
            this.chkNoShowItemName.Location = new System.Drawing.Point(143, 151);
            this.chkNoShowItemName.Name = "chkNoShowItemName";
            this.chkNoShowItemName.Size = new System.Drawing.Size(84, 16);
            this.chkNoShowItemName.TabIndex = 44;
            this.chkNoShowItemName.Text = "不显示品名";
            this.chkNoShowItemName.UseVisualStyleBackColor = true;
            // 
            // chkSalesNoShowSZAmt
            // 
            this.chkSalesNoShowSZAmt.AutoSize = true;
            this.chkSalesNoShowSZAmt.Font = new System.Drawing.Font("宋体", 9F);
            this.chkSalesNoShowSZAmt.Location = new System.Drawing.Point(11, 155);
            this.chkSalesNoShowSZAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesNoShowSZAmt.Name = "chkSalesNoShowSZAmt";
            this.chkSalesNoShowSZAmt.Size = new System.Drawing.Size(120, 16);
            this.chkSalesNoShowSZAmt.TabIndex = 43;
            this.chkSalesNoShowSZAmt.Text = "不显示赊账总金额";
            this.chkSalesNoShowSZAmt.UseVisualStyleBackColor = true;
            // 
            // textReturnCpys
            // 
            this.textReturnCpys.Location = new System.Drawing.Point(203, 58);
            this.textReturnCpys.Name = "textReturnCpys";
            this.textReturnCpys.Size = new System.Drawing.Size(50, 21);
            this.textReturnCpys.TabIndex = 42;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(141, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 41;
            this.label12.Text = "退货单份数";
            // 
            // chkLeftPrint
            // 
            this.chkLeftPrint.AutoSize = true;
            this.chkLeftPrint.Location = new System.Drawing.Point(143, 83);
            this.chkLeftPrint.Name = "chkLeftPrint";
            this.chkLeftPrint.Size = new System.Drawing.Size(108, 16);
            this.chkLeftPrint.TabIndex = 19;
            this.chkLeftPrint.Text = "商品明细左对齐";
            this.chkLeftPrint.UseVisualStyleBackColor = true;
            // 
            // chkWeightPrintType
            // 
            this.chkWeightPrintType.AutoSize = true;
            this.chkWeightPrintType.Font = new System.Drawing.Font("宋体", 9F);
            this.chkWeightPrintType.Location = new System.Drawing.Point(11, 103);
            this.chkWeightPrintType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkWeightPrintType.Name = "chkWeightPrintType";
            this.chkWeightPrintType.Size = new System.Drawing.Size(126, 16);
            this.chkWeightPrintType.TabIndex = 40;
            this.chkWeightPrintType.Text = "称重数量单价打印-";
            this.chkWeightPrintType.UseVisualStyleBackColor = true;
            // 
            // chkItemNameAfterPersonName
            // 
            this.chkItemNameAfterPersonName.AutoSize = true;
            this.chkItemNameAfterPersonName.Font = new System.Drawing.Font("宋体", 9F);
            this.chkItemNameAfterPersonName.Location = new System.Drawing.Point(11, 86);
            this.chkItemNameAfterPersonName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkItemNameAfterPersonName.Name = "chkItemNameAfterPersonName";
            this.chkItemNameAfterPersonName.Size = new System.Drawing.Size(132, 16);
            this.chkItemNameAfterPersonName.TabIndex = 39;
            this.chkItemNameAfterPersonName.Text = "商品后面打印导购员";
            this.chkItemNameAfterPersonName.UseVisualStyleBackColor = true;
            // 
            // chkDisplayTicketName
            // 
            this.chkDisplayTicketName.AutoSize = true;
            this.chkDisplayTicketName.Font = new System.Drawing.Font("宋体", 9F);
            this.chkDisplayTicketName.Location = new System.Drawing.Point(143, 117);
            this.chkDisplayTicketName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDisplayTicketName.Name = "chkDisplayTicketName";
            this.chkDisplayTicketName.Size = new System.Drawing.Size(108, 16);
            this.chkDisplayTicketName.TabIndex = 38;
            this.chkDisplayTicketName.Text = "不显示票据名称";
            this.chkDisplayTicketName.UseVisualStyleBackColor = true;
            // 
            // txtRowSpace
            // 
            this.txtRowSpace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRowSpace.Font = new System.Drawing.Font("宋体", 11F);
            this.txtRowSpace.Location = new System.Drawing.Point(79, 40);
            this.txtRowSpace.MaxLength = 2;
            this.txtRowSpace.Name = "txtRowSpace";
            this.txtRowSpace.Size = new System.Drawing.Size(30, 17);
            this.txtRowSpace.TabIndex = 37;
            // 
            // chkFirstSelfNum
            // 
            this.chkFirstSelfNum.AutoSize = true;
            this.chkFirstSelfNum.Font = new System.Drawing.Font("宋体", 9F);
            this.chkFirstSelfNum.Location = new System.Drawing.Point(143, 100);
            this.chkFirstSelfNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFirstSelfNum.Name = "chkFirstSelfNum";
            this.chkFirstSelfNum.Size = new System.Drawing.Size(96, 16);
            this.chkFirstSelfNum.TabIndex = 35;
            this.chkFirstSelfNum.Text = "优先打印货号";
            this.chkFirstSelfNum.UseVisualStyleBackColor = true;
            this.chkFirstSelfNum.Click += new System.EventHandler(this.chkFirstSelfNum_Click);
            // 
            // chkPrintQtyPrice
            // 
            this.chkPrintQtyPrice.AutoSize = true;
            this.chkPrintQtyPrice.Font = new System.Drawing.Font("宋体", 9F);
            this.chkPrintQtyPrice.Location = new System.Drawing.Point(11, 172);
            this.chkPrintQtyPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintQtyPrice.Name = "chkPrintQtyPrice";
            this.chkPrintQtyPrice.Size = new System.Drawing.Size(126, 16);
            this.chkPrintQtyPrice.TabIndex = 34;
            this.chkPrintQtyPrice.Text = "驱动打印数量|单价";
            this.chkPrintQtyPrice.UseVisualStyleBackColor = true;
            this.chkPrintQtyPrice.CheckedChanged += new System.EventHandler(this.chkPrintQtyPrice_Click);
            // 
            // chkNoShowLT
            // 
            this.chkNoShowLT.AutoSize = true;
            this.chkNoShowLT.Font = new System.Drawing.Font("宋体", 9F);
            this.chkNoShowLT.Location = new System.Drawing.Point(11, 138);
            this.chkNoShowLT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNoShowLT.Name = "chkNoShowLT";
            this.chkNoShowLT.Size = new System.Drawing.Size(108, 16);
            this.chkNoShowLT.TabIndex = 34;
            this.chkNoShowLT.Text = "不显示零头处理";
            this.chkNoShowLT.UseVisualStyleBackColor = true;
            this.chkNoShowLT.Click += new System.EventHandler(this.chkNoShowLT_Click);
            // 
            // chkSalesNoPrint
            // 
            this.chkSalesNoPrint.AutoSize = true;
            this.chkSalesNoPrint.Font = new System.Drawing.Font("宋体", 9F);
            this.chkSalesNoPrint.Location = new System.Drawing.Point(143, 134);
            this.chkSalesNoPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesNoPrint.Name = "chkSalesNoPrint";
            this.chkSalesNoPrint.Size = new System.Drawing.Size(102, 16);
            this.chkSalesNoPrint.TabIndex = 33;
            this.chkSalesNoPrint.Text = "显示4位数单号";
            this.chkSalesNoPrint.UseVisualStyleBackColor = true;
            this.chkSalesNoPrint.Click += new System.EventHandler(this.chkSalesNoPrint_Click);
            // 
            // cbbPrintAmountFormat
            // 
            this.cbbPrintAmountFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPrintAmountFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbPrintAmountFormat.Font = new System.Drawing.Font("宋体", 10F);
            this.cbbPrintAmountFormat.FormattingEnabled = true;
            this.cbbPrintAmountFormat.Location = new System.Drawing.Point(203, 10);
            this.cbbPrintAmountFormat.Name = "cbbPrintAmountFormat";
            this.cbbPrintAmountFormat.Size = new System.Drawing.Size(50, 21);
            this.cbbPrintAmountFormat.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(133, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "金额小数位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "字体";
            // 
            // cbBoxSalesFontType
            // 
            this.cbBoxSalesFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxSalesFontType.FormattingEnabled = true;
            this.cbBoxSalesFontType.Location = new System.Drawing.Point(44, 14);
            this.cbBoxSalesFontType.Name = "cbBoxSalesFontType";
            this.cbBoxSalesFontType.Size = new System.Drawing.Size(83, 20);
            this.cbBoxSalesFontType.TabIndex = 13;
            // 
            // chkBoxIsComNameLine
            // 
            this.chkBoxIsComNameLine.AutoSize = true;
            this.chkBoxIsComNameLine.Location = new System.Drawing.Point(11, 120);
            this.chkBoxIsComNameLine.Name = "chkBoxIsComNameLine";
            this.chkBoxIsComNameLine.Size = new System.Drawing.Size(108, 16);
            this.chkBoxIsComNameLine.TabIndex = 12;
            this.chkBoxIsComNameLine.Text = "商品名独占一行";
            this.chkBoxIsComNameLine.UseVisualStyleBackColor = true;
            // 
            // btnSaveGlobalSetting
            // 
            this.btnSaveGlobalSetting.Location = new System.Drawing.Point(144, 170);
            this.btnSaveGlobalSetting.Name = "btnSaveGlobalSetting";
            this.btnSaveGlobalSetting.Size = new System.Drawing.Size(108, 30);
            this.btnSaveGlobalSetting.TabIndex = 11;
            this.btnSaveGlobalSetting.Text = "保存全局设置";
            this.btnSaveGlobalSetting.UseVisualStyleBackColor = true;
            this.btnSaveGlobalSetting.Click += new System.EventHandler(this.btnSaveGlobalSetting_Click);
            // 
            // textFooterBlankRow
            // 
            this.textFooterBlankRow.Location = new System.Drawing.Point(203, 34);
            this.textFooterBlankRow.Name = "textFooterBlankRow";
            this.textFooterBlankRow.Size = new System.Drawing.Size(50, 21);
            this.textFooterBlankRow.TabIndex = 8;
            // 
            // textSalesCpys
            // 
            this.textSalesCpys.Location = new System.Drawing.Point(77, 62);
            this.textSalesCpys.Name = "textSalesCpys";
            this.textSalesCpys.Size = new System.Drawing.Size(50, 21);
            this.textSalesCpys.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(141, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "尾部空行";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "销售单份数";
            // 
            // cbBoxRowSpace
            // 
            this.cbBoxRowSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBoxRowSpace.Font = new System.Drawing.Font("宋体", 10F);
            this.cbBoxRowSpace.FormattingEnabled = true;
            this.cbBoxRowSpace.Location = new System.Drawing.Point(77, 37);
            this.cbBoxRowSpace.Name = "cbBoxRowSpace";
            this.cbBoxRowSpace.Size = new System.Drawing.Size(50, 21);
            this.cbBoxRowSpace.TabIndex = 1;
            this.cbBoxRowSpace.SelectedIndexChanged += new System.EventHandler(this.cbBoxRowSpace_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "行间距";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.92126F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.93251F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelCanvas, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(880, 672);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.gBoxFrontTicket);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 666);
            this.panel1.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1230, 704);
            this.tabControl1.TabIndex = 9;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(886, 678);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "1";
            this.tabPage1.Text = "小票设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1222, 678);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "2";
            this.tabPage2.Text = "模板设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(-2, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1228, 679);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage8.Controls.Add(this.label15);
            this.tabPage8.Controls.Add(this.SuspendPrintNum);
            this.tabPage8.Controls.Add(this.chkSupendPrint80);
            this.tabPage8.Controls.Add(this.label14);
            this.tabPage8.Controls.Add(this.chkNameBeforShowItemCode);
            this.tabPage8.Controls.Add(this.ckbSuspendQuery);
            this.tabPage8.Controls.Add(this.chkZhuohao);
            this.tabPage8.Controls.Add(this.label29);
            this.tabPage8.Controls.Add(this.label5);
            this.tabPage8.Controls.Add(this.chkSuspendPrintOut);
            this.tabPage8.Controls.Add(this.label61);
            this.tabPage8.Controls.Add(this.chkSuspendPrint);
            this.tabPage8.Controls.Add(this.btnSaveSuspend);
            this.tabPage8.Controls.Add(this.groupBox8);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1220, 653);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "挂单模板";
            // 
            // chkSupendPrint80
            // 
            this.chkSupendPrint80.AutoSize = true;
            this.chkSupendPrint80.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSupendPrint80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkSupendPrint80.Location = new System.Drawing.Point(581, 65);
            this.chkSupendPrint80.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSupendPrint80.Name = "chkSupendPrint80";
            this.chkSupendPrint80.Size = new System.Drawing.Size(75, 20);
            this.chkSupendPrint80.TabIndex = 417;
            this.chkSupendPrint80.Text = "80小票";
            this.chkSupendPrint80.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 12F);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(316, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(360, 16);
            this.label14.TabIndex = 416;
            this.label14.Text = "(备注:勾选后只剩1条挂单记录取单不加入购物车)";
            // 
            // chkNameBeforShowItemCode
            // 
            this.chkNameBeforShowItemCode.AutoSize = true;
            this.chkNameBeforShowItemCode.Font = new System.Drawing.Font("宋体", 12F);
            this.chkNameBeforShowItemCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkNameBeforShowItemCode.Location = new System.Drawing.Point(408, 65);
            this.chkNameBeforShowItemCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNameBeforShowItemCode.Name = "chkNameBeforShowItemCode";
            this.chkNameBeforShowItemCode.Size = new System.Drawing.Size(139, 20);
            this.chkNameBeforShowItemCode.TabIndex = 415;
            this.chkNameBeforShowItemCode.Text = "品名后面跟条码";
            this.chkNameBeforShowItemCode.UseVisualStyleBackColor = true;
            // 
            // ckbSuspendQuery
            // 
            this.ckbSuspendQuery.AutoSize = true;
            this.ckbSuspendQuery.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbSuspendQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.ckbSuspendQuery.Location = new System.Drawing.Point(191, 33);
            this.ckbSuspendQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbSuspendQuery.Name = "ckbSuspendQuery";
            this.ckbSuspendQuery.Size = new System.Drawing.Size(123, 20);
            this.ckbSuspendQuery.TabIndex = 414;
            this.ckbSuspendQuery.Text = "挂单支持搜索";
            this.ckbSuspendQuery.UseVisualStyleBackColor = true;
            // 
            // chkZhuohao
            // 
            this.chkZhuohao.AutoSize = true;
            this.chkZhuohao.Font = new System.Drawing.Font("宋体", 12F);
            this.chkZhuohao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkZhuohao.Location = new System.Drawing.Point(18, 33);
            this.chkZhuohao.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkZhuohao.Name = "chkZhuohao";
            this.chkZhuohao.Size = new System.Drawing.Size(155, 20);
            this.chkZhuohao.TabIndex = 412;
            this.chkZhuohao.Text = "挂单开启单号模式";
            this.chkZhuohao.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 12F);
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(696, 33);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(424, 16);
            this.label29.TabIndex = 413;
            this.label29.Text = "(挂单需输入单号，并单条件:1.相同销售模式;2.相同会员)";
            this.label29.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(497, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(272, 16);
            this.label5.TabIndex = 334;
            this.label5.Text = "(备注:勾选保存成功后取单打印小票)";
            // 
            // chkSuspendPrintOut
            // 
            this.chkSuspendPrintOut.AutoSize = true;
            this.chkSuspendPrintOut.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSuspendPrintOut.Location = new System.Drawing.Point(408, 7);
            this.chkSuspendPrintOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSuspendPrintOut.Name = "chkSuspendPrintOut";
            this.chkSuspendPrintOut.Size = new System.Drawing.Size(91, 20);
            this.chkSuspendPrintOut.TabIndex = 333;
            this.chkSuspendPrintOut.Text = "取单打印";
            this.chkSuspendPrintOut.UseVisualStyleBackColor = true;
            this.chkSuspendPrintOut.Click += new System.EventHandler(this.chkSuspendPrintOut_Click);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 12F);
            this.label61.ForeColor = System.Drawing.Color.Red;
            this.label61.Location = new System.Drawing.Point(107, 9);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(272, 16);
            this.label61.TabIndex = 332;
            this.label61.Text = "(备注:勾选保存成功后挂单打印小票)";
            // 
            // chkSuspendPrint
            // 
            this.chkSuspendPrint.AutoSize = true;
            this.chkSuspendPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSuspendPrint.Location = new System.Drawing.Point(18, 8);
            this.chkSuspendPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSuspendPrint.Name = "chkSuspendPrint";
            this.chkSuspendPrint.Size = new System.Drawing.Size(91, 20);
            this.chkSuspendPrint.TabIndex = 331;
            this.chkSuspendPrint.Text = "挂单打印";
            this.chkSuspendPrint.UseVisualStyleBackColor = true;
            this.chkSuspendPrint.Click += new System.EventHandler(this.chkSuspendPrint_Click);
            // 
            // btnSaveSuspend
            // 
            this.btnSaveSuspend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSuspend.FunctionName = null;
            this.btnSaveSuspend.Location = new System.Drawing.Point(595, 553);
            this.btnSaveSuspend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveSuspend.Name = "btnSaveSuspend";
            this.btnSaveSuspend.Size = new System.Drawing.Size(85, 35);
            this.btnSaveSuspend.TabIndex = 16;
            this.btnSaveSuspend.Text = "保存";
            this.btnSaveSuspend.UseVisualStyleBackColor = true;
            this.btnSaveSuspend.Click += new System.EventHandler(this.btnSaveSuspend_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.label60);
            this.groupBox8.Controls.Add(this.label59);
            this.groupBox8.Controls.Add(this.txtKey);
            this.groupBox8.Controls.Add(this.dgvKey);
            this.groupBox8.Location = new System.Drawing.Point(12, 92);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(668, 454);
            this.groupBox8.TabIndex = 15;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "小票模板设置";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(261, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 32);
            this.label7.TabIndex = 17;
            this.label7.Text = "小票标题可更改,\r\n请在()里编辑";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 12F);
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.Location = new System.Drawing.Point(262, 142);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(120, 48);
            this.label60.TabIndex = 16;
            this.label60.Text = "需要显示的列从\r\n右边列表双击会\r\n自动在左边展示";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(272, 221);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(87, 35);
            this.label59.TabIndex = 15;
            this.label59.Text = "<---";
            // 
            // txtKey
            // 
            this.txtKey.Enabled = false;
            this.txtKey.Location = new System.Drawing.Point(6, 20);
            this.txtKey.Multiline = true;
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(250, 419);
            this.txtKey.TabIndex = 14;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvKey.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvKey.ColumnHeadersHeight = 35;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.keyVal});
            this.dgvKey.CustomFormats = "N2";
            this.dgvKey.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKey.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvKey.Location = new System.Drawing.Point(396, 20);
            this.dgvKey.Name = "dgvKey";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.RowHeadersWidth = 40;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.dgvKey.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvKey.RowTemplate.Height = 35;
            this.dgvKey.Size = new System.Drawing.Size(255, 419);
            this.dgvKey.TabIndex = 13;
            this.dgvKey.DoubleClick += new System.EventHandler(this.dgvKey_DoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // keyVal
            // 
            this.keyVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.keyVal.DataPropertyName = "keyVal";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.keyVal.DefaultCellStyle = dataGridViewCellStyle6;
            this.keyVal.HeaderText = "列名";
            this.keyVal.Name = "keyVal";
            this.keyVal.ReadOnly = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage3.Controls.Add(this.label68);
            this.tabPage3.Controls.Add(this.chkNewSalesPrint);
            this.tabPage3.Controls.Add(this.btnKeyMore);
            this.tabPage3.Controls.Add(this.btnDefaultSalesPrint);
            this.tabPage3.Controls.Add(this.btnCashRegisterTemplateSave);
            this.tabPage3.Controls.Add(this.btnKey);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.dgvCashRegisterKey);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(883, 653);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "收银模板";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("宋体", 11F);
            this.label68.ForeColor = System.Drawing.Color.Red;
            this.label68.Location = new System.Drawing.Point(211, 17);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(196, 15);
            this.label68.TabIndex = 128;
            this.label68.Text = "(勾选,打印小票采用新模板)";
            this.label68.Visible = false;
            // 
            // chkNewSalesPrint
            // 
            this.chkNewSalesPrint.AutoSize = true;
            this.chkNewSalesPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkNewSalesPrint.Location = new System.Drawing.Point(30, 15);
            this.chkNewSalesPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNewSalesPrint.Name = "chkNewSalesPrint";
            this.chkNewSalesPrint.Size = new System.Drawing.Size(187, 20);
            this.chkNewSalesPrint.TabIndex = 127;
            this.chkNewSalesPrint.Text = "启用新的收银模板打印";
            this.chkNewSalesPrint.UseVisualStyleBackColor = true;
            this.chkNewSalesPrint.Visible = false;
            // 
            // btnKeyMore
            // 
            this.btnKeyMore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnKeyMore.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnKeyMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyMore.Font = new System.Drawing.Font("宋体", 10F);
            this.btnKeyMore.Location = new System.Drawing.Point(450, 555);
            this.btnKeyMore.Name = "btnKeyMore";
            this.btnKeyMore.Size = new System.Drawing.Size(158, 46);
            this.btnKeyMore.TabIndex = 19;
            this.btnKeyMore.Text = "查看更多参数字典";
            this.btnKeyMore.UseVisualStyleBackColor = false;
            this.btnKeyMore.Visible = false;
            this.btnKeyMore.Click += new System.EventHandler(this.btnKeyMore_Click);
            // 
            // btnDefaultSalesPrint
            // 
            this.btnDefaultSalesPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultSalesPrint.FunctionName = null;
            this.btnDefaultSalesPrint.Location = new System.Drawing.Point(635, 524);
            this.btnDefaultSalesPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDefaultSalesPrint.Name = "btnDefaultSalesPrint";
            this.btnDefaultSalesPrint.Size = new System.Drawing.Size(123, 35);
            this.btnDefaultSalesPrint.TabIndex = 18;
            this.btnDefaultSalesPrint.Text = "恢复默认模板";
            this.btnDefaultSalesPrint.UseVisualStyleBackColor = true;
            this.btnDefaultSalesPrint.Click += new System.EventHandler(this.btnDefaultSalesPrint_Click);
            // 
            // btnCashRegisterTemplateSave
            // 
            this.btnCashRegisterTemplateSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashRegisterTemplateSave.FunctionName = null;
            this.btnCashRegisterTemplateSave.Location = new System.Drawing.Point(635, 562);
            this.btnCashRegisterTemplateSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCashRegisterTemplateSave.Name = "btnCashRegisterTemplateSave";
            this.btnCashRegisterTemplateSave.Size = new System.Drawing.Size(123, 35);
            this.btnCashRegisterTemplateSave.TabIndex = 18;
            this.btnCashRegisterTemplateSave.Text = "保存";
            this.btnCashRegisterTemplateSave.UseVisualStyleBackColor = true;
            this.btnCashRegisterTemplateSave.Click += new System.EventHandler(this.btnCashRegisterTemplateSave_Click);
            // 
            // btnKey
            // 
            this.btnKey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnKey.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKey.Font = new System.Drawing.Font("宋体", 12F);
            this.btnKey.Location = new System.Drawing.Point(397, 254);
            this.btnKey.Name = "btnKey";
            this.btnKey.Size = new System.Drawing.Size(47, 115);
            this.btnKey.TabIndex = 17;
            this.btnKey.Text = "参\r\n数\r\n字\r\n典";
            this.btnKey.UseVisualStyleBackColor = false;
            this.btnKey.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdb110);
            this.groupBox4.Controls.Add(this.rdb80);
            this.groupBox4.Controls.Add(this.rdb76);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.rdb58);
            this.groupBox4.Controls.Add(this.txtCashRegisterTemplate);
            this.groupBox4.Location = new System.Drawing.Point(30, 49);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(367, 552);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "小票模板设置";
            // 
            // rdb110
            // 
            this.rdb110.AutoSize = true;
            this.rdb110.Font = new System.Drawing.Font("宋体", 10F);
            this.rdb110.Location = new System.Drawing.Point(282, 520);
            this.rdb110.Name = "rdb110";
            this.rdb110.Size = new System.Drawing.Size(60, 18);
            this.rdb110.TabIndex = 23;
            this.rdb110.Text = "110mm";
            this.rdb110.UseVisualStyleBackColor = true;
            // 
            // rdb80
            // 
            this.rdb80.AutoSize = true;
            this.rdb80.Font = new System.Drawing.Font("宋体", 10F);
            this.rdb80.Location = new System.Drawing.Point(214, 520);
            this.rdb80.Name = "rdb80";
            this.rdb80.Size = new System.Drawing.Size(53, 18);
            this.rdb80.TabIndex = 22;
            this.rdb80.Text = "80mm";
            this.rdb80.UseVisualStyleBackColor = true;
            // 
            // rdb76
            // 
            this.rdb76.AutoSize = true;
            this.rdb76.Font = new System.Drawing.Font("宋体", 10F);
            this.rdb76.Location = new System.Drawing.Point(146, 520);
            this.rdb76.Name = "rdb76";
            this.rdb76.Size = new System.Drawing.Size(53, 18);
            this.rdb76.TabIndex = 21;
            this.rdb76.Text = "76mm";
            this.rdb76.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10F);
            this.label10.Location = new System.Drawing.Point(3, 521);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "小票规格:";
            // 
            // rdb58
            // 
            this.rdb58.AutoSize = true;
            this.rdb58.Checked = true;
            this.rdb58.Font = new System.Drawing.Font("宋体", 10F);
            this.rdb58.Location = new System.Drawing.Point(78, 520);
            this.rdb58.Name = "rdb58";
            this.rdb58.Size = new System.Drawing.Size(53, 18);
            this.rdb58.TabIndex = 19;
            this.rdb58.TabStop = true;
            this.rdb58.Text = "58mm";
            this.rdb58.UseVisualStyleBackColor = true;
            // 
            // txtCashRegisterTemplate
            // 
            this.txtCashRegisterTemplate.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCashRegisterTemplate.Location = new System.Drawing.Point(6, 20);
            this.txtCashRegisterTemplate.Multiline = true;
            this.txtCashRegisterTemplate.Name = "txtCashRegisterTemplate";
            this.txtCashRegisterTemplate.Size = new System.Drawing.Size(355, 490);
            this.txtCashRegisterTemplate.TabIndex = 14;
            // 
            // dgvCashRegisterKey
            // 
            this.dgvCashRegisterKey.AllowUserToAddRows = false;
            this.dgvCashRegisterKey.AllowUserToDeleteRows = false;
            this.dgvCashRegisterKey.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            this.dgvCashRegisterKey.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCashRegisterKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvCashRegisterKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCashRegisterKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCashRegisterKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCashRegisterKey.ColumnHeadersHeight = 35;
            this.dgvCashRegisterKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCashRegisterKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgvCashRegisterKey.CustomFormats = "N2";
            this.dgvCashRegisterKey.CustomGridColumns = null;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCashRegisterKey.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCashRegisterKey.EnableHeadersVisualStyles = false;
            this.dgvCashRegisterKey.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCashRegisterKey.Location = new System.Drawing.Point(450, 49);
            this.dgvCashRegisterKey.Name = "dgvCashRegisterKey";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCashRegisterKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCashRegisterKey.RowHeadersVisible = false;
            this.dgvCashRegisterKey.RowHeadersWidth = 40;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.dgvCashRegisterKey.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvCashRegisterKey.RowTemplate.Height = 35;
            this.dgvCashRegisterKey.Size = new System.Drawing.Size(158, 505);
            this.dgvCashRegisterKey.TabIndex = 13;
            this.dgvCashRegisterKey.Visible = false;
            this.dgvCashRegisterKey.DoubleClick += new System.EventHandler(this.dgvCashRegisterKey_DoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn1.HeaderText = "id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "keyVal";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn2.HeaderText = "参数字典";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage4.Controls.Add(this.lblBaseXdKitPrint);
            this.tabPage4.Controls.Add(this.chkSupKitPrint);
            this.tabPage4.Controls.Add(this.label64);
            this.tabPage4.Controls.Add(this.chkItemCookPrint);
            this.tabPage4.Controls.Add(this.chkBasePayKitPrint);
            this.tabPage4.Controls.Add(this.chkBaseXdKitPrint);
            this.tabPage4.Controls.Add(this.btnDefaultPrint);
            this.tabPage4.Controls.Add(this.btnSaveCookPrint);
            this.tabPage4.Controls.Add(this.btnCookPrintKey);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.dgvCookPrintKey);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(883, 653);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "厨打模板";
            this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
            // 
            // lblBaseXdKitPrint
            // 
            this.lblBaseXdKitPrint.AutoSize = true;
            this.lblBaseXdKitPrint.ForeColor = System.Drawing.Color.Red;
            this.lblBaseXdKitPrint.Location = new System.Drawing.Point(776, 69);
            this.lblBaseXdKitPrint.Name = "lblBaseXdKitPrint";
            this.lblBaseXdKitPrint.Size = new System.Drawing.Size(89, 12);
            this.lblBaseXdKitPrint.TabIndex = 337;
            this.lblBaseXdKitPrint.Text = "(挂单打印厨打)";
            this.lblBaseXdKitPrint.Visible = false;
            // 
            // chkSupKitPrint
            // 
            this.chkSupKitPrint.AutoSize = true;
            this.chkSupKitPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSupKitPrint.Location = new System.Drawing.Point(654, 148);
            this.chkSupKitPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSupKitPrint.Name = "chkSupKitPrint";
            this.chkSupKitPrint.Size = new System.Drawing.Size(155, 20);
            this.chkSupKitPrint.TabIndex = 336;
            this.chkSupKitPrint.Text = "开启挂单厨打设置";
            this.chkSupKitPrint.UseVisualStyleBackColor = true;
            this.chkSupKitPrint.Visible = false;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("宋体", 11F);
            this.label64.ForeColor = System.Drawing.Color.Red;
            this.label64.Location = new System.Drawing.Point(884, 121);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(226, 15);
            this.label64.TabIndex = 335;
            this.label64.Text = "(勾选,商品资料可选择厨打信息)";
            // 
            // chkItemCookPrint
            // 
            this.chkItemCookPrint.AutoSize = true;
            this.chkItemCookPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkItemCookPrint.Location = new System.Drawing.Point(654, 121);
            this.chkItemCookPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkItemCookPrint.Name = "chkItemCookPrint";
            this.chkItemCookPrint.Size = new System.Drawing.Size(171, 20);
            this.chkItemCookPrint.TabIndex = 334;
            this.chkItemCookPrint.Text = "零售版开启厨打设置";
            this.chkItemCookPrint.UseVisualStyleBackColor = true;
            this.chkItemCookPrint.Visible = false;
            // 
            // chkBasePayKitPrint
            // 
            this.chkBasePayKitPrint.AutoSize = true;
            this.chkBasePayKitPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBasePayKitPrint.Location = new System.Drawing.Point(654, 93);
            this.chkBasePayKitPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBasePayKitPrint.Name = "chkBasePayKitPrint";
            this.chkBasePayKitPrint.Size = new System.Drawing.Size(123, 20);
            this.chkBasePayKitPrint.TabIndex = 333;
            this.chkBasePayKitPrint.Text = "结账打印厨打";
            this.chkBasePayKitPrint.UseVisualStyleBackColor = true;
            this.chkBasePayKitPrint.Visible = false;
            // 
            // chkBaseXdKitPrint
            // 
            this.chkBaseXdKitPrint.AutoSize = true;
            this.chkBaseXdKitPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseXdKitPrint.Location = new System.Drawing.Point(654, 65);
            this.chkBaseXdKitPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseXdKitPrint.Name = "chkBaseXdKitPrint";
            this.chkBaseXdKitPrint.Size = new System.Drawing.Size(123, 20);
            this.chkBaseXdKitPrint.TabIndex = 332;
            this.chkBaseXdKitPrint.Text = "下单打印厨打";
            this.chkBaseXdKitPrint.UseVisualStyleBackColor = true;
            this.chkBaseXdKitPrint.Visible = false;
            // 
            // btnDefaultPrint
            // 
            this.btnDefaultPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultPrint.FunctionName = null;
            this.btnDefaultPrint.Location = new System.Drawing.Point(710, 528);
            this.btnDefaultPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDefaultPrint.Name = "btnDefaultPrint";
            this.btnDefaultPrint.Size = new System.Drawing.Size(100, 35);
            this.btnDefaultPrint.TabIndex = 21;
            this.btnDefaultPrint.Text = "恢复默认模板";
            this.btnDefaultPrint.UseVisualStyleBackColor = true;
            this.btnDefaultPrint.Click += new System.EventHandler(this.btnDefaultPrint_Click);
            // 
            // btnSaveCookPrint
            // 
            this.btnSaveCookPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCookPrint.FunctionName = null;
            this.btnSaveCookPrint.Location = new System.Drawing.Point(710, 571);
            this.btnSaveCookPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveCookPrint.Name = "btnSaveCookPrint";
            this.btnSaveCookPrint.Size = new System.Drawing.Size(100, 35);
            this.btnSaveCookPrint.TabIndex = 21;
            this.btnSaveCookPrint.Text = "保存";
            this.btnSaveCookPrint.UseVisualStyleBackColor = true;
            this.btnSaveCookPrint.Click += new System.EventHandler(this.btnSaveCookPrint_Click);
            // 
            // btnCookPrintKey
            // 
            this.btnCookPrintKey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCookPrintKey.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCookPrintKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCookPrintKey.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCookPrintKey.Location = new System.Drawing.Point(435, 258);
            this.btnCookPrintKey.Name = "btnCookPrintKey";
            this.btnCookPrintKey.Size = new System.Drawing.Size(47, 115);
            this.btnCookPrintKey.TabIndex = 20;
            this.btnCookPrintKey.Text = "参\r\n数\r\n字\r\n典";
            this.btnCookPrintKey.UseVisualStyleBackColor = false;
            this.btnCookPrintKey.Click += new System.EventHandler(this.btnCookPrintKey_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdbCook80);
            this.groupBox5.Controls.Add(this.rdbCook78);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.rdbCook58);
            this.groupBox5.Controls.Add(this.txtCookPrint);
            this.groupBox5.Location = new System.Drawing.Point(30, 29);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(406, 577);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "厨打模板设置";
            // 
            // rdbCook80
            // 
            this.rdbCook80.AutoSize = true;
            this.rdbCook80.Font = new System.Drawing.Font("宋体", 10F);
            this.rdbCook80.Location = new System.Drawing.Point(277, 539);
            this.rdbCook80.Name = "rdbCook80";
            this.rdbCook80.Size = new System.Drawing.Size(53, 18);
            this.rdbCook80.TabIndex = 22;
            this.rdbCook80.Text = "80mm";
            this.rdbCook80.UseVisualStyleBackColor = true;
            // 
            // rdbCook78
            // 
            this.rdbCook78.AutoSize = true;
            this.rdbCook78.Font = new System.Drawing.Font("宋体", 10F);
            this.rdbCook78.Location = new System.Drawing.Point(195, 539);
            this.rdbCook78.Name = "rdbCook78";
            this.rdbCook78.Size = new System.Drawing.Size(53, 18);
            this.rdbCook78.TabIndex = 21;
            this.rdbCook78.Text = "78mm";
            this.rdbCook78.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10F);
            this.label11.Location = new System.Drawing.Point(34, 540);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "纸张规格:";
            // 
            // rdbCook58
            // 
            this.rdbCook58.AutoSize = true;
            this.rdbCook58.Checked = true;
            this.rdbCook58.Font = new System.Drawing.Font("宋体", 10F);
            this.rdbCook58.Location = new System.Drawing.Point(113, 539);
            this.rdbCook58.Name = "rdbCook58";
            this.rdbCook58.Size = new System.Drawing.Size(53, 18);
            this.rdbCook58.TabIndex = 19;
            this.rdbCook58.TabStop = true;
            this.rdbCook58.Text = "58mm";
            this.rdbCook58.UseVisualStyleBackColor = true;
            // 
            // txtCookPrint
            // 
            this.txtCookPrint.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCookPrint.Location = new System.Drawing.Point(6, 20);
            this.txtCookPrint.Multiline = true;
            this.txtCookPrint.Name = "txtCookPrint";
            this.txtCookPrint.Size = new System.Drawing.Size(396, 490);
            this.txtCookPrint.TabIndex = 14;
            // 
            // dgvCookPrintKey
            // 
            this.dgvCookPrintKey.AllowUserToAddRows = false;
            this.dgvCookPrintKey.AllowUserToDeleteRows = false;
            this.dgvCookPrintKey.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.dgvCookPrintKey.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvCookPrintKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvCookPrintKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCookPrintKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCookPrintKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvCookPrintKey.ColumnHeadersHeight = 35;
            this.dgvCookPrintKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCookPrintKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvCookPrintKey.CustomFormats = "N2";
            this.dgvCookPrintKey.CustomGridColumns = null;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCookPrintKey.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvCookPrintKey.EnableHeadersVisualStyles = false;
            this.dgvCookPrintKey.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCookPrintKey.Location = new System.Drawing.Point(488, 53);
            this.dgvCookPrintKey.Name = "dgvCookPrintKey";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCookPrintKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvCookPrintKey.RowHeadersVisible = false;
            this.dgvCookPrintKey.RowHeadersWidth = 40;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            this.dgvCookPrintKey.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvCookPrintKey.RowTemplate.Height = 35;
            this.dgvCookPrintKey.Size = new System.Drawing.Size(158, 553);
            this.dgvCookPrintKey.TabIndex = 18;
            this.dgvCookPrintKey.Visible = false;
            this.dgvCookPrintKey.DoubleClick += new System.EventHandler(this.dgvCookPrintKey_DoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn3.HeaderText = "id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "keyVal";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn4.HeaderText = "参数字典";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.chkPrintCancelOrder);
            this.tabPage5.Controls.Add(this.txtLocalSalesCpys);
            this.tabPage5.Controls.Add(this.chkLocalSalesCpys);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.btnLocalSetting);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.txtLocalPrintSName);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1222, 678);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "本地小票";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // chkPrintCancelOrder
            // 
            this.chkPrintCancelOrder.AutoSize = true;
            this.chkPrintCancelOrder.Font = new System.Drawing.Font("宋体", 10F);
            this.chkPrintCancelOrder.Location = new System.Drawing.Point(57, 79);
            this.chkPrintCancelOrder.Name = "chkPrintCancelOrder";
            this.chkPrintCancelOrder.Size = new System.Drawing.Size(180, 18);
            this.chkPrintCancelOrder.TabIndex = 42;
            this.chkPrintCancelOrder.Text = "打印购物车整单取消小票";
            this.chkPrintCancelOrder.UseVisualStyleBackColor = true;
            // 
            // txtLocalSalesCpys
            // 
            this.txtLocalSalesCpys.Location = new System.Drawing.Point(143, 42);
            this.txtLocalSalesCpys.Name = "txtLocalSalesCpys";
            this.txtLocalSalesCpys.Size = new System.Drawing.Size(60, 21);
            this.txtLocalSalesCpys.TabIndex = 41;
            this.txtLocalSalesCpys.Text = "1";
            this.txtLocalSalesCpys.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocalPrintQty_KeyPress);
            // 
            // chkLocalSalesCpys
            // 
            this.chkLocalSalesCpys.AutoSize = true;
            this.chkLocalSalesCpys.Font = new System.Drawing.Font("宋体", 10F);
            this.chkLocalSalesCpys.Location = new System.Drawing.Point(57, 43);
            this.chkLocalSalesCpys.Name = "chkLocalSalesCpys";
            this.chkLocalSalesCpys.Size = new System.Drawing.Size(82, 18);
            this.chkLocalSalesCpys.TabIndex = 40;
            this.chkLocalSalesCpys.Text = "本地份数";
            this.chkLocalSalesCpys.UseVisualStyleBackColor = true;
            this.chkLocalSalesCpys.CheckedChanged += new System.EventHandler(this.chkLocalSalesCpys_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(361, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(257, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "（如果为空则默认使用云端店铺名称进行打印）";
            // 
            // btnLocalSetting
            // 
            this.btnLocalSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalSetting.FunctionName = null;
            this.btnLocalSetting.Location = new System.Drawing.Point(533, 97);
            this.btnLocalSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLocalSetting.Name = "btnLocalSetting";
            this.btnLocalSetting.Size = new System.Drawing.Size(85, 35);
            this.btnLocalSetting.TabIndex = 20;
            this.btnLocalSetting.Text = "保存";
            this.btnLocalSetting.UseVisualStyleBackColor = true;
            this.btnLocalSetting.Click += new System.EventHandler(this.btnLocalSetting_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(8, 14);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(134, 18);
            this.label25.TabIndex = 16;
            this.label25.Text = "打印小票店铺名称：";
            // 
            // txtLocalPrintSName
            // 
            this.txtLocalPrintSName.Font = new System.Drawing.Font("宋体", 11F);
            this.txtLocalPrintSName.Location = new System.Drawing.Point(143, 11);
            this.txtLocalPrintSName.MaxLength = 30;
            this.txtLocalPrintSName.Name = "txtLocalPrintSName";
            this.txtLocalPrintSName.Size = new System.Drawing.Size(214, 24);
            this.txtLocalPrintSName.TabIndex = 17;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(886, 678);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "批发模板设置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(886, 678);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "进货模板设置";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(886, 678);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "调货模板设置";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(886, 678);
            this.tabPage10.TabIndex = 6;
            this.tabPage10.Text = "报损模板设置";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(886, 678);
            this.tabPage11.TabIndex = 7;
            this.tabPage11.Text = "订货模板设置";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // SuspendPrintNum
            // 
            this.SuspendPrintNum.Location = new System.Drawing.Point(99, 60);
            this.SuspendPrintNum.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SuspendPrintNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SuspendPrintNum.Name = "SuspendPrintNum";
            this.SuspendPrintNum.ReadOnly = true;
            this.SuspendPrintNum.Size = new System.Drawing.Size(61, 21);
            this.SuspendPrintNum.TabIndex = 420;
            this.SuspendPrintNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 421;
            this.label15.Text = "挂单打印份数";
            // 
            // FrmPrinterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1230, 704);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrinterSetting";
            this.Load += new System.EventHandler(this.FrmPrinterSetting_Load);
            this.Shown += new System.EventHandler(this.FrmPrinterSetting_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPrinterSetting_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gBoxFrontTicket.ResumeLayout(false);
            this.gBoxFrontTicket.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCashRegisterKey)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCookPrintKey)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuspendPrintNum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
