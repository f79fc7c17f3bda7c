namespace DrasaRia
{
    partial class FrmTicketPay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTicketPay));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.btnUSE = new DrasaRia.TControl.TButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSearch = new TextBoxWatermark.WatermarkTextBox();
            this.pnlmiddle = new System.Windows.Forms.Panel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consume_second = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlXia = new System.Windows.Forms.Panel();
            this.lblunpaidAmt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblpaidAmt = new System.Windows.Forms.Label();
            this.lbldueAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblpaid = new System.Windows.Forms.Label();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lbldue = new System.Windows.Forms.Label();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlmiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.pnlXia.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlQuery, 0, 1);
            this.tbpHome.Controls.Add(this.pnlmiddle, 0, 2);
            this.tbpHome.Controls.Add(this.pnlXia, 0, 3);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.Size = new System.Drawing.Size(906, 592);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 63);
            this.pnlTitle.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(853, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 24;
            this.btnClose.TabStop = false;
            this.btnClose.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 23F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(392, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(78, 31);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "嘀券";
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.btnUSE);
            this.pnlQuery.Controls.Add(this.btnSearch);
            this.pnlQuery.Controls.Add(this.panel5);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuery.Location = new System.Drawing.Point(1, 64);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(1);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(904, 54);
            this.pnlQuery.TabIndex = 1;
            // 
            // btnUSE
            // 
            this.btnUSE.FlatAppearance.BorderSize = 0;
            this.btnUSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUSE.Font = new System.Drawing.Font("宋体", 12F);
            this.btnUSE.ForeColor = System.Drawing.Color.Black;
            this.btnUSE.FunctionName = null;
            this.btnUSE.Location = new System.Drawing.Point(604, 3);
            this.btnUSE.Name = "btnUSE";
            this.btnUSE.Size = new System.Drawing.Size(89, 48);
            this.btnUSE.TabIndex = 57;
            this.btnUSE.Text = "核销F1";
            this.btnUSE.UseVisualStyleBackColor = true;
            this.btnUSE.Click += new System.EventHandler(this.btnUSE_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(499, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(89, 48);
            this.btnSearch.TabIndex = 56;
            this.btnSearch.Text = "查询Enter";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImage = global::DrasaRia.Properties.Resources.login_in;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtSearch);
            this.panel5.Location = new System.Drawing.Point(253, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 48);
            this.panel5.TabIndex = 49;
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.EmptyTextTip = null;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 16F);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSearch.Location = new System.Drawing.Point(6, 14);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.ShortcutsEnabled = false;
            this.txtSearch.Size = new System.Drawing.Size(220, 25);
            this.txtSearch.TabIndex = 52;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // pnlmiddle
            // 
            this.pnlmiddle.Controls.Add(this.dgvAct);
            this.pnlmiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlmiddle.Location = new System.Drawing.Point(2, 119);
            this.pnlmiddle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pnlmiddle.Name = "pnlmiddle";
            this.pnlmiddle.Size = new System.Drawing.Size(902, 417);
            this.pnlmiddle.TabIndex = 2;
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.ColumnHeadersHeight = 35;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seq,
            this.ticketCode,
            this.ticketName,
            this.ticketContent,
            this.discount,
            this.consume_second,
            this.statusName,
            this.dgvBtnDelete});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(0, 0);
            this.dgvAct.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(902, 417);
            this.dgvAct.TabIndex = 47;
            this.dgvAct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAct_CellClick);
            this.dgvAct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvAct_KeyPress);
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.seq.DefaultCellStyle = dataGridViewCellStyle5;
            this.seq.HeaderText = "序号";
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            this.seq.Width = 55;
            // 
            // ticketCode
            // 
            this.ticketCode.DataPropertyName = "ticketCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ticketCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.ticketCode.HeaderText = "券码";
            this.ticketCode.Name = "ticketCode";
            this.ticketCode.ReadOnly = true;
            this.ticketCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ticketCode.Width = 120;
            // 
            // ticketName
            // 
            this.ticketName.DataPropertyName = "ticketName";
            this.ticketName.HeaderText = "券类型";
            this.ticketName.Name = "ticketName";
            this.ticketName.ReadOnly = true;
            this.ticketName.Width = 90;
            // 
            // ticketContent
            // 
            this.ticketContent.DataPropertyName = "ticketContent";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ticketContent.DefaultCellStyle = dataGridViewCellStyle7;
            this.ticketContent.HeaderText = "描述/规则";
            this.ticketContent.Name = "ticketContent";
            this.ticketContent.Width = 221;
            // 
            // discount
            // 
            this.discount.DataPropertyName = "discount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.discount.DefaultCellStyle = dataGridViewCellStyle8;
            this.discount.HeaderText = "可抵扣金额/折扣";
            this.discount.Name = "discount";
            this.discount.ReadOnly = true;
            this.discount.Width = 140;
            // 
            // consume_second
            // 
            this.consume_second.DataPropertyName = "consume_second";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Red;
            this.consume_second.DefaultCellStyle = dataGridViewCellStyle9;
            this.consume_second.HeaderText = "可用次数";
            this.consume_second.Name = "consume_second";
            this.consume_second.ReadOnly = true;
            this.consume_second.Width = 90;
            // 
            // statusName
            // 
            this.statusName.DataPropertyName = "statusName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Red;
            this.statusName.DefaultCellStyle = dataGridViewCellStyle10;
            this.statusName.HeaderText = "当前状态";
            this.statusName.Name = "statusName";
            this.statusName.ReadOnly = true;
            this.statusName.Width = 110;
            // 
            // dgvBtnDelete
            // 
            this.dgvBtnDelete.DataPropertyName = "dgvBtnDelete";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnDelete.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvBtnDelete.HeaderText = "删除";
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            this.dgvBtnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnDelete.Text = "删除";
            this.dgvBtnDelete.UseColumnTextForLinkValue = true;
            this.dgvBtnDelete.Width = 75;
            // 
            // pnlXia
            // 
            this.pnlXia.Controls.Add(this.lblunpaidAmt);
            this.pnlXia.Controls.Add(this.label3);
            this.pnlXia.Controls.Add(this.lblNumber);
            this.pnlXia.Controls.Add(this.lblpaidAmt);
            this.pnlXia.Controls.Add(this.lbldueAmt);
            this.pnlXia.Controls.Add(this.label2);
            this.pnlXia.Controls.Add(this.lblpaid);
            this.pnlXia.Controls.Add(this.btnCancel);
            this.pnlXia.Controls.Add(this.btnOK);
            this.pnlXia.Controls.Add(this.lbldue);
            this.pnlXia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlXia.Location = new System.Drawing.Point(1, 536);
            this.pnlXia.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlXia.Name = "pnlXia";
            this.pnlXia.Size = new System.Drawing.Size(904, 55);
            this.pnlXia.TabIndex = 3;
            // 
            // lblunpaidAmt
            // 
            this.lblunpaidAmt.AutoSize = true;
            this.lblunpaidAmt.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblunpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblunpaidAmt.Location = new System.Drawing.Point(479, 20);
            this.lblunpaidAmt.Name = "lblunpaidAmt";
            this.lblunpaidAmt.Size = new System.Drawing.Size(18, 17);
            this.lblunpaidAmt.TabIndex = 68;
            this.lblunpaidAmt.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(396, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 17);
            this.label3.TabIndex = 67;
            this.label3.Text = "未付金额:";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNumber.ForeColor = System.Drawing.Color.Red;
            this.lblNumber.Location = new System.Drawing.Point(670, 20);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(18, 17);
            this.lblNumber.TabIndex = 66;
            this.lblNumber.Text = "0";
            // 
            // lblpaidAmt
            // 
            this.lblpaidAmt.AutoSize = true;
            this.lblpaidAmt.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblpaidAmt.Location = new System.Drawing.Point(279, 19);
            this.lblpaidAmt.Name = "lblpaidAmt";
            this.lblpaidAmt.Size = new System.Drawing.Size(18, 17);
            this.lblpaidAmt.TabIndex = 65;
            this.lblpaidAmt.Text = "0";
            // 
            // lbldueAmt
            // 
            this.lbldueAmt.AutoSize = true;
            this.lbldueAmt.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbldueAmt.ForeColor = System.Drawing.Color.Red;
            this.lbldueAmt.Location = new System.Drawing.Point(85, 19);
            this.lbldueAmt.Name = "lbldueAmt";
            this.lbldueAmt.Size = new System.Drawing.Size(18, 17);
            this.lbldueAmt.TabIndex = 64;
            this.lbldueAmt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(586, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 17);
            this.label2.TabIndex = 63;
            this.label2.Text = "已核销券:";
            // 
            // lblpaid
            // 
            this.lblpaid.AutoSize = true;
            this.lblpaid.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpaid.Location = new System.Drawing.Point(196, 18);
            this.lblpaid.Name = "lblpaid";
            this.lblpaid.Size = new System.Drawing.Size(90, 17);
            this.lblpaid.TabIndex = 62;
            this.lblpaid.Text = "优惠金额:";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(810, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 40);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(713, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 40);
            this.btnOK.TabIndex = 60;
            this.btnOK.Text = "确认F2";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbldue
            // 
            this.lbldue.AutoSize = true;
            this.lbldue.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbldue.Location = new System.Drawing.Point(3, 18);
            this.lbldue.Name = "lbldue";
            this.lbldue.Size = new System.Drawing.Size(90, 17);
            this.lbldue.TabIndex = 59;
            this.lbldue.Text = "应付金额:";
            // 
            // FrmTicketPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 592);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTicketPay";
            this.Text = "滴券";
            this.Shown += new System.EventHandler(this.FrmTicketPay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTicketPay_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlmiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.pnlXia.ResumeLayout(false);
            this.pnlXia.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.Panel panel5;
        public TextBoxWatermark.WatermarkTextBox txtSearch;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Panel pnlmiddle;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel pnlXia;
        private System.Windows.Forms.Label lbldue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblpaid;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Label lbldueAmt;
        private System.Windows.Forms.Label lblpaidAmt;
        private System.Windows.Forms.Label lblNumber;
        private DrasaRia.TControl.TButton btnUSE;
        private System.Windows.Forms.Label lblunpaidAmt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn consume_second;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusName;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnDelete;
    }
}
