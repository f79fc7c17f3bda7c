namespace DrasaRia.ItemManageUI
{
    partial class FrmChooseItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChooseItem));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvwoption = new System.Windows.Forms.TreeView();
            this.cmbOption = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.btnaffirm = new DrasaRia.TControl.TButton();
            this.txtSeach = new TextBoxWatermark.WatermarkTextBox();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chbChoose = new System.Windows.Forms.CheckBox();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chb = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.tvwoption);
            this.panel1.Controls.Add(this.cmbOption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(153, 548);
            this.panel1.TabIndex = 3;
            // 
            // tvwoption
            // 
            this.tvwoption.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwoption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvwoption.Location = new System.Drawing.Point(0, 23);
            this.tvwoption.Name = "tvwoption";
            this.tvwoption.Size = new System.Drawing.Size(150, 525);
            this.tvwoption.TabIndex = 28;
            this.tvwoption.TabStop = false;
            this.tvwoption.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwoption_AfterSelect);
            // 
            // cmbOption
            // 
            this.cmbOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOption.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOption.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOption.FormattingEnabled = true;
            this.cmbOption.Location = new System.Drawing.Point(0, 0);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Size = new System.Drawing.Size(153, 23);
            this.cmbOption.TabIndex = 20;
            this.cmbOption.TabStop = false;
            this.cmbOption.SelectedIndexChanged += new System.EventHandler(this.cmbOption_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(153, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(859, 548);
            this.panel2.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pagerControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 508);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(859, 40);
            this.panel5.TabIndex = 27;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(859, 40);
            this.pagerControl1.TabIndex = 19;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chb);
            this.panel3.Controls.Add(this.lblText);
            this.panel3.Controls.Add(this.btnaffirm);
            this.panel3.Controls.Add(this.txtSeach);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(859, 41);
            this.panel3.TabIndex = 25;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText.Location = new System.Drawing.Point(229, 14);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(70, 14);
            this.lblText.TabIndex = 272;
            this.lblText.Text = "已选中0条";
            // 
            // btnaffirm
            // 
            this.btnaffirm.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnaffirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnaffirm.FunctionName = null;
            this.btnaffirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnaffirm.Location = new System.Drawing.Point(379, 7);
            this.btnaffirm.Name = "btnaffirm";
            this.btnaffirm.Size = new System.Drawing.Size(60, 26);
            this.btnaffirm.TabIndex = 22;
            this.btnaffirm.Text = "确定";
            this.btnaffirm.UseVisualStyleBackColor = false;
            this.btnaffirm.Click += new System.EventHandler(this.btnaffirm_Click);
            // 
            // txtSeach
            // 
            this.txtSeach.EmptyTextTip = null;
            this.txtSeach.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSeach.Location = new System.Drawing.Point(6, 8);
            this.txtSeach.MaxLength = 50;
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.Size = new System.Drawing.Size(221, 25);
            this.txtSeach.TabIndex = 1;
            this.txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FunctionName = null;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(443, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 26);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.FunctionName = null;
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(315, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 26);
            this.btnSearch.TabIndex = 21;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chbChoose);
            this.panel4.Controls.Add(this.dgvItem);
            this.panel4.Location = new System.Drawing.Point(3, 39);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(853, 468);
            this.panel4.TabIndex = 26;
            // 
            // chbChoose
            // 
            this.chbChoose.AutoSize = true;
            this.chbChoose.Location = new System.Drawing.Point(19, 13);
            this.chbChoose.Name = "chbChoose";
            this.chbChoose.Size = new System.Drawing.Size(15, 14);
            this.chbChoose.TabIndex = 24;
            this.chbChoose.UseVisualStyleBackColor = true;
            this.chbChoose.CheckedChanged += new System.EventHandler(this.chbChoose_CheckedChanged);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.ItemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.SelfNum,
            this.Type,
            this.specificationDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.purchasePriceDataGridViewTextBoxColumn,
            this.WholePrice1});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.itemMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.dgvItem.RowHeadersWidth = 40;
            this.dgvItem.RowTemplate.Height = 23;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(853, 468);
            this.dgvItem.TabIndex = 1;
            this.dgvItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentClick);
            this.dgvItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellDoubleClick);
            this.dgvItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvItem_KeyDown);
            this.dgvItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItem_KeyPress);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckBox.Width = 50;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 145;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 150;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemNameColorSize";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.MinimumWidth = 150;
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 150;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "商品类型";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 80;
            // 
            // specificationDataGridViewTextBoxColumn
            // 
            this.specificationDataGridViewTextBoxColumn.DataPropertyName = "Specification";
            this.specificationDataGridViewTextBoxColumn.HeaderText = "规格";
            this.specificationDataGridViewTextBoxColumn.Name = "specificationDataGridViewTextBoxColumn";
            this.specificationDataGridViewTextBoxColumn.ReadOnly = true;
            this.specificationDataGridViewTextBoxColumn.Width = 120;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 60;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            dataGridViewCellStyle5.NullValue = null;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn.Width = 75;
            // 
            // purchasePriceDataGridViewTextBoxColumn
            // 
            this.purchasePriceDataGridViewTextBoxColumn.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            dataGridViewCellStyle6.NullValue = null;
            this.purchasePriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.purchasePriceDataGridViewTextBoxColumn.HeaderText = "进货价";
            this.purchasePriceDataGridViewTextBoxColumn.Name = "purchasePriceDataGridViewTextBoxColumn";
            this.purchasePriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.purchasePriceDataGridViewTextBoxColumn.Width = 75;
            // 
            // WholePrice1
            // 
            this.WholePrice1.DataPropertyName = "WholePrice1";
            this.WholePrice1.HeaderText = "WholePrice1";
            this.WholePrice1.Name = "WholePrice1";
            this.WholePrice1.Visible = false;
            // 
            // itemMasterBindingSource
            // 
            this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // chb
            // 
            this.chb.AutoSize = true;
            this.chb.Location = new System.Drawing.Point(509, 12);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(108, 16);
            this.chb.TabIndex = 273;
            this.chb.Text = "按条码精确查询";
            this.chb.UseVisualStyleBackColor = true;
            this.chb.Visible = false;
            this.chb.Click += new System.EventHandler(this.chb_Click);
            // 
            // FrmChooseItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 548);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChooseItem";
            this.Text = "商品列表";
            this.Load += new System.EventHandler(this.FrmChooseItem_Load);
            this.Shown += new System.EventHandler(this.FrmChooseItem_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmChooseItem_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tvwoption;
        private System.Windows.Forms.ComboBox cmbOption;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnSearch;
        private TextBoxWatermark.WatermarkTextBox txtSeach;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        private DrasaRia.TControl.TButton btnaffirm;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.CheckBox chbChoose;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice1;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.CheckBox chb;
    }
}
