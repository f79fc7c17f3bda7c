namespace DrasaRia.StockManageUI
{
    partial class FrmSTKData
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSTKData));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.dgvSTKdifference = new DrasaRia.TControl.TDataGridView();
            this.SortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STKQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTKDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnl02 = new System.Windows.Forms.Panel();
            this.txtContext = new TextBoxWatermark.WatermarkTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnLoad = new DrasaRia.TControl.TButton();
            this.btnCall = new DrasaRia.TControl.TButton();
            this.btnExt = new DrasaRia.TControl.TButton();
            this.btnQury = new DrasaRia.TControl.TButton();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.pnl06 = new System.Windows.Forms.Panel();
            this.lblProfitPrice = new System.Windows.Forms.Label();
            this.lblProfitQty = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblSktQty = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnl01.SuspendLayout();
            this.pnl03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKdifference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTKDetailBindingSource)).BeginInit();
            this.pnl02.SuspendLayout();
            this.pnl06.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnl01, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnl03, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnl02, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnl06, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 575);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnl01
            // 
            this.pnl01.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnl01.Controls.Add(this.label1);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(0, 0);
            this.pnl01.Margin = new System.Windows.Forms.Padding(0);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(800, 40);
            this.pnl01.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F);
            this.label1.Location = new System.Drawing.Point(286, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "盘点差异数据信息";
            // 
            // pnl03
            // 
            this.pnl03.Controls.Add(this.dgvSTKdifference);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl03.Location = new System.Drawing.Point(3, 83);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(794, 464);
            this.pnl03.TabIndex = 1;
            // 
            // dgvSTKdifference
            // 
            this.dgvSTKdifference.AllowUserToAddRows = false;
            this.dgvSTKdifference.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSTKdifference.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSTKdifference.AutoGenerateColumns = false;
            this.dgvSTKdifference.BackgroundColor = System.Drawing.Color.White;
            this.dgvSTKdifference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSTKdifference.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSTKdifference.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSTKdifference.ColumnHeadersHeight = 40;
            this.dgvSTKdifference.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSTKdifference.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SortNo,
            this.ItemCode,
            this.ItemName,
            this.SelfNum,
            this.UnitName,
            this.RetailPrice,
            this.ImageQty,
            this.STKQty,
            this.ProfitQty,
            this.ProfitPrice,
            this.idDataGridViewTextBoxColumn});
            this.dgvSTKdifference.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvSTKdifference.CustomGridColumns = null;
            this.dgvSTKdifference.DataSource = this.sTKDetailBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSTKdifference.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSTKdifference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSTKdifference.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSTKdifference.EnableHeadersVisualStyles = false;
            this.dgvSTKdifference.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSTKdifference.Location = new System.Drawing.Point(0, 0);
            this.dgvSTKdifference.MultiSelect = false;
            this.dgvSTKdifference.Name = "dgvSTKdifference";
            this.dgvSTKdifference.RowHeadersVisible = false;
            this.dgvSTKdifference.RowTemplate.Height = 30;
            this.dgvSTKdifference.Size = new System.Drawing.Size(794, 464);
            this.dgvSTKdifference.TabIndex = 61;
            this.dgvSTKdifference.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSTKtake_CellValidating);
            this.dgvSTKdifference.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSTKtake_DataError);
            // 
            // SortNo
            // 
            this.SortNo.DataPropertyName = "SortNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SortNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.SortNo.HeaderText = "序号";
            this.SortNo.Name = "SortNo";
            this.SortNo.ReadOnly = true;
            this.SortNo.Width = 40;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 140;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 140;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 130;
            // 
            // SelfNum
            // 
            this.SelfNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UnitName.DefaultCellStyle = dataGridViewCellStyle5;
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 50;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.RetailPrice.HeaderText = "进货价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Visible = false;
            this.RetailPrice.Width = 75;
            // 
            // ImageQty
            // 
            this.ImageQty.DataPropertyName = "ImageQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle7.NullValue = null;
            this.ImageQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.ImageQty.HeaderText = "当前库存";
            this.ImageQty.Name = "ImageQty";
            this.ImageQty.ReadOnly = true;
            this.ImageQty.Width = 80;
            // 
            // STKQty
            // 
            this.STKQty.DataPropertyName = "STKQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle8.NullValue = null;
            this.STKQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.STKQty.HeaderText = "盘点数量";
            this.STKQty.MaxInputLength = 8;
            this.STKQty.Name = "STKQty";
            this.STKQty.Width = 80;
            // 
            // ProfitQty
            // 
            this.ProfitQty.DataPropertyName = "ProfitQty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle9.NullValue = null;
            this.ProfitQty.DefaultCellStyle = dataGridViewCellStyle9;
            this.ProfitQty.HeaderText = "盈亏数量";
            this.ProfitQty.Name = "ProfitQty";
            this.ProfitQty.ReadOnly = true;
            this.ProfitQty.Width = 80;
            // 
            // ProfitPrice
            // 
            this.ProfitPrice.DataPropertyName = "ProfitPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle10.Format = "N3";
            dataGridViewCellStyle10.NullValue = null;
            this.ProfitPrice.DefaultCellStyle = dataGridViewCellStyle10;
            this.ProfitPrice.HeaderText = "盈亏价";
            this.ProfitPrice.Name = "ProfitPrice";
            this.ProfitPrice.ReadOnly = true;
            this.ProfitPrice.Width = 75;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // sTKDetailBindingSource
            // 
            this.sTKDetailBindingSource.DataSource = typeof(DrasaRia.StockManage.Entity.STKDetailMaster);
            // 
            // pnl02
            // 
            this.pnl02.Controls.Add(this.txtContext);
            this.pnl02.Controls.Add(this.label7);
            this.pnl02.Controls.Add(this.btnLoad);
            this.pnl02.Controls.Add(this.btnCall);
            this.pnl02.Controls.Add(this.btnExt);
            this.pnl02.Controls.Add(this.btnQury);
            this.pnl02.Controls.Add(this.cmbStatus);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(2, 42);
            this.pnl02.Margin = new System.Windows.Forms.Padding(2);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(796, 36);
            this.pnl02.TabIndex = 2;
            // 
            // txtContext
            // 
            this.txtContext.EmptyTextTip = null;
            this.txtContext.Font = new System.Drawing.Font("宋体", 11F);
            this.txtContext.Location = new System.Drawing.Point(133, 4);
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new System.Drawing.Size(126, 24);
            this.txtContext.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("黑体", 10F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label7.Location = new System.Drawing.Point(588, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(189, 14);
            this.label7.TabIndex = 13;
            this.label7.Text = "*可以修改盘点数量,重新导入";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnLoad.FunctionName = null;
            this.btnLoad.Location = new System.Drawing.Point(346, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 12;
            this.btnLoad.Text = "导入";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCall.FunctionName = null;
            this.btnCall.Location = new System.Drawing.Point(510, 5);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(75, 23);
            this.btnCall.TabIndex = 11;
            this.btnCall.Text = "取消";
            this.btnCall.UseVisualStyleBackColor = false;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnExt
            // 
            this.btnExt.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnExt.FunctionName = null;
            this.btnExt.Location = new System.Drawing.Point(428, 5);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new System.Drawing.Size(75, 23);
            this.btnExt.TabIndex = 10;
            this.btnExt.Text = "导出Excel";
            this.btnExt.UseVisualStyleBackColor = false;
            this.btnExt.Click += new System.EventHandler(this.btnExt_Click);
            // 
            // btnQury
            // 
            this.btnQury.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnQury.FunctionName = null;
            this.btnQury.Location = new System.Drawing.Point(264, 5);
            this.btnQury.Name = "btnQury";
            this.btnQury.Size = new System.Drawing.Size(75, 23);
            this.btnQury.TabIndex = 9;
            this.btnQury.Text = "查询";
            this.btnQury.UseVisualStyleBackColor = false;
            this.btnQury.Click += new System.EventHandler(this.btnQury_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisplayMember = "Id";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStatus.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(7, 4);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(121, 23);
            this.cmbStatus.TabIndex = 8;
            this.cmbStatus.ValueMember = "Id";
            // 
            // pnl06
            // 
            this.pnl06.Controls.Add(this.lblProfitPrice);
            this.pnl06.Controls.Add(this.lblProfitQty);
            this.pnl06.Controls.Add(this.lblQty);
            this.pnl06.Controls.Add(this.lblSktQty);
            this.pnl06.Controls.Add(this.label6);
            this.pnl06.Controls.Add(this.label5);
            this.pnl06.Controls.Add(this.label4);
            this.pnl06.Controls.Add(this.label3);
            this.pnl06.Controls.Add(this.lblNumber);
            this.pnl06.Controls.Add(this.label2);
            this.pnl06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl06.Location = new System.Drawing.Point(2, 552);
            this.pnl06.Margin = new System.Windows.Forms.Padding(2);
            this.pnl06.Name = "pnl06";
            this.pnl06.Size = new System.Drawing.Size(796, 21);
            this.pnl06.TabIndex = 3;
            // 
            // lblProfitPrice
            // 
            this.lblProfitPrice.AutoSize = true;
            this.lblProfitPrice.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblProfitPrice.Location = new System.Drawing.Point(655, 4);
            this.lblProfitPrice.Name = "lblProfitPrice";
            this.lblProfitPrice.Size = new System.Drawing.Size(11, 12);
            this.lblProfitPrice.TabIndex = 10;
            this.lblProfitPrice.Text = "0";
            // 
            // lblProfitQty
            // 
            this.lblProfitQty.AutoSize = true;
            this.lblProfitQty.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblProfitQty.Location = new System.Drawing.Point(496, 4);
            this.lblProfitQty.Name = "lblProfitQty";
            this.lblProfitQty.Size = new System.Drawing.Size(11, 12);
            this.lblProfitQty.TabIndex = 9;
            this.lblProfitQty.Text = "0";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblQty.Location = new System.Drawing.Point(358, 4);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(11, 12);
            this.lblQty.TabIndex = 8;
            this.lblQty.Text = "0";
            // 
            // lblSktQty
            // 
            this.lblSktQty.AutoSize = true;
            this.lblSktQty.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblSktQty.Location = new System.Drawing.Point(210, 4);
            this.lblSktQty.Name = "lblSktQty";
            this.lblSktQty.Size = new System.Drawing.Size(11, 12);
            this.lblSktQty.TabIndex = 7;
            this.lblSktQty.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(594, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "总盈亏价：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(433, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "总盈亏数：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(296, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "总库存数：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(151, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "总盘点数：";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblNumber.Location = new System.Drawing.Point(63, 4);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(11, 12);
            this.lblNumber.TabIndex = 2;
            this.lblNumber.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "商品总数：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 575);
            this.panel1.TabIndex = 1;
            // 
            // FrmSTKData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 579);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSTKData";
            this.Text = "FrmSTKData";
            this.Load += new System.EventHandler(this.FrmSTKData_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmSTKData_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            this.pnl03.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKdifference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTKDetailBindingSource)).EndInit();
            this.pnl02.ResumeLayout(false);
            this.pnl02.PerformLayout();
            this.pnl06.ResumeLayout(false);
            this.pnl06.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl03;
        private DrasaRia.TControl.TDataGridView dgvSTKdifference;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.ComboBox cmbStatus;
        private DrasaRia.TControl.TButton btnCall;
        private DrasaRia.TControl.TButton btnExt;
        private DrasaRia.TControl.TButton btnQury;
        private System.Windows.Forms.BindingSource sTKDetailBindingSource;
        private DrasaRia.TControl.TButton btnLoad;
        private System.Windows.Forms.Panel pnl06;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblProfitPrice;
        private System.Windows.Forms.Label lblProfitQty;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblSktQty;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label label7;
        private TextBoxWatermark.WatermarkTextBox txtContext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn STKQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
    }
}
