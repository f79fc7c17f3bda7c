namespace DrasaRia.CustManageUI
{
    partial class FrmCustProducts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustProducts));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lkllblTimesBuyLedger = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.ImgColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.proCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.ucOtherAllkeyboard1 = new UCOtherAllkeyboard();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lkllblTimesBuyLedger);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 45);
            this.panel1.TabIndex = 2;
            // 
            // lkllblTimesBuyLedger
            // 
            this.lkllblTimesBuyLedger.AutoSize = true;
            this.lkllblTimesBuyLedger.BackColor = System.Drawing.Color.Transparent;
            this.lkllblTimesBuyLedger.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lkllblTimesBuyLedger.Font = new System.Drawing.Font("宋体", 18F);
            this.lkllblTimesBuyLedger.LinkColor = System.Drawing.Color.Black;
            this.lkllblTimesBuyLedger.Location = new System.Drawing.Point(782, 9);
            this.lkllblTimesBuyLedger.Name = "lkllblTimesBuyLedger";
            this.lkllblTimesBuyLedger.Size = new System.Drawing.Size(58, 24);
            this.lkllblTimesBuyLedger.TabIndex = 41;
            this.lkllblTimesBuyLedger.TabStop = true;
            this.lkllblTimesBuyLedger.Text = "调单";
            this.lkllblTimesBuyLedger.Click += new System.EventHandler(this.lkllblTimesBuyLedger_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(850, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 21;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(378, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "购买会员产品";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 47);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(895, 664);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtRemark);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.lblLine1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.lklblSalesman);
            this.panel3.Controls.Add(this.lblPrint);
            this.panel3.Controls.Add(this.picPrint);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Location = new System.Drawing.Point(0, 600);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(895, 64);
            this.panel3.TabIndex = 37;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark.Location = new System.Drawing.Point(413, 7);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(202, 50);
            this.txtRemark.TabIndex = 166;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F);
            this.label10.Location = new System.Drawing.Point(359, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 16);
            this.label10.TabIndex = 165;
            this.label10.Text = "备注：";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(2, 0);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(892, 1);
            this.lblLine1.TabIndex = 164;
            this.lblLine1.Text = "label1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(185, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 44;
            this.label6.Text = "导购员";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSalesman.Location = new System.Drawing.Point(240, 22);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(112, 16);
            this.lklblSalesman.TabIndex = 43;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "点击选择(F7)";
            this.lklblSalesman.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklblSalesman_LinkClicked);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(59, 22);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(104, 16);
            this.lblPrint.TabIndex = 42;
            this.lblPrint.Text = "打印单据(F6)";
            this.lblPrint.Click += new System.EventHandler(this.lblPrint_Click);
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(27, 16);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 41;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(758, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(626, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pagerControl1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(895, 600);
            this.tableLayoutPanel2.TabIndex = 38;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblLine4);
            this.panel2.Controls.Add(this.txtKeyword);
            this.panel2.Controls.Add(this.btnKeyboard);
            this.panel2.Controls.Add(this.picTextBox);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(895, 48);
            this.panel2.TabIndex = 0;
            // 
            // lblLine4
            // 
            this.lblLine4.ForeColor = System.Drawing.Color.Black;
            this.lblLine4.Location = new System.Drawing.Point(-8, 44);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(900, 1);
            this.lblLine4.TabIndex = 270;
            this.lblLine4.Text = "lblLine4";
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyword.ForeColor = System.Drawing.Color.White;
            this.txtKeyword.Location = new System.Drawing.Point(13, 10);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(191, 24);
            this.txtKeyword.TabIndex = 170;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Location = new System.Drawing.Point(208, 9);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 28);
            this.btnKeyboard.TabIndex = 169;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // picTextBox
            // 
            this.picTextBox.BackColor = System.Drawing.Color.Transparent;
            this.picTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox.Location = new System.Drawing.Point(11, 2);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(241, 40);
            this.picTextBox.TabIndex = 168;
            this.picTextBox.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(252, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 167;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(3, 553);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(889, 42);
            this.pagerControl1.TabIndex = 8;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.dgvAct, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 158);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(895, 392);
            this.tableLayoutPanel3.TabIndex = 9;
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.ColumnHeadersHeight = 32;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.ColumnHeadersVisible = false;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImgColumn,
            this.proCode,
            this.proName,
            this.proDays,
            this.proAmt,
            this.remark});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(3, 43);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.RowTemplate.Height = 32;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(889, 346);
            this.dgvAct.TabIndex = 0;
            this.dgvAct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAct_CellClick);
            this.dgvAct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAct_KeyDown);
            this.dgvAct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvAct_KeyPress);
            // 
            // ImgColumn
            // 
            this.ImgColumn.DataPropertyName = "actImage";
            this.ImgColumn.HeaderText = "单选";
            this.ImgColumn.Name = "ImgColumn";
            this.ImgColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ImgColumn.Width = 50;
            // 
            // proCode
            // 
            this.proCode.HeaderText = "产品编号";
            this.proCode.Name = "proCode";
            this.proCode.ReadOnly = true;
            this.proCode.Visible = false;
            // 
            // proName
            // 
            this.proName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.proName.DataPropertyName = "proName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.proName.DefaultCellStyle = dataGridViewCellStyle5;
            this.proName.HeaderText = "产品名称";
            this.proName.Name = "proName";
            this.proName.ReadOnly = true;
            this.proName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // proDays
            // 
            this.proDays.DataPropertyName = "proDays";
            this.proDays.HeaderText = "产品有效天数";
            this.proDays.Name = "proDays";
            this.proDays.ReadOnly = true;
            // 
            // proAmt
            // 
            this.proAmt.DataPropertyName = "proAmt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.proAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.proAmt.HeaderText = "产品价格";
            this.proAmt.Name = "proAmt";
            this.proAmt.ReadOnly = true;
            this.proAmt.Width = 120;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.remark.DefaultCellStyle = dataGridViewCellStyle7;
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            this.remark.Width = 220;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(895, 40);
            this.panel4.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(754, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 20);
            this.label7.TabIndex = 5;
            this.label7.Text = "备注";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(573, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "价格";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(449, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "有效天数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(218, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "产品名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "单选";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblF2);
            this.panel5.Controls.Add(this.lblF4);
            this.panel5.Controls.Add(this.lblF1);
            this.panel5.Controls.Add(this.lblF3);
            this.panel5.Controls.Add(this.lblF5);
            this.panel5.Controls.Add(this.tableLayoutPanel4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 48);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(895, 110);
            this.panel5.TabIndex = 1;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(323, -3);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(21, 16);
            this.lblF2.TabIndex = 33;
            this.lblF2.Text = "F2";
            this.lblF2.Visible = false;
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.BackColor = System.Drawing.Color.Transparent;
            this.lblF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF4.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(546, -3);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(21, 16);
            this.lblF4.TabIndex = 35;
            this.lblF4.Text = "F4";
            this.lblF4.Visible = false;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.Transparent;
            this.lblF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(209, -3);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 16);
            this.lblF1.TabIndex = 32;
            this.lblF1.Text = "F1";
            this.lblF1.Visible = false;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.Transparent;
            this.lblF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(435, -3);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(21, 16);
            this.lblF3.TabIndex = 34;
            this.lblF3.Text = "F3";
            this.lblF3.Visible = false;
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.BackColor = System.Drawing.Color.Transparent;
            this.lblF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF5.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF5.Location = new System.Drawing.Point(660, -3);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(21, 16);
            this.lblF5.TabIndex = 36;
            this.lblF5.Text = "F5";
            this.lblF5.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Controls.Add(this.btnOther, 4, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(165, 6);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(561, 98);
            this.tableLayoutPanel4.TabIndex = 31;
            // 
            // btnOther
            // 
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOther.FunctionName = null;
            this.btnOther.KeyCode = System.Windows.Forms.Keys.F5;
            this.btnOther.Location = new System.Drawing.Point(451, 3);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(107, 92);
            this.btnOther.TabIndex = 7;
            this.btnOther.Tag = "";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // ucOtherAllkeyboard1
            // 
            this.ucOtherAllkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherAllkeyboard1.Location = new System.Drawing.Point(10, 90);
            this.ucOtherAllkeyboard1.Name = "ucOtherAllkeyboard1";
            this.ucOtherAllkeyboard1.Size = new System.Drawing.Size(503, 220);
            this.ucOtherAllkeyboard1.TabIndex = 12;
            this.ucOtherAllkeyboard1.Visible = false;
            // 
            // FrmCustProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 710);
            this.Controls.Add(this.ucOtherAllkeyboard1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustProducts";
            this.Text = "购买会员产品";
            this.Load += new System.EventHandler(this.FrmCustProducts_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustProducts_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustProducts_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel lkllblTimesBuyLedger;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.PictureBox picPrint;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLine4;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private System.Windows.Forms.PictureBox picTextBox;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DrasaRia.TControl.TButton btnOther;
        private System.Windows.Forms.DataGridViewImageColumn ImgColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn proCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn proName;
        private System.Windows.Forms.DataGridViewTextBoxColumn proDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn proAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private UCOtherAllkeyboard ucOtherAllkeyboard1;
    }
}
