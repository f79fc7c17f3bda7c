namespace DrasaRia.ReportUI
{
    partial class FrmItemSaleList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comVendor = new System.Windows.Forms.ComboBox();
            this.comBrand = new System.Windows.Forms.ComboBox();
            this.comCate = new System.Windows.Forms.ComboBox();
            this.btnExportAll = new DrasaRia.TControl.TButton();
            this.btnExportPage = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtNameOrCode = new TextBoxWatermark.WatermarkTextBox();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvSalesDetailList = new DrasaRia.TControl.TDataGridView();
            this.dgvLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品分类 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isStockDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesCostAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sszb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lrAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lrlAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.填充列 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesDetailMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesDetailList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetailMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbDB);
            this.panel1.Controls.Add(this.btnOther);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comVendor);
            this.panel1.Controls.Add(this.comBrand);
            this.panel1.Controls.Add(this.comCate);
            this.panel1.Controls.Add(this.btnExportAll);
            this.panel1.Controls.Add(this.btnExportPage);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.txtNameOrCode);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 69);
            this.panel1.TabIndex = 0;
            // 
            // btnOther
            // 
            this.btnOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.FunctionName = null;
            this.btnOther.Location = new System.Drawing.Point(1116, 8);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(60, 26);
            this.btnOther.TabIndex = 17;
            this.btnOther.Text = "更多";
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(326, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "供应商";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(174, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "品牌";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.Location = new System.Drawing.Point(14, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "分类";
            // 
            // comVendor
            // 
            this.comVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comVendor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comVendor.Font = new System.Drawing.Font("宋体", 10F);
            this.comVendor.FormattingEnabled = true;
            this.comVendor.Items.AddRange(new object[] {
            "全部供应商"});
            this.comVendor.Location = new System.Drawing.Point(380, 10);
            this.comVendor.Name = "comVendor";
            this.comVendor.Size = new System.Drawing.Size(104, 21);
            this.comVendor.TabIndex = 10;
            // 
            // comBrand
            // 
            this.comBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBrand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBrand.Font = new System.Drawing.Font("宋体", 10F);
            this.comBrand.FormattingEnabled = true;
            this.comBrand.Items.AddRange(new object[] {
            "全部品牌"});
            this.comBrand.Location = new System.Drawing.Point(213, 10);
            this.comBrand.Name = "comBrand";
            this.comBrand.Size = new System.Drawing.Size(104, 21);
            this.comBrand.TabIndex = 9;
            // 
            // comCate
            // 
            this.comCate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comCate.Font = new System.Drawing.Font("宋体", 10F);
            this.comCate.FormattingEnabled = true;
            this.comCate.Items.AddRange(new object[] {
            "全部分类"});
            this.comCate.Location = new System.Drawing.Point(54, 10);
            this.comCate.Name = "comCate";
            this.comCate.Size = new System.Drawing.Size(104, 21);
            this.comCate.TabIndex = 8;
            // 
            // btnExportAll
            // 
            this.btnExportAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportAll.FunctionName = null;
            this.btnExportAll.Location = new System.Drawing.Point(1030, 8);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(80, 26);
            this.btnExportAll.TabIndex = 7;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // btnExportPage
            // 
            this.btnExportPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportPage.FunctionName = null;
            this.btnExportPage.Location = new System.Drawing.Point(946, 8);
            this.btnExportPage.Name = "btnExportPage";
            this.btnExportPage.Size = new System.Drawing.Size(80, 26);
            this.btnExportPage.TabIndex = 6;
            this.btnExportPage.Text = "导出当前页";
            this.btnExportPage.UseVisualStyleBackColor = true;
            this.btnExportPage.Click += new System.EventHandler(this.btnExportPage_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(603, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(628, 9);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(104, 24);
            this.dtpEndTime.TabIndex = 4;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(493, 9);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(104, 24);
            this.dtpStartTime.TabIndex = 3;
            // 
            // txtNameOrCode
            // 
            this.txtNameOrCode.EmptyTextTip = null;
            this.txtNameOrCode.Font = new System.Drawing.Font("宋体", 11F);
            this.txtNameOrCode.Location = new System.Drawing.Point(744, 9);
            this.txtNameOrCode.Name = "txtNameOrCode";
            this.txtNameOrCode.Size = new System.Drawing.Size(127, 24);
            this.txtNameOrCode.TabIndex = 2;
            this.txtNameOrCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameOrCode_KeyDown);
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(877, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 690);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1350, 40);
            this.panel2.TabIndex = 1;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1350, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvSalesDetailList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1350, 621);
            this.panel3.TabIndex = 2;
            // 
            // dgvSalesDetailList
            // 
            this.dgvSalesDetailList.AllowUserToAddRows = false;
            this.dgvSalesDetailList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSalesDetailList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSalesDetailList.AutoGenerateColumns = false;
            this.dgvSalesDetailList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSalesDetailList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSalesDetailList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSalesDetailList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSalesDetailList.ColumnHeadersHeight = 35;
            this.dgvSalesDetailList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvLineNo,
            this.itemNameDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.SelfNum,
            this.商品分类,
            this.isStockDataGridViewTextBoxColumn,
            this.Column1,
            this.CostPrice,
            this.Specification,
            this.SalesQty,
            this.salesCostAmt,
            this.salesAmt,
            this.sszb,
            this.lrAmt,
            this.lrlAmt,
            this.填充列});
            this.dgvSalesDetailList.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvSalesDetailList.CustomGridColumns = null;
            this.dgvSalesDetailList.DataSource = this.salesDetailMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSalesDetailList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSalesDetailList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSalesDetailList.EnableHeadersVisualStyles = false;
            this.dgvSalesDetailList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSalesDetailList.Location = new System.Drawing.Point(0, 0);
            this.dgvSalesDetailList.Name = "dgvSalesDetailList";
            this.dgvSalesDetailList.RowHeadersVisible = false;
            this.dgvSalesDetailList.RowTemplate.Height = 35;
            this.dgvSalesDetailList.RowTemplate.ReadOnly = true;
            this.dgvSalesDetailList.Size = new System.Drawing.Size(1350, 621);
            this.dgvSalesDetailList.TabIndex = 0;
            // 
            // dgvLineNo
            // 
            this.dgvLineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.dgvLineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLineNo.HeaderText = "序号";
            this.dgvLineNo.Name = "dgvLineNo";
            this.dgvLineNo.Width = 50;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.Width = 160;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.itemCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.Width = 120;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            // 
            // 商品分类
            // 
            this.商品分类.DataPropertyName = "CateName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.商品分类.DefaultCellStyle = dataGridViewCellStyle7;
            this.商品分类.HeaderText = "商品分类";
            this.商品分类.Name = "商品分类";
            this.商品分类.Width = 80;
            // 
            // isStockDataGridViewTextBoxColumn
            // 
            this.isStockDataGridViewTextBoxColumn.DataPropertyName = "BrandName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isStockDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.isStockDataGridViewTextBoxColumn.HeaderText = "品牌";
            this.isStockDataGridViewTextBoxColumn.Name = "isStockDataGridViewTextBoxColumn";
            this.isStockDataGridViewTextBoxColumn.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "VendorName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column1.HeaderText = "供应商";
            this.Column1.Name = "Column1";
            // 
            // CostPrice
            // 
            this.CostPrice.DataPropertyName = "qty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.CostPrice.DefaultCellStyle = dataGridViewCellStyle10;
            this.CostPrice.HeaderText = "现有库存";
            this.CostPrice.Name = "CostPrice";
            this.CostPrice.Width = 80;
            // 
            // Specification
            // 
            this.Specification.DataPropertyName = "Specification";
            this.Specification.HeaderText = "规格";
            this.Specification.Name = "Specification";
            this.Specification.Width = 80;
            // 
            // SalesQty
            // 
            this.SalesQty.DataPropertyName = "SalesQty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.SalesQty.DefaultCellStyle = dataGridViewCellStyle11;
            this.SalesQty.HeaderText = "销售数量";
            this.SalesQty.Name = "SalesQty";
            this.SalesQty.Width = 80;
            // 
            // salesCostAmt
            // 
            this.salesCostAmt.DataPropertyName = "salesCostAmt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.salesCostAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.salesCostAmt.HeaderText = "成本总额";
            this.salesCostAmt.Name = "salesCostAmt";
            // 
            // salesAmt
            // 
            this.salesAmt.DataPropertyName = "salesAmt";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.salesAmt.DefaultCellStyle = dataGridViewCellStyle13;
            this.salesAmt.HeaderText = "实收总额";
            this.salesAmt.Name = "salesAmt";
            // 
            // sszb
            // 
            this.sszb.DataPropertyName = "sszb";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = null;
            this.sszb.DefaultCellStyle = dataGridViewCellStyle14;
            this.sszb.HeaderText = "实收占比（%）";
            this.sszb.Name = "sszb";
            // 
            // lrAmt
            // 
            this.lrAmt.DataPropertyName = "lrAmt";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.lrAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.lrAmt.HeaderText = "总利润";
            this.lrAmt.Name = "lrAmt";
            // 
            // lrlAmt
            // 
            this.lrlAmt.DataPropertyName = "lrlAmt";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = null;
            this.lrlAmt.DefaultCellStyle = dataGridViewCellStyle16;
            this.lrlAmt.HeaderText = "利润率（%）";
            this.lrlAmt.Name = "lrlAmt";
            // 
            // 填充列
            // 
            this.填充列.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.填充列.HeaderText = "";
            this.填充列.Name = "填充列";
            this.填充列.ReadOnly = true;
            // 
            // salesDetailMasterBindingSource
            // 
            this.salesDetailMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesDetailMaster);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.Location = new System.Drawing.Point(15, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "数据访问源：";
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDB.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Location = new System.Drawing.Point(93, 39);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(138, 21);
            this.cmbDB.TabIndex = 31;
            // 
            // FrmItemSaleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 730);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmItemSaleList";
            this.Text = "商品销售统计";
            this.Load += new System.EventHandler(this.FrmItemSaleList_Load);
            this.Shown += new System.EventHandler(this.FrmSaleDetailList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesDetailList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetailMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnCheck;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private TextBoxWatermark.WatermarkTextBox txtNameOrCode;
        private DrasaRia.TControl.TDataGridView dgvSalesDetailList;
        private System.Windows.Forms.BindingSource salesDetailMasterBindingSource;
        private System.Windows.Forms.Label label1;
        private TControl.TButton btnExportAll;
        private TControl.TButton btnExportPage;
        private TControl.TButton btnOther;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbDB;
        private System.Windows.Forms.ComboBox comCate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comVendor;
        private System.Windows.Forms.ComboBox comBrand;
        private System.Windows.Forms.DataGridViewTextBoxColumn specificateionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vIPPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn isStockDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesCostAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn sszb;
        private System.Windows.Forms.DataGridViewTextBoxColumn lrAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn lrlAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn 填充列;
    }
}
