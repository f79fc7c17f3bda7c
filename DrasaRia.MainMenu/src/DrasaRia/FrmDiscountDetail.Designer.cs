namespace DrasaRia
{
    partial class FrmDiscountDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDiscountDetail));
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtXianjia = new System.Windows.Forms.TextBox();
            this.ptbXianjia = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.BtnRemark = new DrasaRia.TControl.TButton();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ptbRemark = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNumDot = new System.Windows.Forms.Button();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNum6 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSyncPirce = new System.Windows.Forms.Label();
            this.picSyncPrice = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCostPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtStaffName = new TextBoxWatermark.WatermarkTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ptbDaogou = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.lblDicItem = new System.Windows.Forms.Label();
            this.lblXiaoji = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblBatchTtl = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.ptbQty = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FlpDicItem = new System.Windows.Forms.FlowLayoutPanel();
            this.flpItemDynamicAttr = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.BtnGroupBase = new DrasaRia.TControl.UControlBase();
            this.BtnDynamicAttr = new DrasaRia.TControl.UCButton();
            this.BtnDicItem = new DrasaRia.TControl.UCButton();
            this.lblAIShopChangePricePrint = new System.Windows.Forms.Label();
            this.picAIShopChangePricePrint = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbXianjia)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRemark)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncPrice)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDaogou)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbQty)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.BtnGroupBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAIShopChangePricePrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(843, 45);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55556F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 45);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(836, 464);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.txtXianjia);
            this.panel4.Controls.Add(this.ptbXianjia);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(375, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(452, 49);
            this.panel4.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(172, 17);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(134, 15);
            this.label2.TabIndex = 310;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 14F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(75, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 19);
            this.label7.TabIndex = 309;
            this.label7.Text = "¥";
            // 
            // txtXianjia
            // 
            this.txtXianjia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXianjia.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXianjia.Location = new System.Drawing.Point(317, 10);
            this.txtXianjia.MaxLength = 8;
            this.txtXianjia.Name = "txtXianjia";
            this.txtXianjia.Size = new System.Drawing.Size(130, 28);
            this.txtXianjia.TabIndex = 2;
            this.txtXianjia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
            this.txtXianjia.Enter += new System.EventHandler(this.txtXianjia_Enter);
            this.txtXianjia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXianjia_KeyPress);
            this.txtXianjia.Validating += new System.ComponentModel.CancelEventHandler(this.txtXianjia_Validating);
            // 
            // ptbXianjia
            // 
            this.ptbXianjia.BackColor = System.Drawing.Color.White;
            this.ptbXianjia.Location = new System.Drawing.Point(314, 3);
            this.ptbXianjia.Name = "ptbXianjia";
            this.ptbXianjia.Size = new System.Drawing.Size(136, 43);
            this.ptbXianjia.TabIndex = 10;
            this.ptbXianjia.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(21, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "现价:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.BtnRemark);
            this.panel8.Controls.Add(this.txtRemark);
            this.panel8.Controls.Add(this.label9);
            this.panel8.Controls.Add(this.ptbRemark);
            this.panel8.Location = new System.Drawing.Point(4, 60);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(360, 49);
            this.panel8.TabIndex = 5;
            // 
            // BtnRemark
            // 
            this.BtnRemark.BackColor = System.Drawing.Color.Gray;
            this.BtnRemark.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRemark.Font = new System.Drawing.Font("宋体", 12F);
            this.BtnRemark.ForeColor = System.Drawing.Color.White;
            this.BtnRemark.FunctionName = null;
            this.BtnRemark.KeyCode = System.Windows.Forms.Keys.F1;
            this.BtnRemark.Location = new System.Drawing.Point(283, 6);
            this.BtnRemark.Name = "BtnRemark";
            this.BtnRemark.Size = new System.Drawing.Size(67, 37);
            this.BtnRemark.TabIndex = 273;
            this.BtnRemark.Text = "选择F1";
            this.BtnRemark.UseVisualStyleBackColor = false;
            this.BtnRemark.Click += new System.EventHandler(this.BtnRemarkClick);
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark.Location = new System.Drawing.Point(80, 14);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(198, 24);
            this.txtRemark.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F);
            this.label9.Location = new System.Drawing.Point(23, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = "备注:";
            // 
            // ptbRemark
            // 
            this.ptbRemark.BackColor = System.Drawing.Color.White;
            this.ptbRemark.Location = new System.Drawing.Point(77, 7);
            this.ptbRemark.Name = "ptbRemark";
            this.ptbRemark.Size = new System.Drawing.Size(203, 37);
            this.ptbRemark.TabIndex = 8;
            this.ptbRemark.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel1.Controls.Add(this.btnNumDot);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnNum4);
            this.panel1.Controls.Add(this.btnNum7);
            this.panel1.Controls.Add(this.btnNum5);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnNum0);
            this.panel1.Controls.Add(this.btnNum1);
            this.panel1.Controls.Add(this.btnNum2);
            this.panel1.Controls.Add(this.btnNum8);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnNum6);
            this.panel1.Controls.Add(this.btnNum9);
            this.panel1.Controls.Add(this.btnNum3);
            this.panel1.Location = new System.Drawing.Point(372, 225);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 238);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnNumDot
            // 
            this.btnNumDot.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNumDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNumDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNumDot.ForeColor = System.Drawing.Color.White;
            this.btnNumDot.Image = global::DrasaRia.MainMenu.Properties.Resources.btnNumDot;
            this.btnNumDot.Location = new System.Drawing.Point(110, 179);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(110, 60);
            this.btnNumDot.TabIndex = 10;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(328, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(135, 135);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确认\r\nEnter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum4.ForeColor = System.Drawing.Color.White;
            this.btnNum4.Location = new System.Drawing.Point(1, 61);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(110, 60);
            this.btnNum4.TabIndex = 3;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = false;
            // 
            // btnNum7
            // 
            this.btnNum7.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum7.ForeColor = System.Drawing.Color.White;
            this.btnNum7.Location = new System.Drawing.Point(1, 2);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(110, 60);
            this.btnNum7.TabIndex = 0;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = false;
            // 
            // btnNum5
            // 
            this.btnNum5.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum5.ForeColor = System.Drawing.Color.White;
            this.btnNum5.Location = new System.Drawing.Point(110, 61);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(110, 60);
            this.btnNum5.TabIndex = 4;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Image = global::DrasaRia.MainMenu.Properties.Resources.btn_clear;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(219, 179);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 60);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum0.ForeColor = System.Drawing.Color.White;
            this.btnNum0.Location = new System.Drawing.Point(1, 179);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(110, 60);
            this.btnNum0.TabIndex = 9;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = false;
            // 
            // btnNum1
            // 
            this.btnNum1.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum1.ForeColor = System.Drawing.Color.White;
            this.btnNum1.Location = new System.Drawing.Point(1, 120);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(110, 60);
            this.btnNum1.TabIndex = 6;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = false;
            // 
            // btnNum2
            // 
            this.btnNum2.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum2.ForeColor = System.Drawing.Color.White;
            this.btnNum2.Location = new System.Drawing.Point(110, 120);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(110, 60);
            this.btnNum2.TabIndex = 7;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = false;
            // 
            // btnNum8
            // 
            this.btnNum8.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum8.ForeColor = System.Drawing.Color.White;
            this.btnNum8.Location = new System.Drawing.Point(110, 2);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(110, 60);
            this.btnNum8.TabIndex = 1;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(328, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(135, 103);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "清零";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNum6
            // 
            this.btnNum6.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum6.ForeColor = System.Drawing.Color.White;
            this.btnNum6.Location = new System.Drawing.Point(219, 61);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(110, 60);
            this.btnNum6.TabIndex = 5;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = false;
            // 
            // btnNum9
            // 
            this.btnNum9.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum9.ForeColor = System.Drawing.Color.White;
            this.btnNum9.Location = new System.Drawing.Point(219, 2);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(110, 60);
            this.btnNum9.TabIndex = 2;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = false;
            // 
            // btnNum3
            // 
            this.btnNum3.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum3.ForeColor = System.Drawing.Color.White;
            this.btnNum3.Location = new System.Drawing.Point(219, 120);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(110, 60);
            this.btnNum3.TabIndex = 8;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblSyncPirce);
            this.panel3.Controls.Add(this.picSyncPrice);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.lblCostPrice);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(375, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(452, 49);
            this.panel3.TabIndex = 8;
            // 
            // lblSyncPirce
            // 
            this.lblSyncPirce.AutoSize = true;
            this.lblSyncPirce.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSyncPirce.Location = new System.Drawing.Point(151, 15);
            this.lblSyncPirce.Name = "lblSyncPirce";
            this.lblSyncPirce.Size = new System.Drawing.Size(104, 16);
            this.lblSyncPirce.TabIndex = 316;
            this.lblSyncPirce.Text = "同步商品价格";
            this.lblSyncPirce.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // picSyncPrice
            // 
            this.picSyncPrice.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.UnSync;
            this.picSyncPrice.Location = new System.Drawing.Point(125, 13);
            this.picSyncPrice.Name = "picSyncPrice";
            this.picSyncPrice.Size = new System.Drawing.Size(22, 22);
            this.picSyncPrice.TabIndex = 315;
            this.picSyncPrice.TabStop = false;
            this.picSyncPrice.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 14F);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(75, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 19);
            this.label10.TabIndex = 13;
            this.label10.Text = "¥";
            // 
            // lblCostPrice
            // 
            this.lblCostPrice.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCostPrice.ForeColor = System.Drawing.Color.Red;
            this.lblCostPrice.Location = new System.Drawing.Point(347, 11);
            this.lblCostPrice.Name = "lblCostPrice";
            this.lblCostPrice.Size = new System.Drawing.Size(94, 28);
            this.lblCostPrice.TabIndex = 1;
            this.lblCostPrice.Text = "原价";
            this.lblCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "原价:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnSearch);
            this.panel7.Controls.Add(this.txtStaffName);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.ptbDaogou);
            this.panel7.Location = new System.Drawing.Point(4, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(360, 49);
            this.panel7.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Gray;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.F2;
            this.btnSearch.Location = new System.Drawing.Point(282, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(67, 37);
            this.btnSearch.TabIndex = 273;
            this.btnSearch.Text = "选择F2";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtStaffName
            // 
            this.txtStaffName.BackColor = System.Drawing.Color.White;
            this.txtStaffName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStaffName.EmptyTextTip = null;
            this.txtStaffName.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStaffName.Location = new System.Drawing.Point(82, 13);
            this.txtStaffName.MaxLength = 50;
            this.txtStaffName.Name = "txtStaffName";
            this.txtStaffName.Size = new System.Drawing.Size(185, 24);
            this.txtStaffName.TabIndex = 0;
            this.txtStaffName.Click += new System.EventHandler(this.txtSearch_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.Location = new System.Drawing.Point(23, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "导购:";
            // 
            // ptbDaogou
            // 
            this.ptbDaogou.BackColor = System.Drawing.Color.White;
            this.ptbDaogou.Location = new System.Drawing.Point(77, 6);
            this.ptbDaogou.Name = "ptbDaogou";
            this.ptbDaogou.Size = new System.Drawing.Size(203, 37);
            this.ptbDaogou.TabIndex = 8;
            this.ptbDaogou.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.lblDicItem);
            this.panel6.Controls.Add(this.lblXiaoji);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Location = new System.Drawing.Point(375, 172);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(452, 49);
            this.panel6.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 14F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(297, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 19);
            this.label11.TabIndex = 13;
            this.label11.Text = "¥";
            // 
            // lblDicItem
            // 
            this.lblDicItem.AutoSize = true;
            this.lblDicItem.Font = new System.Drawing.Font("宋体", 12F);
            this.lblDicItem.ForeColor = System.Drawing.Color.Red;
            this.lblDicItem.Location = new System.Drawing.Point(72, 18);
            this.lblDicItem.Name = "lblDicItem";
            this.lblDicItem.Size = new System.Drawing.Size(72, 16);
            this.lblDicItem.TabIndex = 12;
            this.lblDicItem.Text = "其他费用";
            this.lblDicItem.Visible = false;
            // 
            // lblXiaoji
            // 
            this.lblXiaoji.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblXiaoji.ForeColor = System.Drawing.Color.Red;
            this.lblXiaoji.Location = new System.Drawing.Point(290, 6);
            this.lblXiaoji.Name = "lblXiaoji";
            this.lblXiaoji.Size = new System.Drawing.Size(157, 37);
            this.lblXiaoji.TabIndex = 1;
            this.lblXiaoji.Text = "小计";
            this.lblXiaoji.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(21, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "小计:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblBatchTtl);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.txtQty);
            this.panel5.Controls.Add(this.ptbQty);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Location = new System.Drawing.Point(375, 116);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(452, 49);
            this.panel5.TabIndex = 1;
            // 
            // lblBatchTtl
            // 
            this.lblBatchTtl.AutoSize = true;
            this.lblBatchTtl.Font = new System.Drawing.Font("宋体", 10F);
            this.lblBatchTtl.ForeColor = System.Drawing.Color.Red;
            this.lblBatchTtl.Location = new System.Drawing.Point(73, 20);
            this.lblBatchTtl.Name = "lblBatchTtl";
            this.lblBatchTtl.Size = new System.Drawing.Size(63, 14);
            this.lblBatchTtl.TabIndex = 14;
            this.lblBatchTtl.TabStop = true;
            this.lblBatchTtl.Text = "批次数量";
            this.lblBatchTtl.Visible = false;
            this.lblBatchTtl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBatchTtlClick);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(172, 19);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(136, 15);
            this.label12.TabIndex = 311;
            this.label12.Text = "label12";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQty
            // 
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(317, 11);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(130, 28);
            this.txtQty.TabIndex = 0;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtQty.Validating += new System.ComponentModel.CancelEventHandler(this.txtQty_Validating);
            // 
            // ptbQty
            // 
            this.ptbQty.BackColor = System.Drawing.Color.White;
            this.ptbQty.Location = new System.Drawing.Point(314, 4);
            this.ptbQty.Name = "ptbQty";
            this.ptbQty.Size = new System.Drawing.Size(137, 43);
            this.ptbQty.TabIndex = 11;
            this.ptbQty.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.Location = new System.Drawing.Point(21, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "数量:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.FlpDicItem);
            this.panel2.Controls.Add(this.flpItemDynamicAttr);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 172);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 2);
            this.panel2.Size = new System.Drawing.Size(370, 288);
            this.panel2.TabIndex = 12;
            // 
            // FlpDicItem
            // 
            this.FlpDicItem.AutoScroll = true;
            this.FlpDicItem.Location = new System.Drawing.Point(367, 1);
            this.FlpDicItem.Margin = new System.Windows.Forms.Padding(1);
            this.FlpDicItem.Name = "FlpDicItem";
            this.FlpDicItem.Size = new System.Drawing.Size(5, 286);
            this.FlpDicItem.TabIndex = 2;
            // 
            // flpItemDynamicAttr
            // 
            this.flpItemDynamicAttr.AutoScroll = true;
            this.flpItemDynamicAttr.Location = new System.Drawing.Point(1, 1);
            this.flpItemDynamicAttr.Margin = new System.Windows.Forms.Padding(1);
            this.flpItemDynamicAttr.Name = "flpItemDynamicAttr";
            this.flpItemDynamicAttr.Size = new System.Drawing.Size(366, 286);
            this.flpItemDynamicAttr.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.BtnGroupBase);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(1, 113);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(370, 55);
            this.panel9.TabIndex = 13;
            // 
            // BtnGroupBase
            // 
            this.BtnGroupBase.BackColor = System.Drawing.Color.Transparent;
            this.BtnGroupBase.ConerRadius = 10;
            this.BtnGroupBase.Controls.Add(this.BtnDynamicAttr);
            this.BtnGroupBase.Controls.Add(this.BtnDicItem);
            this.BtnGroupBase.FillColor = System.Drawing.Color.Transparent;
            this.BtnGroupBase.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnGroupBase.IsRadius = true;
            this.BtnGroupBase.IsShowRect = true;
            this.BtnGroupBase.Location = new System.Drawing.Point(10, 7);
            this.BtnGroupBase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BtnGroupBase.Name = "BtnGroupBase";
            this.BtnGroupBase.RectColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnGroupBase.RectWidth = 1;
            this.BtnGroupBase.Size = new System.Drawing.Size(130, 40);
            this.BtnGroupBase.TabIndex = 272;
            // 
            // BtnDynamicAttr
            // 
            this.BtnDynamicAttr.BackColor = System.Drawing.Color.FromArgb(252, 238, 220);
            this.BtnDynamicAttr.BtnBackColor = System.Drawing.Color.FromArgb(252, 238, 220);
            this.BtnDynamicAttr.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDynamicAttr.BtnForeColor = System.Drawing.Color.FromArgb(247, 132, 37);
            this.BtnDynamicAttr.BtnText = "口味";
            this.BtnDynamicAttr.ConerRadius = 10;
            this.BtnDynamicAttr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDynamicAttr.EnabledMouseEffect = true;
            this.BtnDynamicAttr.FillColor = System.Drawing.Color.Transparent;
            this.BtnDynamicAttr.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnDynamicAttr.IsRadius = false;
            this.BtnDynamicAttr.IsShowRect = false;
            this.BtnDynamicAttr.IsShowTips = false;
            this.BtnDynamicAttr.Location = new System.Drawing.Point(1, 1);
            this.BtnDynamicAttr.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.BtnDynamicAttr.Name = "BtnDynamicAttr";
            this.BtnDynamicAttr.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.BtnDynamicAttr.RectWidth = 0;
            this.BtnDynamicAttr.Size = new System.Drawing.Size(65, 38);
            this.BtnDynamicAttr.TabIndex = 270;
            this.BtnDynamicAttr.TabStop = false;
            this.BtnDynamicAttr.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnDynamicAttr.TipsText = "";
            this.BtnDynamicAttr.BtnClick += new System.EventHandler(this.BtnDynamicAttrClick);
            // 
            // BtnDicItem
            // 
            this.BtnDicItem.BackColor = System.Drawing.Color.Transparent;
            this.BtnDicItem.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnDicItem.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDicItem.BtnForeColor = System.Drawing.Color.Black;
            this.BtnDicItem.BtnText = "其他";
            this.BtnDicItem.ConerRadius = 5;
            this.BtnDicItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDicItem.EnabledMouseEffect = true;
            this.BtnDicItem.FillColor = System.Drawing.Color.Transparent;
            this.BtnDicItem.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnDicItem.IsRadius = false;
            this.BtnDicItem.IsShowRect = false;
            this.BtnDicItem.IsShowTips = false;
            this.BtnDicItem.Location = new System.Drawing.Point(64, 1);
            this.BtnDicItem.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.BtnDicItem.Name = "BtnDicItem";
            this.BtnDicItem.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.BtnDicItem.RectWidth = 0;
            this.BtnDicItem.Size = new System.Drawing.Size(65, 38);
            this.BtnDicItem.TabIndex = 270;
            this.BtnDicItem.TabStop = false;
            this.BtnDicItem.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnDicItem.TipsText = "";
            this.BtnDicItem.BtnClick += new System.EventHandler(this.BtnDicItemClick);
            // 
            // lblAIShopChangePricePrint
            // 
            this.lblAIShopChangePricePrint.AutoSize = true;
            this.lblAIShopChangePricePrint.BackColor = System.Drawing.Color.Transparent;
            this.lblAIShopChangePricePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblAIShopChangePricePrint.ForeColor = System.Drawing.Color.Black;
            this.lblAIShopChangePricePrint.Location = new System.Drawing.Point(703, 13);
            this.lblAIShopChangePricePrint.Name = "lblAIShopChangePricePrint";
            this.lblAIShopChangePricePrint.Size = new System.Drawing.Size(72, 16);
            this.lblAIShopChangePricePrint.TabIndex = 318;
            this.lblAIShopChangePricePrint.Text = "补打标签";
            // 
            // picAIShopChangePricePrint
            // 
            this.picAIShopChangePricePrint.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.UnSync;
            this.picAIShopChangePricePrint.Location = new System.Drawing.Point(677, 12);
            this.picAIShopChangePricePrint.Name = "picAIShopChangePricePrint";
            this.picAIShopChangePricePrint.Size = new System.Drawing.Size(22, 22);
            this.picAIShopChangePricePrint.TabIndex = 317;
            this.picAIShopChangePricePrint.TabStop = false;
            this.picAIShopChangePricePrint.Click += new System.EventHandler(this.picAIShopChangePricePrintClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(785, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 16;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmDiscountDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(836, 512);
            this.Controls.Add(this.lblAIShopChangePricePrint);
            this.Controls.Add(this.picAIShopChangePricePrint);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDiscountDetail";
            this.ShowInTaskbar = false;
            this.Text = "2";
            this.Load += new System.EventHandler(this.FrmDiscountDetail_Load);
            this.Shown += new System.EventHandler(this.FrmDiscountDetail_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmDiscount_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDiscount_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbXianjia)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRemark)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncPrice)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDaogou)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbQty)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.BtnGroupBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAIShopChangePricePrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox ptbRemark;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCostPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtXianjia;
        private System.Windows.Forms.PictureBox ptbXianjia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.PictureBox ptbQty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblXiaoji;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox ptbDaogou;
        private TextBoxWatermark.WatermarkTextBox txtStaffName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblDicItem;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNumDot;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum5;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNum6;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.FlowLayoutPanel flpItemDynamicAttr;
        private System.Windows.Forms.Label lblSyncPirce;
        private System.Windows.Forms.PictureBox picSyncPrice;
        private System.Windows.Forms.FlowLayoutPanel FlpDicItem;
        private System.Windows.Forms.Panel panel9;
        private DrasaRia.TControl.UControlBase BtnGroupBase;
        private DrasaRia.TControl.UCButton BtnDynamicAttr;
        private DrasaRia.TControl.UCButton BtnDicItem;
        private System.Windows.Forms.PictureBox picAIShopChangePricePrint;
        private System.Windows.Forms.LinkLabel lblBatchTtl;
        private System.Windows.Forms.Label lblAIShopChangePricePrint;
        private DrasaRia.TControl.TButton BtnRemark;
    }
}
