namespace DrasaRia.ItemManageUI
{
    partial class FrmPromEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPromEdit));
            this.lblPromNo = new System.Windows.Forms.Label();
            this.txtPromNo = new System.Windows.Forms.TextBox();
            this.txtPromName = new System.Windows.Forms.TextBox();
            this.lblPromName = new System.Windows.Forms.Label();
            this.lblPromType = new System.Windows.Forms.Label();
            this.lblPromEndTime = new System.Windows.Forms.Label();
            this.lblPromStartTime = new System.Windows.Forms.Label();
            this.lblPromStartDate = new System.Windows.Forms.Label();
            this.lblweek = new System.Windows.Forms.Label();
            this.dgvPromItem = new DrasaRia.TControl.TDataGridView();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txtCreatedTime = new System.Windows.Forms.TextBox();
            this.lblCreatedTime = new System.Windows.Forms.Label();
            this.txtAprrovedBy = new System.Windows.Forms.TextBox();
            this.lblAprrovedBy = new System.Windows.Forms.Label();
            this.txtAprrovedTime = new System.Windows.Forms.TextBox();
            this.lblAprrovedTime = new System.Windows.Forms.Label();
            this.chkEFSun = new System.Windows.Forms.CheckBox();
            this.chkEFMon = new System.Windows.Forms.CheckBox();
            this.chkEFWed = new System.Windows.Forms.CheckBox();
            this.chkEFTue = new System.Windows.Forms.CheckBox();
            this.chkEFFri = new System.Windows.Forms.CheckBox();
            this.chkEFThu = new System.Windows.Forms.CheckBox();
            this.chkEFSat = new System.Windows.Forms.CheckBox();
            this.dtpPromStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpPromEndDate = new System.Windows.Forms.DateTimePicker();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.lblname = new System.Windows.Forms.Label();
            this.kbltype = new System.Windows.Forms.Label();
            this.lblstarte = new System.Windows.Forms.Label();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.lblVip = new System.Windows.Forms.Label();
            this.cmbvip = new System.Windows.Forms.ComboBox();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.dtpPromStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpPromEndTime = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncal = new DrasaRia.TControl.TButton();
            this.btnChick = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtReduceAmount = new System.Windows.Forms.TextBox();
            this.lblReduceAmount = new System.Windows.Forms.Label();
            this.rbnItem = new System.Windows.Forms.RadioButton();
            this.rbnBrand = new System.Windows.Forms.RadioButton();
            this.rbnItemType = new System.Windows.Forms.RadioButton();
            this.rbnALL = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.fullPromHeader = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comFullTimes = new System.Windows.Forms.ComboBox();
            this.lblnum = new System.Windows.Forms.Label();
            this.lblScope = new System.Windows.Forms.Label();
            this.fulldgv = new System.Windows.Forms.Panel();
            this.chblocation = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lbldiscount = new System.Windows.Forms.Label();
            this.cmbPromType = new System.Windows.Forms.ComboBox();
            this.lblPromEndDate = new System.Windows.Forms.Label();
            this.btnCopy = new DrasaRia.TControl.TButton();
            this.lbltest = new System.Windows.Forms.Label();
            this.chbPoint = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIsCustLapDisc = new System.Windows.Forms.CheckBox();
            this.cblimitDisSameItem = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.fullPromHeader.SuspendLayout();
            this.fulldgv.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPromNo
            // 
            this.lblPromNo.AutoSize = true;
            this.lblPromNo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPromNo.Location = new System.Drawing.Point(20, 21);
            this.lblPromNo.Name = "lblPromNo";
            this.lblPromNo.Size = new System.Drawing.Size(77, 14);
            this.lblPromNo.TabIndex = 0;
            this.lblPromNo.Text = "促销单号：";
            // 
            // txtPromNo
            // 
            this.txtPromNo.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtPromNo.Location = new System.Drawing.Point(102, 16);
            this.txtPromNo.Name = "txtPromNo";
            this.txtPromNo.ReadOnly = true;
            this.txtPromNo.Size = new System.Drawing.Size(175, 25);
            this.txtPromNo.TabIndex = 99;
            // 
            // txtPromName
            // 
            this.txtPromName.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtPromName.Location = new System.Drawing.Point(384, 16);
            this.txtPromName.MaxLength = 30;
            this.txtPromName.Name = "txtPromName";
            this.txtPromName.Size = new System.Drawing.Size(171, 25);
            this.txtPromName.TabIndex = 1;
            // 
            // lblPromName
            // 
            this.lblPromName.AutoSize = true;
            this.lblPromName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPromName.Location = new System.Drawing.Point(301, 21);
            this.lblPromName.Name = "lblPromName";
            this.lblPromName.Size = new System.Drawing.Size(77, 14);
            this.lblPromName.TabIndex = 2;
            this.lblPromName.Text = "促销名称：";
            // 
            // lblPromType
            // 
            this.lblPromType.AutoSize = true;
            this.lblPromType.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPromType.Location = new System.Drawing.Point(642, 20);
            this.lblPromType.Name = "lblPromType";
            this.lblPromType.Size = new System.Drawing.Size(77, 14);
            this.lblPromType.TabIndex = 6;
            this.lblPromType.Text = "促销模式：";
            // 
            // lblPromEndTime
            // 
            this.lblPromEndTime.AutoSize = true;
            this.lblPromEndTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPromEndTime.Location = new System.Drawing.Point(585, 96);
            this.lblPromEndTime.Name = "lblPromEndTime";
            this.lblPromEndTime.Size = new System.Drawing.Size(21, 14);
            this.lblPromEndTime.TabIndex = 14;
            this.lblPromEndTime.Text = "至";
            // 
            // lblPromStartTime
            // 
            this.lblPromStartTime.AutoSize = true;
            this.lblPromStartTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPromStartTime.Location = new System.Drawing.Point(398, 96);
            this.lblPromStartTime.Name = "lblPromStartTime";
            this.lblPromStartTime.Size = new System.Drawing.Size(105, 14);
            this.lblPromStartTime.TabIndex = 10;
            this.lblPromStartTime.Text = "当天促销时间：";
            // 
            // lblPromStartDate
            // 
            this.lblPromStartDate.AutoSize = true;
            this.lblPromStartDate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPromStartDate.Location = new System.Drawing.Point(48, 96);
            this.lblPromStartDate.Name = "lblPromStartDate";
            this.lblPromStartDate.Size = new System.Drawing.Size(49, 14);
            this.lblPromStartDate.TabIndex = 8;
            this.lblPromStartDate.Text = "日期：";
            // 
            // lblweek
            // 
            this.lblweek.AutoSize = true;
            this.lblweek.Font = new System.Drawing.Font("宋体", 10F);
            this.lblweek.Location = new System.Drawing.Point(301, 57);
            this.lblweek.Name = "lblweek";
            this.lblweek.Size = new System.Drawing.Size(77, 14);
            this.lblweek.TabIndex = 16;
            this.lblweek.Text = "每周生效：";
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
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.RetailPrice,
            this.vipPrice1DataGridViewTextBoxColumn,
            this.ItemValue});
            this.dgvPromItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvPromItem.CustomGridColumns = null;
            this.dgvPromItem.DataSource = this.bs;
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
            this.dgvPromItem.Size = new System.Drawing.Size(827, 275);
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
            this.operation.Width = 60;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.MinimumWidth = 120;
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 140;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 120;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.RetailPrice.HeaderText = "零售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            // 
            // vipPrice1DataGridViewTextBoxColumn
            // 
            this.vipPrice1DataGridViewTextBoxColumn.DataPropertyName = "VipPrice1";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.vipPrice1DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.vipPrice1DataGridViewTextBoxColumn.HeaderText = "会员价";
            this.vipPrice1DataGridViewTextBoxColumn.Name = "vipPrice1DataGridViewTextBoxColumn";
            this.vipPrice1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ItemValue
            // 
            this.ItemValue.DataPropertyName = "ItemValue";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.ItemValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.ItemValue.HeaderText = "特价";
            this.ItemValue.Name = "ItemValue";
            // 
            // bs
            // 
            this.bs.DataSource = typeof(DrasaRia.ItemManage.Entity.PromItemMaster);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtRemark.Location = new System.Drawing.Point(102, 127);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(369, 39);
            this.txtRemark.TabIndex = 9;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRemark.Location = new System.Drawing.Point(48, 139);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(49, 14);
            this.lblRemark.TabIndex = 19;
            this.lblRemark.Text = "备注：";
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Font = new System.Drawing.Font("宋体", 10F);
            this.lblCreatedBy.Location = new System.Drawing.Point(12, 564);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(63, 14);
            this.lblCreatedBy.TabIndex = 21;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtCreatedTime
            // 
            this.txtCreatedTime.Enabled = false;
            this.txtCreatedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedTime.Location = new System.Drawing.Point(261, 559);
            this.txtCreatedTime.Name = "txtCreatedTime";
            this.txtCreatedTime.Size = new System.Drawing.Size(155, 25);
            this.txtCreatedTime.TabIndex = 24;
            // 
            // lblCreatedTime
            // 
            this.lblCreatedTime.AutoSize = true;
            this.lblCreatedTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblCreatedTime.Location = new System.Drawing.Point(182, 564);
            this.lblCreatedTime.Name = "lblCreatedTime";
            this.lblCreatedTime.Size = new System.Drawing.Size(77, 14);
            this.lblCreatedTime.TabIndex = 23;
            this.lblCreatedTime.Text = "制单日期：";
            // 
            // txtAprrovedBy
            // 
            this.txtAprrovedBy.Enabled = false;
            this.txtAprrovedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedBy.Location = new System.Drawing.Point(501, 559);
            this.txtAprrovedBy.Name = "txtAprrovedBy";
            this.txtAprrovedBy.Size = new System.Drawing.Size(89, 25);
            this.txtAprrovedBy.TabIndex = 26;
            // 
            // lblAprrovedBy
            // 
            this.lblAprrovedBy.AutoSize = true;
            this.lblAprrovedBy.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAprrovedBy.Location = new System.Drawing.Point(430, 564);
            this.lblAprrovedBy.Name = "lblAprrovedBy";
            this.lblAprrovedBy.Size = new System.Drawing.Size(63, 14);
            this.lblAprrovedBy.TabIndex = 25;
            this.lblAprrovedBy.Text = "审核人：";
            // 
            // txtAprrovedTime
            // 
            this.txtAprrovedTime.Enabled = false;
            this.txtAprrovedTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAprrovedTime.Location = new System.Drawing.Point(681, 559);
            this.txtAprrovedTime.Name = "txtAprrovedTime";
            this.txtAprrovedTime.Size = new System.Drawing.Size(155, 25);
            this.txtAprrovedTime.TabIndex = 28;
            // 
            // lblAprrovedTime
            // 
            this.lblAprrovedTime.AutoSize = true;
            this.lblAprrovedTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAprrovedTime.Location = new System.Drawing.Point(592, 564);
            this.lblAprrovedTime.Name = "lblAprrovedTime";
            this.lblAprrovedTime.Size = new System.Drawing.Size(77, 14);
            this.lblAprrovedTime.TabIndex = 27;
            this.lblAprrovedTime.Text = "审核日期：";
            // 
            // chkEFSun
            // 
            this.chkEFSun.AutoSize = true;
            this.chkEFSun.Checked = true;
            this.chkEFSun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFSun.Font = new System.Drawing.Font("宋体", 11.5F);
            this.chkEFSun.Location = new System.Drawing.Point(674, 54);
            this.chkEFSun.Name = "chkEFSun";
            this.chkEFSun.Size = new System.Drawing.Size(43, 20);
            this.chkEFSun.TabIndex = 29;
            this.chkEFSun.Text = "日";
            this.chkEFSun.UseVisualStyleBackColor = true;
            // 
            // chkEFMon
            // 
            this.chkEFMon.AutoSize = true;
            this.chkEFMon.Checked = true;
            this.chkEFMon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFMon.Font = new System.Drawing.Font("宋体", 11.5F);
            this.chkEFMon.Location = new System.Drawing.Point(386, 54);
            this.chkEFMon.Name = "chkEFMon";
            this.chkEFMon.Size = new System.Drawing.Size(43, 20);
            this.chkEFMon.TabIndex = 30;
            this.chkEFMon.Text = "一";
            this.chkEFMon.UseVisualStyleBackColor = true;
            // 
            // chkEFWed
            // 
            this.chkEFWed.AutoSize = true;
            this.chkEFWed.Checked = true;
            this.chkEFWed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFWed.Font = new System.Drawing.Font("宋体", 11.5F);
            this.chkEFWed.Location = new System.Drawing.Point(482, 54);
            this.chkEFWed.Name = "chkEFWed";
            this.chkEFWed.Size = new System.Drawing.Size(43, 20);
            this.chkEFWed.TabIndex = 32;
            this.chkEFWed.Text = "三";
            this.chkEFWed.UseVisualStyleBackColor = true;
            // 
            // chkEFTue
            // 
            this.chkEFTue.AutoSize = true;
            this.chkEFTue.Checked = true;
            this.chkEFTue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFTue.Font = new System.Drawing.Font("宋体", 11.5F);
            this.chkEFTue.Location = new System.Drawing.Point(434, 54);
            this.chkEFTue.Name = "chkEFTue";
            this.chkEFTue.Size = new System.Drawing.Size(43, 20);
            this.chkEFTue.TabIndex = 31;
            this.chkEFTue.Text = "二";
            this.chkEFTue.UseVisualStyleBackColor = true;
            // 
            // chkEFFri
            // 
            this.chkEFFri.AutoSize = true;
            this.chkEFFri.Checked = true;
            this.chkEFFri.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFFri.Font = new System.Drawing.Font("宋体", 11.5F);
            this.chkEFFri.Location = new System.Drawing.Point(578, 54);
            this.chkEFFri.Name = "chkEFFri";
            this.chkEFFri.Size = new System.Drawing.Size(43, 20);
            this.chkEFFri.TabIndex = 34;
            this.chkEFFri.Text = "五";
            this.chkEFFri.UseVisualStyleBackColor = true;
            // 
            // chkEFThu
            // 
            this.chkEFThu.AutoSize = true;
            this.chkEFThu.Checked = true;
            this.chkEFThu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFThu.Font = new System.Drawing.Font("宋体", 11.55F);
            this.chkEFThu.Location = new System.Drawing.Point(530, 54);
            this.chkEFThu.Name = "chkEFThu";
            this.chkEFThu.Size = new System.Drawing.Size(43, 20);
            this.chkEFThu.TabIndex = 33;
            this.chkEFThu.Text = "四";
            this.chkEFThu.UseVisualStyleBackColor = true;
            // 
            // chkEFSat
            // 
            this.chkEFSat.AutoSize = true;
            this.chkEFSat.Checked = true;
            this.chkEFSat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFSat.Font = new System.Drawing.Font("宋体", 11.5F);
            this.chkEFSat.Location = new System.Drawing.Point(626, 54);
            this.chkEFSat.Name = "chkEFSat";
            this.chkEFSat.Size = new System.Drawing.Size(43, 20);
            this.chkEFSat.TabIndex = 35;
            this.chkEFSat.Text = "六";
            this.chkEFSat.UseVisualStyleBackColor = true;
            // 
            // dtpPromStartDate
            // 
            this.dtpPromStartDate.CalendarFont = new System.Drawing.Font("宋体", 11.5F);
            this.dtpPromStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtpPromStartDate.Font = new System.Drawing.Font("宋体", 11.5F);
            this.dtpPromStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPromStartDate.Location = new System.Drawing.Point(102, 91);
            this.dtpPromStartDate.Name = "dtpPromStartDate";
            this.dtpPromStartDate.Size = new System.Drawing.Size(132, 25);
            this.dtpPromStartDate.TabIndex = 5;
            // 
            // dtpPromEndDate
            // 
            this.dtpPromEndDate.CalendarFont = new System.Drawing.Font("宋体", 11.5F);
            this.dtpPromEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpPromEndDate.Font = new System.Drawing.Font("宋体", 11.5F);
            this.dtpPromEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPromEndDate.Location = new System.Drawing.Point(270, 91);
            this.dtpPromEndDate.Name = "dtpPromEndDate";
            this.dtpPromEndDate.Size = new System.Drawing.Size(124, 25);
            this.dtpPromEndDate.TabIndex = 6;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Enabled = false;
            this.txtCreatedBy.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtCreatedBy.Location = new System.Drawing.Point(83, 559);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(89, 25);
            this.txtCreatedBy.TabIndex = 22;
            // 
            // lblname
            // 
            this.lblname.AutoSize = true;
            this.lblname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblname.Location = new System.Drawing.Point(289, 23);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(11, 12);
            this.lblname.TabIndex = 42;
            this.lblname.Text = "*";
            // 
            // kbltype
            // 
            this.kbltype.AutoSize = true;
            this.kbltype.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.kbltype.Location = new System.Drawing.Point(632, 22);
            this.kbltype.Name = "kbltype";
            this.kbltype.Size = new System.Drawing.Size(11, 12);
            this.kbltype.TabIndex = 43;
            this.kbltype.Text = "*";
            // 
            // lblstarte
            // 
            this.lblstarte.AutoSize = true;
            this.lblstarte.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblstarte.Location = new System.Drawing.Point(33, 98);
            this.lblstarte.Name = "lblstarte";
            this.lblstarte.Size = new System.Drawing.Size(11, 12);
            this.lblstarte.TabIndex = 44;
            this.lblstarte.Text = "*";
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(196, 2);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 27);
            this.btnOption.TabIndex = 47;
            this.btnOption.Tag = "1";
            this.btnOption.Text = "选择商品";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // lblVip
            // 
            this.lblVip.AutoSize = true;
            this.lblVip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVip.Location = new System.Drawing.Point(20, 57);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(77, 14);
            this.lblVip.TabIndex = 48;
            this.lblVip.Text = "会员类别：";
            // 
            // cmbvip
            // 
            this.cmbvip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbvip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbvip.Font = new System.Drawing.Font("宋体", 11.5F);
            this.cmbvip.FormattingEnabled = true;
            this.cmbvip.Location = new System.Drawing.Point(102, 53);
            this.cmbvip.Name = "cmbvip";
            this.cmbvip.Size = new System.Drawing.Size(175, 23);
            this.cmbvip.TabIndex = 3;
            // 
            // txtcode
            // 
            this.txtcode.EmptyTextTip = null;
            this.txtcode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtcode.Location = new System.Drawing.Point(3, 3);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(189, 25);
            this.txtcode.TabIndex = 57;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // dtpPromStartTime
            // 
            this.dtpPromStartTime.CustomFormat = "HH:mm";
            this.dtpPromStartTime.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpPromStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPromStartTime.Location = new System.Drawing.Point(501, 91);
            this.dtpPromStartTime.Name = "dtpPromStartTime";
            this.dtpPromStartTime.ShowUpDown = true;
            this.dtpPromStartTime.Size = new System.Drawing.Size(80, 25);
            this.dtpPromStartTime.TabIndex = 7;
            this.dtpPromStartTime.Value = new System.DateTime(2017, 12, 13, 0, 0, 0, 0);
            // 
            // dtpPromEndTime
            // 
            this.dtpPromEndTime.CustomFormat = "HH:mm";
            this.dtpPromEndTime.Font = new System.Drawing.Font("宋体", 11.5F);
            this.dtpPromEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPromEndTime.Location = new System.Drawing.Point(607, 91);
            this.dtpPromEndTime.Name = "dtpPromEndTime";
            this.dtpPromEndTime.ShowUpDown = true;
            this.dtpPromEndTime.Size = new System.Drawing.Size(80, 25);
            this.dtpPromEndTime.TabIndex = 8;
            this.dtpPromEndTime.Value = new System.DateTime(2017, 12, 13, 23, 59, 0, 0);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btncal);
            this.panel1.Controls.Add(this.btnChick);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 589);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 38);
            this.panel1.TabIndex = 61;
            // 
            // btncal
            // 
            this.btncal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncal.Font = new System.Drawing.Font("宋体", 10F);
            this.btncal.FunctionName = null;
            this.btncal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncal.Location = new System.Drawing.Point(783, 3);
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
            this.btnChick.Location = new System.Drawing.Point(707, 3);
            this.btnChick.Name = "btnChick";
            this.btnChick.Size = new System.Drawing.Size(75, 32);
            this.btnChick.TabIndex = 60;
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
            this.btnSave.Location = new System.Drawing.Point(631, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 59;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAmount.Location = new System.Drawing.Point(5, 11);
            this.lblAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(77, 14);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "消费金额：";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtAmount.Location = new System.Drawing.Point(87, 6);
            this.txtAmount.MaxLength = 8;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(96, 25);
            this.txtAmount.TabIndex = 10;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // txtReduceAmount
            // 
            this.txtReduceAmount.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtReduceAmount.Location = new System.Drawing.Point(266, 6);
            this.txtReduceAmount.MaxLength = 8;
            this.txtReduceAmount.Name = "txtReduceAmount";
            this.txtReduceAmount.Size = new System.Drawing.Size(106, 25);
            this.txtReduceAmount.TabIndex = 10;
            this.txtReduceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReduceAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReduceAmount_KeyPress);
            // 
            // lblReduceAmount
            // 
            this.lblReduceAmount.AutoSize = true;
            this.lblReduceAmount.Font = new System.Drawing.Font("宋体", 10F);
            this.lblReduceAmount.Location = new System.Drawing.Point(189, 12);
            this.lblReduceAmount.Name = "lblReduceAmount";
            this.lblReduceAmount.Size = new System.Drawing.Size(63, 14);
            this.lblReduceAmount.TabIndex = 5;
            this.lblReduceAmount.Text = "减金额：";
            // 
            // rbnItem
            // 
            this.rbnItem.AutoSize = true;
            this.rbnItem.Font = new System.Drawing.Font("宋体", 10F);
            this.rbnItem.Location = new System.Drawing.Point(184, 36);
            this.rbnItem.Name = "rbnItem";
            this.rbnItem.Size = new System.Drawing.Size(53, 18);
            this.rbnItem.TabIndex = 34;
            this.rbnItem.Text = "商品";
            this.rbnItem.UseVisualStyleBackColor = true;
            this.rbnItem.CheckedChanged += new System.EventHandler(this.rbnItem_CheckedChanged);
            // 
            // rbnBrand
            // 
            this.rbnBrand.AutoSize = true;
            this.rbnBrand.Font = new System.Drawing.Font("宋体", 10F);
            this.rbnBrand.Location = new System.Drawing.Point(247, 36);
            this.rbnBrand.Name = "rbnBrand";
            this.rbnBrand.Size = new System.Drawing.Size(53, 18);
            this.rbnBrand.TabIndex = 33;
            this.rbnBrand.Text = "品牌";
            this.rbnBrand.UseVisualStyleBackColor = true;
            this.rbnBrand.CheckedChanged += new System.EventHandler(this.rbnBrand_CheckedChanged);
            // 
            // rbnItemType
            // 
            this.rbnItemType.AutoSize = true;
            this.rbnItemType.Font = new System.Drawing.Font("宋体", 10F);
            this.rbnItemType.Location = new System.Drawing.Point(310, 36);
            this.rbnItemType.Name = "rbnItemType";
            this.rbnItemType.Size = new System.Drawing.Size(53, 18);
            this.rbnItemType.TabIndex = 32;
            this.rbnItemType.Text = "类别";
            this.rbnItemType.UseVisualStyleBackColor = true;
            this.rbnItemType.CheckedChanged += new System.EventHandler(this.rbnItemType_CheckedChanged);
            // 
            // rbnALL
            // 
            this.rbnALL.AutoSize = true;
            this.rbnALL.Checked = true;
            this.rbnALL.Font = new System.Drawing.Font("宋体", 10F);
            this.rbnALL.Location = new System.Drawing.Point(93, 36);
            this.rbnALL.Name = "rbnALL";
            this.rbnALL.Size = new System.Drawing.Size(81, 18);
            this.rbnALL.TabIndex = 31;
            this.rbnALL.TabStop = true;
            this.rbnALL.Text = "所有商品";
            this.rbnALL.UseVisualStyleBackColor = true;
            this.rbnALL.CheckedChanged += new System.EventHandler(this.rbnALL_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.fullPromHeader);
            this.flowLayoutPanel1.Controls.Add(this.fulldgv);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 166);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(846, 388);
            this.flowLayoutPanel1.TabIndex = 65;
            // 
            // fullPromHeader
            // 
            this.fullPromHeader.Controls.Add(this.label2);
            this.fullPromHeader.Controls.Add(this.comFullTimes);
            this.fullPromHeader.Controls.Add(this.lblnum);
            this.fullPromHeader.Controls.Add(this.rbnItem);
            this.fullPromHeader.Controls.Add(this.lblScope);
            this.fullPromHeader.Controls.Add(this.rbnBrand);
            this.fullPromHeader.Controls.Add(this.lblReduceAmount);
            this.fullPromHeader.Controls.Add(this.rbnItemType);
            this.fullPromHeader.Controls.Add(this.txtAmount);
            this.fullPromHeader.Controls.Add(this.rbnALL);
            this.fullPromHeader.Controls.Add(this.txtReduceAmount);
            this.fullPromHeader.Controls.Add(this.lblAmount);
            this.fullPromHeader.Location = new System.Drawing.Point(3, 3);
            this.fullPromHeader.Name = "fullPromHeader";
            this.fullPromHeader.Size = new System.Drawing.Size(836, 65);
            this.fullPromHeader.TabIndex = 66;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(379, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "折扣范围0-100, 消费金额指销售单总金额";
            this.label2.Visible = false;
            // 
            // comFullTimes
            // 
            this.comFullTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comFullTimes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comFullTimes.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comFullTimes.FormattingEnabled = true;
            this.comFullTimes.Location = new System.Drawing.Point(498, 6);
            this.comFullTimes.Name = "comFullTimes";
            this.comFullTimes.Size = new System.Drawing.Size(108, 21);
            this.comFullTimes.TabIndex = 11;
            // 
            // lblnum
            // 
            this.lblnum.AutoSize = true;
            this.lblnum.Font = new System.Drawing.Font("宋体", 10F);
            this.lblnum.Location = new System.Drawing.Point(401, 9);
            this.lblnum.Name = "lblnum";
            this.lblnum.Size = new System.Drawing.Size(91, 14);
            this.lblnum.TabIndex = 35;
            this.lblnum.Text = "减金额次数：";
            // 
            // lblScope
            // 
            this.lblScope.AutoSize = true;
            this.lblScope.Font = new System.Drawing.Font("宋体", 10F);
            this.lblScope.Location = new System.Drawing.Point(5, 39);
            this.lblScope.Name = "lblScope";
            this.lblScope.Size = new System.Drawing.Size(77, 14);
            this.lblScope.TabIndex = 7;
            this.lblScope.Text = "商品范围：";
            // 
            // fulldgv
            // 
            this.fulldgv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fulldgv.Controls.Add(this.chblocation);
            this.fulldgv.Controls.Add(this.label1);
            this.fulldgv.Controls.Add(this.txtDiscount);
            this.fulldgv.Controls.Add(this.lbldiscount);
            this.fulldgv.Controls.Add(this.txtcode);
            this.fulldgv.Controls.Add(this.btnOption);
            this.fulldgv.Controls.Add(this.dgvPromItem);
            this.fulldgv.Location = new System.Drawing.Point(3, 74);
            this.fulldgv.Name = "fulldgv";
            this.fulldgv.Size = new System.Drawing.Size(836, 311);
            this.fulldgv.TabIndex = 67;
            // 
            // chblocation
            // 
            this.chblocation.AutoSize = true;
            this.chblocation.Location = new System.Drawing.Point(281, 8);
            this.chblocation.Name = "chblocation";
            this.chblocation.Size = new System.Drawing.Size(72, 16);
            this.chblocation.TabIndex = 103;
            this.chblocation.Text = "定位查询";
            this.chblocation.UseVisualStyleBackColor = true;
            this.chblocation.Click += new System.EventHandler(this.chblocation_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(543, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 15);
            this.label1.TabIndex = 102;
            this.label1.Text = "%,特价=零售价X(乘)特价比率";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtDiscount.Location = new System.Drawing.Point(484, 4);
            this.txtDiscount.MaxLength = 30;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(56, 25);
            this.txtDiscount.TabIndex = 100;
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            this.txtDiscount.Validated += new System.EventHandler(this.txtDiscount_Validated);
            // 
            // lbldiscount
            // 
            this.lbldiscount.AutoSize = true;
            this.lbldiscount.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbldiscount.Location = new System.Drawing.Point(354, 9);
            this.lbldiscount.Name = "lbldiscount";
            this.lbldiscount.Size = new System.Drawing.Size(133, 14);
            this.lbldiscount.TabIndex = 101;
            this.lbldiscount.Text = "批量设置特价比率：";
            // 
            // cmbPromType
            // 
            this.cmbPromType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPromType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbPromType.Font = new System.Drawing.Font("宋体", 11.5F);
            this.cmbPromType.FormattingEnabled = true;
            this.cmbPromType.Location = new System.Drawing.Point(721, 16);
            this.cmbPromType.Name = "cmbPromType";
            this.cmbPromType.Size = new System.Drawing.Size(124, 23);
            this.cmbPromType.TabIndex = 2;
            this.cmbPromType.SelectedValueChanged += new System.EventHandler(this.cmbPromType_SelectedValueChanged);
            // 
            // lblPromEndDate
            // 
            this.lblPromEndDate.AutoSize = true;
            this.lblPromEndDate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPromEndDate.Location = new System.Drawing.Point(242, 96);
            this.lblPromEndDate.Name = "lblPromEndDate";
            this.lblPromEndDate.Size = new System.Drawing.Size(21, 14);
            this.lblPromEndDate.TabIndex = 12;
            this.lblPromEndDate.Text = "至";
            // 
            // btnCopy
            // 
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopy.Font = new System.Drawing.Font("宋体", 8F);
            this.btnCopy.FunctionName = null;
            this.btnCopy.Location = new System.Drawing.Point(557, 17);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(70, 23);
            this.btnCopy.TabIndex = 100;
            this.btnCopy.Text = "复制促销";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // lbltest
            // 
            this.lbltest.AutoSize = true;
            this.lbltest.Font = new System.Drawing.Font("宋体", 8F);
            this.lbltest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbltest.Location = new System.Drawing.Point(689, 99);
            this.lbltest.Name = "lbltest";
            this.lbltest.Size = new System.Drawing.Size(170, 11);
            this.lbltest.TabIndex = 101;
            this.lbltest.Text = "每天促销时间几点开始至几点结束";
            // 
            // chbPoint
            // 
            this.chbPoint.AutoSize = true;
            this.chbPoint.Checked = true;
            this.chbPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPoint.Font = new System.Drawing.Font("宋体", 10F);
            this.chbPoint.Location = new System.Drawing.Point(634, 136);
            this.chbPoint.Name = "chbPoint";
            this.chbPoint.Size = new System.Drawing.Size(138, 18);
            this.chbPoint.TabIndex = 102;
            this.chbPoint.Text = "促销商品参与积分";
            this.chbPoint.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 8F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(771, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 11);
            this.label3.TabIndex = 103;
            this.label3.Text = "(勾选将参与积分)";
            // 
            // cbIsCustLapDisc
            // 
            this.cbIsCustLapDisc.AutoSize = true;
            this.cbIsCustLapDisc.Checked = true;
            this.cbIsCustLapDisc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsCustLapDisc.Font = new System.Drawing.Font("宋体", 10F);
            this.cbIsCustLapDisc.Location = new System.Drawing.Point(721, 54);
            this.cbIsCustLapDisc.Name = "cbIsCustLapDisc";
            this.cbIsCustLapDisc.Size = new System.Drawing.Size(96, 18);
            this.cbIsCustLapDisc.TabIndex = 104;
            this.cbIsCustLapDisc.Text = "会员折上折";
            this.cbIsCustLapDisc.UseVisualStyleBackColor = true;
            this.cbIsCustLapDisc.Visible = false;
            // 
            // cblimitDisSameItem
            // 
            this.cblimitDisSameItem.AutoSize = true;
            this.cblimitDisSameItem.Checked = true;
            this.cblimitDisSameItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cblimitDisSameItem.Font = new System.Drawing.Font("宋体", 10F);
            this.cblimitDisSameItem.Location = new System.Drawing.Point(477, 136);
            this.cblimitDisSameItem.Name = "cblimitDisSameItem";
            this.cblimitDisSameItem.Size = new System.Drawing.Size(152, 18);
            this.cblimitDisSameItem.TabIndex = 105;
            this.cblimitDisSameItem.Text = "同一商品第二件特价";
            this.cblimitDisSameItem.UseVisualStyleBackColor = true;
            this.cblimitDisSameItem.Visible = false;
            // 
            // FrmPromEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 627);
            this.Controls.Add(this.cblimitDisSameItem);
            this.Controls.Add(this.cbIsCustLapDisc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chbPoint);
            this.Controls.Add(this.lbltest);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dtpPromEndTime);
            this.Controls.Add(this.dtpPromStartTime);
            this.Controls.Add(this.cmbvip);
            this.Controls.Add(this.lblVip);
            this.Controls.Add(this.lblstarte);
            this.Controls.Add(this.kbltype);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.dtpPromEndDate);
            this.Controls.Add(this.dtpPromStartDate);
            this.Controls.Add(this.cmbPromType);
            this.Controls.Add(this.chkEFSat);
            this.Controls.Add(this.chkEFFri);
            this.Controls.Add(this.chkEFThu);
            this.Controls.Add(this.chkEFWed);
            this.Controls.Add(this.chkEFTue);
            this.Controls.Add(this.chkEFMon);
            this.Controls.Add(this.chkEFSun);
            this.Controls.Add(this.txtAprrovedTime);
            this.Controls.Add(this.lblAprrovedTime);
            this.Controls.Add(this.txtAprrovedBy);
            this.Controls.Add(this.lblAprrovedBy);
            this.Controls.Add(this.txtCreatedTime);
            this.Controls.Add(this.lblCreatedTime);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblweek);
            this.Controls.Add(this.lblPromEndTime);
            this.Controls.Add(this.lblPromEndDate);
            this.Controls.Add(this.lblPromStartTime);
            this.Controls.Add(this.lblPromStartDate);
            this.Controls.Add(this.lblPromType);
            this.Controls.Add(this.txtPromName);
            this.Controls.Add(this.lblPromName);
            this.Controls.Add(this.txtPromNo);
            this.Controls.Add(this.lblPromNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPromEdit";
            this.ShowInTaskbar = false;
            this.Text = "促销计划";
            this.Load += new System.EventHandler(this.FrmPromEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.fullPromHeader.ResumeLayout(false);
            this.fullPromHeader.PerformLayout();
            this.fulldgv.ResumeLayout(false);
            this.fulldgv.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPromNo;
        private System.Windows.Forms.TextBox txtPromNo;
        private System.Windows.Forms.TextBox txtPromName;
        private System.Windows.Forms.Label lblPromName;
        private System.Windows.Forms.Label lblPromType;
        private System.Windows.Forms.Label lblPromEndTime;
        private System.Windows.Forms.Label lblPromStartTime;
        private System.Windows.Forms.Label lblPromStartDate;
        private System.Windows.Forms.Label lblweek;
        private DrasaRia.TControl.TDataGridView dgvPromItem;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.TextBox txtCreatedTime;
        private System.Windows.Forms.Label lblCreatedTime;
        private System.Windows.Forms.TextBox txtAprrovedBy;
        private System.Windows.Forms.Label lblAprrovedBy;
        private System.Windows.Forms.TextBox txtAprrovedTime;
        private System.Windows.Forms.Label lblAprrovedTime;
        private System.Windows.Forms.CheckBox chkEFSun;
        private System.Windows.Forms.CheckBox chkEFMon;
        private System.Windows.Forms.CheckBox chkEFWed;
        private System.Windows.Forms.CheckBox chkEFTue;
        private System.Windows.Forms.CheckBox chkEFFri;
        private System.Windows.Forms.CheckBox chkEFThu;
        private System.Windows.Forms.CheckBox chkEFSat;
        private System.Windows.Forms.DateTimePicker dtpPromStartDate;
        private System.Windows.Forms.DateTimePicker dtpPromEndDate;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Label kbltype;
        private System.Windows.Forms.Label lblstarte;
        private System.Windows.Forms.Label lblVip;
        private System.Windows.Forms.ComboBox cmbvip;
        private System.Windows.Forms.BindingSource bs;
        private DrasaRia.TControl.TButton btnOption;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private System.Windows.Forms.DateTimePicker dtpPromStartTime;
        private System.Windows.Forms.DateTimePicker dtpPromEndTime;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btncal;
        private DrasaRia.TControl.TButton btnChick;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.TextBox txtReduceAmount;
        private System.Windows.Forms.Label lblReduceAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.RadioButton rbnItem;
        private System.Windows.Forms.RadioButton rbnBrand;
        private System.Windows.Forms.RadioButton rbnItemType;
        private System.Windows.Forms.RadioButton rbnALL;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel fullPromHeader;
        private System.Windows.Forms.Panel fulldgv;
        private System.Windows.Forms.Label lblScope;
        private System.Windows.Forms.Label lblnum;
        private System.Windows.Forms.ComboBox cmbPromType;
        private System.Windows.Forms.Label lblPromEndDate;
        private System.Windows.Forms.ComboBox comFullTimes;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label lbldiscount;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton btnCopy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewLinkColumn operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemValue;
        private System.Windows.Forms.CheckBox chblocation;
        private System.Windows.Forms.Label lbltest;
        private System.Windows.Forms.CheckBox chbPoint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbIsCustLapDisc;
        private System.Windows.Forms.CheckBox cblimitDisSameItem;
    }
}
