namespace DrasaRia.ItemManageUI
{
    partial class FrmSpecificationItemEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.tabUp = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lblSpuCode = new System.Windows.Forms.Label();
            this.txtSpuCode = new System.Windows.Forms.TextBox();
            this.btnautocode = new System.Windows.Forms.Button();
            this.lblSpuName = new System.Windows.Forms.Label();
            this.txtSpuName = new System.Windows.Forms.TextBox();
            this.lblPyCode = new System.Windows.Forms.Label();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategoryId = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.lblBrand = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.lblPlaceOrigin = new System.Windows.Forms.Label();
            this.cmbVender = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSelfNum = new System.Windows.Forms.TextBox();
            this.lblDeductType = new System.Windows.Forms.Label();
            this.cmbDeductType = new System.Windows.Forms.ComboBox();
            this.lblDeductValue = new System.Windows.Forms.Label();
            this.txtDeductValue = new System.Windows.Forms.TextBox();
            this.lblIsStock = new System.Windows.Forms.Label();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbIsPoint = new System.Windows.Forms.CheckBox();
            this.lblItemType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbnItemType1 = new System.Windows.Forms.RadioButton();
            this.rbnItemType2 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbnMeasureFlag1 = new System.Windows.Forms.RadioButton();
            this.rbnMeasureFlag2 = new System.Windows.Forms.RadioButton();
            this.rbnMeasureFlag3 = new System.Windows.Forms.RadioButton();
            this.rbnMeasureFlag4 = new System.Windows.Forms.RadioButton();
            this.lblstates = new System.Windows.Forms.Label();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.chk01 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbproperty = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUpvalue = new System.Windows.Forms.TextBox();
            this.btnAddG = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.dgvItemSku = new DrasaRia.TControl.TDataGridView();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lblstatus = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbnStatus1 = new System.Windows.Forms.RadioButton();
            this.rbnStatus2 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.chkIsEnjoyVIPPrice = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.chbIsFee = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtPlaceOrigin = new System.Windows.Forms.TextBox();
            this.lblValidityDays = new System.Windows.Forms.Label();
            this.txtValidityDays = new System.Windows.Forms.TextBox();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.dtpProductionDate = new System.Windows.Forms.DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblgrade = new System.Windows.Forms.Label();
            this.txtgrade = new System.Windows.Forms.TextBox();
            this.lblcomponent = new System.Windows.Forms.Label();
            this.txtcomponent = new System.Windows.Forms.TextBox();
            this.lbluserDefined1 = new System.Windows.Forms.LinkLabel();
            this.txtuserDefined1 = new System.Windows.Forms.TextBox();
            this.lbluserDefined2 = new System.Windows.Forms.LinkLabel();
            this.txtuserDefined2 = new System.Windows.Forms.TextBox();
            this.lbluserDefined3 = new System.Windows.Forms.LinkLabel();
            this.txtuserDefined3 = new System.Windows.Forms.TextBox();
            this.lbluserDefined4 = new System.Windows.Forms.LinkLabel();
            this.txtuserDefined4 = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtkitchen = new System.Windows.Forms.TextBox();
            this.btnAddkitchen = new DrasaRia.TControl.TButton();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLab = new System.Windows.Forms.TextBox();
            this.btnAddLab = new DrasaRia.TControl.TButton();
            this.label11 = new System.Windows.Forms.Label();
            this.btnAddDynamic = new DrasaRia.TControl.TButton();
            this.flpDynaGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.flpDyNew = new System.Windows.Forms.FlowLayoutPanel();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.lblItemImage = new System.Windows.Forms.Label();
            this.ptbImage = new System.Windows.Forms.PictureBox();
            this.btnChooice = new DrasaRia.TControl.TButton();
            this.btnDel = new DrasaRia.TControl.TButton();
            this.btnImageAction = new DrasaRia.TControl.TButton();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.chbCopy = new System.Windows.Forms.CheckBox();
            this.chkPrintItem = new System.Windows.Forms.CheckBox();
            this.btnContinue = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btncall = new DrasaRia.TControl.TButton();
            this.StyleId = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InitStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.extend = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ObjectState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uploadImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabUp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnl4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flpDynaGroup.SuspendLayout();
            this.flpDyNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.Controls.Add(this.tabUp);
            this.tbpHome.Controls.Add(this.panel1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.RowCount = 2;
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.Size = new System.Drawing.Size(900, 640);
            this.tbpHome.TabIndex = 0;
            // 
            // tabUp
            // 
            this.tabUp.Controls.Add(this.tabPage1);
            this.tabUp.Controls.Add(this.tabPage2);
            this.tabUp.Controls.Add(this.tabPage3);
            this.tabUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabUp.Name = "tabUp";
            this.tabUp.Size = new System.Drawing.Size(894, 580);
            this.tabUp.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chbCopy);
            this.panel1.Controls.Add(this.chkPrintItem);
            this.panel1.Controls.Add(this.btnContinue);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btncall);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 50);
            this.panel1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb1);
            this.tabPage1.Controls.Add(this.pnl4);
            this.tabPage1.Controls.Add(this.dgvItemSku);
            this.tabPage1.Text = "基本信息";
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(886, 554);
            this.tabPage1.TabIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gb2);
            this.tabPage2.Controls.Add(this.gb3);
            this.tabPage2.Text = "扩展信息";
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(886, 554);
            this.tabPage2.TabIndex = 4;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gb4);
            this.tabPage3.Text = "商品图片";
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(886, 554);
            this.tabPage3.TabIndex = 5;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lblSpuCode);
            this.gb1.Controls.Add(this.txtSpuCode);
            this.gb1.Controls.Add(this.btnautocode);
            this.gb1.Controls.Add(this.lblSpuName);
            this.gb1.Controls.Add(this.txtSpuName);
            this.gb1.Controls.Add(this.lblPyCode);
            this.gb1.Controls.Add(this.txtPyCode);
            this.gb1.Controls.Add(this.lblCategory);
            this.gb1.Controls.Add(this.cmbCategoryId);
            this.gb1.Controls.Add(this.lblUnit);
            this.gb1.Controls.Add(this.cmbUnit);
            this.gb1.Controls.Add(this.lblBrand);
            this.gb1.Controls.Add(this.cmbBrand);
            this.gb1.Controls.Add(this.lblPlaceOrigin);
            this.gb1.Controls.Add(this.cmbVender);
            this.gb1.Controls.Add(this.label4);
            this.gb1.Controls.Add(this.txtSelfNum);
            this.gb1.Controls.Add(this.lblDeductType);
            this.gb1.Controls.Add(this.cmbDeductType);
            this.gb1.Controls.Add(this.lblDeductValue);
            this.gb1.Controls.Add(this.txtDeductValue);
            this.gb1.Controls.Add(this.lblIsStock);
            this.gb1.Controls.Add(this.chkIsStock);
            this.gb1.Controls.Add(this.label2);
            this.gb1.Controls.Add(this.chbIsPoint);
            this.gb1.Controls.Add(this.lblItemType);
            this.gb1.Controls.Add(this.panel2);
            this.gb1.Controls.Add(this.label5);
            this.gb1.Controls.Add(this.panel3);
            this.gb1.Controls.Add(this.lblstates);
            this.gb1.Text = "基本资料";
            this.gb1.Location = new System.Drawing.Point(6, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(872, 236);
            this.gb1.TabIndex = 6;
            // 
            // lblSpuCode
            // 
            this.lblSpuCode.Text = "货号：";
            this.lblSpuCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpuCode.AutoSize = false;
            this.lblSpuCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSpuCode.Location = new System.Drawing.Point(10, 28);
            this.lblSpuCode.Name = "lblSpuCode";
            this.lblSpuCode.Size = new System.Drawing.Size(80, 20);
            this.lblSpuCode.TabIndex = 7;
            // 
            // txtSpuCode
            // 
            this.txtSpuCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpuCode.Location = new System.Drawing.Point(95, 24);
            this.txtSpuCode.Name = "txtSpuCode";
            this.txtSpuCode.Size = new System.Drawing.Size(120, 23);
            this.txtSpuCode.TabIndex = 8;
            this.txtSpuCode.Leave += new System.EventHandler(this.txtSpuCode_Leave);
            // 
            // btnautocode
            // 
            this.btnautocode.Text = "生成";
            this.btnautocode.Location = new System.Drawing.Point(220, 23);
            this.btnautocode.Name = "btnautocode";
            this.btnautocode.Size = new System.Drawing.Size(45, 25);
            this.btnautocode.TabIndex = 9;
            this.btnautocode.Click += new System.EventHandler(this.btnautocode_Click);
            // 
            // lblSpuName
            // 
            this.lblSpuName.Text = "商品名称：";
            this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpuName.AutoSize = false;
            this.lblSpuName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSpuName.Location = new System.Drawing.Point(300, 28);
            this.lblSpuName.Name = "lblSpuName";
            this.lblSpuName.Size = new System.Drawing.Size(80, 20);
            this.lblSpuName.TabIndex = 10;
            // 
            // txtSpuName
            // 
            this.txtSpuName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpuName.Location = new System.Drawing.Point(385, 24);
            this.txtSpuName.Name = "txtSpuName";
            this.txtSpuName.Size = new System.Drawing.Size(170, 23);
            this.txtSpuName.TabIndex = 11;
            this.txtSpuName.Leave += new System.EventHandler(this.txtSpuName_Leave);
            // 
            // lblPyCode
            // 
            this.lblPyCode.Text = "拼音码：";
            this.lblPyCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPyCode.AutoSize = false;
            this.lblPyCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPyCode.Location = new System.Drawing.Point(590, 28);
            this.lblPyCode.Name = "lblPyCode";
            this.lblPyCode.Size = new System.Drawing.Size(80, 20);
            this.lblPyCode.TabIndex = 12;
            // 
            // txtPyCode
            // 
            this.txtPyCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPyCode.Location = new System.Drawing.Point(675, 24);
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(170, 23);
            this.txtPyCode.TabIndex = 13;
            // 
            // lblCategory
            // 
            this.lblCategory.Text = "类别：";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCategory.AutoSize = false;
            this.lblCategory.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCategory.Location = new System.Drawing.Point(10, 60);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(80, 20);
            this.lblCategory.TabIndex = 14;
            // 
            // cmbCategoryId
            // 
            this.cmbCategoryId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbCategoryId.FormattingEnabled = true;
            this.cmbCategoryId.Location = new System.Drawing.Point(95, 56);
            this.cmbCategoryId.Name = "cmbCategoryId";
            this.cmbCategoryId.Size = new System.Drawing.Size(170, 23);
            this.cmbCategoryId.TabIndex = 15;
            this.cmbCategoryId.SelectionChangeCommitted += new System.EventHandler(this.cmbCategoryId_SelectionChangeCommitted);
            // 
            // lblUnit
            // 
            this.lblUnit.Text = "单位：";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnit.AutoSize = false;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblUnit.Location = new System.Drawing.Point(300, 60);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(80, 20);
            this.lblUnit.TabIndex = 16;
            // 
            // cmbUnit
            // 
            this.cmbUnit.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(385, 56);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(170, 23);
            this.cmbUnit.TabIndex = 17;
            // 
            // lblBrand
            // 
            this.lblBrand.Text = "品牌：";
            this.lblBrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBrand.AutoSize = false;
            this.lblBrand.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblBrand.Location = new System.Drawing.Point(590, 60);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(80, 20);
            this.lblBrand.TabIndex = 18;
            // 
            // cmbBrand
            // 
            this.cmbBrand.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbBrand.FormattingEnabled = true;
            this.cmbBrand.Location = new System.Drawing.Point(675, 56);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(170, 23);
            this.cmbBrand.TabIndex = 19;
            // 
            // lblPlaceOrigin
            // 
            this.lblPlaceOrigin.Text = "供应商：";
            this.lblPlaceOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPlaceOrigin.AutoSize = false;
            this.lblPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPlaceOrigin.Location = new System.Drawing.Point(10, 92);
            this.lblPlaceOrigin.Name = "lblPlaceOrigin";
            this.lblPlaceOrigin.Size = new System.Drawing.Size(80, 20);
            this.lblPlaceOrigin.TabIndex = 20;
            // 
            // cmbVender
            // 
            this.cmbVender.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbVender.FormattingEnabled = true;
            this.cmbVender.Location = new System.Drawing.Point(95, 88);
            this.cmbVender.Name = "cmbVender";
            this.cmbVender.Size = new System.Drawing.Size(170, 23);
            this.cmbVender.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.Text = "自编码：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.AutoSize = false;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label4.Location = new System.Drawing.Point(300, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.TabIndex = 22;
            // 
            // txtSelfNum
            // 
            this.txtSelfNum.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSelfNum.Location = new System.Drawing.Point(385, 88);
            this.txtSelfNum.Name = "txtSelfNum";
            this.txtSelfNum.Size = new System.Drawing.Size(170, 23);
            this.txtSelfNum.TabIndex = 23;
            this.txtSelfNum.Leave += new System.EventHandler(this.txtSelfNum_Leave);
            // 
            // lblDeductType
            // 
            this.lblDeductType.Text = "提成方式：";
            this.lblDeductType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeductType.AutoSize = false;
            this.lblDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDeductType.Location = new System.Drawing.Point(590, 92);
            this.lblDeductType.Name = "lblDeductType";
            this.lblDeductType.Size = new System.Drawing.Size(80, 20);
            this.lblDeductType.TabIndex = 24;
            // 
            // cmbDeductType
            // 
            this.cmbDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbDeductType.FormattingEnabled = true;
            this.cmbDeductType.Location = new System.Drawing.Point(675, 88);
            this.cmbDeductType.Name = "cmbDeductType";
            this.cmbDeductType.Size = new System.Drawing.Size(170, 23);
            this.cmbDeductType.TabIndex = 25;
            this.cmbDeductType.SelectedValueChanged += new System.EventHandler(this.cmbDeductType_SelectedValueChanged);
            // 
            // lblDeductValue
            // 
            this.lblDeductValue.Text = "提成值：";
            this.lblDeductValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeductValue.AutoSize = false;
            this.lblDeductValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDeductValue.Location = new System.Drawing.Point(10, 124);
            this.lblDeductValue.Name = "lblDeductValue";
            this.lblDeductValue.Size = new System.Drawing.Size(80, 20);
            this.lblDeductValue.TabIndex = 26;
            // 
            // txtDeductValue
            // 
            this.txtDeductValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtDeductValue.Location = new System.Drawing.Point(95, 120);
            this.txtDeductValue.Name = "txtDeductValue";
            this.txtDeductValue.Size = new System.Drawing.Size(170, 23);
            this.txtDeductValue.TabIndex = 27;
            // 
            // lblIsStock
            // 
            this.lblIsStock.Text = "库存管理：";
            this.lblIsStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIsStock.AutoSize = false;
            this.lblIsStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblIsStock.Location = new System.Drawing.Point(300, 124);
            this.lblIsStock.Name = "lblIsStock";
            this.lblIsStock.Size = new System.Drawing.Size(80, 20);
            this.lblIsStock.TabIndex = 28;
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Text = "管理库存";
            this.chkIsStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsStock.Location = new System.Drawing.Point(385, 122);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(100, 18);
            this.chkIsStock.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.Text = "积分：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.AutoSize = false;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label2.Location = new System.Drawing.Point(590, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 30;
            // 
            // chbIsPoint
            // 
            this.chbIsPoint.AutoSize = true;
            this.chbIsPoint.Text = "参与积分";
            this.chbIsPoint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsPoint.Location = new System.Drawing.Point(675, 122);
            this.chbIsPoint.Name = "chbIsPoint";
            this.chbIsPoint.Size = new System.Drawing.Size(100, 18);
            this.chbIsPoint.TabIndex = 31;
            // 
            // lblItemType
            // 
            this.lblItemType.Text = "商品类型：";
            this.lblItemType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemType.AutoSize = false;
            this.lblItemType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblItemType.Location = new System.Drawing.Point(10, 156);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(80, 20);
            this.lblItemType.TabIndex = 32;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbnItemType1);
            this.panel2.Controls.Add(this.rbnItemType2);
            this.panel2.Location = new System.Drawing.Point(95, 152);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 24);
            this.panel2.TabIndex = 33;
            // 
            // rbnItemType1
            // 
            this.rbnItemType1.AutoSize = true;
            this.rbnItemType1.Checked = true;
            this.rbnItemType1.Text = "单品";
            this.rbnItemType1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType1.Location = new System.Drawing.Point(0, 3);
            this.rbnItemType1.Name = "rbnItemType1";
            this.rbnItemType1.Size = new System.Drawing.Size(90, 18);
            this.rbnItemType1.TabIndex = 34;
            // 
            // rbnItemType2
            // 
            this.rbnItemType2.AutoSize = true;
            this.rbnItemType2.Text = "组合套餐";
            this.rbnItemType2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType2.Location = new System.Drawing.Point(95, 3);
            this.rbnItemType2.Name = "rbnItemType2";
            this.rbnItemType2.Size = new System.Drawing.Size(90, 18);
            this.rbnItemType2.TabIndex = 35;
            this.rbnItemType2.CheckedChanged += new System.EventHandler(this.rbnItemType2_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Text = "计价方式：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.AutoSize = false;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label5.Location = new System.Drawing.Point(10, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.TabIndex = 36;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbnMeasureFlag1);
            this.panel3.Controls.Add(this.rbnMeasureFlag2);
            this.panel3.Controls.Add(this.rbnMeasureFlag3);
            this.panel3.Controls.Add(this.rbnMeasureFlag4);
            this.panel3.Location = new System.Drawing.Point(95, 184);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 24);
            this.panel3.TabIndex = 37;
            // 
            // rbnMeasureFlag1
            // 
            this.rbnMeasureFlag1.AutoSize = true;
            this.rbnMeasureFlag1.Checked = true;
            this.rbnMeasureFlag1.Text = "普通";
            this.rbnMeasureFlag1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag1.Location = new System.Drawing.Point(0, 3);
            this.rbnMeasureFlag1.Name = "rbnMeasureFlag1";
            this.rbnMeasureFlag1.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag1.TabIndex = 38;
            // 
            // rbnMeasureFlag2
            // 
            this.rbnMeasureFlag2.AutoSize = true;
            this.rbnMeasureFlag2.Text = "称重";
            this.rbnMeasureFlag2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag2.Location = new System.Drawing.Point(95, 3);
            this.rbnMeasureFlag2.Name = "rbnMeasureFlag2";
            this.rbnMeasureFlag2.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag2.TabIndex = 39;
            this.rbnMeasureFlag2.CheckedChanged += new System.EventHandler(this.rbnMeasureFlag2_CheckedChanged);
            // 
            // rbnMeasureFlag3
            // 
            this.rbnMeasureFlag3.AutoSize = true;
            this.rbnMeasureFlag3.Text = "计数";
            this.rbnMeasureFlag3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag3.Location = new System.Drawing.Point(190, 3);
            this.rbnMeasureFlag3.Name = "rbnMeasureFlag3";
            this.rbnMeasureFlag3.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag3.TabIndex = 40;
            this.rbnMeasureFlag3.CheckedChanged += new System.EventHandler(this.rbnMeasureFlag3_CheckedChanged);
            // 
            // rbnMeasureFlag4
            // 
            this.rbnMeasureFlag4.AutoSize = true;
            this.rbnMeasureFlag4.Text = "计件";
            this.rbnMeasureFlag4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnMeasureFlag4.Location = new System.Drawing.Point(285, 3);
            this.rbnMeasureFlag4.Name = "rbnMeasureFlag4";
            this.rbnMeasureFlag4.Size = new System.Drawing.Size(90, 18);
            this.rbnMeasureFlag4.TabIndex = 41;
            this.rbnMeasureFlag4.CheckedChanged += new System.EventHandler(this.rbnMeasureFlag4_CheckedChanged);
            // 
            // lblstates
            // 
            this.lblstates.AutoSize = true;
            this.lblstates.Text = "*计件商品按件数计价";
            this.lblstates.ForeColor = System.Drawing.Color.Red;
            this.lblstates.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblstates.Location = new System.Drawing.Point(500, 188);
            this.lblstates.Name = "lblstates";
            this.lblstates.Size = new System.Drawing.Size(250, 14);
            this.lblstates.TabIndex = 42;
            // 
            // pnl4
            // 
            this.pnl4.Controls.Add(this.chk01);
            this.pnl4.Controls.Add(this.label8);
            this.pnl4.Controls.Add(this.cmbproperty);
            this.pnl4.Controls.Add(this.label6);
            this.pnl4.Controls.Add(this.txtUpvalue);
            this.pnl4.Controls.Add(this.btnAddG);
            this.pnl4.Controls.Add(this.btnDelete);
            this.pnl4.Location = new System.Drawing.Point(6, 248);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(872, 36);
            this.pnl4.TabIndex = 43;
            // 
            // chk01
            // 
            this.chk01.AutoSize = true;
            this.chk01.Text = "全选";
            this.chk01.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chk01.Location = new System.Drawing.Point(8, 9);
            this.chk01.Name = "chk01";
            this.chk01.Size = new System.Drawing.Size(60, 18);
            this.chk01.TabIndex = 44;
            this.chk01.CheckedChanged += new System.EventHandler(this.chk01_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Text = "属性：";
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label8.Location = new System.Drawing.Point(80, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 14);
            this.label8.TabIndex = 45;
            // 
            // cmbproperty
            // 
            this.cmbproperty.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbproperty.FormattingEnabled = true;
            this.cmbproperty.Location = new System.Drawing.Point(140, 6);
            this.cmbproperty.Name = "cmbproperty";
            this.cmbproperty.Size = new System.Drawing.Size(120, 23);
            this.cmbproperty.TabIndex = 46;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Text = "批量加价：";
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label6.Location = new System.Drawing.Point(275, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 14);
            this.label6.TabIndex = 47;
            // 
            // txtUpvalue
            // 
            this.txtUpvalue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtUpvalue.Location = new System.Drawing.Point(340, 6);
            this.txtUpvalue.Name = "txtUpvalue";
            this.txtUpvalue.Size = new System.Drawing.Size(80, 23);
            this.txtUpvalue.TabIndex = 48;
            this.txtUpvalue.TextChanged += new System.EventHandler(this.txtUpvalue_TextChanged);
            // 
            // btnAddG
            // 
            this.btnAddG.Text = "添加规格";
            this.btnAddG.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAddG.UseVisualStyleBackColor = true;
            this.btnAddG.Location = new System.Drawing.Point(690, 3);
            this.btnAddG.Name = "btnAddG";
            this.btnAddG.Size = new System.Drawing.Size(80, 30);
            this.btnAddG.TabIndex = 49;
            this.btnAddG.Click += new System.EventHandler(this.btnAddG_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Text = "删除";
            this.btnDelete.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Location = new System.Drawing.Point(780, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 30);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvItemSku
            // 
            this.dgvItemSku.AllowUserToAddRows = false;
            this.dgvItemSku.AllowUserToDeleteRows = false;
            this.dgvItemSku.AutoGenerateColumns = false;
            this.dgvItemSku.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemSku.RowHeadersVisible = false;
            this.dgvItemSku.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StyleId,
            this.LineNo,
            this.ItemCode,
            this.SelfNum,
            this.ItemName,
            this.Specification,
            this.PurchasePrice,
            this.RetailPrice,
            this.VipPrice1,
            this.WholePrice1,
            this.InitStock,
            this.operation,
            this.extend,
            this.ObjectState});
            this.dgvItemSku.Location = new System.Drawing.Point(6, 290);
            this.dgvItemSku.Name = "dgvItemSku";
            this.dgvItemSku.Size = new System.Drawing.Size(872, 258);
            this.dgvItemSku.TabIndex = 51;
            this.dgvItemSku.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemSku_CellClick);
            this.dgvItemSku.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItemSku_CellValidating);
            this.dgvItemSku.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItemSku_DataError);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lblstatus);
            this.gb2.Controls.Add(this.panel4);
            this.gb2.Controls.Add(this.label9);
            this.gb2.Controls.Add(this.chkIsEnjoyVIPPrice);
            this.gb2.Controls.Add(this.label29);
            this.gb2.Controls.Add(this.chbIsFee);
            this.gb2.Controls.Add(this.label30);
            this.gb2.Controls.Add(this.txtPlaceOrigin);
            this.gb2.Controls.Add(this.lblValidityDays);
            this.gb2.Controls.Add(this.txtValidityDays);
            this.gb2.Controls.Add(this.lblProductionDate);
            this.gb2.Controls.Add(this.dtpProductionDate);
            this.gb2.Controls.Add(this.label33);
            this.gb2.Controls.Add(this.numericUpDown1);
            this.gb2.Controls.Add(this.lblgrade);
            this.gb2.Controls.Add(this.txtgrade);
            this.gb2.Controls.Add(this.lblcomponent);
            this.gb2.Controls.Add(this.txtcomponent);
            this.gb2.Controls.Add(this.lbluserDefined1);
            this.gb2.Controls.Add(this.txtuserDefined1);
            this.gb2.Controls.Add(this.lbluserDefined2);
            this.gb2.Controls.Add(this.txtuserDefined2);
            this.gb2.Controls.Add(this.lbluserDefined3);
            this.gb2.Controls.Add(this.txtuserDefined3);
            this.gb2.Controls.Add(this.lbluserDefined4);
            this.gb2.Controls.Add(this.txtuserDefined4);
            this.gb2.Controls.Add(this.lblRemark);
            this.gb2.Controls.Add(this.txtRemark);
            this.gb2.Text = "其他资料";
            this.gb2.Location = new System.Drawing.Point(6, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(872, 250);
            this.gb2.TabIndex = 52;
            // 
            // lblstatus
            // 
            this.lblstatus.Text = "状态：";
            this.lblstatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblstatus.AutoSize = false;
            this.lblstatus.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblstatus.Location = new System.Drawing.Point(10, 28);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(80, 20);
            this.lblstatus.TabIndex = 53;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbnStatus1);
            this.panel4.Controls.Add(this.rbnStatus2);
            this.panel4.Location = new System.Drawing.Point(95, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 24);
            this.panel4.TabIndex = 54;
            // 
            // rbnStatus1
            // 
            this.rbnStatus1.AutoSize = true;
            this.rbnStatus1.Checked = true;
            this.rbnStatus1.Text = "启用";
            this.rbnStatus1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnStatus1.Location = new System.Drawing.Point(0, 3);
            this.rbnStatus1.Name = "rbnStatus1";
            this.rbnStatus1.Size = new System.Drawing.Size(80, 18);
            this.rbnStatus1.TabIndex = 55;
            // 
            // rbnStatus2
            // 
            this.rbnStatus2.AutoSize = true;
            this.rbnStatus2.Text = "禁用";
            this.rbnStatus2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnStatus2.Location = new System.Drawing.Point(85, 3);
            this.rbnStatus2.Name = "rbnStatus2";
            this.rbnStatus2.Size = new System.Drawing.Size(80, 18);
            this.rbnStatus2.TabIndex = 56;
            // 
            // label9
            // 
            this.label9.Text = "会员价：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.AutoSize = false;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label9.Location = new System.Drawing.Point(300, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 20);
            this.label9.TabIndex = 57;
            // 
            // chkIsEnjoyVIPPrice
            // 
            this.chkIsEnjoyVIPPrice.AutoSize = true;
            this.chkIsEnjoyVIPPrice.Checked = true;
            this.chkIsEnjoyVIPPrice.Text = "享受会员价";
            this.chkIsEnjoyVIPPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsEnjoyVIPPrice.Location = new System.Drawing.Point(385, 26);
            this.chkIsEnjoyVIPPrice.Name = "chkIsEnjoyVIPPrice";
            this.chkIsEnjoyVIPPrice.Size = new System.Drawing.Size(120, 18);
            this.chkIsEnjoyVIPPrice.TabIndex = 58;
            // 
            // label29
            // 
            this.label29.Text = "赠送：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label29.AutoSize = false;
            this.label29.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label29.Location = new System.Drawing.Point(590, 28);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 20);
            this.label29.TabIndex = 59;
            // 
            // chbIsFee
            // 
            this.chbIsFee.AutoSize = true;
            this.chbIsFee.Text = "允许赠送";
            this.chbIsFee.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsFee.Location = new System.Drawing.Point(675, 26);
            this.chbIsFee.Name = "chbIsFee";
            this.chbIsFee.Size = new System.Drawing.Size(120, 18);
            this.chbIsFee.TabIndex = 60;
            // 
            // label30
            // 
            this.label30.Text = "产地：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label30.AutoSize = false;
            this.label30.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label30.Location = new System.Drawing.Point(10, 60);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 20);
            this.label30.TabIndex = 61;
            // 
            // txtPlaceOrigin
            // 
            this.txtPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPlaceOrigin.Location = new System.Drawing.Point(95, 56);
            this.txtPlaceOrigin.Name = "txtPlaceOrigin";
            this.txtPlaceOrigin.Size = new System.Drawing.Size(170, 23);
            this.txtPlaceOrigin.TabIndex = 62;
            // 
            // lblValidityDays
            // 
            this.lblValidityDays.Text = "保质天数：";
            this.lblValidityDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValidityDays.AutoSize = false;
            this.lblValidityDays.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblValidityDays.Location = new System.Drawing.Point(300, 60);
            this.lblValidityDays.Name = "lblValidityDays";
            this.lblValidityDays.Size = new System.Drawing.Size(80, 20);
            this.lblValidityDays.TabIndex = 63;
            // 
            // txtValidityDays
            // 
            this.txtValidityDays.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtValidityDays.Location = new System.Drawing.Point(385, 56);
            this.txtValidityDays.Name = "txtValidityDays";
            this.txtValidityDays.Size = new System.Drawing.Size(170, 23);
            this.txtValidityDays.TabIndex = 64;
            this.txtValidityDays.Text = "0";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.Text = "生产日期：";
            this.lblProductionDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProductionDate.AutoSize = false;
            this.lblProductionDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblProductionDate.Location = new System.Drawing.Point(590, 60);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Size = new System.Drawing.Size(80, 20);
            this.lblProductionDate.TabIndex = 65;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.dtpProductionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpProductionDate.CustomFormat = "yyyy-MM-dd";
            this.dtpProductionDate.ShowCheckBox = true;
            this.dtpProductionDate.Location = new System.Drawing.Point(675, 56);
            this.dtpProductionDate.Name = "dtpProductionDate";
            this.dtpProductionDate.Size = new System.Drawing.Size(170, 23);
            this.dtpProductionDate.TabIndex = 66;
            // 
            // label33
            // 
            this.label33.Text = "排序号：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label33.AutoSize = false;
            this.label33.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label33.Location = new System.Drawing.Point(10, 92);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 20);
            this.label33.TabIndex = 67;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.numericUpDown1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            this.numericUpDown1.Location = new System.Drawing.Point(95, 88);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(170, 23);
            this.numericUpDown1.TabIndex = 68;
            // 
            // lblgrade
            // 
            this.lblgrade.Text = "等级：";
            this.lblgrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblgrade.AutoSize = false;
            this.lblgrade.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblgrade.Location = new System.Drawing.Point(300, 92);
            this.lblgrade.Name = "lblgrade";
            this.lblgrade.Size = new System.Drawing.Size(80, 20);
            this.lblgrade.TabIndex = 69;
            // 
            // txtgrade
            // 
            this.txtgrade.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtgrade.Location = new System.Drawing.Point(385, 88);
            this.txtgrade.Name = "txtgrade";
            this.txtgrade.Size = new System.Drawing.Size(170, 23);
            this.txtgrade.TabIndex = 70;
            // 
            // lblcomponent
            // 
            this.lblcomponent.Text = "成分：";
            this.lblcomponent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblcomponent.AutoSize = false;
            this.lblcomponent.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblcomponent.Location = new System.Drawing.Point(590, 92);
            this.lblcomponent.Name = "lblcomponent";
            this.lblcomponent.Size = new System.Drawing.Size(80, 20);
            this.lblcomponent.TabIndex = 71;
            // 
            // txtcomponent
            // 
            this.txtcomponent.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtcomponent.Location = new System.Drawing.Point(675, 88);
            this.txtcomponent.Name = "txtcomponent";
            this.txtcomponent.Size = new System.Drawing.Size(170, 23);
            this.txtcomponent.TabIndex = 72;
            // 
            // lbluserDefined1
            // 
            this.lbluserDefined1.Text = "自定义1";
            this.lbluserDefined1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbluserDefined1.AutoSize = false;
            this.lbluserDefined1.Location = new System.Drawing.Point(10, 124);
            this.lbluserDefined1.Name = "lbluserDefined1";
            this.lbluserDefined1.Size = new System.Drawing.Size(80, 20);
            this.lbluserDefined1.TabIndex = 73;
            this.lbluserDefined1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbluserDefined1_LinkClicked);
            // 
            // txtuserDefined1
            // 
            this.txtuserDefined1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtuserDefined1.Location = new System.Drawing.Point(95, 120);
            this.txtuserDefined1.Name = "txtuserDefined1";
            this.txtuserDefined1.Size = new System.Drawing.Size(170, 23);
            this.txtuserDefined1.TabIndex = 74;
            // 
            // lbluserDefined2
            // 
            this.lbluserDefined2.Text = "自定义2";
            this.lbluserDefined2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbluserDefined2.AutoSize = false;
            this.lbluserDefined2.Location = new System.Drawing.Point(300, 124);
            this.lbluserDefined2.Name = "lbluserDefined2";
            this.lbluserDefined2.Size = new System.Drawing.Size(80, 20);
            this.lbluserDefined2.TabIndex = 75;
            this.lbluserDefined2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbluserDefined2_LinkClicked);
            // 
            // txtuserDefined2
            // 
            this.txtuserDefined2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtuserDefined2.Location = new System.Drawing.Point(385, 120);
            this.txtuserDefined2.Name = "txtuserDefined2";
            this.txtuserDefined2.Size = new System.Drawing.Size(170, 23);
            this.txtuserDefined2.TabIndex = 76;
            // 
            // lbluserDefined3
            // 
            this.lbluserDefined3.Text = "自定义3";
            this.lbluserDefined3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbluserDefined3.AutoSize = false;
            this.lbluserDefined3.Location = new System.Drawing.Point(590, 124);
            this.lbluserDefined3.Name = "lbluserDefined3";
            this.lbluserDefined3.Size = new System.Drawing.Size(80, 20);
            this.lbluserDefined3.TabIndex = 77;
            this.lbluserDefined3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbluserDefined3_LinkClicked);
            // 
            // txtuserDefined3
            // 
            this.txtuserDefined3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtuserDefined3.Location = new System.Drawing.Point(675, 120);
            this.txtuserDefined3.Name = "txtuserDefined3";
            this.txtuserDefined3.Size = new System.Drawing.Size(170, 23);
            this.txtuserDefined3.TabIndex = 78;
            // 
            // lbluserDefined4
            // 
            this.lbluserDefined4.Text = "自定义4";
            this.lbluserDefined4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbluserDefined4.AutoSize = false;
            this.lbluserDefined4.Location = new System.Drawing.Point(10, 156);
            this.lbluserDefined4.Name = "lbluserDefined4";
            this.lbluserDefined4.Size = new System.Drawing.Size(80, 20);
            this.lbluserDefined4.TabIndex = 79;
            this.lbluserDefined4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbluserDefined4_LinkClicked);
            // 
            // txtuserDefined4
            // 
            this.txtuserDefined4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtuserDefined4.Location = new System.Drawing.Point(95, 152);
            this.txtuserDefined4.Name = "txtuserDefined4";
            this.txtuserDefined4.Size = new System.Drawing.Size(170, 23);
            this.txtuserDefined4.TabIndex = 80;
            // 
            // lblRemark
            // 
            this.lblRemark.Text = "备注：";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRemark.AutoSize = false;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRemark.Location = new System.Drawing.Point(300, 156);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(80, 20);
            this.lblRemark.TabIndex = 81;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtRemark.Location = new System.Drawing.Point(385, 152);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(460, 23);
            this.txtRemark.TabIndex = 82;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.label10);
            this.gb3.Controls.Add(this.txtkitchen);
            this.gb3.Controls.Add(this.btnAddkitchen);
            this.gb3.Controls.Add(this.label12);
            this.gb3.Controls.Add(this.txtLab);
            this.gb3.Controls.Add(this.btnAddLab);
            this.gb3.Controls.Add(this.label11);
            this.gb3.Controls.Add(this.btnAddDynamic);
            this.gb3.Controls.Add(this.flpDynaGroup);
            this.gb3.Controls.Add(this.flpDyNew);
            this.gb3.Text = "厨打与口味";
            this.gb3.Location = new System.Drawing.Point(6, 262);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(872, 286);
            this.gb3.TabIndex = 83;
            // 
            // label10
            // 
            this.label10.Text = "厨打方案：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.AutoSize = false;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label10.Location = new System.Drawing.Point(10, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.TabIndex = 84;
            // 
            // txtkitchen
            // 
            this.txtkitchen.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtkitchen.Location = new System.Drawing.Point(95, 24);
            this.txtkitchen.Name = "txtkitchen";
            this.txtkitchen.Size = new System.Drawing.Size(120, 23);
            this.txtkitchen.TabIndex = 85;
            // 
            // btnAddkitchen
            // 
            this.btnAddkitchen.Text = "选择";
            this.btnAddkitchen.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAddkitchen.UseVisualStyleBackColor = true;
            this.btnAddkitchen.Location = new System.Drawing.Point(220, 23);
            this.btnAddkitchen.Name = "btnAddkitchen";
            this.btnAddkitchen.Size = new System.Drawing.Size(45, 25);
            this.btnAddkitchen.TabIndex = 86;
            this.btnAddkitchen.Click += new System.EventHandler(this.btnAddkitchen_Click);
            // 
            // label12
            // 
            this.label12.Text = "标签方案：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.AutoSize = false;
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label12.Location = new System.Drawing.Point(300, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.TabIndex = 87;
            // 
            // txtLab
            // 
            this.txtLab.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtLab.Location = new System.Drawing.Point(385, 24);
            this.txtLab.Name = "txtLab";
            this.txtLab.Size = new System.Drawing.Size(120, 23);
            this.txtLab.TabIndex = 88;
            // 
            // btnAddLab
            // 
            this.btnAddLab.Text = "选择";
            this.btnAddLab.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAddLab.UseVisualStyleBackColor = true;
            this.btnAddLab.Location = new System.Drawing.Point(510, 23);
            this.btnAddLab.Name = "btnAddLab";
            this.btnAddLab.Size = new System.Drawing.Size(45, 25);
            this.btnAddLab.TabIndex = 89;
            this.btnAddLab.Click += new System.EventHandler(this.btnAddLab_Click);
            // 
            // label11
            // 
            this.label11.Text = "口味属性：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.AutoSize = false;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label11.Location = new System.Drawing.Point(10, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.TabIndex = 90;
            // 
            // btnAddDynamic
            // 
            this.btnAddDynamic.Text = "添加属性";
            this.btnAddDynamic.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnAddDynamic.UseVisualStyleBackColor = true;
            this.btnAddDynamic.Location = new System.Drawing.Point(95, 55);
            this.btnAddDynamic.Name = "btnAddDynamic";
            this.btnAddDynamic.Size = new System.Drawing.Size(80, 25);
            this.btnAddDynamic.TabIndex = 91;
            this.btnAddDynamic.Click += new System.EventHandler(this.btnAddDynamic_Click);
            // 
            // flpDynaGroup
            // 
            this.flpDynaGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDynaGroup.Location = new System.Drawing.Point(95, 88);
            this.flpDynaGroup.Name = "flpDynaGroup";
            this.flpDynaGroup.Size = new System.Drawing.Size(760, 40);
            this.flpDynaGroup.TabIndex = 92;
            // 
            // flpDyNew
            // 
            this.flpDyNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDyNew.Location = new System.Drawing.Point(95, 134);
            this.flpDyNew.Name = "flpDyNew";
            this.flpDyNew.Size = new System.Drawing.Size(760, 110);
            this.flpDyNew.TabIndex = 93;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.lblItemImage);
            this.gb4.Controls.Add(this.ptbImage);
            this.gb4.Controls.Add(this.btnChooice);
            this.gb4.Controls.Add(this.btnDel);
            this.gb4.Controls.Add(this.btnImageAction);
            this.gb4.Controls.Add(this.lblText2);
            this.gb4.Controls.Add(this.lblText3);
            this.gb4.Text = "商品图片";
            this.gb4.Location = new System.Drawing.Point(6, 6);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(872, 540);
            this.gb4.TabIndex = 94;
            // 
            // lblItemImage
            // 
            this.lblItemImage.AutoSize = true;
            this.lblItemImage.Text = "商品图片：";
            this.lblItemImage.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblItemImage.Location = new System.Drawing.Point(20, 28);
            this.lblItemImage.Name = "lblItemImage";
            this.lblItemImage.Size = new System.Drawing.Size(80, 14);
            this.lblItemImage.TabIndex = 95;
            // 
            // ptbImage
            // 
            this.ptbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbImage.Location = new System.Drawing.Point(20, 50);
            this.ptbImage.Name = "ptbImage";
            this.ptbImage.Size = new System.Drawing.Size(300, 300);
            this.ptbImage.TabIndex = 96;
            // 
            // btnChooice
            // 
            this.btnChooice.Text = "选择图片";
            this.btnChooice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnChooice.UseVisualStyleBackColor = true;
            this.btnChooice.Location = new System.Drawing.Point(20, 360);
            this.btnChooice.Name = "btnChooice";
            this.btnChooice.Size = new System.Drawing.Size(90, 30);
            this.btnChooice.TabIndex = 97;
            this.btnChooice.Click += new System.EventHandler(this.btnChooice_Click);
            // 
            // btnDel
            // 
            this.btnDel.Text = "删除图片";
            this.btnDel.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Location = new System.Drawing.Point(120, 360);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(90, 30);
            this.btnDel.TabIndex = 98;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnImageAction
            // 
            this.btnImageAction.Text = "查看大图";
            this.btnImageAction.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnImageAction.UseVisualStyleBackColor = true;
            this.btnImageAction.Location = new System.Drawing.Point(220, 360);
            this.btnImageAction.Name = "btnImageAction";
            this.btnImageAction.Size = new System.Drawing.Size(90, 30);
            this.btnImageAction.TabIndex = 99;
            this.btnImageAction.Click += new System.EventHandler(this.btnImageAction_Click);
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Text = "图片格式：jpg、png、bmp";
            this.lblText2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblText2.Location = new System.Drawing.Point(20, 400);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(400, 14);
            this.lblText2.TabIndex = 100;
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Text = "图片保存时会压缩";
            this.lblText3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblText3.Location = new System.Drawing.Point(20, 420);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(400, 14);
            this.lblText3.TabIndex = 101;
            // 
            // chbCopy
            // 
            this.chbCopy.AutoSize = true;
            this.chbCopy.Text = "复制规格";
            this.chbCopy.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbCopy.Location = new System.Drawing.Point(10, 16);
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.Size = new System.Drawing.Size(100, 18);
            this.chbCopy.TabIndex = 102;
            // 
            // chkPrintItem
            // 
            this.chkPrintItem.AutoSize = true;
            this.chkPrintItem.Text = "打印标签";
            this.chkPrintItem.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkPrintItem.Location = new System.Drawing.Point(120, 16);
            this.chkPrintItem.Name = "chkPrintItem";
            this.chkPrintItem.Size = new System.Drawing.Size(100, 18);
            this.chkPrintItem.TabIndex = 103;
            // 
            // btnContinue
            // 
            this.btnContinue.Tag = "6";
            this.btnContinue.Text = "续录";
            this.btnContinue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Location = new System.Drawing.Point(630, 8);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(80, 34);
            this.btnContinue.TabIndex = 104;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnSave
            // 
            this.btnSave.Text = "保存";
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(720, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 34);
            this.btnSave.TabIndex = 105;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btncall
            // 
            this.btncall.Text = "关闭";
            this.btncall.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btncall.UseVisualStyleBackColor = true;
            this.btncall.Location = new System.Drawing.Point(810, 8);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(80, 34);
            this.btncall.TabIndex = 106;
            this.btncall.Click += new System.EventHandler(this.btncall_Click);
            // 
            // StyleId
            // 
            this.StyleId.DataPropertyName = "StyleId";
            this.StyleId.HeaderText = "选择";
            this.StyleId.Name = "StyleId";
            this.StyleId.Width = 50;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.Width = 50;
            this.LineNo.ReadOnly = true;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.Width = 130;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "自编码";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.Width = 90;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.Width = 160;
            // 
            // Specification
            // 
            this.Specification.DataPropertyName = "Specification";
            this.Specification.HeaderText = "规格";
            this.Specification.Name = "Specification";
            this.Specification.Width = 90;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.Width = 70;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.Width = 70;
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            this.VipPrice1.HeaderText = "会员价";
            this.VipPrice1.Name = "VipPrice1";
            this.VipPrice1.Width = 70;
            // 
            // WholePrice1
            // 
            this.WholePrice1.DataPropertyName = "WholePrice1";
            this.WholePrice1.HeaderText = "批发价";
            this.WholePrice1.Name = "WholePrice1";
            this.WholePrice1.Width = 70;
            // 
            // InitStock
            // 
            this.InitStock.DataPropertyName = "InitStock";
            this.InitStock.HeaderText = "初始库存";
            this.InitStock.Name = "InitStock";
            this.InitStock.Width = 70;
            // 
            // operation
            // 
            this.operation.DataPropertyName = "operation";
            this.operation.HeaderText = "操作";
            this.operation.Name = "operation";
            this.operation.Width = 50;
            this.operation.Text = "删除";
            this.operation.UseColumnTextForLinkValue = true;
            // 
            // extend
            // 
            this.extend.DataPropertyName = "extend";
            this.extend.HeaderText = "扩展";
            this.extend.Name = "extend";
            this.extend.Width = 50;
            this.extend.Text = "扩展";
            this.extend.UseColumnTextForLinkValue = true;
            // 
            // ObjectState
            // 
            this.ObjectState.DataPropertyName = "ObjectState";
            this.ObjectState.HeaderText = "ObjectState";
            this.ObjectState.Name = "ObjectState";
            this.ObjectState.Width = 50;
            this.ObjectState.ReadOnly = true;
            this.ObjectState.Visible = false;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uploadImageDialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp";
            // 
            // FrmSpecificationItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.tbpHome);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpecificationItemEdit";
            this.ShowInTaskbar = false;
            this.Text = "规格商品资料";
            this.Shown += new System.EventHandler(this.FrmSpecificationItemEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSpecificationItemEdit_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmSpecificationItemEdit_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).EndInit();
            this.flpDyNew.ResumeLayout(false);
            this.flpDynaGroup.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnl4.ResumeLayout(false);
            this.pnl4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabUp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
