namespace DrasaRia.ItemManageUI
{
    partial class FrmImportItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportItem));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblText3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbUnitId = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.rbtType1 = new System.Windows.Forms.RadioButton();
            this.rbtType = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnaffirm = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chbChoose = new System.Windows.Forms.CheckBox();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pYCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemDBMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDBMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(655, 559);
            this.panel2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.lblText3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblText2);
            this.panel1.Controls.Add(this.lblText1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 78);
            this.panel1.TabIndex = 27;
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Font = new System.Drawing.Font("宋体", 9.75F);
            this.lblText3.Location = new System.Drawing.Point(47, 50);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(49, 13);
            this.lblText3.TabIndex = 3;
            this.lblText3.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label2.Location = new System.Drawing.Point(11, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "提示:";
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("宋体", 9.75F);
            this.lblText2.Location = new System.Drawing.Point(47, 28);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(49, 13);
            this.lblText2.TabIndex = 1;
            this.lblText2.Text = "label1";
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText1.Location = new System.Drawing.Point(46, 6);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(49, 13);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = "label1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbType);
            this.panel3.Controls.Add(this.lblType);
            this.panel3.Controls.Add(this.cmbUnitId);
            this.panel3.Controls.Add(this.lblUnit);
            this.panel3.Controls.Add(this.txtRetailPrice);
            this.panel3.Controls.Add(this.lblRetailPrice);
            this.panel3.Controls.Add(this.txtPurchasePrice);
            this.panel3.Controls.Add(this.lblPurchasePrice);
            this.panel3.Controls.Add(this.rbtType1);
            this.panel3.Controls.Add(this.rbtType);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.btnaffirm);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Location = new System.Drawing.Point(0, 78);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(655, 70);
            this.panel3.TabIndex = 25;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbType.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(519, 4);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(122, 23);
            this.cmbType.TabIndex = 37;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.Location = new System.Drawing.Point(463, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(52, 15);
            this.lblType.TabIndex = 36;
            this.lblType.Text = "类别：";
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitId.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbUnitId.FormattingEnabled = true;
            this.cmbUnitId.Location = new System.Drawing.Point(318, 3);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(110, 23);
            this.cmbUnitId.TabIndex = 35;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit.Location = new System.Drawing.Point(262, 8);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(52, 15);
            this.lblUnit.TabIndex = 34;
            this.lblUnit.Text = "单位：";
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRetailPrice.Location = new System.Drawing.Point(318, 37);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(122, 25);
            this.txtRetailPrice.TabIndex = 33;
            this.txtRetailPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.AutoSize = true;
            this.lblRetailPrice.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRetailPrice.Location = new System.Drawing.Point(247, 40);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(67, 15);
            this.lblRetailPrice.TabIndex = 32;
            this.lblRetailPrice.Text = "销售价：";
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPurchasePrice.Location = new System.Drawing.Point(87, 37);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(110, 25);
            this.txtPurchasePrice.TabIndex = 31;
            this.txtPurchasePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.AutoSize = true;
            this.lblPurchasePrice.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPurchasePrice.Location = new System.Drawing.Point(16, 40);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(67, 15);
            this.lblPurchasePrice.TabIndex = 30;
            this.lblPurchasePrice.Text = "进货价：";
            // 
            // rbtType1
            // 
            this.rbtType1.AutoSize = true;
            this.rbtType1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtType1.Location = new System.Drawing.Point(142, 7);
            this.rbtType1.Name = "rbtType1";
            this.rbtType1.Size = new System.Drawing.Size(55, 19);
            this.rbtType1.TabIndex = 29;
            this.rbtType1.TabStop = true;
            this.rbtType1.Text = "计重";
            this.rbtType1.UseVisualStyleBackColor = true;
            // 
            // rbtType
            // 
            this.rbtType.AutoSize = true;
            this.rbtType.Checked = true;
            this.rbtType.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtType.Location = new System.Drawing.Point(87, 7);
            this.rbtType.Name = "rbtType";
            this.rbtType.Size = new System.Drawing.Size(55, 19);
            this.rbtType.TabIndex = 28;
            this.rbtType.TabStop = true;
            this.rbtType.Text = "普通";
            this.rbtType.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(1, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 27;
            this.label1.Text = "计价方式：";
            // 
            // btnaffirm
            // 
            this.btnaffirm.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnaffirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnaffirm.FunctionName = null;
            this.btnaffirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnaffirm.Location = new System.Drawing.Point(519, 36);
            this.btnaffirm.Name = "btnaffirm";
            this.btnaffirm.Size = new System.Drawing.Size(60, 26);
            this.btnaffirm.TabIndex = 22;
            this.btnaffirm.Text = "确定";
            this.btnaffirm.UseVisualStyleBackColor = false;
            this.btnaffirm.Click += new System.EventHandler(this.btnaffirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FunctionName = null;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(583, 36);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 26);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chbChoose);
            this.panel4.Controls.Add(this.dgvItem);
            this.panel4.Location = new System.Drawing.Point(0, 146);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(655, 413);
            this.panel4.TabIndex = 26;
            // 
            // chbChoose
            // 
            this.chbChoose.AutoSize = true;
            this.chbChoose.Location = new System.Drawing.Point(18, 11);
            this.chbChoose.Name = "chbChoose";
            this.chbChoose.Size = new System.Drawing.Size(15, 14);
            this.chbChoose.TabIndex = 24;
            this.chbChoose.UseVisualStyleBackColor = true;
            this.chbChoose.Click += new System.EventHandler(this.chbChoose_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 35;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.Column1,
            this.ItemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.pYCodeDataGridViewTextBoxColumn,
            this.PurchasePrice,
            this.RetailPrice});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.itemDBMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 23;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(655, 413);
            this.dgvItem.TabIndex = 18;
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckBox.Width = 50;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 45;
            // 
            // ItemCode
            // 
            this.ItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.Name = "ItemCode";
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 120;
            // 
            // pYCodeDataGridViewTextBoxColumn
            // 
            this.pYCodeDataGridViewTextBoxColumn.DataPropertyName = "PYCode";
            this.pYCodeDataGridViewTextBoxColumn.HeaderText = "拼音码";
            this.pYCodeDataGridViewTextBoxColumn.Name = "pYCodeDataGridViewTextBoxColumn";
            this.pYCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.Name = "PurchasePrice";
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.Name = "RetailPrice";
            // 
            // itemDBMasterBindingSource
            // 
            this.itemDBMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemDBMaster);
            // 
            // FrmImportItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 559);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportItem";
            this.Text = "商品库信息列表";
            this.Shown += new System.EventHandler(this.FrmImportItem_Shown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDBMasterBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private DrasaRia.TControl.TButton btnaffirm;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.CheckBox chbChoose;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.BindingSource itemDBMasterBindingSource;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.Label lblRetailPrice;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.Label lblPurchasePrice;
        private System.Windows.Forms.RadioButton rbtType1;
        private System.Windows.Forms.RadioButton rbtType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbUnitId;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pYCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
    }
}
