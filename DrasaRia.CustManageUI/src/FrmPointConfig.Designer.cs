namespace DrasaRia.CustManageUI
{
    partial class FrmPointConfig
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPointConfig));
            this.rbAmout = new System.Windows.Forms.RadioButton();
            this.rbPoint = new System.Windows.Forms.RadioButton();
            this.gBPoint = new System.Windows.Forms.GroupBox();
            this.txtSalesAmt = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtCateName = new TextBoxWatermark.WatermarkTextBox();
            this.btnDeletePoint = new System.Windows.Forms.Button();
            this.dgvPoint = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PointContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddPoint = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rbCatePoint = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.numPointValue = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.gbItem = new System.Windows.Forms.GroupBox();
            this.rbPointItem = new System.Windows.Forms.RadioButton();
            this.rbAllItem = new System.Windows.Forms.RadioButton();
            this.chkEnablePoint = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblCustPointFinishing = new System.Windows.Forms.Label();
            this.gbDx = new System.Windows.Forms.GroupBox();
            this.cbPayNotPoint = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCustDeductibleCash = new System.Windows.Forms.TextBox();
            this.txtCustDeductiblePoint = new System.Windows.Forms.TextBox();
            this.ckbCustOpenPointCash = new System.Windows.Forms.CheckBox();
            this.btnMultiPle = new System.Windows.Forms.Button();
            this.lblMultiPle = new System.Windows.Forms.Label();
            this.panelMultiPle = new System.Windows.Forms.Panel();
            this.ckbCustAllowWholesPoint = new System.Windows.Forms.CheckBox();
            this.ckbCustPointFinishing = new System.Windows.Forms.CheckBox();
            this.gBPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPointValue)).BeginInit();
            this.gbItem.SuspendLayout();
            this.gbDx.SuspendLayout();
            this.panelMultiPle.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbAmout
            // 
            this.rbAmout.AutoSize = true;
            this.rbAmout.Location = new System.Drawing.Point(25, 33);
            this.rbAmout.Name = "rbAmout";
            this.rbAmout.Size = new System.Drawing.Size(83, 16);
            this.rbAmout.TabIndex = 1;
            this.rbAmout.TabStop = true;
            this.rbAmout.Text = "按金额积分";
            this.rbAmout.UseVisualStyleBackColor = true;
            this.rbAmout.Click += new System.EventHandler(this.rbAmout_Click);
            // 
            // rbPoint
            // 
            this.rbPoint.AutoSize = true;
            this.rbPoint.Location = new System.Drawing.Point(25, 64);
            this.rbPoint.Name = "rbPoint";
            this.rbPoint.Size = new System.Drawing.Size(317, 16);
            this.rbPoint.TabIndex = 1;
            this.rbPoint.TabStop = true;
            this.rbPoint.Text = "按商品积分 （商品档案中允许积分，且设定了积分值）";
            this.rbPoint.UseVisualStyleBackColor = true;
            this.rbPoint.Click += new System.EventHandler(this.rbPoint_Click);
            // 
            // gBPoint
            // 
            this.gBPoint.Controls.Add(this.txtSalesAmt);
            this.gBPoint.Controls.Add(this.btnSearch);
            this.gBPoint.Controls.Add(this.txtCateName);
            this.gBPoint.Controls.Add(this.btnDeletePoint);
            this.gBPoint.Controls.Add(this.dgvPoint);
            this.gBPoint.Controls.Add(this.btnAddPoint);
            this.gBPoint.Controls.Add(this.label7);
            this.gBPoint.Controls.Add(this.label6);
            this.gBPoint.Controls.Add(this.rbCatePoint);
            this.gBPoint.Controls.Add(this.label2);
            this.gBPoint.Controls.Add(this.numPointValue);
            this.gBPoint.Controls.Add(this.label1);
            this.gBPoint.Controls.Add(this.rbPoint);
            this.gBPoint.Controls.Add(this.rbAmout);
            this.gBPoint.Location = new System.Drawing.Point(15, 58);
            this.gBPoint.Name = "gBPoint";
            this.gBPoint.Size = new System.Drawing.Size(627, 297);
            this.gBPoint.TabIndex = 3;
            this.gBPoint.TabStop = false;
            this.gBPoint.Text = "积分规则";
            // 
            // txtSalesAmt
            // 
            this.txtSalesAmt.Location = new System.Drawing.Point(402, 90);
            this.txtSalesAmt.MaxLength = 8;
            this.txtSalesAmt.Name = "txtSalesAmt";
            this.txtSalesAmt.Size = new System.Drawing.Size(68, 21);
            this.txtSalesAmt.TabIndex = 21;
            this.txtSalesAmt.Text = "0";
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(532, 120);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 26);
            this.btnSearch.TabIndex = 19;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtCateName
            // 
            this.txtCateName.EmptyTextTip = null;
            this.txtCateName.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCateName.Location = new System.Drawing.Point(363, 120);
            this.txtCateName.MaxLength = 50;
            this.txtCateName.Name = "txtCateName";
            this.txtCateName.Size = new System.Drawing.Size(162, 24);
            this.txtCateName.TabIndex = 18;
            this.txtCateName.TextChanged += new System.EventHandler(this.txtCateName_TextChanged);
            // 
            // btnDeletePoint
            // 
            this.btnDeletePoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeletePoint.Location = new System.Drawing.Point(253, 120);
            this.btnDeletePoint.Name = "btnDeletePoint";
            this.btnDeletePoint.Size = new System.Drawing.Size(76, 26);
            this.btnDeletePoint.TabIndex = 17;
            this.btnDeletePoint.Text = "删除规则";
            this.btnDeletePoint.UseVisualStyleBackColor = true;
            this.btnDeletePoint.Click += new System.EventHandler(this.btnDeletePoint_Click);
            // 
            // dgvPoint
            // 
            this.dgvPoint.AllowUserToAddRows = false;
            this.dgvPoint.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvPoint.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPoint.BackgroundColor = System.Drawing.Color.White;
            this.dgvPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPoint.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPoint.ColumnHeadersHeight = 35;
            this.dgvPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.LineNo,
            this.dgvBtnUpdate,
            this.id,
            this.CateName,
            this.SalesAmt,
            this.PointContent});
            this.dgvPoint.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvPoint.CustomGridColumns = null;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPoint.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPoint.EnableHeadersVisualStyles = false;
            this.dgvPoint.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvPoint.Location = new System.Drawing.Point(25, 152);
            this.dgvPoint.Name = "dgvPoint";
            this.dgvPoint.RowHeadersVisible = false;
            this.dgvPoint.RowTemplate.Height = 35;
            this.dgvPoint.Size = new System.Drawing.Size(583, 139);
            this.dgvPoint.TabIndex = 16;
            this.dgvPoint.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProm_CellContentClick);
            this.dgvPoint.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPoint_CellFormatting);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "选择";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckBox.Width = 45;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 45;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.DataPropertyName = "dgvBtnUpdate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 50;
            // 
            // id
            // 
            this.id.HeaderText = "Id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CateName.DefaultCellStyle = dataGridViewCellStyle3;
            this.CateName.HeaderText = "类别名称";
            this.CateName.Name = "CateName";
            this.CateName.ReadOnly = true;
            this.CateName.Width = 140;
            // 
            // SalesAmt
            // 
            this.SalesAmt.DataPropertyName = "SalesAmt";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesAmt.DefaultCellStyle = dataGridViewCellStyle4;
            this.SalesAmt.HeaderText = "金额";
            this.SalesAmt.MinimumWidth = 100;
            this.SalesAmt.Name = "SalesAmt";
            this.SalesAmt.ReadOnly = true;
            // 
            // PointContent
            // 
            this.PointContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PointContent.DataPropertyName = "PointContent";
            this.PointContent.HeaderText = "备注";
            this.PointContent.Name = "PointContent";
            // 
            // btnAddPoint
            // 
            this.btnAddPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPoint.Location = new System.Drawing.Point(171, 120);
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Size = new System.Drawing.Size(76, 26);
            this.btnAddPoint.TabIndex = 13;
            this.btnAddPoint.Text = "添加规则";
            this.btnAddPoint.UseVisualStyleBackColor = true;
            this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(137, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "按商品类别积分规则设置";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(472, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "元积1分。（0表示不积分）";
            // 
            // rbCatePoint
            // 
            this.rbCatePoint.AutoSize = true;
            this.rbCatePoint.Location = new System.Drawing.Point(25, 93);
            this.rbCatePoint.Name = "rbCatePoint";
            this.rbCatePoint.Size = new System.Drawing.Size(377, 16);
            this.rbCatePoint.TabIndex = 5;
            this.rbCatePoint.TabStop = true;
            this.rbCatePoint.Text = "按商品类别积分 除自定义类别积分规则外，其余商品类别按每消费";
            this.rbCatePoint.UseVisualStyleBackColor = true;
            this.rbCatePoint.Click += new System.EventHandler(this.rbCatePoint_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "元，积1分，(0表示不积分)";
            // 
            // numPointValue
            // 
            this.numPointValue.Location = new System.Drawing.Point(183, 31);
            this.numPointValue.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numPointValue.Name = "numPointValue";
            this.numPointValue.Size = new System.Drawing.Size(64, 21);
            this.numPointValue.TabIndex = 3;
            this.numPointValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numPointValue_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(132, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "每消费";
            // 
            // gbItem
            // 
            this.gbItem.Controls.Add(this.rbPointItem);
            this.gbItem.Controls.Add(this.rbAllItem);
            this.gbItem.Location = new System.Drawing.Point(15, 361);
            this.gbItem.Name = "gbItem";
            this.gbItem.Size = new System.Drawing.Size(415, 62);
            this.gbItem.TabIndex = 4;
            this.gbItem.TabStop = false;
            this.gbItem.Text = "积分商品";
            // 
            // rbPointItem
            // 
            this.rbPointItem.AutoSize = true;
            this.rbPointItem.Location = new System.Drawing.Point(183, 28);
            this.rbPointItem.Name = "rbPointItem";
            this.rbPointItem.Size = new System.Drawing.Size(95, 16);
            this.rbPointItem.TabIndex = 1;
            this.rbPointItem.TabStop = true;
            this.rbPointItem.Text = "允许积分商品";
            this.rbPointItem.UseVisualStyleBackColor = true;
            // 
            // rbAllItem
            // 
            this.rbAllItem.AutoSize = true;
            this.rbAllItem.Location = new System.Drawing.Point(25, 28);
            this.rbAllItem.Name = "rbAllItem";
            this.rbAllItem.Size = new System.Drawing.Size(71, 16);
            this.rbAllItem.TabIndex = 1;
            this.rbAllItem.TabStop = true;
            this.rbAllItem.Text = "所有商品";
            this.rbAllItem.UseVisualStyleBackColor = true;
            // 
            // chkEnablePoint
            // 
            this.chkEnablePoint.AutoSize = true;
            this.chkEnablePoint.Location = new System.Drawing.Point(22, 20);
            this.chkEnablePoint.Name = "chkEnablePoint";
            this.chkEnablePoint.Size = new System.Drawing.Size(72, 16);
            this.chkEnablePoint.TabIndex = 5;
            this.chkEnablePoint.Text = "启用积分";
            this.chkEnablePoint.UseVisualStyleBackColor = true;
            this.chkEnablePoint.CheckedChanged += new System.EventHandler(this.chkEnablePoint_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(370, 14);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 26);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblCustPointFinishing
            // 
            this.lblCustPointFinishing.AutoSize = true;
            this.lblCustPointFinishing.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustPointFinishing.ForeColor = System.Drawing.Color.Red;
            this.lblCustPointFinishing.Location = new System.Drawing.Point(188, 467);
            this.lblCustPointFinishing.Name = "lblCustPointFinishing";
            this.lblCustPointFinishing.Size = new System.Drawing.Size(290, 36);
            this.lblCustPointFinishing.TabIndex = 7;
            this.lblCustPointFinishing.Text = "积分最小单位为1，未达到1个积分忽略不计。\r\n不保留小数,按取整进行积分 例如1.1元积1分";
            // 
            // gbDx
            // 
            this.gbDx.Controls.Add(this.cbPayNotPoint);
            this.gbDx.Controls.Add(this.label5);
            this.gbDx.Controls.Add(this.label4);
            this.gbDx.Controls.Add(this.txtCustDeductibleCash);
            this.gbDx.Controls.Add(this.txtCustDeductiblePoint);
            this.gbDx.Location = new System.Drawing.Point(8, 505);
            this.gbDx.Name = "gbDx";
            this.gbDx.Size = new System.Drawing.Size(634, 68);
            this.gbDx.TabIndex = 8;
            this.gbDx.TabStop = false;
            this.gbDx.Text = "积分抵现";
            // 
            // cbPayNotPoint
            // 
            this.cbPayNotPoint.AutoSize = true;
            this.cbPayNotPoint.Location = new System.Drawing.Point(297, 32);
            this.cbPayNotPoint.Name = "cbPayNotPoint";
            this.cbPayNotPoint.Size = new System.Drawing.Size(192, 16);
            this.cbPayNotPoint.TabIndex = 14;
            this.cbPayNotPoint.Text = "积分抵现后支付销售订单不积分";
            this.cbPayNotPoint.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(254, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "元";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(113, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "分抵现";
            // 
            // txtCustDeductibleCash
            // 
            this.txtCustDeductibleCash.Location = new System.Drawing.Point(161, 30);
            this.txtCustDeductibleCash.MaxLength = 7;
            this.txtCustDeductibleCash.Name = "txtCustDeductibleCash";
            this.txtCustDeductibleCash.Size = new System.Drawing.Size(86, 21);
            this.txtCustDeductibleCash.TabIndex = 1;
            this.txtCustDeductibleCash.Text = "0";
            // 
            // txtCustDeductiblePoint
            // 
            this.txtCustDeductiblePoint.Location = new System.Drawing.Point(25, 30);
            this.txtCustDeductiblePoint.MaxLength = 7;
            this.txtCustDeductiblePoint.Name = "txtCustDeductiblePoint";
            this.txtCustDeductiblePoint.Size = new System.Drawing.Size(83, 21);
            this.txtCustDeductiblePoint.TabIndex = 0;
            this.txtCustDeductiblePoint.Text = "0";
            // 
            // ckbCustOpenPointCash
            // 
            this.ckbCustOpenPointCash.AutoSize = true;
            this.ckbCustOpenPointCash.Location = new System.Drawing.Point(15, 473);
            this.ckbCustOpenPointCash.Name = "ckbCustOpenPointCash";
            this.ckbCustOpenPointCash.Size = new System.Drawing.Size(96, 16);
            this.ckbCustOpenPointCash.TabIndex = 6;
            this.ckbCustOpenPointCash.Text = "启用积分抵现";
            this.ckbCustOpenPointCash.UseVisualStyleBackColor = true;
            this.ckbCustOpenPointCash.CheckedChanged += new System.EventHandler(this.ckbCustOpenPointCash_CheckedChanged);
            // 
            // btnMultiPle
            // 
            this.btnMultiPle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMultiPle.Location = new System.Drawing.Point(6, 7);
            this.btnMultiPle.Name = "btnMultiPle";
            this.btnMultiPle.Size = new System.Drawing.Size(125, 26);
            this.btnMultiPle.TabIndex = 9;
            this.btnMultiPle.Text = "已经开启多倍积分";
            this.btnMultiPle.UseVisualStyleBackColor = true;
            // 
            // lblMultiPle
            // 
            this.lblMultiPle.AutoSize = true;
            this.lblMultiPle.Location = new System.Drawing.Point(138, 14);
            this.lblMultiPle.Name = "lblMultiPle";
            this.lblMultiPle.Size = new System.Drawing.Size(149, 12);
            this.lblMultiPle.TabIndex = 10;
            this.lblMultiPle.Text = "请从云端获取多倍积分设置";
            // 
            // panelMultiPle
            // 
            this.panelMultiPle.Controls.Add(this.lblMultiPle);
            this.panelMultiPle.Controls.Add(this.btnMultiPle);
            this.panelMultiPle.Location = new System.Drawing.Point(8, 579);
            this.panelMultiPle.Name = "panelMultiPle";
            this.panelMultiPle.Size = new System.Drawing.Size(517, 38);
            this.panelMultiPle.TabIndex = 11;
            this.panelMultiPle.Visible = false;
            // 
            // ckbCustAllowWholesPoint
            // 
            this.ckbCustAllowWholesPoint.AutoSize = true;
            this.ckbCustAllowWholesPoint.Location = new System.Drawing.Point(15, 440);
            this.ckbCustAllowWholesPoint.Name = "ckbCustAllowWholesPoint";
            this.ckbCustAllowWholesPoint.Size = new System.Drawing.Size(96, 16);
            this.ckbCustAllowWholesPoint.TabIndex = 12;
            this.ckbCustAllowWholesPoint.Text = "批发允许积分";
            this.ckbCustAllowWholesPoint.UseVisualStyleBackColor = true;
            // 
            // ckbCustPointFinishing
            // 
            this.ckbCustPointFinishing.AutoSize = true;
            this.ckbCustPointFinishing.Location = new System.Drawing.Point(191, 440);
            this.ckbCustPointFinishing.Name = "ckbCustPointFinishing";
            this.ckbCustPointFinishing.Size = new System.Drawing.Size(72, 16);
            this.ckbCustPointFinishing.TabIndex = 13;
            this.ckbCustPointFinishing.Text = "积分取整";
            this.ckbCustPointFinishing.UseVisualStyleBackColor = true;
            this.ckbCustPointFinishing.CheckedChanged += new System.EventHandler(this.ckbCustPointFinishing_CheckedChanged);
            // 
            // FrmPointConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(682, 626);
            this.Controls.Add(this.ckbCustPointFinishing);
            this.Controls.Add(this.ckbCustAllowWholesPoint);
            this.Controls.Add(this.panelMultiPle);
            this.Controls.Add(this.ckbCustOpenPointCash);
            this.Controls.Add(this.gbDx);
            this.Controls.Add(this.lblCustPointFinishing);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkEnablePoint);
            this.Controls.Add(this.gbItem);
            this.Controls.Add(this.gBPoint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPointConfig";
            this.Text = "会员积分配置";
            this.Load += new System.EventHandler(this.FrmPointConfig_Load);
            this.gBPoint.ResumeLayout(false);
            this.gBPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPointValue)).EndInit();
            this.gbItem.ResumeLayout(false);
            this.gbItem.PerformLayout();
            this.gbDx.ResumeLayout(false);
            this.gbDx.PerformLayout();
            this.panelMultiPle.ResumeLayout(false);
            this.panelMultiPle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbAmout;
        private System.Windows.Forms.RadioButton rbPoint;
        private System.Windows.Forms.GroupBox gBPoint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numPointValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbItem;
        private System.Windows.Forms.RadioButton rbPointItem;
        private System.Windows.Forms.RadioButton rbAllItem;
        private System.Windows.Forms.CheckBox chkEnablePoint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblCustPointFinishing;
        private System.Windows.Forms.GroupBox gbDx;
        private System.Windows.Forms.TextBox txtCustDeductiblePoint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCustDeductibleCash;
        private System.Windows.Forms.CheckBox ckbCustOpenPointCash;
        private System.Windows.Forms.Button btnMultiPle;
        private System.Windows.Forms.Label lblMultiPle;
        private System.Windows.Forms.Panel panelMultiPle;
        private System.Windows.Forms.CheckBox ckbCustAllowWholesPoint;
        private System.Windows.Forms.Button btnAddPoint;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbCatePoint;
        private TControl.TDataGridView dgvPoint;
        private System.Windows.Forms.Button btnDeletePoint;
        private System.Windows.Forms.Button btnSearch;
        private TextBoxWatermark.WatermarkTextBox txtCateName;
        private System.Windows.Forms.TextBox txtSalesAmt;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn PointContent;
        private System.Windows.Forms.CheckBox ckbCustPointFinishing;
        private System.Windows.Forms.CheckBox cbPayNotPoint;
    }
}
