namespace DrasaRia.CustManageUI
{
    partial class FrmCustMakeCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustMakeCard));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtCardNo = new TextBoxWatermark.WatermarkTextBox();
            this.btnActivation = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.dgvCard = new DrasaRia.TControl.TDataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardXpNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeByName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblResultWriteData = new System.Windows.Forms.Label();
            this.btnWriteData = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSnr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblResultConnect = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSec = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(896, 48);
            this.lblTitle.TabIndex = 103;
            this.lblTitle.Text = "制卡";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(848, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 48);
            this.btnClose.TabIndex = 288;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(884, 683);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "卡号列表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dgvCard, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pagerControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 683);
            this.tableLayoutPanel1.TabIndex = 106;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel4.Controls.Add(this.btnSelect);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.btnActivation);
            this.panel4.Controls.Add(this.btnDelete);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 603);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(884, 80);
            this.panel4.TabIndex = 104;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.FunctionName = null;
            this.btnSelect.Location = new System.Drawing.Point(200, 18);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(114, 50);
            this.btnSelect.TabIndex = 269;
            this.btnSelect.Text = "查询Enter";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtCardNo);
            this.panel5.Location = new System.Drawing.Point(7, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(192, 62);
            this.panel5.TabIndex = 268;
            // 
            // txtCardNo
            // 
            this.txtCardNo.BackColor = System.Drawing.Color.White;
            this.txtCardNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardNo.EmptyTextTip = null;
            this.txtCardNo.Font = new System.Drawing.Font("黑体", 18F);
            this.txtCardNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCardNo.Location = new System.Drawing.Point(4, 20);
            this.txtCardNo.Margin = new System.Windows.Forms.Padding(0);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(185, 28);
            this.txtCardNo.TabIndex = 0;
            // 
            // btnActivation
            // 
            this.btnActivation.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnActivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivation.Font = new System.Drawing.Font("宋体", 12F);
            this.btnActivation.ForeColor = System.Drawing.Color.Black;
            this.btnActivation.FunctionName = null;
            this.btnActivation.Location = new System.Drawing.Point(498, 18);
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.Size = new System.Drawing.Size(114, 50);
            this.btnActivation.TabIndex = 3;
            this.btnActivation.Text = "激活(F1)";
            this.btnActivation.UseVisualStyleBackColor = false;
            this.btnActivation.Click += new System.EventHandler(this.btnActivation_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 12F);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(627, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(114, 50);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除(Delete)";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(755, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消 ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvCard
            // 
            this.dgvCard.AllowUserToAddRows = false;
            this.dgvCard.AllowUserToDeleteRows = false;
            this.dgvCard.AllowUserToResizeColumns = false;
            this.dgvCard.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvCard.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCard.BackgroundColor = System.Drawing.Color.White;
            this.dgvCard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCard.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCard.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCard.ColumnHeadersHeight = 32;
            this.dgvCard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.LineNo,
            this.cardNo,
            this.cardXpNo,
            this.cardTypeName,
            this.cardStatusName,
            this.createdByName,
            this.createdTime,
            this.activeByName,
            this.activeTime,
            this.cardType,
            this.cardStatus,
            this.Column8});
            this.dgvCard.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvCard.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCard.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCard.EnableHeadersVisualStyles = false;
            this.dgvCard.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCard.Location = new System.Drawing.Point(3, 3);
            this.dgvCard.MultiSelect = false;
            this.dgvCard.Name = "dgvCard";
            this.dgvCard.ReadOnly = true;
            this.dgvCard.RowHeadersVisible = false;
            this.dgvCard.RowHeadersWidth = 45;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCard.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCard.RowTemplate.Height = 45;
            this.dgvCard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCard.Size = new System.Drawing.Size(878, 551);
            this.dgvCard.TabIndex = 105;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // cardNo
            // 
            this.cardNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cardNo.DataPropertyName = "cardNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cardNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.cardNo.HeaderText = "卡号";
            this.cardNo.Name = "cardNo";
            this.cardNo.ReadOnly = true;
            this.cardNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cardXpNo
            // 
            this.cardXpNo.DataPropertyName = "cardXpNo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cardXpNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.cardXpNo.HeaderText = "芯片号";
            this.cardXpNo.Name = "cardXpNo";
            this.cardXpNo.ReadOnly = true;
            this.cardXpNo.Visible = false;
            this.cardXpNo.Width = 120;
            // 
            // cardTypeName
            // 
            this.cardTypeName.DataPropertyName = "cardTypeName";
            this.cardTypeName.HeaderText = "卡类型";
            this.cardTypeName.Name = "cardTypeName";
            this.cardTypeName.ReadOnly = true;
            this.cardTypeName.Width = 80;
            // 
            // cardStatusName
            // 
            this.cardStatusName.DataPropertyName = "cardStatusName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cardStatusName.DefaultCellStyle = dataGridViewCellStyle8;
            this.cardStatusName.HeaderText = "卡状态";
            this.cardStatusName.Name = "cardStatusName";
            this.cardStatusName.ReadOnly = true;
            this.cardStatusName.Width = 80;
            // 
            // createdByName
            // 
            this.createdByName.DataPropertyName = "createdByName";
            this.createdByName.HeaderText = "制卡人";
            this.createdByName.Name = "createdByName";
            this.createdByName.ReadOnly = true;
            this.createdByName.Width = 80;
            // 
            // createdTime
            // 
            this.createdTime.DataPropertyName = "createdTime";
            this.createdTime.HeaderText = "制卡时间";
            this.createdTime.Name = "createdTime";
            this.createdTime.ReadOnly = true;
            this.createdTime.Width = 170;
            // 
            // activeByName
            // 
            this.activeByName.DataPropertyName = "activeByName";
            this.activeByName.HeaderText = "激活人";
            this.activeByName.Name = "activeByName";
            this.activeByName.ReadOnly = true;
            this.activeByName.Width = 80;
            // 
            // activeTime
            // 
            this.activeTime.DataPropertyName = "activeTime";
            this.activeTime.HeaderText = "激活时间";
            this.activeTime.Name = "activeTime";
            this.activeTime.ReadOnly = true;
            this.activeTime.Width = 170;
            // 
            // cardType
            // 
            this.cardType.DataPropertyName = "cardType";
            this.cardType.HeaderText = "cardType";
            this.cardType.Name = "cardType";
            this.cardType.ReadOnly = true;
            this.cardType.Visible = false;
            this.cardType.Width = 120;
            // 
            // cardStatus
            // 
            this.cardStatus.DataPropertyName = "cardStatus";
            this.cardStatus.HeaderText = "cardStatus";
            this.cardStatus.Name = "cardStatus";
            this.cardStatus.ReadOnly = true;
            this.cardStatus.Visible = false;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "storeId";
            this.Column8.HeaderText = "storeId";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.pagerControl1.Location = new System.Drawing.Point(4, 561);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(4);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(876, 38);
            this.pagerControl1.TabIndex = 106;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.txtSec);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(884, 683);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "发卡";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.lblDate);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.btnWriteData);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.txtData);
            this.groupBox5.Font = new System.Drawing.Font("宋体", 16F);
            this.groupBox5.Location = new System.Drawing.Point(172, 301);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(513, 304);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "第二步";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(168, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(230, 22);
            this.label12.TabIndex = 20;
            this.label12.Text = "(卡面号只能填写数字)";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.ForeColor = System.Drawing.Color.Red;
            this.lblDate.Location = new System.Drawing.Point(356, 70);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(54, 22);
            this.lblDate.TabIndex = 19;
            this.lblDate.Text = "位数";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblResultWriteData);
            this.groupBox6.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox6.Location = new System.Drawing.Point(19, 214);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(475, 84);
            this.groupBox6.TabIndex = 17;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "状态提示";
            // 
            // lblResultWriteData
            // 
            this.lblResultWriteData.ForeColor = System.Drawing.Color.Red;
            this.lblResultWriteData.Location = new System.Drawing.Point(13, 26);
            this.lblResultWriteData.Name = "lblResultWriteData";
            this.lblResultWriteData.Size = new System.Drawing.Size(452, 46);
            this.lblResultWriteData.TabIndex = 13;
            // 
            // btnWriteData
            // 
            this.btnWriteData.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_select1;
            this.btnWriteData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWriteData.FlatAppearance.BorderSize = 0;
            this.btnWriteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteData.Font = new System.Drawing.Font("宋体", 16F);
            this.btnWriteData.Location = new System.Drawing.Point(172, 154);
            this.btnWriteData.Name = "btnWriteData";
            this.btnWriteData.Size = new System.Drawing.Size(180, 50);
            this.btnWriteData.TabIndex = 16;
            this.btnWriteData.Text = "制卡";
            this.btnWriteData.Click += new System.EventHandler(this.btnWriteData_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 16F);
            this.label10.Location = new System.Drawing.Point(21, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(146, 23);
            this.label10.TabIndex = 15;
            this.label10.Text = "输入卡面号:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(172, 64);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(180, 32);
            this.txtData.TabIndex = 11;
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtData_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(10, 282);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 15);
            this.label11.TabIndex = 18;
            this.label11.Text = "输入(1-15)";
            this.label11.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSnr);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 16F);
            this.groupBox1.Location = new System.Drawing.Point(172, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 235);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "第一步";
            // 
            // txtSnr
            // 
            this.txtSnr.Enabled = false;
            this.txtSnr.Font = new System.Drawing.Font("宋体", 12F);
            this.txtSnr.ForeColor = System.Drawing.Color.Red;
            this.txtSnr.Location = new System.Drawing.Point(172, 93);
            this.txtSnr.Name = "txtSnr";
            this.txtSnr.Size = new System.Drawing.Size(179, 26);
            this.txtSnr.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 16F);
            this.label5.Location = new System.Drawing.Point(36, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "卡片序列号:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblResultConnect);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox4.Location = new System.Drawing.Point(18, 144);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(475, 77);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "状态提示";
            // 
            // lblResultConnect
            // 
            this.lblResultConnect.ForeColor = System.Drawing.Color.Red;
            this.lblResultConnect.Location = new System.Drawing.Point(17, 24);
            this.lblResultConnect.Name = "lblResultConnect";
            this.lblResultConnect.Size = new System.Drawing.Size(452, 46);
            this.lblResultConnect.TabIndex = 13;
            // 
            // btnConnect
            // 
            this.btnConnect.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_select1;
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Font = new System.Drawing.Font("宋体", 16F);
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.Location = new System.Drawing.Point(172, 25);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(180, 50);
            this.btnConnect.TabIndex = 12;
            this.btnConnect.Text = "连接设备";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 16F);
            this.label9.Location = new System.Drawing.Point(16, 190);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "扇区号:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Visible = false;
            // 
            // txtSec
            // 
            this.txtSec.Enabled = false;
            this.txtSec.Font = new System.Drawing.Font("宋体", 16F);
            this.txtSec.Location = new System.Drawing.Point(20, 230);
            this.txtSec.Name = "txtSec";
            this.txtSec.Size = new System.Drawing.Size(73, 32);
            this.txtSec.TabIndex = 17;
            this.txtSec.Text = "1";
            this.txtSec.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 11F);
            this.tabControl1.Location = new System.Drawing.Point(4, 54);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(892, 712);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 289;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // FrmCustMakeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 768);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustMakeCard";
            this.ShowInTaskbar = false;
            this.Text = "1";
            this.Load += new System.EventHandler(this.FrmCustMakeCard_Load);
            this.Shown += new System.EventHandler(this.FrmCustMakeCard_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustMakeCard_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustMakeCard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCard)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private DrasaRia.TControl.TEscButton btnCancel;
        private DrasaRia.TControl.TDataGridView dgvCard;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSec;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblResultWriteData;
        private System.Windows.Forms.Button btnWriteData;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSnr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblResultConnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TabControl tabControl1;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnActivation;
        private System.Windows.Forms.Panel panel5;
        private TextBoxWatermark.WatermarkTextBox txtCardNo;
        private DrasaRia.TControl.TButton btnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardXpNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByName;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn activeByName;
        private System.Windows.Forms.DataGridViewTextBoxColumn activeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
    }
}
