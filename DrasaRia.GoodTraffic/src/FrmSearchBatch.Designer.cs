namespace DrasaRia.GoodTraffic
{
    partial class FrmSearchBatch
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Label lblTitle;
        private TControl.TButton btnOK;
        private TControl.TButton btncancel;
        private System.Windows.Forms.CheckBox chbChoose;
        private TControl.TDataGridView dgvItem;
        private System.Windows.Forms.CheckBox chbChose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.BindingSource itemBatchMasterBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStockCount;
        private System.Windows.Forms.Label lblBatchCount;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblshipmentNum;
        private System.Windows.Forms.Label lblshipment;
        private System.Windows.Forms.Label lblChkNum;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn productionDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn validityDaysDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn costPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn curQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeSysCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remainderQtyDataGridViewTextBoxColumn;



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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btncancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.chbChose = new System.Windows.Forms.CheckBox();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.itemBatchMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chbChoose = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblshipmentNum = new System.Windows.Forms.Label();
            this.lblshipment = new System.Windows.Forms.Label();
            this.lblChkNum = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStockCount = new System.Windows.Forms.Label();
            this.lblBatchCount = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productionDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validityDaysDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.costPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeSysCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remainderQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBatchMasterBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(928, 50);
            this.pnlTitle.TabIndex = 0;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(877, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 50);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(410, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(154, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "选择商品批次";
            // 
            // btncancel
            // 
            this.btncancel.BackColor = System.Drawing.Color.Gray;
            this.btncancel.FlatAppearance.BorderSize = 0;
            this.btncancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncancel.Font = new System.Drawing.Font("黑体", 15.75F);
            this.btncancel.ForeColor = System.Drawing.Color.White;
            this.btncancel.FunctionName = null;
            this.btncancel.Location = new System.Drawing.Point(816, 10);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(100, 40);
            this.btncancel.TabIndex = 2;
            this.btncancel.Text = "取消";
            this.btncancel.UseVisualStyleBackColor = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Gray;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 15.75F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(708, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.chbChose);
            this.pnl2.Controls.Add(this.dgvItem);
            this.pnl2.Controls.Add(this.chbChoose);
            this.pnl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl2.Location = new System.Drawing.Point(0, 50);
            this.pnl2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(928, 524);
            this.pnl2.TabIndex = 2;
            // 
            // chbChose
            // 
            this.chbChose.AutoSize = true;
            this.chbChose.Location = new System.Drawing.Point(22, 13);
            this.chbChose.Name = "chbChose";
            this.chbChose.Size = new System.Drawing.Size(15, 14);
            this.chbChose.TabIndex = 27;
            this.chbChose.UseVisualStyleBackColor = true;
            this.chbChose.CheckedChanged += new System.EventHandler(this.chbChose_CheckedChanged);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.dgvCheckBox,
            this.LineNoDataGridViewTextBoxColumn,
            this.batchNo,
            this.productionDateDataGridViewTextBoxColumn,
            this.validityDaysDataGridViewTextBoxColumn,
            this.costPrice,
            this.curQty,
            this.salesNum,
            this.CurrentQty,
            this.storeIdDataGridViewTextBoxColumn,
            this.storeSysCodeDataGridViewTextBoxColumn,
            this.itemIdDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.remainderQtyDataGridViewTextBoxColumn});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.itemBatchMasterBindingSource;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Name = "dgvItem";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvItem.RowHeadersVisible = false;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvItem.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvItem.RowTemplate.Height = 40;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(928, 524);
            this.dgvItem.TabIndex = 26;
            this.dgvItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentClick);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItem_DataError);
            // 
            // itemBatchMasterBindingSource
            // 
            this.itemBatchMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemBatchMaster);
            // 
            // chbChoose
            // 
            this.chbChoose.AutoSize = true;
            this.chbChoose.Location = new System.Drawing.Point(18, 11);
            this.chbChoose.Name = "chbChoose";
            this.chbChoose.Size = new System.Drawing.Size(15, 14);
            this.chbChoose.TabIndex = 25;
            this.chbChoose.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(928, 634);
            this.tableLayoutPanel1.TabIndex = 51;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblshipmentNum);
            this.panel1.Controls.Add(this.lblshipment);
            this.panel1.Controls.Add(this.lblChkNum);
            this.panel1.Controls.Add(this.lblCheck);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblStockCount);
            this.panel1.Controls.Add(this.lblBatchCount);
            this.panel1.Controls.Add(this.lblText);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btncancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 577);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(922, 54);
            this.panel1.TabIndex = 51;
            // 
            // lblshipmentNum
            // 
            this.lblshipmentNum.AutoSize = true;
            this.lblshipmentNum.Font = new System.Drawing.Font("宋体", 9F);
            this.lblshipmentNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblshipmentNum.Location = new System.Drawing.Point(448, 5);
            this.lblshipmentNum.Name = "lblshipmentNum";
            this.lblshipmentNum.Size = new System.Drawing.Size(11, 12);
            this.lblshipmentNum.TabIndex = 10;
            this.lblshipmentNum.Text = "0";
            // 
            // lblshipment
            // 
            this.lblshipment.AutoSize = true;
            this.lblshipment.Font = new System.Drawing.Font("宋体", 9F);
            this.lblshipment.Location = new System.Drawing.Point(390, 5);
            this.lblshipment.Name = "lblshipment";
            this.lblshipment.Size = new System.Drawing.Size(65, 12);
            this.lblshipment.TabIndex = 9;
            this.lblshipment.Text = "出货总数：";
            // 
            // lblChkNum
            // 
            this.lblChkNum.AutoSize = true;
            this.lblChkNum.Font = new System.Drawing.Font("宋体", 9F);
            this.lblChkNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblChkNum.Location = new System.Drawing.Point(315, 6);
            this.lblChkNum.Name = "lblChkNum";
            this.lblChkNum.Size = new System.Drawing.Size(11, 12);
            this.lblChkNum.TabIndex = 8;
            this.lblChkNum.Text = "0";
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = true;
            this.lblCheck.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCheck.Location = new System.Drawing.Point(243, 5);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(77, 12);
            this.lblCheck.TabIndex = 7;
            this.lblCheck.Text = "已选批次数：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(170, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "0";
            // 
            // lblStockCount
            // 
            this.lblStockCount.AutoSize = true;
            this.lblStockCount.Font = new System.Drawing.Font("宋体", 9F);
            this.lblStockCount.Location = new System.Drawing.Point(112, 5);
            this.lblStockCount.Name = "lblStockCount";
            this.lblStockCount.Size = new System.Drawing.Size(65, 12);
            this.lblStockCount.TabIndex = 5;
            this.lblStockCount.Text = "总库存数：";
            // 
            // lblBatchCount
            // 
            this.lblBatchCount.AutoSize = true;
            this.lblBatchCount.Font = new System.Drawing.Font("宋体", 9F);
            this.lblBatchCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblBatchCount.Location = new System.Drawing.Point(63, 6);
            this.lblBatchCount.Name = "lblBatchCount";
            this.lblBatchCount.Size = new System.Drawing.Size(11, 12);
            this.lblBatchCount.TabIndex = 4;
            this.lblBatchCount.Text = "0";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 9F);
            this.lblText.Location = new System.Drawing.Point(4, 5);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(65, 12);
            this.lblText.TabIndex = 3;
            this.lblText.Text = "总批次数：";
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.DataPropertyName = "dgvCheckBox";
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.MinimumWidth = 55;
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Width = 55;
            // 
            // LineNoDataGridViewTextBoxColumn
            // 
            this.LineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.LineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.LineNoDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.LineNoDataGridViewTextBoxColumn.Name = "LineNoDataGridViewTextBoxColumn";
            this.LineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.LineNoDataGridViewTextBoxColumn.Width = 55;
            // 
            // batchNo
            // 
            this.batchNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.batchNo.DataPropertyName = "batchNo";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.batchNo.DefaultCellStyle = dataGridViewCellStyle16;
            this.batchNo.HeaderText = "批次号";
            this.batchNo.MinimumWidth = 160;
            this.batchNo.Name = "batchNo";
            this.batchNo.ReadOnly = true;
            // 
            // productionDateDataGridViewTextBoxColumn
            // 
            this.productionDateDataGridViewTextBoxColumn.DataPropertyName = "productionDate";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.productionDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.productionDateDataGridViewTextBoxColumn.HeaderText = "生产日期";
            this.productionDateDataGridViewTextBoxColumn.MinimumWidth = 120;
            this.productionDateDataGridViewTextBoxColumn.Name = "productionDateDataGridViewTextBoxColumn";
            this.productionDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.productionDateDataGridViewTextBoxColumn.Width = 120;
            // 
            // validityDaysDataGridViewTextBoxColumn
            // 
            this.validityDaysDataGridViewTextBoxColumn.DataPropertyName = "validityDays";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.validityDaysDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.validityDaysDataGridViewTextBoxColumn.HeaderText = "有效天数";
            this.validityDaysDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.validityDaysDataGridViewTextBoxColumn.Name = "validityDaysDataGridViewTextBoxColumn";
            this.validityDaysDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // costPrice
            // 
            this.costPrice.DataPropertyName = "costPrice";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.costPrice.DefaultCellStyle = dataGridViewCellStyle19;
            this.costPrice.HeaderText = "进货价";
            this.costPrice.MinimumWidth = 85;
            this.costPrice.Name = "costPrice";
            this.costPrice.ReadOnly = true;
            this.costPrice.Width = 90;
            // 
            // curQty
            // 
            this.curQty.DataPropertyName = "curQty";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.curQty.DefaultCellStyle = dataGridViewCellStyle20;
            this.curQty.HeaderText = "库存数量";
            this.curQty.MinimumWidth = 100;
            this.curQty.Name = "curQty";
            this.curQty.ReadOnly = true;
            // 
            // salesNum
            // 
            this.salesNum.DataPropertyName = "salesNum";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.salesNum.DefaultCellStyle = dataGridViewCellStyle21;
            this.salesNum.HeaderText = "出货数量";
            this.salesNum.MinimumWidth = 100;
            this.salesNum.Name = "salesNum";
            // 
            // CurrentQty
            // 
            this.CurrentQty.DataPropertyName = "CurrentQty";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CurrentQty.DefaultCellStyle = dataGridViewCellStyle22;
            this.CurrentQty.HeaderText = "总进量";
            this.CurrentQty.Name = "CurrentQty";
            // 
            // storeIdDataGridViewTextBoxColumn
            // 
            this.storeIdDataGridViewTextBoxColumn.DataPropertyName = "storeId";
            this.storeIdDataGridViewTextBoxColumn.HeaderText = "storeId";
            this.storeIdDataGridViewTextBoxColumn.Name = "storeIdDataGridViewTextBoxColumn";
            this.storeIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // storeSysCodeDataGridViewTextBoxColumn
            // 
            this.storeSysCodeDataGridViewTextBoxColumn.DataPropertyName = "storeSysCode";
            this.storeSysCodeDataGridViewTextBoxColumn.HeaderText = "storeSysCode";
            this.storeSysCodeDataGridViewTextBoxColumn.Name = "storeSysCodeDataGridViewTextBoxColumn";
            this.storeSysCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "itemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "itemCode";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // remainderQtyDataGridViewTextBoxColumn
            // 
            this.remainderQtyDataGridViewTextBoxColumn.DataPropertyName = "RemainderQty";
            this.remainderQtyDataGridViewTextBoxColumn.HeaderText = "RemainderQty";
            this.remainderQtyDataGridViewTextBoxColumn.Name = "remainderQtyDataGridViewTextBoxColumn";
            this.remainderQtyDataGridViewTextBoxColumn.ReadOnly = true;
            this.remainderQtyDataGridViewTextBoxColumn.Visible = false;
            // 
            // FrmSearchBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.goodBorder;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(928, 634);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSearchBatch";
            this.ShowInTaskbar = false;
            this.Text = "FrmSearchBatch";
            this.Shown += new System.EventHandler(this.FrmSearchBatch_Shown);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBatchMasterBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
