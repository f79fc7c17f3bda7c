namespace DrasaRia.StockManageUI
{
    partial class FrmPurchaseEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseEdit));
            this.txtPurchaseCode = new System.Windows.Forms.TextBox();
            this.lblOutInCode = new System.Windows.Forms.Label();
            this.lblStockAdjType = new System.Windows.Forms.Label();
            this.cmbVendor = new System.Windows.Forms.ComboBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.dgvItemS = new DrasaRia.TControl.TDataGridView();
            this.operation2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.SortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FreeQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchaseDetailMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtAprrovedBy = new System.Windows.Forms.TextBox();
            this.lblAprrovedBy = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txtAprrovedTime = new System.Windows.Forms.TextBox();
            this.lblAprrovedTime = new System.Windows.Forms.Label();
            this.txtCreatedTime = new System.Windows.Forms.TextBox();
            this.lblCreatedTime = new System.Windows.Forms.Label();
            this.lblname = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncal = new DrasaRia.TControl.TButton();
            this.btnChick = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.qtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblText = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblFreeQty = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lblTTLAmt = new System.Windows.Forms.Label();
            this.lblText4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.chb02 = new System.Windows.Forms.CheckBox();
            this.chb03 = new System.Windows.Forms.CheckBox();
            this.btnExcel = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseDetailMasterBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPurchaseCode
            // 
            this.txtPurchaseCode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtPurchaseCode.Location = new System.Drawing.Point(115, 9);
            this.txtPurchaseCode.MaxLength = 50;
            this.txtPurchaseCode.Name = "txtPurchaseCode";
            this.txtPurchaseCode.ReadOnly = true;
            this.txtPurchaseCode.Size = new System.Drawing.Size(189, 25);
            this.txtPurchaseCode.TabIndex = 44;
            // 
            // lblOutInCode
            // 
            this.lblOutInCode.AutoSize = true;
            this.lblOutInCode.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutInCode.Location = new System.Drawing.Point(33, 12);
            this.lblOutInCode.Name = "lblOutInCode";
            this.lblOutInCode.Size = new System.Drawing.Size(76, 17);
            this.lblOutInCode.TabIndex = 43;
            this.lblOutInCode.Text = "单据号：";
            // 
            // lblStockAdjType
            // 
            this.lblStockAdjType.AutoSize = true;
            this.lblStockAdjType.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStockAdjType.Location = new System.Drawing.Point(541, 13);
            this.lblStockAdjType.Name = "lblStockAdjType";
            this.lblStockAdjType.Size = new System.Drawing.Size(76, 17);
            this.lblStockAdjType.TabIndex = 46;
            this.lblStockAdjType.Text = "供应商：";
            // 
            // cmbVendor
            // 
            this.cmbVendor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVendor.Font = new System.Drawing.Font("宋体", 11.5F);
            this.cmbVendor.FormattingEnabled = true;
            this.cmbVendor.Location = new System.Drawing.Point(624, 9);
            this.cmbVendor.Name = "cmbVendor";
            this.cmbVendor.Size = new System.Drawing.Size(189, 23);
            this.cmbVendor.TabIndex = 47;
            this.cmbVendor.TextUpdate += new System.EventHandler(this.cmbVendor_TextUpdate);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtRemark.Location = new System.Drawing.Point(115, 42);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(747, 39);
            this.txtRemark.TabIndex = 49;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblRemark.Location = new System.Drawing.Point(53, 42);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(56, 16);
            this.lblRemark.TabIndex = 48;
            this.lblRemark.Text = "备注：";
            // 
            // txtcode
            // 
            this.txtcode.EmptyTextTip = null;
            this.txtcode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtcode.Location = new System.Drawing.Point(6, 89);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(189, 25);
            this.txtcode.TabIndex = 0;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            this.txtcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcode_KeyPress);
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(199, 89);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 24);
            this.btnOption.TabIndex = 58;
            this.btnOption.Text = "选择商品";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvItemS
            // 
            this.dgvItemS.AllowUserToAddRows = false;
            this.dgvItemS.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItemS.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemS.AutoGenerateColumns = false;
            this.dgvItemS.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItemS.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItemS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItemS.ColumnHeadersHeight = 40;
            this.dgvItemS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItemS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operation2,
            this.SortNo,
            this.itemCodeDataGridViewTextBoxColumn,
            this.ItemName,
            this.SelfNum,
            this.UnitName,
            this.PurchasePrice,
            this.RetailPrice,
            this.Qty,
            this.FreeQty,
            this.Price,
            this.TTLAmt,
            this.Remark});
            this.dgvItemS.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItemS.CustomGridColumns = null;
            this.dgvItemS.DataSource = this.purchaseDetailMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemS.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItemS.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItemS.EnableHeadersVisualStyles = false;
            this.dgvItemS.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItemS.Location = new System.Drawing.Point(6, 117);
            this.dgvItemS.Name = "dgvItemS";
            this.dgvItemS.RowHeadersVisible = false;
            this.dgvItemS.RowTemplate.Height = 30;
            this.dgvItemS.Size = new System.Drawing.Size(862, 366);
            this.dgvItemS.TabIndex = 60;
            this.dgvItemS.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemS_CellClick);
            this.dgvItemS.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItemS_CellValidating);
            this.dgvItemS.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItemS_DataError);
            this.dgvItemS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItemS_KeyPress);
            // 
            // operation2
            // 
            this.operation2.ActiveLinkColor = System.Drawing.Color.Empty;
            this.operation2.DataPropertyName = "operation";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.operation2.DefaultCellStyle = dataGridViewCellStyle4;
            this.operation2.HeaderText = "操作";
            this.operation2.LinkColor = System.Drawing.Color.Empty;
            this.operation2.Name = "operation2";
            this.operation2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.operation2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.operation2.Text = "删除";
            this.operation2.UseColumnTextForLinkValue = true;
            this.operation2.VisitedLinkColor = System.Drawing.Color.Empty;
            this.operation2.Width = 45;
            // 
            // SortNo
            // 
            this.SortNo.DataPropertyName = "SortNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SortNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.SortNo.HeaderText = "序号";
            this.SortNo.Name = "SortNo";
            this.SortNo.ReadOnly = true;
            this.SortNo.Width = 40;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 140;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 80;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UnitName.DefaultCellStyle = dataGridViewCellStyle6;
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 40;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N3";
            dataGridViewCellStyle7.NullValue = null;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.PurchasePrice.HeaderText = "参考价";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            this.PurchasePrice.Width = 60;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N3";
            dataGridViewCellStyle8.NullValue = null;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.RetailPrice.HeaderText = "零售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 60;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle9.Format = "N3";
            dataGridViewCellStyle9.NullValue = null;
            this.Qty.DefaultCellStyle = dataGridViewCellStyle9;
            this.Qty.HeaderText = "采购数量";
            this.Qty.MaxInputLength = 8;
            this.Qty.Name = "Qty";
            this.Qty.Width = 75;
            // 
            // FreeQty
            // 
            this.FreeQty.DataPropertyName = "FreeQty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle10.Format = "N3";
            dataGridViewCellStyle10.NullValue = null;
            this.FreeQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.FreeQty.HeaderText = "赠送数量";
            this.FreeQty.MaxInputLength = 8;
            this.FreeQty.Name = "FreeQty";
            this.FreeQty.Width = 80;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle11.Format = "N3";
            dataGridViewCellStyle11.NullValue = null;
            this.Price.DefaultCellStyle = dataGridViewCellStyle11;
            this.Price.HeaderText = "采购价";
            this.Price.MaxInputLength = 8;
            this.Price.Name = "Price";
            this.Price.Width = 60;
            // 
            // TTLAmt
            // 
            this.TTLAmt.DataPropertyName = "TTLAmt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle12.Format = "N4";
            dataGridViewCellStyle12.NullValue = null;
            this.TTLAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.TTLAmt.HeaderText = "总金额";
            this.TTLAmt.Name = "TTLAmt";
            this.TTLAmt.ReadOnly = true;
            this.TTLAmt.Width = 60;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.MinimumWidth = 60;
            this.Remark.Name = "Remark";
            // 
            // purchaseDetailMasterBindingSource
            // 
            this.purchaseDetailMasterBindingSource.DataSource = typeof(DrasaRia.StockManage.Entity.PurchaseDetailMaster);
            // 
            // txtAprrovedBy
            // 
            this.txtAprrovedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedBy.Location = new System.Drawing.Point(103, 547);
            this.txtAprrovedBy.Name = "txtAprrovedBy";
            this.txtAprrovedBy.ReadOnly = true;
            this.txtAprrovedBy.Size = new System.Drawing.Size(124, 25);
            this.txtAprrovedBy.TabIndex = 69;
            // 
            // lblAprrovedBy
            // 
            this.lblAprrovedBy.AutoSize = true;
            this.lblAprrovedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblAprrovedBy.Location = new System.Drawing.Point(25, 550);
            this.lblAprrovedBy.Name = "lblAprrovedBy";
            this.lblAprrovedBy.Size = new System.Drawing.Size(72, 16);
            this.lblAprrovedBy.TabIndex = 68;
            this.lblAprrovedBy.Text = "审核人：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedBy.Location = new System.Drawing.Point(103, 513);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.ReadOnly = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(124, 25);
            this.txtCreatedBy.TabIndex = 65;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblCreatedBy.Location = new System.Drawing.Point(25, 516);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(72, 16);
            this.lblCreatedBy.TabIndex = 64;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtAprrovedTime
            // 
            this.txtAprrovedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedTime.Location = new System.Drawing.Point(668, 547);
            this.txtAprrovedTime.Name = "txtAprrovedTime";
            this.txtAprrovedTime.ReadOnly = true;
            this.txtAprrovedTime.Size = new System.Drawing.Size(196, 25);
            this.txtAprrovedTime.TabIndex = 73;
            // 
            // lblAprrovedTime
            // 
            this.lblAprrovedTime.AutoSize = true;
            this.lblAprrovedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblAprrovedTime.Location = new System.Drawing.Point(574, 550);
            this.lblAprrovedTime.Name = "lblAprrovedTime";
            this.lblAprrovedTime.Size = new System.Drawing.Size(88, 16);
            this.lblAprrovedTime.TabIndex = 72;
            this.lblAprrovedTime.Text = "审核日期：";
            // 
            // txtCreatedTime
            // 
            this.txtCreatedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedTime.Location = new System.Drawing.Point(668, 513);
            this.txtCreatedTime.Name = "txtCreatedTime";
            this.txtCreatedTime.ReadOnly = true;
            this.txtCreatedTime.Size = new System.Drawing.Size(196, 25);
            this.txtCreatedTime.TabIndex = 71;
            // 
            // lblCreatedTime
            // 
            this.lblCreatedTime.AutoSize = true;
            this.lblCreatedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblCreatedTime.Location = new System.Drawing.Point(574, 516);
            this.lblCreatedTime.Name = "lblCreatedTime";
            this.lblCreatedTime.Size = new System.Drawing.Size(88, 16);
            this.lblCreatedTime.TabIndex = 70;
            this.lblCreatedTime.Text = "制单日期：";
            // 
            // lblname
            // 
            this.lblname.Location = new System.Drawing.Point(0, 0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(100, 23);
            this.lblname.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btncal);
            this.panel1.Controls.Add(this.btnChick);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 577);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(874, 40);
            this.panel1.TabIndex = 75;
            // 
            // btncal
            // 
            this.btncal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncal.Font = new System.Drawing.Font("宋体", 10F);
            this.btncal.FunctionName = null;
            this.btncal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncal.Location = new System.Drawing.Point(793, 5);
            this.btncal.Name = "btncal";
            this.btncal.Size = new System.Drawing.Size(75, 32);
            this.btncal.TabIndex = 66;
            this.btncal.Text = "取消";
            this.btncal.UseVisualStyleBackColor = false;
            this.btncal.Click += new System.EventHandler(this.btncal_Click);
            // 
            // btnChick
            // 
            this.btnChick.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChick.Font = new System.Drawing.Font("宋体", 10F);
            this.btnChick.FunctionName = null;
            this.btnChick.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnChick.Location = new System.Drawing.Point(718, 5);
            this.btnChick.Name = "btnChick";
            this.btnChick.Size = new System.Drawing.Size(75, 32);
            this.btnChick.TabIndex = 65;
            this.btnChick.Tag = "1";
            this.btnChick.Text = "审核";
            this.btnChick.UseVisualStyleBackColor = false;
            this.btnChick.Click += new System.EventHandler(this.btnChick_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(643, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 64;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // qtyDataGridViewTextBoxColumn
            // 
            this.qtyDataGridViewTextBoxColumn.Name = "qtyDataGridViewTextBoxColumn";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(4, 486);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(77, 12);
            this.lblText.TabIndex = 76;
            this.lblText.Text = "总采购数量：";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblQty.Location = new System.Drawing.Point(77, 486);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(11, 12);
            this.lblQty.TabIndex = 77;
            this.lblQty.Text = "0";
            this.lblQty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFreeQty
            // 
            this.lblFreeQty.AutoSize = true;
            this.lblFreeQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblFreeQty.Location = new System.Drawing.Point(209, 486);
            this.lblFreeQty.Name = "lblFreeQty";
            this.lblFreeQty.Size = new System.Drawing.Size(11, 12);
            this.lblFreeQty.TabIndex = 79;
            this.lblFreeQty.Text = "0";
            this.lblFreeQty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(136, 486);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(77, 12);
            this.lblText2.TabIndex = 78;
            this.lblText2.Text = "总赠送数量：";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPrice.Location = new System.Drawing.Point(358, 486);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(11, 12);
            this.lblPrice.TabIndex = 81;
            this.lblPrice.Text = "0";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Location = new System.Drawing.Point(292, 486);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(65, 12);
            this.lblText3.TabIndex = 80;
            this.lblText3.Text = "总采购价：";
            // 
            // lblTTLAmt
            // 
            this.lblTTLAmt.AutoSize = true;
            this.lblTTLAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTTLAmt.Location = new System.Drawing.Point(497, 486);
            this.lblTTLAmt.Name = "lblTTLAmt";
            this.lblTTLAmt.Size = new System.Drawing.Size(11, 12);
            this.lblTTLAmt.TabIndex = 83;
            this.lblTTLAmt.Text = "0";
            this.lblTTLAmt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblText4
            // 
            this.lblText4.AutoSize = true;
            this.lblText4.Location = new System.Drawing.Point(442, 486);
            this.lblText4.Name = "lblText4";
            this.lblText4.Size = new System.Drawing.Size(53, 12);
            this.lblText4.TabIndex = 82;
            this.lblText4.Text = "总金额：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(816, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 93;
            this.label2.Text = "(必选)";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(285, 89);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(80, 24);
            this.tButton1.TabIndex = 94;
            this.tButton1.Text = "导入商品";
            this.tButton1.UseVisualStyleBackColor = false;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // chb02
            // 
            this.chb02.AutoSize = true;
            this.chb02.Checked = true;
            this.chb02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb02.Font = new System.Drawing.Font("黑体", 10F);
            this.chb02.Location = new System.Drawing.Point(544, 93);
            this.chb02.Name = "chb02";
            this.chb02.Size = new System.Drawing.Size(82, 18);
            this.chb02.TabIndex = 128;
            this.chb02.Text = "连续扫码";
            this.chb02.UseVisualStyleBackColor = true;
            // 
            // chb03
            // 
            this.chb03.AutoSize = true;
            this.chb03.Font = new System.Drawing.Font("黑体", 10F);
            this.chb03.Location = new System.Drawing.Point(632, 93);
            this.chb03.Name = "chb03";
            this.chb03.Size = new System.Drawing.Size(96, 18);
            this.chb03.TabIndex = 131;
            this.chb03.Text = "按款式采购";
            this.chb03.UseVisualStyleBackColor = true;
            this.chb03.Visible = false;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExcel.FunctionName = null;
            this.btnExcel.Location = new System.Drawing.Point(371, 89);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(80, 24);
            this.btnExcel.TabIndex = 134;
            this.btnExcel.Text = "导出Excel";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(457, 89);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.TabIndex = 136;
            this.btnAdd.Text = "新商品添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmPurchaseEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 617);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.chb03);
            this.Controls.Add(this.chb02);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTTLAmt);
            this.Controls.Add(this.lblText4);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblText3);
            this.Controls.Add(this.lblFreeQty);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtAprrovedTime);
            this.Controls.Add(this.lblAprrovedTime);
            this.Controls.Add(this.txtCreatedTime);
            this.Controls.Add(this.lblCreatedTime);
            this.Controls.Add(this.txtAprrovedBy);
            this.Controls.Add(this.lblAprrovedBy);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.dgvItemS);
            this.Controls.Add(this.txtcode);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.cmbVendor);
            this.Controls.Add(this.lblStockAdjType);
            this.Controls.Add(this.txtPurchaseCode);
            this.Controls.Add(this.lblOutInCode);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPurchaseEdit";
            this.Text = "商品采购";
            this.Load += new System.EventHandler(this.FrmPurchaseEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseDetailMasterBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtPurchaseCode;
        private System.Windows.Forms.Label lblOutInCode;
        private System.Windows.Forms.Label lblStockAdjType;
        private System.Windows.Forms.ComboBox cmbVendor;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private DrasaRia.TControl.TButton btnOption;
        private DrasaRia.TControl.TDataGridView dgvItemS;
        private System.Windows.Forms.TextBox txtAprrovedBy;
        private System.Windows.Forms.Label lblAprrovedBy;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.TextBox txtAprrovedTime;
        private System.Windows.Forms.Label lblAprrovedTime;
        private System.Windows.Forms.TextBox txtCreatedTime;
        private System.Windows.Forms.Label lblCreatedTime;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btncal;
        private DrasaRia.TControl.TButton btnChick;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource purchaseDetailMasterBindingSource;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblFreeQty;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label lblTTLAmt;
        private System.Windows.Forms.Label lblText4;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.CheckBox chb02;
        private System.Windows.Forms.CheckBox chb03;
        private DrasaRia.TControl.TButton btnExcel;
        private DrasaRia.TControl.TButton btnAdd;
        private System.Windows.Forms.DataGridViewLinkColumn operation2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn FreeQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
    }
}
