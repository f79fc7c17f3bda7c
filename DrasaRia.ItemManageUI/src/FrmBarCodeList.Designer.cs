namespace DrasaRia.ItemManageUI
{
    partial class FrmBarCodeList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbBarcode = new System.Windows.Forms.TabControl();
            this.tabPageSet = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblBarcodeSet = new System.Windows.Forms.Label();
            this.comboBoxBarcodeSet = new System.Windows.Forms.ComboBox();
            this.lblBarCalc = new System.Windows.Forms.Label();
            this.cbbBarCalc = new System.Windows.Forms.ComboBox();
            this.PicBar = new System.Windows.Forms.PictureBox();
            this.GbComputer = new System.Windows.Forms.GroupBox();
            this.lblElecJE = new System.Windows.Forms.Label();
            this.comElecJE = new System.Windows.Forms.ComboBox();
            this.cmbElecJeMult = new System.Windows.Forms.ComboBox();
            this.lblElecZL = new System.Windows.Forms.Label();
            this.comElecZL = new System.Windows.Forms.ComboBox();
            this.comLinkElecPrcRound = new System.Windows.Forms.ComboBox();
            this.RbLinkElecCustPrice = new System.Windows.Forms.RadioButton();
            this.RbLinkElecNsPrice = new System.Windows.Forms.RadioButton();
            this.chbLinkElecNsPrice = new System.Windows.Forms.CheckBox();
            this.cbLinkUseBarCodeAmt = new System.Windows.Forms.CheckBox();
            this.cbLinkUsePcsDecimal = new System.Windows.Forms.CheckBox();
            this.GbBarCode = new System.Windows.Forms.GroupBox();
            this.lblSElecJE = new System.Windows.Forms.Label();
            this.comSElecJE = new System.Windows.Forms.ComboBox();
            this.lblSElecZL = new System.Windows.Forms.Label();
            this.comSElecZL = new System.Windows.Forms.ComboBox();
            this.RbLink18UseAmtQty = new System.Windows.Forms.RadioButton();
            this.ChkLinkUseItemPrice = new System.Windows.Forms.CheckBox();
            this.RbLink18UsePriceQty = new System.Windows.Forms.RadioButton();
            this.lblElecPrefixItem = new System.Windows.Forms.Label();
            this.txtElecPrefixItem = new System.Windows.Forms.TextBox();
            this.chkDownElecPrefixItem = new System.Windows.Forms.CheckBox();
            this.cbDownStoreNo = new System.Windows.Forms.CheckBox();
            this.UcAutoDown = new DrasaRia.TControl.UCCheckBox();
            this.btnSaveTm = new System.Windows.Forms.Button();
            this.BtnHelper = new System.Windows.Forms.Button();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.palTop = new System.Windows.Forms.Panel();
            this.txtSeach = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.BtnQueryNew = new System.Windows.Forms.Button();
            this.lblElecBar = new System.Windows.Forms.Label();
            this.comboElecBar = new System.Windows.Forms.ComboBox();
            this.BtnAll = new System.Windows.Forms.Button();
            this.ckbAll = new System.Windows.Forms.CheckBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.cbLabel = new System.Windows.Forms.NumericUpDown();
            this.lblAb = new System.Windows.Forms.Label();
            this.cbbAb = new System.Windows.Forms.ComboBox();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.palExItem = new System.Windows.Forms.Panel();
            this.lblVendor = new System.Windows.Forms.Label();
            this.cbxVendor = new System.Windows.Forms.ComboBox();
            this.lblCate = new System.Windows.Forms.Label();
            this.ucComCheckBoxList1 = new DrasaRia.ItemManageUI.UCControl.UCComCheckBoxList();
            this.ckbNoPLU = new System.Windows.Forms.CheckBox();
            this.BtnQueryAll = new System.Windows.Forms.Button();
            this.tbBarcodeList = new System.Windows.Forms.TabControl();
            this.tabPageDH = new System.Windows.Forms.TabPage();
            this.tabPageDJ = new System.Windows.Forms.TabPage();
            this.tabPageSG = new System.Windows.Forms.TabPage();
            this.tabPageTLD = new System.Windows.Forms.TabPage();
            this.tabPageAB = new System.Windows.Forms.TabPage();
            this.tabPageRD = new System.Windows.Forms.TabPage();
            this.dgvBarCodeList = new System.Windows.Forms.DataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elecPLUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdatePrice = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Down = new System.Windows.Forms.DataGridViewButtonColumn();
            this.palBottom = new System.Windows.Forms.Panel();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.BtuPLU = new System.Windows.Forms.Button();
            this.btnSavePlu = new System.Windows.Forms.Button();
            this.lblPriceTans = new System.Windows.Forms.Label();
            this.txtPriceTans = new TextBoxWatermark.WatermarkTextBox();
            this.chkDownSpecialPrice = new System.Windows.Forms.CheckBox();
            this.ckbWholePrice = new System.Windows.Forms.CheckBox();
            this.lblSpecialPriceTipe = new System.Windows.Forms.Label();
            this.btnExprotBarCode = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.cbTraditional = new System.Windows.Forms.CheckBox();
            this.chkUpItemDownBarCode = new System.Windows.Forms.CheckBox();
            this.ckbDownPyCode = new System.Windows.Forms.CheckBox();
            this.lblAbPort = new System.Windows.Forms.Label();
            this.CbbAbBarCodePort = new System.Windows.Forms.ComboBox();
            this.ckbBarQueryCt = new System.Windows.Forms.CheckBox();
            this.panelHours = new System.Windows.Forms.Panel();
            this.lblBarQueryTime = new System.Windows.Forms.Label();
            this.BarQueryTime = new System.Windows.Forms.NumericUpDown();
            this.chkUpPrice = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.BtnOther = new System.Windows.Forms.Button();
            this.tabPageScale = new System.Windows.Forms.TabPage();
            this.palScale = new System.Windows.Forms.Panel();
            this.lblBrand = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.BtnScaleQuery = new System.Windows.Forms.Button();
            this.BtnDownSet = new System.Windows.Forms.Button();
            this.dgvScale = new System.Windows.Forms.DataGridView();
            this.colScaleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScaleIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScaleBrand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScalePLUType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScaleDel = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tbBarcode.SuspendLayout();
            this.tabPageSet.SuspendLayout();
            this.panel2.SuspendLayout();
            this.GbComputer.SuspendLayout();
            this.GbBarCode.SuspendLayout();
            this.tabPageItem.SuspendLayout();
            this.palTop.SuspendLayout();
            this.palExItem.SuspendLayout();
            this.tbBarcodeList.SuspendLayout();
            this.tabPageDH.SuspendLayout();
            this.tabPageDJ.SuspendLayout();
            this.tabPageSG.SuspendLayout();
            this.tabPageTLD.SuspendLayout();
            this.tabPageAB.SuspendLayout();
            this.tabPageRD.SuspendLayout();
            this.palBottom.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.panelHours.SuspendLayout();
            this.tabPageScale.SuspendLayout();
            this.palScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarCodeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarQueryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScale)).BeginInit();
            this.SuspendLayout();
            // 
            // tbBarcode
            // 
            this.tbBarcode.Controls.Add(this.tabPageSet);
            this.tbBarcode.Controls.Add(this.tabPageItem);
            this.tbBarcode.Controls.Add(this.tabPageOther);
            this.tbBarcode.Controls.Add(this.tabPageScale);
            this.tbBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBarcode.SelectedIndex = 0;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.SelectedIndexChanged += new System.EventHandler(this.tbBarcode_SelectedIndexChanged);
            // 
            // tabPageSet
            // 
            this.tabPageSet.Controls.Add(this.panel2);
            this.tabPageSet.Controls.Add(this.GbComputer);
            this.tabPageSet.Controls.Add(this.GbBarCode);
            this.tabPageSet.Controls.Add(this.lblElecPrefixItem);
            this.tabPageSet.Controls.Add(this.txtElecPrefixItem);
            this.tabPageSet.Controls.Add(this.chkDownElecPrefixItem);
            this.tabPageSet.Controls.Add(this.cbDownStoreNo);
            this.tabPageSet.Controls.Add(this.UcAutoDown);
            this.tabPageSet.Controls.Add(this.btnSaveTm);
            this.tabPageSet.Controls.Add(this.BtnHelper);
            this.tabPageSet.Text = "条码设置";
            this.tabPageSet.UseVisualStyleBackColor = true;
            this.tabPageSet.Name = "tabPageSet";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblBarcodeSet);
            this.panel2.Controls.Add(this.comboBoxBarcodeSet);
            this.panel2.Controls.Add(this.lblBarCalc);
            this.panel2.Controls.Add(this.cbbBarCalc);
            this.panel2.Controls.Add(this.PicBar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Height = 86;
            this.panel2.Name = "panel2";
            // 
            // lblBarcodeSet
            // 
            this.lblBarcodeSet.Location = new System.Drawing.Point(10, 16);
            this.lblBarcodeSet.Size = new System.Drawing.Size(70, 12);
            this.lblBarcodeSet.Text = "条码规则：";
            this.lblBarcodeSet.AutoSize = true;
            this.lblBarcodeSet.Name = "lblBarcodeSet";
            // 
            // comboBoxBarcodeSet
            // 
            this.comboBoxBarcodeSet.Location = new System.Drawing.Point(86, 12);
            this.comboBoxBarcodeSet.Size = new System.Drawing.Size(300, 20);
            this.comboBoxBarcodeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBarcodeSet.Name = "comboBoxBarcodeSet";
            // 
            // lblBarCalc
            // 
            this.lblBarCalc.Location = new System.Drawing.Point(10, 50);
            this.lblBarCalc.Size = new System.Drawing.Size(70, 12);
            this.lblBarCalc.Text = "计算方式：";
            this.lblBarCalc.AutoSize = true;
            this.lblBarCalc.Name = "lblBarCalc";
            // 
            // cbbBarCalc
            // 
            this.cbbBarCalc.Location = new System.Drawing.Point(86, 46);
            this.cbbBarCalc.Size = new System.Drawing.Size(160, 20);
            this.cbbBarCalc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBarCalc.Name = "cbbBarCalc";
            // 
            // PicBar
            // 
            this.PicBar.Location = new System.Drawing.Point(400, 4);
            this.PicBar.Size = new System.Drawing.Size(420, 78);
            this.PicBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicBar.Name = "PicBar";
            // 
            // GbComputer
            // 
            this.GbComputer.Controls.Add(this.lblElecJE);
            this.GbComputer.Controls.Add(this.comElecJE);
            this.GbComputer.Controls.Add(this.cmbElecJeMult);
            this.GbComputer.Controls.Add(this.lblElecZL);
            this.GbComputer.Controls.Add(this.comElecZL);
            this.GbComputer.Controls.Add(this.comLinkElecPrcRound);
            this.GbComputer.Controls.Add(this.RbLinkElecCustPrice);
            this.GbComputer.Controls.Add(this.RbLinkElecNsPrice);
            this.GbComputer.Controls.Add(this.chbLinkElecNsPrice);
            this.GbComputer.Controls.Add(this.cbLinkUseBarCodeAmt);
            this.GbComputer.Controls.Add(this.cbLinkUsePcsDecimal);
            this.GbComputer.Location = new System.Drawing.Point(9, 92);
            this.GbComputer.Size = new System.Drawing.Size(820, 104);
            this.GbComputer.Text = "电脑计算";
            this.GbComputer.Name = "GbComputer";
            // 
            // lblElecJE
            // 
            this.lblElecJE.Location = new System.Drawing.Point(10, 24);
            this.lblElecJE.Size = new System.Drawing.Size(70, 12);
            this.lblElecJE.Text = "金额小数：";
            this.lblElecJE.AutoSize = true;
            this.lblElecJE.Name = "lblElecJE";
            // 
            // comElecJE
            // 
            this.comElecJE.Location = new System.Drawing.Point(86, 20);
            this.comElecJE.Size = new System.Drawing.Size(110, 20);
            this.comElecJE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comElecJE.Name = "comElecJE";
            // 
            // cmbElecJeMult
            // 
            this.cmbElecJeMult.Location = new System.Drawing.Point(204, 20);
            this.cmbElecJeMult.Size = new System.Drawing.Size(90, 20);
            this.cmbElecJeMult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbElecJeMult.Name = "cmbElecJeMult";
            // 
            // lblElecZL
            // 
            this.lblElecZL.Location = new System.Drawing.Point(310, 24);
            this.lblElecZL.Size = new System.Drawing.Size(70, 12);
            this.lblElecZL.Text = "重量小数：";
            this.lblElecZL.AutoSize = true;
            this.lblElecZL.Name = "lblElecZL";
            // 
            // comElecZL
            // 
            this.comElecZL.Location = new System.Drawing.Point(386, 20);
            this.comElecZL.Size = new System.Drawing.Size(110, 20);
            this.comElecZL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comElecZL.Name = "comElecZL";
            // 
            // comLinkElecPrcRound
            // 
            this.comLinkElecPrcRound.Location = new System.Drawing.Point(510, 20);
            this.comLinkElecPrcRound.Size = new System.Drawing.Size(130, 20);
            this.comLinkElecPrcRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLinkElecPrcRound.Name = "comLinkElecPrcRound";
            // 
            // RbLinkElecCustPrice
            // 
            this.RbLinkElecCustPrice.Location = new System.Drawing.Point(12, 56);
            this.RbLinkElecCustPrice.Size = new System.Drawing.Size(150, 16);
            this.RbLinkElecCustPrice.Text = "按条码金额收银";
            this.RbLinkElecCustPrice.AutoSize = true;
            this.RbLinkElecCustPrice.Name = "RbLinkElecCustPrice";
            this.RbLinkElecCustPrice.CheckedChanged += new System.EventHandler(this.RbLinkElecCustPriceChanged);
            // 
            // RbLinkElecNsPrice
            // 
            this.RbLinkElecNsPrice.Location = new System.Drawing.Point(180, 56);
            this.RbLinkElecNsPrice.Size = new System.Drawing.Size(150, 16);
            this.RbLinkElecNsPrice.Text = "按商品单价计算";
            this.RbLinkElecNsPrice.AutoSize = true;
            this.RbLinkElecNsPrice.Name = "RbLinkElecNsPrice";
            // 
            // chbLinkElecNsPrice
            // 
            this.chbLinkElecNsPrice.Location = new System.Drawing.Point(350, 56);
            this.chbLinkElecNsPrice.Size = new System.Drawing.Size(150, 16);
            this.chbLinkElecNsPrice.Text = "按商品单价计算";
            this.chbLinkElecNsPrice.AutoSize = true;
            this.chbLinkElecNsPrice.Name = "chbLinkElecNsPrice";
            // 
            // cbLinkUseBarCodeAmt
            // 
            this.cbLinkUseBarCodeAmt.Location = new System.Drawing.Point(12, 80);
            this.cbLinkUseBarCodeAmt.Size = new System.Drawing.Size(150, 16);
            this.cbLinkUseBarCodeAmt.Text = "使用条码金额";
            this.cbLinkUseBarCodeAmt.AutoSize = true;
            this.cbLinkUseBarCodeAmt.Name = "cbLinkUseBarCodeAmt";
            // 
            // cbLinkUsePcsDecimal
            // 
            this.cbLinkUsePcsDecimal.Location = new System.Drawing.Point(180, 80);
            this.cbLinkUsePcsDecimal.Size = new System.Drawing.Size(150, 16);
            this.cbLinkUsePcsDecimal.Text = "计件商品数量保留小数";
            this.cbLinkUsePcsDecimal.AutoSize = true;
            this.cbLinkUsePcsDecimal.Name = "cbLinkUsePcsDecimal";
            // 
            // GbBarCode
            // 
            this.GbBarCode.Controls.Add(this.lblSElecJE);
            this.GbBarCode.Controls.Add(this.comSElecJE);
            this.GbBarCode.Controls.Add(this.lblSElecZL);
            this.GbBarCode.Controls.Add(this.comSElecZL);
            this.GbBarCode.Controls.Add(this.RbLink18UseAmtQty);
            this.GbBarCode.Controls.Add(this.ChkLinkUseItemPrice);
            this.GbBarCode.Controls.Add(this.RbLink18UsePriceQty);
            this.GbBarCode.Location = new System.Drawing.Point(9, 202);
            this.GbBarCode.Size = new System.Drawing.Size(820, 84);
            this.GbBarCode.Text = "条码计算";
            this.GbBarCode.Name = "GbBarCode";
            // 
            // lblSElecJE
            // 
            this.lblSElecJE.Location = new System.Drawing.Point(10, 24);
            this.lblSElecJE.Size = new System.Drawing.Size(70, 12);
            this.lblSElecJE.Text = "金额小数：";
            this.lblSElecJE.AutoSize = true;
            this.lblSElecJE.Name = "lblSElecJE";
            // 
            // comSElecJE
            // 
            this.comSElecJE.Location = new System.Drawing.Point(86, 20);
            this.comSElecJE.Size = new System.Drawing.Size(110, 20);
            this.comSElecJE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSElecJE.Name = "comSElecJE";
            // 
            // lblSElecZL
            // 
            this.lblSElecZL.Location = new System.Drawing.Point(210, 24);
            this.lblSElecZL.Size = new System.Drawing.Size(70, 12);
            this.lblSElecZL.Text = "重量小数：";
            this.lblSElecZL.AutoSize = true;
            this.lblSElecZL.Name = "lblSElecZL";
            // 
            // comSElecZL
            // 
            this.comSElecZL.Location = new System.Drawing.Point(286, 20);
            this.comSElecZL.Size = new System.Drawing.Size(110, 20);
            this.comSElecZL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSElecZL.Name = "comSElecZL";
            // 
            // RbLink18UseAmtQty
            // 
            this.RbLink18UseAmtQty.Location = new System.Drawing.Point(12, 54);
            this.RbLink18UseAmtQty.Size = new System.Drawing.Size(150, 16);
            this.RbLink18UseAmtQty.Text = "金额+数量";
            this.RbLink18UseAmtQty.AutoSize = true;
            this.RbLink18UseAmtQty.Name = "RbLink18UseAmtQty";
            this.RbLink18UseAmtQty.CheckedChanged += new System.EventHandler(this.RbLink18UseAmtQtyCheckedChanged);
            // 
            // ChkLinkUseItemPrice
            // 
            this.ChkLinkUseItemPrice.Location = new System.Drawing.Point(150, 54);
            this.ChkLinkUseItemPrice.Size = new System.Drawing.Size(150, 16);
            this.ChkLinkUseItemPrice.Text = "使用商品单价";
            this.ChkLinkUseItemPrice.AutoSize = true;
            this.ChkLinkUseItemPrice.Name = "ChkLinkUseItemPrice";
            // 
            // RbLink18UsePriceQty
            // 
            this.RbLink18UsePriceQty.Location = new System.Drawing.Point(320, 54);
            this.RbLink18UsePriceQty.Size = new System.Drawing.Size(150, 16);
            this.RbLink18UsePriceQty.Text = "单价+数量";
            this.RbLink18UsePriceQty.AutoSize = true;
            this.RbLink18UsePriceQty.Name = "RbLink18UsePriceQty";
            // 
            // lblElecPrefixItem
            // 
            this.lblElecPrefixItem.Location = new System.Drawing.Point(16, 300);
            this.lblElecPrefixItem.Size = new System.Drawing.Size(70, 12);
            this.lblElecPrefixItem.Text = "条码前缀：";
            this.lblElecPrefixItem.AutoSize = true;
            this.lblElecPrefixItem.Name = "lblElecPrefixItem";
            // 
            // txtElecPrefixItem
            // 
            this.txtElecPrefixItem.Location = new System.Drawing.Point(92, 296);
            this.txtElecPrefixItem.Size = new System.Drawing.Size(80, 21);
            this.txtElecPrefixItem.Name = "txtElecPrefixItem";
            // 
            // chkDownElecPrefixItem
            // 
            this.chkDownElecPrefixItem.Location = new System.Drawing.Point(190, 298);
            this.chkDownElecPrefixItem.Size = new System.Drawing.Size(160, 16);
            this.chkDownElecPrefixItem.Text = "下发条码前缀到条码秤";
            this.chkDownElecPrefixItem.AutoSize = true;
            this.chkDownElecPrefixItem.Name = "chkDownElecPrefixItem";
            // 
            // cbDownStoreNo
            // 
            this.cbDownStoreNo.Location = new System.Drawing.Point(370, 298);
            this.cbDownStoreNo.Size = new System.Drawing.Size(120, 16);
            this.cbDownStoreNo.Text = "下发店号";
            this.cbDownStoreNo.AutoSize = true;
            this.cbDownStoreNo.Name = "cbDownStoreNo";
            // 
            // UcAutoDown
            // 
            this.UcAutoDown.Location = new System.Drawing.Point(16, 330);
            this.UcAutoDown.Size = new System.Drawing.Size(200, 24);
            this.UcAutoDown.TextValue = "商品变更自动下发条码秤";
            this.UcAutoDown.Name = "UcAutoDown";
            // 
            // btnSaveTm
            // 
            this.btnSaveTm.Location = new System.Drawing.Point(16, 370);
            this.btnSaveTm.Size = new System.Drawing.Size(90, 30);
            this.btnSaveTm.Text = "保存";
            this.btnSaveTm.UseVisualStyleBackColor = true;
            this.btnSaveTm.Name = "btnSaveTm";
            this.btnSaveTm.Click += new System.EventHandler(this.btnSaveTm_Click);
            // 
            // BtnHelper
            // 
            this.BtnHelper.Location = new System.Drawing.Point(120, 370);
            this.BtnHelper.Size = new System.Drawing.Size(90, 30);
            this.BtnHelper.Text = "帮助";
            this.BtnHelper.UseVisualStyleBackColor = true;
            this.BtnHelper.Name = "BtnHelper";
            this.BtnHelper.Click += new System.EventHandler(this.BtnHelperClick);
            // 
            // tabPageItem
            // 
            this.tabPageItem.Controls.Add(this.palExItem);
            this.tabPageItem.Controls.Add(this.dgvBarCodeList);
            this.tabPageItem.Controls.Add(this.palBottom);
            this.tabPageItem.Controls.Add(this.tbBarcodeList);
            this.tabPageItem.Controls.Add(this.palTop);
            this.tabPageItem.Text = "条码秤商品";
            this.tabPageItem.UseVisualStyleBackColor = true;
            this.tabPageItem.Name = "tabPageItem";
            // 
            // palTop
            // 
            this.palTop.Controls.Add(this.txtSeach);
            this.palTop.Controls.Add(this.btnSearch);
            this.palTop.Controls.Add(this.BtnQueryNew);
            this.palTop.Controls.Add(this.lblElecBar);
            this.palTop.Controls.Add(this.comboElecBar);
            this.palTop.Controls.Add(this.BtnAll);
            this.palTop.Controls.Add(this.ckbAll);
            this.palTop.Controls.Add(this.btnSet);
            this.palTop.Controls.Add(this.label14);
            this.palTop.Controls.Add(this.cbLabel);
            this.palTop.Controls.Add(this.lblAb);
            this.palTop.Controls.Add(this.cbbAb);
            this.palTop.Controls.Add(this.picAttention);
            this.palTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTop.Height = 80;
            this.palTop.Name = "palTop";
            // 
            // txtSeach
            // 
            this.txtSeach.Location = new System.Drawing.Point(10, 10);
            this.txtSeach.Size = new System.Drawing.Size(180, 21);
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(196, 8);
            this.btnSearch.Size = new System.Drawing.Size(70, 25);
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // BtnQueryNew
            // 
            this.BtnQueryNew.Location = new System.Drawing.Point(272, 8);
            this.BtnQueryNew.Size = new System.Drawing.Size(90, 25);
            this.BtnQueryNew.Text = "新增商品";
            this.BtnQueryNew.UseVisualStyleBackColor = true;
            this.BtnQueryNew.Name = "BtnQueryNew";
            this.BtnQueryNew.Click += new System.EventHandler(this.BtnQueryNewClick);
            // 
            // lblElecBar
            // 
            this.lblElecBar.Location = new System.Drawing.Point(376, 14);
            this.lblElecBar.Size = new System.Drawing.Size(50, 12);
            this.lblElecBar.Text = "条码秤：";
            this.lblElecBar.AutoSize = true;
            this.lblElecBar.Name = "lblElecBar";
            // 
            // comboElecBar
            // 
            this.comboElecBar.Location = new System.Drawing.Point(430, 10);
            this.comboElecBar.Size = new System.Drawing.Size(180, 20);
            this.comboElecBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboElecBar.Name = "comboElecBar";
            // 
            // BtnAll
            // 
            this.BtnAll.Location = new System.Drawing.Point(616, 8);
            this.BtnAll.Size = new System.Drawing.Size(90, 25);
            this.BtnAll.Text = "选择条码秤";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // ckbAll
            // 
            this.ckbAll.Location = new System.Drawing.Point(712, 12);
            this.ckbAll.Size = new System.Drawing.Size(100, 16);
            this.ckbAll.Text = "全部条码秤";
            this.ckbAll.AutoSize = true;
            this.ckbAll.Name = "ckbAll";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(816, 8);
            this.btnSet.Size = new System.Drawing.Size(90, 25);
            this.btnSet.Text = "条码秤设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Name = "btnSet";
            this.btnSet.Click += new System.EventHandler(this.btnSetClick);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 50);
            this.label14.Size = new System.Drawing.Size(60, 12);
            this.label14.Text = "标签编号：";
            this.label14.AutoSize = true;
            this.label14.Visible = false;
            this.label14.Name = "label14";
            // 
            // cbLabel
            // 
            this.cbLabel.Location = new System.Drawing.Point(76, 46);
            this.cbLabel.Size = new System.Drawing.Size(60, 21);
            this.cbLabel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.cbLabel.Visible = false;
            this.cbLabel.Name = "cbLabel";
            this.cbLabel.ValueChanged += new System.EventHandler(this.CbLabelValueChanged);
            // 
            // lblAb
            // 
            this.lblAb.Location = new System.Drawing.Point(704, 22);
            this.lblAb.Size = new System.Drawing.Size(60, 12);
            this.lblAb.Text = "保存方式：";
            this.lblAb.AutoSize = true;
            this.lblAb.Visible = false;
            this.lblAb.Name = "lblAb";
            // 
            // cbbAb
            // 
            this.cbbAb.Location = new System.Drawing.Point(772, 13);
            this.cbbAb.Size = new System.Drawing.Size(80, 20);
            this.cbbAb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAb.Visible = false;
            this.cbbAb.Name = "cbbAb";
            this.cbbAb.Items.AddRange(new object[] {
            "286",
            "288"});
            // 
            // picAttention
            // 
            this.picAttention.Location = new System.Drawing.Point(150, 40);
            this.picAttention.Size = new System.Drawing.Size(500, 36);
            this.picAttention.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAttention.Name = "picAttention";
            // 
            // palExItem
            // 
            this.palExItem.Controls.Add(this.lblVendor);
            this.palExItem.Controls.Add(this.cbxVendor);
            this.palExItem.Controls.Add(this.lblCate);
            this.palExItem.Controls.Add(this.ucComCheckBoxList1);
            this.palExItem.Controls.Add(this.ckbNoPLU);
            this.palExItem.Controls.Add(this.BtnQueryAll);
            this.palExItem.Location = new System.Drawing.Point(196, 34);
            this.palExItem.Size = new System.Drawing.Size(300, 120);
            this.palExItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palExItem.Visible = false;
            this.palExItem.Name = "palExItem";
            // 
            // lblVendor
            // 
            this.lblVendor.Location = new System.Drawing.Point(8, 12);
            this.lblVendor.Size = new System.Drawing.Size(50, 12);
            this.lblVendor.Text = "供应商：";
            this.lblVendor.AutoSize = true;
            this.lblVendor.Name = "lblVendor";
            // 
            // cbxVendor
            // 
            this.cbxVendor.Location = new System.Drawing.Point(64, 8);
            this.cbxVendor.Size = new System.Drawing.Size(220, 20);
            this.cbxVendor.Name = "cbxVendor";
            // 
            // lblCate
            // 
            this.lblCate.Location = new System.Drawing.Point(8, 40);
            this.lblCate.Size = new System.Drawing.Size(50, 12);
            this.lblCate.Text = "分类：";
            this.lblCate.AutoSize = true;
            this.lblCate.Name = "lblCate";
            // 
            // ucComCheckBoxList1
            // 
            this.ucComCheckBoxList1.Location = new System.Drawing.Point(64, 36);
            this.ucComCheckBoxList1.Size = new System.Drawing.Size(220, 48);
            this.ucComCheckBoxList1.CheckOnClick = true;
            this.ucComCheckBoxList1.Name = "ucComCheckBoxList1";
            // 
            // ckbNoPLU
            // 
            this.ckbNoPLU.Location = new System.Drawing.Point(8, 92);
            this.ckbNoPLU.Size = new System.Drawing.Size(120, 16);
            this.ckbNoPLU.Text = "无PLU码商品";
            this.ckbNoPLU.AutoSize = true;
            this.ckbNoPLU.Name = "ckbNoPLU";
            // 
            // BtnQueryAll
            // 
            this.BtnQueryAll.Location = new System.Drawing.Point(210, 88);
            this.BtnQueryAll.Size = new System.Drawing.Size(74, 25);
            this.BtnQueryAll.Text = "查询";
            this.BtnQueryAll.UseVisualStyleBackColor = true;
            this.BtnQueryAll.Name = "BtnQueryAll";
            this.BtnQueryAll.Click += new System.EventHandler(this.BtnQueryAllClick);
            // 
            // tbBarcodeList
            // 
            this.tbBarcodeList.Controls.Add(this.tabPageDH);
            this.tbBarcodeList.Controls.Add(this.tabPageDJ);
            this.tbBarcodeList.Controls.Add(this.tabPageSG);
            this.tbBarcodeList.Controls.Add(this.tabPageTLD);
            this.tbBarcodeList.Controls.Add(this.tabPageAB);
            this.tbBarcodeList.Controls.Add(this.tabPageRD);
            this.tbBarcodeList.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbBarcodeList.Height = 24;
            this.tbBarcodeList.SelectedIndex = 0;
            this.tbBarcodeList.Name = "tbBarcodeList";
            // 
            // tabPageDH
            // 
            this.tabPageDH.Tag = "0";
            this.tabPageDH.Text = "大华";
            this.tabPageDH.UseVisualStyleBackColor = true;
            this.tabPageDH.Name = "tabPageDH";
            // 
            // tabPageDJ
            // 
            this.tabPageDJ.Tag = "1";
            this.tabPageDJ.Text = "顶尖";
            this.tabPageDJ.UseVisualStyleBackColor = true;
            this.tabPageDJ.Name = "tabPageDJ";
            // 
            // tabPageSG
            // 
            this.tabPageSG.Tag = "2";
            this.tabPageSG.Text = "寺冈";
            this.tabPageSG.UseVisualStyleBackColor = true;
            this.tabPageSG.Name = "tabPageSG";
            // 
            // tabPageTLD
            // 
            this.tabPageTLD.Tag = "3";
            this.tabPageTLD.Text = "托利多";
            this.tabPageTLD.UseVisualStyleBackColor = true;
            this.tabPageTLD.Name = "tabPageTLD";
            // 
            // tabPageAB
            // 
            this.tabPageAB.Tag = "4";
            this.tabPageAB.Text = "爱宝";
            this.tabPageAB.UseVisualStyleBackColor = true;
            this.tabPageAB.Name = "tabPageAB";
            // 
            // tabPageRD
            // 
            this.tabPageRD.Tag = "5";
            this.tabPageRD.Text = "容大";
            this.tabPageRD.UseVisualStyleBackColor = true;
            this.tabPageRD.Name = "tabPageRD";
            // 
            // dgvBarCodeList
            // 
            this.dgvBarCodeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.elecPLUDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.UpdatePrice,
            this.Down});
            this.dgvBarCodeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBarCodeList.AllowUserToAddRows = false;
            this.dgvBarCodeList.AllowUserToDeleteRows = false;
            this.dgvBarCodeList.RowHeadersVisible = false;
            this.dgvBarCodeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarCodeList.BackgroundColor = System.Drawing.Color.White;
            this.dgvBarCodeList.Name = "dgvBarCodeList";
            this.dgvBarCodeList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBarCodeList_CellContentClick);
            this.dgvBarCodeList.Click += new System.EventHandler(this.dgvBarCodeList_Click);
            this.dgvBarCodeList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBarCodeList_EditingControlShowing);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "选择";
            this.dgvCheckBox.Width = 50;
            this.dgvCheckBox.Name = "dgvCheckBox";
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 140;
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 200;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            // 
            // elecPLUDataGridViewTextBoxColumn
            // 
            this.elecPLUDataGridViewTextBoxColumn.DataPropertyName = "ElecPLU";
            this.elecPLUDataGridViewTextBoxColumn.HeaderText = "PLU码";
            this.elecPLUDataGridViewTextBoxColumn.Width = 90;
            this.elecPLUDataGridViewTextBoxColumn.Name = "elecPLUDataGridViewTextBoxColumn";
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 70;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn.Width = 90;
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            // 
            // UpdatePrice
            // 
            this.UpdatePrice.HeaderText = "改价";
            this.UpdatePrice.Text = "改价";
            this.UpdatePrice.UseColumnTextForButtonValue = true;
            this.UpdatePrice.Width = 70;
            this.UpdatePrice.Name = "UpdatePrice";
            // 
            // Down
            // 
            this.Down.HeaderText = "下载";
            this.Down.Text = "下载";
            this.Down.UseColumnTextForButtonValue = true;
            this.Down.Width = 70;
            this.Down.Name = "Down";
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.chkAll);
            this.palBottom.Controls.Add(this.pagerControl1);
            this.palBottom.Controls.Add(this.radioButton1);
            this.palBottom.Controls.Add(this.radioButton2);
            this.palBottom.Controls.Add(this.radioButton3);
            this.palBottom.Controls.Add(this.BtuPLU);
            this.palBottom.Controls.Add(this.btnSavePlu);
            this.palBottom.Controls.Add(this.lblPriceTans);
            this.palBottom.Controls.Add(this.txtPriceTans);
            this.palBottom.Controls.Add(this.chkDownSpecialPrice);
            this.palBottom.Controls.Add(this.ckbWholePrice);
            this.palBottom.Controls.Add(this.lblSpecialPriceTipe);
            this.palBottom.Controls.Add(this.btnExprotBarCode);
            this.palBottom.Controls.Add(this.btnDown);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Height = 96;
            this.palBottom.Name = "palBottom";
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(10, 10);
            this.chkAll.Size = new System.Drawing.Size(60, 16);
            this.chkAll.Text = "全选";
            this.chkAll.AutoSize = true;
            this.chkAll.Name = "chkAll";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // pagerControl1
            // 
            this.pagerControl1.Location = new System.Drawing.Point(80, 4);
            this.pagerControl1.Size = new System.Drawing.Size(600, 30);
            this.pagerControl1.Name = "pagerControl1";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 44);
            this.radioButton1.Size = new System.Drawing.Size(90, 16);
            this.radioButton1.Text = "按顺序";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(100, 44);
            this.radioButton2.Size = new System.Drawing.Size(90, 16);
            this.radioButton2.Text = "按条码";
            this.radioButton2.AutoSize = true;
            this.radioButton2.Name = "radioButton2";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(190, 44);
            this.radioButton3.Size = new System.Drawing.Size(90, 16);
            this.radioButton3.Text = "清除PLU";
            this.radioButton3.AutoSize = true;
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3CheckedChanged);
            // 
            // BtuPLU
            // 
            this.BtuPLU.Location = new System.Drawing.Point(280, 38);
            this.BtuPLU.Size = new System.Drawing.Size(100, 28);
            this.BtuPLU.Text = "自动生成PLU";
            this.BtuPLU.UseVisualStyleBackColor = true;
            this.BtuPLU.Name = "BtuPLU";
            this.BtuPLU.Click += new System.EventHandler(this.BtuPLU_Click);
            // 
            // btnSavePlu
            // 
            this.btnSavePlu.Location = new System.Drawing.Point(386, 38);
            this.btnSavePlu.Size = new System.Drawing.Size(80, 28);
            this.btnSavePlu.Text = "保存PLU";
            this.btnSavePlu.UseVisualStyleBackColor = true;
            this.btnSavePlu.Name = "btnSavePlu";
            this.btnSavePlu.Click += new System.EventHandler(this.btnSavePlu_Click);
            // 
            // lblPriceTans
            // 
            this.lblPriceTans.Location = new System.Drawing.Point(480, 46);
            this.lblPriceTans.Size = new System.Drawing.Size(60, 12);
            this.lblPriceTans.Text = "价格系数：";
            this.lblPriceTans.AutoSize = true;
            this.lblPriceTans.Name = "lblPriceTans";
            // 
            // txtPriceTans
            // 
            this.txtPriceTans.Location = new System.Drawing.Point(546, 42);
            this.txtPriceTans.Size = new System.Drawing.Size(70, 21);
            this.txtPriceTans.Name = "txtPriceTans";
            // 
            // chkDownSpecialPrice
            // 
            this.chkDownSpecialPrice.Location = new System.Drawing.Point(630, 44);
            this.chkDownSpecialPrice.Size = new System.Drawing.Size(120, 16);
            this.chkDownSpecialPrice.Text = "下发特价";
            this.chkDownSpecialPrice.AutoSize = true;
            this.chkDownSpecialPrice.Name = "chkDownSpecialPrice";
            // 
            // ckbWholePrice
            // 
            this.ckbWholePrice.Location = new System.Drawing.Point(630, 70);
            this.ckbWholePrice.Size = new System.Drawing.Size(120, 16);
            this.ckbWholePrice.Text = "下发批发价";
            this.ckbWholePrice.AutoSize = true;
            this.ckbWholePrice.Name = "ckbWholePrice";
            // 
            // lblSpecialPriceTipe
            // 
            this.lblSpecialPriceTipe.Location = new System.Drawing.Point(480, 72);
            this.lblSpecialPriceTipe.Size = new System.Drawing.Size(140, 12);
            this.lblSpecialPriceTipe.Text = "";
            this.lblSpecialPriceTipe.AutoSize = true;
            this.lblSpecialPriceTipe.Name = "lblSpecialPriceTipe";
            // 
            // btnExprotBarCode
            // 
            this.btnExprotBarCode.Location = new System.Drawing.Point(760, 38);
            this.btnExprotBarCode.Size = new System.Drawing.Size(90, 28);
            this.btnExprotBarCode.Text = "导出";
            this.btnExprotBarCode.UseVisualStyleBackColor = true;
            this.btnExprotBarCode.Name = "btnExprotBarCode";
            this.btnExprotBarCode.Click += new System.EventHandler(this.btnExprotBarCode_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(856, 38);
            this.btnDown.Size = new System.Drawing.Size(100, 28);
            this.btnDown.Text = "下载到条码秤";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.cbTraditional);
            this.tabPageOther.Controls.Add(this.chkUpItemDownBarCode);
            this.tabPageOther.Controls.Add(this.ckbDownPyCode);
            this.tabPageOther.Controls.Add(this.lblAbPort);
            this.tabPageOther.Controls.Add(this.CbbAbBarCodePort);
            this.tabPageOther.Controls.Add(this.ckbBarQueryCt);
            this.tabPageOther.Controls.Add(this.panelHours);
            this.tabPageOther.Controls.Add(this.chkUpPrice);
            this.tabPageOther.Controls.Add(this.label23);
            this.tabPageOther.Controls.Add(this.BtnOther);
            this.tabPageOther.Text = "其他设置";
            this.tabPageOther.UseVisualStyleBackColor = true;
            this.tabPageOther.Name = "tabPageOther";
            // 
            // cbTraditional
            // 
            this.cbTraditional.Location = new System.Drawing.Point(16, 16);
            this.cbTraditional.Size = new System.Drawing.Size(200, 16);
            this.cbTraditional.Text = "商品名称简体转繁体";
            this.cbTraditional.AutoSize = true;
            this.cbTraditional.Name = "cbTraditional";
            // 
            // chkUpItemDownBarCode
            // 
            this.chkUpItemDownBarCode.Location = new System.Drawing.Point(16, 44);
            this.chkUpItemDownBarCode.Size = new System.Drawing.Size(200, 16);
            this.chkUpItemDownBarCode.Text = "上传商品后下发条码秤";
            this.chkUpItemDownBarCode.AutoSize = true;
            this.chkUpItemDownBarCode.Name = "chkUpItemDownBarCode";
            // 
            // ckbDownPyCode
            // 
            this.ckbDownPyCode.Location = new System.Drawing.Point(16, 72);
            this.ckbDownPyCode.Size = new System.Drawing.Size(200, 16);
            this.ckbDownPyCode.Text = "下发拼音码";
            this.ckbDownPyCode.AutoSize = true;
            this.ckbDownPyCode.Name = "ckbDownPyCode";
            // 
            // lblAbPort
            // 
            this.lblAbPort.Location = new System.Drawing.Point(16, 104);
            this.lblAbPort.Size = new System.Drawing.Size(90, 12);
            this.lblAbPort.Text = "爱宝发送端口：";
            this.lblAbPort.AutoSize = true;
            this.lblAbPort.Name = "lblAbPort";
            // 
            // CbbAbBarCodePort
            // 
            this.CbbAbBarCodePort.Location = new System.Drawing.Point(110, 100);
            this.CbbAbBarCodePort.Size = new System.Drawing.Size(100, 20);
            this.CbbAbBarCodePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbAbBarCodePort.Name = "CbbAbBarCodePort";
            // 
            // ckbBarQueryCt
            // 
            this.ckbBarQueryCt.Location = new System.Drawing.Point(16, 136);
            this.ckbBarQueryCt.Size = new System.Drawing.Size(200, 16);
            this.ckbBarQueryCt.Text = "条码查询次数";
            this.ckbBarQueryCt.AutoSize = true;
            this.ckbBarQueryCt.Name = "ckbBarQueryCt";
            // 
            // panelHours
            // 
            this.panelHours.Controls.Add(this.lblBarQueryTime);
            this.panelHours.Controls.Add(this.BarQueryTime);
            this.panelHours.Location = new System.Drawing.Point(220, 130);
            this.panelHours.Size = new System.Drawing.Size(200, 28);
            this.panelHours.Visible = false;
            this.panelHours.Name = "panelHours";
            // 
            // lblBarQueryTime
            // 
            this.lblBarQueryTime.Location = new System.Drawing.Point(4, 8);
            this.lblBarQueryTime.Size = new System.Drawing.Size(60, 12);
            this.lblBarQueryTime.Text = "查询次数：";
            this.lblBarQueryTime.AutoSize = true;
            this.lblBarQueryTime.Name = "lblBarQueryTime";
            // 
            // BarQueryTime
            // 
            this.BarQueryTime.Location = new System.Drawing.Point(70, 4);
            this.BarQueryTime.Size = new System.Drawing.Size(80, 21);
            this.BarQueryTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.BarQueryTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.BarQueryTime.Name = "BarQueryTime";
            // 
            // chkUpPrice
            // 
            this.chkUpPrice.Location = new System.Drawing.Point(16, 168);
            this.chkUpPrice.Size = new System.Drawing.Size(200, 16);
            this.chkUpPrice.Text = "本地临时改价";
            this.chkUpPrice.AutoSize = true;
            this.chkUpPrice.Name = "chkUpPrice";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(220, 170);
            this.label23.Size = new System.Drawing.Size(300, 12);
            this.label23.Text = "开启后商品价格只在本机临时修改";
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            // 
            // BtnOther
            // 
            this.BtnOther.Location = new System.Drawing.Point(16, 204);
            this.BtnOther.Size = new System.Drawing.Size(90, 30);
            this.BtnOther.Text = "保存";
            this.BtnOther.UseVisualStyleBackColor = true;
            this.BtnOther.Name = "BtnOther";
            this.BtnOther.Click += new System.EventHandler(this.BtnOtherClick);
            // 
            // tabPageScale
            // 
            this.tabPageScale.Controls.Add(this.dgvScale);
            this.tabPageScale.Controls.Add(this.palScale);
            this.tabPageScale.Text = "条码秤管理";
            this.tabPageScale.UseVisualStyleBackColor = true;
            this.tabPageScale.Name = "tabPageScale";
            // 
            // palScale
            // 
            this.palScale.Controls.Add(this.lblBrand);
            this.palScale.Controls.Add(this.cmbBrand);
            this.palScale.Controls.Add(this.BtnScaleQuery);
            this.palScale.Controls.Add(this.BtnDownSet);
            this.palScale.Dock = System.Windows.Forms.DockStyle.Top;
            this.palScale.Height = 44;
            this.palScale.Name = "palScale";
            // 
            // lblBrand
            // 
            this.lblBrand.Location = new System.Drawing.Point(10, 16);
            this.lblBrand.Size = new System.Drawing.Size(40, 12);
            this.lblBrand.Text = "品牌：";
            this.lblBrand.AutoSize = true;
            this.lblBrand.Name = "lblBrand";
            // 
            // cmbBrand
            // 
            this.cmbBrand.Location = new System.Drawing.Point(56, 12);
            this.cmbBrand.Size = new System.Drawing.Size(120, 20);
            this.cmbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBrand.Name = "cmbBrand";
            // 
            // BtnScaleQuery
            // 
            this.BtnScaleQuery.Location = new System.Drawing.Point(186, 9);
            this.BtnScaleQuery.Size = new System.Drawing.Size(70, 26);
            this.BtnScaleQuery.Text = "查询";
            this.BtnScaleQuery.UseVisualStyleBackColor = true;
            this.BtnScaleQuery.Name = "BtnScaleQuery";
            this.BtnScaleQuery.Click += new System.EventHandler(this.BtnScaleQueryClick);
            // 
            // BtnDownSet
            // 
            this.BtnDownSet.Location = new System.Drawing.Point(262, 9);
            this.BtnDownSet.Size = new System.Drawing.Size(90, 26);
            this.BtnDownSet.Text = "条码秤设置";
            this.BtnDownSet.UseVisualStyleBackColor = true;
            this.BtnDownSet.Name = "BtnDownSet";
            this.BtnDownSet.Click += new System.EventHandler(this.BtnDownSetClick);
            // 
            // dgvScale
            // 
            this.dgvScale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScaleName,
            this.colScaleIP,
            this.colScaleBrand,
            this.colScalePLUType,
            this.colScaleDel});
            this.dgvScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScale.AutoGenerateColumns = false;
            this.dgvScale.AllowUserToAddRows = false;
            this.dgvScale.AllowUserToDeleteRows = false;
            this.dgvScale.ReadOnly = true;
            this.dgvScale.RowHeadersVisible = false;
            this.dgvScale.BackgroundColor = System.Drawing.Color.White;
            this.dgvScale.Name = "dgvScale";
            this.dgvScale.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScaleCellContentClick);
            // 
            // colScaleName
            // 
            this.colScaleName.DataPropertyName = "IPName";
            this.colScaleName.HeaderText = "秤名称";
            this.colScaleName.Width = 160;
            this.colScaleName.Name = "colScaleName";
            // 
            // colScaleIP
            // 
            this.colScaleIP.DataPropertyName = "IP";
            this.colScaleIP.HeaderText = "IP地址";
            this.colScaleIP.Width = 140;
            this.colScaleIP.Name = "colScaleIP";
            // 
            // colScaleBrand
            // 
            this.colScaleBrand.DataPropertyName = "BrandName";
            this.colScaleBrand.HeaderText = "品牌";
            this.colScaleBrand.Width = 100;
            this.colScaleBrand.Name = "colScaleBrand";
            // 
            // colScalePLUType
            // 
            this.colScalePLUType.DataPropertyName = "PLUTypeName";
            this.colScalePLUType.HeaderText = "秤类型";
            this.colScalePLUType.Width = 120;
            this.colScalePLUType.Name = "colScalePLUType";
            // 
            // colScaleDel
            // 
            this.colScaleDel.DataPropertyName = "Del";
            this.colScaleDel.HeaderText = "操作";
            this.colScaleDel.Width = 70;
            this.colScaleDel.Name = "colScaleDel";
            // 
            // FrmBarCodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Text = "条码秤";
            this.Controls.Add(this.tbBarcode);
            this.Name = "FrmBarCodeList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBarCodeList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PicBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarCodeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarQueryTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScale)).EndInit();
            this.tbBarcode.ResumeLayout(false);
            this.tabPageSet.ResumeLayout(false);
            this.tabPageSet.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.GbComputer.ResumeLayout(false);
            this.GbComputer.PerformLayout();
            this.GbBarCode.ResumeLayout(false);
            this.GbBarCode.PerformLayout();
            this.tabPageItem.ResumeLayout(false);
            this.tabPageItem.PerformLayout();
            this.palTop.ResumeLayout(false);
            this.palTop.PerformLayout();
            this.palExItem.ResumeLayout(false);
            this.palExItem.PerformLayout();
            this.tbBarcodeList.ResumeLayout(false);
            this.tabPageDH.ResumeLayout(false);
            this.tabPageDH.PerformLayout();
            this.tabPageDJ.ResumeLayout(false);
            this.tabPageDJ.PerformLayout();
            this.tabPageSG.ResumeLayout(false);
            this.tabPageSG.PerformLayout();
            this.tabPageTLD.ResumeLayout(false);
            this.tabPageTLD.PerformLayout();
            this.tabPageAB.ResumeLayout(false);
            this.tabPageAB.PerformLayout();
            this.tabPageRD.ResumeLayout(false);
            this.tabPageRD.PerformLayout();
            this.palBottom.ResumeLayout(false);
            this.palBottom.PerformLayout();
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            this.panelHours.ResumeLayout(false);
            this.panelHours.PerformLayout();
            this.tabPageScale.ResumeLayout(false);
            this.tabPageScale.PerformLayout();
            this.palScale.ResumeLayout(false);
            this.palScale.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbBarcode;
        private System.Windows.Forms.TabPage tabPageSet;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblBarcodeSet;
        private System.Windows.Forms.ComboBox comboBoxBarcodeSet;
        private System.Windows.Forms.Label lblBarCalc;
        private System.Windows.Forms.ComboBox cbbBarCalc;
        private System.Windows.Forms.PictureBox PicBar;
        private System.Windows.Forms.GroupBox GbComputer;
        private System.Windows.Forms.Label lblElecJE;
        private System.Windows.Forms.ComboBox comElecJE;
        private System.Windows.Forms.ComboBox cmbElecJeMult;
        private System.Windows.Forms.Label lblElecZL;
        private System.Windows.Forms.ComboBox comElecZL;
        private System.Windows.Forms.ComboBox comLinkElecPrcRound;
        private System.Windows.Forms.RadioButton RbLinkElecCustPrice;
        private System.Windows.Forms.RadioButton RbLinkElecNsPrice;
        private System.Windows.Forms.CheckBox chbLinkElecNsPrice;
        private System.Windows.Forms.CheckBox cbLinkUseBarCodeAmt;
        private System.Windows.Forms.CheckBox cbLinkUsePcsDecimal;
        private System.Windows.Forms.GroupBox GbBarCode;
        private System.Windows.Forms.Label lblSElecJE;
        private System.Windows.Forms.ComboBox comSElecJE;
        private System.Windows.Forms.Label lblSElecZL;
        private System.Windows.Forms.ComboBox comSElecZL;
        private System.Windows.Forms.RadioButton RbLink18UseAmtQty;
        private System.Windows.Forms.CheckBox ChkLinkUseItemPrice;
        private System.Windows.Forms.RadioButton RbLink18UsePriceQty;
        private System.Windows.Forms.Label lblElecPrefixItem;
        private System.Windows.Forms.TextBox txtElecPrefixItem;
        private System.Windows.Forms.CheckBox chkDownElecPrefixItem;
        private System.Windows.Forms.CheckBox cbDownStoreNo;
        private DrasaRia.TControl.UCCheckBox UcAutoDown;
        private System.Windows.Forms.Button btnSaveTm;
        private System.Windows.Forms.Button BtnHelper;
        private System.Windows.Forms.TabPage tabPageItem;
        private System.Windows.Forms.Panel palTop;
        private TextBoxWatermark.WatermarkTextBox txtSeach;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button BtnQueryNew;
        private System.Windows.Forms.Label lblElecBar;
        private System.Windows.Forms.ComboBox comboElecBar;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.CheckBox ckbAll;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown cbLabel;
        private System.Windows.Forms.Label lblAb;
        private System.Windows.Forms.ComboBox cbbAb;
        private System.Windows.Forms.PictureBox picAttention;
        private System.Windows.Forms.Panel palExItem;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.ComboBox cbxVendor;
        private System.Windows.Forms.Label lblCate;
        private DrasaRia.ItemManageUI.UCControl.UCComCheckBoxList ucComCheckBoxList1;
        private System.Windows.Forms.CheckBox ckbNoPLU;
        private System.Windows.Forms.Button BtnQueryAll;
        private System.Windows.Forms.TabControl tbBarcodeList;
        private System.Windows.Forms.TabPage tabPageDH;
        private System.Windows.Forms.TabPage tabPageDJ;
        private System.Windows.Forms.TabPage tabPageSG;
        private System.Windows.Forms.TabPage tabPageTLD;
        private System.Windows.Forms.TabPage tabPageAB;
        private System.Windows.Forms.TabPage tabPageRD;
        private System.Windows.Forms.DataGridView dgvBarCodeList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn elecPLUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn UpdatePrice;
        private System.Windows.Forms.DataGridViewButtonColumn Down;
        private System.Windows.Forms.Panel palBottom;
        private System.Windows.Forms.CheckBox chkAll;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Button BtuPLU;
        private System.Windows.Forms.Button btnSavePlu;
        private System.Windows.Forms.Label lblPriceTans;
        private TextBoxWatermark.WatermarkTextBox txtPriceTans;
        private System.Windows.Forms.CheckBox chkDownSpecialPrice;
        private System.Windows.Forms.CheckBox ckbWholePrice;
        private System.Windows.Forms.Label lblSpecialPriceTipe;
        private System.Windows.Forms.Button btnExprotBarCode;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.CheckBox cbTraditional;
        private System.Windows.Forms.CheckBox chkUpItemDownBarCode;
        private System.Windows.Forms.CheckBox ckbDownPyCode;
        private System.Windows.Forms.Label lblAbPort;
        private System.Windows.Forms.ComboBox CbbAbBarCodePort;
        private System.Windows.Forms.CheckBox ckbBarQueryCt;
        private System.Windows.Forms.Panel panelHours;
        private System.Windows.Forms.Label lblBarQueryTime;
        private System.Windows.Forms.NumericUpDown BarQueryTime;
        private System.Windows.Forms.CheckBox chkUpPrice;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button BtnOther;
        private System.Windows.Forms.TabPage tabPageScale;
        private System.Windows.Forms.Panel palScale;
        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.ComboBox cmbBrand;
        private System.Windows.Forms.Button BtnScaleQuery;
        private System.Windows.Forms.Button BtnDownSet;
        private System.Windows.Forms.DataGridView dgvScale;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScaleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScaleIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScaleBrand;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScalePLUType;
        private System.Windows.Forms.DataGridViewButtonColumn colScaleDel;
    }
}
