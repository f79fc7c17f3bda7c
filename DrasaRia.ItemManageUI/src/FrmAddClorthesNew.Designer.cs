namespace DrasaRia.ItemManageUI
{
    partial class FrmAddClorthesNew
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.dgvItemSku = new DrasaRia.TControl.TDataGridView();
            this.lblSpuCode = new DrasaRia.TControl.TButton();
            this.txtSpuCode = new System.Windows.Forms.TextBox();
            this.btnAuto = new DrasaRia.TControl.UCButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.txtSpuName = new System.Windows.Forms.TextBox();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.cmbCategoryId = new System.Windows.Forms.ComboBox();
            this.ptbCateAdd = new System.Windows.Forms.PictureBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.cmbUnitId = new System.Windows.Forms.ComboBox();
            this.ptbUnitAdd = new System.Windows.Forms.PictureBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.cmbBrandId = new System.Windows.Forms.ComboBox();
            this.ptbbBrandAdd = new System.Windows.Forms.PictureBox();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.cmbVender = new System.Windows.Forms.ComboBox();
            this.ptbVenderAdd = new System.Windows.Forms.PictureBox();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.txtVip = new System.Windows.Forms.TextBox();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.txtSelfNum = new System.Windows.Forms.TextBox();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.txtcomponent = new System.Windows.Forms.TextBox();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.txtplusMaterial = new System.Windows.Forms.TextBox();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.rbttype = new System.Windows.Forms.RadioButton();
            this.rbttype2 = new System.Windows.Forms.RadioButton();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.txtSizeGroup = new System.Windows.Forms.TextBox();
            this.btnOpperSize = new DrasaRia.TControl.UCButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.txtColorGroup = new System.Windows.Forms.TextBox();
            this.btnChoiceColor = new DrasaRia.TControl.UCButton();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.cmbColorSizePlan = new System.Windows.Forms.ComboBox();
            this.chbIsColorSize = new System.Windows.Forms.CheckBox();
            this.cbAutoItemCode = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.chkFreeCode = new System.Windows.Forms.CheckBox();
            this.chbColor = new System.Windows.Forms.CheckBox();
            this.chbCopy = new System.Windows.Forms.CheckBox();
            this.chkCopyItemName = new System.Windows.Forms.CheckBox();
            this.chkPrintItem = new System.Windows.Forms.CheckBox();
            this.chb = new System.Windows.Forms.CheckBox();
            this.chkDeductType = new System.Windows.Forms.CheckBox();
            this.pnlDeductType = new System.Windows.Forms.Panel();
            this.lblDeductType = new System.Windows.Forms.Label();
            this.rbtN = new System.Windows.Forms.RadioButton();
            this.rbtM = new System.Windows.Forms.RadioButton();
            this.lblM = new System.Windows.Forms.Label();
            this.txtDeductValueM = new System.Windows.Forms.TextBox();
            this.rbtR = new System.Windows.Forms.RadioButton();
            this.lblR = new System.Windows.Forms.Label();
            this.txtDeductValueR = new System.Windows.Forms.TextBox();
            this.rbt2 = new System.Windows.Forms.RadioButton();
            this.lbl2 = new System.Windows.Forms.Label();
            this.txtDeductValue2 = new System.Windows.Forms.TextBox();
            this.rbt1 = new System.Windows.Forms.RadioButton();
            this.rbt0 = new System.Windows.Forms.RadioButton();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.btnAdd = new DrasaRia.TControl.UCButton();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.btnClose = new DrasaRia.TControl.UCButton();
            this.colorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InitStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlTitle.SuspendLayout();
            this.pnlFun.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlDeductType.SuspendLayout();
            this.pnl01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCateAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbUnitAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbbBrandAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbVenderAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.pictureBox12);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(900, 40);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Text = "新增服装商品";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(120, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(862, 8);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(24, 24);
            this.pictureBox12.TabIndex = 2;
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // tbpHome
            // 
            this.tbpHome.Controls.Add(this.pnlFun);
            this.tbpHome.Controls.Add(this.dgvItemSku);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.RowCount = 2;
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.Size = new System.Drawing.Size(900, 500);
            this.tbpHome.TabIndex = 3;
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.lblSpuCode);
            this.pnlFun.Controls.Add(this.txtSpuCode);
            this.pnlFun.Controls.Add(this.btnAuto);
            this.pnlFun.Controls.Add(this.tButton1);
            this.pnlFun.Controls.Add(this.txtSpuName);
            this.pnlFun.Controls.Add(this.tButton2);
            this.pnlFun.Controls.Add(this.txtPyCode);
            this.pnlFun.Controls.Add(this.tButton3);
            this.pnlFun.Controls.Add(this.cmbCategoryId);
            this.pnlFun.Controls.Add(this.ptbCateAdd);
            this.pnlFun.Controls.Add(this.tButton4);
            this.pnlFun.Controls.Add(this.cmbUnitId);
            this.pnlFun.Controls.Add(this.ptbUnitAdd);
            this.pnlFun.Controls.Add(this.tButton5);
            this.pnlFun.Controls.Add(this.cmbBrandId);
            this.pnlFun.Controls.Add(this.ptbbBrandAdd);
            this.pnlFun.Controls.Add(this.tButton6);
            this.pnlFun.Controls.Add(this.cmbVender);
            this.pnlFun.Controls.Add(this.ptbVenderAdd);
            this.pnlFun.Controls.Add(this.tButton7);
            this.pnlFun.Controls.Add(this.txtPurchasePrice);
            this.pnlFun.Controls.Add(this.tButton8);
            this.pnlFun.Controls.Add(this.txtRetailPrice);
            this.pnlFun.Controls.Add(this.tButton9);
            this.pnlFun.Controls.Add(this.txtVip);
            this.pnlFun.Controls.Add(this.tButton10);
            this.pnlFun.Controls.Add(this.txtQty);
            this.pnlFun.Controls.Add(this.tButton11);
            this.pnlFun.Controls.Add(this.txtSelfNum);
            this.pnlFun.Controls.Add(this.tButton12);
            this.pnlFun.Controls.Add(this.txtcomponent);
            this.pnlFun.Controls.Add(this.tButton13);
            this.pnlFun.Controls.Add(this.txtplusMaterial);
            this.pnlFun.Controls.Add(this.tButton14);
            this.pnlFun.Controls.Add(this.rbttype);
            this.pnlFun.Controls.Add(this.rbttype2);
            this.pnlFun.Controls.Add(this.tButton15);
            this.pnlFun.Controls.Add(this.txtSizeGroup);
            this.pnlFun.Controls.Add(this.btnOpperSize);
            this.pnlFun.Controls.Add(this.tButton16);
            this.pnlFun.Controls.Add(this.txtColorGroup);
            this.pnlFun.Controls.Add(this.btnChoiceColor);
            this.pnlFun.Controls.Add(this.tButton17);
            this.pnlFun.Controls.Add(this.cmbColorSizePlan);
            this.pnlFun.Controls.Add(this.chbIsColorSize);
            this.pnlFun.Controls.Add(this.cbAutoItemCode);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.BackColor = System.Drawing.Color.White;
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(894, 286);
            this.pnlFun.TabIndex = 4;
            // 
            // dgvItemSku
            // 
            this.dgvItemSku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemSku.AllowUserToAddRows = false;
            this.dgvItemSku.AllowUserToDeleteRows = false;
            this.dgvItemSku.AutoGenerateColumns = false;
            this.dgvItemSku.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemSku.RowHeadersVisible = false;
            this.dgvItemSku.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colorDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn,
            this.ItemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.InitStock,
            this.SelfNum,
            this.RetailPrice,
            this.VipPrice1,
            this.idDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn});
            this.dgvItemSku.Name = "dgvItemSku";
            this.dgvItemSku.Size = new System.Drawing.Size(894, 206);
            this.dgvItemSku.TabIndex = 5;
            this.dgvItemSku.Click += new System.EventHandler(this.dgvItemSku_Click);
            this.dgvItemSku.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvItemSku_CellPainting);
            this.dgvItemSku.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItemSku_CellValidating);
            this.dgvItemSku.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItemSku_DataError);
            this.dgvItemSku.MouseLeave += new System.EventHandler(this.dgvItemSku_MouseLeave);
            // 
            // lblSpuCode
            // 
            this.lblSpuCode.Text = "货号";
            this.lblSpuCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSpuCode.FlatAppearance.BorderSize = 0;
            this.lblSpuCode.TabStop = false;
            this.lblSpuCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSpuCode.Location = new System.Drawing.Point(10, 8);
            this.lblSpuCode.Name = "lblSpuCode";
            this.lblSpuCode.Size = new System.Drawing.Size(80, 28);
            this.lblSpuCode.TabIndex = 6;
            // 
            // txtSpuCode
            // 
            this.txtSpuCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpuCode.Location = new System.Drawing.Point(95, 10);
            this.txtSpuCode.Name = "txtSpuCode";
            this.txtSpuCode.Size = new System.Drawing.Size(120, 23);
            this.txtSpuCode.TabIndex = 7;
            this.txtSpuCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpuCode_KeyDown);
            this.txtSpuCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpuCode_KeyPress);
            this.txtSpuCode.Leave += new System.EventHandler(this.txtSpuCode_Leave);
            // 
            // btnAuto
            // 
            this.btnAuto.BtnText = "生成";
            this.btnAuto.Location = new System.Drawing.Point(220, 8);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(50, 28);
            this.btnAuto.TabIndex = 8;
            this.btnAuto.BtnClick += new System.EventHandler(this.btnAuto_BtnClick);
            // 
            // tButton1
            // 
            this.tButton1.Text = "商品名称";
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.FlatAppearance.BorderSize = 0;
            this.tButton1.TabStop = false;
            this.tButton1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton1.Location = new System.Drawing.Point(305, 8);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(80, 28);
            this.tButton1.TabIndex = 9;
            // 
            // txtSpuName
            // 
            this.txtSpuName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpuName.Location = new System.Drawing.Point(390, 10);
            this.txtSpuName.Name = "txtSpuName";
            this.txtSpuName.Size = new System.Drawing.Size(170, 23);
            this.txtSpuName.TabIndex = 10;
            this.txtSpuName.Leave += new System.EventHandler(this.txtSpuName_Leave);
            // 
            // tButton2
            // 
            this.tButton2.Text = "拼音码";
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.FlatAppearance.BorderSize = 0;
            this.tButton2.TabStop = false;
            this.tButton2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton2.Location = new System.Drawing.Point(600, 8);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(80, 28);
            this.tButton2.TabIndex = 11;
            // 
            // txtPyCode
            // 
            this.txtPyCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPyCode.Location = new System.Drawing.Point(685, 10);
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(170, 23);
            this.txtPyCode.TabIndex = 12;
            // 
            // tButton3
            // 
            this.tButton3.Text = "类别";
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.FlatAppearance.BorderSize = 0;
            this.tButton3.TabStop = false;
            this.tButton3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton3.Location = new System.Drawing.Point(10, 44);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(80, 28);
            this.tButton3.TabIndex = 13;
            // 
            // cmbCategoryId
            // 
            this.cmbCategoryId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbCategoryId.FormattingEnabled = true;
            this.cmbCategoryId.Location = new System.Drawing.Point(95, 46);
            this.cmbCategoryId.Name = "cmbCategoryId";
            this.cmbCategoryId.Size = new System.Drawing.Size(140, 23);
            this.cmbCategoryId.TabIndex = 14;
            this.cmbCategoryId.SelectionChangeCommitted += new System.EventHandler(this.cmbCategoryId_SelectionChangeCommitted);
            // 
            // ptbCateAdd
            // 
            this.ptbCateAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbCateAdd.Location = new System.Drawing.Point(239, 46);
            this.ptbCateAdd.Name = "ptbCateAdd";
            this.ptbCateAdd.Size = new System.Drawing.Size(24, 24);
            this.ptbCateAdd.TabIndex = 15;
            this.ptbCateAdd.Click += new System.EventHandler(this.ptbCateAdd_Click);
            // 
            // tButton4
            // 
            this.tButton4.Text = "单位";
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.FlatAppearance.BorderSize = 0;
            this.tButton4.TabStop = false;
            this.tButton4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton4.Location = new System.Drawing.Point(305, 44);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(80, 28);
            this.tButton4.TabIndex = 16;
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbUnitId.FormattingEnabled = true;
            this.cmbUnitId.Location = new System.Drawing.Point(390, 46);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(140, 23);
            this.cmbUnitId.TabIndex = 17;
            // 
            // ptbUnitAdd
            // 
            this.ptbUnitAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbUnitAdd.Location = new System.Drawing.Point(534, 46);
            this.ptbUnitAdd.Name = "ptbUnitAdd";
            this.ptbUnitAdd.Size = new System.Drawing.Size(24, 24);
            this.ptbUnitAdd.TabIndex = 18;
            this.ptbUnitAdd.Click += new System.EventHandler(this.ptbUnitAdd_Click);
            // 
            // tButton5
            // 
            this.tButton5.Text = "品牌";
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.FlatAppearance.BorderSize = 0;
            this.tButton5.TabStop = false;
            this.tButton5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton5.Location = new System.Drawing.Point(600, 44);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(80, 28);
            this.tButton5.TabIndex = 19;
            // 
            // cmbBrandId
            // 
            this.cmbBrandId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbBrandId.FormattingEnabled = true;
            this.cmbBrandId.Location = new System.Drawing.Point(685, 46);
            this.cmbBrandId.Name = "cmbBrandId";
            this.cmbBrandId.Size = new System.Drawing.Size(140, 23);
            this.cmbBrandId.TabIndex = 20;
            // 
            // ptbbBrandAdd
            // 
            this.ptbbBrandAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbbBrandAdd.Location = new System.Drawing.Point(829, 46);
            this.ptbbBrandAdd.Name = "ptbbBrandAdd";
            this.ptbbBrandAdd.Size = new System.Drawing.Size(24, 24);
            this.ptbbBrandAdd.TabIndex = 21;
            this.ptbbBrandAdd.Click += new System.EventHandler(this.ptbbBrandAdd_Click);
            // 
            // tButton6
            // 
            this.tButton6.Text = "供应商";
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.FlatAppearance.BorderSize = 0;
            this.tButton6.TabStop = false;
            this.tButton6.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton6.Location = new System.Drawing.Point(10, 80);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(80, 28);
            this.tButton6.TabIndex = 22;
            // 
            // cmbVender
            // 
            this.cmbVender.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbVender.FormattingEnabled = true;
            this.cmbVender.Location = new System.Drawing.Point(95, 82);
            this.cmbVender.Name = "cmbVender";
            this.cmbVender.Size = new System.Drawing.Size(140, 23);
            this.cmbVender.TabIndex = 23;
            this.cmbVender.TextUpdate += new System.EventHandler(this.cmbVender_TextUpdate);
            // 
            // ptbVenderAdd
            // 
            this.ptbVenderAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbVenderAdd.Location = new System.Drawing.Point(239, 82);
            this.ptbVenderAdd.Name = "ptbVenderAdd";
            this.ptbVenderAdd.Size = new System.Drawing.Size(24, 24);
            this.ptbVenderAdd.TabIndex = 24;
            this.ptbVenderAdd.Click += new System.EventHandler(this.ptbVenderAdd_Click);
            // 
            // tButton7
            // 
            this.tButton7.Text = "进货价";
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.FlatAppearance.BorderSize = 0;
            this.tButton7.TabStop = false;
            this.tButton7.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton7.Location = new System.Drawing.Point(305, 80);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(80, 28);
            this.tButton7.TabIndex = 25;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPurchasePrice.Location = new System.Drawing.Point(390, 82);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(170, 23);
            this.txtPurchasePrice.TabIndex = 26;
            // 
            // tButton8
            // 
            this.tButton8.Text = "销售价";
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.FlatAppearance.BorderSize = 0;
            this.tButton8.TabStop = false;
            this.tButton8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton8.Location = new System.Drawing.Point(600, 80);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(80, 28);
            this.tButton8.TabIndex = 27;
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtRetailPrice.Location = new System.Drawing.Point(685, 82);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(170, 23);
            this.txtRetailPrice.TabIndex = 28;
            this.txtRetailPrice.TextChanged += new System.EventHandler(this.txtRetailPrice_TextChanged);
            // 
            // tButton9
            // 
            this.tButton9.Text = "会员价";
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.FlatAppearance.BorderSize = 0;
            this.tButton9.TabStop = false;
            this.tButton9.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton9.Location = new System.Drawing.Point(10, 116);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(80, 28);
            this.tButton9.TabIndex = 29;
            // 
            // txtVip
            // 
            this.txtVip.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVip.Location = new System.Drawing.Point(95, 118);
            this.txtVip.Name = "txtVip";
            this.txtVip.Size = new System.Drawing.Size(170, 23);
            this.txtVip.TabIndex = 30;
            this.txtVip.Validating += new System.ComponentModel.CancelEventHandler(this.txtVip_Validating);
            // 
            // tButton10
            // 
            this.tButton10.Text = "初始库存";
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.FlatAppearance.BorderSize = 0;
            this.tButton10.TabStop = false;
            this.tButton10.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton10.Location = new System.Drawing.Point(305, 116);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(80, 28);
            this.tButton10.TabIndex = 31;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtQty.Location = new System.Drawing.Point(390, 118);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(170, 23);
            this.txtQty.TabIndex = 32;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // tButton11
            // 
            this.tButton11.Text = "自编码";
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.FlatAppearance.BorderSize = 0;
            this.tButton11.TabStop = false;
            this.tButton11.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton11.Location = new System.Drawing.Point(600, 116);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(80, 28);
            this.tButton11.TabIndex = 33;
            // 
            // txtSelfNum
            // 
            this.txtSelfNum.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSelfNum.Location = new System.Drawing.Point(685, 118);
            this.txtSelfNum.Name = "txtSelfNum";
            this.txtSelfNum.Size = new System.Drawing.Size(170, 23);
            this.txtSelfNum.TabIndex = 34;
            this.txtSelfNum.TextChanged += new System.EventHandler(this.txtSelfNum_TextChanged);
            // 
            // tButton12
            // 
            this.tButton12.Text = "成分";
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.FlatAppearance.BorderSize = 0;
            this.tButton12.TabStop = false;
            this.tButton12.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton12.Location = new System.Drawing.Point(10, 152);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(80, 28);
            this.tButton12.TabIndex = 35;
            // 
            // txtcomponent
            // 
            this.txtcomponent.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtcomponent.Location = new System.Drawing.Point(95, 154);
            this.txtcomponent.Name = "txtcomponent";
            this.txtcomponent.Size = new System.Drawing.Size(170, 23);
            this.txtcomponent.TabIndex = 36;
            // 
            // tButton13
            // 
            this.tButton13.Text = "辅料";
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.FlatAppearance.BorderSize = 0;
            this.tButton13.TabStop = false;
            this.tButton13.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton13.Location = new System.Drawing.Point(305, 152);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(80, 28);
            this.tButton13.TabIndex = 37;
            // 
            // txtplusMaterial
            // 
            this.txtplusMaterial.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtplusMaterial.Location = new System.Drawing.Point(390, 154);
            this.txtplusMaterial.Name = "txtplusMaterial";
            this.txtplusMaterial.Size = new System.Drawing.Size(170, 23);
            this.txtplusMaterial.TabIndex = 38;
            // 
            // tButton14
            // 
            this.tButton14.Text = "计价方式";
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.FlatAppearance.BorderSize = 0;
            this.tButton14.TabStop = false;
            this.tButton14.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton14.Location = new System.Drawing.Point(600, 152);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(80, 28);
            this.tButton14.TabIndex = 39;
            // 
            // rbttype
            // 
            this.rbttype.AutoSize = true;
            this.rbttype.Text = "普通";
            this.rbttype.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbttype.Location = new System.Drawing.Point(685, 156);
            this.rbttype.Name = "rbttype";
            this.rbttype.Size = new System.Drawing.Size(80, 18);
            this.rbttype.TabIndex = 40;
            this.rbttype.CheckedChanged += new System.EventHandler(this.rbttype_CheckedChanged);
            // 
            // rbttype2
            // 
            this.rbttype2.AutoSize = true;
            this.rbttype2.Text = "服务";
            this.rbttype2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbttype2.Location = new System.Drawing.Point(770, 156);
            this.rbttype2.Name = "rbttype2";
            this.rbttype2.Size = new System.Drawing.Size(80, 18);
            this.rbttype2.TabIndex = 41;
            this.rbttype2.CheckedChanged += new System.EventHandler(this.rbttype2_CheckedChanged);
            // 
            // tButton15
            // 
            this.tButton15.Text = "尺码组";
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.FlatAppearance.BorderSize = 0;
            this.tButton15.TabStop = false;
            this.tButton15.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton15.Location = new System.Drawing.Point(10, 188);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(80, 28);
            this.tButton15.TabIndex = 42;
            // 
            // txtSizeGroup
            // 
            this.txtSizeGroup.ReadOnly = true;
            this.txtSizeGroup.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSizeGroup.Location = new System.Drawing.Point(95, 190);
            this.txtSizeGroup.Name = "txtSizeGroup";
            this.txtSizeGroup.Size = new System.Drawing.Size(120, 23);
            this.txtSizeGroup.TabIndex = 43;
            // 
            // btnOpperSize
            // 
            this.btnOpperSize.BtnText = "选择";
            this.btnOpperSize.Location = new System.Drawing.Point(220, 188);
            this.btnOpperSize.Name = "btnOpperSize";
            this.btnOpperSize.Size = new System.Drawing.Size(50, 28);
            this.btnOpperSize.TabIndex = 44;
            this.btnOpperSize.BtnClick += new System.EventHandler(this.btnOpperSize_BtnClick);
            // 
            // tButton16
            // 
            this.tButton16.Text = "颜色组";
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.FlatAppearance.BorderSize = 0;
            this.tButton16.TabStop = false;
            this.tButton16.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton16.Location = new System.Drawing.Point(305, 188);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(80, 28);
            this.tButton16.TabIndex = 45;
            // 
            // txtColorGroup
            // 
            this.txtColorGroup.ReadOnly = true;
            this.txtColorGroup.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtColorGroup.Location = new System.Drawing.Point(390, 190);
            this.txtColorGroup.Name = "txtColorGroup";
            this.txtColorGroup.Size = new System.Drawing.Size(120, 23);
            this.txtColorGroup.TabIndex = 46;
            // 
            // btnChoiceColor
            // 
            this.btnChoiceColor.BtnText = "选择";
            this.btnChoiceColor.Location = new System.Drawing.Point(515, 188);
            this.btnChoiceColor.Name = "btnChoiceColor";
            this.btnChoiceColor.Size = new System.Drawing.Size(50, 28);
            this.btnChoiceColor.TabIndex = 47;
            this.btnChoiceColor.BtnClick += new System.EventHandler(this.btnChoiceColor_BtnClick);
            // 
            // tButton17
            // 
            this.tButton17.Text = "颜色尺码方案";
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.FlatAppearance.BorderSize = 0;
            this.tButton17.TabStop = false;
            this.tButton17.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tButton17.Location = new System.Drawing.Point(600, 188);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(80, 28);
            this.tButton17.TabIndex = 48;
            // 
            // cmbColorSizePlan
            // 
            this.cmbColorSizePlan.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbColorSizePlan.FormattingEnabled = true;
            this.cmbColorSizePlan.Location = new System.Drawing.Point(685, 190);
            this.cmbColorSizePlan.Name = "cmbColorSizePlan";
            this.cmbColorSizePlan.Size = new System.Drawing.Size(170, 23);
            this.cmbColorSizePlan.TabIndex = 49;
            this.cmbColorSizePlan.SelectedIndexChanged += new System.EventHandler(this.cmbColorSizePlan_SelectedIndexChanged);
            // 
            // chbIsColorSize
            // 
            this.chbIsColorSize.AutoSize = true;
            this.chbIsColorSize.Text = "颜色尺码商品";
            this.chbIsColorSize.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsColorSize.Location = new System.Drawing.Point(95, 228);
            this.chbIsColorSize.Name = "chbIsColorSize";
            this.chbIsColorSize.Size = new System.Drawing.Size(120, 18);
            this.chbIsColorSize.TabIndex = 50;
            this.chbIsColorSize.Click += new System.EventHandler(this.chbIsColorSize_Click);
            this.chbIsColorSize.CheckedChanged += new System.EventHandler(this.chbIsColorSize_CheckedChanged);
            // 
            // cbAutoItemCode
            // 
            this.cbAutoItemCode.AutoSize = true;
            this.cbAutoItemCode.Text = "自动生成货号";
            this.cbAutoItemCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbAutoItemCode.Location = new System.Drawing.Point(390, 228);
            this.cbAutoItemCode.Name = "cbAutoItemCode";
            this.cbAutoItemCode.Size = new System.Drawing.Size(160, 18);
            this.cbAutoItemCode.TabIndex = 51;
            this.cbAutoItemCode.Click += new System.EventHandler(this.cbAutoItemCode_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.chkFreeCode);
            this.panel4.Controls.Add(this.chbColor);
            this.panel4.Controls.Add(this.chbCopy);
            this.panel4.Controls.Add(this.chkCopyItemName);
            this.panel4.Controls.Add(this.chkPrintItem);
            this.panel4.Controls.Add(this.chb);
            this.panel4.Controls.Add(this.chkDeductType);
            this.panel4.Controls.Add(this.pnlDeductType);
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Visible = false;
            this.panel4.Location = new System.Drawing.Point(629, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(271, 575);
            this.panel4.TabIndex = 52;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Text = "新增设置";
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label17.Location = new System.Drawing.Point(12, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 14);
            this.label17.TabIndex = 53;
            // 
            // chkFreeCode
            // 
            this.chkFreeCode.AutoSize = true;
            this.chkFreeCode.Text = "自动生成条码";
            this.chkFreeCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkFreeCode.Location = new System.Drawing.Point(20, 40);
            this.chkFreeCode.Name = "chkFreeCode";
            this.chkFreeCode.Size = new System.Drawing.Size(200, 18);
            this.chkFreeCode.TabIndex = 54;
            this.chkFreeCode.CheckedChanged += new System.EventHandler(this.chkFreeCode_CheckedChanged);
            // 
            // chbColor
            // 
            this.chbColor.AutoSize = true;
            this.chbColor.Text = "开启颜色尺码";
            this.chbColor.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbColor.Location = new System.Drawing.Point(20, 68);
            this.chbColor.Name = "chbColor";
            this.chbColor.Size = new System.Drawing.Size(200, 18);
            this.chbColor.TabIndex = 55;
            this.chbColor.Click += new System.EventHandler(this.chbColor_Click);
            // 
            // chbCopy
            // 
            this.chbCopy.AutoSize = true;
            this.chbCopy.Text = "复制规格";
            this.chbCopy.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbCopy.Location = new System.Drawing.Point(20, 96);
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.Size = new System.Drawing.Size(200, 18);
            this.chbCopy.TabIndex = 56;
            this.chbCopy.CheckedChanged += new System.EventHandler(this.chbCopy_CheckedChanged);
            // 
            // chkCopyItemName
            // 
            this.chkCopyItemName.AutoSize = true;
            this.chkCopyItemName.Text = "复制名称";
            this.chkCopyItemName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkCopyItemName.Location = new System.Drawing.Point(20, 124);
            this.chkCopyItemName.Name = "chkCopyItemName";
            this.chkCopyItemName.Size = new System.Drawing.Size(200, 18);
            this.chkCopyItemName.TabIndex = 57;
            this.chkCopyItemName.CheckedChanged += new System.EventHandler(this.chkCopyItemName_CheckedChanged);
            // 
            // chkPrintItem
            // 
            this.chkPrintItem.AutoSize = true;
            this.chkPrintItem.Text = "打印标签";
            this.chkPrintItem.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkPrintItem.Location = new System.Drawing.Point(20, 152);
            this.chkPrintItem.Name = "chkPrintItem";
            this.chkPrintItem.Size = new System.Drawing.Size(200, 18);
            this.chkPrintItem.TabIndex = 58;
            // 
            // chb
            // 
            this.chb.AutoSize = true;
            this.chb.Text = "查询云库";
            this.chb.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chb.Location = new System.Drawing.Point(20, 180);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(200, 18);
            this.chb.TabIndex = 59;
            // 
            // chkDeductType
            // 
            this.chkDeductType.AutoSize = true;
            this.chkDeductType.Text = "设置提成方式";
            this.chkDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkDeductType.Location = new System.Drawing.Point(20, 208);
            this.chkDeductType.Name = "chkDeductType";
            this.chkDeductType.Size = new System.Drawing.Size(200, 18);
            this.chkDeductType.TabIndex = 60;
            this.chkDeductType.CheckedChanged += new System.EventHandler(this.chkDeductType_CheckedChanged);
            // 
            // pnlDeductType
            // 
            this.pnlDeductType.Controls.Add(this.lblDeductType);
            this.pnlDeductType.Controls.Add(this.rbtN);
            this.pnlDeductType.Controls.Add(this.rbtM);
            this.pnlDeductType.Controls.Add(this.lblM);
            this.pnlDeductType.Controls.Add(this.txtDeductValueM);
            this.pnlDeductType.Controls.Add(this.rbtR);
            this.pnlDeductType.Controls.Add(this.lblR);
            this.pnlDeductType.Controls.Add(this.txtDeductValueR);
            this.pnlDeductType.Controls.Add(this.rbt2);
            this.pnlDeductType.Controls.Add(this.lbl2);
            this.pnlDeductType.Controls.Add(this.txtDeductValue2);
            this.pnlDeductType.Controls.Add(this.rbt1);
            this.pnlDeductType.Controls.Add(this.rbt0);
            this.pnlDeductType.Visible = false;
            this.pnlDeductType.Location = new System.Drawing.Point(10, 236);
            this.pnlDeductType.Name = "pnlDeductType";
            this.pnlDeductType.Size = new System.Drawing.Size(250, 330);
            this.pnlDeductType.TabIndex = 61;
            // 
            // lblDeductType
            // 
            this.lblDeductType.AutoSize = true;
            this.lblDeductType.Text = "提成方式";
            this.lblDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDeductType.Location = new System.Drawing.Point(10, 6);
            this.lblDeductType.Name = "lblDeductType";
            this.lblDeductType.Size = new System.Drawing.Size(120, 14);
            this.lblDeductType.TabIndex = 62;
            // 
            // rbtN
            // 
            this.rbtN.AutoSize = true;
            this.rbtN.Text = "不提成";
            this.rbtN.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbtN.Location = new System.Drawing.Point(10, 30);
            this.rbtN.Name = "rbtN";
            this.rbtN.Size = new System.Drawing.Size(220, 18);
            this.rbtN.TabIndex = 63;
            this.rbtN.CheckedChanged += new System.EventHandler(this.rbtN_CheckedChanged);
            this.rbtN.Click += new System.EventHandler(this.rbtN_Click);
            // 
            // rbtM
            // 
            this.rbtM.AutoSize = true;
            this.rbtM.Text = "按金额";
            this.rbtM.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbtM.Location = new System.Drawing.Point(10, 56);
            this.rbtM.Name = "rbtM";
            this.rbtM.Size = new System.Drawing.Size(220, 18);
            this.rbtM.TabIndex = 64;
            this.rbtM.CheckedChanged += new System.EventHandler(this.rbtM_CheckedChanged);
            this.rbtM.Click += new System.EventHandler(this.rbtM_Click);
            // 
            // lblM
            // 
            this.lblM.AutoSize = true;
            this.lblM.Text = "提成值：";
            this.lblM.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblM.Location = new System.Drawing.Point(30, 86);
            this.lblM.Name = "lblM";
            this.lblM.Size = new System.Drawing.Size(60, 14);
            this.lblM.TabIndex = 65;
            // 
            // txtDeductValueM
            // 
            this.txtDeductValueM.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtDeductValueM.Location = new System.Drawing.Point(95, 82);
            this.txtDeductValueM.Name = "txtDeductValueM";
            this.txtDeductValueM.Size = new System.Drawing.Size(100, 23);
            this.txtDeductValueM.TabIndex = 66;
            this.txtDeductValueM.Leave += new System.EventHandler(this.txtDeductValueM_Leave);
            this.txtDeductValueM.TextChanged += new System.EventHandler(this.txtDeductValueM_TextChanged);
            this.txtDeductValueM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeductValueM_KeyPress);
            // 
            // rbtR
            // 
            this.rbtR.AutoSize = true;
            this.rbtR.Text = "按商品售价比率";
            this.rbtR.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbtR.Location = new System.Drawing.Point(10, 112);
            this.rbtR.Name = "rbtR";
            this.rbtR.Size = new System.Drawing.Size(220, 18);
            this.rbtR.TabIndex = 67;
            this.rbtR.CheckedChanged += new System.EventHandler(this.rbtR_CheckedChanged);
            this.rbtR.Click += new System.EventHandler(this.rbtR_Click);
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Text = "提成值：";
            this.lblR.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblR.Location = new System.Drawing.Point(30, 142);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(60, 14);
            this.lblR.TabIndex = 68;
            // 
            // txtDeductValueR
            // 
            this.txtDeductValueR.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtDeductValueR.Location = new System.Drawing.Point(95, 138);
            this.txtDeductValueR.Name = "txtDeductValueR";
            this.txtDeductValueR.Size = new System.Drawing.Size(100, 23);
            this.txtDeductValueR.TabIndex = 69;
            this.txtDeductValueR.Leave += new System.EventHandler(this.txtDeductValueR_Leave);
            this.txtDeductValueR.TextChanged += new System.EventHandler(this.txtDeductValueR_TextChanged);
            this.txtDeductValueR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeductValueR_KeyPress);
            // 
            // rbt2
            // 
            this.rbt2.AutoSize = true;
            this.rbt2.Text = "按商品利润比率";
            this.rbt2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbt2.Location = new System.Drawing.Point(10, 168);
            this.rbt2.Name = "rbt2";
            this.rbt2.Size = new System.Drawing.Size(220, 18);
            this.rbt2.TabIndex = 70;
            this.rbt2.CheckedChanged += new System.EventHandler(this.rbt2_CheckedChanged);
            this.rbt2.Click += new System.EventHandler(this.rbt2_Click);
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Text = "提成值：";
            this.lbl2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbl2.Location = new System.Drawing.Point(30, 198);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(60, 14);
            this.lbl2.TabIndex = 71;
            // 
            // txtDeductValue2
            // 
            this.txtDeductValue2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtDeductValue2.Location = new System.Drawing.Point(95, 194);
            this.txtDeductValue2.Name = "txtDeductValue2";
            this.txtDeductValue2.Size = new System.Drawing.Size(100, 23);
            this.txtDeductValue2.TabIndex = 72;
            this.txtDeductValue2.Leave += new System.EventHandler(this.txtDeductValue2_Leave);
            this.txtDeductValue2.TextChanged += new System.EventHandler(this.txtDeductValue2_TextChanged);
            this.txtDeductValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeductValue2_KeyPress);
            // 
            // rbt1
            // 
            this.rbt1.AutoSize = true;
            this.rbt1.Text = "按员工提成比例*利润";
            this.rbt1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbt1.Location = new System.Drawing.Point(10, 224);
            this.rbt1.Name = "rbt1";
            this.rbt1.Size = new System.Drawing.Size(220, 18);
            this.rbt1.TabIndex = 73;
            this.rbt1.CheckedChanged += new System.EventHandler(this.rbt1_CheckedChanged);
            this.rbt1.Click += new System.EventHandler(this.rbt1_Click);
            // 
            // rbt0
            // 
            this.rbt0.AutoSize = true;
            this.rbt0.Text = "按员工提成比例*销售价";
            this.rbt0.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbt0.Location = new System.Drawing.Point(10, 250);
            this.rbt0.Name = "rbt0";
            this.rbt0.Size = new System.Drawing.Size(220, 18);
            this.rbt0.TabIndex = 74;
            this.rbt0.CheckedChanged += new System.EventHandler(this.rbt0_CheckedChanged);
            this.rbt0.Click += new System.EventHandler(this.rbt0_Click);
            // 
            // pnl01
            // 
            this.pnl01.Controls.Add(this.btnAdd);
            this.pnl01.Controls.Add(this.btnOK);
            this.pnl01.Controls.Add(this.btnClose);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl01.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(900, 60);
            this.pnl01.TabIndex = 75;
            // 
            // btnAdd
            // 
            this.btnAdd.BtnText = "保存并继续F1";
            this.btnAdd.Location = new System.Drawing.Point(540, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 40);
            this.btnAdd.TabIndex = 76;
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            // 
            // btnOK
            // 
            this.btnOK.BtnText = "保存F2";
            this.btnOK.Location = new System.Drawing.Point(660, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 77;
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnClose
            // 
            this.btnClose.BtnText = "取消";
            this.btnClose.Location = new System.Drawing.Point(780, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 40);
            this.btnClose.TabIndex = 78;
            this.btnClose.BtnClick += new System.EventHandler(this.btnClose_BtnClick);
            // 
            // colorDataGridViewTextBoxColumn
            // 
            this.colorDataGridViewTextBoxColumn.DataPropertyName = "Color";
            this.colorDataGridViewTextBoxColumn.HeaderText = "颜色";
            this.colorDataGridViewTextBoxColumn.Name = "colorDataGridViewTextBoxColumn";
            this.colorDataGridViewTextBoxColumn.Width = 80;
            this.colorDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            this.sizeDataGridViewTextBoxColumn.HeaderText = "尺码";
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            this.sizeDataGridViewTextBoxColumn.Width = 80;
            this.sizeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.Width = 140;
            this.ItemCode.ReadOnly = true;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.Width = 180;
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.Width = 60;
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // InitStock
            // 
            this.InitStock.DataPropertyName = "InitStock";
            this.InitStock.HeaderText = "初始库存";
            this.InitStock.Name = "InitStock";
            this.InitStock.Width = 80;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "自编码";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.Width = 100;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.Width = 80;
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            this.VipPrice1.HeaderText = "会员价";
            this.VipPrice1.Name = "VipPrice1";
            this.VipPrice1.Width = 80;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Width = 60;
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.Width = 50;
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Visible = false;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // FrmAddClorthesNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.tbpHome);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnl01);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddClorthesNew";
            this.ShowInTaskbar = false;
            this.Text = "新增服装商品";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAddClorthesNew_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddClorthesNew_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmAddClorthesNew_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCateAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbUnitAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbbBrandAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbVenderAdd)).EndInit();
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            this.pnlDeductType.ResumeLayout(false);
            this.pnlDeductType.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlFun.ResumeLayout(false);
            this.pnlFun.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
