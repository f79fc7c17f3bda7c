namespace DrasaRia.CustManageUI
{
    partial class FrmCustRepayment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustRepayment));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.pnloperate = new System.Windows.Forms.Panel();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.pagerControl = new DrasaRia.TControl.PagerControl();
            this.pnlView = new System.Windows.Forms.Panel();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.chkOk = new System.Windows.Forms.DataGridViewImageColumn();
            this.transNo = new System.Windows.Forms.DataGridViewLinkColumn();
            this.transName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alreadyPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThisTimeRepayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.lblSelectData = new System.Windows.Forms.Label();
            this.cbbAcountStatus = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpctEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpctBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlrefundNew = new System.Windows.Forms.Panel();
            this.lblSelectAmt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.txtrealityAmt = new System.Windows.Forms.TextBox();
            this.picRecharge = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblrefundAmt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCreditAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCust = new System.Windows.Forms.Label();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnloperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.pnlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.pnlrefundNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnloperate, 0, 5);
            this.tbpHome.Controls.Add(this.pagerControl, 0, 4);
            this.tbpHome.Controls.Add(this.pnlView, 0, 3);
            this.tbpHome.Controls.Add(this.pnlQuery, 0, 2);
            this.tbpHome.Controls.Add(this.pnlrefundNew, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 6;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.Size = new System.Drawing.Size(940, 716);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(940, 45);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(413, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(110, 24);
            this.lblTitle.TabIndex = 24;
            this.lblTitle.Text = "赊账还款";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(888, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 23;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnloperate
            // 
            this.pnloperate.Controls.Add(this.lblLine2);
            this.pnloperate.Controls.Add(this.label6);
            this.pnloperate.Controls.Add(this.btnOK);
            this.pnloperate.Controls.Add(this.lklblSalesman);
            this.pnloperate.Controls.Add(this.lblPrint);
            this.pnloperate.Controls.Add(this.picPrint);
            this.pnloperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnloperate.Location = new System.Drawing.Point(1, 652);
            this.pnloperate.Margin = new System.Windows.Forms.Padding(1);
            this.pnloperate.Name = "pnloperate";
            this.pnloperate.Size = new System.Drawing.Size(938, 63);
            this.pnloperate.TabIndex = 42;
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(2, 0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(935, 1);
            this.lblLine2.TabIndex = 165;
            this.lblLine2.Text = "label1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(185, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 51;
            this.label6.Text = "导购员";
            this.label6.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(818, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(114, 50);
            this.btnOK.TabIndex = 46;
            this.btnOK.Text = "还款Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSalesman.Location = new System.Drawing.Point(240, 20);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(112, 16);
            this.lklblSalesman.TabIndex = 50;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "点击选择(F7)";
            this.lklblSalesman.Visible = false;
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(48, 20);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(104, 16);
            this.lblPrint.TabIndex = 49;
            this.lblPrint.Text = "还款打印(F6)";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(16, 14);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 48;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // pagerControl
            // 
            this.pagerControl.BackColor = System.Drawing.Color.Transparent;
            this.pagerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl.Location = new System.Drawing.Point(2, 613);
            this.pagerControl.Margin = new System.Windows.Forms.Padding(2);
            this.pagerControl.Name = "pagerControl";
            this.pagerControl.PageIndex = 1;
            this.pagerControl.PageSize = 20;
            this.pagerControl.RecordCount = 0;
            this.pagerControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl.Size = new System.Drawing.Size(936, 36);
            this.pagerControl.TabIndex = 41;
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.picImage);
            this.pnlView.Controls.Add(this.dgvAct);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(1, 206);
            this.pnlView.Margin = new System.Windows.Forms.Padding(1);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(938, 404);
            this.pnlView.TabIndex = 43;
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picImage.Location = new System.Drawing.Point(13, 11);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(20, 20);
            this.picImage.TabIndex = 44;
            this.picImage.TabStop = false;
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.ColumnHeadersHeight = 40;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkOk,
            this.transNo,
            this.transName,
            this.transDate,
            this.transStatusName,
            this.payDate,
            this.ttlAmt,
            this.alreadyPayAmt,
            this.ThisTimeRepayAmt});
            this.dgvAct.CustomFormats = "NNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(0, 0);
            this.dgvAct.Margin = new System.Windows.Forms.Padding(2);
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 40;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvAct.Size = new System.Drawing.Size(938, 404);
            this.dgvAct.TabIndex = 0;
            this.dgvAct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAct_CellClick);
            this.dgvAct.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAct_EditingControlShowing);
            // 
            // chkOk
            // 
            this.chkOk.DataPropertyName = "actImage";
            this.chkOk.HeaderText = "";
            this.chkOk.Name = "chkOk";
            this.chkOk.Width = 45;
            // 
            // transNo
            // 
            this.transNo.DataPropertyName = "transNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.transNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.transNo.HeaderText = "单据号";
            this.transNo.Name = "transNo";
            this.transNo.ReadOnly = true;
            this.transNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.transNo.Width = 215;
            // 
            // transName
            // 
            this.transName.DataPropertyName = "transName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.transName.DefaultCellStyle = dataGridViewCellStyle5;
            this.transName.HeaderText = "类型";
            this.transName.Name = "transName";
            this.transName.ReadOnly = true;
            this.transName.Width = 70;
            // 
            // transDate
            // 
            this.transDate.DataPropertyName = "transDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.transDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.transDate.HeaderText = "销售日期";
            this.transDate.Name = "transDate";
            this.transDate.ReadOnly = true;
            // 
            // transStatusName
            // 
            this.transStatusName.DataPropertyName = "transStatusName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.transStatusName.DefaultCellStyle = dataGridViewCellStyle7;
            this.transStatusName.HeaderText = "还款状态";
            this.transStatusName.Name = "transStatusName";
            this.transStatusName.ReadOnly = true;
            this.transStatusName.Width = 80;
            // 
            // payDate
            // 
            this.payDate.DataPropertyName = "payDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.payDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.payDate.HeaderText = "还款日期";
            this.payDate.Name = "payDate";
            this.payDate.ReadOnly = true;
            // 
            // ttlAmt
            // 
            this.ttlAmt.DataPropertyName = "ttlAmt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ttlAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.ttlAmt.HeaderText = "赊账金额";
            this.ttlAmt.Name = "ttlAmt";
            this.ttlAmt.ReadOnly = true;
            this.ttlAmt.Width = 106;
            // 
            // alreadyPayAmt
            // 
            this.alreadyPayAmt.DataPropertyName = "alreadyPayAmt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.alreadyPayAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.alreadyPayAmt.HeaderText = "已还金额";
            this.alreadyPayAmt.Name = "alreadyPayAmt";
            this.alreadyPayAmt.ReadOnly = true;
            this.alreadyPayAmt.Width = 106;
            // 
            // ThisTimeRepayAmt
            // 
            this.ThisTimeRepayAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ThisTimeRepayAmt.DataPropertyName = "ThisTimeRepayAmt";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ThisTimeRepayAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.ThisTimeRepayAmt.HeaderText = "本次还款";
            this.ThisTimeRepayAmt.Name = "ThisTimeRepayAmt";
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.lblSelectData);
            this.pnlQuery.Controls.Add(this.cbbAcountStatus);
            this.pnlQuery.Controls.Add(this.btnQuery);
            this.pnlQuery.Controls.Add(this.label10);
            this.pnlQuery.Controls.Add(this.label9);
            this.pnlQuery.Controls.Add(this.dtpctEnd);
            this.pnlQuery.Controls.Add(this.dtpctBegin);
            this.pnlQuery.Controls.Add(this.label1);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuery.Location = new System.Drawing.Point(0, 165);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(940, 40);
            this.pnlQuery.TabIndex = 1;
            // 
            // lblSelectData
            // 
            this.lblSelectData.AutoSize = true;
            this.lblSelectData.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSelectData.Location = new System.Drawing.Point(564, 14);
            this.lblSelectData.Name = "lblSelectData";
            this.lblSelectData.Size = new System.Drawing.Size(136, 16);
            this.lblSelectData.TabIndex = 31;
            this.lblSelectData.Text = "已选中的单据(0):";
            // 
            // cbbAcountStatus
            // 
            this.cbbAcountStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAcountStatus.Font = new System.Drawing.Font("宋体", 11F);
            this.cbbAcountStatus.FormattingEnabled = true;
            this.cbbAcountStatus.Location = new System.Drawing.Point(405, 10);
            this.cbbAcountStatus.Name = "cbbAcountStatus";
            this.cbbAcountStatus.Size = new System.Drawing.Size(153, 23);
            this.cbbAcountStatus.TabIndex = 30;
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Location = new System.Drawing.Point(711, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 30);
            this.btnQuery.TabIndex = 29;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label10.Location = new System.Drawing.Point(329, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 28;
            this.label10.Text = "还款状态";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10F);
            this.label9.Location = new System.Drawing.Point(188, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 14);
            this.label9.TabIndex = 25;
            this.label9.Text = "至";
            // 
            // dtpctEnd
            // 
            this.dtpctEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpctEnd.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpctEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpctEnd.Location = new System.Drawing.Point(214, 8);
            this.dtpctEnd.Name = "dtpctEnd";
            this.dtpctEnd.Size = new System.Drawing.Size(107, 24);
            this.dtpctEnd.TabIndex = 24;
            this.dtpctEnd.Value = new System.DateTime(2018, 9, 30, 0, 0, 0, 0);
            // 
            // dtpctBegin
            // 
            this.dtpctBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpctBegin.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpctBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpctBegin.Location = new System.Drawing.Point(79, 8);
            this.dtpctBegin.Name = "dtpctBegin";
            this.dtpctBegin.Size = new System.Drawing.Size(104, 24);
            this.dtpctBegin.TabIndex = 23;
            this.dtpctBegin.Value = new System.DateTime(2018, 1, 1, 19, 34, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label1.Location = new System.Drawing.Point(5, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "销售日期";
            // 
            // pnlrefundNew
            // 
            this.pnlrefundNew.Controls.Add(this.lblSelectAmt);
            this.pnlrefundNew.Controls.Add(this.label3);
            this.pnlrefundNew.Controls.Add(this.lblLine1);
            this.pnlrefundNew.Controls.Add(this.txtrealityAmt);
            this.pnlrefundNew.Controls.Add(this.picRecharge);
            this.pnlrefundNew.Controls.Add(this.label11);
            this.pnlrefundNew.Controls.Add(this.lblrefundAmt);
            this.pnlrefundNew.Controls.Add(this.label5);
            this.pnlrefundNew.Controls.Add(this.label4);
            this.pnlrefundNew.Controls.Add(this.lblCreditAmt);
            this.pnlrefundNew.Controls.Add(this.label2);
            this.pnlrefundNew.Controls.Add(this.lblCust);
            this.pnlrefundNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlrefundNew.Location = new System.Drawing.Point(2, 47);
            this.pnlrefundNew.Margin = new System.Windows.Forms.Padding(2);
            this.pnlrefundNew.Name = "pnlrefundNew";
            this.pnlrefundNew.Size = new System.Drawing.Size(936, 116);
            this.pnlrefundNew.TabIndex = 44;
            // 
            // lblSelectAmt
            // 
            this.lblSelectAmt.AutoSize = true;
            this.lblSelectAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lblSelectAmt.ForeColor = System.Drawing.Color.Red;
            this.lblSelectAmt.Location = new System.Drawing.Point(504, 69);
            this.lblSelectAmt.Name = "lblSelectAmt";
            this.lblSelectAmt.Size = new System.Drawing.Size(19, 20);
            this.lblSelectAmt.TabIndex = 45;
            this.lblSelectAmt.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F);
            this.label3.Location = new System.Drawing.Point(305, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 19);
            this.label3.TabIndex = 44;
            this.label3.Text = "已选还款单据总金额：";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(-6, 115);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(941, 1);
            this.lblLine1.TabIndex = 43;
            this.lblLine1.Text = "label1";
            // 
            // txtrealityAmt
            // 
            this.txtrealityAmt.BackColor = System.Drawing.Color.White;
            this.txtrealityAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtrealityAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.txtrealityAmt.ForeColor = System.Drawing.Color.Red;
            this.txtrealityAmt.Location = new System.Drawing.Point(169, 67);
            this.txtrealityAmt.MaxLength = 6;
            this.txtrealityAmt.Name = "txtrealityAmt";
            this.txtrealityAmt.Size = new System.Drawing.Size(115, 23);
            this.txtrealityAmt.TabIndex = 1;
            this.txtrealityAmt.Text = "0";
            this.txtrealityAmt.TextChanged += new System.EventHandler(this.txtrealityAmt_TextChanged);
            // 
            // picRecharge
            // 
            this.picRecharge.BackColor = System.Drawing.Color.White;
            this.picRecharge.Location = new System.Drawing.Point(164, 60);
            this.picRecharge.Name = "picRecharge";
            this.picRecharge.Size = new System.Drawing.Size(138, 35);
            this.picRecharge.TabIndex = 37;
            this.picRecharge.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 14F);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(3, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(161, 19);
            this.label11.TabIndex = 9;
            this.label11.Text = "本次实还款金额：";
            // 
            // lblrefundAmt
            // 
            this.lblrefundAmt.AutoSize = true;
            this.lblrefundAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lblrefundAmt.ForeColor = System.Drawing.Color.Red;
            this.lblrefundAmt.Location = new System.Drawing.Point(808, 15);
            this.lblrefundAmt.Name = "lblrefundAmt";
            this.lblrefundAmt.Size = new System.Drawing.Size(19, 20);
            this.lblrefundAmt.TabIndex = 8;
            this.lblrefundAmt.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 14F);
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(622, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 19);
            this.label5.TabIndex = 7;
            this.label5.Text = "本次可用还款金额：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14F);
            this.label4.Location = new System.Drawing.Point(380, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "赊账总金额：";
            // 
            // lblCreditAmt
            // 
            this.lblCreditAmt.AutoSize = true;
            this.lblCreditAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lblCreditAmt.ForeColor = System.Drawing.Color.Red;
            this.lblCreditAmt.Location = new System.Drawing.Point(504, 15);
            this.lblCreditAmt.Name = "lblCreditAmt";
            this.lblCreditAmt.Size = new System.Drawing.Size(19, 20);
            this.lblCreditAmt.TabIndex = 6;
            this.lblCreditAmt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(59, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "当前会员：";
            // 
            // lblCust
            // 
            this.lblCust.AutoSize = true;
            this.lblCust.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCust.Location = new System.Drawing.Point(166, 19);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(56, 16);
            this.lblCust.TabIndex = 4;
            this.lblCust.Text = "label3";
            // 
            // FrmCustRepayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 716);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustRepayment";
            this.Text = "赊账还款";
            this.Shown += new System.EventHandler(this.FrmCustRepayment_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustRepayment_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustRepayment_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnloperate.ResumeLayout(false);
            this.pnloperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.pnlView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.pnlrefundNew.ResumeLayout(false);
            this.pnlrefundNew.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpctEnd;
        private System.Windows.Forms.DateTimePicker dtpctBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSelectData;
        private System.Windows.Forms.ComboBox cbbAcountStatus;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label10;
        private DrasaRia.TControl.PagerControl pagerControl;
        private System.Windows.Forms.Panel pnloperate;
        private System.Windows.Forms.Label label6;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Panel pnlView;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Panel pnlrefundNew;
        private System.Windows.Forms.DataGridViewImageColumn chkOk;
        private System.Windows.Forms.DataGridViewLinkColumn transNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn transName;
        private System.Windows.Forms.DataGridViewTextBoxColumn transDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn transStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn payDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn alreadyPayAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThisTimeRepayAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCreditAmt;
        private System.Windows.Forms.Label lblrefundAmt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtrealityAmt;
        private System.Windows.Forms.PictureBox picRecharge;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblSelectAmt;
        private System.Windows.Forms.Label label3;
    }
}
