namespace DrasaRia.StockManageUI
{
    partial class FrmSTKdrainData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSTKdrainData));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.lblSTKqty = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.dgvSTKtake = new DrasaRia.TControl.TDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StkQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnl02 = new System.Windows.Forms.Panel();
            this.cmbCateName = new System.Windows.Forms.ComboBox();
            this.txtContext = new TextBoxWatermark.WatermarkTextBox();
            this.txtStkQty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btndrain = new DrasaRia.TControl.TButton();
            this.btnCall = new DrasaRia.TControl.TButton();
            this.btnExt = new DrasaRia.TControl.TButton();
            this.btnQury = new DrasaRia.TControl.TButton();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnl01.SuspendLayout();
            this.pnl03.SuspendLayout();
            this.pnl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKtake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
            this.pnl02.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnl01, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnl03, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnl5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnl02, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(942, 575);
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
            this.pnl01.Size = new System.Drawing.Size(942, 40);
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
            this.label1.Text = "漏盘商品数据信息";
            // 
            // pnl03
            // 
            this.pnl03.Controls.Add(this.lblSTKqty);
            this.pnl03.Controls.Add(this.label5);
            this.pnl03.Controls.Add(this.lblQty);
            this.pnl03.Controls.Add(this.lblNumber);
            this.pnl03.Controls.Add(this.label3);
            this.pnl03.Controls.Add(this.label2);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl03.Location = new System.Drawing.Point(2, 552);
            this.pnl03.Margin = new System.Windows.Forms.Padding(2);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(938, 21);
            this.pnl03.TabIndex = 1;
            // 
            // lblSTKqty
            // 
            this.lblSTKqty.AutoSize = true;
            this.lblSTKqty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSTKqty.Location = new System.Drawing.Point(389, 4);
            this.lblSTKqty.Name = "lblSTKqty";
            this.lblSTKqty.Size = new System.Drawing.Size(11, 12);
            this.lblSTKqty.TabIndex = 5;
            this.lblSTKqty.Text = "0";
            this.lblSTKqty.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(325, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "总盘点数：";
            this.label5.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblQty.Location = new System.Drawing.Point(232, 4);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(11, 12);
            this.lblQty.TabIndex = 3;
            this.lblQty.Text = "0";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblNumber.Location = new System.Drawing.Point(71, 4);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(11, 12);
            this.lblNumber.TabIndex = 2;
            this.lblNumber.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(145, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "当前总库存数：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "商品总数：";
            // 
            // pnl5
            // 
            this.pnl5.Controls.Add(this.dgvSTKtake);
            this.pnl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl5.Location = new System.Drawing.Point(2, 82);
            this.pnl5.Margin = new System.Windows.Forms.Padding(2);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(938, 466);
            this.pnl5.TabIndex = 3;
            // 
            // dgvSTKtake
            // 
            this.dgvSTKtake.AllowUserToAddRows = false;
            this.dgvSTKtake.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSTKtake.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSTKtake.AutoGenerateColumns = false;
            this.dgvSTKtake.BackgroundColor = System.Drawing.Color.White;
            this.dgvSTKtake.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSTKtake.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSTKtake.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSTKtake.ColumnHeadersHeight = 40;
            this.dgvSTKtake.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSTKtake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.LineNo,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.selfNumDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.CateName,
            this.qtyDataGridViewTextBoxColumn,
            this.StkQty});
            this.dgvSTKtake.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvSTKtake.CustomGridColumns = null;
            this.dgvSTKtake.DataSource = this.itemMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSTKtake.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSTKtake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSTKtake.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSTKtake.EnableHeadersVisualStyles = false;
            this.dgvSTKtake.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSTKtake.Location = new System.Drawing.Point(0, 0);
            this.dgvSTKtake.MultiSelect = false;
            this.dgvSTKtake.Name = "dgvSTKtake";
            this.dgvSTKtake.RowHeadersVisible = false;
            this.dgvSTKtake.RowTemplate.Height = 30;
            this.dgvSTKtake.Size = new System.Drawing.Size(938, 466);
            this.dgvSTKtake.TabIndex = 61;
            this.dgvSTKtake.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSTKtake_CellValidating);
            this.dgvSTKtake.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSTKtake_DataError);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 45;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 120;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // selfNumDataGridViewTextBoxColumn
            // 
            this.selfNumDataGridViewTextBoxColumn.DataPropertyName = "SelfNum";
            this.selfNumDataGridViewTextBoxColumn.HeaderText = "货号";
            this.selfNumDataGridViewTextBoxColumn.Name = "selfNumDataGridViewTextBoxColumn";
            this.selfNumDataGridViewTextBoxColumn.ReadOnly = true;
            this.selfNumDataGridViewTextBoxColumn.Width = 120;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 60;
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            this.CateName.HeaderText = "商品类别";
            this.CateName.Name = "CateName";
            // 
            // qtyDataGridViewTextBoxColumn
            // 
            this.qtyDataGridViewTextBoxColumn.DataPropertyName = "Qty";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.qtyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.qtyDataGridViewTextBoxColumn.HeaderText = "当前库存";
            this.qtyDataGridViewTextBoxColumn.Name = "qtyDataGridViewTextBoxColumn";
            this.qtyDataGridViewTextBoxColumn.ReadOnly = true;
            this.qtyDataGridViewTextBoxColumn.Width = 80;
            // 
            // StkQty
            // 
            this.StkQty.DataPropertyName = "StkQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle7.NullValue = null;
            this.StkQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.StkQty.HeaderText = "盘点数量";
            this.StkQty.Name = "StkQty";
            this.StkQty.Width = 80;
            // 
            // itemMasterBindingSource
            // 
            this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // pnl02
            // 
            this.pnl02.Controls.Add(this.cmbCateName);
            this.pnl02.Controls.Add(this.txtContext);
            this.pnl02.Controls.Add(this.txtStkQty);
            this.pnl02.Controls.Add(this.label4);
            this.pnl02.Controls.Add(this.btndrain);
            this.pnl02.Controls.Add(this.btnCall);
            this.pnl02.Controls.Add(this.btnExt);
            this.pnl02.Controls.Add(this.btnQury);
            this.pnl02.Controls.Add(this.cmbStatus);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(2, 42);
            this.pnl02.Margin = new System.Windows.Forms.Padding(2);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(938, 36);
            this.pnl02.TabIndex = 2;
            // 
            // cmbCateName
            // 
            this.cmbCateName.DisplayMember = "Id";
            this.cmbCateName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCateName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbCateName.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbCateName.FormattingEnabled = true;
            this.cmbCateName.Location = new System.Drawing.Point(140, 6);
            this.cmbCateName.Name = "cmbCateName";
            this.cmbCateName.Size = new System.Drawing.Size(117, 23);
            this.cmbCateName.TabIndex = 51;
            this.cmbCateName.ValueMember = "Id";
            // 
            // txtContext
            // 
            this.txtContext.EmptyTextTip = null;
            this.txtContext.Font = new System.Drawing.Font("宋体", 11F);
            this.txtContext.Location = new System.Drawing.Point(268, 6);
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new System.Drawing.Size(126, 24);
            this.txtContext.TabIndex = 0;
            // 
            // txtStkQty
            // 
            this.txtStkQty.Font = new System.Drawing.Font("宋体", 10F);
            this.txtStkQty.Location = new System.Drawing.Point(859, 6);
            this.txtStkQty.Name = "txtStkQty";
            this.txtStkQty.Size = new System.Drawing.Size(65, 23);
            this.txtStkQty.TabIndex = 14;
            this.txtStkQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStkQty.TextChanged += new System.EventHandler(this.txtStkQty_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(726, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "批量设置盘点数量：";
            // 
            // btndrain
            // 
            this.btndrain.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btndrain.FunctionName = null;
            this.btndrain.Location = new System.Drawing.Point(482, 6);
            this.btndrain.Name = "btndrain";
            this.btndrain.Size = new System.Drawing.Size(75, 23);
            this.btndrain.TabIndex = 12;
            this.btndrain.Text = "导入漏盘";
            this.btndrain.UseVisualStyleBackColor = false;
            this.btndrain.Click += new System.EventHandler(this.btndrain_Click);
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCall.FunctionName = null;
            this.btnCall.Location = new System.Drawing.Point(644, 6);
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
            this.btnExt.Location = new System.Drawing.Point(563, 6);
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
            this.btnQury.Location = new System.Drawing.Point(401, 6);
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
            this.cmbStatus.Location = new System.Drawing.Point(10, 6);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(121, 23);
            this.cmbStatus.TabIndex = 50;
            this.cmbStatus.ValueMember = "Id";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(942, 575);
            this.panel1.TabIndex = 1;
            // 
            // FrmSTKdrainData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 579);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSTKdrainData";
            this.Text = "FrmSTKdrainData";
            this.Shown += new System.EventHandler(this.FrmSTKdrainData_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmSTKdrainData_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSTKdrainData_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            this.pnl03.ResumeLayout(false);
            this.pnl03.PerformLayout();
            this.pnl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTKtake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
            this.pnl02.ResumeLayout(false);
            this.pnl02.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl03;
        private DrasaRia.TControl.TDataGridView dgvSTKtake;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.ComboBox cmbStatus;
        private DrasaRia.TControl.TButton btnCall;
        private DrasaRia.TControl.TButton btnExt;
        private DrasaRia.TControl.TButton btnQury;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        private System.Windows.Forms.Panel pnl5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label label3;
        private DrasaRia.TControl.TButton btndrain;
        private System.Windows.Forms.TextBox txtStkQty;
        private System.Windows.Forms.Label label4;
        private TextBoxWatermark.WatermarkTextBox txtContext;
        private System.Windows.Forms.Label lblSTKqty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StkQty;
        private System.Windows.Forms.ComboBox cmbCateName;
    }
}
