namespace DrasaRia.StockManageUI
{
    partial class FrmSTKOutInHEdit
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
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle operationStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle unitNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle retailPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle qtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ttlAmtStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtOutInCode = new System.Windows.Forms.TextBox();
            this.lblOutInCode = new System.Windows.Forms.Label();
            this.lblStockAdjType = new System.Windows.Forms.Label();
            this.cmbStockAdjTy = new System.Windows.Forms.ComboBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.operation1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTKOutInDetailMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTKOutInDetailMasterBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtOutInCode
            // 
            this.txtOutInCode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtOutInCode.Location = new System.Drawing.Point(115, 9);
            this.txtOutInCode.MaxLength = 50;
            this.txtOutInCode.Name = "txtOutInCode";
            this.txtOutInCode.ReadOnly = true;
            this.txtOutInCode.Size = new System.Drawing.Size(189, 25);
            this.txtOutInCode.TabIndex = 44;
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
            this.lblStockAdjType.Location = new System.Drawing.Point(412, 13);
            this.lblStockAdjType.Name = "lblStockAdjType";
            this.lblStockAdjType.Size = new System.Drawing.Size(93, 17);
            this.lblStockAdjType.TabIndex = 46;
            this.lblStockAdjType.Text = "单据类型：";
            // 
            // cmbStockAdjTy
            // 
            this.cmbStockAdjTy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStockAdjTy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStockAdjTy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.cmbStockAdjTy.FormattingEnabled = true;
            this.cmbStockAdjTy.Location = new System.Drawing.Point(511, 9);
            this.cmbStockAdjTy.Name = "cmbStockAdjTy";
            this.cmbStockAdjTy.Size = new System.Drawing.Size(189, 23);
            this.cmbStockAdjTy.TabIndex = 47;
            this.cmbStockAdjTy.SelectedIndexChanged += new System.EventHandler(this.cmbStockAdjTy_SelectedIndexChanged);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtRemark.Location = new System.Drawing.Point(115, 42);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(585, 49);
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
            this.txtcode.Location = new System.Drawing.Point(6, 98);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(189, 25);
            this.txtcode.TabIndex = 0;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(199, 98);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 26);
            this.btnOption.TabIndex = 58;
            this.btnOption.Text = "选择商品";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            headerStyle.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.Color.Navy;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operation1,
            this.itemCodeDataGridViewTextBoxColumn,
            this.ItemName,
            this.UnitName,
            this.RetailPrice,
            this.Qty,
            this.Price,
            this.TTLAmt,
            this.Remark});
            this.dgvItem.CustomFormats = "NNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.sTKOutInDetailMasterBindingSource;
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = defaultStyle;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(6, 127);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 30;
            this.dgvItem.Size = new System.Drawing.Size(725, 337);
            this.dgvItem.TabIndex = 60;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItem_KeyPress);
            // 
            // operation1
            // 
            this.operation1.ActiveLinkColor = System.Drawing.Color.Empty;
            this.operation1.DataPropertyName = "operation";
            operationStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            operationStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.operation1.DefaultCellStyle = operationStyle;
            this.operation1.HeaderText = "操作";
            this.operation1.LinkColor = System.Drawing.Color.Empty;
            this.operation1.Name = "operation1";
            this.operation1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.operation1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.operation1.Text = "删除";
            this.operation1.UseColumnTextForLinkValue = true;
            this.operation1.VisitedLinkColor = System.Drawing.Color.Empty;
            this.operation1.Width = 45;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 120;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 120;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            unitNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UnitName.DefaultCellStyle = unitNameStyle;
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 45;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "OrgPurchsePrice";
            retailPriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            retailPriceStyle.Format = "N2";
            retailPriceStyle.NullValue = null;
            this.RetailPrice.DefaultCellStyle = retailPriceStyle;
            this.RetailPrice.HeaderText = "原进货价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 80;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            qtyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            qtyStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            qtyStyle.Format = "N2";
            qtyStyle.NullValue = null;
            this.Qty.DefaultCellStyle = qtyStyle;
            this.Qty.HeaderText = "数量";
            this.Qty.MaxInputLength = 8;
            this.Qty.Name = "Qty";
            this.Qty.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            priceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            priceStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            priceStyle.Format = "N2";
            priceStyle.NullValue = null;
            this.Price.DefaultCellStyle = priceStyle;
            this.Price.HeaderText = "进货价";
            this.Price.MaxInputLength = 8;
            this.Price.Name = "Price";
            this.Price.Width = 60;
            // 
            // TTLAmt
            // 
            this.TTLAmt.DataPropertyName = "TTLAmt";
            ttlAmtStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            ttlAmtStyle.Format = "N2";
            ttlAmtStyle.NullValue = null;
            this.TTLAmt.DefaultCellStyle = ttlAmtStyle;
            this.TTLAmt.HeaderText = "金额";
            this.TTLAmt.MaxInputLength = 100000;
            this.TTLAmt.Name = "TTLAmt";
            this.TTLAmt.ReadOnly = true;
            this.TTLAmt.Width = 80;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            // 
            // sTKOutInDetailMasterBindingSource
            // 
            this.sTKOutInDetailMasterBindingSource.DataSource = typeof(DrasaRia.StockManage.Entity.STKOutInDetailMaster);
            // 
            // txtAprrovedBy
            // 
            this.txtAprrovedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedBy.Location = new System.Drawing.Point(103, 504);
            this.txtAprrovedBy.Name = "txtAprrovedBy";
            this.txtAprrovedBy.ReadOnly = true;
            this.txtAprrovedBy.Size = new System.Drawing.Size(124, 25);
            this.txtAprrovedBy.TabIndex = 69;
            // 
            // lblAprrovedBy
            // 
            this.lblAprrovedBy.AutoSize = true;
            this.lblAprrovedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblAprrovedBy.Location = new System.Drawing.Point(25, 507);
            this.lblAprrovedBy.Name = "lblAprrovedBy";
            this.lblAprrovedBy.Size = new System.Drawing.Size(72, 16);
            this.lblAprrovedBy.TabIndex = 68;
            this.lblAprrovedBy.Text = "审核人：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedBy.Location = new System.Drawing.Point(103, 470);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.ReadOnly = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(124, 25);
            this.txtCreatedBy.TabIndex = 65;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblCreatedBy.Location = new System.Drawing.Point(25, 473);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(72, 16);
            this.lblCreatedBy.TabIndex = 64;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtAprrovedTime
            // 
            this.txtAprrovedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedTime.Location = new System.Drawing.Point(535, 504);
            this.txtAprrovedTime.Name = "txtAprrovedTime";
            this.txtAprrovedTime.ReadOnly = true;
            this.txtAprrovedTime.Size = new System.Drawing.Size(196, 25);
            this.txtAprrovedTime.TabIndex = 73;
            // 
            // lblAprrovedTime
            // 
            this.lblAprrovedTime.AutoSize = true;
            this.lblAprrovedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblAprrovedTime.Location = new System.Drawing.Point(441, 507);
            this.lblAprrovedTime.Name = "lblAprrovedTime";
            this.lblAprrovedTime.Size = new System.Drawing.Size(88, 16);
            this.lblAprrovedTime.TabIndex = 72;
            this.lblAprrovedTime.Text = "审核日期：";
            // 
            // txtCreatedTime
            // 
            this.txtCreatedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedTime.Location = new System.Drawing.Point(535, 470);
            this.txtCreatedTime.Name = "txtCreatedTime";
            this.txtCreatedTime.ReadOnly = true;
            this.txtCreatedTime.Size = new System.Drawing.Size(196, 25);
            this.txtCreatedTime.TabIndex = 71;
            // 
            // lblCreatedTime
            // 
            this.lblCreatedTime.AutoSize = true;
            this.lblCreatedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblCreatedTime.Location = new System.Drawing.Point(441, 473);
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
            this.panel1.Location = new System.Drawing.Point(0, 536);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 40);
            this.panel1.TabIndex = 75;
            // 
            // btncal
            // 
            this.btncal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncal.Font = new System.Drawing.Font("宋体", 10F);
            this.btncal.FunctionName = null;
            this.btncal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncal.Location = new System.Drawing.Point(656, 5);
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
            this.btnChick.Location = new System.Drawing.Point(581, 5);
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
            this.btnSave.Location = new System.Drawing.Point(506, 5);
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
            // FrmSTKOutInHEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 576);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtAprrovedTime);
            this.Controls.Add(this.lblAprrovedTime);
            this.Controls.Add(this.txtCreatedTime);
            this.Controls.Add(this.lblCreatedTime);
            this.Controls.Add(this.txtAprrovedBy);
            this.Controls.Add(this.lblAprrovedBy);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.txtcode);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.cmbStockAdjTy);
            this.Controls.Add(this.lblStockAdjType);
            this.Controls.Add(this.txtOutInCode);
            this.Controls.Add(this.lblOutInCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmSTKOutInHEdit";
            this.Text = "商品出入库";
            this.Load += new System.EventHandler(this.FrmSTKOutInHEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTKOutInDetailMasterBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtOutInCode;
        private System.Windows.Forms.Label lblOutInCode;
        private System.Windows.Forms.Label lblStockAdjType;
        private System.Windows.Forms.ComboBox cmbStockAdjTy;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private DrasaRia.TControl.TButton btnOption;
        private DrasaRia.TControl.TDataGridView dgvItem;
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
        private System.Windows.Forms.BindingSource sTKOutInDetailMasterBindingSource;
        private System.Windows.Forms.DataGridViewLinkColumn operation1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
    }
}
