namespace DrasaRia.MainMenu
{
    partial class FrmIntellectSettingThree
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIntellectSettingThree));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xxNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.none = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pHeader = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnItemAiType = new System.Windows.Forms.Button();
            this.lblSFMsg = new System.Windows.Forms.Label();
            this.btnCreateVoice = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSetup = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.palKeyboard = new System.Windows.Forms.Panel();
            this.ucBarcodekeyboard1 = new UCBarcodekeyboard();
            this.palItem = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.btnStudy = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.palReturnInfo = new System.Windows.Forms.Panel();
            this.txtReturnInfo = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCurItemCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.palCurItemName = new System.Windows.Forms.Panel();
            this.lblCurItemName = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.picStudyImg = new System.Windows.Forms.PictureBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnDelLast = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
            this.pHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.palKeyboard.SuspendLayout();
            this.palItem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.palReturnInfo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.palCurItemName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStudyImg)).BeginInit();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.69108F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.30892F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 212F));
            this.tableLayoutPanel1.Controls.Add(this.dgvItem, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.palKeyboard, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.palItem, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 346F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1292, 780);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeColumns = false;
            this.dgvItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 16F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.ItemName,
            this.ItemCode,
            this.xxNum,
            this.idDataGridViewTextBoxColumn,
            this.none});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.itemMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(160, 217, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(3, 65);
            this.dgvItem.Name = "dgvItem";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowHeadersWidth = 40;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 20F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(160, 217, 246);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvItem.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvItem.RowTemplate.Height = 100;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(616, 366);
            this.dgvItem.TabIndex = 1;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 70;
            // 
            // ItemName
            // 
            this.ItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ItemName.DataPropertyName = "ItemName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ItemName.DefaultCellStyle = dataGridViewCellStyle7;
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.MinimumWidth = 160;
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ItemCode.DefaultCellStyle = dataGridViewCellStyle8;
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 100;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 114;
            // 
            // xxNum
            // 
            this.xxNum.DataPropertyName = "strAiNum";
            this.xxNum.HeaderText = "学习次数";
            this.xxNum.Name = "xxNum";
            this.xxNum.ReadOnly = true;
            this.xxNum.Width = 114;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 5;
            // 
            // none
            // 
            this.none.HeaderText = "";
            this.none.Name = "none";
            this.none.ReadOnly = true;
            this.none.Width = 5;
            // 
            // itemMasterBindingSource
            // 
            this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.tableLayoutPanel1.SetColumnSpan(this.pHeader, 4);
            this.pHeader.Controls.Add(this.label6);
            this.pHeader.Controls.Add(this.btnItemAiType);
            this.pHeader.Controls.Add(this.lblSFMsg);
            this.pHeader.Controls.Add(this.btnCreateVoice);
            this.pHeader.Controls.Add(this.label4);
            this.pHeader.Controls.Add(this.btnSetup);
            this.pHeader.Controls.Add(this.lblTitle);
            this.pHeader.Controls.Add(this.picExit);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1292, 62);
            this.pHeader.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 16F);
            this.label6.Location = new System.Drawing.Point(285, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(406, 22);
            this.label6.TabIndex = 337;
            this.label6.Text = "学习次数不实时显示，重新进入界面刷新";
            this.label6.Visible = false;
            // 
            // btnItemAiType
            // 
            this.btnItemAiType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnItemAiType.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.btnItemAiType.FlatAppearance.BorderSize = 0;
            this.btnItemAiType.Font = new System.Drawing.Font("宋体", 16F);
            this.btnItemAiType.ForeColor = System.Drawing.Color.White;
            this.btnItemAiType.Location = new System.Drawing.Point(853, 6);
            this.btnItemAiType.Margin = new System.Windows.Forms.Padding(0);
            this.btnItemAiType.Name = "btnItemAiType";
            this.btnItemAiType.Size = new System.Drawing.Size(180, 50);
            this.btnItemAiType.TabIndex = 336;
            this.btnItemAiType.Text = "全部商品";
            this.btnItemAiType.UseVisualStyleBackColor = false;
            this.btnItemAiType.Visible = false;
            this.btnItemAiType.Click += new System.EventHandler(this.btnItemAiType_Click);
            // 
            // lblSFMsg
            // 
            this.lblSFMsg.AutoSize = true;
            this.lblSFMsg.Font = new System.Drawing.Font("宋体", 16F);
            this.lblSFMsg.ForeColor = System.Drawing.Color.Black;
            this.lblSFMsg.Location = new System.Drawing.Point(808, 7);
            this.lblSFMsg.Name = "lblSFMsg";
            this.lblSFMsg.Size = new System.Drawing.Size(252, 44);
            this.lblSFMsg.TabIndex = 335;
            this.lblSFMsg.Text = "食方算法不支持单独学习\r\n模式,前往边销售边学习";
            this.lblSFMsg.Visible = false;
            // 
            // btnCreateVoice
            // 
            this.btnCreateVoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateVoice.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.btnCreateVoice.FlatAppearance.BorderSize = 0;
            this.btnCreateVoice.Font = new System.Drawing.Font("宋体", 16F);
            this.btnCreateVoice.ForeColor = System.Drawing.Color.White;
            this.btnCreateVoice.Location = new System.Drawing.Point(1064, 6);
            this.btnCreateVoice.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateVoice.Name = "btnCreateVoice";
            this.btnCreateVoice.Size = new System.Drawing.Size(157, 50);
            this.btnCreateVoice.TabIndex = 0;
            this.btnCreateVoice.Text = "一键生成语音";
            this.btnCreateVoice.UseVisualStyleBackColor = false;
            this.btnCreateVoice.Click += new System.EventHandler(this.btnCreateVoice_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 20F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(242, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(568, 27);
            this.label4.TabIndex = 334;
            this.label4.Text = "-->步骤:第一步选中商品;第二步点击学习按钮";
            // 
            // btnSetup
            // 
            this.btnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetup.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_setup;
            this.btnSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSetup.Location = new System.Drawing.Point(1232, 0);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(60, 60);
            this.btnSetup.TabIndex = 333;
            this.btnSetup.TabStop = false;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 26F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(98, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(155, 35);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "智能设置";
            // 
            // picExit
            // 
            this.picExit.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(0, -13);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(92, 87);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 3;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // palKeyboard
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.palKeyboard, 4);
            this.palKeyboard.Controls.Add(this.ucBarcodekeyboard1);
            this.palKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palKeyboard.Location = new System.Drawing.Point(0, 434);
            this.palKeyboard.Margin = new System.Windows.Forms.Padding(0);
            this.palKeyboard.Name = "palKeyboard";
            this.palKeyboard.Size = new System.Drawing.Size(1292, 346);
            this.palKeyboard.TabIndex = 0;
            // 
            // ucBarcodekeyboard1
            // 
            this.ucBarcodekeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucBarcodekeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBarcodekeyboard1.Location = new System.Drawing.Point(0, 0);
            this.ucBarcodekeyboard1.Name = "ucBarcodekeyboard1";
            this.ucBarcodekeyboard1.Size = new System.Drawing.Size(1292, 346);
            this.ucBarcodekeyboard1.TabIndex = 0;
            // 
            // palItem
            // 
            this.palItem.Controls.Add(this.panel1);
            this.palItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palItem.Location = new System.Drawing.Point(623, 62);
            this.palItem.Margin = new System.Windows.Forms.Padding(0);
            this.palItem.Name = "palItem";
            this.palItem.Size = new System.Drawing.Size(456, 372);
            this.palItem.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 372);
            this.panel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 306F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnStudy, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel6, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel7, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.palReturnInfo, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel15, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.picStudyImg, 3, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(456, 372);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 115);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(129, 40);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 16F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "信息提示区";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(150, 115);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(306, 40);
            this.panel3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblLine1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 114);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(129, 1);
            this.panel4.TabIndex = 2;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.Gray;
            this.lblLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine1.Location = new System.Drawing.Point(0, 0);
            this.lblLine1.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(129, 1);
            this.lblLine1.TabIndex = 15;
            // 
            // btnStudy
            // 
            this.btnStudy.BackColor = System.Drawing.Color.FromArgb(238, 127, 48);
            this.btnStudy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnStudy.FlatAppearance.BorderSize = 0;
            this.btnStudy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStudy.Font = new System.Drawing.Font("Microsoft JhengHei", 35F, System.Drawing.FontStyle.Bold);
            this.btnStudy.ForeColor = System.Drawing.Color.White;
            this.btnStudy.Location = new System.Drawing.Point(150, 10);
            this.btnStudy.Margin = new System.Windows.Forms.Padding(0);
            this.btnStudy.Name = "btnStudy";
            this.btnStudy.Size = new System.Drawing.Size(306, 104);
            this.btnStudy.TabIndex = 8;
            this.btnStudy.Text = "学习";
            this.btnStudy.UseVisualStyleBackColor = false;
            this.btnStudy.Click += new System.EventHandler(this.btnStudy_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblLine2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 155);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(129, 1);
            this.panel5.TabIndex = 3;
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.Gray;
            this.lblLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine2.Location = new System.Drawing.Point(0, 0);
            this.lblLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(129, 1);
            this.lblLine2.TabIndex = 16;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblLine3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(150, 114);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(306, 1);
            this.panel6.TabIndex = 4;
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.Gray;
            this.lblLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine3.Location = new System.Drawing.Point(0, 0);
            this.lblLine3.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(306, 1);
            this.lblLine3.TabIndex = 16;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblLine4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(150, 155);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(306, 1);
            this.panel7.TabIndex = 5;
            // 
            // lblLine4
            // 
            this.lblLine4.BackColor = System.Drawing.Color.Gray;
            this.lblLine4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine4.Location = new System.Drawing.Point(0, 0);
            this.lblLine4.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(306, 1);
            this.lblLine4.TabIndex = 17;
            // 
            // palReturnInfo
            // 
            this.palReturnInfo.Controls.Add(this.txtReturnInfo);
            this.palReturnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palReturnInfo.Location = new System.Drawing.Point(0, 156);
            this.palReturnInfo.Margin = new System.Windows.Forms.Padding(0);
            this.palReturnInfo.Name = "palReturnInfo";
            this.palReturnInfo.Size = new System.Drawing.Size(129, 216);
            this.palReturnInfo.TabIndex = 9;
            // 
            // txtReturnInfo
            // 
            this.txtReturnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReturnInfo.Font = new System.Drawing.Font("宋体", 16F);
            this.txtReturnInfo.ForeColor = System.Drawing.Color.FromArgb(238, 127, 48);
            this.txtReturnInfo.Location = new System.Drawing.Point(0, 0);
            this.txtReturnInfo.Multiline = true;
            this.txtReturnInfo.Name = "txtReturnInfo";
            this.txtReturnInfo.Size = new System.Drawing.Size(129, 216);
            this.txtReturnInfo.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel9, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(129, 114);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gray;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(0, 40);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 1);
            this.label5.TabIndex = 335;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblCurItemCode);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(129, 40);
            this.panel8.TabIndex = 0;
            // 
            // lblCurItemCode
            // 
            this.lblCurItemCode.AutoSize = true;
            this.lblCurItemCode.Location = new System.Drawing.Point(144, 13);
            this.lblCurItemCode.Name = "lblCurItemCode";
            this.lblCurItemCode.Size = new System.Drawing.Size(53, 12);
            this.lblCurItemCode.TabIndex = 2;
            this.lblCurItemCode.Text = "商品条码";
            this.lblCurItemCode.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 16F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "商品选中区";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.palCurItemName);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 41);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(129, 73);
            this.panel9.TabIndex = 1;
            // 
            // palCurItemName
            // 
            this.palCurItemName.Controls.Add(this.lblCurItemName);
            this.palCurItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palCurItemName.Location = new System.Drawing.Point(0, 0);
            this.palCurItemName.Margin = new System.Windows.Forms.Padding(0);
            this.palCurItemName.Name = "palCurItemName";
            this.palCurItemName.Size = new System.Drawing.Size(129, 73);
            this.palCurItemName.TabIndex = 10;
            // 
            // lblCurItemName
            // 
            this.lblCurItemName.AutoSize = true;
            this.lblCurItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurItemName.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurItemName.ForeColor = System.Drawing.Color.FromArgb(238, 127, 48);
            this.lblCurItemName.Location = new System.Drawing.Point(0, 0);
            this.lblCurItemName.Name = "lblCurItemName";
            this.lblCurItemName.Size = new System.Drawing.Size(0, 27);
            this.lblCurItemName.TabIndex = 0;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Gray;
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(129, 0);
            this.panel15.Margin = new System.Windows.Forms.Padding(0);
            this.panel15.Name = "panel15";
            this.tableLayoutPanel2.SetRowSpan(this.panel15, 5);
            this.panel15.Size = new System.Drawing.Size(1, 372);
            this.panel15.TabIndex = 11;
            // 
            // picStudyImg
            // 
            this.picStudyImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picStudyImg.Location = new System.Drawing.Point(150, 156);
            this.picStudyImg.Margin = new System.Windows.Forms.Padding(0);
            this.picStudyImg.Name = "picStudyImg";
            this.picStudyImg.Size = new System.Drawing.Size(306, 214);
            this.picStudyImg.TabIndex = 12;
            this.picStudyImg.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label3);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(622, 62);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1, 372);
            this.panel10.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gray;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 372);
            this.label3.TabIndex = 18;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.tableLayoutPanel4);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(1079, 62);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(213, 372);
            this.panel11.TabIndex = 5;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel4.Controls.Add(this.panel12, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel13, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel14, 1, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(213, 372);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 10);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.tableLayoutPanel4.SetRowSpan(this.panel12, 3);
            this.panel12.Size = new System.Drawing.Size(20, 338);
            this.panel12.TabIndex = 11;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnDelLast);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(20, 10);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(130, 164);
            this.panel13.TabIndex = 13;
            // 
            // btnDelLast
            // 
            this.btnDelLast.BackColor = System.Drawing.Color.Transparent;
            this.btnDelLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelLast.BackgroundImage")));
            this.btnDelLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelLast.FlatAppearance.BorderSize = 0;
            this.btnDelLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelLast.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelLast.ForeColor = System.Drawing.Color.White;
            this.btnDelLast.Location = new System.Drawing.Point(0, 0);
            this.btnDelLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelLast.Name = "btnDelLast";
            this.btnDelLast.Size = new System.Drawing.Size(130, 164);
            this.btnDelLast.TabIndex = 9;
            this.btnDelLast.UseVisualStyleBackColor = false;
            this.btnDelLast.Click += new System.EventHandler(this.btnDelLast_Click);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.btnDel);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(20, 184);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(130, 164);
            this.panel14.TabIndex = 14;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(0, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(130, 164);
            this.btnDel.TabIndex = 10;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FrmIntellectSettingThree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1292, 780);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmIntellectSettingThree";
            this.Text = "星云收银";
            this.Load += new System.EventHandler(this.FrmIntellectSettingThree_Load);
            this.Shown += new System.EventHandler(this.FrmIntellectSettingThree_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
            this.pHeader.ResumeLayout(false);
            this.pHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.palKeyboard.ResumeLayout(false);
            this.palItem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.palReturnInfo.ResumeLayout(false);
            this.palReturnInfo.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.palCurItemName.ResumeLayout(false);
            this.palCurItemName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStudyImg)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel palKeyboard;
        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.PictureBox btnSetup;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblLine4;
        public System.Windows.Forms.Button btnStudy;
        private System.Windows.Forms.Panel palItem;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCurItemCode;
        private System.Windows.Forms.Panel palReturnInfo;
        private System.Windows.Forms.TextBox txtReturnInfo;
        private System.Windows.Forms.Panel palCurItemName;
        private System.Windows.Forms.Label lblCurItemName;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnCreateVoice;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.Button btnDel;
        public System.Windows.Forms.Button btnDelLast;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private UCBarcodekeyboard ucBarcodekeyboard1;
        private System.Windows.Forms.Label lblSFMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn xxNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn none;
        private System.Windows.Forms.Button btnItemAiType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox picStudyImg;
    }
}
