namespace DrasaRia.MainMenu
{
    partial class FrmAdVanceOrder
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdVanceOrder));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearch = new DrasaRia.TControl.TButton();
            this.palSearch = new System.Windows.Forms.Panel();
            this.chbChose = new System.Windows.Forms.CheckBox();
            this.cmbqueryMode = new System.Windows.Forms.ComboBox();
            this.cmborderStatus = new System.Windows.Forms.ComboBox();
            this.cmbbusType = new System.Windows.Forms.ComboBox();
            this.cmborderMode = new System.Windows.Forms.ComboBox();
            this.lblOneMonty = new DrasaRia.TControl.TButton();
            this.lblSevenDay = new DrasaRia.TControl.TButton();
            this.lblThreeDay = new DrasaRia.TControl.TButton();
            this.lblToDay = new DrasaRia.TControl.TButton();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.checkDetail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lookOrder = new System.Windows.Forms.DataGridViewLinkColumn();
            this.appointDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.advanceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.takeStoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makeStoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noticeStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.useStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvMingxi = new DrasaRia.TControl.TDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRefund = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnReprint = new DrasaRia.TControl.TButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMingxi)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.panel1);
            this.pnlTitle.Controls.Add(this.palSearch);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1307, 80);
            this.pnlTitle.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1150, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(157, 80);
            this.panel1.TabIndex = 276;
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSearch.Font = new System.Drawing.Font("黑体", 15.75F);
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.lblSearch.FunctionName = null;
            this.lblSearch.Location = new System.Drawing.Point(20, 20);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(120, 40);
            this.lblSearch.TabIndex = 277;
            this.lblSearch.Text = "设置";
            this.lblSearch.UseVisualStyleBackColor = false;
            this.lblSearch.Click += new System.EventHandler(this.lblSearch_Click);
            // 
            // palSearch
            // 
            this.palSearch.Controls.Add(this.chbChose);
            this.palSearch.Controls.Add(this.cmbqueryMode);
            this.palSearch.Controls.Add(this.cmborderStatus);
            this.palSearch.Controls.Add(this.cmbbusType);
            this.palSearch.Controls.Add(this.cmborderMode);
            this.palSearch.Controls.Add(this.lblOneMonty);
            this.palSearch.Controls.Add(this.lblSevenDay);
            this.palSearch.Controls.Add(this.lblThreeDay);
            this.palSearch.Controls.Add(this.lblToDay);
            this.palSearch.Controls.Add(this.dtpEndTime);
            this.palSearch.Controls.Add(this.label8);
            this.palSearch.Controls.Add(this.dtpStartTime);
            this.palSearch.Controls.Add(this.txtKeyword);
            this.palSearch.Controls.Add(this.btnSearch);
            this.palSearch.Location = new System.Drawing.Point(81, 6);
            this.palSearch.Name = "palSearch";
            this.palSearch.Size = new System.Drawing.Size(557, 69);
            this.palSearch.TabIndex = 275;
            // 
            // chbChose
            // 
            this.chbChose.AutoSize = true;
            this.chbChose.Location = new System.Drawing.Point(557, 45);
            this.chbChose.Name = "chbChose";
            this.chbChose.Size = new System.Drawing.Size(15, 14);
            this.chbChose.TabIndex = 29;
            this.chbChose.UseVisualStyleBackColor = true;
            this.chbChose.Visible = false;
            this.chbChose.CheckedChanged += new System.EventHandler(this.chbChose_CheckedChanged);
            // 
            // cmbqueryMode
            // 
            this.cmbqueryMode.DisplayMember = "Id";
            this.cmbqueryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbqueryMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbqueryMode.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbqueryMode.FormattingEnabled = true;
            this.cmbqueryMode.Items.AddRange(new object[] {
            "下单时间",
            "取货时间"});
            this.cmbqueryMode.Location = new System.Drawing.Point(3, 40);
            this.cmbqueryMode.Name = "cmbqueryMode";
            this.cmbqueryMode.Size = new System.Drawing.Size(86, 23);
            this.cmbqueryMode.TabIndex = 288;
            this.cmbqueryMode.ValueMember = "Id";
            // 
            // cmborderStatus
            // 
            this.cmborderStatus.DisplayMember = "Id";
            this.cmborderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmborderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmborderStatus.Font = new System.Drawing.Font("宋体", 11F);
            this.cmborderStatus.FormattingEnabled = true;
            this.cmborderStatus.Items.AddRange(new object[] {
            "预约订单",
            "网店订单"});
            this.cmborderStatus.Location = new System.Drawing.Point(181, 3);
            this.cmborderStatus.Name = "cmborderStatus";
            this.cmborderStatus.Size = new System.Drawing.Size(86, 23);
            this.cmborderStatus.TabIndex = 287;
            this.cmborderStatus.ValueMember = "Id";
            // 
            // cmbbusType
            // 
            this.cmbbusType.DisplayMember = "Id";
            this.cmbbusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbusType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbbusType.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbbusType.FormattingEnabled = true;
            this.cmbbusType.Items.AddRange(new object[] {
            "预约订单",
            "网店订单"});
            this.cmbbusType.Location = new System.Drawing.Point(92, 3);
            this.cmbbusType.Name = "cmbbusType";
            this.cmbbusType.Size = new System.Drawing.Size(86, 23);
            this.cmbbusType.TabIndex = 287;
            this.cmbbusType.ValueMember = "Id";
            // 
            // cmborderMode
            // 
            this.cmborderMode.DisplayMember = "Id";
            this.cmborderMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmborderMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmborderMode.Font = new System.Drawing.Font("宋体", 11F);
            this.cmborderMode.FormattingEnabled = true;
            this.cmborderMode.Items.AddRange(new object[] {
            "本店下单",
            "异店下单"});
            this.cmborderMode.Location = new System.Drawing.Point(3, 3);
            this.cmborderMode.Name = "cmborderMode";
            this.cmborderMode.Size = new System.Drawing.Size(86, 23);
            this.cmborderMode.TabIndex = 287;
            this.cmborderMode.ValueMember = "Id";
            // 
            // lblOneMonty
            // 
            this.lblOneMonty.BackColor = System.Drawing.Color.Transparent;
            this.lblOneMonty.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOneMonty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOneMonty.Font = new System.Drawing.Font("宋体", 9F);
            this.lblOneMonty.ForeColor = System.Drawing.Color.White;
            this.lblOneMonty.FunctionName = null;
            this.lblOneMonty.Location = new System.Drawing.Point(487, 41);
            this.lblOneMonty.Name = "lblOneMonty";
            this.lblOneMonty.Size = new System.Drawing.Size(65, 24);
            this.lblOneMonty.TabIndex = 285;
            this.lblOneMonty.Text = "近1个月";
            this.lblOneMonty.UseVisualStyleBackColor = false;
            this.lblOneMonty.Click += new System.EventHandler(this.lblOneMonty_Click);
            // 
            // lblSevenDay
            // 
            this.lblSevenDay.BackColor = System.Drawing.Color.Transparent;
            this.lblSevenDay.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSevenDay.Font = new System.Drawing.Font("宋体", 9F);
            this.lblSevenDay.ForeColor = System.Drawing.Color.White;
            this.lblSevenDay.FunctionName = null;
            this.lblSevenDay.Location = new System.Drawing.Point(433, 41);
            this.lblSevenDay.Name = "lblSevenDay";
            this.lblSevenDay.Size = new System.Drawing.Size(49, 24);
            this.lblSevenDay.TabIndex = 284;
            this.lblSevenDay.Text = "近7天";
            this.lblSevenDay.UseVisualStyleBackColor = false;
            this.lblSevenDay.Click += new System.EventHandler(this.lblSevenDay_Click);
            // 
            // lblThreeDay
            // 
            this.lblThreeDay.BackColor = System.Drawing.Color.Transparent;
            this.lblThreeDay.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblThreeDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblThreeDay.Font = new System.Drawing.Font("宋体", 9F);
            this.lblThreeDay.ForeColor = System.Drawing.Color.White;
            this.lblThreeDay.FunctionName = null;
            this.lblThreeDay.Location = new System.Drawing.Point(380, 41);
            this.lblThreeDay.Name = "lblThreeDay";
            this.lblThreeDay.Size = new System.Drawing.Size(49, 24);
            this.lblThreeDay.TabIndex = 283;
            this.lblThreeDay.Text = "近3天";
            this.lblThreeDay.UseVisualStyleBackColor = false;
            this.lblThreeDay.Click += new System.EventHandler(this.lblThreeDay_Click);
            // 
            // lblToDay
            // 
            this.lblToDay.BackColor = System.Drawing.Color.Transparent;
            this.lblToDay.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblToDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblToDay.Font = new System.Drawing.Font("宋体", 9F);
            this.lblToDay.ForeColor = System.Drawing.Color.White;
            this.lblToDay.FunctionName = null;
            this.lblToDay.Location = new System.Drawing.Point(334, 41);
            this.lblToDay.Name = "lblToDay";
            this.lblToDay.Size = new System.Drawing.Size(42, 24);
            this.lblToDay.TabIndex = 282;
            this.lblToDay.Text = "今天";
            this.lblToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToDay.UseVisualStyleBackColor = false;
            this.lblToDay.Click += new System.EventHandler(this.lblToDay_Click);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(225, 39);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(106, 24);
            this.dtpEndTime.TabIndex = 275;
            this.dtpEndTime.Value = new System.DateTime(2018, 1, 31, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10F);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(201, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 14);
            this.label8.TabIndex = 276;
            this.label8.Text = "至";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(92, 39);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(106, 24);
            this.dtpStartTime.TabIndex = 274;
            this.dtpStartTime.Value = new System.DateTime(2018, 1, 31, 0, 0, 0, 0);
            // 
            // txtKeyword
            // 
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 13F);
            this.txtKeyword.Location = new System.Drawing.Point(270, 3);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(212, 27);
            this.txtKeyword.TabIndex = 271;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.Return;
            this.btnSearch.Location = new System.Drawing.Point(487, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 24);
            this.btnSearch.TabIndex = 272;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(1, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(80, 76);
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("黑体", 18F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(644, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(88, 42);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "预约";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1307, 751);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tabControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 83);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1301, 565);
            this.panel5.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("黑体", 14F);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1301, 565);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvItem);
            this.tabPage1.Font = new System.Drawing.Font("黑体", 14F);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1293, 532);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "预订列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 14F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.SortNo,
            this.Operation,
            this.checkDetail,
            this.lookOrder,
            this.appointDate,
            this.advanceNo,
            this.custPhone,
            this.custName,
            this.StoreName,
            this.takeStoreName,
            this.makeStoreName,
            this.payAmt,
            this.unPayAmt,
            this.orderStatusName,
            this.noticeStatusName,
            this.remark,
            this.startTime,
            this.endTime,
            this.useStatus,
            this.payName,
            this.id,
            this.Column2});
            this.dgvItem.CustomFormats = "N2";
            this.dgvItem.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(3, 3);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvItem.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItem.RowTemplate.Height = 40;
            this.dgvItem.Size = new System.Drawing.Size(1287, 526);
            this.dgvItem.TabIndex = 27;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.DataPropertyName = "dgvCheckBox";
            this.dgvCheckBox.HeaderText = "选择";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheckBox.Width = 50;
            // 
            // SortNo
            // 
            this.SortNo.DataPropertyName = "SortNo";
            this.SortNo.HeaderText = "序号";
            this.SortNo.Name = "SortNo";
            this.SortNo.Width = 70;
            // 
            // Operation
            // 
            this.Operation.ActiveLinkColor = System.Drawing.Color.Empty;
            this.Operation.DataPropertyName = "Operation";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Operation.DefaultCellStyle = dataGridViewCellStyle5;
            this.Operation.HeaderText = "修改";
            this.Operation.LinkColor = System.Drawing.Color.Blue;
            this.Operation.Name = "Operation";
            this.Operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Operation.Text = "修改";
            this.Operation.UseColumnTextForLinkValue = true;
            this.Operation.Visible = false;
            this.Operation.VisitedLinkColor = System.Drawing.Color.Empty;
            this.Operation.Width = 60;
            // 
            // checkDetail
            // 
            this.checkDetail.ActiveLinkColor = System.Drawing.Color.Empty;
            this.checkDetail.DataPropertyName = "checkDetail";
            this.checkDetail.HeaderText = "明细";
            this.checkDetail.Name = "checkDetail";
            this.checkDetail.Text = "查看";
            this.checkDetail.Width = 60;
            // 
            // lookOrder
            // 
            this.lookOrder.DataPropertyName = "lookOrder";
            this.lookOrder.HeaderText = "详情";
            this.lookOrder.Name = "lookOrder";
            this.lookOrder.ReadOnly = true;
            this.lookOrder.Text = "详情";
            this.lookOrder.Width = 60;
            // 
            // appointDate
            // 
            this.appointDate.DataPropertyName = "appointDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.appointDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.appointDate.HeaderText = "下单时间";
            this.appointDate.Name = "appointDate";
            this.appointDate.ReadOnly = true;
            this.appointDate.Width = 120;
            // 
            // advanceNo
            // 
            this.advanceNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.advanceNo.DataPropertyName = "advanceNo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.advanceNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.advanceNo.HeaderText = "预约单号";
            this.advanceNo.Name = "advanceNo";
            this.advanceNo.Width = 113;
            // 
            // custPhone
            // 
            this.custPhone.DataPropertyName = "custPhone";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.custPhone.DefaultCellStyle = dataGridViewCellStyle8;
            this.custPhone.FillWeight = 80F;
            this.custPhone.HeaderText = "顾客电话";
            this.custPhone.MaxInputLength = 8;
            this.custPhone.MinimumWidth = 100;
            this.custPhone.Name = "custPhone";
            this.custPhone.Width = 140;
            // 
            // custName
            // 
            this.custName.DataPropertyName = "custName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.custName.DefaultCellStyle = dataGridViewCellStyle9;
            this.custName.HeaderText = "顾客姓名";
            this.custName.MaxInputLength = 8;
            this.custName.MinimumWidth = 70;
            this.custName.Name = "custName";
            // 
            // StoreName
            // 
            this.StoreName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.StoreName.DataPropertyName = "storeName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StoreName.DefaultCellStyle = dataGridViewCellStyle10;
            this.StoreName.HeaderText = "下单门店";
            this.StoreName.Name = "StoreName";
            this.StoreName.Width = 113;
            // 
            // takeStoreName
            // 
            this.takeStoreName.DataPropertyName = "takeStoreName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.takeStoreName.DefaultCellStyle = dataGridViewCellStyle11;
            this.takeStoreName.HeaderText = "取货门店";
            this.takeStoreName.Name = "takeStoreName";
            this.takeStoreName.ReadOnly = true;
            // 
            // makeStoreName
            // 
            this.makeStoreName.DataPropertyName = "makeStoreName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.makeStoreName.DefaultCellStyle = dataGridViewCellStyle12;
            this.makeStoreName.HeaderText = "生产门店";
            this.makeStoreName.Name = "makeStoreName";
            this.makeStoreName.ReadOnly = true;
            // 
            // payAmt
            // 
            this.payAmt.DataPropertyName = "payAmt";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.payAmt.DefaultCellStyle = dataGridViewCellStyle13;
            this.payAmt.HeaderText = "预定金";
            this.payAmt.MaxInputLength = 8;
            this.payAmt.MinimumWidth = 85;
            this.payAmt.Name = "payAmt";
            this.payAmt.Width = 85;
            // 
            // unPayAmt
            // 
            this.unPayAmt.DataPropertyName = "unPayAmt";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.unPayAmt.DefaultCellStyle = dataGridViewCellStyle14;
            this.unPayAmt.HeaderText = "待付款";
            this.unPayAmt.Name = "unPayAmt";
            this.unPayAmt.ReadOnly = true;
            // 
            // orderStatusName
            // 
            this.orderStatusName.DataPropertyName = "orderStatusName";
            this.orderStatusName.HeaderText = "订单状态";
            this.orderStatusName.Name = "orderStatusName";
            // 
            // noticeStatusName
            // 
            this.noticeStatusName.DataPropertyName = "noticeStatusName";
            this.noticeStatusName.HeaderText = "下发状态";
            this.noticeStatusName.Name = "noticeStatusName";
            this.noticeStatusName.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.remark.DataPropertyName = "remark";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.remark.DefaultCellStyle = dataGridViewCellStyle15;
            this.remark.HeaderText = "备注";
            this.remark.MinimumWidth = 160;
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            // 
            // startTime
            // 
            this.startTime.DataPropertyName = "startTime";
            this.startTime.HeaderText = "开始时间";
            this.startTime.Name = "startTime";
            this.startTime.Visible = false;
            // 
            // endTime
            // 
            this.endTime.DataPropertyName = "endTime";
            this.endTime.HeaderText = "结束日期";
            this.endTime.Name = "endTime";
            this.endTime.Visible = false;
            // 
            // useStatus
            // 
            this.useStatus.DataPropertyName = "useStatus";
            this.useStatus.HeaderText = "useStatus";
            this.useStatus.Name = "useStatus";
            this.useStatus.Visible = false;
            // 
            // payName
            // 
            this.payName.DataPropertyName = "payName";
            this.payName.HeaderText = "支付状态";
            this.payName.Name = "payName";
            this.payName.Visible = false;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "手工单号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvMingxi);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1293, 532);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "预订明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvMingxi
            // 
            this.dgvMingxi.AllowUserToAddRows = false;
            this.dgvMingxi.AllowUserToDeleteRows = false;
            this.dgvMingxi.AllowUserToResizeRows = false;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.LightCyan;
            this.dgvMingxi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvMingxi.BackgroundColor = System.Drawing.Color.White;
            this.dgvMingxi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMingxi.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle17.Font = new System.Drawing.Font("黑体", 14F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvMingxi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvMingxi.ColumnHeadersHeight = 40;
            this.dgvMingxi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMingxi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.ItemCode,
            this.dataGridViewTextBoxColumn1,
            this.itemRetailPrice,
            this.ItemQty,
            this.dataGridViewTextBoxColumn9});
            this.dgvMingxi.CustomFormats = "N2";
            this.dgvMingxi.CustomGridColumns = null;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMingxi.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvMingxi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMingxi.EnableHeadersVisualStyles = false;
            this.dgvMingxi.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvMingxi.Location = new System.Drawing.Point(3, 3);
            this.dgvMingxi.Name = "dgvMingxi";
            this.dgvMingxi.RowHeadersVisible = false;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvMingxi.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvMingxi.RowTemplate.Height = 40;
            this.dgvMingxi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMingxi.Size = new System.Drawing.Size(1287, 526);
            this.dgvMingxi.TabIndex = 28;
            this.dgvMingxi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMingxi_CellClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "SortNo";
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ItemCode.DefaultCellStyle = dataGridViewCellStyle20;
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 80;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 200;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ItemName";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewTextBoxColumn1.HeaderText = "项目名称";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 110;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // itemRetailPrice
            // 
            this.itemRetailPrice.DataPropertyName = "itemRetailPrice";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.itemRetailPrice.DefaultCellStyle = dataGridViewCellStyle22;
            this.itemRetailPrice.HeaderText = "零售价";
            this.itemRetailPrice.Name = "itemRetailPrice";
            this.itemRetailPrice.ReadOnly = true;
            this.itemRetailPrice.Width = 120;
            // 
            // ItemQty
            // 
            this.ItemQty.DataPropertyName = "ItemQty";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N2";
            dataGridViewCellStyle23.NullValue = "N2";
            this.ItemQty.DefaultCellStyle = dataGridViewCellStyle23;
            this.ItemQty.HeaderText = "预约数量";
            this.ItemQty.Name = "ItemQty";
            this.ItemQty.ReadOnly = true;
            this.ItemQty.Width = 120;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn9.HeaderText = "id";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel3.Controls.Add(this.btnRefund);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.btnReprint);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 691);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1307, 60);
            this.panel3.TabIndex = 3;
            // 
            // btnRefund
            // 
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_tijiao;
            this.btnRefund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefund.FlatAppearance.BorderSize = 0;
            this.btnRefund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefund.Font = new System.Drawing.Font("黑体", 20F);
            this.btnRefund.ForeColor = System.Drawing.Color.White;
            this.btnRefund.FunctionName = null;
            this.btnRefund.KeyCode = System.Windows.Forms.Keys.F2;
            this.btnRefund.Location = new System.Drawing.Point(1061, 8);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(114, 45);
            this.btnRefund.TabIndex = 7;
            this.btnRefund.Text = "取消F2";
            this.btnRefund.UseVisualStyleBackColor = false;
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_tijiao;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 20F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(1185, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(115, 45);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "新增F1";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReprint
            // 
            this.btnReprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReprint.BackColor = System.Drawing.Color.Transparent;
            this.btnReprint.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_select;
            this.btnReprint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReprint.FlatAppearance.BorderSize = 0;
            this.btnReprint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReprint.Font = new System.Drawing.Font("黑体", 20F);
            this.btnReprint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnReprint.FunctionName = null;
            this.btnReprint.Location = new System.Drawing.Point(937, 8);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(114, 45);
            this.btnReprint.TabIndex = 6;
            this.btnReprint.Text = "重印";
            this.btnReprint.UseVisualStyleBackColor = false;
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pagerControl1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 654);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1301, 37);
            this.panel4.TabIndex = 4;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1301, 37);
            this.pagerControl1.TabIndex = 51;
            // 
            // FrmAdVanceOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1307, 751);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAdVanceOrder";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmAppointment_Load);
            this.pnlTitle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.palSearch.ResumeLayout(false);
            this.palSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMingxi)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel palSearch;
        private DrasaRia.TControl.TButton lblOneMonty;
        private DrasaRia.TControl.TButton lblSevenDay;
        private DrasaRia.TControl.TButton lblThreeDay;
        private DrasaRia.TControl.TButton lblToDay;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DrasaRia.TControl.TDataGridView dgvMingxi;
        private System.Windows.Forms.CheckBox chbChose;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private DrasaRia.TControl.TButton btnReprint;
        private DrasaRia.TControl.TButton lblSearch;
        private DrasaRia.TControl.TButton btnRefund;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.ComboBox cmborderMode;
        private System.Windows.Forms.ComboBox cmbbusType;
        private System.Windows.Forms.ComboBox cmborderStatus;
        private System.Windows.Forms.ComboBox cmbqueryMode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortNo;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewLinkColumn checkDetail;
        private System.Windows.Forms.DataGridViewLinkColumn lookOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn appointDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn advanceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn custPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn takeStoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn makeStoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn unPayAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn noticeStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn startTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn endTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn useStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn payName;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.Panel pnlTitle;
    }
}
