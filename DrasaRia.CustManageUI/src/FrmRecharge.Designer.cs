namespace DrasaRia.CustManageUI
{
    partial class FrmRecharge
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecharge));
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.PicBusinessOrder = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lkllblRechargeLedger = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.currentAmt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBox_Recharge = new System.Windows.Forms.TextBox();
            this.LBCust = new System.Windows.Forms.Label();
            this.txtBox_Addition = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucNumsKey1 = new DrasaRia.TControl.UcNumsKey();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.ImgColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblRctMsg = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lklblRecRate = new System.Windows.Forms.LinkLabel();
            this.lblTtlFreeAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.ptbRemark = new System.Windows.Forms.PictureBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblZengSong = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.labelH = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.picAddition = new System.Windows.Forms.PictureBox();
            this.picRecharge = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBusinessOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.PicBusinessOrder);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lkllblRechargeLedger);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 45);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 18F);
            this.linkLabel1.ForeColor = System.Drawing.Color.White;
            this.linkLabel1.LinkColor = System.Drawing.Color.Black;
            this.linkLabel1.Location = new System.Drawing.Point(661, 10);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(106, 24);
            this.linkLabel1.TabIndex = 331;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "充值退款";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // PicBusinessOrder
            // 
            this.PicBusinessOrder.BackColor = System.Drawing.Color.Transparent;
            this.PicBusinessOrder.BackgroundImage = Resource.Abnormal;
            this.PicBusinessOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicBusinessOrder.Location = new System.Drawing.Point(858, 7);
            this.PicBusinessOrder.Name = "PicBusinessOrder";
            this.PicBusinessOrder.Size = new System.Drawing.Size(30, 30);
            this.PicBusinessOrder.TabIndex = 329;
            this.PicBusinessOrder.TabStop = false;
            this.PicBusinessOrder.Click += new System.EventHandler(this.PicBusinessOrderClick);
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.return1;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(3, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(45, 45);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // lkllblRechargeLedger
            // 
            this.lkllblRechargeLedger.AutoSize = true;
            this.lkllblRechargeLedger.BackColor = System.Drawing.Color.Transparent;
            this.lkllblRechargeLedger.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lkllblRechargeLedger.Font = new System.Drawing.Font("宋体", 18F);
            this.lkllblRechargeLedger.LinkColor = System.Drawing.Color.Black;
            this.lkllblRechargeLedger.Location = new System.Drawing.Point(782, 10);
            this.lkllblRechargeLedger.Name = "lkllblRechargeLedger";
            this.lkllblRechargeLedger.Size = new System.Drawing.Size(58, 24);
            this.lkllblRechargeLedger.TabIndex = 40;
            this.lkllblRechargeLedger.TabStop = true;
            this.lkllblRechargeLedger.Text = "历史";
            this.lkllblRechargeLedger.Click += new System.EventHandler(this.lkllblRechargeLedger_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(381, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "会员充值";
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.BackColor = System.Drawing.Color.Transparent;
            this.lblF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF5.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF5.Location = new System.Drawing.Point(642, 139);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(21, 16);
            this.lblF5.TabIndex = 30;
            this.lblF5.Text = "F5";
            this.lblF5.Visible = false;
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.BackColor = System.Drawing.Color.Transparent;
            this.lblF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF4.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(529, 139);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(21, 16);
            this.lblF4.TabIndex = 29;
            this.lblF4.Text = "F4";
            this.lblF4.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 14F);
            this.label8.Location = new System.Drawing.Point(461, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 19);
            this.label8.TabIndex = 31;
            this.label8.Text = "当前余额：";
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.Transparent;
            this.lblF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(417, 139);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(21, 16);
            this.lblF3.TabIndex = 28;
            this.lblF3.Text = "F3";
            this.lblF3.Visible = false;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.Transparent;
            this.lblF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF1.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(194, 139);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 16);
            this.lblF1.TabIndex = 26;
            this.lblF1.Text = "F1";
            this.lblF1.Visible = false;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(305, 139);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(21, 16);
            this.lblF2.TabIndex = 27;
            this.lblF2.Text = "F2";
            this.lblF2.Visible = false;
            // 
            // currentAmt
            // 
            this.currentAmt.AutoSize = true;
            this.currentAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.currentAmt.Location = new System.Drawing.Point(568, 31);
            this.currentAmt.Name = "currentAmt";
            this.currentAmt.Size = new System.Drawing.Size(56, 16);
            this.currentAmt.TabIndex = 32;
            this.currentAmt.Text = "label3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 14F);
            this.label5.Location = new System.Drawing.Point(461, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 19);
            this.label5.TabIndex = 5;
            this.label5.Text = "赠送金额：";
            // 
            // txtBox_Recharge
            // 
            this.txtBox_Recharge.BackColor = System.Drawing.Color.White;
            this.txtBox_Recharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_Recharge.Font = new System.Drawing.Font("宋体", 15F);
            this.txtBox_Recharge.ForeColor = System.Drawing.Color.Red;
            this.txtBox_Recharge.Location = new System.Drawing.Point(214, 77);
            this.txtBox_Recharge.MaxLength = 8;
            this.txtBox_Recharge.Name = "txtBox_Recharge";
            this.txtBox_Recharge.Size = new System.Drawing.Size(115, 23);
            this.txtBox_Recharge.TabIndex = 0;
            this.txtBox_Recharge.Enter += new System.EventHandler(this.txtBox_Recharge_Enter);
            this.txtBox_Recharge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRecharge_KeyDown);
            this.txtBox_Recharge.MouseLeave += new System.EventHandler(this.txtBox_Recharge_MouseLeave);
            // 
            // LBCust
            // 
            this.LBCust.AutoSize = true;
            this.LBCust.Font = new System.Drawing.Font("宋体", 12F);
            this.LBCust.Location = new System.Drawing.Point(211, 30);
            this.LBCust.Name = "LBCust";
            this.LBCust.Size = new System.Drawing.Size(56, 16);
            this.LBCust.TabIndex = 2;
            this.LBCust.Text = "label3";
            // 
            // txtBox_Addition
            // 
            this.txtBox_Addition.BackColor = System.Drawing.Color.White;
            this.txtBox_Addition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_Addition.Font = new System.Drawing.Font("宋体", 14F);
            this.txtBox_Addition.ForeColor = System.Drawing.Color.Red;
            this.txtBox_Addition.Location = new System.Drawing.Point(575, 79);
            this.txtBox_Addition.MaxLength = 8;
            this.txtBox_Addition.Name = "txtBox_Addition";
            this.txtBox_Addition.Size = new System.Drawing.Size(113, 22);
            this.txtBox_Addition.TabIndex = 1;
            this.txtBox_Addition.Enter += new System.EventHandler(this.txtBox_Addition_Enter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnOther, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(147, 147);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(561, 98);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // btnOther
            // 
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            // panel2
            // 
            this.panel2.Controls.Add(this.ucNumsKey1);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(30, 273);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(836, 252);
            this.panel2.TabIndex = 33;
            // 
            // ucNumsKey1
            // 
            this.ucNumsKey1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumsKey1.Location = new System.Drawing.Point(497, 14);
            this.ucNumsKey1.Name = "ucNumsKey1";
            this.ucNumsKey1.Size = new System.Drawing.Size(329, 221);
            this.ucNumsKey1.TabIndex = 9;
            this.ucNumsKey1.keyboard += new DrasaRia.TControl.UcNumsKey.KeyboardEventHandler(this.ucNumsKey1_keyboard);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvAct);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 13F);
            this.groupBox1.Location = new System.Drawing.Point(27, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(456, 221);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "活动列表";
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAct.ColumnHeadersHeight = 32;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.ColumnHeadersVisible = false;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImgColumn,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dgvAct.CustomFormats = "NNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(4, 22);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.ReadOnly = true;
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(448, 192);
            this.dgvAct.TabIndex = 0;
            this.dgvAct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAct_CellClick);
            this.dgvAct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvAct_KeyPress);
            // 
            // ImgColumn
            // 
            this.ImgColumn.DataPropertyName = "actImage";
            this.ImgColumn.HeaderText = "单选";
            this.ImgColumn.Name = "ImgColumn";
            this.ImgColumn.ReadOnly = true;
            this.ImgColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ImgColumn.Width = 50;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "RechangeName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column1.HeaderText = "活动名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "CustGradeId";
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "RechageItem";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "RechageValue";
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "FreeItem";
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "FreeValue";
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // lblLine3
            // 
            this.lblLine3.ForeColor = System.Drawing.Color.Black;
            this.lblLine3.Location = new System.Drawing.Point(1, 590);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(894, 1);
            this.lblLine3.TabIndex = 43;
            this.lblLine3.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F);
            this.label1.Location = new System.Drawing.Point(104, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前会员：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14F);
            this.label4.Location = new System.Drawing.Point(104, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 19);
            this.label4.TabIndex = 3;
            this.label4.Text = "充值金额：";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(45, 624);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(136, 16);
            this.lblPrint.TabIndex = 38;
            this.lblPrint.Text = "打印充值单据(F6)";
            this.lblPrint.Click += new System.EventHandler(this.lblPrint_Click);
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSalesman.Location = new System.Drawing.Point(350, 624);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(112, 16);
            this.lklblSalesman.TabIndex = 39;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "点击选择(F7)";
            this.lklblSalesman.Click += new System.EventHandler(this.lklblSalesman_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(295, 624);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 40;
            this.label6.Text = "导购员";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblRctMsg);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.lklblRecRate);
            this.panel3.Controls.Add(this.lblTtlFreeAmt);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.lblF5);
            this.panel3.Controls.Add(this.txtRemark);
            this.panel3.Controls.Add(this.ptbRemark);
            this.panel3.Controls.Add(this.lblRemarks);
            this.panel3.Controls.Add(this.lblZengSong);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtNum);
            this.panel3.Controls.Add(this.lblLine3);
            this.panel3.Controls.Add(this.labelH);
            this.panel3.Controls.Add(this.lblLine2);
            this.panel3.Controls.Add(this.lblLine1);
            this.panel3.Controls.Add(this.lblF2);
            this.panel3.Controls.Add(this.lblF1);
            this.panel3.Controls.Add(this.lblF3);
            this.panel3.Controls.Add(this.lblF4);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.lklblSalesman);
            this.panel3.Controls.Add(this.lblPrint);
            this.panel3.Controls.Add(this.picPrint);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Controls.Add(this.txtBox_Addition);
            this.panel3.Controls.Add(this.LBCust);
            this.panel3.Controls.Add(this.picAddition);
            this.panel3.Controls.Add(this.txtBox_Recharge);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.picRecharge);
            this.panel3.Controls.Add(this.currentAmt);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(4, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(893, 675);
            this.panel3.TabIndex = 37;
            // 
            // lblRctMsg
            // 
            this.lblRctMsg.AutoSize = true;
            this.lblRctMsg.Font = new System.Drawing.Font("宋体", 12F);
            this.lblRctMsg.ForeColor = System.Drawing.Color.Red;
            this.lblRctMsg.Location = new System.Drawing.Point(529, 549);
            this.lblRctMsg.Name = "lblRctMsg";
            this.lblRctMsg.Size = new System.Drawing.Size(120, 16);
            this.lblRctMsg.TabIndex = 55;
            this.lblRctMsg.Text = "未达到免单额度";
            this.lblRctMsg.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(773, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 14);
            this.label9.TabIndex = 54;
            this.label9.Text = "已开启充值至总店";
            this.label9.Visible = false;
            // 
            // lklblRecRate
            // 
            this.lklblRecRate.AutoSize = true;
            this.lklblRecRate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblRecRate.Location = new System.Drawing.Point(484, 624);
            this.lklblRecRate.Name = "lklblRecRate";
            this.lklblRecRate.Size = new System.Drawing.Size(112, 16);
            this.lklblRecRate.TabIndex = 53;
            this.lklblRecRate.TabStop = true;
            this.lklblRecRate.Text = "提成比例(F9)";
            this.lklblRecRate.Click += new System.EventHandler(this.lklblRecRate_Click);
            // 
            // lblTtlFreeAmt
            // 
            this.lblTtlFreeAmt.AutoSize = true;
            this.lblTtlFreeAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTtlFreeAmt.Location = new System.Drawing.Point(766, 29);
            this.lblTtlFreeAmt.Name = "lblTtlFreeAmt";
            this.lblTtlFreeAmt.Size = new System.Drawing.Size(56, 16);
            this.lblTtlFreeAmt.TabIndex = 52;
            this.lblTtlFreeAmt.Text = "label3";
            this.lblTtlFreeAmt.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 14F);
            this.label10.Location = new System.Drawing.Point(669, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 19);
            this.label10.TabIndex = 51;
            this.label10.Text = "赠送余额：";
            this.label10.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(353, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 12);
            this.label7.TabIndex = 50;
            this.label7.Text = "没有自定义充值权限";
            this.label7.Visible = false;
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("微軟正黑體", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark.Location = new System.Drawing.Point(126, 539);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(376, 35);
            this.txtRemark.TabIndex = 49;
            // 
            // ptbRemark
            // 
            this.ptbRemark.BackColor = System.Drawing.Color.White;
            this.ptbRemark.Location = new System.Drawing.Point(108, 534);
            this.ptbRemark.Name = "ptbRemark";
            this.ptbRemark.Size = new System.Drawing.Size(405, 45);
            this.ptbRemark.TabIndex = 48;
            this.ptbRemark.TabStop = false;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("宋体", 14F);
            this.lblRemarks.Location = new System.Drawing.Point(53, 546);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(66, 19);
            this.lblRemarks.TabIndex = 47;
            this.lblRemarks.Text = "备注：";
            // 
            // lblZengSong
            // 
            this.lblZengSong.AutoSize = true;
            this.lblZengSong.Font = new System.Drawing.Font("宋体", 9F);
            this.lblZengSong.ForeColor = System.Drawing.Color.Red;
            this.lblZengSong.Location = new System.Drawing.Point(716, 86);
            this.lblZengSong.Name = "lblZengSong";
            this.lblZengSong.Size = new System.Drawing.Size(89, 12);
            this.lblZengSong.TabIndex = 46;
            this.lblZengSong.Text = "无手动赠送权限";
            this.lblZengSong.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(254, 624);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 45;
            this.label3.Text = "份";
            // 
            // txtNum
            // 
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("微軟正黑體", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNum.Location = new System.Drawing.Point(183, 618);
            this.txtNum.MaxLength = 10;
            this.txtNum.Multiline = true;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(66, 30);
            this.txtNum.TabIndex = 44;
            this.txtNum.Text = "1";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // labelH
            // 
            this.labelH.ForeColor = System.Drawing.Color.Black;
            this.labelH.Location = new System.Drawing.Point(437, 23);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(1, 75);
            this.labelH.TabIndex = 43;
            // 
            // lblLine2
            // 
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(26, 254);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(850, 1);
            this.lblLine2.TabIndex = 42;
            this.lblLine2.Text = "label1";
            // 
            // lblLine1
            // 
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(44, 137);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(800, 1);
            this.lblLine1.TabIndex = 42;
            this.lblLine1.Text = "label1";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(757, 607);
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
            this.btnOK.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(627, 607);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(13, 618);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 37;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // picAddition
            // 
            this.picAddition.BackColor = System.Drawing.Color.White;
            this.picAddition.Location = new System.Drawing.Point(571, 73);
            this.picAddition.Name = "picAddition";
            this.picAddition.Size = new System.Drawing.Size(138, 35);
            this.picAddition.TabIndex = 36;
            this.picAddition.TabStop = false;
            // 
            // picRecharge
            // 
            this.picRecharge.BackColor = System.Drawing.Color.White;
            this.picRecharge.Location = new System.Drawing.Point(209, 73);
            this.picRecharge.Name = "picRecharge";
            this.picRecharge.Size = new System.Drawing.Size(138, 35);
            this.picRecharge.TabIndex = 35;
            this.picRecharge.TabStop = false;
            // 
            // FrmRecharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 723);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRecharge";
            this.Text = "会员充值";
            this.Load += new System.EventHandler(this.FrmRecharge_Load);
            this.Shown += new System.EventHandler(this.FrmRecharge_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmRecharge_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRecharge_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBusinessOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label currentAmt;
        private System.Windows.Forms.PictureBox picRecharge;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBox_Recharge;
        private System.Windows.Forms.PictureBox picAddition;
        private System.Windows.Forms.Label LBCust;
        private System.Windows.Forms.TextBox txtBox_Addition;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrasaRia.TControl.TButton btnOther;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label labelH;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.DataGridViewImageColumn ImgColumn;
        private System.Windows.Forms.DataGridViewLinkColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.LinkLabel lkllblRechargeLedger;
        private System.Windows.Forms.Label label3;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private System.Windows.Forms.Label lblZengSong;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.PictureBox ptbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTtlFreeAmt;
        private System.Windows.Forms.Label label10;
        private DrasaRia.TControl.UcNumsKey ucNumsKey1;
        private System.Windows.Forms.LinkLabel lklblRecRate;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox PicBusinessOrder;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblRctMsg;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
