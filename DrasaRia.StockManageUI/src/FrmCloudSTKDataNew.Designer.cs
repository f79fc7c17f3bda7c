namespace DrasaRia.StockManageUI
{
    partial class FrmCloudSTKDataNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCloudSTKDataNew));
            this.tbhome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvCate = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAll = new DrasaRia.TControl.TButton();
            this.btnCall = new DrasaRia.TControl.TButton();
            this.btnExt = new DrasaRia.TControl.TButton();
            this.btnQury = new DrasaRia.TControl.TButton();
            this.txtContext = new TextBoxWatermark.WatermarkTextBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblStkAmt = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblProfitAmt = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblProfitQty = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblstkCountQty = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblstkImageQty = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvStkResult = new DrasaRia.TControl.TDataGridView();
            this.liq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkImageQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkCountQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbhome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStkResult)).BeginInit();
            this.SuspendLayout();
            // 
            // tbhome
            // 
            this.tbhome.ColumnCount = 2;
            this.tbhome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tbhome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbhome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbhome.Controls.Add(this.panel1, 0, 1);
            this.tbhome.Controls.Add(this.panel2, 1, 1);
            this.tbhome.Controls.Add(this.panel4, 1, 3);
            this.tbhome.Controls.Add(this.panel3, 1, 2);
            this.tbhome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbhome.Location = new System.Drawing.Point(0, 0);
            this.tbhome.Name = "tbhome";
            this.tbhome.RowCount = 4;
            this.tbhome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbhome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbhome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbhome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbhome.Size = new System.Drawing.Size(1041, 700);
            this.tbhome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.tbhome.SetColumnSpan(this.pnlTitle, 2);
            this.pnlTitle.Controls.Add(this.picExit);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1039, 46);
            this.pnlTitle.TabIndex = 1;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // picExit
            // 
            this.picExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(1003, 10);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(25, 25);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 7;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(390, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "盘点差异数据信息";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvCate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 49);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.tbhome.SetRowSpan(this.panel1, 3);
            this.panel1.Size = new System.Drawing.Size(158, 650);
            this.panel1.TabIndex = 3;
            // 
            // tvCate
            // 
            this.tvCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCate.Font = new System.Drawing.Font("宋体", 11F);
            this.tvCate.Location = new System.Drawing.Point(0, 0);
            this.tvCate.Name = "tvCate";
            this.tvCate.Size = new System.Drawing.Size(158, 650);
            this.tvCate.TabIndex = 0;
            this.tvCate.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCate_BeforeSelect);
            this.tvCate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCate_AfterSelect);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAll);
            this.panel2.Controls.Add(this.btnCall);
            this.panel2.Controls.Add(this.btnExt);
            this.panel2.Controls.Add(this.btnQury);
            this.panel2.Controls.Add(this.txtContext);
            this.panel2.Controls.Add(this.cmbStatus);
            this.panel2.Location = new System.Drawing.Point(161, 49);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(879, 43);
            this.panel2.TabIndex = 4;
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAll.Font = new System.Drawing.Font("宋体", 12F);
            this.btnAll.ForeColor = System.Drawing.Color.White;
            this.btnAll.FunctionName = null;
            this.btnAll.Location = new System.Drawing.Point(647, 3);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(90, 36);
            this.btnAll.TabIndex = 22;
            this.btnAll.Text = "查询所有";
            this.btnAll.UseVisualStyleBackColor = false;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCall.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCall.ForeColor = System.Drawing.Color.White;
            this.btnCall.FunctionName = null;
            this.btnCall.Location = new System.Drawing.Point(545, 3);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(90, 36);
            this.btnCall.TabIndex = 21;
            this.btnCall.Text = "取消";
            this.btnCall.UseVisualStyleBackColor = false;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnExt
            // 
            this.btnExt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExt.Font = new System.Drawing.Font("宋体", 12F);
            this.btnExt.ForeColor = System.Drawing.Color.White;
            this.btnExt.FunctionName = null;
            this.btnExt.Location = new System.Drawing.Point(442, 3);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new System.Drawing.Size(90, 36);
            this.btnExt.TabIndex = 20;
            this.btnExt.Text = "导出Excel";
            this.btnExt.UseVisualStyleBackColor = false;
            this.btnExt.Click += new System.EventHandler(this.btnExt_Click);
            // 
            // btnQury
            // 
            this.btnQury.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(129)))), ((int)(((byte)(13)))));
            this.btnQury.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQury.Font = new System.Drawing.Font("宋体", 12F);
            this.btnQury.ForeColor = System.Drawing.Color.White;
            this.btnQury.FunctionName = null;
            this.btnQury.Location = new System.Drawing.Point(341, 3);
            this.btnQury.Name = "btnQury";
            this.btnQury.Size = new System.Drawing.Size(90, 36);
            this.btnQury.TabIndex = 19;
            this.btnQury.Text = "查询";
            this.btnQury.UseVisualStyleBackColor = false;
            this.btnQury.Click += new System.EventHandler(this.btnQury_Click);
            // 
            // txtContext
            // 
            this.txtContext.EmptyTextTip = null;
            this.txtContext.Font = new System.Drawing.Font("宋体", 12F);
            this.txtContext.Location = new System.Drawing.Point(140, 9);
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new System.Drawing.Size(177, 26);
            this.txtContext.TabIndex = 17;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisplayMember = "Id";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStatus.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(6, 10);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(131, 23);
            this.cmbStatus.TabIndex = 16;
            this.cmbStatus.ValueMember = "Id";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblStkAmt);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.lblProfitAmt);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.lblProfitQty);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.lblstkCountQty);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.lblstkImageQty);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Location = new System.Drawing.Point(161, 673);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(879, 26);
            this.panel4.TabIndex = 5;
            // 
            // lblStkAmt
            // 
            this.lblStkAmt.AutoSize = true;
            this.lblStkAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblStkAmt.Location = new System.Drawing.Point(400, 9);
            this.lblStkAmt.Name = "lblStkAmt";
            this.lblStkAmt.Size = new System.Drawing.Size(11, 12);
            this.lblStkAmt.TabIndex = 19;
            this.lblStkAmt.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(329, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 18;
            this.label26.Text = "总盘点金额：";
            // 
            // lblProfitAmt
            // 
            this.lblProfitAmt.AutoSize = true;
            this.lblProfitAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblProfitAmt.Location = new System.Drawing.Point(751, 9);
            this.lblProfitAmt.Name = "lblProfitAmt";
            this.lblProfitAmt.Size = new System.Drawing.Size(11, 12);
            this.lblProfitAmt.TabIndex = 17;
            this.lblProfitAmt.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(680, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "总盈亏金额：";
            // 
            // lblProfitQty
            // 
            this.lblProfitQty.AutoSize = true;
            this.lblProfitQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblProfitQty.Location = new System.Drawing.Point(575, 8);
            this.lblProfitQty.Name = "lblProfitQty";
            this.lblProfitQty.Size = new System.Drawing.Size(11, 12);
            this.lblProfitQty.TabIndex = 15;
            this.lblProfitQty.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(504, 7);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 12);
            this.label25.TabIndex = 14;
            this.label25.Text = "总盈亏数量：";
            // 
            // lblstkCountQty
            // 
            this.lblstkCountQty.AutoSize = true;
            this.lblstkCountQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblstkCountQty.Location = new System.Drawing.Point(238, 8);
            this.lblstkCountQty.Name = "lblstkCountQty";
            this.lblstkCountQty.Size = new System.Drawing.Size(11, 12);
            this.lblstkCountQty.TabIndex = 13;
            this.lblstkCountQty.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(170, 7);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 12;
            this.label24.Text = "总盘点数量：";
            // 
            // lblstkImageQty
            // 
            this.lblstkImageQty.AutoSize = true;
            this.lblstkImageQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblstkImageQty.Location = new System.Drawing.Point(69, 9);
            this.lblstkImageQty.Name = "lblstkImageQty";
            this.lblstkImageQty.Size = new System.Drawing.Size(11, 12);
            this.lblstkImageQty.TabIndex = 11;
            this.lblstkImageQty.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(1, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 10;
            this.label21.Text = "总商品库存：";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvStkResult);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(161, 94);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(879, 577);
            this.panel3.TabIndex = 6;
            // 
            // dgvStkResult
            // 
            this.dgvStkResult.AllowUserToAddRows = false;
            this.dgvStkResult.AllowUserToDeleteRows = false;
            this.dgvStkResult.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvStkResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStkResult.BackgroundColor = System.Drawing.Color.White;
            this.dgvStkResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStkResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvStkResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStkResult.ColumnHeadersHeight = 35;
            this.dgvStkResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStkResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.liq,
            this.stkItemCode,
            this.stkItemName,
            this.SelfNum,
            this.cateName,
            this.purchasePrice,
            this.retailPrice,
            this.stkImageQty,
            this.stkCountQty,
            this.ProfitQty,
            this.ProfitAmt});
            this.dgvStkResult.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvStkResult.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStkResult.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStkResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStkResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvStkResult.EnableHeadersVisualStyles = false;
            this.dgvStkResult.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvStkResult.Location = new System.Drawing.Point(0, 0);
            this.dgvStkResult.Name = "dgvStkResult";
            this.dgvStkResult.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            this.dgvStkResult.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvStkResult.RowTemplate.Height = 35;
            this.dgvStkResult.Size = new System.Drawing.Size(879, 577);
            this.dgvStkResult.TabIndex = 32;
            this.dgvStkResult.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStkResult_CellContentDoubleClick);
            // 
            // liq
            // 
            this.liq.DataPropertyName = "liq";
            this.liq.HeaderText = "序号";
            this.liq.MinimumWidth = 45;
            this.liq.Name = "liq";
            this.liq.ReadOnly = true;
            this.liq.Width = 45;
            // 
            // stkItemCode
            // 
            this.stkItemCode.DataPropertyName = "stkItemCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.stkItemCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.stkItemCode.HeaderText = "商品条码";
            this.stkItemCode.MinimumWidth = 130;
            this.stkItemCode.Name = "stkItemCode";
            this.stkItemCode.ReadOnly = true;
            this.stkItemCode.Width = 130;
            // 
            // stkItemName
            // 
            this.stkItemName.DataPropertyName = "stkItemName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.stkItemName.DefaultCellStyle = dataGridViewCellStyle6;
            this.stkItemName.HeaderText = "商品名称";
            this.stkItemName.MinimumWidth = 150;
            this.stkItemName.Name = "stkItemName";
            this.stkItemName.ReadOnly = true;
            this.stkItemName.Width = 150;
            // 
            // SelfNum
            // 
            this.SelfNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelfNum.DataPropertyName = "SelfNum";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.SelfNum.DefaultCellStyle = dataGridViewCellStyle7;
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.MinimumWidth = 70;
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            // 
            // cateName
            // 
            this.cateName.DataPropertyName = "cateName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cateName.DefaultCellStyle = dataGridViewCellStyle8;
            this.cateName.HeaderText = "类别";
            this.cateName.MinimumWidth = 80;
            this.cateName.Name = "cateName";
            this.cateName.ReadOnly = true;
            this.cateName.Width = 80;
            // 
            // purchasePrice
            // 
            this.purchasePrice.DataPropertyName = "purchasePrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.purchasePrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.purchasePrice.HeaderText = "商品进价";
            this.purchasePrice.MinimumWidth = 80;
            this.purchasePrice.Name = "purchasePrice";
            this.purchasePrice.ReadOnly = true;
            this.purchasePrice.Width = 80;
            // 
            // retailPrice
            // 
            this.retailPrice.DataPropertyName = "retailPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.retailPrice.DefaultCellStyle = dataGridViewCellStyle10;
            this.retailPrice.HeaderText = "零售价";
            this.retailPrice.MinimumWidth = 80;
            this.retailPrice.Name = "retailPrice";
            this.retailPrice.ReadOnly = true;
            this.retailPrice.Width = 80;
            // 
            // stkImageQty
            // 
            this.stkImageQty.DataPropertyName = "stkImageQty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle11.Format = "N3";
            dataGridViewCellStyle11.NullValue = null;
            this.stkImageQty.DefaultCellStyle = dataGridViewCellStyle11;
            this.stkImageQty.HeaderText = "当前库存";
            this.stkImageQty.MinimumWidth = 80;
            this.stkImageQty.Name = "stkImageQty";
            this.stkImageQty.ReadOnly = true;
            this.stkImageQty.Width = 80;
            // 
            // stkCountQty
            // 
            this.stkCountQty.DataPropertyName = "stkCountQty";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.stkCountQty.DefaultCellStyle = dataGridViewCellStyle12;
            this.stkCountQty.HeaderText = "盘点数量";
            this.stkCountQty.MinimumWidth = 80;
            this.stkCountQty.Name = "stkCountQty";
            this.stkCountQty.ReadOnly = true;
            this.stkCountQty.Width = 80;
            // 
            // ProfitQty
            // 
            this.ProfitQty.DataPropertyName = "ProfitQty";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.ProfitQty.DefaultCellStyle = dataGridViewCellStyle13;
            this.ProfitQty.HeaderText = "盈亏数量";
            this.ProfitQty.MinimumWidth = 80;
            this.ProfitQty.Name = "ProfitQty";
            this.ProfitQty.ReadOnly = true;
            this.ProfitQty.Width = 80;
            // 
            // ProfitAmt
            // 
            this.ProfitAmt.DataPropertyName = "ProfitAmt";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = null;
            this.ProfitAmt.DefaultCellStyle = dataGridViewCellStyle14;
            this.ProfitAmt.HeaderText = "盈亏金额";
            this.ProfitAmt.MinimumWidth = 80;
            this.ProfitAmt.Name = "ProfitAmt";
            this.ProfitAmt.ReadOnly = true;
            this.ProfitAmt.Width = 80;
            // 
            // FrmCloudSTKDataNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1041, 700);
            this.Controls.Add(this.tbhome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCloudSTKDataNew";
            this.Text = "盘点差异数据信息";
            this.Shown += new System.EventHandler(this.FrmCloudSTKDataNew_Shown);
            this.tbhome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStkResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbhome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbStatus;
        private TextBoxWatermark.WatermarkTextBox txtContext;
        private DrasaRia.TControl.TButton btnCall;
        private DrasaRia.TControl.TButton btnExt;
        private DrasaRia.TControl.TButton btnQury;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblStkAmt;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblProfitAmt;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblProfitQty;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblstkCountQty;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblstkImageQty;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TDataGridView dgvStkResult;
        private System.Windows.Forms.TreeView tvCate;
        private System.Windows.Forms.PictureBox picExit;
        private DrasaRia.TControl.TButton btnAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn liq;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn cateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkImageQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkCountQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitAmt;
    }
}
