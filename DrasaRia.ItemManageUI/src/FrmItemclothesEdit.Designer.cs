namespace DrasaRia.ItemManageUI
{
    partial class FrmItemclothesEdit
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lblSpuCode = new System.Windows.Forms.Label();
            this.txtSpuCode = new System.Windows.Forms.TextBox();
            this.btnautocode = new DrasaRia.TControl.UCButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSpuName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSelfNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPlaceOrigin = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPlaceOrigin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMinPrice = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtVipPrice1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtVipPrice2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtVipPrice3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtVipPrice4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtVipPrice5 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtWholePrice2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtWholePrice3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtWholePrice4 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtWholePrice5 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtMinStock = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtMaxStock = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPointValue = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbDeductType = new System.Windows.Forms.ComboBox();
            this.lblDeductValue = new System.Windows.Forms.Label();
            this.txtDeductValue = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSpecification = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtValidityDays = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dtpProductionDate = new System.Windows.Forms.DateTimePicker();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.txtcomponent = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtgrade = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtplusMaterial = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtColorGroup = new System.Windows.Forms.TextBox();
            this.btnChoiceColor = new DrasaRia.TControl.UCButton();
            this.label36 = new System.Windows.Forms.Label();
            this.txtSizeGroup = new System.Windows.Forms.TextBox();
            this.btnOpperSize = new DrasaRia.TControl.UCButton();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbColorSizePlan = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.pnlItemType = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.rbnItemType1 = new System.Windows.Forms.RadioButton();
            this.rbnItemType2 = new System.Windows.Forms.RadioButton();
            this.rbnStatus1 = new System.Windows.Forms.RadioButton();
            this.rbnStatus2 = new System.Windows.Forms.RadioButton();
            this.lblRateText = new System.Windows.Forms.Label();
            this.clbIsPoint = new System.Windows.Forms.CheckBox();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.chbIsColorSize = new System.Windows.Forms.CheckBox();
            this.chkIsEnjoyVIPPrice = new System.Windows.Forms.CheckBox();
            this.chbIsOnlineSale = new System.Windows.Forms.CheckBox();
            this.chbIsFee = new System.Windows.Forms.CheckBox();
            this.chkisAlterItemPrice = new System.Windows.Forms.CheckBox();
            this.chkIsLablePrint = new System.Windows.Forms.CheckBox();
            this.chkPrintItem = new System.Windows.Forms.CheckBox();
            this.chkFreeCode = new System.Windows.Forms.CheckBox();
            this.chbColor = new System.Windows.Forms.CheckBox();
            this.chbCopy = new System.Windows.Forms.CheckBox();
            this.dgvItemSku = new DrasaRia.TControl.TDataGridView();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInitStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new DrasaRia.TControl.UCButton();
            this.btnContinue = new DrasaRia.TControl.UCButton();
            this.btncall = new DrasaRia.TControl.UCButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(970, 40);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(10, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "商品信息";
            // 
            // lblSpuCode
            // 
            this.lblSpuCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSpuCode.Location = new System.Drawing.Point(10, 13);
            this.lblSpuCode.Name = "lblSpuCode";
            this.lblSpuCode.Size = new System.Drawing.Size(80, 20);
            this.lblSpuCode.Text = "商品款号：";
            this.lblSpuCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSpuCode
            // 
            this.txtSpuCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpuCode.Location = new System.Drawing.Point(92, 10);
            this.txtSpuCode.Name = "txtSpuCode";
            this.txtSpuCode.Size = new System.Drawing.Size(100, 24);
            this.txtSpuCode.TabIndex = 0;
            this.txtSpuCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpuCode_KeyPress);
            this.txtSpuCode.Leave += new System.EventHandler(this.txtSpuCode_Leave);
            // 
            // btnautocode
            // 
            this.btnautocode.BtnText = "自动";
            this.btnautocode.BtnFont = new System.Drawing.Font("宋体", 9F);
            this.btnautocode.Location = new System.Drawing.Point(196, 10);
            this.btnautocode.Name = "btnautocode";
            this.btnautocode.Size = new System.Drawing.Size(46, 24);
            this.btnautocode.BtnClick += new System.EventHandler(this.btnautocode_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label1.Location = new System.Drawing.Point(250, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "商品名称：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSpuName
            // 
            this.txtSpuName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpuName.Location = new System.Drawing.Point(332, 10);
            this.txtSpuName.Name = "txtSpuName";
            this.txtSpuName.Size = new System.Drawing.Size(150, 24);
            this.txtSpuName.TabIndex = 1;
            this.txtSpuName.Leave += new System.EventHandler(this.txtSpuName_Leave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label2.Location = new System.Drawing.Point(490, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "拼音码：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPyCode
            // 
            this.txtPyCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPyCode.Location = new System.Drawing.Point(572, 10);
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(150, 24);
            this.txtPyCode.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label3.Location = new System.Drawing.Point(730, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "货号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSelfNum
            // 
            this.txtSelfNum.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSelfNum.Location = new System.Drawing.Point(812, 10);
            this.txtSelfNum.Name = "txtSelfNum";
            this.txtSelfNum.Size = new System.Drawing.Size(150, 24);
            this.txtSelfNum.TabIndex = 3;
            this.txtSelfNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSelfNumKeyPress);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label4.Location = new System.Drawing.Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "单位：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUnit
            // 
            this.cmbUnit.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(92, 40);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(150, 24);
            this.cmbUnit.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label5.Location = new System.Drawing.Point(250, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "类别：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCategory
            // 
            this.cmbCategory.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new System.Drawing.Point(332, 40);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(150, 24);
            this.cmbCategory.TabIndex = 5;
            this.cmbCategory.SelectionChangeCommitted += new System.EventHandler(this.cmbCategory_SelectionChangeCommitted);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label6.Location = new System.Drawing.Point(490, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 20);
            this.label6.Text = "品牌：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBrand
            // 
            this.cmbBrand.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBrand.Location = new System.Drawing.Point(572, 40);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(150, 24);
            this.cmbBrand.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label7.Location = new System.Drawing.Point(730, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 20);
            this.label7.Text = "供应商：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPlaceOrigin
            // 
            this.cmbPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbPlaceOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlaceOrigin.Location = new System.Drawing.Point(812, 40);
            this.cmbPlaceOrigin.Name = "cmbPlaceOrigin";
            this.cmbPlaceOrigin.Size = new System.Drawing.Size(150, 24);
            this.cmbPlaceOrigin.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label8.Location = new System.Drawing.Point(10, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 20);
            this.label8.Text = "产地：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPlaceOrigin
            // 
            this.txtPlaceOrigin.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPlaceOrigin.Location = new System.Drawing.Point(92, 70);
            this.txtPlaceOrigin.Name = "txtPlaceOrigin";
            this.txtPlaceOrigin.Size = new System.Drawing.Size(150, 24);
            this.txtPlaceOrigin.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label9.Location = new System.Drawing.Point(250, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 20);
            this.label9.Text = "参考进价：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPurchasePrice.Location = new System.Drawing.Point(332, 70);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(150, 24);
            this.txtPurchasePrice.TabIndex = 9;
            this.txtPurchasePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPurchasePrice_MouseUp);
            this.txtPurchasePrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtPurchasePrice_Validating);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label10.Location = new System.Drawing.Point(490, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.Text = "销售价：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtRetailPrice.Location = new System.Drawing.Point(572, 70);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(150, 24);
            this.txtRetailPrice.TabIndex = 10;
            this.txtRetailPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRetailPrice_MouseUp);
            this.txtRetailPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtRetailPrice_Validating);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label11.Location = new System.Drawing.Point(730, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.Text = "最低售价：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinPrice
            // 
            this.txtMinPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtMinPrice.Location = new System.Drawing.Point(812, 70);
            this.txtMinPrice.Name = "txtMinPrice";
            this.txtMinPrice.Size = new System.Drawing.Size(150, 24);
            this.txtMinPrice.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label12.Location = new System.Drawing.Point(10, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.Text = "会员价1：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice1
            // 
            this.txtVipPrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice1.Location = new System.Drawing.Point(92, 100);
            this.txtVipPrice1.Name = "txtVipPrice1";
            this.txtVipPrice1.Size = new System.Drawing.Size(150, 24);
            this.txtVipPrice1.TabIndex = 12;
            this.txtVipPrice1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice1_MouseUp);
            this.txtVipPrice1.Validating += new System.ComponentModel.CancelEventHandler(this.txtVipPrice1_Validating);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label13.Location = new System.Drawing.Point(250, 103);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 20);
            this.label13.Text = "会员价2：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice2
            // 
            this.txtVipPrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice2.Location = new System.Drawing.Point(332, 100);
            this.txtVipPrice2.Name = "txtVipPrice2";
            this.txtVipPrice2.Size = new System.Drawing.Size(150, 24);
            this.txtVipPrice2.TabIndex = 13;
            this.txtVipPrice2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice2_MouseUp);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label14.Location = new System.Drawing.Point(490, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 20);
            this.label14.Text = "会员价3：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice3
            // 
            this.txtVipPrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice3.Location = new System.Drawing.Point(572, 100);
            this.txtVipPrice3.Name = "txtVipPrice3";
            this.txtVipPrice3.Size = new System.Drawing.Size(150, 24);
            this.txtVipPrice3.TabIndex = 14;
            this.txtVipPrice3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice3_MouseUp);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label15.Location = new System.Drawing.Point(730, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 20);
            this.label15.Text = "会员价4：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice4
            // 
            this.txtVipPrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice4.Location = new System.Drawing.Point(812, 100);
            this.txtVipPrice4.Name = "txtVipPrice4";
            this.txtVipPrice4.Size = new System.Drawing.Size(150, 24);
            this.txtVipPrice4.TabIndex = 15;
            this.txtVipPrice4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice4_MouseUp);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label16.Location = new System.Drawing.Point(10, 133);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 20);
            this.label16.Text = "会员价5：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice5
            // 
            this.txtVipPrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtVipPrice5.Location = new System.Drawing.Point(92, 130);
            this.txtVipPrice5.Name = "txtVipPrice5";
            this.txtVipPrice5.Size = new System.Drawing.Size(150, 24);
            this.txtVipPrice5.TabIndex = 16;
            this.txtVipPrice5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVipPrice5_MouseUp);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label17.Location = new System.Drawing.Point(250, 133);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 20);
            this.label17.Text = "批发价1：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice1.Location = new System.Drawing.Point(332, 130);
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(150, 24);
            this.txtWholePrice1.TabIndex = 17;
            this.txtWholePrice1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice1_MouseUp);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label18.Location = new System.Drawing.Point(490, 133);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 20);
            this.label18.Text = "批发价2：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWholePrice2
            // 
            this.txtWholePrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice2.Location = new System.Drawing.Point(572, 130);
            this.txtWholePrice2.Name = "txtWholePrice2";
            this.txtWholePrice2.Size = new System.Drawing.Size(150, 24);
            this.txtWholePrice2.TabIndex = 18;
            this.txtWholePrice2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice2_MouseUp);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label19.Location = new System.Drawing.Point(730, 133);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 20);
            this.label19.Text = "批发价3：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWholePrice3
            // 
            this.txtWholePrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice3.Location = new System.Drawing.Point(812, 130);
            this.txtWholePrice3.Name = "txtWholePrice3";
            this.txtWholePrice3.Size = new System.Drawing.Size(150, 24);
            this.txtWholePrice3.TabIndex = 19;
            this.txtWholePrice3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice3_MouseUp);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label20.Location = new System.Drawing.Point(10, 163);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 20);
            this.label20.Text = "批发价4：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWholePrice4
            // 
            this.txtWholePrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice4.Location = new System.Drawing.Point(92, 160);
            this.txtWholePrice4.Name = "txtWholePrice4";
            this.txtWholePrice4.Size = new System.Drawing.Size(150, 24);
            this.txtWholePrice4.TabIndex = 20;
            this.txtWholePrice4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice4_MouseUp);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label21.Location = new System.Drawing.Point(250, 163);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 20);
            this.label21.Text = "批发价5：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWholePrice5
            // 
            this.txtWholePrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice5.Location = new System.Drawing.Point(332, 160);
            this.txtWholePrice5.Name = "txtWholePrice5";
            this.txtWholePrice5.Size = new System.Drawing.Size(150, 24);
            this.txtWholePrice5.TabIndex = 21;
            this.txtWholePrice5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice5_MouseUp);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label22.Location = new System.Drawing.Point(490, 163);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 20);
            this.label22.Text = "初始库存：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtQty.Location = new System.Drawing.Point(572, 160);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(150, 24);
            this.txtQty.TabIndex = 22;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label23.Location = new System.Drawing.Point(730, 163);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 20);
            this.label23.Text = "最小库存：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinStock
            // 
            this.txtMinStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtMinStock.Location = new System.Drawing.Point(812, 160);
            this.txtMinStock.Name = "txtMinStock";
            this.txtMinStock.Size = new System.Drawing.Size(150, 24);
            this.txtMinStock.TabIndex = 23;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label24.Location = new System.Drawing.Point(10, 193);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 20);
            this.label24.Text = "最大库存：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxStock
            // 
            this.txtMaxStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtMaxStock.Location = new System.Drawing.Point(92, 190);
            this.txtMaxStock.Name = "txtMaxStock";
            this.txtMaxStock.Size = new System.Drawing.Size(150, 24);
            this.txtMaxStock.TabIndex = 24;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label25.Location = new System.Drawing.Point(250, 193);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 20);
            this.label25.Text = "积分值：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPointValue
            // 
            this.txtPointValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPointValue.Location = new System.Drawing.Point(332, 190);
            this.txtPointValue.Name = "txtPointValue";
            this.txtPointValue.Size = new System.Drawing.Size(150, 24);
            this.txtPointValue.TabIndex = 25;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label26.Location = new System.Drawing.Point(490, 193);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 20);
            this.label26.Text = "提成方式：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDeductType
            // 
            this.cmbDeductType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbDeductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeductType.Location = new System.Drawing.Point(572, 190);
            this.cmbDeductType.Name = "cmbDeductType";
            this.cmbDeductType.Size = new System.Drawing.Size(150, 24);
            this.cmbDeductType.TabIndex = 26;
            this.cmbDeductType.SelectedValueChanged += new System.EventHandler(this.cmbDeductType_SelectedValueChanged);
            // 
            // lblDeductValue
            // 
            this.lblDeductValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblDeductValue.Location = new System.Drawing.Point(730, 193);
            this.lblDeductValue.Name = "lblDeductValue";
            this.lblDeductValue.Size = new System.Drawing.Size(80, 20);
            this.lblDeductValue.Text = "提成值：";
            this.lblDeductValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeductValue
            // 
            this.txtDeductValue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtDeductValue.Location = new System.Drawing.Point(812, 190);
            this.txtDeductValue.Name = "txtDeductValue";
            this.txtDeductValue.Size = new System.Drawing.Size(150, 24);
            this.txtDeductValue.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label27.Location = new System.Drawing.Point(10, 223);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 20);
            this.label27.Text = "规格：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSpecification
            // 
            this.txtSpecification.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSpecification.Location = new System.Drawing.Point(92, 220);
            this.txtSpecification.Name = "txtSpecification";
            this.txtSpecification.Size = new System.Drawing.Size(150, 24);
            this.txtSpecification.TabIndex = 28;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label28.Location = new System.Drawing.Point(250, 223);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 20);
            this.label28.Text = "有效天数：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtValidityDays
            // 
            this.txtValidityDays.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtValidityDays.Location = new System.Drawing.Point(332, 220);
            this.txtValidityDays.Name = "txtValidityDays";
            this.txtValidityDays.Size = new System.Drawing.Size(150, 24);
            this.txtValidityDays.TabIndex = 29;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label29.Location = new System.Drawing.Point(490, 223);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 20);
            this.label29.Text = "生产日期：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.dtpProductionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpProductionDate.CustomFormat = "yyyy-MM-dd";
            this.dtpProductionDate.ShowCheckBox = true;
            this.dtpProductionDate.Location = new System.Drawing.Point(572, 220);
            this.dtpProductionDate.Name = "dtpProductionDate";
            this.dtpProductionDate.Size = new System.Drawing.Size(150, 24);
            this.dtpProductionDate.TabIndex = 30;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label30.Location = new System.Drawing.Point(730, 223);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 20);
            this.label30.Text = "排序：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.numericUpDown1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            this.numericUpDown1.Location = new System.Drawing.Point(812, 220);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(150, 24);
            this.numericUpDown1.TabIndex = 31;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label31.Location = new System.Drawing.Point(10, 253);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 20);
            this.label31.Text = "成分：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtcomponent
            // 
            this.txtcomponent.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtcomponent.Location = new System.Drawing.Point(92, 250);
            this.txtcomponent.Name = "txtcomponent";
            this.txtcomponent.Size = new System.Drawing.Size(150, 24);
            this.txtcomponent.TabIndex = 32;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label32.Location = new System.Drawing.Point(250, 253);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 20);
            this.label32.Text = "等级：";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtgrade
            // 
            this.txtgrade.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtgrade.Location = new System.Drawing.Point(332, 250);
            this.txtgrade.Name = "txtgrade";
            this.txtgrade.Size = new System.Drawing.Size(150, 24);
            this.txtgrade.TabIndex = 33;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label33.Location = new System.Drawing.Point(490, 253);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 20);
            this.label33.Text = "辅料：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtplusMaterial
            // 
            this.txtplusMaterial.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtplusMaterial.Location = new System.Drawing.Point(572, 250);
            this.txtplusMaterial.Name = "txtplusMaterial";
            this.txtplusMaterial.Size = new System.Drawing.Size(150, 24);
            this.txtplusMaterial.TabIndex = 34;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label34.Location = new System.Drawing.Point(730, 253);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 20);
            this.label34.Text = "备注：";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtRemark.Location = new System.Drawing.Point(812, 250);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(150, 24);
            this.txtRemark.TabIndex = 35;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label35.Location = new System.Drawing.Point(10, 283);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 20);
            this.label35.Text = "颜色：";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColorGroup
            // 
            this.txtColorGroup.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtColorGroup.ReadOnly = true;
            this.txtColorGroup.Location = new System.Drawing.Point(92, 280);
            this.txtColorGroup.Name = "txtColorGroup";
            this.txtColorGroup.Size = new System.Drawing.Size(100, 24);
            this.txtColorGroup.TabIndex = 36;
            // 
            // btnChoiceColor
            // 
            this.btnChoiceColor.BtnText = "选择";
            this.btnChoiceColor.BtnFont = new System.Drawing.Font("宋体", 9F);
            this.btnChoiceColor.Location = new System.Drawing.Point(196, 280);
            this.btnChoiceColor.Name = "btnChoiceColor";
            this.btnChoiceColor.Size = new System.Drawing.Size(46, 24);
            this.btnChoiceColor.BtnClick += new System.EventHandler(this.btnChoiceColor_Click);
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label36.Location = new System.Drawing.Point(250, 283);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 20);
            this.label36.Text = "尺码：";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSizeGroup
            // 
            this.txtSizeGroup.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSizeGroup.ReadOnly = true;
            this.txtSizeGroup.Location = new System.Drawing.Point(332, 280);
            this.txtSizeGroup.Name = "txtSizeGroup";
            this.txtSizeGroup.Size = new System.Drawing.Size(100, 24);
            this.txtSizeGroup.TabIndex = 37;
            // 
            // btnOpperSize
            // 
            this.btnOpperSize.BtnText = "选择";
            this.btnOpperSize.BtnFont = new System.Drawing.Font("宋体", 9F);
            this.btnOpperSize.Location = new System.Drawing.Point(436, 280);
            this.btnOpperSize.Name = "btnOpperSize";
            this.btnOpperSize.Size = new System.Drawing.Size(46, 24);
            this.btnOpperSize.BtnClick += new System.EventHandler(this.btnOpperSize_Click);
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label37.Location = new System.Drawing.Point(490, 283);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 20);
            this.label37.Text = "货号规则：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbColorSizePlan
            // 
            this.cmbColorSizePlan.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmbColorSizePlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorSizePlan.Location = new System.Drawing.Point(572, 280);
            this.cmbColorSizePlan.Name = "cmbColorSizePlan";
            this.cmbColorSizePlan.Size = new System.Drawing.Size(150, 24);
            this.cmbColorSizePlan.TabIndex = 38;
            this.cmbColorSizePlan.SelectedIndexChanged += new System.EventHandler(this.cmbColorSizePlan_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label38.Location = new System.Drawing.Point(730, 283);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 20);
            this.label38.Text = "商品类型：";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlItemType
            // 
            this.pnlItemType.Location = new System.Drawing.Point(812, 280);
            this.pnlItemType.Name = "pnlItemType";
            this.pnlItemType.Size = new System.Drawing.Size(150, 24);
            this.pnlItemType.TabIndex = 39;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label39.Location = new System.Drawing.Point(10, 313);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 20);
            this.label39.Text = "状态：";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Location = new System.Drawing.Point(92, 310);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(150, 24);
            this.pnlStatus.TabIndex = 40;
            // 
            // rbnItemType1
            // 
            this.rbnItemType1.AutoSize = true;
            this.rbnItemType1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType1.Location = new System.Drawing.Point(0, 3);
            this.rbnItemType1.Name = "rbnItemType1";
            this.rbnItemType1.Text = "普通";
            this.rbnItemType1.Checked = true;
            this.rbnItemType1.CheckedChanged += new System.EventHandler(this.rbnItemType1_CheckedChanged);
            this.pnlItemType.Controls.Add(this.rbnItemType1);
            // 
            // rbnItemType2
            // 
            this.rbnItemType2.AutoSize = true;
            this.rbnItemType2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnItemType2.Location = new System.Drawing.Point(75, 3);
            this.rbnItemType2.Name = "rbnItemType2";
            this.rbnItemType2.Text = "服务";
            this.rbnItemType2.CheckedChanged += new System.EventHandler(this.rbnItemType2_CheckedChanged);
            this.pnlItemType.Controls.Add(this.rbnItemType2);
            // 
            // rbnStatus1
            // 
            this.rbnStatus1.AutoSize = true;
            this.rbnStatus1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnStatus1.Location = new System.Drawing.Point(0, 3);
            this.rbnStatus1.Name = "rbnStatus1";
            this.rbnStatus1.Text = "正常";
            this.rbnStatus1.Checked = true;
            this.pnlStatus.Controls.Add(this.rbnStatus1);
            // 
            // rbnStatus2
            // 
            this.rbnStatus2.AutoSize = true;
            this.rbnStatus2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rbnStatus2.Location = new System.Drawing.Point(75, 3);
            this.rbnStatus2.Name = "rbnStatus2";
            this.rbnStatus2.Text = "停用";
            this.pnlStatus.Controls.Add(this.rbnStatus2);
            // 
            // lblRateText
            // 
            this.lblRateText.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRateText.ForeColor = System.Drawing.Color.Red;
            this.lblRateText.Location = new System.Drawing.Point(270, 313);
            this.lblRateText.Name = "lblRateText";
            this.lblRateText.Size = new System.Drawing.Size(200, 20);
            this.lblRateText.Text = "毛利率:0%";
            // 
            // clbIsPoint
            // 
            this.clbIsPoint.AutoSize = true;
            this.clbIsPoint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.clbIsPoint.Location = new System.Drawing.Point(20, 345);
            this.clbIsPoint.Name = "clbIsPoint";
            this.clbIsPoint.Text = "积分";
            this.clbIsPoint.CheckedChanged += new System.EventHandler(this.clbIsPoint_CheckedChanged);
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsStock.Location = new System.Drawing.Point(155, 345);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Text = "启用库存";
            this.chkIsStock.CheckedChanged += new System.EventHandler(this.chkIsStock_CheckedChanged);
            // 
            // chbIsColorSize
            // 
            this.chbIsColorSize.AutoSize = true;
            this.chbIsColorSize.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsColorSize.Location = new System.Drawing.Point(290, 345);
            this.chbIsColorSize.Name = "chbIsColorSize";
            this.chbIsColorSize.Text = "颜色尺码商品";
            this.chbIsColorSize.CheckedChanged += new System.EventHandler(this.chbIsColorSize_CheckedChanged);
            // 
            // chkIsEnjoyVIPPrice
            // 
            this.chkIsEnjoyVIPPrice.AutoSize = true;
            this.chkIsEnjoyVIPPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsEnjoyVIPPrice.Location = new System.Drawing.Point(425, 345);
            this.chkIsEnjoyVIPPrice.Name = "chkIsEnjoyVIPPrice";
            this.chkIsEnjoyVIPPrice.Text = "享受会员价";
            // 
            // chbIsOnlineSale
            // 
            this.chbIsOnlineSale.AutoSize = true;
            this.chbIsOnlineSale.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsOnlineSale.Location = new System.Drawing.Point(560, 345);
            this.chbIsOnlineSale.Name = "chbIsOnlineSale";
            this.chbIsOnlineSale.Text = "网店销售";
            this.chbIsOnlineSale.CheckedChanged += new System.EventHandler(this.chbIsOnlineSale_CheckedChanged);
            // 
            // chbIsFee
            // 
            this.chbIsFee.AutoSize = true;
            this.chbIsFee.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbIsFee.Location = new System.Drawing.Point(695, 345);
            this.chbIsFee.Name = "chbIsFee";
            this.chbIsFee.Text = "免费商品";
            // 
            // chkisAlterItemPrice
            // 
            this.chkisAlterItemPrice.AutoSize = true;
            this.chkisAlterItemPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkisAlterItemPrice.Location = new System.Drawing.Point(830, 345);
            this.chkisAlterItemPrice.Name = "chkisAlterItemPrice";
            this.chkisAlterItemPrice.Text = "单品改价";
            this.chkisAlterItemPrice.CheckStateChanged += new System.EventHandler(this.chkisAlterItemPrice_CheckStateChanged);
            // 
            // chkIsLablePrint
            // 
            this.chkIsLablePrint.AutoSize = true;
            this.chkIsLablePrint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkIsLablePrint.Location = new System.Drawing.Point(20, 373);
            this.chkIsLablePrint.Name = "chkIsLablePrint";
            this.chkIsLablePrint.Text = "标签打印";
            // 
            // chkPrintItem
            // 
            this.chkPrintItem.AutoSize = true;
            this.chkPrintItem.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkPrintItem.Location = new System.Drawing.Point(155, 373);
            this.chkPrintItem.Name = "chkPrintItem";
            this.chkPrintItem.Text = "打印吊牌";
            // 
            // chkFreeCode
            // 
            this.chkFreeCode.AutoSize = true;
            this.chkFreeCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkFreeCode.Location = new System.Drawing.Point(290, 373);
            this.chkFreeCode.Name = "chkFreeCode";
            this.chkFreeCode.Text = "自由编码";
            this.chkFreeCode.Click += new System.EventHandler(this.chkFreeCode_Click);
            // 
            // chbColor
            // 
            this.chbColor.AutoSize = true;
            this.chbColor.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbColor.Location = new System.Drawing.Point(425, 373);
            this.chbColor.Name = "chbColor";
            this.chbColor.Text = "默认颜色尺码";
            this.chbColor.Click += new System.EventHandler(this.chbColor_Click);
            // 
            // chbCopy
            // 
            this.chbCopy.AutoSize = true;
            this.chbCopy.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chbCopy.Location = new System.Drawing.Point(560, 373);
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.Text = "复制上一商品";
            // 
            // dgvItemSku
            // 
            this.dgvItemSku.AllowUserToAddRows = false;
            this.dgvItemSku.AllowUserToDeleteRows = false;
            this.dgvItemSku.AutoGenerateColumns = false;
            this.dgvItemSku.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemSku.RowHeadersVisible = false;
            this.dgvItemSku.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemCode,
            this.colColor,
            this.colSize,
            this.colInitStock,
            this.colSelfNum,
            this.colRetailPrice,
            this.colVipPrice1});
            this.dgvItemSku.Location = new System.Drawing.Point(10, 406);
            this.dgvItemSku.Name = "dgvItemSku";
            this.dgvItemSku.Size = new System.Drawing.Size(950, 200);
            this.dgvItemSku.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItemSku_CellValidating);
            this.dgvItemSku.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItemSku_DataError);
            // 
            // colItemCode
            // 
            this.colItemCode.DataPropertyName = "ItemCode";
            this.colItemCode.HeaderText = "商品条码";
            this.colItemCode.Name = "ItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 150;
            // 
            // colColor
            // 
            this.colColor.DataPropertyName = "Color";
            this.colColor.HeaderText = "颜色";
            this.colColor.Name = "Color";
            this.colColor.ReadOnly = true;
            this.colColor.Width = 100;
            // 
            // colSize
            // 
            this.colSize.DataPropertyName = "Size";
            this.colSize.HeaderText = "尺码";
            this.colSize.Name = "Size";
            this.colSize.ReadOnly = true;
            this.colSize.Width = 100;
            // 
            // colInitStock
            // 
            this.colInitStock.DataPropertyName = "InitStock";
            this.colInitStock.HeaderText = "初始库存";
            this.colInitStock.Name = "InitStock";
            this.colInitStock.Width = 100;
            // 
            // colSelfNum
            // 
            this.colSelfNum.DataPropertyName = "SelfNum";
            this.colSelfNum.HeaderText = "货号";
            this.colSelfNum.Name = "SelfNum";
            this.colSelfNum.Width = 150;
            // 
            // colRetailPrice
            // 
            this.colRetailPrice.DataPropertyName = "RetailPrice";
            this.colRetailPrice.HeaderText = "销售价";
            this.colRetailPrice.Name = "RetailPrice";
            this.colRetailPrice.ReadOnly = true;
            this.colRetailPrice.Width = 100;
            // 
            // colVipPrice1
            // 
            this.colVipPrice1.DataPropertyName = "VipPrice1";
            this.colVipPrice1.HeaderText = "会员价1";
            this.colVipPrice1.Name = "VipPrice1";
            this.colVipPrice1.ReadOnly = true;
            this.colVipPrice1.Width = 100;
            // 
            // btnSave
            // 
            this.btnSave.BtnText = "保存";
            this.btnSave.Location = new System.Drawing.Point(540, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.BtnClick += new System.EventHandler(this.btnSave_Click);
            this.pnlButton.Controls.Add(this.btnSave);
            // 
            // btnContinue
            // 
            this.btnContinue.BtnText = "保存并继续";
            this.btnContinue.Location = new System.Drawing.Point(680, 10);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(120, 40);
            this.btnContinue.Tag = "6";
            this.btnContinue.BtnClick += new System.EventHandler(this.btnContinue_Click);
            this.pnlButton.Controls.Add(this.btnContinue);
            // 
            // btncall
            // 
            this.btncall.BtnText = "关闭";
            this.btncall.Location = new System.Drawing.Point(820, 10);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(120, 40);
            this.btncall.BtnClick += new System.EventHandler(this.btncall_Click);
            this.pnlButton.Controls.Add(this.btncall);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblSpuCode,
            this.txtSpuCode,
            this.btnautocode,
            this.label1,
            this.txtSpuName,
            this.label2,
            this.txtPyCode,
            this.label3,
            this.txtSelfNum,
            this.label4,
            this.cmbUnit,
            this.label5,
            this.cmbCategory,
            this.label6,
            this.cmbBrand,
            this.label7,
            this.cmbPlaceOrigin,
            this.label8,
            this.txtPlaceOrigin,
            this.label9,
            this.txtPurchasePrice,
            this.label10,
            this.txtRetailPrice,
            this.label11,
            this.txtMinPrice,
            this.label12,
            this.txtVipPrice1,
            this.label13,
            this.txtVipPrice2,
            this.label14,
            this.txtVipPrice3,
            this.label15,
            this.txtVipPrice4,
            this.label16,
            this.txtVipPrice5,
            this.label17,
            this.txtWholePrice1,
            this.label18,
            this.txtWholePrice2,
            this.label19,
            this.txtWholePrice3,
            this.label20,
            this.txtWholePrice4,
            this.label21,
            this.txtWholePrice5,
            this.label22,
            this.txtQty,
            this.label23,
            this.txtMinStock,
            this.label24,
            this.txtMaxStock,
            this.label25,
            this.txtPointValue,
            this.label26,
            this.cmbDeductType,
            this.lblDeductValue,
            this.txtDeductValue,
            this.label27,
            this.txtSpecification,
            this.label28,
            this.txtValidityDays,
            this.label29,
            this.dtpProductionDate,
            this.label30,
            this.numericUpDown1,
            this.label31,
            this.txtcomponent,
            this.label32,
            this.txtgrade,
            this.label33,
            this.txtplusMaterial,
            this.label34,
            this.txtRemark,
            this.label35,
            this.txtColorGroup,
            this.btnChoiceColor,
            this.label36,
            this.txtSizeGroup,
            this.btnOpperSize,
            this.label37,
            this.cmbColorSizePlan,
            this.label38,
            this.pnlItemType,
            this.label39,
            this.pnlStatus,
            this.lblRateText,
            this.clbIsPoint,
            this.chkIsStock,
            this.chbIsColorSize,
            this.chkIsEnjoyVIPPrice,
            this.chbIsOnlineSale,
            this.chbIsFee,
            this.chkisAlterItemPrice,
            this.chkIsLablePrint,
            this.chkPrintItem,
            this.chkFreeCode,
            this.chbColor,
            this.chbCopy,
            this.dgvItemSku});
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(970, 616);
            // 
            // pnlButton
            // 
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 656);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(970, 60);
            // 
            // FrmItemclothesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(970, 716);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemclothesEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品信息";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmItemclothesEdit_KeyPress);
            this.Shown += new System.EventHandler(this.FrmItemclothesEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label lblSpuCode;
        private System.Windows.Forms.TextBox txtSpuCode;
        private DrasaRia.TControl.UCButton btnautocode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSpuName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPyCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSelfNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbBrand;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbPlaceOrigin;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPlaceOrigin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMinPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtVipPrice1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtVipPrice2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtVipPrice3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtVipPrice4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtVipPrice5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtWholePrice2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtWholePrice3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtWholePrice4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtWholePrice5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtMinStock;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtMaxStock;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtPointValue;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbDeductType;
        private System.Windows.Forms.Label lblDeductValue;
        private System.Windows.Forms.TextBox txtDeductValue;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtSpecification;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtValidityDays;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dtpProductionDate;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtcomponent;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtgrade;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtplusMaterial;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtColorGroup;
        private DrasaRia.TControl.UCButton btnChoiceColor;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtSizeGroup;
        private DrasaRia.TControl.UCButton btnOpperSize;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbColorSizePlan;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel pnlItemType;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.RadioButton rbnItemType1;
        private System.Windows.Forms.RadioButton rbnItemType2;
        private System.Windows.Forms.RadioButton rbnStatus1;
        private System.Windows.Forms.RadioButton rbnStatus2;
        private System.Windows.Forms.Label lblRateText;
        private System.Windows.Forms.CheckBox clbIsPoint;
        private System.Windows.Forms.CheckBox chkIsStock;
        private System.Windows.Forms.CheckBox chbIsColorSize;
        private System.Windows.Forms.CheckBox chkIsEnjoyVIPPrice;
        private System.Windows.Forms.CheckBox chbIsOnlineSale;
        private System.Windows.Forms.CheckBox chbIsFee;
        private System.Windows.Forms.CheckBox chkisAlterItemPrice;
        private System.Windows.Forms.CheckBox chkIsLablePrint;
        private System.Windows.Forms.CheckBox chkPrintItem;
        private System.Windows.Forms.CheckBox chkFreeCode;
        private System.Windows.Forms.CheckBox chbColor;
        private System.Windows.Forms.CheckBox chbCopy;
        private DrasaRia.TControl.TDataGridView dgvItemSku;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInitStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVipPrice1;
        private DrasaRia.TControl.UCButton btnSave;
        private DrasaRia.TControl.UCButton btnContinue;
        private DrasaRia.TControl.UCButton btncall;
    }
}
