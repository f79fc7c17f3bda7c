using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.CommonTool;
using DrasaRia.TBLog;
using Newtonsoft.Json;
using DrasaRia.API;

namespace DrasaRia.SysManageUI
{
    public partial class FrmTagLabelSetting : Form
    {
        /// <summary>
        /// Designer-built layout; the three label-type group boxes share one spot, so code must
        /// toggle their visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTagLabelSetting));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fLayoutPanelTagLabel = new System.Windows.Forms.FlowLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rbAmtLabel = new System.Windows.Forms.RadioButton();
            this.rbPrePackage = new System.Windows.Forms.RadioButton();
            this.rbLabel = new System.Windows.Forms.RadioButton();
            this.rbTag = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comVsizeAmplify = new System.Windows.Forms.ComboBox();
            this.lblVsizeAmplify = new System.Windows.Forms.Label();
            this.comHsizeAmplify = new System.Windows.Forms.ComboBox();
            this.lblHsizeAmplify = new System.Windows.Forms.Label();
            this.chkIsPrintTitleName = new System.Windows.Forms.CheckBox();
            this.chkContentConfig = new System.Windows.Forms.CheckBox();
            this.chkFontBold = new System.Windows.Forms.CheckBox();
            this.txtQRCode = new System.Windows.Forms.TextBox();
            this.lblQRCode = new System.Windows.Forms.Label();
            this.txtCustomValue = new System.Windows.Forms.TextBox();
            this.lblGdShow = new System.Windows.Forms.Label();
            this.lblCustomTitle = new System.Windows.Forms.Label();
            this.txtContentValue = new System.Windows.Forms.TextBox();
            this.lblContentValue = new System.Windows.Forms.Label();
            this.textTagLabelX = new System.Windows.Forms.TextBox();
            this.tBarX = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.textTagLabelY = new System.Windows.Forms.TextBox();
            this.tBarY = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.tBarHeight = new System.Windows.Forms.TrackBar();
            this.tBarWidth = new System.Windows.Forms.TrackBar();
            this.chkBoxIsWrap = new System.Windows.Forms.CheckBox();
            this.textTagLabelHeight = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textTagLabelWidth = new System.Windows.Forms.TextBox();
              this.cbBoxAlignMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comBindPro = new System.Windows.Forms.ComboBox();
            this.cbBoxFontSize = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnTicketSaveSetting = new System.Windows.Forms.Button();
            this.pParam = new System.Windows.Forms.Panel();
            this.c = new System.Windows.Forms.GroupBox();
            this.btnTagLabelChangeName = new System.Windows.Forms.Button();
            this.gBoxYKMYJ = new System.Windows.Forms.GroupBox();
            this.chkYKMYJRotate180 = new System.Windows.Forms.CheckBox();
            this.btnImportPrint = new System.Windows.Forms.Button();
            this.comPrintZhilin = new System.Windows.Forms.ComboBox();
            this.lblPrintZhilin = new System.Windows.Forms.Label();
            this.BtnResetPrePackage = new System.Windows.Forms.Button();
            this.BtnRestLogo = new System.Windows.Forms.Button();
            this.gBoxTagSetting = new System.Windows.Forms.GroupBox();
            this.txtTagLeftBlank = new System.Windows.Forms.TextBox();
            this.txtTagTopBlank = new System.Windows.Forms.TextBox();
            this.txtTagCols = new System.Windows.Forms.TextBox();
            this.txtTagRows = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.gBoxLabelSetting = new System.Windows.Forms.GroupBox();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.lblPrinterBrand = new System.Windows.Forms.Label();
            this.lblColumnNumber = new System.Windows.Forms.Label();
            this.cmbPrinterBrand = new System.Windows.Forms.ComboBox();
            this.cmbColumnNumber = new System.Windows.Forms.ComboBox();
            this.lblOffset = new System.Windows.Forms.Label();
            this.lblColumnGap = new System.Windows.Forms.Label();
            this.txtColumnGap = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtBarBaseDot = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGap = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbDriveInstructions = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.chkIsNeedTagPrint = new System.Windows.Forms.CheckBox();
            this.cbBoxTagPrinter = new System.Windows.Forms.ComboBox();
            this.cbBoxLabelCompatibleMode = new System.Windows.Forms.CheckBox();
            this.chkBoxShowBarcodeLabel = new System.Windows.Forms.CheckBox();
            this.cbBoxBarcodeType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textCurrencyFlag = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBoxTagLabelFontType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBoxDefaultTemplate = new System.Windows.Forms.ComboBox();
            this.btnSavePageSetting = new System.Windows.Forms.Button();
            this.textPageHeight = new System.Windows.Forms.TextBox();
            this.textPageWidth = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelCanvasTagLabel = new System.Windows.Forms.Panel();
            this.CmsSelfDefine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsCbBoxMap = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsTextDefine = new System.Windows.Forms.ToolStripTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.palRuiLangBody = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabItemLabel = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnYunTemplate = new System.Windows.Forms.Button();
            this.btnDownLabel = new System.Windows.Forms.Button();
            this.btnUploadLabel = new System.Windows.Forms.Button();
            this.comSalesReport = new System.Windows.Forms.ComboBox();
            this.lblListReport = new System.Windows.Forms.Label();
            this.comPrintCell = new System.Windows.Forms.ComboBox();
            this.lblPrintCell = new System.Windows.Forms.Label();
            this.BtnAddReport = new System.Windows.Forms.Button();
            this.btnReduction = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.palLabelType = new System.Windows.Forms.Panel();
            this.rbPre = new System.Windows.Forms.RadioButton();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.BtnTabPag2 = new DrasaRia.TControl.TButton();
            this.BtnTabPag1 = new DrasaRia.TControl.TButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblPre = new System.Windows.Forms.Label();
            this.axGRDesigner1 = new Axgrdes6Lib.AxGRDesigner();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarWidth)).BeginInit();
            this.pParam.SuspendLayout();
            this.c.SuspendLayout();
            this.gBoxYKMYJ.SuspendLayout();
            this.gBoxTagSetting.SuspendLayout();
            this.gBoxLabelSetting.SuspendLayout();
            this.panel3.SuspendLayout();
            this.CmsSelfDefine.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.palRuiLangBody.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabItemLabel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.palLabelType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pParam, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 662);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(245, 656);
            this.panel1.TabIndex = 18;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.fLayoutPanelTagLabel);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(0, 62);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(245, 594);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "打印项目控制";
            // 
            // fLayoutPanelTagLabel
            // 
            this.fLayoutPanelTagLabel.AutoScroll = true;
            this.fLayoutPanelTagLabel.AutoSize = true;
            this.fLayoutPanelTagLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fLayoutPanelTagLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fLayoutPanelTagLabel.Location = new System.Drawing.Point(3, 45);
            this.fLayoutPanelTagLabel.Name = "fLayoutPanelTagLabel";
            this.fLayoutPanelTagLabel.Size = new System.Drawing.Size(239, 546);
            this.fLayoutPanelTagLabel.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Font = new System.Drawing.Font("黑体", 10F);
            this.textBox1.Location = new System.Drawing.Point(3, 17);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(239, 28);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = "通过点击按键，选择对应的项目是否打印";
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.rbAmtLabel);
            this.groupBox1.Controls.Add(this.rbPrePackage);
            this.groupBox1.Controls.Add(this.rbLabel);
            this.groupBox1.Controls.Add(this.rbTag);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(245, 62);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标签票据类型";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(86, 44);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(149, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "研科指令不支持二维码打印";
            this.label20.Visible = false;
            // 
            // rbAmtLabel
            // 
            this.rbAmtLabel.AutoSize = true;
            this.rbAmtLabel.Location = new System.Drawing.Point(9, 41);
            this.rbAmtLabel.Name = "rbAmtLabel";
            this.rbAmtLabel.Size = new System.Drawing.Size(71, 16);
            this.rbAmtLabel.TabIndex = 3;
            this.rbAmtLabel.Text = "金额标签";
            this.rbAmtLabel.UseVisualStyleBackColor = true;
            this.rbAmtLabel.CheckedChanged += new System.EventHandler(this.rbAmtLabel_CheckedChanged);
            // 
            // rbPrePackage
            // 
            this.rbPrePackage.AutoSize = true;
            this.rbPrePackage.Location = new System.Drawing.Point(156, 20);
            this.rbPrePackage.Name = "rbPrePackage";
            this.rbPrePackage.Size = new System.Drawing.Size(83, 16);
            this.rbPrePackage.TabIndex = 2;
            this.rbPrePackage.Text = "预包装标签";
            this.rbPrePackage.UseVisualStyleBackColor = true;
            this.rbPrePackage.CheckedChanged += new System.EventHandler(this.rbPrePackage_CheckedChanged);
            // 
            // rbLabel
            // 
            this.rbLabel.AutoSize = true;
            this.rbLabel.Location = new System.Drawing.Point(85, 20);
            this.rbLabel.Name = "rbLabel";
            this.rbLabel.Size = new System.Drawing.Size(71, 16);
            this.rbLabel.TabIndex = 1;
            this.rbLabel.Text = "商品标签";
            this.rbLabel.UseVisualStyleBackColor = true;
            this.rbLabel.CheckedChanged += new System.EventHandler(this.rbLabel_CheckedChanged);
            // 
            // rbTag
            // 
            this.rbTag.AutoSize = true;
            this.rbTag.Location = new System.Drawing.Point(9, 20);
            this.rbTag.Name = "rbTag";
            this.rbTag.Size = new System.Drawing.Size(71, 16);
            this.rbTag.TabIndex = 0;
            this.rbTag.Text = "货架标签";
            this.rbTag.UseVisualStyleBackColor = true;
            this.rbTag.CheckedChanged += new System.EventHandler(this.rbTag_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(434, 334);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(604, 325);
            this.panel2.TabIndex = 20;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comVsizeAmplify);
            this.groupBox4.Controls.Add(this.lblVsizeAmplify);
            this.groupBox4.Controls.Add(this.comHsizeAmplify);
            this.groupBox4.Controls.Add(this.lblHsizeAmplify);
            this.groupBox4.Controls.Add(this.chkIsPrintTitleName);
            this.groupBox4.Controls.Add(this.chkContentConfig);
            this.groupBox4.Controls.Add(this.chkFontBold);
            this.groupBox4.Controls.Add(this.txtQRCode);
            this.groupBox4.Controls.Add(this.lblQRCode);
            this.groupBox4.Controls.Add(this.txtCustomValue);
            this.groupBox4.Controls.Add(this.lblGdShow);
            this.groupBox4.Controls.Add(this.lblCustomTitle);
            this.groupBox4.Controls.Add(this.txtContentValue);
            this.groupBox4.Controls.Add(this.lblContentValue);
            this.groupBox4.Controls.Add(this.textTagLabelX);
            this.groupBox4.Controls.Add(this.tBarX);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.textTagLabelY);
            this.groupBox4.Controls.Add(this.tBarY);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tBarHeight);
            this.groupBox4.Controls.Add(this.tBarWidth);
            this.groupBox4.Controls.Add(this.chkBoxIsWrap);
            this.groupBox4.Controls.Add(this.textTagLabelHeight);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.textTagLabelWidth);
            this.groupBox4.Controls.Add(this.cbBoxAlignMode);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.comBindPro);
            this.groupBox4.Controls.Add(this.cbBoxFontSize);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.btnTicketSaveSetting);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(604, 325);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "内容参数设置（单位：像素）---先选定后操作";
            // 
            // comVsizeAmplify
            // 
            this.comVsizeAmplify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comVsizeAmplify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comVsizeAmplify.Font = new System.Drawing.Font("宋体", 10F);
            this.comVsizeAmplify.FormattingEnabled = true;
            this.comVsizeAmplify.Items.AddRange(new object[] {
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comVsizeAmplify.Location = new System.Drawing.Point(637, 72);
            this.comVsizeAmplify.Name = "comVsizeAmplify";
            this.comVsizeAmplify.Size = new System.Drawing.Size(60, 21);
            this.comVsizeAmplify.TabIndex = 37;
            this.comVsizeAmplify.Visible = false;
            this.comVsizeAmplify.SelectionChangeCommitted += new System.EventHandler(this.comVsizeAmplify_SelectionChangeCommitted);
            // 
            // lblVsizeAmplify
            // 
            this.lblVsizeAmplify.AutoSize = true;
            this.lblVsizeAmplify.Location = new System.Drawing.Point(578, 76);
            this.lblVsizeAmplify.Name = "lblVsizeAmplify";
            this.lblVsizeAmplify.Size = new System.Drawing.Size(53, 12);
            this.lblVsizeAmplify.TabIndex = 36;
            this.lblVsizeAmplify.Text = "垂直放大";
            this.lblVsizeAmplify.Visible = false;
            // 
            // comHsizeAmplify
            // 
            this.comHsizeAmplify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comHsizeAmplify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comHsizeAmplify.Font = new System.Drawing.Font("宋体", 10F);
            this.comHsizeAmplify.FormattingEnabled = true;
            this.comHsizeAmplify.Items.AddRange(new object[] {
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comHsizeAmplify.Location = new System.Drawing.Point(510, 72);
            this.comHsizeAmplify.Name = "comHsizeAmplify";
            this.comHsizeAmplify.Size = new System.Drawing.Size(60, 21);
            this.comHsizeAmplify.TabIndex = 35;
            this.comHsizeAmplify.Visible = false;
            this.comHsizeAmplify.SelectionChangeCommitted += new System.EventHandler(this.comHsizeAmplify_SelectionChangeCommitted);
            // 
            // lblHsizeAmplify
            // 
            this.lblHsizeAmplify.AutoSize = true;
            this.lblHsizeAmplify.Location = new System.Drawing.Point(450, 76);
            this.lblHsizeAmplify.Name = "lblHsizeAmplify";
            this.lblHsizeAmplify.Size = new System.Drawing.Size(53, 12);
            this.lblHsizeAmplify.TabIndex = 34;
            this.lblHsizeAmplify.Text = "水平放大";
            this.lblHsizeAmplify.Visible = false;
            // 
            // chkIsPrintTitleName
            // 
            this.chkIsPrintTitleName.AutoSize = true;
            this.chkIsPrintTitleName.Location = new System.Drawing.Point(191, 239);
            this.chkIsPrintTitleName.Name = "chkIsPrintTitleName";
            this.chkIsPrintTitleName.Size = new System.Drawing.Size(192, 16);
            this.chkIsPrintTitleName.TabIndex = 33;
            this.chkIsPrintTitleName.Text = "商品标签打印标题(条码不生效)";
            this.chkIsPrintTitleName.UseVisualStyleBackColor = true;
            this.chkIsPrintTitleName.Visible = false;
            this.chkIsPrintTitleName.CheckedChanged += new System.EventHandler(this.chkIsPrintTitleName_CheckedChanged);
            // 
            // chkContentConfig
            // 
            this.chkContentConfig.AutoSize = true;
            this.chkContentConfig.Location = new System.Drawing.Point(34, 266);
            this.chkContentConfig.Name = "chkContentConfig";
            this.chkContentConfig.Size = new System.Drawing.Size(96, 16);
            this.chkContentConfig.TabIndex = 30;
            this.chkContentConfig.Text = "显示固定内容";
            this.chkContentConfig.UseVisualStyleBackColor = true;
            this.chkContentConfig.Visible = false;
            // 
            // chkFontBold
            // 
            this.chkFontBold.AutoSize = true;
            this.chkFontBold.Location = new System.Drawing.Point(268, 208);
            this.chkFontBold.Name = "chkFontBold";
            this.chkFontBold.Size = new System.Drawing.Size(72, 16);
            this.chkFontBold.TabIndex = 30;
            this.chkFontBold.Text = "字体加粗";
            this.chkFontBold.UseVisualStyleBackColor = true;
            // 
            // txtQRCode
            // 
            this.txtQRCode.Location = new System.Drawing.Point(266, 291);
            this.txtQRCode.MaxLength = 100;
            this.txtQRCode.Name = "txtQRCode";
            this.txtQRCode.Size = new System.Drawing.Size(160, 21);
            this.txtQRCode.TabIndex = 29;
            this.txtQRCode.Visible = false;
            // 
            // lblQRCode
            // 
            this.lblQRCode.AutoSize = true;
            this.lblQRCode.Location = new System.Drawing.Point(193, 295);
            this.lblQRCode.Name = "lblQRCode";
            this.lblQRCode.Size = new System.Drawing.Size(65, 12);
            this.lblQRCode.TabIndex = 28;
            this.lblQRCode.Text = "二维码内容";
            this.lblQRCode.Visible = false;
            // 
            // txtCustomValue
            // 
            this.txtCustomValue.Location = new System.Drawing.Point(74, 291);
            this.txtCustomValue.MaxLength = 20;
            this.txtCustomValue.Name = "txtCustomValue";
            this.txtCustomValue.Size = new System.Drawing.Size(110, 21);
            this.txtCustomValue.TabIndex = 29;
            this.txtCustomValue.Visible = false;
            // 
            // lblGdShow
            // 
            this.lblGdShow.AutoSize = true;
            this.lblGdShow.Location = new System.Drawing.Point(20, 295);
            this.lblGdShow.Name = "lblGdShow";
            this.lblGdShow.Size = new System.Drawing.Size(53, 12);
            this.lblGdShow.TabIndex = 28;
            this.lblGdShow.Text = "固定内容";
            this.lblGdShow.Visible = false;
            // 
            // lblCustomTitle
            // 
            this.lblCustomTitle.AutoSize = true;
            this.lblCustomTitle.Location = new System.Drawing.Point(146, 267);
            this.lblCustomTitle.Name = "lblCustomTitle";
            this.lblCustomTitle.Size = new System.Drawing.Size(89, 12);
            this.lblCustomTitle.TabIndex = 28;
            this.lblCustomTitle.Text = "自定义显示属性";
            this.lblCustomTitle.Visible = false;
            // 
            // txtContentValue
            // 
            this.txtContentValue.Location = new System.Drawing.Point(74, 236);
            this.txtContentValue.MaxLength = 12;
            this.txtContentValue.Name = "txtContentValue";
            this.txtContentValue.Size = new System.Drawing.Size(108, 21);
            this.txtContentValue.TabIndex = 29;
            this.txtContentValue.Visible = false;
            // 
            // lblContentValue
            // 
            this.lblContentValue.AutoSize = true;
            this.lblContentValue.Location = new System.Drawing.Point(36, 240);
            this.lblContentValue.Name = "lblContentValue";
            this.lblContentValue.Size = new System.Drawing.Size(29, 12);
            this.lblContentValue.TabIndex = 28;
            this.lblContentValue.Text = "标题";
            this.lblContentValue.Visible = false;
            // 
            // textTagLabelX
            // 
            this.textTagLabelX.Location = new System.Drawing.Point(380, 71);
            this.textTagLabelX.Name = "textTagLabelX";
            this.textTagLabelX.Size = new System.Drawing.Size(48, 21);
            this.textTagLabelX.TabIndex = 16;
            this.textTagLabelX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTagLabelX_KeyPress);
            // 
            // tBarX
            // 
            this.tBarX.AutoSize = false;
            this.tBarX.Location = new System.Drawing.Point(71, 62);
            this.tBarX.Name = "tBarX";
            this.tBarX.Size = new System.Drawing.Size(302, 35);
            this.tBarX.TabIndex = 23;
            this.tBarX.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tBarX.ValueChanged += new System.EventHandler(this.tBarX_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "左右移";
            // 
            // textTagLabelY
            // 
            this.textTagLabelY.Location = new System.Drawing.Point(380, 29);
            this.textTagLabelY.Name = "textTagLabelY";
            this.textTagLabelY.Size = new System.Drawing.Size(48, 21);
            this.textTagLabelY.TabIndex = 18;
            this.textTagLabelY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTagLabelY_KeyPress);
            // 
            // tBarY
            // 
            this.tBarY.AutoSize = false;
            this.tBarY.Location = new System.Drawing.Point(71, 20);
            this.tBarY.Name = "tBarY";
            this.tBarY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tBarY.Size = new System.Drawing.Size(302, 35);
            this.tBarY.TabIndex = 24;
            this.tBarY.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tBarY.ValueChanged += new System.EventHandler(this.tBarY_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 24);
            this.label4.TabIndex = 17;
            this.label4.Text = "上下移\r\n(左上右下)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBarHeight
            // 
            this.tBarHeight.AutoSize = false;
            this.tBarHeight.Location = new System.Drawing.Point(71, 158);
            this.tBarHeight.Name = "tBarHeight";
            this.tBarHeight.Size = new System.Drawing.Size(302, 35);
            this.tBarHeight.TabIndex = 26;
            this.tBarHeight.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tBarHeight.ValueChanged += new System.EventHandler(this.tBarHeight_ValueChanged);
            // 
            // tBarWidth
            // 
            this.tBarWidth.AutoSize = false;
            this.tBarWidth.Location = new System.Drawing.Point(71, 110);
            this.tBarWidth.Name = "tBarWidth";
            this.tBarWidth.Size = new System.Drawing.Size(302, 35);
            this.tBarWidth.TabIndex = 25;
            this.tBarWidth.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tBarWidth.ValueChanged += new System.EventHandler(this.tBarWidth_ValueChanged);
            // 
            // chkBoxIsWrap
            // 
            this.chkBoxIsWrap.AutoSize = true;
            this.chkBoxIsWrap.Location = new System.Drawing.Point(341, 208);
            this.chkBoxIsWrap.Name = "chkBoxIsWrap";
            this.chkBoxIsWrap.Size = new System.Drawing.Size(96, 16);
            this.chkBoxIsWrap.TabIndex = 15;
            this.chkBoxIsWrap.Text = "过长自动换行";
            this.chkBoxIsWrap.UseVisualStyleBackColor = true;
            this.chkBoxIsWrap.Visible = false;
            this.chkBoxIsWrap.CheckedChanged += new System.EventHandler(this.chkBoxIsWrap_CheckedChanged);
            // 
            // textTagLabelHeight
            // 
            this.textTagLabelHeight.Location = new System.Drawing.Point(380, 166);
            this.textTagLabelHeight.Name = "textTagLabelHeight";
            this.textTagLabelHeight.Size = new System.Drawing.Size(48, 21);
            this.textTagLabelHeight.TabIndex = 22;
            this.textTagLabelHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTagLabelHeight_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "高度";
            // 
            // textTagLabelWidth
            // 
            this.textTagLabelWidth.Location = new System.Drawing.Point(380, 118);
            this.textTagLabelWidth.Name = "textTagLabelWidth";
            this.textTagLabelWidth.Size = new System.Drawing.Size(48, 21);
            this.textTagLabelWidth.TabIndex = 20;
            this.textTagLabelWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTagLabelWidth_KeyPress);
            // 
            // cbBoxAlignMode
            // 
            this.cbBoxAlignMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxAlignMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBoxAlignMode.Font = new System.Drawing.Font("宋体", 10F);
            this.cbBoxAlignMode.FormattingEnabled = true;
            this.cbBoxAlignMode.Location = new System.Drawing.Point(200, 205);
            this.cbBoxAlignMode.Name = "cbBoxAlignMode";
            this.cbBoxAlignMode.Size = new System.Drawing.Size(60, 21);
            this.cbBoxAlignMode.TabIndex = 12;
            this.cbBoxAlignMode.SelectionChangeCommitted += new System.EventHandler(this.cbBoxAlignMode_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(44, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "宽度";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(141, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "对齐方式";
            // 
            // comBindPro
            // 
            this.comBindPro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBindPro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBindPro.Font = new System.Drawing.Font("宋体", 10F);
            this.comBindPro.FormattingEnabled = true;
            this.comBindPro.Location = new System.Drawing.Point(240, 263);
            this.comBindPro.Name = "comBindPro";
            this.comBindPro.Size = new System.Drawing.Size(108, 21);
            this.comBindPro.TabIndex = 10;
            this.comBindPro.Visible = false;
            // 
            // cbBoxFontSize
            // 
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
            this.cbBoxFontSize.Location = new System.Drawing.Point(74, 205);
            this.cbBoxFontSize.Name = "cbBoxFontSize";
            this.cbBoxFontSize.Size = new System.Drawing.Size(60, 21);
            this.cbBoxFontSize.TabIndex = 10;
            this.cbBoxFontSize.SelectionChangeCommitted += new System.EventHandler(this.cbBoxFontSize_SelectionChangeCommitted);
            this.cbBoxFontSize.Validating += new System.ComponentModel.CancelEventHandler(this.cbBoxFontSize_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "字体大小";
            // 
            // btnTicketSaveSetting
            // 
            this.btnTicketSaveSetting.Location = new System.Drawing.Point(459, 25);
            this.btnTicketSaveSetting.Name = "btnTicketSaveSetting";
            this.btnTicketSaveSetting.Size = new System.Drawing.Size(107, 30);
            this.btnTicketSaveSetting.TabIndex = 13;
            this.btnTicketSaveSetting.Text = "保存小票设置";
            this.btnTicketSaveSetting.UseVisualStyleBackColor = true;
            this.btnTicketSaveSetting.Click += new System.EventHandler(this.btnTicketSaveSetting_Click);
            // 
            // pParam
            // 
            this.pParam.Controls.Add(this.c);
            this.pParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pParam.Location = new System.Drawing.Point(254, 3);
            this.pParam.Name = "pParam";
            this.tableLayoutPanel1.SetRowSpan(this.pParam, 2);
            this.pParam.Size = new System.Drawing.Size(174, 656);
            this.pParam.TabIndex = 22;
            // 
            // c
            // 
            this.c.Controls.Add(this.btnTagLabelChangeName);
            this.c.Controls.Add(this.gBoxYKMYJ);
            this.c.Controls.Add(this.btnImportPrint);
            this.c.Controls.Add(this.comPrintZhilin);
            this.c.Controls.Add(this.lblPrintZhilin);
            this.c.Controls.Add(this.BtnResetPrePackage);
            this.c.Controls.Add(this.BtnRestLogo);
            this.c.Controls.Add(this.gBoxTagSetting);
            this.c.Controls.Add(this.btnImport);
            this.c.Controls.Add(this.gBoxLabelSetting);
            this.c.Controls.Add(this.btnExport);
            this.c.Controls.Add(this.txtBarBaseDot);
            this.c.Controls.Add(this.label15);
            this.c.Controls.Add(this.txtGap);
            this.c.Controls.Add(this.label13);
            this.c.Controls.Add(this.cbDriveInstructions);
            this.c.Controls.Add(this.label12);
            this.c.Controls.Add(this.btnTestPrint);
            this.c.Controls.Add(this.chkIsNeedTagPrint);
            this.c.Controls.Add(this.cbBoxTagPrinter);
            this.c.Controls.Add(this.cbBoxLabelCompatibleMode);
            this.c.Controls.Add(this.chkBoxShowBarcodeLabel);
            this.c.Controls.Add(this.cbBoxBarcodeType);
            this.c.Controls.Add(this.label14);
            this.c.Controls.Add(this.label11);
            this.c.Controls.Add(this.textCurrencyFlag);
            this.c.Controls.Add(this.label2);
            this.c.Controls.Add(this.cbBoxTagLabelFontType);
            this.c.Controls.Add(this.label1);
            this.c.Controls.Add(this.cbBoxDefaultTemplate);
            this.c.Controls.Add(this.btnSavePageSetting);
            this.c.Controls.Add(this.textPageHeight);
            this.c.Controls.Add(this.textPageWidth);
            this.c.Controls.Add(this.label10);
            this.c.Controls.Add(this.label7);
            this.c.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c.Location = new System.Drawing.Point(0, 0);
            this.c.Margin = new System.Windows.Forms.Padding(5);
            this.c.Name = "c";
            this.c.Size = new System.Drawing.Size(174, 656);
            this.c.TabIndex = 20;
            this.c.TabStop = false;
            this.c.Text = "纸张规格设置(单位：mm)";
            // 
            // btnTagLabelChangeName
            // 
            this.btnTagLabelChangeName.Location = new System.Drawing.Point(17, 557);
            this.btnTagLabelChangeName.Name = "btnTagLabelChangeName";
            this.btnTagLabelChangeName.Size = new System.Drawing.Size(134, 30);
            this.btnTagLabelChangeName.TabIndex = 40;
            this.btnTagLabelChangeName.Text = "模板名称变更";
            this.btnTagLabelChangeName.UseVisualStyleBackColor = true;
            this.btnTagLabelChangeName.Click += new System.EventHandler(this.btnTagLabelChangeName_Click);
            // 
            // gBoxYKMYJ
            // 
            this.gBoxYKMYJ.BackColor = System.Drawing.Color.Transparent;
            this.gBoxYKMYJ.Controls.Add(this.chkYKMYJRotate180);
            this.gBoxYKMYJ.Location = new System.Drawing.Point(3, 301);
            this.gBoxYKMYJ.Name = "gBoxYKMYJ";
            this.gBoxYKMYJ.Size = new System.Drawing.Size(154, 122);
            this.gBoxYKMYJ.TabIndex = 8;
            this.gBoxYKMYJ.TabStop = false;
            this.gBoxYKMYJ.Visible = false;
            // 
            // chkYKMYJRotate180
            // 
            this.chkYKMYJRotate180.AutoSize = true;
            this.chkYKMYJRotate180.Location = new System.Drawing.Point(20, 22);
            this.chkYKMYJRotate180.Name = "chkYKMYJRotate180";
            this.chkYKMYJRotate180.Size = new System.Drawing.Size(78, 16);
            this.chkYKMYJRotate180.TabIndex = 29;
            this.chkYKMYJRotate180.Text = "旋转180度";
            this.chkYKMYJRotate180.UseVisualStyleBackColor = true;
            this.chkYKMYJRotate180.Visible = false;
            // 
            // btnImportPrint
            // 
            this.btnImportPrint.Location = new System.Drawing.Point(17, 623);
            this.btnImportPrint.Name = "btnImportPrint";
            this.btnImportPrint.Size = new System.Drawing.Size(134, 30);
            this.btnImportPrint.TabIndex = 39;
            this.btnImportPrint.Text = "导入打印机默认模板";
            this.btnImportPrint.UseVisualStyleBackColor = true;
            this.btnImportPrint.Visible = false;
            this.btnImportPrint.Click += new System.EventHandler(this.btnImportPrint_Click);
            // 
            // comPrintZhilin
            // 
            this.comPrintZhilin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPrintZhilin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comPrintZhilin.Font = new System.Drawing.Font("宋体", 10F);
            this.comPrintZhilin.FormattingEnabled = true;
            this.comPrintZhilin.Location = new System.Drawing.Point(80, 279);
            this.comPrintZhilin.Name = "comPrintZhilin";
            this.comPrintZhilin.Size = new System.Drawing.Size(68, 21);
            this.comPrintZhilin.TabIndex = 38;
            this.comPrintZhilin.SelectedIndexChanged += new System.EventHandler(this.comPrintZhilin_SelectedIndexChanged);
            // 
            // lblPrintZhilin
            // 
            this.lblPrintZhilin.AutoSize = true;
            this.lblPrintZhilin.Location = new System.Drawing.Point(13, 284);
            this.lblPrintZhilin.Name = "lblPrintZhilin";
            this.lblPrintZhilin.Size = new System.Drawing.Size(65, 12);
            this.lblPrintZhilin.TabIndex = 37;
            this.lblPrintZhilin.Text = "指令打印机";
            // 
            // BtnResetPrePackage
            // 
            this.BtnResetPrePackage.Location = new System.Drawing.Point(17, 590);
            this.BtnResetPrePackage.Name = "BtnResetPrePackage";
            this.BtnResetPrePackage.Size = new System.Drawing.Size(134, 30);
            this.BtnResetPrePackage.TabIndex = 35;
            this.BtnResetPrePackage.Text = "恢复预包装模板";
            this.BtnResetPrePackage.UseVisualStyleBackColor = true;
            this.BtnResetPrePackage.Visible = false;
            this.BtnResetPrePackage.Click += new System.EventHandler(this.BtnResetPrePackageClick);
            // 
            // BtnRestLogo
            // 
            this.BtnRestLogo.Location = new System.Drawing.Point(17, 424);
            this.BtnRestLogo.Name = "BtnRestLogo";
            this.BtnRestLogo.Size = new System.Drawing.Size(134, 30);
            this.BtnRestLogo.TabIndex = 35;
            this.BtnRestLogo.Text = "重置LOGO默认尺寸";
            this.BtnRestLogo.UseVisualStyleBackColor = true;
            this.BtnRestLogo.Click += new System.EventHandler(this.BtnRestLogo_Click);
            // 
            // gBoxTagSetting
            // 
            this.gBoxTagSetting.Controls.Add(this.txtTagLeftBlank);
            this.gBoxTagSetting.Controls.Add(this.txtTagTopBlank);
            this.gBoxTagSetting.Controls.Add(this.txtTagCols);
            this.gBoxTagSetting.Controls.Add(this.txtTagRows);
            this.gBoxTagSetting.Controls.Add(this.label19);
            this.gBoxTagSetting.Controls.Add(this.label18);
            this.gBoxTagSetting.Controls.Add(this.label17);
            this.gBoxTagSetting.Controls.Add(this.label16);
            this.gBoxTagSetting.Location = new System.Drawing.Point(3, 301);
            this.gBoxTagSetting.Name = "gBoxTagSetting";
            this.gBoxTagSetting.Size = new System.Drawing.Size(154, 122);
            this.gBoxTagSetting.TabIndex = 31;
            this.gBoxTagSetting.TabStop = false;
            // 
            // txtTagLeftBlank
            // 
            this.txtTagLeftBlank.Location = new System.Drawing.Point(77, 97);
            this.txtTagLeftBlank.Name = "txtTagLeftBlank";
            this.txtTagLeftBlank.Size = new System.Drawing.Size(68, 21);
            this.txtTagLeftBlank.TabIndex = 7;
            // 
            // txtTagTopBlank
            // 
            this.txtTagTopBlank.Location = new System.Drawing.Point(77, 69);
            this.txtTagTopBlank.Name = "txtTagTopBlank";
            this.txtTagTopBlank.Size = new System.Drawing.Size(68, 21);
            this.txtTagTopBlank.TabIndex = 6;
            // 
            // txtTagCols
            // 
            this.txtTagCols.Location = new System.Drawing.Point(77, 41);
            this.txtTagCols.Name = "txtTagCols";
            this.txtTagCols.Size = new System.Drawing.Size(68, 21);
            this.txtTagCols.TabIndex = 5;
            // 
            // txtTagRows
            // 
            this.txtTagRows.Location = new System.Drawing.Point(77, 13);
            this.txtTagRows.Name = "txtTagRows";
            this.txtTagRows.Size = new System.Drawing.Size(68, 21);
            this.txtTagRows.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 100);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 3;
            this.label19.Text = "左边空白";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(18, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "页头空白";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "标签列数";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "标签行数";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(95, 523);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(56, 30);
            this.btnImport.TabIndex = 32;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // gBoxLabelSetting
            // 
            this.gBoxLabelSetting.Controls.Add(this.txtOffset);
            this.gBoxLabelSetting.Controls.Add(this.lblPrinterBrand);
            this.gBoxLabelSetting.Controls.Add(this.lblColumnNumber);
            this.gBoxLabelSetting.Controls.Add(this.cmbPrinterBrand);
            this.gBoxLabelSetting.Controls.Add(this.cmbColumnNumber);
            this.gBoxLabelSetting.Controls.Add(this.lblOffset);
            this.gBoxLabelSetting.Controls.Add(this.lblColumnGap);
            this.gBoxLabelSetting.Controls.Add(this.txtColumnGap);
            this.gBoxLabelSetting.Location = new System.Drawing.Point(6, 298);
            this.gBoxLabelSetting.Name = "gBoxLabelSetting";
            this.gBoxLabelSetting.Size = new System.Drawing.Size(145, 125);
            this.gBoxLabelSetting.TabIndex = 31;
            this.gBoxLabelSetting.TabStop = false;
            // 
            // txtOffset
            // 
            this.txtOffset.Location = new System.Drawing.Point(70, 101);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(68, 21);
            this.txtOffset.TabIndex = 42;
            this.txtOffset.Text = "0";
            // 
            // lblPrinterBrand
            // 
            this.lblPrinterBrand.AutoSize = true;
            this.lblPrinterBrand.Location = new System.Drawing.Point(1, 79);
            this.lblPrinterBrand.Name = "lblPrinterBrand";
            this.lblPrinterBrand.Size = new System.Drawing.Size(65, 12);
            this.lblPrinterBrand.TabIndex = 41;
            this.lblPrinterBrand.Text = "打印机类型";
            // 
            // lblColumnNumber
            // 
            this.lblColumnNumber.AutoSize = true;
            this.lblColumnNumber.Location = new System.Drawing.Point(9, 23);
            this.lblColumnNumber.Name = "lblColumnNumber";
            this.lblColumnNumber.Size = new System.Drawing.Size(53, 12);
            this.lblColumnNumber.TabIndex = 35;
            this.lblColumnNumber.Text = "打印列数";
            // 
            // cmbPrinterBrand
            // 
            this.cmbPrinterBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterBrand.DropDownWidth = 180;
            this.cmbPrinterBrand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrinterBrand.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbPrinterBrand.FormattingEnabled = true;
            this.cmbPrinterBrand.Location = new System.Drawing.Point(70, 75);
            this.cmbPrinterBrand.Name = "cmbPrinterBrand";
            this.cmbPrinterBrand.Size = new System.Drawing.Size(68, 21);
            this.cmbPrinterBrand.TabIndex = 40;
            // 
            // cmbColumnNumber
            // 
            this.cmbColumnNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumnNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbColumnNumber.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbColumnNumber.FormattingEnabled = true;
            this.cmbColumnNumber.Location = new System.Drawing.Point(68, 20);
            this.cmbColumnNumber.Name = "cmbColumnNumber";
            this.cmbColumnNumber.Size = new System.Drawing.Size(68, 21);
            this.cmbColumnNumber.TabIndex = 36;
            this.cmbColumnNumber.SelectedIndexChanged += new System.EventHandler(this.cmbColumnNumber_SelectedIndexChanged);
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Location = new System.Drawing.Point(25, 105);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(41, 12);
            this.lblOffset.TabIndex = 39;
            this.lblOffset.Text = "偏移量";
            // 
            // lblColumnGap
            // 
            this.lblColumnGap.AutoSize = true;
            this.lblColumnGap.Location = new System.Drawing.Point(1, 54);
            this.lblColumnGap.Name = "lblColumnGap";
            this.lblColumnGap.Size = new System.Drawing.Size(65, 12);
            this.lblColumnGap.TabIndex = 37;
            this.lblColumnGap.Text = "打印列间隙";
            // 
            // txtColumnGap
            // 
            this.txtColumnGap.Location = new System.Drawing.Point(70, 50);
            this.txtColumnGap.Name = "txtColumnGap";
            this.txtColumnGap.Size = new System.Drawing.Size(68, 21);
            this.txtColumnGap.TabIndex = 38;
            this.txtColumnGap.Text = "3";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(17, 523);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(56, 30);
            this.btnExport.TabIndex = 31;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtBarBaseDot
            // 
            this.txtBarBaseDot.Location = new System.Drawing.Point(80, 226);
            this.txtBarBaseDot.Name = "txtBarBaseDot";
            this.txtBarBaseDot.Size = new System.Drawing.Size(68, 21);
            this.txtBarBaseDot.TabIndex = 34;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(0, 228);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 33;
            this.label15.Text = "条码基础宽度";
            // 
            // txtGap
            // 
            this.txtGap.Location = new System.Drawing.Point(80, 200);
            this.txtGap.Name = "txtGap";
            this.txtGap.Size = new System.Drawing.Size(68, 21);
            this.txtGap.TabIndex = 32;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 203);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 31;
            this.label13.Text = "标签间隙";
            // 
            // cbDriveInstructions
            // 
            this.cbDriveInstructions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriveInstructions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDriveInstructions.Font = new System.Drawing.Font("宋体", 10F);
            this.cbDriveInstructions.FormattingEnabled = true;
            this.cbDriveInstructions.Location = new System.Drawing.Point(80, 252);
            this.cbDriveInstructions.Name = "cbDriveInstructions";
            this.cbDriveInstructions.Size = new System.Drawing.Size(68, 21);
            this.cbDriveInstructions.TabIndex = 30;
            this.cbDriveInstructions.SelectedIndexChanged += new System.EventHandler(this.cbDriveInstructions_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 256);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 29;
            this.label12.Text = "打印模式";
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.Location = new System.Drawing.Point(17, 490);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(134, 30);
            this.btnTestPrint.TabIndex = 27;
            this.btnTestPrint.Text = "打印测试页";
            this.btnTestPrint.UseVisualStyleBackColor = true;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // chkIsNeedTagPrint
            // 
            this.chkIsNeedTagPrint.AutoSize = true;
            this.chkIsNeedTagPrint.Location = new System.Drawing.Point(17, 556);
            this.chkIsNeedTagPrint.Name = "chkIsNeedTagPrint";
            this.chkIsNeedTagPrint.Text = "启用标签打印";
            this.chkIsNeedTagPrint.CheckedChanged += new System.EventHandler(this.chkIsNeedTagPrint_CheckedChanged);
            // 
            // cbBoxTagPrinter
            // 
            this.cbBoxTagPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxTagPrinter.Location = new System.Drawing.Point(17, 576);
            this.cbBoxTagPrinter.Name = "cbBoxTagPrinter";
            this.cbBoxTagPrinter.Size = new System.Drawing.Size(134, 21);
            this.cbBoxTagPrinter.SelectedIndexChanged += new System.EventHandler(this.cbBoxTagPrinter_SelectedIndexChanged);
            // 
            // cbBoxLabelCompatibleMode
            // 
            this.cbBoxLabelCompatibleMode.AutoSize = true;
            this.cbBoxLabelCompatibleMode.Location = new System.Drawing.Point(23, 179);
            this.cbBoxLabelCompatibleMode.Name = "cbBoxLabelCompatibleMode";
            this.cbBoxLabelCompatibleMode.Size = new System.Drawing.Size(72, 16);
            this.cbBoxLabelCompatibleMode.TabIndex = 28;
            this.cbBoxLabelCompatibleMode.Text = "兼容模式";
            this.cbBoxLabelCompatibleMode.UseVisualStyleBackColor = true;
            // 
            // chkBoxShowBarcodeLabel
            // 
            this.chkBoxShowBarcodeLabel.AutoSize = true;
            this.chkBoxShowBarcodeLabel.Location = new System.Drawing.Point(23, 157);
            this.chkBoxShowBarcodeLabel.Name = "chkBoxShowBarcodeLabel";
            this.chkBoxShowBarcodeLabel.Size = new System.Drawing.Size(120, 16);
            this.chkBoxShowBarcodeLabel.TabIndex = 21;
            this.chkBoxShowBarcodeLabel.Text = "显示条码内容文字";
            this.chkBoxShowBarcodeLabel.UseVisualStyleBackColor = true;
            // 
            // cbBoxBarcodeType
            // 
            this.cbBoxBarcodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxBarcodeType.FormattingEnabled = true;
            this.cbBoxBarcodeType.Location = new System.Drawing.Point(68, 72);
            this.cbBoxBarcodeType.Name = "cbBoxBarcodeType";
            this.cbBoxBarcodeType.Size = new System.Drawing.Size(89, 20);
            this.cbBoxBarcodeType.TabIndex = 20;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 19;
            this.label14.Text = "条码类型";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "货币符号";
            // 
            // textCurrencyFlag
            // 
            this.textCurrencyFlag.Location = new System.Drawing.Point(68, 127);
            this.textCurrencyFlag.Name = "textCurrencyFlag";
            this.textCurrencyFlag.Size = new System.Drawing.Size(89, 21);
            this.textCurrencyFlag.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "字体";
            // 
            // cbBoxTagLabelFontType
            // 
            this.cbBoxTagLabelFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxTagLabelFontType.FormattingEnabled = true;
            this.cbBoxTagLabelFontType.Location = new System.Drawing.Point(40, 18);
            this.cbBoxTagLabelFontType.Name = "cbBoxTagLabelFontType";
            this.cbBoxTagLabelFontType.Size = new System.Drawing.Size(117, 20);
            this.cbBoxTagLabelFontType.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "默认模板";
            // 
            // cbBoxDefaultTemplate
            // 
            this.cbBoxDefaultTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxDefaultTemplate.FormattingEnabled = true;
            this.cbBoxDefaultTemplate.Location = new System.Drawing.Point(68, 45);
            this.cbBoxDefaultTemplate.Name = "cbBoxDefaultTemplate";
            this.cbBoxDefaultTemplate.Size = new System.Drawing.Size(89, 20);
            this.cbBoxDefaultTemplate.TabIndex = 10;
            this.cbBoxDefaultTemplate.SelectionChangeCommitted += new System.EventHandler(this.cbBoxDefaultTemplate_SelectionChangeCommitted);
            // 
            // btnSavePageSetting
            // 
            this.btnSavePageSetting.Location = new System.Drawing.Point(17, 457);
            this.btnSavePageSetting.Name = "btnSavePageSetting";
            this.btnSavePageSetting.Size = new System.Drawing.Size(134, 30);
            this.btnSavePageSetting.TabIndex = 9;
            this.btnSavePageSetting.Text = "保存设置";
            this.btnSavePageSetting.UseVisualStyleBackColor = true;
            this.btnSavePageSetting.Click += new System.EventHandler(this.btnSavePageSetting_Click);
            // 
            // textPageHeight
            // 
            this.textPageHeight.Location = new System.Drawing.Point(111, 98);
            this.textPageHeight.Name = "textPageHeight";
            this.textPageHeight.Size = new System.Drawing.Size(45, 21);
            this.textPageHeight.TabIndex = 5;
            // 
            // textPageWidth
            // 
            this.textPageWidth.Location = new System.Drawing.Point(32, 98);
            this.textPageWidth.Name = "textPageWidth";
            this.textPageWidth.Size = new System.Drawing.Size(45, 21);
            this.textPageWidth.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(88, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "高";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "宽";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelCanvasTagLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(434, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(604, 325);
            this.panel3.TabIndex = 21;
            // 
            // panelCanvasTagLabel
            // 
            this.panelCanvasTagLabel.AutoScroll = true;
            this.panelCanvasTagLabel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panelCanvasTagLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCanvasTagLabel.Location = new System.Drawing.Point(0, 0);
            this.panelCanvasTagLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 100);
            this.panelCanvasTagLabel.Name = "panelCanvasTagLabel";
            this.panelCanvasTagLabel.Size = new System.Drawing.Size(604, 325);
            this.panelCanvasTagLabel.TabIndex = 19;
            // 
            // CmsSelfDefine
            // 
            this.CmsSelfDefine.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CmsSelfDefine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsCbBoxMap,
            this.toolStripSeparator1,
            this.TsTextDefine});
            this.CmsSelfDefine.Name = "contextMenuStrip1";
            this.CmsSelfDefine.Size = new System.Drawing.Size(182, 64);
            this.CmsSelfDefine.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.CmsSelfDefine_Closed);
            this.CmsSelfDefine.Opening += new System.ComponentModel.CancelEventHandler(this.CmsSelfDefine_Opening);
            // 
            // TsCbBoxMap
            // 
            this.TsCbBoxMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TsCbBoxMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TsCbBoxMap.Name = "TsCbBoxMap";
            this.TsCbBoxMap.Size = new System.Drawing.Size(121, 25);
            this.TsCbBoxMap.ToolTipText = "选择关联字段";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // TsTextDefine
            // 
            this.TsTextDefine.Name = "TsTextDefine";
            this.TsTextDefine.Size = new System.Drawing.Size(100, 23);
            this.TsTextDefine.ToolTipText = "此处输入自定义文本";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(90, 60);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1008, 730);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 64);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1000, 662);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.palRuiLangBody);
            this.tabPage2.Location = new System.Drawing.Point(4, 64);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1000, 662);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // palRuiLangBody
            // 
            this.palRuiLangBody.Controls.Add(this.tabControl2);
            this.palRuiLangBody.Controls.Add(this.panel5);
            this.palRuiLangBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palRuiLangBody.Location = new System.Drawing.Point(0, 0);
            this.palRuiLangBody.Margin = new System.Windows.Forms.Padding(0);
            this.palRuiLangBody.Name = "palRuiLangBody";
            this.palRuiLangBody.Size = new System.Drawing.Size(1000, 662);
            this.palRuiLangBody.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabItemLabel);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 71);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1000, 591);
            this.tabControl2.TabIndex = 1;
            // 
            // tabItemLabel
            // 
            this.tabItemLabel.Controls.Add(this.axGRDesigner1);
            this.tabItemLabel.Location = new System.Drawing.Point(4, 22);
            this.tabItemLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tabItemLabel.Name = "tabItemLabel";
            this.tabItemLabel.Size = new System.Drawing.Size(992, 565);
            this.tabItemLabel.TabIndex = 0;
            this.tabItemLabel.Text = "商品标签设计";
            this.tabItemLabel.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnYunTemplate);
            this.panel5.Controls.Add(this.btnDownLabel);
            this.panel5.Controls.Add(this.btnUploadLabel);
            this.panel5.Controls.Add(this.comSalesReport);
            this.panel5.Controls.Add(this.lblListReport);
            this.panel5.Controls.Add(this.comPrintCell);
            this.panel5.Controls.Add(this.lblPrintCell);
            this.panel5.Controls.Add(this.BtnAddReport);
            this.panel5.Controls.Add(this.btnReduction);
            this.panel5.Controls.Add(this.btnPost);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1000, 71);
            this.panel5.TabIndex = 0;
            // 
            // btnYunTemplate
            // 
            this.btnYunTemplate.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnYunTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYunTemplate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnYunTemplate.ForeColor = System.Drawing.Color.White;
            this.btnYunTemplate.Location = new System.Drawing.Point(557, 14);
            this.btnYunTemplate.Name = "btnYunTemplate";
            this.btnYunTemplate.Size = new System.Drawing.Size(93, 44);
            this.btnYunTemplate.TabIndex = 17;
            this.btnYunTemplate.Text = "云库模板";
            this.btnYunTemplate.UseVisualStyleBackColor = false;
            this.btnYunTemplate.Click += new System.EventHandler(this.btnYunTemplate_Click);
            // 
            // btnDownLabel
            // 
            this.btnDownLabel.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnDownLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnDownLabel.ForeColor = System.Drawing.Color.White;
            this.btnDownLabel.Location = new System.Drawing.Point(447, 14);
            this.btnDownLabel.Name = "btnDownLabel";
            this.btnDownLabel.Size = new System.Drawing.Size(93, 44);
            this.btnDownLabel.TabIndex = 16;
            this.btnDownLabel.Text = "下载";
            this.btnDownLabel.UseVisualStyleBackColor = false;
            this.btnDownLabel.Click += new System.EventHandler(this.btnDownLabel_Click);
            // 
            // btnUploadLabel
            // 
            this.btnUploadLabel.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnUploadLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnUploadLabel.ForeColor = System.Drawing.Color.White;
            this.btnUploadLabel.Location = new System.Drawing.Point(337, 14);
            this.btnUploadLabel.Name = "btnUploadLabel";
            this.btnUploadLabel.Size = new System.Drawing.Size(93, 44);
            this.btnUploadLabel.TabIndex = 15;
            this.btnUploadLabel.Text = "上传";
            this.btnUploadLabel.UseVisualStyleBackColor = false;
            this.btnUploadLabel.Click += new System.EventHandler(this.btnUploadLabel_Click);
            // 
            // comSalesReport
            // 
            this.comSalesReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comSalesReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSalesReport.Font = new System.Drawing.Font("宋体", 15F);
            this.comSalesReport.FormattingEnabled = true;
            this.comSalesReport.Location = new System.Drawing.Point(745, 4);
            this.comSalesReport.Name = "comSalesReport";
            this.comSalesReport.Size = new System.Drawing.Size(247, 28);
            this.comSalesReport.TabIndex = 14;
            this.comSalesReport.Visible = false;
            this.comSalesReport.SelectedIndexChanged += new System.EventHandler(this.comSalesReport_SelectedIndexChanged);
            // 
            // lblListReport
            // 
            this.lblListReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblListReport.AutoSize = true;
            this.lblListReport.Font = new System.Drawing.Font("宋体", 15F);
            this.lblListReport.Location = new System.Drawing.Point(640, 7);
            this.lblListReport.Name = "lblListReport";
            this.lblListReport.Size = new System.Drawing.Size(109, 20);
            this.lblListReport.TabIndex = 13;
            this.lblListReport.Text = "报表集合：";
            this.lblListReport.Visible = false;
            // 
            // comPrintCell
            // 
            this.comPrintCell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comPrintCell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPrintCell.Font = new System.Drawing.Font("宋体", 15F);
            this.comPrintCell.FormattingEnabled = true;
            this.comPrintCell.Location = new System.Drawing.Point(745, 37);
            this.comPrintCell.Name = "comPrintCell";
            this.comPrintCell.Size = new System.Drawing.Size(247, 28);
            this.comPrintCell.TabIndex = 12;
            this.comPrintCell.Visible = false;
            // 
            // lblPrintCell
            // 
            this.lblPrintCell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrintCell.AutoSize = true;
            this.lblPrintCell.Font = new System.Drawing.Font("宋体", 15F);
            this.lblPrintCell.Location = new System.Drawing.Point(640, 41);
            this.lblPrintCell.Name = "lblPrintCell";
            this.lblPrintCell.Size = new System.Drawing.Size(109, 20);
            this.lblPrintCell.TabIndex = 11;
            this.lblPrintCell.Text = "打印列数：";
            this.lblPrintCell.Visible = false;
            // 
            // BtnAddReport
            // 
            this.BtnAddReport.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.BtnAddReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAddReport.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnAddReport.ForeColor = System.Drawing.Color.White;
            this.BtnAddReport.Location = new System.Drawing.Point(228, 14);
            this.BtnAddReport.Name = "BtnAddReport";
            this.BtnAddReport.Size = new System.Drawing.Size(93, 44);
            this.BtnAddReport.TabIndex = 5;
            this.BtnAddReport.Text = "新增";
            this.BtnAddReport.UseVisualStyleBackColor = false;
            this.BtnAddReport.Visible = false;
            this.BtnAddReport.Click += new System.EventHandler(this.BtnAddReport_Click);
            // 
            // btnReduction
            // 
            this.btnReduction.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnReduction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReduction.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnReduction.ForeColor = System.Drawing.Color.White;
            this.btnReduction.Location = new System.Drawing.Point(119, 14);
            this.btnReduction.Name = "btnReduction";
            this.btnReduction.Size = new System.Drawing.Size(93, 44);
            this.btnReduction.TabIndex = 4;
            this.btnReduction.Text = "还原";
            this.btnReduction.UseVisualStyleBackColor = false;
            this.btnReduction.Click += new System.EventHandler(this.btnReduction_Click);
            // 
            // btnPost
            // 
            this.btnPost.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnPost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPost.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPost.ForeColor = System.Drawing.Color.White;
            this.btnPost.Location = new System.Drawing.Point(8, 14);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(93, 44);
            this.btnPost.TabIndex = 3;
            this.btnPost.Text = "保存";
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel4.Controls.Add(this.lblPre);
            this.panel4.Controls.Add(this.palLabelType);
            this.panel4.Controls.Add(this.BtnTabPag2);
            this.panel4.Controls.Add(this.BtnTabPag1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1008, 63);
            this.panel4.TabIndex = 2;
            // 
            // palLabelType
            // 
            this.palLabelType.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.palLabelType.Controls.Add(this.rbPre);
            this.palLabelType.Controls.Add(this.rbItem);
            this.palLabelType.Location = new System.Drawing.Point(219, 10);
            this.palLabelType.Name = "palLabelType";
            this.palLabelType.Size = new System.Drawing.Size(279, 44);
            this.palLabelType.TabIndex = 16;
            this.palLabelType.Visible = false;
            // 
            // rbPre
            // 
            this.rbPre.AutoSize = true;
            this.rbPre.Font = new System.Drawing.Font("黑体", 11.25F);
            this.rbPre.ForeColor = System.Drawing.Color.White;
            this.rbPre.Location = new System.Drawing.Point(163, 13);
            this.rbPre.Name = "rbPre";
            this.rbPre.Size = new System.Drawing.Size(105, 19);
            this.rbPre.TabIndex = 1;
            this.rbPre.Text = "预包装标签";
            this.rbPre.UseVisualStyleBackColor = true;
            this.rbPre.Click += new System.EventHandler(this.rbPre_Click);
            // 
            // rbItem
            // 
            this.rbItem.AutoSize = true;
            this.rbItem.Checked = true;
            this.rbItem.Font = new System.Drawing.Font("黑体", 11.25F);
            this.rbItem.ForeColor = System.Drawing.Color.White;
            this.rbItem.Location = new System.Drawing.Point(8, 13);
            this.rbItem.Name = "rbItem";
            this.rbItem.Size = new System.Drawing.Size(129, 19);
            this.rbItem.TabIndex = 0;
            this.rbItem.TabStop = true;
            this.rbItem.Text = "商品/货架标签";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.Click += new System.EventHandler(this.rbItem_Click);
            // 
            // BtnTabPag2
            // 
            this.BtnTabPag2.BackColor = System.Drawing.Color.Transparent;
            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnTabPag2.FlatAppearance.BorderSize = 0;
            this.BtnTabPag2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTabPag2.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag2.FunctionName = null;
            this.BtnTabPag2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTabPag2.KeyCode = System.Windows.Forms.Keys.F2;
            this.BtnTabPag2.Location = new System.Drawing.Point(104, 10);
            this.BtnTabPag2.Name = "BtnTabPag2";
            this.BtnTabPag2.Size = new System.Drawing.Size(87, 44);
            this.BtnTabPag2.TabIndex = 15;
            this.BtnTabPag2.Text = "标签设计2";
            this.BtnTabPag2.UseVisualStyleBackColor = false;
            this.BtnTabPag2.Click += new System.EventHandler(this.BtnTabPag2_Click);
            // 
            // BtnTabPag1
            // 
            this.BtnTabPag1.BackColor = System.Drawing.Color.Transparent;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnTabPag1.FlatAppearance.BorderSize = 0;
            this.BtnTabPag1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTabPag1.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTabPag1.ForeColor = System.Drawing.Color.White;
            this.BtnTabPag1.FunctionName = null;
            this.BtnTabPag1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTabPag1.KeyCode = System.Windows.Forms.Keys.F2;
            this.BtnTabPag1.Location = new System.Drawing.Point(8, 10);
            this.BtnTabPag1.Name = "BtnTabPag1";
            this.BtnTabPag1.Size = new System.Drawing.Size(87, 44);
            this.BtnTabPag1.TabIndex = 14;
            this.BtnTabPag1.Text = "标签设计1";
            this.BtnTabPag1.UseVisualStyleBackColor = false;
            this.BtnTabPag1.Click += new System.EventHandler(this.BtnTabPag1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblPre
            // 
            this.lblPre.AutoSize = true;
            this.lblPre.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPre.ForeColor = System.Drawing.Color.Red;
            this.lblPre.Location = new System.Drawing.Point(510, 11);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(489, 40);
            this.lblPre.TabIndex = 17;
            this.lblPre.Text = "新增预包装模板,名称必须包含\'预包装\'3个字,\r\n操作按钮前务必看清选择的是商品标签还是预包装标签";
            this.lblPre.Visible = false;
            // 
            // axGRDesigner1
            // 
            this.axGRDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGRDesigner1.Enabled = true;
            this.axGRDesigner1.Location = new System.Drawing.Point(0, 0);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDesigner1.OcxState")));
            this.axGRDesigner1.Size = new System.Drawing.Size(992, 565);
            this.axGRDesigner1.TabIndex = 0;
            // 
            // FrmTagLabelSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTagLabelSetting";
            this.Text = resources.GetString("$this.Text");
            this.Shown += new System.EventHandler(this.FrmTagLabelSetting_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarWidth)).EndInit();
            this.pParam.ResumeLayout(false);
            this.c.ResumeLayout(false);
            this.c.PerformLayout();
            this.gBoxYKMYJ.ResumeLayout(false);
            this.gBoxYKMYJ.PerformLayout();
            this.gBoxTagSetting.ResumeLayout(false);
            this.gBoxTagSetting.PerformLayout();
            this.gBoxLabelSetting.ResumeLayout(false);
            this.gBoxLabelSetting.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.CmsSelfDefine.ResumeLayout(false);
            this.CmsSelfDefine.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.palRuiLangBody.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabItemLabel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.palLabelType.ResumeLayout(false);
            this.palLabelType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.FlowLayoutPanel fLayoutPanelTagLabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rbAmtLabel;
        private System.Windows.Forms.RadioButton rbPrePackage;
        private System.Windows.Forms.RadioButton rbLabel;
        private System.Windows.Forms.RadioButton rbTag;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comVsizeAmplify;
        private System.Windows.Forms.Label lblVsizeAmplify;
        private System.Windows.Forms.ComboBox comHsizeAmplify;
        private System.Windows.Forms.Label lblHsizeAmplify;
        private System.Windows.Forms.CheckBox chkIsPrintTitleName;
        private System.Windows.Forms.CheckBox chkContentConfig;
        private System.Windows.Forms.CheckBox chkFontBold;
        private System.Windows.Forms.TextBox txtQRCode;
        private System.Windows.Forms.Label lblQRCode;
        private System.Windows.Forms.TextBox txtCustomValue;
        private System.Windows.Forms.Label lblGdShow;
        private System.Windows.Forms.Label lblCustomTitle;
        private System.Windows.Forms.TextBox txtContentValue;
        private System.Windows.Forms.Label lblContentValue;
        private System.Windows.Forms.TextBox textTagLabelX;
        private System.Windows.Forms.TrackBar tBarX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textTagLabelY;
        private System.Windows.Forms.TrackBar tBarY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar tBarHeight;
        private System.Windows.Forms.TrackBar tBarWidth;
        private System.Windows.Forms.CheckBox chkBoxIsWrap;
        private System.Windows.Forms.TextBox textTagLabelHeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textTagLabelWidth;
        private System.Windows.Forms.ComboBox cbBoxAlignMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comBindPro;
        private System.Windows.Forms.ComboBox cbBoxFontSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnTicketSaveSetting;
        private System.Windows.Forms.Panel pParam;
        private System.Windows.Forms.GroupBox c;
        private System.Windows.Forms.Button btnTagLabelChangeName;
        private System.Windows.Forms.GroupBox gBoxYKMYJ;
        private System.Windows.Forms.CheckBox chkYKMYJRotate180;
        private System.Windows.Forms.Button btnImportPrint;
        private System.Windows.Forms.ComboBox comPrintZhilin;
        private System.Windows.Forms.Label lblPrintZhilin;
        private System.Windows.Forms.Button BtnResetPrePackage;
        private System.Windows.Forms.Button BtnRestLogo;
        private System.Windows.Forms.GroupBox gBoxTagSetting;
        private System.Windows.Forms.TextBox txtTagLeftBlank;
        private System.Windows.Forms.TextBox txtTagTopBlank;
        private System.Windows.Forms.TextBox txtTagCols;
        private System.Windows.Forms.TextBox txtTagRows;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox gBoxLabelSetting;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.Label lblPrinterBrand;
        private System.Windows.Forms.Label lblColumnNumber;
        private System.Windows.Forms.ComboBox cmbPrinterBrand;
        private System.Windows.Forms.ComboBox cmbColumnNumber;
        private System.Windows.Forms.Label lblOffset;
        private System.Windows.Forms.Label lblColumnGap;
        private System.Windows.Forms.TextBox txtColumnGap;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TextBox txtBarBaseDot;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtGap;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbDriveInstructions;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnTestPrint;
        private System.Windows.Forms.CheckBox chkIsNeedTagPrint;
        private System.Windows.Forms.ComboBox cbBoxTagPrinter;
        private System.Windows.Forms.CheckBox cbBoxLabelCompatibleMode;
        private System.Windows.Forms.CheckBox chkBoxShowBarcodeLabel;
        private System.Windows.Forms.ComboBox cbBoxBarcodeType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textCurrencyFlag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbBoxTagLabelFontType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBoxDefaultTemplate;
        private System.Windows.Forms.Button btnSavePageSetting;
        private System.Windows.Forms.TextBox textPageHeight;
        private System.Windows.Forms.TextBox textPageWidth;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelCanvasTagLabel;
        private System.Windows.Forms.ContextMenuStrip CmsSelfDefine;
        private System.Windows.Forms.ToolStripComboBox TsCbBoxMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox TsTextDefine;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel palRuiLangBody;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabItemLabel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnYunTemplate;
        private System.Windows.Forms.Button btnDownLabel;
        private System.Windows.Forms.Button btnUploadLabel;
        private System.Windows.Forms.ComboBox comSalesReport;
        private System.Windows.Forms.Label lblListReport;
        private System.Windows.Forms.ComboBox comPrintCell;
        private System.Windows.Forms.Label lblPrintCell;
        private System.Windows.Forms.Button BtnAddReport;
        private System.Windows.Forms.Button btnReduction;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel palLabelType;
        private System.Windows.Forms.RadioButton rbPre;
        private System.Windows.Forms.RadioButton rbItem;
        private DrasaRia.TControl.TButton BtnTabPag2;
        private DrasaRia.TControl.TButton BtnTabPag1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblPre;
        private Axgrdes6Lib.AxGRDesigner axGRDesigner1;
    }
}
