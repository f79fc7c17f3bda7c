namespace DrasaRia.ItemManageUI
{
    partial class FrmDiscriptionEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnCode = new DrasaRia.TControl.TButton();
            this.lblItemName = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblPYCode = new System.Windows.Forms.Label();
            this.txtPYCode = new System.Windows.Forms.TextBox();
            this.lblSpecification = new System.Windows.Forms.Label();
            this.txtSpecification = new System.Windows.Forms.TextBox();
            this.lblUnitId = new System.Windows.Forms.Label();
            this.cmbUnitId = new System.Windows.Forms.ComboBox();
            this.lblCategoryId = new System.Windows.Forms.Label();
            this.cmbCategoryId = new System.Windows.Forms.ComboBox();
            this.lblBrandId = new System.Windows.Forms.Label();
            this.cmbBrandId = new System.Windows.Forms.ComboBox();
            this.lblVendor = new System.Windows.Forms.Label();
            this.cmbPlaceOrigin = new System.Windows.Forms.ComboBox();
            this.btnV = new DrasaRia.TControl.TButton();
            this.lblPlaceOrigin = new System.Windows.Forms.Label();
            this.txtPlaceOrigin = new System.Windows.Forms.TextBox();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.lblVipPrice1 = new System.Windows.Forms.Label();
            this.txtVipPrice1 = new System.Windows.Forms.TextBox();
            this.lblWholePrice1 = new System.Windows.Forms.Label();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.lblMinPrice = new System.Windows.Forms.Label();
            this.txtMinPrice = new System.Windows.Forms.TextBox();
            this.lblSelfNum = new System.Windows.Forms.Label();
            this.txtSelfNum = new System.Windows.Forms.TextBox();
            this.btnSelfNum = new DrasaRia.TControl.TButton();
            this.lblInitStock = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblInternalCode = new System.Windows.Forms.Label();
            this.txtInternalCode = new System.Windows.Forms.TextBox();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.dtpProductionDate = new System.Windows.Forms.DateTimePicker();
            this.lblValidityDays = new System.Windows.Forms.Label();
            this.txtValidityDays = new System.Windows.Forms.TextBox();
            this.lblIsPoint = new System.Windows.Forms.Label();
            this.comIsPoint = new System.Windows.Forms.ComboBox();
            this.lblPointValue = new System.Windows.Forms.Label();
            this.txtPointValue = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblgrossWeight = new System.Windows.Forms.Label();
            this.txtgrossWeight = new System.Windows.Forms.TextBox();
            this.lblSortNo = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblRateText = new System.Windows.Forms.Label();
            this.lblCreate = new System.Windows.Forms.Label();
            this.lblCreatetime = new System.Windows.Forms.Label();
            this.lblItemType = new System.Windows.Forms.Label();
            this.pnlItemType = new System.Windows.Forms.Panel();
            this.rbnItemType1 = new System.Windows.Forms.RadioButton();
            this.rbnItemType2 = new System.Windows.Forms.RadioButton();
            this.rbnItemType3 = new System.Windows.Forms.RadioButton();
            this.lblMeasureFlag = new System.Windows.Forms.Label();
            this.pnlMeasureFlag = new System.Windows.Forms.Panel();
            this.rbnMeasureFlag = new System.Windows.Forms.RadioButton();
            this.rbnMeasureFlag2 = new System.Windows.Forms.RadioButton();
            this.rbnMeasureFlag3 = new System.Windows.Forms.RadioButton();
            this.rbnMeasureFlag4 = new System.Windows.Forms.RadioButton();
            this.lblstates = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.rbnStatus1 = new System.Windows.Forms.RadioButton();
            this.rbnStatus2 = new System.Windows.Forms.RadioButton();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.chbIsFee = new System.Windows.Forms.CheckBox();
            this.chkIsEnjoyVIPPrice = new System.Windows.Forms.CheckBox();
            this.chkUnPrice = new System.Windows.Forms.CheckBox();
            this.chkUnQuantity = new System.Windows.Forms.CheckBox();
            this.chkIsLablePrint = new System.Windows.Forms.CheckBox();
            this.chbIsOnlineSale = new System.Windows.Forms.CheckBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblVipPrice2 = new System.Windows.Forms.Label();
            this.txtVipPrice2 = new System.Windows.Forms.TextBox();
            this.lblVipPrice3 = new System.Windows.Forms.Label();
            this.txtVipPrice3 = new System.Windows.Forms.TextBox();
            this.lblVipPrice4 = new System.Windows.Forms.Label();
            this.txtVipPrice4 = new System.Windows.Forms.TextBox();
            this.lblVipPrice5 = new System.Windows.Forms.Label();
            this.txtVipPrice5 = new System.Windows.Forms.TextBox();
            this.lblWholePrice2 = new System.Windows.Forms.Label();
            this.txtWholePrice2 = new System.Windows.Forms.TextBox();
            this.lblWholePrice3 = new System.Windows.Forms.Label();
            this.txtWholePrice3 = new System.Windows.Forms.TextBox();
            this.lblWholePrice4 = new System.Windows.Forms.Label();
            this.txtWholePrice4 = new System.Windows.Forms.TextBox();
            this.lblWholePrice5 = new System.Windows.Forms.Label();
            this.txtWholePrice5 = new System.Windows.Forms.TextBox();
            this.lblMinStock = new System.Windows.Forms.Label();
            this.txtMinStock = new System.Windows.Forms.TextBox();
            this.lblMaxStock = new System.Windows.Forms.Label();
            this.txtMaxStock = new System.Windows.Forms.TextBox();
            this.lblDeductType = new System.Windows.Forms.Label();
            this.cmbDeductType = new System.Windows.Forms.ComboBox();
            this.lblDeductValue = new System.Windows.Forms.Label();
            this.txtDeductValue = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtkitchen = new System.Windows.Forms.TextBox();
            this.btnAddkitchen = new DrasaRia.TControl.TButton();
            this.lblDynamic = new System.Windows.Forms.Label();
            this.btnAddDynamic = new DrasaRia.TControl.TButton();
            this.flpDynaGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.flpDyNew = new System.Windows.Forms.FlowLayoutPanel();
            this.lblImage = new System.Windows.Forms.Label();
            this.ptbImage = new System.Windows.Forms.PictureBox();
            this.btnChooice = new DrasaRia.TControl.TButton();
            this.btnDel = new DrasaRia.TControl.TButton();
            this.btnImageAction = new DrasaRia.TControl.TButton();
            this.lblChooineCode = new System.Windows.Forms.Label();
            this.txtChooineCode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.lblCodeCount = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.dgvCodes = new DrasaRia.TControl.TDataGridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.chb = new System.Windows.Forms.CheckBox();
            this.chbCopy = new System.Windows.Forms.CheckBox();
            this.chkCopyItemName = new System.Windows.Forms.CheckBox();
            this.chkPrintItem = new System.Windows.Forms.CheckBox();
            this.chkisAutoFillPrice = new System.Windows.Forms.CheckBox();
            this.btnContinue = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btncall = new DrasaRia.TControl.TButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvItemoperation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvItemPackagingCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemOlditemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCodesOperation1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvCodesOtherCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCommealMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemMultiCodeMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.uploadImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlItemType.SuspendLayout();
            this.pnlMeasureFlag.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.flpDynaGroup.SuspendLayout();
            this.flpDyNew.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCommealMasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMultiCodeMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Text = "商品条码：";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCode.AutoSize = false;
            this.lblCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCode.Location = new System.Drawing.Point(10, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 20);
            this.lblCode.TabIndex = 0;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCode.Location = new System.Drawing.Point(95, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(120, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // btnCode
            // 
            this.btnCode.Text = "生成";
            this.btnCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Location = new System.Drawing.Point(218, 11);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(45, 25);
            this.btnCode.TabIndex = 2;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // lblItemName
            // 
            this.lblItemName.Text = "商品名称：";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemName.AutoSize = false;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblItemName.Location = new System.Drawing.Point(285, 16);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(80, 20);
            this.lblItemName.TabIndex = 3;
            // 
            // txtItemName
            // 
            this.txtItemName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtItemName.Location = new System.Drawing.Point(370, 12);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(170, 23);
            this.txtItemName.TabIndex = 4;
            this.txtItemName.Leave += new System.EventHandler(this.txtItemName_Leave);
            // 
            // lblPYCode
            // 
            this.lblPYCode.Text = "拼音码：";
            this.lblPYCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPYCode.AutoSize = false;
            this.lblPYCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPYCode.Location = new System.Drawing.Point(560, 16);
            this.lblPYCode.Name = "lblPYCode";
            this.lblPYCode.Size = new System.Drawing.Size(80, 20);
            this.lblPYCode.TabIndex = 5;
            // 
            // txtPYCode
            // 
            this.txtPYCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPYCode.Location = new System.Drawing.Point(645, 12);
            this.txtPYCode.Name = "txtPYCode";
            this.txtPYCode.Size = new System.Drawing.Size(170, 23);
            this.txtPYCode.TabIndex = 6;
            // 
            // lblSpecification
            // 
            this.lblSpecification.Text = "规格：";
            this.lblSpecification.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpecification.AutoSize = false;
            this.lblSpecification.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSpecification.Location = new System.Drawing.Point(10, 50);
            this.lblSpecification.Name = "lblSpecification";
            this.lblSpecification.Size = new System.Drawing.Size(80, 20);
            this.lblSpecification.TabIndex = 7;
            // 
            // txtSpecification
            // 
            this.txtSpecification.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpecification.Location = new System.Drawing.Point(95, 46);
            this.txtSpecification.Name = "txtSpecification";
            this.txtSpecification.Size = new System.Drawing.Size(170, 23);
            this.txtSpecification.TabIndex = 8;
            // 
            // lblUnitId
            // 
            this.lblUnitId.Text = "单位：";
            this.lblUnitId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnitId.AutoSize = false;
            this.lblUnitId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblUnitId.Location = new System.Drawing.Point(285, 50);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(80, 20);
            this.lblUnitId.TabIndex = 9;
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbUnitId.FormattingEnabled = true;
            this.cmbUnitId.Location = new System.Drawing.Point(370, 46);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(170, 23);
            this.cmbUnitId.TabIndex = 10;
            // 
            // lblCategoryId
            // 
            this.lblCategoryId.Text = "类别：";
            this.lblCategoryId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCategoryId.AutoSize = false;
            this.lblCategoryId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCategoryId.Location = new System.Drawing.Point(560, 50);
            this.lblCategoryId.Name = "lblCategoryId";
            this.lblCategoryId.Size = new System.Drawing.Size(80, 20);
            this.lblCategoryId.TabIndex = 11;
            // 
            // cmbCategoryId
            // 
            this.cmbCategoryId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbCategoryId.FormattingEnabled = true;
            this.cmbCategoryId.Location = new System.Drawing.Point(645, 46);
            this.cmbCategoryId.Name = "cmbCategoryId";
            this.cmbCategoryId.Size = new System.Drawing.Size(170, 23);
            this.cmbCategoryId.TabIndex = 12;
            this.cmbCategoryId.SelectionChangeCommitted += new System.EventHandler(this.cmbCategoryId_SelectionChangeCommitted);
            // 
            // lblBrandId
            // 
            this.lblBrandId.Text = "品牌：";
            this.lblBrandId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBrandId.AutoSize = false;
            this.lblBrandId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblBrandId.Location = new System.Drawing.Point(10, 84);
            this.lblBrandId.Name = "lblBrandId";
            this.lblBrandId.Size = new System.Drawing.Size(80, 20);
            this.lblBrandId.TabIndex = 13;
            // 
            // cmbBrandId
            // 
            this.cmbBrandId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbBrandId.FormattingEnabled = true;
            this.cmbBrandId.Location = new System.Drawing.Point(95, 80);
            this.cmbBrandId.Name = "cmbBrandId";
            this.cmbBrandId.Size = new System.Drawing.Size(170, 23);
            this.cmbBrandId.TabIndex = 14;
            // 
            // lblVendor
            // 
            this.lblVendor.Text = "供应商：";
            this.lblVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVendor.AutoSize = false;
            this.lblVendor.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblVendor.Location = new System.Drawing.Point(285, 84);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(80, 20);
            this.lblVendor.TabIndex = 15;
            // 
            // cmbPlaceOrigin
            // 
            this.cmbPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbPlaceOrigin.FormattingEnabled = true;
            this.cmbPlaceOrigin.Location = new System.Drawing.Point(370, 80);
            this.cmbPlaceOrigin.Name = "cmbPlaceOrigin";
            this.cmbPlaceOrigin.Size = new System.Drawing.Size(120, 23);
            this.cmbPlaceOrigin.TabIndex = 16;
            this.cmbPlaceOrigin.TextUpdate += new System.EventHandler(this.cmbPlaceOrigin_TextUpdate);
            // 
            // btnV
            // 
            this.btnV.Text = "...";
            this.btnV.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnV.UseVisualStyleBackColor = true;
            this.btnV.Location = new System.Drawing.Point(493, 79);
            this.btnV.Name = "btnV";
            this.btnV.Size = new System.Drawing.Size(45, 25);
            this.btnV.TabIndex = 17;
            this.btnV.Click += new System.EventHandler(this.btnV_Click);
            // 
            // lblPlaceOrigin
            // 
            this.lblPlaceOrigin.Text = "产地：";
            this.lblPlaceOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPlaceOrigin.AutoSize = false;
            this.lblPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPlaceOrigin.Location = new System.Drawing.Point(560, 84);
            this.lblPlaceOrigin.Name = "lblPlaceOrigin";
            this.lblPlaceOrigin.Size = new System.Drawing.Size(80, 20);
            this.lblPlaceOrigin.TabIndex = 18;
            // 
            // txtPlaceOrigin
            // 
            this.txtPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPlaceOrigin.Location = new System.Drawing.Point(645, 80);
            this.txtPlaceOrigin.Name = "txtPlaceOrigin";
            this.txtPlaceOrigin.Size = new System.Drawing.Size(170, 23);
            this.txtPlaceOrigin.TabIndex = 19;
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.Text = "进货价：";
            this.lblPurchasePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPurchasePrice.AutoSize = false;
            this.lblPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPurchasePrice.Location = new System.Drawing.Point(10, 118);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(80, 20);
            this.lblPurchasePrice.TabIndex = 20;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPurchasePrice.Location = new System.Drawing.Point(95, 114);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(170, 23);
            this.txtPurchasePrice.TabIndex = 21;
            this.txtPurchasePrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtPurchasePrice_Validating);
            this.txtPurchasePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPurchasePrice_MouseUp);
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.Text = "销售价：";
            this.lblRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRetailPrice.AutoSize = false;
            this.lblRetailPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRetailPrice.Location = new System.Drawing.Point(285, 118);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(80, 20);
            this.lblRetailPrice.TabIndex = 22;
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtRetailPrice.Location = new System.Drawing.Point(370, 114);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(170, 23);
            this.txtRetailPrice.TabIndex = 23;
            this.txtRetailPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtRetailPrice_Validating);
            this.txtRetailPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRetailPrice_MouseUp);
            // 
            // lblVipPrice1
            // 
            this.lblVipPrice1.Text = "会员价：";
            this.lblVipPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice1.AutoSize = false;
            this.lblVipPrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblVipPrice1.Location = new System.Drawing.Point(560, 118);
            this.lblVipPrice1.Name = "lblVipPrice1";
            this.lblVipPrice1.Size = new System.Drawing.Size(80, 20);
            this.lblVipPrice1.TabIndex = 24;
            // 
            // txtVipPrice1
            // 
            this.txtVipPrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice1.Location = new System.Drawing.Point(645, 114);
            this.txtVipPrice1.Name = "txtVipPrice1";
            this.txtVipPrice1.Size = new System.Drawing.Size(170, 23);
            this.txtVipPrice1.TabIndex = 25;
            this.txtVipPrice1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice1_MouseUp);
            // 
            // lblWholePrice1
            // 
            this.lblWholePrice1.Text = "批发价：";
            this.lblWholePrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice1.AutoSize = false;
            this.lblWholePrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice1.Location = new System.Drawing.Point(10, 152);
            this.lblWholePrice1.Name = "lblWholePrice1";
            this.lblWholePrice1.Size = new System.Drawing.Size(80, 20);
            this.lblWholePrice1.TabIndex = 26;
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice1.Location = new System.Drawing.Point(95, 148);
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(170, 23);
            this.txtWholePrice1.TabIndex = 27;
            this.txtWholePrice1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice1_MouseUp);
            // 
            // lblMinPrice
            // 
            this.lblMinPrice.Text = "最低售价：";
            this.lblMinPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMinPrice.AutoSize = false;
            this.lblMinPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblMinPrice.Location = new System.Drawing.Point(285, 152);
            this.lblMinPrice.Name = "lblMinPrice";
            this.lblMinPrice.Size = new System.Drawing.Size(80, 20);
            this.lblMinPrice.TabIndex = 28;
            // 
            // txtMinPrice
            // 
            this.txtMinPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtMinPrice.Location = new System.Drawing.Point(370, 148);
            this.txtMinPrice.Name = "txtMinPrice";
            this.txtMinPrice.Size = new System.Drawing.Size(170, 23);
            this.txtMinPrice.TabIndex = 29;
            // 
            // lblSelfNum
            // 
            this.lblSelfNum.Text = "自编码：";
            this.lblSelfNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSelfNum.AutoSize = false;
            this.lblSelfNum.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSelfNum.Location = new System.Drawing.Point(560, 152);
            this.lblSelfNum.Name = "lblSelfNum";
            this.lblSelfNum.Size = new System.Drawing.Size(80, 20);
            this.lblSelfNum.TabIndex = 30;
            // 
            // txtSelfNum
            // 
            this.txtSelfNum.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSelfNum.Location = new System.Drawing.Point(645, 148);
            this.txtSelfNum.Name = "txtSelfNum";
            this.txtSelfNum.Size = new System.Drawing.Size(120, 23);
            this.txtSelfNum.TabIndex = 31;
            this.txtSelfNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSelfNumKeyPress);
            // 
            // btnSelfNum
            // 
            this.btnSelfNum.Text = "生成";
            this.btnSelfNum.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnSelfNum.UseVisualStyleBackColor = true;
            this.btnSelfNum.Location = new System.Drawing.Point(768, 147);
            this.btnSelfNum.Name = "btnSelfNum";
            this.btnSelfNum.Size = new System.Drawing.Size(45, 25);
            this.btnSelfNum.TabIndex = 32;
            this.btnSelfNum.Click += new System.EventHandler(this.btnSelfNum_Click);
            // 
            // lblInitStock
            // 
            this.lblInitStock.Text = "初始库存：";
            this.lblInitStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInitStock.AutoSize = false;
            this.lblInitStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblInitStock.Location = new System.Drawing.Point(10, 186);
            this.lblInitStock.Name = "lblInitStock";
            this.lblInitStock.Size = new System.Drawing.Size(80, 20);
            this.lblInitStock.TabIndex = 33;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtQty.Location = new System.Drawing.Point(95, 182);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(170, 23);
            this.txtQty.TabIndex = 34;
            // 
            // lblInternalCode
            // 
            this.lblInternalCode.Text = "货号：";
            this.lblInternalCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInternalCode.AutoSize = false;
            this.lblInternalCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblInternalCode.Location = new System.Drawing.Point(285, 186);
            this.lblInternalCode.Name = "lblInternalCode";
            this.lblInternalCode.Size = new System.Drawing.Size(80, 20);
            this.lblInternalCode.TabIndex = 35;
            // 
            // txtInternalCode
            // 
            this.txtInternalCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtInternalCode.Location = new System.Drawing.Point(370, 182);
            this.txtInternalCode.Name = "txtInternalCode";
            this.txtInternalCode.Size = new System.Drawing.Size(170, 23);
            this.txtInternalCode.TabIndex = 36;
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.Text = "生产日期：";
            this.lblProductionDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProductionDate.AutoSize = false;
            this.lblProductionDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblProductionDate.Location = new System.Drawing.Point(560, 186);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Size = new System.Drawing.Size(80, 20);
            this.lblProductionDate.TabIndex = 37;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.dtpProductionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpProductionDate.ShowCheckBox = true;
            this.dtpProductionDate.Location = new System.Drawing.Point(645, 182);
            this.dtpProductionDate.Name = "dtpProductionDate";
            this.dtpProductionDate.Size = new System.Drawing.Size(170, 23);
            this.dtpProductionDate.TabIndex = 38;
            // 
            // lblValidityDays
            // 
            this.lblValidityDays.Text = "保质天数：";
            this.lblValidityDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValidityDays.AutoSize = false;
            this.lblValidityDays.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblValidityDays.Location = new System.Drawing.Point(10, 220);
            this.lblValidityDays.Name = "lblValidityDays";
            this.lblValidityDays.Size = new System.Drawing.Size(80, 20);
            this.lblValidityDays.TabIndex = 39;
            // 
            // txtValidityDays
            // 
            this.txtValidityDays.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtValidityDays.Location = new System.Drawing.Point(95, 216);
            this.txtValidityDays.Name = "txtValidityDays";
            this.txtValidityDays.Size = new System.Drawing.Size(170, 23);
            this.txtValidityDays.TabIndex = 40;
            // 
            // lblIsPoint
            // 
            this.lblIsPoint.Text = "积分方式：";
            this.lblIsPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIsPoint.AutoSize = false;
            this.lblIsPoint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblIsPoint.Location = new System.Drawing.Point(285, 220);
            this.lblIsPoint.Name = "lblIsPoint";
            this.lblIsPoint.Size = new System.Drawing.Size(80, 20);
            this.lblIsPoint.TabIndex = 41;
            // 
            // comIsPoint
            // 
            this.comIsPoint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.comIsPoint.FormattingEnabled = true;
            this.comIsPoint.Location = new System.Drawing.Point(370, 216);
            this.comIsPoint.Name = "comIsPoint";
            this.comIsPoint.Size = new System.Drawing.Size(170, 23);
            this.comIsPoint.TabIndex = 42;
            this.comIsPoint.SelectedIndexChanged += new System.EventHandler(this.comIsPoint_SelectedIndexChanged);
            // 
            // lblPointValue
            // 
            this.lblPointValue.Text = "积分值：";
            this.lblPointValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPointValue.AutoSize = false;
            this.lblPointValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPointValue.Location = new System.Drawing.Point(560, 220);
            this.lblPointValue.Name = "lblPointValue";
            this.lblPointValue.Size = new System.Drawing.Size(80, 20);
            this.lblPointValue.TabIndex = 43;
            // 
            // txtPointValue
            // 
            this.txtPointValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPointValue.Location = new System.Drawing.Point(645, 216);
            this.txtPointValue.Name = "txtPointValue";
            this.txtPointValue.Size = new System.Drawing.Size(170, 23);
            this.txtPointValue.TabIndex = 44;
            this.txtPointValue.TextChanged += new System.EventHandler(this.txtPointValue_TextChanged);
            this.txtPointValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPointValue_KeyPress);
            // 
            // lblColor
            // 
            this.lblColor.Text = "颜色：";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblColor.AutoSize = false;
            this.lblColor.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblColor.Location = new System.Drawing.Point(10, 254);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(80, 20);
            this.lblColor.TabIndex = 45;
            // 
            // txtColor
            // 
            this.txtColor.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtColor.Location = new System.Drawing.Point(95, 250);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(170, 23);
            this.txtColor.TabIndex = 46;
            // 
            // lblSize
            // 
            this.lblSize.Text = "尺码：";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSize.AutoSize = false;
            this.lblSize.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSize.Location = new System.Drawing.Point(285, 254);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(80, 20);
            this.lblSize.TabIndex = 47;
            // 
            // txtSize
            // 
            this.txtSize.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSize.Location = new System.Drawing.Point(370, 250);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(170, 23);
            this.txtSize.TabIndex = 48;
            // 
            // lblgrossWeight
            // 
            this.lblgrossWeight.Text = "毛重：";
            this.lblgrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblgrossWeight.AutoSize = false;
            this.lblgrossWeight.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblgrossWeight.Location = new System.Drawing.Point(560, 254);
            this.lblgrossWeight.Name = "lblgrossWeight";
            this.lblgrossWeight.Size = new System.Drawing.Size(80, 20);
            this.lblgrossWeight.TabIndex = 49;
            // 
            // txtgrossWeight
            // 
            this.txtgrossWeight.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtgrossWeight.Location = new System.Drawing.Point(645, 250);
            this.txtgrossWeight.Name = "txtgrossWeight";
            this.txtgrossWeight.Size = new System.Drawing.Size(170, 23);
            this.txtgrossWeight.TabIndex = 50;
            // 
            // lblSortNo
            // 
            this.lblSortNo.Text = "排序号：";
            this.lblSortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSortNo.AutoSize = false;
            this.lblSortNo.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSortNo.Location = new System.Drawing.Point(10, 288);
            this.lblSortNo.Name = "lblSortNo";
            this.lblSortNo.Size = new System.Drawing.Size(80, 20);
            this.lblSortNo.TabIndex = 51;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.numericUpDown1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            this.numericUpDown1.Location = new System.Drawing.Point(95, 284);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(170, 23);
            this.numericUpDown1.TabIndex = 52;
            // 
            // lblRate
            // 
            this.lblRate.Text = "进项税率：";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRate.AutoSize = false;
            this.lblRate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRate.Location = new System.Drawing.Point(285, 288);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(80, 20);
            this.lblRate.TabIndex = 53;
            // 
            // lblRateText
            // 
            this.lblRateText.AutoSize = true;
            this.lblRateText.Text = "0%";
            this.lblRateText.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRateText.Location = new System.Drawing.Point(370, 288);
            this.lblRateText.Name = "lblRateText";
            this.lblRateText.Size = new System.Drawing.Size(170, 14);
            this.lblRateText.TabIndex = 54;
            // 
            // lblCreate
            // 
            this.lblCreate.Text = "创建日期：";
            this.lblCreate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreate.AutoSize = false;
            this.lblCreate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCreate.Location = new System.Drawing.Point(560, 288);
            this.lblCreate.Name = "lblCreate";
            this.lblCreate.Size = new System.Drawing.Size(80, 20);
            this.lblCreate.TabIndex = 55;
            // 
            // lblCreatetime
            // 
            this.lblCreatetime.AutoSize = true;
            this.lblCreatetime.Text = "";
            this.lblCreatetime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCreatetime.Location = new System.Drawing.Point(645, 288);
            this.lblCreatetime.Name = "lblCreatetime";
            this.lblCreatetime.Size = new System.Drawing.Size(170, 14);
            this.lblCreatetime.TabIndex = 56;
            // 
            // lblItemType
            // 
            this.lblItemType.Text = "商品类型：";
            this.lblItemType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemType.AutoSize = false;
            this.lblItemType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblItemType.Location = new System.Drawing.Point(10, 322);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(80, 20);
            this.lblItemType.TabIndex = 57;
            // 
            // pnlItemType
            // 
            this.pnlItemType.Controls.Add(this.rbnItemType1);
            this.pnlItemType.Controls.Add(this.rbnItemType2);
            this.pnlItemType.Controls.Add(this.rbnItemType3);
            this.pnlItemType.Location = new System.Drawing.Point(95, 318);
            this.pnlItemType.Name = "pnlItemType";
            this.pnlItemType.Size = new System.Drawing.Size(640, 26);
            this.pnlItemType.TabIndex = 58;
            // 
            // rbnItemType1
            // 
            this.rbnItemType1.AutoSize = true;
            this.rbnItemType1.Text = "单品";
            this.rbnItemType1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType1.Location = new System.Drawing.Point(0, 4);
            this.rbnItemType1.Name = "rbnItemType1";
            this.rbnItemType1.Size = new System.Drawing.Size(90, 18);
            this.rbnItemType1.TabIndex = 59;
            this.rbnItemType1.CheckedChanged += new System.EventHandler(this.rbnItemType1_CheckedChanged);
            // 
            // rbnItemType2
            // 
            this.rbnItemType2.AutoSize = true;
            this.rbnItemType2.Text = "组合套餐";
            this.rbnItemType2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType2.Location = new System.Drawing.Point(95, 4);
            this.rbnItemType2.Name = "rbnItemType2";
            this.rbnItemType2.Size = new System.Drawing.Size(90, 18);
            this.rbnItemType2.TabIndex = 60;
            this.rbnItemType2.CheckedChanged += new System.EventHandler(this.rbnItemType2_CheckedChanged);
            // 
            // rbnItemType3
            // 
            this.rbnItemType3.AutoSize = true;
            this.rbnItemType3.Text = "服务";
            this.rbnItemType3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType3.Location = new System.Drawing.Point(190, 4);
            this.rbnItemType3.Name = "rbnItemType3";
            this.rbnItemType3.Size = new System.Drawing.Size(90, 18);
            this.rbnItemType3.TabIndex = 61;
            // 
            // lblMeasureFlag
            // 
            this.lblMeasureFlag.Text = "计价方式：";
            this.lblMeasureFlag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMeasureFlag.AutoSize = false;
            this.lblMeasureFlag.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblMeasureFlag.Location = new System.Drawing.Point(10, 356);
            this.lblMeasureFlag.Name = "lblMeasureFlag";
            this.lblMeasureFlag.Size = new System.Drawing.Size(80, 20);
            this.lblMeasureFlag.TabIndex = 62;
            // 
            // pnlMeasureFlag
            // 
            this.pnlMeasureFlag.Controls.Add(this.rbnMeasureFlag);
            this.pnlMeasureFlag.Controls.Add(this.rbnMeasureFlag2);
            this.pnlMeasureFlag.Controls.Add(this.rbnMeasureFlag3);
            this.pnlMeasureFlag.Controls.Add(this.rbnMeasureFlag4);
            this.pnlMeasureFlag.Controls.Add(this.lblstates);
            this.pnlMeasureFlag.Location = new System.Drawing.Point(95, 352);
            this.pnlMeasureFlag.Name = "pnlMeasureFlag";
            this.pnlMeasureFlag.Size = new System.Drawing.Size(640, 26);
            this.pnlMeasureFlag.TabIndex = 63;
            // 
            // rbnMeasureFlag
            // 
            this.rbnMeasureFlag.AutoSize = true;
            this.rbnMeasureFlag.Text = "普通";
            this.rbnMeasureFlag.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag.Location = new System.Drawing.Point(0, 4);
            this.rbnMeasureFlag.Name = "rbnMeasureFlag";
            this.rbnMeasureFlag.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag.TabIndex = 64;
            // 
            // rbnMeasureFlag2
            // 
            this.rbnMeasureFlag2.AutoSize = true;
            this.rbnMeasureFlag2.Text = "称重";
            this.rbnMeasureFlag2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag2.Location = new System.Drawing.Point(95, 4);
            this.rbnMeasureFlag2.Name = "rbnMeasureFlag2";
            this.rbnMeasureFlag2.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag2.TabIndex = 65;
            this.rbnMeasureFlag2.CheckedChanged += new System.EventHandler(this.rbnMeasureFlag2_CheckedChanged);
            // 
            // rbnMeasureFlag3
            // 
            this.rbnMeasureFlag3.AutoSize = true;
            this.rbnMeasureFlag3.Text = "计数";
            this.rbnMeasureFlag3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag3.Location = new System.Drawing.Point(190, 4);
            this.rbnMeasureFlag3.Name = "rbnMeasureFlag3";
            this.rbnMeasureFlag3.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag3.TabIndex = 66;
            this.rbnMeasureFlag3.CheckedChanged += new System.EventHandler(this.rbnMeasureFlag3_CheckedChanged);
            // 
            // rbnMeasureFlag4
            // 
            this.rbnMeasureFlag4.AutoSize = true;
            this.rbnMeasureFlag4.Text = "计件";
            this.rbnMeasureFlag4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag4.Location = new System.Drawing.Point(285, 4);
            this.rbnMeasureFlag4.Name = "rbnMeasureFlag4";
            this.rbnMeasureFlag4.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag4.TabIndex = 67;
            // 
            // lblstates
            // 
            this.lblstates.AutoSize = true;
            this.lblstates.Text = "*计件商品按件数计价";
            this.lblstates.ForeColor = System.Drawing.Color.Red;
            this.lblstates.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblstates.Location = new System.Drawing.Point(380, 6);
            this.lblstates.Name = "lblstates";
            this.lblstates.Size = new System.Drawing.Size(250, 14);
            this.lblstates.TabIndex = 68;
            // 
            // lblStatus
            // 
            this.lblStatus.Text = "商品状态：";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblStatus.Location = new System.Drawing.Point(10, 390);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 20);
            this.lblStatus.TabIndex = 69;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.rbnStatus1);
            this.pnlStatus.Controls.Add(this.rbnStatus2);
            this.pnlStatus.Location = new System.Drawing.Point(95, 386);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(640, 26);
            this.pnlStatus.TabIndex = 70;
            // 
            // rbnStatus1
            // 
            this.rbnStatus1.AutoSize = true;
            this.rbnStatus1.Text = "启用";
            this.rbnStatus1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnStatus1.Location = new System.Drawing.Point(0, 4);
            this.rbnStatus1.Name = "rbnStatus1";
            this.rbnStatus1.Size = new System.Drawing.Size(90, 18);
            this.rbnStatus1.TabIndex = 71;
            // 
            // rbnStatus2
            // 
            this.rbnStatus2.AutoSize = true;
            this.rbnStatus2.Text = "禁用";
            this.rbnStatus2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnStatus2.Location = new System.Drawing.Point(95, 4);
            this.rbnStatus2.Name = "rbnStatus2";
            this.rbnStatus2.Size = new System.Drawing.Size(90, 18);
            this.rbnStatus2.TabIndex = 72;
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Text = "管理库存";
            this.chkIsStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsStock.Location = new System.Drawing.Point(95, 422);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(100, 18);
            this.chkIsStock.TabIndex = 73;
            // 
            // chbIsFee
            // 
            this.chbIsFee.AutoSize = true;
            this.chbIsFee.Text = "允许赠送";
            this.chbIsFee.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsFee.Location = new System.Drawing.Point(200, 422);
            this.chbIsFee.Name = "chbIsFee";
            this.chbIsFee.Size = new System.Drawing.Size(100, 18);
            this.chbIsFee.TabIndex = 74;
            // 
            // chkIsEnjoyVIPPrice
            // 
            this.chkIsEnjoyVIPPrice.AutoSize = true;
            this.chkIsEnjoyVIPPrice.Text = "享受会员价";
            this.chkIsEnjoyVIPPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsEnjoyVIPPrice.Location = new System.Drawing.Point(305, 422);
            this.chkIsEnjoyVIPPrice.Name = "chkIsEnjoyVIPPrice";
            this.chkIsEnjoyVIPPrice.Size = new System.Drawing.Size(100, 18);
            this.chkIsEnjoyVIPPrice.TabIndex = 75;
            // 
            // chkUnPrice
            // 
            this.chkUnPrice.AutoSize = true;
            this.chkUnPrice.Text = "不打折";
            this.chkUnPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkUnPrice.Location = new System.Drawing.Point(410, 422);
            this.chkUnPrice.Name = "chkUnPrice";
            this.chkUnPrice.Size = new System.Drawing.Size(100, 18);
            this.chkUnPrice.TabIndex = 76;
            // 
            // chkUnQuantity
            // 
            this.chkUnQuantity.AutoSize = true;
            this.chkUnQuantity.Text = "不允许改数量";
            this.chkUnQuantity.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkUnQuantity.Location = new System.Drawing.Point(515, 422);
            this.chkUnQuantity.Name = "chkUnQuantity";
            this.chkUnQuantity.Size = new System.Drawing.Size(100, 18);
            this.chkUnQuantity.TabIndex = 77;
            // 
            // chkIsLablePrint
            // 
            this.chkIsLablePrint.AutoSize = true;
            this.chkIsLablePrint.Text = "打印标签";
            this.chkIsLablePrint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsLablePrint.Location = new System.Drawing.Point(620, 422);
            this.chkIsLablePrint.Name = "chkIsLablePrint";
            this.chkIsLablePrint.Size = new System.Drawing.Size(100, 18);
            this.chkIsLablePrint.TabIndex = 78;
            // 
            // chbIsOnlineSale
            // 
            this.chbIsOnlineSale.AutoSize = true;
            this.chbIsOnlineSale.Text = "在线销售";
            this.chbIsOnlineSale.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsOnlineSale.Location = new System.Drawing.Point(725, 422);
            this.chbIsOnlineSale.Name = "chbIsOnlineSale";
            this.chbIsOnlineSale.Size = new System.Drawing.Size(100, 18);
            this.chbIsOnlineSale.TabIndex = 79;
            this.chbIsOnlineSale.CheckedChanged += new System.EventHandler(this.chbIsOnlineSale_CheckedChanged);
            // 
            // lblRemark
            // 
            this.lblRemark.Text = "备注：";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRemark.AutoSize = false;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRemark.Location = new System.Drawing.Point(10, 458);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(80, 20);
            this.lblRemark.TabIndex = 80;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtRemark.Location = new System.Drawing.Point(95, 454);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(720, 23);
            this.txtRemark.TabIndex = 81;
            // 
            // lblVipPrice2
            // 
            this.lblVipPrice2.Text = "会员价2：";
            this.lblVipPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice2.AutoSize = false;
            this.lblVipPrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblVipPrice2.Location = new System.Drawing.Point(10, 16);
            this.lblVipPrice2.Name = "lblVipPrice2";
            this.lblVipPrice2.Size = new System.Drawing.Size(80, 20);
            this.lblVipPrice2.TabIndex = 82;
            // 
            // txtVipPrice2
            // 
            this.txtVipPrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice2.Location = new System.Drawing.Point(95, 12);
            this.txtVipPrice2.Name = "txtVipPrice2";
            this.txtVipPrice2.Size = new System.Drawing.Size(170, 23);
            this.txtVipPrice2.TabIndex = 83;
            this.txtVipPrice2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice2_MouseUp);
            // 
            // lblVipPrice3
            // 
            this.lblVipPrice3.Text = "会员价3：";
            this.lblVipPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice3.AutoSize = false;
            this.lblVipPrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblVipPrice3.Location = new System.Drawing.Point(285, 16);
            this.lblVipPrice3.Name = "lblVipPrice3";
            this.lblVipPrice3.Size = new System.Drawing.Size(80, 20);
            this.lblVipPrice3.TabIndex = 84;
            // 
            // txtVipPrice3
            // 
            this.txtVipPrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice3.Location = new System.Drawing.Point(370, 12);
            this.txtVipPrice3.Name = "txtVipPrice3";
            this.txtVipPrice3.Size = new System.Drawing.Size(170, 23);
            this.txtVipPrice3.TabIndex = 85;
            this.txtVipPrice3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice3_MouseUp);
            // 
            // lblVipPrice4
            // 
            this.lblVipPrice4.Text = "会员价4：";
            this.lblVipPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice4.AutoSize = false;
            this.lblVipPrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblVipPrice4.Location = new System.Drawing.Point(560, 16);
            this.lblVipPrice4.Name = "lblVipPrice4";
            this.lblVipPrice4.Size = new System.Drawing.Size(80, 20);
            this.lblVipPrice4.TabIndex = 86;
            // 
            // txtVipPrice4
            // 
            this.txtVipPrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice4.Location = new System.Drawing.Point(645, 12);
            this.txtVipPrice4.Name = "txtVipPrice4";
            this.txtVipPrice4.Size = new System.Drawing.Size(170, 23);
            this.txtVipPrice4.TabIndex = 87;
            this.txtVipPrice4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice4_MouseUp);
            // 
            // lblVipPrice5
            // 
            this.lblVipPrice5.Text = "会员价5：";
            this.lblVipPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice5.AutoSize = false;
            this.lblVipPrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblVipPrice5.Location = new System.Drawing.Point(10, 50);
            this.lblVipPrice5.Name = "lblVipPrice5";
            this.lblVipPrice5.Size = new System.Drawing.Size(80, 20);
            this.lblVipPrice5.TabIndex = 88;
            // 
            // txtVipPrice5
            // 
            this.txtVipPrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice5.Location = new System.Drawing.Point(95, 46);
            this.txtVipPrice5.Name = "txtVipPrice5";
            this.txtVipPrice5.Size = new System.Drawing.Size(170, 23);
            this.txtVipPrice5.TabIndex = 89;
            this.txtVipPrice5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice5_MouseUp);
            // 
            // lblWholePrice2
            // 
            this.lblWholePrice2.Text = "批发价2：";
            this.lblWholePrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice2.AutoSize = false;
            this.lblWholePrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice2.Location = new System.Drawing.Point(285, 50);
            this.lblWholePrice2.Name = "lblWholePrice2";
            this.lblWholePrice2.Size = new System.Drawing.Size(80, 20);
            this.lblWholePrice2.TabIndex = 90;
            // 
            // txtWholePrice2
            // 
            this.txtWholePrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice2.Location = new System.Drawing.Point(370, 46);
            this.txtWholePrice2.Name = "txtWholePrice2";
            this.txtWholePrice2.Size = new System.Drawing.Size(170, 23);
            this.txtWholePrice2.TabIndex = 91;
            this.txtWholePrice2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice2_MouseUp);
            // 
            // lblWholePrice3
            // 
            this.lblWholePrice3.Text = "批发价3：";
            this.lblWholePrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice3.AutoSize = false;
            this.lblWholePrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice3.Location = new System.Drawing.Point(560, 50);
            this.lblWholePrice3.Name = "lblWholePrice3";
            this.lblWholePrice3.Size = new System.Drawing.Size(80, 20);
            this.lblWholePrice3.TabIndex = 92;
            // 
            // txtWholePrice3
            // 
            this.txtWholePrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice3.Location = new System.Drawing.Point(645, 46);
            this.txtWholePrice3.Name = "txtWholePrice3";
            this.txtWholePrice3.Size = new System.Drawing.Size(170, 23);
            this.txtWholePrice3.TabIndex = 93;
            this.txtWholePrice3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice3_MouseUp);
            // 
            // lblWholePrice4
            // 
            this.lblWholePrice4.Text = "批发价4：";
            this.lblWholePrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice4.AutoSize = false;
            this.lblWholePrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice4.Location = new System.Drawing.Point(10, 84);
            this.lblWholePrice4.Name = "lblWholePrice4";
            this.lblWholePrice4.Size = new System.Drawing.Size(80, 20);
            this.lblWholePrice4.TabIndex = 94;
            // 
            // txtWholePrice4
            // 
            this.txtWholePrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice4.Location = new System.Drawing.Point(95, 80);
            this.txtWholePrice4.Name = "txtWholePrice4";
            this.txtWholePrice4.Size = new System.Drawing.Size(170, 23);
            this.txtWholePrice4.TabIndex = 95;
            this.txtWholePrice4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice4_MouseUp);
            // 
            // lblWholePrice5
            // 
            this.lblWholePrice5.Text = "批发价5：";
            this.lblWholePrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice5.AutoSize = false;
            this.lblWholePrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice5.Location = new System.Drawing.Point(285, 84);
            this.lblWholePrice5.Name = "lblWholePrice5";
            this.lblWholePrice5.Size = new System.Drawing.Size(80, 20);
            this.lblWholePrice5.TabIndex = 96;
            // 
            // txtWholePrice5
            // 
            this.txtWholePrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice5.Location = new System.Drawing.Point(370, 80);
            this.txtWholePrice5.Name = "txtWholePrice5";
            this.txtWholePrice5.Size = new System.Drawing.Size(170, 23);
            this.txtWholePrice5.TabIndex = 97;
            this.txtWholePrice5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice5_MouseUp);
            // 
            // lblMinStock
            // 
            this.lblMinStock.Text = "库存下限：";
            this.lblMinStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMinStock.AutoSize = false;
            this.lblMinStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblMinStock.Location = new System.Drawing.Point(560, 84);
            this.lblMinStock.Name = "lblMinStock";
            this.lblMinStock.Size = new System.Drawing.Size(80, 20);
            this.lblMinStock.TabIndex = 98;
            // 
            // txtMinStock
            // 
            this.txtMinStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtMinStock.Location = new System.Drawing.Point(645, 80);
            this.txtMinStock.Name = "txtMinStock";
            this.txtMinStock.Size = new System.Drawing.Size(170, 23);
            this.txtMinStock.TabIndex = 99;
            // 
            // lblMaxStock
            // 
            this.lblMaxStock.Text = "库存上限：";
            this.lblMaxStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMaxStock.AutoSize = false;
            this.lblMaxStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblMaxStock.Location = new System.Drawing.Point(10, 118);
            this.lblMaxStock.Name = "lblMaxStock";
            this.lblMaxStock.Size = new System.Drawing.Size(80, 20);
            this.lblMaxStock.TabIndex = 100;
            // 
            // txtMaxStock
            // 
            this.txtMaxStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtMaxStock.Location = new System.Drawing.Point(95, 114);
            this.txtMaxStock.Name = "txtMaxStock";
            this.txtMaxStock.Size = new System.Drawing.Size(170, 23);
            this.txtMaxStock.TabIndex = 101;
            // 
            // lblDeductType
            // 
            this.lblDeductType.Text = "提成方式：";
            this.lblDeductType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeductType.AutoSize = false;
            this.lblDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDeductType.Location = new System.Drawing.Point(285, 118);
            this.lblDeductType.Name = "lblDeductType";
            this.lblDeductType.Size = new System.Drawing.Size(80, 20);
            this.lblDeductType.TabIndex = 102;
            // 
            // cmbDeductType
            // 
            this.cmbDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbDeductType.FormattingEnabled = true;
            this.cmbDeductType.Location = new System.Drawing.Point(370, 114);
            this.cmbDeductType.Name = "cmbDeductType";
            this.cmbDeductType.Size = new System.Drawing.Size(170, 23);
            this.cmbDeductType.TabIndex = 103;
            this.cmbDeductType.SelectedValueChanged += new System.EventHandler(this.cmbDeductType_SelectedValueChanged);
            // 
            // lblDeductValue
            // 
            this.lblDeductValue.Text = "提成值：";
            this.lblDeductValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeductValue.AutoSize = false;
            this.lblDeductValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDeductValue.Location = new System.Drawing.Point(560, 118);
            this.lblDeductValue.Name = "lblDeductValue";
            this.lblDeductValue.Size = new System.Drawing.Size(80, 20);
            this.lblDeductValue.TabIndex = 104;
            // 
            // txtDeductValue
            // 
            this.txtDeductValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtDeductValue.Location = new System.Drawing.Point(645, 114);
            this.txtDeductValue.Name = "txtDeductValue";
            this.txtDeductValue.Size = new System.Drawing.Size(170, 23);
            this.txtDeductValue.TabIndex = 105;
            // 
            // label34
            // 
            this.label34.Text = "厨打方案：";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.AutoSize = false;
            this.label34.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label34.Location = new System.Drawing.Point(10, 152);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 20);
            this.label34.TabIndex = 106;
            // 
            // txtkitchen
            // 
            this.txtkitchen.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtkitchen.Location = new System.Drawing.Point(95, 148);
            this.txtkitchen.Name = "txtkitchen";
            this.txtkitchen.Size = new System.Drawing.Size(120, 23);
            this.txtkitchen.TabIndex = 107;
            // 
            // btnAddkitchen
            // 
            this.btnAddkitchen.Text = "选择";
            this.btnAddkitchen.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAddkitchen.UseVisualStyleBackColor = true;
            this.btnAddkitchen.Location = new System.Drawing.Point(218, 147);
            this.btnAddkitchen.Name = "btnAddkitchen";
            this.btnAddkitchen.Size = new System.Drawing.Size(45, 25);
            this.btnAddkitchen.TabIndex = 108;
            this.btnAddkitchen.Click += new System.EventHandler(this.btnAddkitchen_Click);
            // 
            // lblDynamic
            // 
            this.lblDynamic.Text = "口味属性：";
            this.lblDynamic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDynamic.AutoSize = false;
            this.lblDynamic.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDynamic.Location = new System.Drawing.Point(10, 186);
            this.lblDynamic.Name = "lblDynamic";
            this.lblDynamic.Size = new System.Drawing.Size(80, 20);
            this.lblDynamic.TabIndex = 109;
            // 
            // btnAddDynamic
            // 
            this.btnAddDynamic.Text = "添加属性";
            this.btnAddDynamic.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAddDynamic.UseVisualStyleBackColor = true;
            this.btnAddDynamic.Location = new System.Drawing.Point(95, 181);
            this.btnAddDynamic.Name = "btnAddDynamic";
            this.btnAddDynamic.Size = new System.Drawing.Size(75, 25);
            this.btnAddDynamic.TabIndex = 110;
            this.btnAddDynamic.Click += new System.EventHandler(this.btnAddDynamic_Click);
            // 
            // flpDynaGroup
            // 
            this.flpDynaGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDynaGroup.Location = new System.Drawing.Point(95, 212);
            this.flpDynaGroup.Name = "flpDynaGroup";
            this.flpDynaGroup.Size = new System.Drawing.Size(540, 40);
            this.flpDynaGroup.TabIndex = 111;
            // 
            // flpDyNew
            // 
            this.flpDyNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDyNew.Location = new System.Drawing.Point(95, 257);
            this.flpDyNew.Name = "flpDyNew";
            this.flpDyNew.Size = new System.Drawing.Size(540, 80);
            this.flpDyNew.TabIndex = 112;
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Text = "商品图片：";
            this.lblImage.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblImage.Location = new System.Drawing.Point(660, 186);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(80, 14);
            this.lblImage.TabIndex = 113;
            // 
            // ptbImage
            // 
            this.ptbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbImage.Location = new System.Drawing.Point(660, 212);
            this.ptbImage.Name = "ptbImage";
            this.ptbImage.Size = new System.Drawing.Size(160, 125);
            this.ptbImage.TabIndex = 114;
            // 
            // btnChooice
            // 
            this.btnChooice.Text = "选择";
            this.btnChooice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnChooice.UseVisualStyleBackColor = true;
            this.btnChooice.Location = new System.Drawing.Point(660, 342);
            this.btnChooice.Name = "btnChooice";
            this.btnChooice.Size = new System.Drawing.Size(50, 25);
            this.btnChooice.TabIndex = 115;
            this.btnChooice.Click += new System.EventHandler(this.btnChooice_Click);
            // 
            // btnDel
            // 
            this.btnDel.Text = "删除";
            this.btnDel.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Location = new System.Drawing.Point(715, 342);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(50, 25);
            this.btnDel.TabIndex = 116;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnImageAction
            // 
            this.btnImageAction.Text = "查看";
            this.btnImageAction.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnImageAction.UseVisualStyleBackColor = true;
            this.btnImageAction.Location = new System.Drawing.Point(770, 342);
            this.btnImageAction.Name = "btnImageAction";
            this.btnImageAction.Size = new System.Drawing.Size(50, 25);
            this.btnImageAction.TabIndex = 117;
            this.btnImageAction.Click += new System.EventHandler(this.btnImageAction_Click);
            // 
            // lblChooineCode
            // 
            this.lblChooineCode.Text = "套餐商品：";
            this.lblChooineCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChooineCode.AutoSize = false;
            this.lblChooineCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblChooineCode.Location = new System.Drawing.Point(10, 16);
            this.lblChooineCode.Name = "lblChooineCode";
            this.lblChooineCode.Size = new System.Drawing.Size(80, 20);
            this.lblChooineCode.TabIndex = 118;
            // 
            // txtChooineCode
            // 
            this.txtChooineCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtChooineCode.Location = new System.Drawing.Point(95, 12);
            this.txtChooineCode.Name = "txtChooineCode";
            this.txtChooineCode.Size = new System.Drawing.Size(200, 23);
            this.txtChooineCode.TabIndex = 119;
            this.txtChooineCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChooineCode_KeyDown);
            // 
            // btnOption
            // 
            this.btnOption.Text = "选择";
            this.btnOption.Tag = "2";
            this.btnOption.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Location = new System.Drawing.Point(300, 11);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(60, 25);
            this.btnOption.TabIndex = 120;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvItemoperation,
            this.dgvItemPackagingCode,
            this.dgvItemItemName,
            this.dgvItemUnitName,
            this.dgvItemRetailPrice,
            this.dgvItemOlditemQty});
            this.dgvItem.DataSource = this.itemCommealMasterBindingSource;
            this.dgvItem.Location = new System.Drawing.Point(10, 42);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.Size = new System.Drawing.Size(820, 170);
            this.dgvItem.TabIndex = 121;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItem_DataError);
            // 
            // lblBarcode
            // 
            this.lblBarcode.Text = "多条码：";
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBarcode.AutoSize = false;
            this.lblBarcode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblBarcode.Location = new System.Drawing.Point(10, 226);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(80, 20);
            this.lblBarcode.TabIndex = 122;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtBarcode.Location = new System.Drawing.Point(95, 222);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(200, 23);
            this.txtBarcode.TabIndex = 123;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Text = "添加";
            this.btnAdd.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Location = new System.Drawing.Point(300, 221);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 25);
            this.btnAdd.TabIndex = 124;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblCodeCount
            // 
            this.lblCodeCount.AutoSize = true;
            this.lblCodeCount.Text = "条码数：";
            this.lblCodeCount.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCodeCount.Location = new System.Drawing.Point(380, 226);
            this.lblCodeCount.Name = "lblCodeCount";
            this.lblCodeCount.Size = new System.Drawing.Size(60, 14);
            this.lblCodeCount.TabIndex = 125;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Text = "0";
            this.lblNumber.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblNumber.Location = new System.Drawing.Point(440, 226);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(60, 14);
            this.lblNumber.TabIndex = 126;
            // 
            // dgvCodes
            // 
            this.dgvCodes.AllowUserToAddRows = false;
            this.dgvCodes.AllowUserToDeleteRows = false;
            this.dgvCodes.AutoGenerateColumns = false;
            this.dgvCodes.BackgroundColor = System.Drawing.Color.White;
            this.dgvCodes.RowHeadersVisible = false;
            this.dgvCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCodesOperation1,
            this.dgvCodesOtherCode});
            this.dgvCodes.DataSource = this.itemMultiCodeMasterBindingSource;
            this.dgvCodes.Location = new System.Drawing.Point(10, 252);
            this.dgvCodes.Name = "dgvCodes";
            this.dgvCodes.Size = new System.Drawing.Size(820, 150);
            this.dgvCodes.TabIndex = 127;
            this.dgvCodes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCodes_CellClick);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.chb);
            this.pnlBottom.Controls.Add(this.chbCopy);
            this.pnlBottom.Controls.Add(this.chkCopyItemName);
            this.pnlBottom.Controls.Add(this.chkPrintItem);
            this.pnlBottom.Controls.Add(this.chkisAutoFillPrice);
            this.pnlBottom.Controls.Add(this.btnContinue);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btncall);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(860, 50);
            this.pnlBottom.TabIndex = 128;
            // 
            // chb
            // 
            this.chb.AutoSize = true;
            this.chb.Text = "查询云库";
            this.chb.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chb.Location = new System.Drawing.Point(10, 16);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(100, 18);
            this.chb.TabIndex = 129;
            // 
            // chbCopy
            // 
            this.chbCopy.AutoSize = true;
            this.chbCopy.Text = "复制规格";
            this.chbCopy.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbCopy.Location = new System.Drawing.Point(110, 16);
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.Size = new System.Drawing.Size(100, 18);
            this.chbCopy.TabIndex = 130;
            // 
            // chkCopyItemName
            // 
            this.chkCopyItemName.AutoSize = true;
            this.chkCopyItemName.Text = "复制名称";
            this.chkCopyItemName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkCopyItemName.Location = new System.Drawing.Point(210, 16);
            this.chkCopyItemName.Name = "chkCopyItemName";
            this.chkCopyItemName.Size = new System.Drawing.Size(100, 18);
            this.chkCopyItemName.TabIndex = 131;
            // 
            // chkPrintItem
            // 
            this.chkPrintItem.AutoSize = true;
            this.chkPrintItem.Text = "打印标签";
            this.chkPrintItem.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkPrintItem.Location = new System.Drawing.Point(310, 16);
            this.chkPrintItem.Name = "chkPrintItem";
            this.chkPrintItem.Size = new System.Drawing.Size(100, 18);
            this.chkPrintItem.TabIndex = 132;
            // 
            // chkisAutoFillPrice
            // 
            this.chkisAutoFillPrice.AutoSize = true;
            this.chkisAutoFillPrice.Text = "自动填充价格";
            this.chkisAutoFillPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkisAutoFillPrice.Location = new System.Drawing.Point(410, 16);
            this.chkisAutoFillPrice.Name = "chkisAutoFillPrice";
            this.chkisAutoFillPrice.Size = new System.Drawing.Size(100, 18);
            this.chkisAutoFillPrice.TabIndex = 133;
            // 
            // btnContinue
            // 
            this.btnContinue.Text = "续录";
            this.btnContinue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Location = new System.Drawing.Point(600, 9);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 32);
            this.btnContinue.TabIndex = 134;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnSave
            // 
            this.btnSave.Text = "保存";
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(685, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 135;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btncall
            // 
            this.btncall.Text = "关闭";
            this.btncall.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btncall.UseVisualStyleBackColor = true;
            this.btncall.Location = new System.Drawing.Point(770, 9);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(75, 32);
            this.btncall.TabIndex = 136;
            this.btncall.Click += new System.EventHandler(this.btncall_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(860, 500);
            this.tabControl1.TabIndex = 137;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblCode);
            this.tabPage1.Controls.Add(this.txtCode);
            this.tabPage1.Controls.Add(this.btnCode);
            this.tabPage1.Controls.Add(this.lblItemName);
            this.tabPage1.Controls.Add(this.txtItemName);
            this.tabPage1.Controls.Add(this.lblPYCode);
            this.tabPage1.Controls.Add(this.txtPYCode);
            this.tabPage1.Controls.Add(this.lblSpecification);
            this.tabPage1.Controls.Add(this.txtSpecification);
            this.tabPage1.Controls.Add(this.lblUnitId);
            this.tabPage1.Controls.Add(this.cmbUnitId);
            this.tabPage1.Controls.Add(this.lblCategoryId);
            this.tabPage1.Controls.Add(this.cmbCategoryId);
            this.tabPage1.Controls.Add(this.lblBrandId);
            this.tabPage1.Controls.Add(this.cmbBrandId);
            this.tabPage1.Controls.Add(this.lblVendor);
            this.tabPage1.Controls.Add(this.cmbPlaceOrigin);
            this.tabPage1.Controls.Add(this.btnV);
            this.tabPage1.Controls.Add(this.lblPlaceOrigin);
            this.tabPage1.Controls.Add(this.txtPlaceOrigin);
            this.tabPage1.Controls.Add(this.lblPurchasePrice);
            this.tabPage1.Controls.Add(this.txtPurchasePrice);
            this.tabPage1.Controls.Add(this.lblRetailPrice);
            this.tabPage1.Controls.Add(this.txtRetailPrice);
            this.tabPage1.Controls.Add(this.lblVipPrice1);
            this.tabPage1.Controls.Add(this.txtVipPrice1);
            this.tabPage1.Controls.Add(this.lblWholePrice1);
            this.tabPage1.Controls.Add(this.txtWholePrice1);
            this.tabPage1.Controls.Add(this.lblMinPrice);
            this.tabPage1.Controls.Add(this.txtMinPrice);
            this.tabPage1.Controls.Add(this.lblSelfNum);
            this.tabPage1.Controls.Add(this.txtSelfNum);
            this.tabPage1.Controls.Add(this.btnSelfNum);
            this.tabPage1.Controls.Add(this.lblInitStock);
            this.tabPage1.Controls.Add(this.txtQty);
            this.tabPage1.Controls.Add(this.lblInternalCode);
            this.tabPage1.Controls.Add(this.txtInternalCode);
            this.tabPage1.Controls.Add(this.lblProductionDate);
            this.tabPage1.Controls.Add(this.dtpProductionDate);
            this.tabPage1.Controls.Add(this.lblValidityDays);
            this.tabPage1.Controls.Add(this.txtValidityDays);
            this.tabPage1.Controls.Add(this.lblIsPoint);
            this.tabPage1.Controls.Add(this.comIsPoint);
            this.tabPage1.Controls.Add(this.lblPointValue);
            this.tabPage1.Controls.Add(this.txtPointValue);
            this.tabPage1.Controls.Add(this.lblColor);
            this.tabPage1.Controls.Add(this.txtColor);
            this.tabPage1.Controls.Add(this.lblSize);
            this.tabPage1.Controls.Add(this.txtSize);
            this.tabPage1.Controls.Add(this.lblgrossWeight);
            this.tabPage1.Controls.Add(this.txtgrossWeight);
            this.tabPage1.Controls.Add(this.lblSortNo);
            this.tabPage1.Controls.Add(this.numericUpDown1);
            this.tabPage1.Controls.Add(this.lblRate);
            this.tabPage1.Controls.Add(this.lblRateText);
            this.tabPage1.Controls.Add(this.lblCreate);
            this.tabPage1.Controls.Add(this.lblCreatetime);
            this.tabPage1.Controls.Add(this.lblItemType);
            this.tabPage1.Controls.Add(this.pnlItemType);
            this.tabPage1.Controls.Add(this.lblMeasureFlag);
            this.tabPage1.Controls.Add(this.pnlMeasureFlag);
            this.tabPage1.Controls.Add(this.lblStatus);
            this.tabPage1.Controls.Add(this.pnlStatus);
            this.tabPage1.Controls.Add(this.chkIsStock);
            this.tabPage1.Controls.Add(this.chbIsFee);
            this.tabPage1.Controls.Add(this.chkIsEnjoyVIPPrice);
            this.tabPage1.Controls.Add(this.chkUnPrice);
            this.tabPage1.Controls.Add(this.chkUnQuantity);
            this.tabPage1.Controls.Add(this.chkIsLablePrint);
            this.tabPage1.Controls.Add(this.chbIsOnlineSale);
            this.tabPage1.Controls.Add(this.lblRemark);
            this.tabPage1.Controls.Add(this.txtRemark);
            this.tabPage1.Text = "基本信息";
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(852, 474);
            this.tabPage1.TabIndex = 138;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblVipPrice2);
            this.tabPage2.Controls.Add(this.txtVipPrice2);
            this.tabPage2.Controls.Add(this.lblVipPrice3);
            this.tabPage2.Controls.Add(this.txtVipPrice3);
            this.tabPage2.Controls.Add(this.lblVipPrice4);
            this.tabPage2.Controls.Add(this.txtVipPrice4);
            this.tabPage2.Controls.Add(this.lblVipPrice5);
            this.tabPage2.Controls.Add(this.txtVipPrice5);
            this.tabPage2.Controls.Add(this.lblWholePrice2);
            this.tabPage2.Controls.Add(this.txtWholePrice2);
            this.tabPage2.Controls.Add(this.lblWholePrice3);
            this.tabPage2.Controls.Add(this.txtWholePrice3);
            this.tabPage2.Controls.Add(this.lblWholePrice4);
            this.tabPage2.Controls.Add(this.txtWholePrice4);
            this.tabPage2.Controls.Add(this.lblWholePrice5);
            this.tabPage2.Controls.Add(this.txtWholePrice5);
            this.tabPage2.Controls.Add(this.lblMinStock);
            this.tabPage2.Controls.Add(this.txtMinStock);
            this.tabPage2.Controls.Add(this.lblMaxStock);
            this.tabPage2.Controls.Add(this.txtMaxStock);
            this.tabPage2.Controls.Add(this.lblDeductType);
            this.tabPage2.Controls.Add(this.cmbDeductType);
            this.tabPage2.Controls.Add(this.lblDeductValue);
            this.tabPage2.Controls.Add(this.txtDeductValue);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.txtkitchen);
            this.tabPage2.Controls.Add(this.btnAddkitchen);
            this.tabPage2.Controls.Add(this.lblDynamic);
            this.tabPage2.Controls.Add(this.btnAddDynamic);
            this.tabPage2.Controls.Add(this.flpDynaGroup);
            this.tabPage2.Controls.Add(this.flpDyNew);
            this.tabPage2.Controls.Add(this.lblImage);
            this.tabPage2.Controls.Add(this.ptbImage);
            this.tabPage2.Controls.Add(this.btnChooice);
            this.tabPage2.Controls.Add(this.btnDel);
            this.tabPage2.Controls.Add(this.btnImageAction);
            this.tabPage2.Text = "扩展信息";
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(852, 474);
            this.tabPage2.TabIndex = 139;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblChooineCode);
            this.tabPage3.Controls.Add(this.txtChooineCode);
            this.tabPage3.Controls.Add(this.btnOption);
            this.tabPage3.Controls.Add(this.dgvItem);
            this.tabPage3.Controls.Add(this.lblBarcode);
            this.tabPage3.Controls.Add(this.txtBarcode);
            this.tabPage3.Controls.Add(this.btnAdd);
            this.tabPage3.Controls.Add(this.lblCodeCount);
            this.tabPage3.Controls.Add(this.lblNumber);
            this.tabPage3.Controls.Add(this.dgvCodes);
            this.tabPage3.Text = "套餐/多条码";
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(852, 474);
            this.tabPage3.TabIndex = 140;
            // 
            // dgvItemoperation
            // 
            this.dgvItemoperation.DataPropertyName = "operation";
            this.dgvItemoperation.HeaderText = "操作";
            this.dgvItemoperation.Name = "operation";
            this.dgvItemoperation.Width = 60;
            this.dgvItemoperation.Text = "删除";
            this.dgvItemoperation.UseColumnTextForLinkValue = true;
            // 
            // dgvItemPackagingCode
            // 
            this.dgvItemPackagingCode.DataPropertyName = "PackagingCode";
            this.dgvItemPackagingCode.HeaderText = "商品条码";
            this.dgvItemPackagingCode.Name = "PackagingCode";
            this.dgvItemPackagingCode.Width = 140;
            this.dgvItemPackagingCode.ReadOnly = true;
            // 
            // dgvItemItemName
            // 
            this.dgvItemItemName.DataPropertyName = "ItemName";
            this.dgvItemItemName.HeaderText = "商品名称";
            this.dgvItemItemName.Name = "ItemName";
            this.dgvItemItemName.Width = 200;
            this.dgvItemItemName.ReadOnly = true;
            // 
            // dgvItemUnitName
            // 
            this.dgvItemUnitName.DataPropertyName = "UnitName";
            this.dgvItemUnitName.HeaderText = "单位";
            this.dgvItemUnitName.Name = "UnitName";
            this.dgvItemUnitName.Width = 80;
            this.dgvItemUnitName.ReadOnly = true;
            // 
            // dgvItemRetailPrice
            // 
            this.dgvItemRetailPrice.DataPropertyName = "RetailPrice";
            this.dgvItemRetailPrice.HeaderText = "销售价";
            this.dgvItemRetailPrice.Name = "RetailPrice";
            this.dgvItemRetailPrice.Width = 90;
            this.dgvItemRetailPrice.ReadOnly = true;
            // 
            // dgvItemOlditemQty
            // 
            this.dgvItemOlditemQty.DataPropertyName = "OlditemQty";
            this.dgvItemOlditemQty.HeaderText = "数量";
            this.dgvItemOlditemQty.Name = "OlditemQty";
            this.dgvItemOlditemQty.Width = 90;
            // 
            // dgvCodesOperation1
            // 
            this.dgvCodesOperation1.DataPropertyName = "Operation1";
            this.dgvCodesOperation1.HeaderText = "操作";
            this.dgvCodesOperation1.Name = "Operation1";
            this.dgvCodesOperation1.Width = 60;
            this.dgvCodesOperation1.Text = "删除";
            this.dgvCodesOperation1.UseColumnTextForLinkValue = true;
            // 
            // dgvCodesOtherCode
            // 
            this.dgvCodesOtherCode.DataPropertyName = "OtherCode";
            this.dgvCodesOtherCode.HeaderText = "多条码";
            this.dgvCodesOtherCode.Name = "OtherCode";
            this.dgvCodesOtherCode.Width = 240;
            this.dgvCodesOtherCode.ReadOnly = true;
            // 
            // uploadImageDialog
            // 
            this.uploadImageDialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp";
            // 
            // FrmDiscriptionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(860, 550);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDiscriptionEdit";
            this.ShowInTaskbar = false;
            this.Text = "商品资料";
            this.Load += new System.EventHandler(this.FrmDiscriptionEdit_Load);
            this.Shown += new System.EventHandler(this.FrmDiscriptionEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDiscriptionEdit_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmDiscriptionEdit_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCommealMasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMultiCodeMasterBindingSource)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.flpDyNew.ResumeLayout(false);
            this.flpDynaGroup.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.pnlMeasureFlag.ResumeLayout(false);
            this.pnlMeasureFlag.PerformLayout();
            this.pnlItemType.ResumeLayout(false);
            this.pnlItemType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private DrasaRia.TControl.TButton btnCode;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblPYCode;
        private System.Windows.Forms.TextBox txtPYCode;
        private System.Windows.Forms.Label lblSpecification;
        private System.Windows.Forms.TextBox txtSpecification;
        private System.Windows.Forms.Label lblUnitId;
        private System.Windows.Forms.ComboBox cmbUnitId;
        private System.Windows.Forms.Label lblCategoryId;
        private System.Windows.Forms.ComboBox cmbCategoryId;
        private System.Windows.Forms.Label lblBrandId;
        private System.Windows.Forms.ComboBox cmbBrandId;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.ComboBox cmbPlaceOrigin;
        private DrasaRia.TControl.TButton btnV;
        private System.Windows.Forms.Label lblPlaceOrigin;
        private System.Windows.Forms.TextBox txtPlaceOrigin;
        private System.Windows.Forms.Label lblPurchasePrice;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.Label lblRetailPrice;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.Label lblVipPrice1;
        private System.Windows.Forms.TextBox txtVipPrice1;
        private System.Windows.Forms.Label lblWholePrice1;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.Label lblMinPrice;
        private System.Windows.Forms.TextBox txtMinPrice;
        private System.Windows.Forms.Label lblSelfNum;
        private System.Windows.Forms.TextBox txtSelfNum;
        private DrasaRia.TControl.TButton btnSelfNum;
        private System.Windows.Forms.Label lblInitStock;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblInternalCode;
        private System.Windows.Forms.TextBox txtInternalCode;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.DateTimePicker dtpProductionDate;
        private System.Windows.Forms.Label lblValidityDays;
        private System.Windows.Forms.TextBox txtValidityDays;
        private System.Windows.Forms.Label lblIsPoint;
        private System.Windows.Forms.ComboBox comIsPoint;
        private System.Windows.Forms.Label lblPointValue;
        private System.Windows.Forms.TextBox txtPointValue;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblgrossWeight;
        private System.Windows.Forms.TextBox txtgrossWeight;
        private System.Windows.Forms.Label lblSortNo;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblRateText;
        private System.Windows.Forms.Label lblCreate;
        private System.Windows.Forms.Label lblCreatetime;
        private System.Windows.Forms.Label lblItemType;
        private System.Windows.Forms.Panel pnlItemType;
        private System.Windows.Forms.RadioButton rbnItemType1;
        private System.Windows.Forms.RadioButton rbnItemType2;
        private System.Windows.Forms.RadioButton rbnItemType3;
        private System.Windows.Forms.Label lblMeasureFlag;
        private System.Windows.Forms.Panel pnlMeasureFlag;
        private System.Windows.Forms.RadioButton rbnMeasureFlag;
        private System.Windows.Forms.RadioButton rbnMeasureFlag2;
        private System.Windows.Forms.RadioButton rbnMeasureFlag3;
        private System.Windows.Forms.RadioButton rbnMeasureFlag4;
        private System.Windows.Forms.Label lblstates;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.RadioButton rbnStatus1;
        private System.Windows.Forms.RadioButton rbnStatus2;
        private System.Windows.Forms.CheckBox chkIsStock;
        private System.Windows.Forms.CheckBox chbIsFee;
        private System.Windows.Forms.CheckBox chkIsEnjoyVIPPrice;
        private System.Windows.Forms.CheckBox chkUnPrice;
        private System.Windows.Forms.CheckBox chkUnQuantity;
        private System.Windows.Forms.CheckBox chkIsLablePrint;
        private System.Windows.Forms.CheckBox chbIsOnlineSale;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblVipPrice2;
        private System.Windows.Forms.TextBox txtVipPrice2;
        private System.Windows.Forms.Label lblVipPrice3;
        private System.Windows.Forms.TextBox txtVipPrice3;
        private System.Windows.Forms.Label lblVipPrice4;
        private System.Windows.Forms.TextBox txtVipPrice4;
        private System.Windows.Forms.Label lblVipPrice5;
        private System.Windows.Forms.TextBox txtVipPrice5;
        private System.Windows.Forms.Label lblWholePrice2;
        private System.Windows.Forms.TextBox txtWholePrice2;
        private System.Windows.Forms.Label lblWholePrice3;
        private System.Windows.Forms.TextBox txtWholePrice3;
        private System.Windows.Forms.Label lblWholePrice4;
        private System.Windows.Forms.TextBox txtWholePrice4;
        private System.Windows.Forms.Label lblWholePrice5;
        private System.Windows.Forms.TextBox txtWholePrice5;
        private System.Windows.Forms.Label lblMinStock;
        private System.Windows.Forms.TextBox txtMinStock;
        private System.Windows.Forms.Label lblMaxStock;
        private System.Windows.Forms.TextBox txtMaxStock;
        private System.Windows.Forms.Label lblDeductType;
        private System.Windows.Forms.ComboBox cmbDeductType;
        private System.Windows.Forms.Label lblDeductValue;
        private System.Windows.Forms.TextBox txtDeductValue;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtkitchen;
        private DrasaRia.TControl.TButton btnAddkitchen;
        private System.Windows.Forms.Label lblDynamic;
        private DrasaRia.TControl.TButton btnAddDynamic;
        private System.Windows.Forms.FlowLayoutPanel flpDynaGroup;
        private System.Windows.Forms.FlowLayoutPanel flpDyNew;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.PictureBox ptbImage;
        private DrasaRia.TControl.TButton btnChooice;
        private DrasaRia.TControl.TButton btnDel;
        private DrasaRia.TControl.TButton btnImageAction;
        private System.Windows.Forms.Label lblChooineCode;
        private TextBoxWatermark.WatermarkTextBox txtChooineCode;
        private DrasaRia.TControl.TButton btnOption;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private DrasaRia.TControl.TButton btnAdd;
        private System.Windows.Forms.Label lblCodeCount;
        private System.Windows.Forms.Label lblNumber;
        private DrasaRia.TControl.TDataGridView dgvCodes;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.CheckBox chb;
        private System.Windows.Forms.CheckBox chbCopy;
        private System.Windows.Forms.CheckBox chkCopyItemName;
        private System.Windows.Forms.CheckBox chkPrintItem;
        private System.Windows.Forms.CheckBox chkisAutoFillPrice;
        private DrasaRia.TControl.TButton btnContinue;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btncall;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridViewLinkColumn dgvItemoperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvItemPackagingCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvItemItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvItemUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvItemRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvItemOlditemQty;
        private System.Windows.Forms.DataGridViewLinkColumn dgvCodesOperation1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCodesOtherCode;
        private System.Windows.Forms.BindingSource itemCommealMasterBindingSource;
        private System.Windows.Forms.BindingSource itemMultiCodeMasterBindingSource;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog uploadImageDialog;
    }
}
