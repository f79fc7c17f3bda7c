namespace DrasaRia.ItemManageUI
{
    partial class FrmAdjustEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdjustEdit));
            this.lblAdjPType = new System.Windows.Forms.Label();
            this.lblAdjPNo = new System.Windows.Forms.Label();
            this.txtAdjPNo = new System.Windows.Forms.TextBox();
            this.lblAdjPDate = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.fulldgv = new System.Windows.Forms.Panel();
            this.btnExCel = new DrasaRia.TControl.TButton();
            this.ckbcontinue = new System.Windows.Forms.CheckBox();
            this.btnPorted = new DrasaRia.TControl.TButton();
            this.lblText = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lbldiscount = new System.Windows.Forms.Label();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.dgvPromItem = new DrasaRia.TControl.TDataGridView();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrgPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adjustPriceDetailMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtAprrovedTime = new System.Windows.Forms.TextBox();
            this.lblAprrovedTime = new System.Windows.Forms.Label();
            this.txtAprrovedBy = new System.Windows.Forms.TextBox();
            this.lblAprrovedBy = new System.Windows.Forms.Label();
            this.txtCreatedTime = new System.Windows.Forms.TextBox();
            this.lblCreatedTime = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncal = new DrasaRia.TControl.TButton();
            this.btnChick = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.cmbAdjPType = new System.Windows.Forms.ComboBox();
            this.dtpAdjPDate = new System.Windows.Forms.DateTimePicker();
            this.fulldgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustPriceDetailMasterBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAdjPType
            // 
            this.lblAdjPType.AutoSize = true;
            this.lblAdjPType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAdjPType.Location = new System.Drawing.Point(0, 15);
            this.lblAdjPType.Name = "lblAdjPType";
            this.lblAdjPType.Size = new System.Drawing.Size(77, 14);
            this.lblAdjPType.TabIndex = 15;
            this.lblAdjPType.Text = "调价类型：";
            // 
            // lblAdjPNo
            // 
            this.lblAdjPNo.AutoSize = true;
            this.lblAdjPNo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAdjPNo.Location = new System.Drawing.Point(279, 16);
            this.lblAdjPNo.Name = "lblAdjPNo";
            this.lblAdjPNo.Size = new System.Drawing.Size(77, 14);
            this.lblAdjPNo.TabIndex = 4;
            this.lblAdjPNo.Text = "调价单号：";
            // 
            // txtAdjPNo
            // 
            this.txtAdjPNo.Enabled = false;
            this.txtAdjPNo.Font = new System.Drawing.Font("宋体", 12F);
            this.txtAdjPNo.Location = new System.Drawing.Point(361, 10);
            this.txtAdjPNo.MaxLength = 30;
            this.txtAdjPNo.Name = "txtAdjPNo";
            this.txtAdjPNo.Size = new System.Drawing.Size(171, 26);
            this.txtAdjPNo.TabIndex = 5;
            // 
            // lblAdjPDate
            // 
            this.lblAdjPDate.AutoSize = true;
            this.lblAdjPDate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAdjPDate.Location = new System.Drawing.Point(643, 18);
            this.lblAdjPDate.Name = "lblAdjPDate";
            this.lblAdjPDate.Size = new System.Drawing.Size(49, 14);
            this.lblAdjPDate.TabIndex = 46;
            this.lblAdjPDate.Text = "日期：";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRemark.Location = new System.Drawing.Point(28, 67);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(49, 14);
            this.lblRemark.TabIndex = 49;
            this.lblRemark.Text = "备注：";
            // 
            // fulldgv
            // 
            this.fulldgv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fulldgv.Controls.Add(this.btnExCel);
            this.fulldgv.Controls.Add(this.ckbcontinue);
            this.fulldgv.Controls.Add(this.btnPorted);
            this.fulldgv.Controls.Add(this.lblText);
            this.fulldgv.Controls.Add(this.txtDiscount);
            this.fulldgv.Controls.Add(this.lbldiscount);
            this.fulldgv.Controls.Add(this.txtcode);
            this.fulldgv.Controls.Add(this.btnOption);
            this.fulldgv.Controls.Add(this.dgvPromItem);
            this.fulldgv.Location = new System.Drawing.Point(3, 111);
            this.fulldgv.Name = "fulldgv";
            this.fulldgv.Size = new System.Drawing.Size(870, 426);
            this.fulldgv.TabIndex = 68;
            // 
            // btnExCel
            // 
            this.btnExCel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnExCel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExCel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExCel.FunctionName = null;
            this.btnExCel.Location = new System.Drawing.Point(307, 4);
            this.btnExCel.Name = "btnExCel";
            this.btnExCel.Size = new System.Drawing.Size(72, 26);
            this.btnExCel.TabIndex = 108;
            this.btnExCel.Text = "导出Excel";
            this.btnExCel.UseVisualStyleBackColor = false;
            this.btnExCel.Click += new System.EventHandler(this.btnExCel_Click);
            // 
            // ckbcontinue
            // 
            this.ckbcontinue.AutoSize = true;
            this.ckbcontinue.Checked = true;
            this.ckbcontinue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbcontinue.Font = new System.Drawing.Font("宋体", 10F);
            this.ckbcontinue.Location = new System.Drawing.Point(386, 10);
            this.ckbcontinue.Name = "ckbcontinue";
            this.ckbcontinue.Size = new System.Drawing.Size(82, 18);
            this.ckbcontinue.TabIndex = 81;
            this.ckbcontinue.Text = "连续扫码";
            this.ckbcontinue.UseVisualStyleBackColor = true;
            // 
            // btnPorted
            // 
            this.btnPorted.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPorted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPorted.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPorted.FunctionName = null;
            this.btnPorted.Location = new System.Drawing.Point(235, 4);
            this.btnPorted.Name = "btnPorted";
            this.btnPorted.Size = new System.Drawing.Size(68, 26);
            this.btnPorted.TabIndex = 107;
            this.btnPorted.Text = "导入商品";
            this.btnPorted.UseVisualStyleBackColor = false;
            this.btnPorted.Click += new System.EventHandler(this.btnPorted_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 13F);
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText.Location = new System.Drawing.Point(641, 10);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(17, 18);
            this.lblText.TabIndex = 106;
            this.lblText.Text = "%";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtDiscount.Location = new System.Drawing.Point(601, 6);
            this.txtDiscount.MaxLength = 30;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(40, 25);
            this.txtDiscount.TabIndex = 103;
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            // 
            // lbldiscount
            // 
            this.lbldiscount.AutoSize = true;
            this.lbldiscount.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbldiscount.Location = new System.Drawing.Point(474, 11);
            this.lbldiscount.Name = "lbldiscount";
            this.lbldiscount.Size = new System.Drawing.Size(133, 14);
            this.lbldiscount.TabIndex = 104;
            this.lbldiscount.Text = "批量设置调价折扣：";
            // 
            // txtcode
            // 
            this.txtcode.EmptyTextTip = null;
            this.txtcode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtcode.Location = new System.Drawing.Point(3, 4);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(155, 25);
            this.txtcode.TabIndex = 1;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(163, 4);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(68, 26);
            this.btnOption.TabIndex = 60;
            this.btnOption.Text = "选择商品";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvPromItem
            // 
            this.dgvPromItem.AllowUserToAddRows = false;
            this.dgvPromItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvPromItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPromItem.AutoGenerateColumns = false;
            this.dgvPromItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvPromItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPromItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPromItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPromItem.ColumnHeadersHeight = 40;
            this.dgvPromItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPromItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operation,
            this.LineNo,
            this.itemIdDataGridViewTextBoxColumn,
            this.ItemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.SelfNum,
            this.CateName,
            this.unitNameDataGridViewTextBoxColumn,
            this.PurchasePrice,
            this.OrgPrice1,
            this.NewPrice1,
            this.remarkDataGridViewTextBoxColumn});
            this.dgvPromItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvPromItem.CustomGridColumns = null;
            this.dgvPromItem.DataSource = this.adjustPriceDetailMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPromItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPromItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPromItem.EnableHeadersVisualStyles = false;
            this.dgvPromItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvPromItem.Location = new System.Drawing.Point(3, 33);
            this.dgvPromItem.Name = "dgvPromItem";
            this.dgvPromItem.RowHeadersVisible = false;
            this.dgvPromItem.RowTemplate.Height = 30;
            this.dgvPromItem.Size = new System.Drawing.Size(864, 390);
            this.dgvPromItem.TabIndex = 18;
            this.dgvPromItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPromItem_CellClick);
            this.dgvPromItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPromItem_CellValidating);
            this.dgvPromItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPromItem_DataError);
            this.dgvPromItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPromItem_KeyPress);
            // 
            // operation
            // 
            this.operation.ActiveLinkColor = System.Drawing.Color.Empty;
            this.operation.DataPropertyName = "operation";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.operation.DefaultCellStyle = dataGridViewCellStyle4;
            this.operation.HeaderText = "删除";
            this.operation.LinkColor = System.Drawing.Color.Empty;
            this.operation.Name = "operation";
            this.operation.ReadOnly = true;
            this.operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.operation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.operation.Text = "删除";
            this.operation.UseColumnTextForLinkValue = true;
            this.operation.VisitedLinkColor = System.Drawing.Color.Empty;
            this.operation.Width = 55;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 45;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 120;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 120;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            this.CateName.HeaderText = "类别";
            this.CateName.MinimumWidth = 70;
            this.CateName.Name = "CateName";
            this.CateName.Width = 70;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 50;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            this.PurchasePrice.Width = 70;
            // 
            // OrgPrice1
            // 
            this.OrgPrice1.DataPropertyName = "OrgPrice1";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.OrgPrice1.DefaultCellStyle = dataGridViewCellStyle8;
            this.OrgPrice1.HeaderText = "旧价";
            this.OrgPrice1.MinimumWidth = 80;
            this.OrgPrice1.Name = "OrgPrice1";
            this.OrgPrice1.ReadOnly = true;
            this.OrgPrice1.Width = 80;
            // 
            // NewPrice1
            // 
            this.NewPrice1.DataPropertyName = "NewPrice1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.NewPrice1.DefaultCellStyle = dataGridViewCellStyle9;
            this.NewPrice1.HeaderText = "新价";
            this.NewPrice1.MinimumWidth = 80;
            this.NewPrice1.Name = "NewPrice1";
            this.NewPrice1.Width = 80;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "Remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "备注";
            this.remarkDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            // 
            // adjustPriceDetailMasterBindingSource
            // 
            this.adjustPriceDetailMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.AdjustPriceDetailMaster);
            // 
            // txtAprrovedTime
            // 
            this.txtAprrovedTime.Enabled = false;
            this.txtAprrovedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedTime.Location = new System.Drawing.Point(714, 543);
            this.txtAprrovedTime.Name = "txtAprrovedTime";
            this.txtAprrovedTime.Size = new System.Drawing.Size(155, 25);
            this.txtAprrovedTime.TabIndex = 76;
            // 
            // lblAprrovedTime
            // 
            this.lblAprrovedTime.AutoSize = true;
            this.lblAprrovedTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAprrovedTime.Location = new System.Drawing.Point(632, 548);
            this.lblAprrovedTime.Name = "lblAprrovedTime";
            this.lblAprrovedTime.Size = new System.Drawing.Size(77, 14);
            this.lblAprrovedTime.TabIndex = 75;
            this.lblAprrovedTime.Text = "审核日期：";
            // 
            // txtAprrovedBy
            // 
            this.txtAprrovedBy.Enabled = false;
            this.txtAprrovedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedBy.Location = new System.Drawing.Point(517, 543);
            this.txtAprrovedBy.Name = "txtAprrovedBy";
            this.txtAprrovedBy.Size = new System.Drawing.Size(89, 25);
            this.txtAprrovedBy.TabIndex = 74;
            // 
            // lblAprrovedBy
            // 
            this.lblAprrovedBy.AutoSize = true;
            this.lblAprrovedBy.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAprrovedBy.Location = new System.Drawing.Point(446, 548);
            this.lblAprrovedBy.Name = "lblAprrovedBy";
            this.lblAprrovedBy.Size = new System.Drawing.Size(63, 14);
            this.lblAprrovedBy.TabIndex = 73;
            this.lblAprrovedBy.Text = "审核人：";
            // 
            // txtCreatedTime
            // 
            this.txtCreatedTime.Enabled = false;
            this.txtCreatedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedTime.Location = new System.Drawing.Point(261, 543);
            this.txtCreatedTime.Name = "txtCreatedTime";
            this.txtCreatedTime.Size = new System.Drawing.Size(155, 25);
            this.txtCreatedTime.TabIndex = 72;
            // 
            // lblCreatedTime
            // 
            this.lblCreatedTime.AutoSize = true;
            this.lblCreatedTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblCreatedTime.Location = new System.Drawing.Point(182, 548);
            this.lblCreatedTime.Name = "lblCreatedTime";
            this.lblCreatedTime.Size = new System.Drawing.Size(77, 14);
            this.lblCreatedTime.TabIndex = 71;
            this.lblCreatedTime.Text = "制单日期：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Enabled = false;
            this.txtCreatedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedBy.Location = new System.Drawing.Point(72, 543);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(89, 25);
            this.txtCreatedBy.TabIndex = 70;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Font = new System.Drawing.Font("宋体", 10F);
            this.lblCreatedBy.Location = new System.Drawing.Point(1, 548);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(63, 14);
            this.lblCreatedBy.TabIndex = 69;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btncal);
            this.panel1.Controls.Add(this.btnChick);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 573);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 38);
            this.panel1.TabIndex = 77;
            // 
            // btncal
            // 
            this.btncal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncal.Font = new System.Drawing.Font("宋体", 10F);
            this.btncal.FunctionName = null;
            this.btncal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncal.Location = new System.Drawing.Point(795, 3);
            this.btncal.Name = "btncal";
            this.btncal.Size = new System.Drawing.Size(75, 32);
            this.btncal.TabIndex = 61;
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
            this.btnChick.Location = new System.Drawing.Point(719, 3);
            this.btnChick.Name = "btnChick";
            this.btnChick.Size = new System.Drawing.Size(75, 32);
            this.btnChick.TabIndex = 60;
            this.btnChick.Tag = "1";
            this.btnChick.Text = "生效";
            this.btnChick.UseVisualStyleBackColor = false;
            this.btnChick.Click += new System.EventHandler(this.btnChick_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(643, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 59;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(82, 54);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(746, 42);
            this.txtRemark.TabIndex = 78;
            // 
            // cmbAdjPType
            // 
            this.cmbAdjPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdjPType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbAdjPType.Font = new System.Drawing.Font("宋体", 11.5F);
            this.cmbAdjPType.FormattingEnabled = true;
            this.cmbAdjPType.Location = new System.Drawing.Point(82, 10);
            this.cmbAdjPType.Name = "cmbAdjPType";
            this.cmbAdjPType.Size = new System.Drawing.Size(124, 23);
            this.cmbAdjPType.TabIndex = 79;
            this.cmbAdjPType.SelectedIndexChanged += new System.EventHandler(this.cmbAdjPType_SelectedIndexChanged);
            // 
            // dtpAdjPDate
            // 
            this.dtpAdjPDate.CalendarFont = new System.Drawing.Font("宋体", 11.5F);
            this.dtpAdjPDate.CustomFormat = "yyyy-MM-dd";
            this.dtpAdjPDate.Font = new System.Drawing.Font("宋体", 11.5F);
            this.dtpAdjPDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdjPDate.Location = new System.Drawing.Point(696, 12);
            this.dtpAdjPDate.Name = "dtpAdjPDate";
            this.dtpAdjPDate.Size = new System.Drawing.Size(132, 25);
            this.dtpAdjPDate.TabIndex = 80;
            this.dtpAdjPDate.ValueChanged += new System.EventHandler(this.dtpAdjPDate_ValueChanged);
            // 
            // FrmAdjustEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 611);
            this.Controls.Add(this.dtpAdjPDate);
            this.Controls.Add(this.cmbAdjPType);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtAprrovedTime);
            this.Controls.Add(this.lblAprrovedTime);
            this.Controls.Add(this.txtAprrovedBy);
            this.Controls.Add(this.lblAprrovedBy);
            this.Controls.Add(this.txtCreatedTime);
            this.Controls.Add(this.lblCreatedTime);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.fulldgv);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblAdjPDate);
            this.Controls.Add(this.txtAdjPNo);
            this.Controls.Add(this.lblAdjPNo);
            this.Controls.Add(this.lblAdjPType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAdjustEdit";
            this.Text = "调价单信息";
            this.Load += new System.EventHandler(this.FrmAdjustEdit_Load);
            this.fulldgv.ResumeLayout(false);
            this.fulldgv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustPriceDetailMasterBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAdjPType;
        private System.Windows.Forms.Label lblAdjPNo;
        private System.Windows.Forms.TextBox txtAdjPNo;
        private System.Windows.Forms.Label lblAdjPDate;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Panel fulldgv;
        private DrasaRia.TControl.TDataGridView dgvPromItem;
        private System.Windows.Forms.TextBox txtAprrovedTime;
        private System.Windows.Forms.Label lblAprrovedTime;
        private System.Windows.Forms.TextBox txtAprrovedBy;
        private System.Windows.Forms.Label lblAprrovedBy;
        private System.Windows.Forms.TextBox txtCreatedTime;
        private System.Windows.Forms.Label lblCreatedTime;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btncal;
        private DrasaRia.TControl.TButton btnChick;
        private DrasaRia.TControl.TButton btnSave;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private DrasaRia.TControl.TButton btnOption;
        private System.Windows.Forms.BindingSource adjustPriceDetailMasterBindingSource;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.ComboBox cmbAdjPType;
        private System.Windows.Forms.DateTimePicker dtpAdjPDate;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label lbldiscount;
        private System.Windows.Forms.Label lblText;
        private DrasaRia.TControl.TButton btnPorted;
        private System.Windows.Forms.CheckBox ckbcontinue;
        private DrasaRia.TControl.TButton btnExCel;
        private System.Windows.Forms.DataGridViewLinkColumn operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrgPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
    }
}
