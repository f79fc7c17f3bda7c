namespace DrasaRia.ItemManageUI
{
    partial class FrmDiscriptionBatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDiscriptionBatch));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncall = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.dtpProductionDate = new System.Windows.Forms.DateTimePicker();
            this.cmbDeductType = new System.Windows.Forms.ComboBox();
            this.ndnMonery = new System.Windows.Forms.NumericUpDown();
            this.lblMonery = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblTile = new System.Windows.Forms.Label();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.txtMaxStock = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMinStock = new System.Windows.Forms.TextBox();
            this.cmb = new System.Windows.Forms.ComboBox();
            this.lblText = new System.Windows.Forms.Label();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.rbnStatus2 = new System.Windows.Forms.RadioButton();
            this.rbnStatus1 = new System.Windows.Forms.RadioButton();
            this.rbnStatus = new System.Windows.Forms.RadioButton();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.chkisPointValue = new System.Windows.Forms.CheckBox();
            this.comIsPoint = new System.Windows.Forms.ComboBox();
            this.lblPointValue = new System.Windows.Forms.Label();
            this.txtPointValue = new System.Windows.Forms.TextBox();
            this.chb01 = new System.Windows.Forms.CheckBox();
            this.lblTitle3 = new System.Windows.Forms.Label();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddDynamic = new DrasaRia.TControl.TButton();
            this.flpDyNew = new System.Windows.Forms.FlowLayoutPanel();
            this.flpDynaGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.chb02 = new System.Windows.Forms.CheckBox();
            this.pnlMinprice = new System.Windows.Forms.Panel();
            this.cmb4 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblText4 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chb03 = new System.Windows.Forms.CheckBox();
            this.pnlPrice = new System.Windows.Forms.Panel();
            this.cmbPrice = new System.Windows.Forms.ComboBox();
            this.cmbPrice1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTitle4 = new System.Windows.Forms.Label();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.btnAddkitchen = new DrasaRia.TControl.TButton();
            this.txtkitchen = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndnMonery)).BeginInit();
            this.pnl2.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.pnl4.SuspendLayout();
            this.pnl5.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlMinprice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.pnlPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.pnl6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.74074F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.25926F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.96774F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.032258F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 551);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.btncall);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 501);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(589, 50);
            this.panel1.TabIndex = 0;
            // 
            // btncall
            // 
            this.btncall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btncall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncall.FunctionName = null;
            this.btncall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncall.Location = new System.Drawing.Point(510, 7);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(75, 32);
            this.btncall.TabIndex = 43;
            this.btncall.Tag = "8";
            this.btncall.Text = "取消";
            this.btncall.UseVisualStyleBackColor = false;
            this.btncall.Click += new System.EventHandler(this.btncall_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(429, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 42;
            this.btnSave.Tag = "7";
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(239, 501);
            this.panel2.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(236, 501);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.pnl1);
            this.flowLayoutPanel2.Controls.Add(this.pnl2);
            this.flowLayoutPanel2.Controls.Add(this.pnl3);
            this.flowLayoutPanel2.Controls.Add(this.pnl4);
            this.flowLayoutPanel2.Controls.Add(this.pnl5);
            this.flowLayoutPanel2.Controls.Add(this.pnl6);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(239, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(350, 501);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // pnl1
            // 
            this.pnl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl1.Controls.Add(this.dtpProductionDate);
            this.pnl1.Controls.Add(this.cmbDeductType);
            this.pnl1.Controls.Add(this.ndnMonery);
            this.pnl1.Controls.Add(this.lblMonery);
            this.pnl1.Controls.Add(this.lblRate);
            this.pnl1.Controls.Add(this.lblTile);
            this.pnl1.Location = new System.Drawing.Point(0, 0);
            this.pnl1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(346, 91);
            this.pnl1.TabIndex = 0;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Checked = false;
            this.dtpProductionDate.CustomFormat = "yyyy-MM-dd";
            this.dtpProductionDate.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold);
            this.dtpProductionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpProductionDate.Location = new System.Drawing.Point(85, 29);
            this.dtpProductionDate.Name = "dtpProductionDate";
            this.dtpProductionDate.ShowCheckBox = true;
            this.dtpProductionDate.Size = new System.Drawing.Size(151, 25);
            this.dtpProductionDate.TabIndex = 67;
            this.dtpProductionDate.Visible = false;
            this.dtpProductionDate.ValueChanged += new System.EventHandler(this.dtpProductionDate_ValueChanged);
            // 
            // cmbDeductType
            // 
            this.cmbDeductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeductType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDeductType.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbDeductType.FormattingEnabled = true;
            this.cmbDeductType.Location = new System.Drawing.Point(85, 30);
            this.cmbDeductType.Name = "cmbDeductType";
            this.cmbDeductType.Size = new System.Drawing.Size(169, 23);
            this.cmbDeductType.TabIndex = 66;
            this.cmbDeductType.SelectedValueChanged += new System.EventHandler(this.cmbDeductType_SelectedValueChanged);
            // 
            // ndnMonery
            // 
            this.ndnMonery.Font = new System.Drawing.Font("宋体", 11F);
            this.ndnMonery.Location = new System.Drawing.Point(85, 62);
            this.ndnMonery.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ndnMonery.Name = "ndnMonery";
            this.ndnMonery.Size = new System.Drawing.Size(151, 24);
            this.ndnMonery.TabIndex = 65;
            // 
            // lblMonery
            // 
            this.lblMonery.AutoSize = true;
            this.lblMonery.Font = new System.Drawing.Font("黑体", 10F);
            this.lblMonery.Location = new System.Drawing.Point(8, 68);
            this.lblMonery.Name = "lblMonery";
            this.lblMonery.Size = new System.Drawing.Size(49, 14);
            this.lblMonery.TabIndex = 64;
            this.lblMonery.Text = "按金额";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("黑体", 10F);
            this.lblRate.Location = new System.Drawing.Point(3, 35);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(77, 14);
            this.lblRate.TabIndex = 4;
            this.lblRate.Text = "提成方式：";
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTile.Location = new System.Drawing.Point(4, 6);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(161, 14);
            this.lblTile.TabIndex = 3;
            this.lblTile.Text = "设置选中商品的提成方式";
            // 
            // pnl2
            // 
            this.pnl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl2.Controls.Add(this.txtMaxStock);
            this.pnl2.Controls.Add(this.label5);
            this.pnl2.Controls.Add(this.txtMinStock);
            this.pnl2.Controls.Add(this.cmb);
            this.pnl2.Controls.Add(this.lblText);
            this.pnl2.Controls.Add(this.lblTitle1);
            this.pnl2.Location = new System.Drawing.Point(0, 91);
            this.pnl2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(346, 67);
            this.pnl2.TabIndex = 1;
            this.pnl2.Visible = false;
            // 
            // txtMaxStock
            // 
            this.txtMaxStock.Location = new System.Drawing.Point(262, 36);
            this.txtMaxStock.Name = "txtMaxStock";
            this.txtMaxStock.Size = new System.Drawing.Size(75, 21);
            this.txtMaxStock.TabIndex = 11;
            this.txtMaxStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxStock.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10F);
            this.label5.Location = new System.Drawing.Point(177, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "最大库存：";
            this.label5.Visible = false;
            // 
            // txtMinStock
            // 
            this.txtMinStock.Location = new System.Drawing.Point(85, 37);
            this.txtMinStock.Name = "txtMinStock";
            this.txtMinStock.Size = new System.Drawing.Size(75, 21);
            this.txtMinStock.TabIndex = 9;
            this.txtMinStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinStock.Visible = false;
            // 
            // cmb
            // 
            this.cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmb.Font = new System.Drawing.Font("宋体", 11F);
            this.cmb.FormattingEnabled = true;
            this.cmb.Location = new System.Drawing.Point(90, 34);
            this.cmb.Name = "cmb";
            this.cmb.Size = new System.Drawing.Size(170, 23);
            this.cmb.TabIndex = 8;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText.Location = new System.Drawing.Point(7, 39);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(77, 14);
            this.lblText.TabIndex = 4;
            this.lblText.Text = "商品类别：";
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTitle1.Location = new System.Drawing.Point(4, 6);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(161, 14);
            this.lblTitle1.TabIndex = 3;
            this.lblTitle1.Text = "设置选中商品的商品类别";
            // 
            // pnl3
            // 
            this.pnl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl3.Controls.Add(this.rbnStatus2);
            this.pnl3.Controls.Add(this.rbnStatus1);
            this.pnl3.Controls.Add(this.rbnStatus);
            this.pnl3.Controls.Add(this.lblText2);
            this.pnl3.Controls.Add(this.lblTitle2);
            this.pnl3.Location = new System.Drawing.Point(0, 158);
            this.pnl3.Margin = new System.Windows.Forms.Padding(0);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(346, 60);
            this.pnl3.TabIndex = 2;
            this.pnl3.Visible = false;
            // 
            // rbnStatus2
            // 
            this.rbnStatus2.AutoSize = true;
            this.rbnStatus2.Font = new System.Drawing.Font("黑体", 10F);
            this.rbnStatus2.Location = new System.Drawing.Point(204, 30);
            this.rbnStatus2.Name = "rbnStatus2";
            this.rbnStatus2.Size = new System.Drawing.Size(53, 18);
            this.rbnStatus2.TabIndex = 7;
            this.rbnStatus2.TabStop = true;
            this.rbnStatus2.Text = "计数";
            this.rbnStatus2.UseVisualStyleBackColor = true;
            this.rbnStatus2.Visible = false;
            // 
            // rbnStatus1
            // 
            this.rbnStatus1.AutoSize = true;
            this.rbnStatus1.Font = new System.Drawing.Font("黑体", 10F);
            this.rbnStatus1.Location = new System.Drawing.Point(147, 30);
            this.rbnStatus1.Name = "rbnStatus1";
            this.rbnStatus1.Size = new System.Drawing.Size(53, 18);
            this.rbnStatus1.TabIndex = 6;
            this.rbnStatus1.TabStop = true;
            this.rbnStatus1.Text = "停售";
            this.rbnStatus1.UseVisualStyleBackColor = true;
            // 
            // rbnStatus
            // 
            this.rbnStatus.AutoSize = true;
            this.rbnStatus.Checked = true;
            this.rbnStatus.Font = new System.Drawing.Font("黑体", 10F);
            this.rbnStatus.Location = new System.Drawing.Point(85, 30);
            this.rbnStatus.Name = "rbnStatus";
            this.rbnStatus.Size = new System.Drawing.Size(53, 18);
            this.rbnStatus.TabIndex = 5;
            this.rbnStatus.TabStop = true;
            this.rbnStatus.Text = "正常";
            this.rbnStatus.UseVisualStyleBackColor = true;
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText2.Location = new System.Drawing.Point(7, 34);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(77, 14);
            this.lblText2.TabIndex = 4;
            this.lblText2.Text = "商品状态：";
            // 
            // lblTitle2
            // 
            this.lblTitle2.AutoSize = true;
            this.lblTitle2.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTitle2.Location = new System.Drawing.Point(4, 6);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(182, 14);
            this.lblTitle2.TabIndex = 3;
            this.lblTitle2.Text = "将选中商品设置为正常/停售";
            // 
            // pnl4
            // 
            this.pnl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl4.Controls.Add(this.chkisPointValue);
            this.pnl4.Controls.Add(this.comIsPoint);
            this.pnl4.Controls.Add(this.lblPointValue);
            this.pnl4.Controls.Add(this.txtPointValue);
            this.pnl4.Controls.Add(this.chb01);
            this.pnl4.Controls.Add(this.lblTitle3);
            this.pnl4.Location = new System.Drawing.Point(0, 218);
            this.pnl4.Margin = new System.Windows.Forms.Padding(0);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(346, 58);
            this.pnl4.TabIndex = 3;
            this.pnl4.Visible = false;
            // 
            // chkisPointValue
            // 
            this.chkisPointValue.AutoSize = true;
            this.chkisPointValue.Font = new System.Drawing.Font("黑体", 10F);
            this.chkisPointValue.Location = new System.Drawing.Point(28, 30);
            this.chkisPointValue.Name = "chkisPointValue";
            this.chkisPointValue.Size = new System.Drawing.Size(110, 18);
            this.chkisPointValue.TabIndex = 11;
            this.chkisPointValue.Text = "商品是否积分";
            this.chkisPointValue.UseVisualStyleBackColor = true;
            this.chkisPointValue.CheckedChanged += new System.EventHandler(this.chkisPointValue_CheckedChanged);
            // 
            // comIsPoint
            // 
            this.comIsPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comIsPoint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comIsPoint.Font = new System.Drawing.Font("宋体", 11F);
            this.comIsPoint.FormattingEnabled = true;
            this.comIsPoint.Location = new System.Drawing.Point(7, 28);
            this.comIsPoint.Name = "comIsPoint";
            this.comIsPoint.Size = new System.Drawing.Size(148, 23);
            this.comIsPoint.TabIndex = 10;
            this.comIsPoint.SelectedIndexChanged += new System.EventHandler(this.comIsPoint_SelectedIndexChanged);
            // 
            // lblPointValue
            // 
            this.lblPointValue.AutoSize = true;
            this.lblPointValue.Font = new System.Drawing.Font("黑体", 10F);
            this.lblPointValue.Location = new System.Drawing.Point(216, 34);
            this.lblPointValue.Name = "lblPointValue";
            this.lblPointValue.Size = new System.Drawing.Size(21, 14);
            this.lblPointValue.TabIndex = 7;
            this.lblPointValue.Text = "分";
            // 
            // txtPointValue
            // 
            this.txtPointValue.Font = new System.Drawing.Font("黑体", 9F);
            this.txtPointValue.Location = new System.Drawing.Point(161, 30);
            this.txtPointValue.Name = "txtPointValue";
            this.txtPointValue.Size = new System.Drawing.Size(49, 21);
            this.txtPointValue.TabIndex = 6;
            this.txtPointValue.Text = "0";
            this.txtPointValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPointValue.TextChanged += new System.EventHandler(this.txtPointValue_TextChanged);
            this.txtPointValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPointValue_KeyPress);
            // 
            // chb01
            // 
            this.chb01.AutoSize = true;
            this.chb01.Font = new System.Drawing.Font("黑体", 10F);
            this.chb01.Location = new System.Drawing.Point(10, 35);
            this.chb01.Name = "chb01";
            this.chb01.Size = new System.Drawing.Size(110, 18);
            this.chb01.TabIndex = 5;
            this.chb01.Text = "打印商品标签";
            this.chb01.UseVisualStyleBackColor = true;
            this.chb01.CheckedChanged += new System.EventHandler(this.chb01_CheckedChanged);
            // 
            // lblTitle3
            // 
            this.lblTitle3.AutoSize = true;
            this.lblTitle3.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTitle3.Location = new System.Drawing.Point(4, 6);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(217, 14);
            this.lblTitle3.TabIndex = 3;
            this.lblTitle3.Text = "设置选中商品收银时是否标签打印";
            // 
            // pnl5
            // 
            this.pnl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl5.Controls.Add(this.flowLayoutPanel3);
            this.pnl5.Controls.Add(this.lblTitle4);
            this.pnl5.Location = new System.Drawing.Point(0, 276);
            this.pnl5.Margin = new System.Windows.Forms.Padding(0);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(346, 162);
            this.pnl5.TabIndex = 4;
            this.pnl5.Visible = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel3.Controls.Add(this.chb02);
            this.flowLayoutPanel3.Controls.Add(this.pnlMinprice);
            this.flowLayoutPanel3.Controls.Add(this.chb03);
            this.flowLayoutPanel3.Controls.Add(this.pnlPrice);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(-1, 25);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(342, 137);
            this.flowLayoutPanel3.TabIndex = 44;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.groupBox1);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(335, 129);
            this.flowLayoutPanel4.TabIndex = 70;
            this.flowLayoutPanel4.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAddDynamic);
            this.groupBox1.Controls.Add(this.flpDyNew);
            this.groupBox1.Controls.Add(this.flpDynaGroup);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 126);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "口味做法设置";
            // 
            // btnAddDynamic
            // 
            this.btnAddDynamic.FunctionName = null;
            this.btnAddDynamic.Location = new System.Drawing.Point(292, 19);
            this.btnAddDynamic.Name = "btnAddDynamic";
            this.btnAddDynamic.Size = new System.Drawing.Size(40, 39);
            this.btnAddDynamic.TabIndex = 207;
            this.btnAddDynamic.Tag = "Kit";
            this.btnAddDynamic.Text = "添加";
            this.btnAddDynamic.UseVisualStyleBackColor = true;
            this.btnAddDynamic.Click += new System.EventHandler(this.btnAddDynamic_Click);
            // 
            // flpDyNew
            // 
            this.flpDyNew.AutoScroll = true;
            this.flpDyNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDyNew.Location = new System.Drawing.Point(2, 65);
            this.flpDyNew.Name = "flpDyNew";
            this.flpDyNew.Size = new System.Drawing.Size(290, 55);
            this.flpDyNew.TabIndex = 1;
            // 
            // flpDynaGroup
            // 
            this.flpDynaGroup.AutoScroll = true;
            this.flpDynaGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDynaGroup.Location = new System.Drawing.Point(2, 20);
            this.flpDynaGroup.Name = "flpDynaGroup";
            this.flpDynaGroup.Size = new System.Drawing.Size(290, 39);
            this.flpDynaGroup.TabIndex = 0;
            // 
            // chb02
            // 
            this.chb02.AutoSize = true;
            this.chb02.Font = new System.Drawing.Font("黑体", 10F);
            this.chb02.Location = new System.Drawing.Point(3, 138);
            this.chb02.Name = "chb02";
            this.chb02.Size = new System.Drawing.Size(306, 18);
            this.chb02.TabIndex = 4;
            this.chb02.Text = "支持线上销售(勾选将支持商品在微商城销售)";
            this.chb02.UseVisualStyleBackColor = true;
            this.chb02.CheckedChanged += new System.EventHandler(this.chb02_CheckedChanged);
            // 
            // pnlMinprice
            // 
            this.pnlMinprice.Controls.Add(this.cmb4);
            this.pnlMinprice.Controls.Add(this.label3);
            this.pnlMinprice.Controls.Add(this.lblText4);
            this.pnlMinprice.Controls.Add(this.numericUpDown1);
            this.pnlMinprice.Controls.Add(this.label1);
            this.pnlMinprice.Controls.Add(this.label2);
            this.pnlMinprice.Location = new System.Drawing.Point(3, 162);
            this.pnlMinprice.Name = "pnlMinprice";
            this.pnlMinprice.Size = new System.Drawing.Size(295, 37);
            this.pnlMinprice.TabIndex = 68;
            this.pnlMinprice.Visible = false;
            // 
            // cmb4
            // 
            this.cmb4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmb4.Font = new System.Drawing.Font("宋体", 11F);
            this.cmb4.FormattingEnabled = true;
            this.cmb4.Location = new System.Drawing.Point(84, 7);
            this.cmb4.Name = "cmb4";
            this.cmb4.Size = new System.Drawing.Size(96, 23);
            this.cmb4.TabIndex = 9;
            this.cmb4.TextChanged += new System.EventHandler(this.cmb4_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 13F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(273, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 18);
            this.label3.TabIndex = 67;
            this.label3.Text = "%";
            // 
            // lblText4
            // 
            this.lblText4.AutoSize = true;
            this.lblText4.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText4.Location = new System.Drawing.Point(4, 13);
            this.lblText4.Name = "lblText4";
            this.lblText4.Size = new System.Drawing.Size(63, 14);
            this.lblText4.TabIndex = 5;
            this.lblText4.Text = "网店售价";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Font = new System.Drawing.Font("宋体", 11F);
            this.numericUpDown1.Location = new System.Drawing.Point(201, 8);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(68, 24);
            this.numericUpDown1.TabIndex = 66;
            this.numericUpDown1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10F);
            this.label1.Location = new System.Drawing.Point(66, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "=";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(182, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "X";
            // 
            // chb03
            // 
            this.chb03.AutoSize = true;
            this.chb03.Font = new System.Drawing.Font("黑体", 10F);
            this.chb03.Location = new System.Drawing.Point(3, 205);
            this.chb03.Name = "chb03";
            this.chb03.Size = new System.Drawing.Size(68, 18);
            this.chb03.TabIndex = 68;
            this.chb03.Text = "不定价";
            this.chb03.UseVisualStyleBackColor = true;
            this.chb03.Visible = false;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.cmbPrice);
            this.pnlPrice.Controls.Add(this.cmbPrice1);
            this.pnlPrice.Controls.Add(this.label4);
            this.pnlPrice.Controls.Add(this.numericUpDown2);
            this.pnlPrice.Controls.Add(this.label6);
            this.pnlPrice.Controls.Add(this.label7);
            this.pnlPrice.Location = new System.Drawing.Point(3, 229);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(329, 37);
            this.pnlPrice.TabIndex = 69;
            this.pnlPrice.Visible = false;
            // 
            // cmbPrice
            // 
            this.cmbPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbPrice.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbPrice.FormattingEnabled = true;
            this.cmbPrice.Location = new System.Drawing.Point(4, 7);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.Size = new System.Drawing.Size(94, 23);
            this.cmbPrice.TabIndex = 68;
            // 
            // cmbPrice1
            // 
            this.cmbPrice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrice1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbPrice1.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbPrice1.FormattingEnabled = true;
            this.cmbPrice1.Location = new System.Drawing.Point(123, 7);
            this.cmbPrice1.Name = "cmbPrice1";
            this.cmbPrice1.Size = new System.Drawing.Size(94, 23);
            this.cmbPrice1.TabIndex = 9;
            this.cmbPrice1.TextChanged += new System.EventHandler(this.cmbPrice1_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 13F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(307, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 18);
            this.label4.TabIndex = 67;
            this.label4.Text = "%";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.DecimalPlaces = 2;
            this.numericUpDown2.Font = new System.Drawing.Font("宋体", 11F);
            this.numericUpDown2.Location = new System.Drawing.Point(237, 8);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(69, 24);
            this.numericUpDown2.TabIndex = 66;
            this.numericUpDown2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10F);
            this.label6.Location = new System.Drawing.Point(103, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "=";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(220, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "X";
            // 
            // lblTitle4
            // 
            this.lblTitle4.AutoSize = true;
            this.lblTitle4.Font = new System.Drawing.Font("黑体", 10F);
            this.lblTitle4.Location = new System.Drawing.Point(4, 6);
            this.lblTitle4.Name = "lblTitle4";
            this.lblTitle4.Size = new System.Drawing.Size(175, 14);
            this.lblTitle4.TabIndex = 3;
            this.lblTitle4.Text = "设置选中商品是否线上销售";
            // 
            // pnl6
            // 
            this.pnl6.Controls.Add(this.btnAddkitchen);
            this.pnl6.Controls.Add(this.txtkitchen);
            this.pnl6.Controls.Add(this.label8);
            this.pnl6.Location = new System.Drawing.Point(3, 441);
            this.pnl6.Name = "pnl6";
            this.pnl6.Size = new System.Drawing.Size(343, 57);
            this.pnl6.TabIndex = 5;
            this.pnl6.Visible = false;
            // 
            // btnAddkitchen
            // 
            this.btnAddkitchen.FunctionName = null;
            this.btnAddkitchen.Location = new System.Drawing.Point(288, 24);
            this.btnAddkitchen.Name = "btnAddkitchen";
            this.btnAddkitchen.Size = new System.Drawing.Size(40, 95);
            this.btnAddkitchen.TabIndex = 206;
            this.btnAddkitchen.Tag = "Kit";
            this.btnAddkitchen.Text = "添加";
            this.btnAddkitchen.UseVisualStyleBackColor = true;
            this.btnAddkitchen.Click += new System.EventHandler(this.btnAddkitchen_Click);
            // 
            // txtkitchen
            // 
            this.txtkitchen.Location = new System.Drawing.Point(7, 25);
            this.txtkitchen.Multiline = true;
            this.txtkitchen.Name = "txtkitchen";
            this.txtkitchen.Size = new System.Drawing.Size(280, 95);
            this.txtkitchen.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10F);
            this.label8.Location = new System.Drawing.Point(6, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(147, 14);
            this.label8.TabIndex = 4;
            this.label8.Tag = "K";
            this.label8.Text = "设置选中商品厨房票打";
            // 
            // FrmDiscriptionBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 551);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDiscriptionBatch";
            this.Text = "商品批量操作";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndnMonery)).EndInit();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.pnl3.ResumeLayout(false);
            this.pnl3.PerformLayout();
            this.pnl4.ResumeLayout(false);
            this.pnl4.PerformLayout();
            this.pnl5.ResumeLayout(false);
            this.pnl5.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlMinprice.ResumeLayout(false);
            this.pnlMinprice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.pnl6.ResumeLayout(false);
            this.pnl6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Label lblMonery;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.ComboBox cmb;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.RadioButton rbnStatus1;
        private System.Windows.Forms.RadioButton rbnStatus;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.Panel pnl4;
        private System.Windows.Forms.Label lblTitle3;
        private System.Windows.Forms.CheckBox chb01;
        private DrasaRia.TControl.TButton btncall;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.RadioButton rbnStatus2;
        private System.Windows.Forms.TextBox txtPointValue;
        private System.Windows.Forms.Label lblPointValue;
        private System.Windows.Forms.Panel pnl5;
        private System.Windows.Forms.Label lblTitle4;
        private System.Windows.Forms.CheckBox chb02;
        private System.Windows.Forms.Label lblText4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlMinprice;
        private System.Windows.Forms.Panel pnlPrice;
        private System.Windows.Forms.ComboBox cmbPrice;
        private System.Windows.Forms.ComboBox cmbPrice1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.CheckBox chb03;
        private System.Windows.Forms.TextBox txtMaxStock;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMinStock;
        private System.Windows.Forms.ComboBox cmbDeductType;
        private System.Windows.Forms.NumericUpDown ndnMonery;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Panel pnl6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtkitchen;
        private DrasaRia.TControl.TButton btnAddkitchen;
        private System.Windows.Forms.DateTimePicker dtpProductionDate;
        private System.Windows.Forms.ComboBox comIsPoint;
        private System.Windows.Forms.CheckBox chkisPointValue;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flpDynaGroup;
        private System.Windows.Forms.FlowLayoutPanel flpDyNew;
        private DrasaRia.TControl.TButton btnAddDynamic;
    }
}
