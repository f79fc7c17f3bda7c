namespace DrasaRia.GoodTraffic
{
    partial class FrmProduction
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.tbp01 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTile = new System.Windows.Forms.Panel();
            this.pibColse = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkReportLossPrint = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblreimbPrice = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtItemCode = new TextBoxWatermark.WatermarkTextBox();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.formulahMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbp01.SuspendLayout();
            this.pnlTile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pibColse)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formulahMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tbp01
            // 
            this.tbp01.ColumnCount = 1;
            this.tbp01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp01.Controls.Add(this.pnlTile, 0, 0);
            this.tbp01.Controls.Add(this.pnlBottom, 0, 2);
            this.tbp01.Controls.Add(this.pnlItem, 0, 1);
            this.tbp01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbp01.Location = new System.Drawing.Point(0, 0);
            this.tbp01.Name = "tbp01";
            this.tbp01.RowCount = 3;
            this.tbp01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbp01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbp01.Size = new System.Drawing.Size(1307, 751);
            this.tbp01.TabIndex = 0;
            // 
            // pnlTile
            // 
            this.pnlTile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTile.Controls.Add(this.pibColse);
            this.pnlTile.Controls.Add(this.lblTitle);
            this.pnlTile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTile.Location = new System.Drawing.Point(0, 0);
            this.pnlTile.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTile.Name = "pnlTile";
            this.pnlTile.Size = new System.Drawing.Size(1307, 100);
            this.pnlTile.TabIndex = 0;
            // 
            // pibColse
            // 
            this.pibColse.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_close2;
            this.pibColse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pibColse.Location = new System.Drawing.Point(0, 0);
            this.pibColse.Name = "pibColse";
            this.pibColse.Size = new System.Drawing.Size(100, 100);
            this.pibColse.TabIndex = 104;
            this.pibColse.TabStop = false;
            this.pibColse.Click += new System.EventHandler(this.pibColse_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("黑体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(559, 32);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(182, 39);
            this.lblTitle.TabIndex = 103;
            this.lblTitle.Text = "商品制作";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.pnlBottom.Controls.Add(this.panel7);
            this.pnlBottom.Controls.Add(this.panel3);
            this.pnlBottom.Controls.Add(this.panel2);
            this.pnlBottom.Controls.Add(this.label4);
            this.pnlBottom.Controls.Add(this.panel5);
            this.pnlBottom.Controls.Add(this.panel4);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 651);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1307, 100);
            this.pnlBottom.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_show;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Controls.Add(this.chkReportLossPrint);
            this.panel7.Location = new System.Drawing.Point(764, 10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(106, 76);
            this.panel7.TabIndex = 275;
            // 
            // chkReportLossPrint
            // 
            this.chkReportLossPrint.AutoSize = true;
            this.chkReportLossPrint.BackColor = System.Drawing.Color.Transparent;
            this.chkReportLossPrint.Font = new System.Drawing.Font("黑体", 12F);
            this.chkReportLossPrint.Location = new System.Drawing.Point(8, 8);
            this.chkReportLossPrint.Name = "chkReportLossPrint";
            this.chkReportLossPrint.Size = new System.Drawing.Size(91, 20);
            this.chkReportLossPrint.TabIndex = 129;
            this.chkReportLossPrint.Text = "小票打印";
            this.chkReportLossPrint.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.btnOption);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(878, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(429, 100);
            this.panel3.TabIndex = 274;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_tijiao;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 26F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(133, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(289, 80);
            this.btnOK.TabIndex = 114;
            this.btnOK.Text = "制作F1";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.Color.Transparent;
            this.btnOption.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_select;
            this.btnOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOption.FlatAppearance.BorderSize = 0;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("黑体", 12F);
            this.btnOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(9, 31);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(120, 40);
            this.btnOption.TabIndex = 130;
            this.btnOption.Tag = "1";
            this.btnOption.Text = "选择配方F3";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_show;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.txtRemark);
            this.panel2.Location = new System.Drawing.Point(508, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(251, 76);
            this.panel2.TabIndex = 273;
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("黑体", 10F);
            this.txtRemark.Location = new System.Drawing.Point(3, 3);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(245, 70);
            this.txtRemark.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(467, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 113;
            this.label4.Text = "备注";
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_show;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.lblLine2);
            this.panel5.Controls.Add(this.lblText2);
            this.panel5.Controls.Add(this.lblNumber);
            this.panel5.Controls.Add(this.lblreimbPrice);
            this.panel5.Controls.Add(this.lblText);
            this.panel5.Location = new System.Drawing.Point(282, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(179, 76);
            this.panel5.TabIndex = 271;
            // 
            // lblLine2
            // 
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(90, 13);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1, 50);
            this.lblLine2.TabIndex = 266;
            this.lblLine2.Text = "lblLine2";
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.BackColor = System.Drawing.Color.Transparent;
            this.lblText2.Font = new System.Drawing.Font("黑体", 12F);
            this.lblText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblText2.Location = new System.Drawing.Point(4, 47);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(56, 16);
            this.lblText2.TabIndex = 113;
            this.lblText2.Text = "总数量";
            // 
            // lblNumber
            // 
            this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblNumber.Font = new System.Drawing.Font("黑体", 12F);
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.lblNumber.Location = new System.Drawing.Point(6, 14);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(16, 16);
            this.lblNumber.TabIndex = 114;
            this.lblNumber.Text = "0";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblreimbPrice
            // 
            this.lblreimbPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblreimbPrice.AutoSize = true;
            this.lblreimbPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblreimbPrice.Font = new System.Drawing.Font("黑体", 12F);
            this.lblreimbPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.lblreimbPrice.Location = new System.Drawing.Point(97, 14);
            this.lblreimbPrice.Name = "lblreimbPrice";
            this.lblreimbPrice.Size = new System.Drawing.Size(23, 16);
            this.lblreimbPrice.TabIndex = 112;
            this.lblreimbPrice.Text = "¥0";
            this.lblreimbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Font = new System.Drawing.Font("黑体", 12F);
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblText.Location = new System.Drawing.Point(96, 47);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(56, 16);
            this.lblText.TabIndex = 111;
            this.lblText.Text = "总金额";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_search;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.txtItemCode);
            this.panel4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.panel4.Location = new System.Drawing.Point(8, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(268, 76);
            this.panel4.TabIndex = 136;
            // 
            // txtItemCode
            // 
            this.txtItemCode.BackColor = System.Drawing.Color.White;
            this.txtItemCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemCode.EmptyTextTip = null;
            this.txtItemCode.Font = new System.Drawing.Font("黑体", 16F);
            this.txtItemCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtItemCode.Location = new System.Drawing.Point(6, 27);
            this.txtItemCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(229, 25);
            this.txtItemCode.TabIndex = 0;
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            // 
            // pnlItem
            // 
            this.pnlItem.Controls.Add(this.dgvItem);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItem.Location = new System.Drawing.Point(0, 100);
            this.pnlItem.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(1307, 551);
            this.pnlItem.TabIndex = 2;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortNo,
            this.Operation,
            this.itemIdDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.retailPrice,
            this.unitNameDataGridViewTextBoxColumn,
            this.specsDataGridViewTextBoxColumn,
            this.itemQty,
            this.total,
            this.remarkDataGridViewTextBoxColumn});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.formulahMasterBindingSource;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Margin = new System.Windows.Forms.Padding(1);
            this.dgvItem.Name = "dgvItem";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvItem.RowHeadersVisible = false;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            this.dgvItem.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvItem.RowTemplate.Height = 40;
            this.dgvItem.Size = new System.Drawing.Size(1307, 551);
            this.dgvItem.TabIndex = 111;
            this.dgvItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentClick);
            this.dgvItem.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvItem_CellFormatting);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItem_DataError);
            this.dgvItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItem_KeyPress);
            // 
            // formulahMasterBindingSource
            // 
            this.formulahMasterBindingSource.DataSource = typeof(DrasaRia.API.FormulahMaster);
            // 
            // sortNo
            // 
            this.sortNo.DataPropertyName = "sortNo";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sortNo.DefaultCellStyle = dataGridViewCellStyle8;
            this.sortNo.FillWeight = 5F;
            this.sortNo.HeaderText = "序号";
            this.sortNo.MaxInputLength = 1000;
            this.sortNo.MinimumWidth = 55;
            this.sortNo.Name = "sortNo";
            this.sortNo.ReadOnly = true;
            this.sortNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sortNo.Width = 55;
            // 
            // Operation
            // 
            this.Operation.ActiveLinkColor = System.Drawing.Color.Empty;
            this.Operation.DataPropertyName = "Operation";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Operation.DefaultCellStyle = dataGridViewCellStyle9;
            this.Operation.FillWeight = 5F;
            this.Operation.HeaderText = "操作";
            this.Operation.LinkColor = System.Drawing.Color.Empty;
            this.Operation.MinimumWidth = 60;
            this.Operation.Name = "Operation";
            this.Operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Operation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Operation.Text = "删除";
            this.Operation.UseColumnTextForLinkValue = true;
            this.Operation.VisitedLinkColor = System.Drawing.Color.Empty;
            this.Operation.Width = 60;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "itemCode";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.itemCodeDataGridViewTextBoxColumn.FillWeight = 5F;
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "配方编号";
            this.itemCodeDataGridViewTextBoxColumn.MinimumWidth = 155;
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 155;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "itemName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.itemNameDataGridViewTextBoxColumn.FillWeight = 150F;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "配方名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 700;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // retailPrice
            // 
            this.retailPrice.DataPropertyName = "retailPrice";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.retailPrice.DefaultCellStyle = dataGridViewCellStyle12;
            this.retailPrice.FillWeight = 5F;
            this.retailPrice.HeaderText = "单价";
            this.retailPrice.MinimumWidth = 85;
            this.retailPrice.Name = "retailPrice";
            this.retailPrice.ReadOnly = true;
            this.retailPrice.Width = 85;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "unitName";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.unitNameDataGridViewTextBoxColumn.FillWeight = 5F;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 55;
            // 
            // specsDataGridViewTextBoxColumn
            // 
            this.specsDataGridViewTextBoxColumn.DataPropertyName = "specs";
            this.specsDataGridViewTextBoxColumn.HeaderText = "specs";
            this.specsDataGridViewTextBoxColumn.Name = "specsDataGridViewTextBoxColumn";
            this.specsDataGridViewTextBoxColumn.ReadOnly = true;
            this.specsDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemQty
            // 
            this.itemQty.DataPropertyName = "itemQty";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.itemQty.DefaultCellStyle = dataGridViewCellStyle14;
            this.itemQty.FillWeight = 5F;
            this.itemQty.HeaderText = "制作数量";
            this.itemQty.MaxInputLength = 8;
            this.itemQty.MinimumWidth = 100;
            this.itemQty.Name = "itemQty";
            // 
            // total
            // 
            this.total.DataPropertyName = "total";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.total.DefaultCellStyle = dataGridViewCellStyle15;
            this.total.FillWeight = 5F;
            this.total.HeaderText = "小计";
            this.total.MaxInputLength = 8;
            this.total.MinimumWidth = 85;
            this.total.Name = "total";
            this.total.ReadOnly = true;
            this.total.Width = 85;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "remark";
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            this.remarkDataGridViewTextBoxColumn.Visible = false;
            // 
            // FrmProduction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1307, 751);
            this.Controls.Add(this.tbp01);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProduction";
            this.Text = "制作";
            this.Load += new System.EventHandler(this.FrmProduction_Load);
            this.Shown += new System.EventHandler(this.FrmProduction_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmProduction_KeyDown);
            this.tbp01.ResumeLayout(false);
            this.pnlTile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pibColse)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formulahMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbp01;
        private System.Windows.Forms.Panel pnlTile;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pibColse;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel panel4;
        private TextBoxWatermark.WatermarkTextBox txtItemCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblreimbPrice;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnOption;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox chkReportLossPrint;
        private System.Windows.Forms.Panel pnlItem;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.BindingSource formulahMasterBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortNo;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn specsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
    }
}
