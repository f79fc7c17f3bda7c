namespace DrasaRia
{
    partial class FrmAutoDiscountDetailMore
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.lblGuiGeName = new System.Windows.Forms.Label();
            this.palSpecifications = new System.Windows.Forms.Panel();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.ucImgBtnJian = new DrasaRia.TControl.UCImgButton();
            this.ucImgBtnJia = new DrasaRia.TControl.UCImgButton();
            this.btnClosed = new DrasaRia.TControl.TButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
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
            this.lblCostPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtStaffName = new TextBoxWatermark.WatermarkTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ptbDaogou = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblAdditionAmt = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblXiaoji = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.flpItemDynamicAttr = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.ptbQty = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PanelCenter = new System.Windows.Forms.Panel();
            this.FlpAddition = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnGroupBase = new DrasaRia.TControl.UControlBase();
            this.BtnDynamicAttr = new DrasaRia.TControl.UCButton();
            this.BtnAddition = new DrasaRia.TControl.UCButton();
            this.label18 = new System.Windows.Forms.Label();
            this.btnPageDown = new DrasaRia.TControl.TButton();
            this.btnPageUp = new DrasaRia.TControl.TButton();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.ucSpecificationsRowList1 = new DrasaRia.MainMenu.UCSpecificationsRowList();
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
            this.PanelCenter.SuspendLayout();
            this.BtnGroupBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel2.SuspendLayout();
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
            this.lblTitle.Size = new System.Drawing.Size(1051, 45);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtXianjia);
            this.panel4.Controls.Add(this.ptbXianjia);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(1, 43);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(349, 38);
            this.panel4.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(53, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 310;
            this.label2.Text = "label2";
            // 
            // txtXianjia
            // 
            this.txtXianjia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXianjia.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.txtXianjia.Location = new System.Drawing.Point(204, 6);
            this.txtXianjia.MaxLength = 8;
            this.txtXianjia.Name = "txtXianjia";
            this.txtXianjia.Size = new System.Drawing.Size(138, 25);
            this.txtXianjia.TabIndex = 2;
            this.txtXianjia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
            this.txtXianjia.Validating += new System.ComponentModel.CancelEventHandler(this.txtXianjia_Validating);
            this.txtXianjia.Enter += new System.EventHandler(this.txtXianjia_Enter);
            this.txtXianjia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXianjia_KeyPress);
            // 
            // ptbXianjia
            // 
            this.ptbXianjia.BackColor = System.Drawing.Color.Transparent;
            this.ptbXianjia.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbXianjia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbXianjia.Location = new System.Drawing.Point(196, 2);
            this.ptbXianjia.Name = "ptbXianjia";
            this.ptbXianjia.Size = new System.Drawing.Size(150, 34);
            this.ptbXianjia.TabIndex = 10;
            this.ptbXianjia.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(5, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "售价:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.BtnRemark);
            this.panel8.Controls.Add(this.txtRemark);
            this.panel8.Controls.Add(this.label9);
            this.panel8.Controls.Add(this.ptbRemark);
            this.panel8.Location = new System.Drawing.Point(1, 214);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(349, 45);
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
            this.BtnRemark.Location = new System.Drawing.Point(286, 9);
            this.BtnRemark.Name = "BtnRemark";
            this.BtnRemark.Size = new System.Drawing.Size(52, 30);
            this.BtnRemark.TabIndex = 273;
            this.BtnRemark.Text = "选择";
            this.BtnRemark.UseVisualStyleBackColor = false;
            this.BtnRemark.Click += new System.EventHandler(this.BtnRemarkClick);
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark.Location = new System.Drawing.Point(62, 12);
            this.txtRemark.MaxLength = 45;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(210, 24);
            this.txtRemark.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F);
            this.label9.Location = new System.Drawing.Point(5, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = "备注:";
            // 
            // ptbRemark
            // 
            this.ptbRemark.BackColor = System.Drawing.Color.Transparent;
            this.ptbRemark.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbRemark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbRemark.Location = new System.Drawing.Point(59, 5);
            this.ptbRemark.Name = "ptbRemark";
            this.ptbRemark.Size = new System.Drawing.Size(220, 37);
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
            this.panel1.Location = new System.Drawing.Point(1, 260);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(347, 290);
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
            this.btnNumDot.Location = new System.Drawing.Point(84, 217);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(82, 72);
            this.btnNumDot.TabIndex = 10;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(248, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 144);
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
            this.btnNum4.Location = new System.Drawing.Point(2, 73);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum7.Location = new System.Drawing.Point(2, 1);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum5.Location = new System.Drawing.Point(84, 73);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(82, 72);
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
            this.btnCancel.Location = new System.Drawing.Point(166, 217);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum0.Location = new System.Drawing.Point(2, 217);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum1.Location = new System.Drawing.Point(2, 145);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum2.Location = new System.Drawing.Point(84, 145);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum8.Location = new System.Drawing.Point(84, 1);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(82, 72);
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
            this.btnClear.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(248, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(97, 144);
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
            this.btnNum6.Location = new System.Drawing.Point(166, 73);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum9.Location = new System.Drawing.Point(166, 1);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(82, 72);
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
            this.btnNum3.Location = new System.Drawing.Point(166, 145);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(82, 72);
            this.btnNum3.TabIndex = 8;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblSyncPirce);
            this.panel3.Controls.Add(this.picSyncPrice);
            this.panel3.Controls.Add(this.lblCostPrice);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(1, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(347, 38);
            this.panel3.TabIndex = 8;
            // 
            // lblSyncPirce
            // 
            this.lblSyncPirce.AutoSize = true;
            this.lblSyncPirce.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSyncPirce.Location = new System.Drawing.Point(126, 10);
            this.lblSyncPirce.Name = "lblSyncPirce";
            this.lblSyncPirce.Size = new System.Drawing.Size(104, 16);
            this.lblSyncPirce.TabIndex = 318;
            this.lblSyncPirce.Text = "同步商品价格";
            this.lblSyncPirce.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // picSyncPrice
            // 
            this.picSyncPrice.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.UnSync;
            this.picSyncPrice.Location = new System.Drawing.Point(100, 8);
            this.picSyncPrice.Name = "picSyncPrice";
            this.picSyncPrice.Size = new System.Drawing.Size(22, 22);
            this.picSyncPrice.TabIndex = 317;
            this.picSyncPrice.TabStop = false;
            this.picSyncPrice.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // lblCostPrice
            // 
            this.lblCostPrice.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCostPrice.ForeColor = System.Drawing.Color.Red;
            this.lblCostPrice.Location = new System.Drawing.Point(245, 4);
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
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "单价:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnSearch);
            this.panel7.Controls.Add(this.txtStaffName);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.ptbDaogou);
            this.panel7.Location = new System.Drawing.Point(4, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(330, 45);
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
            this.btnSearch.Location = new System.Drawing.Point(269, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(52, 30);
            this.btnSearch.TabIndex = 273;
            this.btnSearch.Text = "选择";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtStaffName
            // 
            this.txtStaffName.BackColor = System.Drawing.Color.White;
            this.txtStaffName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStaffName.EmptyTextTip = null;
            this.txtStaffName.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStaffName.Location = new System.Drawing.Point(59, 13);
            this.txtStaffName.MaxLength = 50;
            this.txtStaffName.Name = "txtStaffName";
            this.txtStaffName.Size = new System.Drawing.Size(202, 24);
            this.txtStaffName.TabIndex = 0;
            this.txtStaffName.Click += new System.EventHandler(this.txtSearch_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.Location = new System.Drawing.Point(5, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "导购:";
            // 
            // ptbDaogou
            // 
            this.ptbDaogou.BackColor = System.Drawing.Color.Transparent;
            this.ptbDaogou.BackgroundImage = DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbDaogou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbDaogou.Location = new System.Drawing.Point(54, 2);
            this.ptbDaogou.Name = "ptbDaogou";
            this.ptbDaogou.Size = new System.Drawing.Size(273, 37);
            this.ptbDaogou.TabIndex = 8;
            this.ptbDaogou.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblAdditionAmt);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.lblXiaoji);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Location = new System.Drawing.Point(1, 123);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(349, 49);
            this.panel6.TabIndex = 11;
            // 
            // lblAdditionAmt
            // 
            this.lblAdditionAmt.AutoSize = true;
            this.lblAdditionAmt.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAdditionAmt.ForeColor = System.Drawing.Color.Red;
            this.lblAdditionAmt.Location = new System.Drawing.Point(59, 19);
            this.lblAdditionAmt.Name = "lblAdditionAmt";
            this.lblAdditionAmt.Size = new System.Drawing.Size(70, 14);
            this.lblAdditionAmt.TabIndex = 272;
            this.lblAdditionAmt.Text = "加料金额:";
            this.lblAdditionAmt.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 14F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(210, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 19);
            this.label11.TabIndex = 14;
            this.label11.Text = "¥";
            // 
            // lblXiaoji
            // 
            this.lblXiaoji.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblXiaoji.ForeColor = System.Drawing.Color.Red;
            this.lblXiaoji.Location = new System.Drawing.Point(185, 5);
            this.lblXiaoji.Name = "lblXiaoji";
            this.lblXiaoji.Size = new System.Drawing.Size(158, 40);
            this.lblXiaoji.TabIndex = 1;
            this.lblXiaoji.Text = "小计";
            this.lblXiaoji.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(5, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "小计:";
            // 
            // flpItemDynamicAttr
            // 
            this.flpItemDynamicAttr.AutoScroll = true;
            this.flpItemDynamicAttr.Location = new System.Drawing.Point(5, 96);
            this.flpItemDynamicAttr.Name = "flpItemDynamicAttr";
            this.flpItemDynamicAttr.Size = new System.Drawing.Size(329, 453);
            this.flpItemDynamicAttr.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.txtQty);
            this.panel5.Controls.Add(this.ptbQty);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Location = new System.Drawing.Point(1, 83);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(349, 38);
            this.panel5.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(53, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 15);
            this.label12.TabIndex = 311;
            this.label12.Text = "label12";
            // 
            // txtQty
            // 
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(204, 5);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(138, 28);
            this.txtQty.TabIndex = 0;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.Validating += new System.ComponentModel.CancelEventHandler(this.txtQty_Validating);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // ptbQty
            // 
            this.ptbQty.BackColor = System.Drawing.Color.Transparent;
            this.ptbQty.BackgroundImage = DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbQty.Location = new System.Drawing.Point(196, 2);
            this.ptbQty.Name = "ptbQty";
            this.ptbQty.Size = new System.Drawing.Size(151, 34);
            this.ptbQty.TabIndex = 11;
            this.ptbQty.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.Location = new System.Drawing.Point(5, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "数量:";
            // 
            // PanelCenter
            // 
            this.PanelCenter.Controls.Add(this.FlpAddition);
            this.PanelCenter.Controls.Add(this.BtnGroupBase);
            this.PanelCenter.Controls.Add(this.label18);
            this.PanelCenter.Controls.Add(this.flpItemDynamicAttr);
            this.PanelCenter.Controls.Add(this.panel7);
            this.PanelCenter.Location = new System.Drawing.Point(179, 45);
            this.PanelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.PanelCenter.Name = "PanelCenter";
            this.PanelCenter.Size = new System.Drawing.Size(339, 553);
            this.PanelCenter.TabIndex = 13;
            // 
            // FlpAddition
            // 
            this.FlpAddition.AutoScroll = true;
            this.FlpAddition.Location = new System.Drawing.Point(335, 96);
            this.FlpAddition.Name = "FlpAddition";
            this.FlpAddition.Size = new System.Drawing.Size(1, 453);
            this.FlpAddition.TabIndex = 1;
            // 
            // BtnGroupBase
            // 
            this.BtnGroupBase.BackColor = System.Drawing.Color.Transparent;
            this.BtnGroupBase.ConerRadius = 10;
            this.BtnGroupBase.Controls.Add(this.BtnDynamicAttr);
            this.BtnGroupBase.Controls.Add(this.BtnAddition);
            this.BtnGroupBase.FillColor = System.Drawing.Color.Transparent;
            this.BtnGroupBase.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnGroupBase.IsRadius = true;
            this.BtnGroupBase.IsShowRect = true;
            this.BtnGroupBase.Location = new System.Drawing.Point(15, 53);
            this.BtnGroupBase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BtnGroupBase.Name = "BtnGroupBase";
            this.BtnGroupBase.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.BtnGroupBase.RectWidth = 1;
            this.BtnGroupBase.Size = new System.Drawing.Size(130, 40);
            this.BtnGroupBase.TabIndex = 271;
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
            this.BtnDynamicAttr.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnDynamicAttr.RectWidth = 0;
            this.BtnDynamicAttr.Size = new System.Drawing.Size(65, 38);
            this.BtnDynamicAttr.TabIndex = 270;
            this.BtnDynamicAttr.TabStop = false;
            this.BtnDynamicAttr.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnDynamicAttr.TipsText = "";
            this.BtnDynamicAttr.BtnClick += new System.EventHandler(this.BtnDynamicAttrClick);
            // 
            // BtnAddition
            // 
            this.BtnAddition.BackColor = System.Drawing.Color.Transparent;
            this.BtnAddition.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnAddition.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddition.BtnForeColor = System.Drawing.Color.Black;
            this.BtnAddition.BtnText = "加料";
            this.BtnAddition.ConerRadius = 5;
            this.BtnAddition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAddition.EnabledMouseEffect = true;
            this.BtnAddition.FillColor = System.Drawing.Color.Transparent;
            this.BtnAddition.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAddition.IsRadius = false;
            this.BtnAddition.IsShowRect = false;
            this.BtnAddition.IsShowTips = false;
            this.BtnAddition.Location = new System.Drawing.Point(64, 1);
            this.BtnAddition.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.BtnAddition.Name = "BtnAddition";
            this.BtnAddition.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnAddition.RectWidth = 0;
            this.BtnAddition.Size = new System.Drawing.Size(65, 38);
            this.BtnAddition.TabIndex = 270;
            this.BtnAddition.TabStop = false;
            this.BtnAddition.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnAddition.TipsText = "";
            this.BtnAddition.BtnClick += new System.EventHandler(this.BtnAdditionClick);
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(-2, 49);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(335, 1);
            this.label18.TabIndex = 269;
            this.label18.Text = "label18";
            // 
            // btnPageDown
            // 
            this.btnPageDown.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageDown.FunctionName = null;
            this.btnPageDown.KeyCode = System.Windows.Forms.Keys.PageDown;
            this.btnPageDown.Location = new System.Drawing.Point(88, 560);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(90, 40);
            this.btnPageDown.TabIndex = 3;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageUp.FunctionName = null;
            this.btnPageUp.KeyCode = System.Windows.Forms.Keys.PageUp;
            this.btnPageUp.Location = new System.Drawing.Point(0, 560);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(89, 40);
            this.btnPageUp.TabIndex = 2;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(1050, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 16;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblLine2
            // 
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(177, 45);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1, 516);
            this.lblLine2.TabIndex = 266;
            this.lblLine2.Text = "lblLine2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(518, 45);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(351, 554);
            this.panel2.TabIndex = 267;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(4, 173);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(350, 1);
            this.label17.TabIndex = 269;
            this.label17.Text = "label17";
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(4, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(350, 1);
            this.label15.TabIndex = 269;
            this.label15.Text = "label15";
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(4, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(350, 1);
            this.label16.TabIndex = 270;
            this.label16.Text = "label16";
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(4, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(350, 1);
            this.label14.TabIndex = 268;
            this.label14.Text = "label14";
            // 
            // ucSpecificationsRowList1
            // 
            this.ucSpecificationsRowList1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 417F));
            this.ucSpecificationsRowList1.CurrentUCSales = null;
            this.ucSpecificationsRowList1.Location = new System.Drawing.Point(1, 45);
            this.ucSpecificationsRowList1.Name = "ucSpecificationsRowList1";
            this.ucSpecificationsRowList1.Size = new System.Drawing.Size(177, 514);
            this.ucSpecificationsRowList1.TabIndex = 4;
            this.ucSpecificationsRowList1.ucSpecificationsRow = null;
            this.ucSpecificationsRowList1.Selected += new DrasaRia.MainMenu.SelectSpecificationsEventHandler(this.ucSpecificationsRowList1_Selected);
            // 
            // lblVipPrice
            // 
            this.lblVipPrice.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.lblVipPrice.Location = new System.Drawing.Point(885, 60);
            this.lblVipPrice.Name = "lblVipPrice";
            this.lblVipPrice.Size = new System.Drawing.Size(200, 50);
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.lblLine3.Location = new System.Drawing.Point(875, 45);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(1, 554);
            // 
            // ucImgBtnJian
            // 
            this.ucImgBtnJian.BackColor = System.Drawing.Color.White;
            this.ucImgBtnJian.BtnBackColor = System.Drawing.Color.White;
            this.ucImgBtnJian.BtnFont = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.ucImgBtnJian.BtnForeColor = System.Drawing.Color.White;
            this.ucImgBtnJian.BtnText = "-";
            this.ucImgBtnJian.ConerRadius = 5;
            this.ucImgBtnJian.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgBtnJian.EnabledMouseEffect = false;
            this.ucImgBtnJian.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(88)))), ((int)(((byte)(170)))));
            this.ucImgBtnJian.IsRadius = true;
            this.ucImgBtnJian.IsShowRect = true;
            this.ucImgBtnJian.IsShowTips = false;
            this.ucImgBtnJian.Location = new System.Drawing.Point(890, 130);
            this.ucImgBtnJian.Name = "ucImgBtnJian";
            this.ucImgBtnJian.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(88)))), ((int)(((byte)(170)))));
            this.ucImgBtnJian.RectWidth = 1;
            this.ucImgBtnJian.Size = new System.Drawing.Size(90, 60);
            this.ucImgBtnJian.TabStop = false;
            this.ucImgBtnJian.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgBtnJian.TipsText = "";
            this.ucImgBtnJian.BtnClick += new System.EventHandler(this.ucImgBtnJian_BtnClick);
            // 
            // ucImgBtnJia
            // 
            this.ucImgBtnJia.BackColor = System.Drawing.Color.White;
            this.ucImgBtnJia.BtnBackColor = System.Drawing.Color.White;
            this.ucImgBtnJia.BtnFont = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold);
            this.ucImgBtnJia.BtnForeColor = System.Drawing.Color.White;
            this.ucImgBtnJia.BtnText = "+";
            this.ucImgBtnJia.ConerRadius = 5;
            this.ucImgBtnJia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgBtnJia.EnabledMouseEffect = false;
            this.ucImgBtnJia.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(88)))), ((int)(((byte)(170)))));
            this.ucImgBtnJia.IsRadius = true;
            this.ucImgBtnJia.IsShowRect = true;
            this.ucImgBtnJia.IsShowTips = false;
            this.ucImgBtnJia.Location = new System.Drawing.Point(990, 130);
            this.ucImgBtnJia.Name = "ucImgBtnJia";
            this.ucImgBtnJia.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(88)))), ((int)(((byte)(170)))));
            this.ucImgBtnJia.RectWidth = 1;
            this.ucImgBtnJia.Size = new System.Drawing.Size(90, 60);
            this.ucImgBtnJia.TabStop = false;
            this.ucImgBtnJia.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgBtnJia.TipsText = "";
            this.ucImgBtnJia.BtnClick += new System.EventHandler(this.ucImgBtnJia_BtnClick);
            // 
            // btnClosed
            // 
            this.btnClosed.FlatAppearance.BorderSize = 0;
            this.btnClosed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClosed.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnClosed.Location = new System.Drawing.Point(900, 540);
            this.btnClosed.Name = "btnClosed";
            this.btnClosed.Size = new System.Drawing.Size(170, 56);
            this.btnClosed.Text = "关闭";
            this.btnClosed.UseVisualStyleBackColor = false;
            this.btnClosed.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // lblGuiGeName
            // 
            this.lblGuiGeName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblGuiGeName.Location = new System.Drawing.Point(5, 602);
            this.lblGuiGeName.Name = "lblGuiGeName";
            this.lblGuiGeName.Size = new System.Drawing.Size(600, 30);
            this.lblGuiGeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // palSpecifications
            // 
            this.palSpecifications.AutoScroll = true;
            this.palSpecifications.Location = new System.Drawing.Point(5, 635);
            this.palSpecifications.Name = "palSpecifications";
            this.palSpecifications.Size = new System.Drawing.Size(1090, 160);
            // 
            // FrmAutoDiscountDetailMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 800);
            this.Controls.Add(this.palSpecifications);
            this.Controls.Add(this.lblGuiGeName);
            this.Controls.Add(this.btnClosed);
            this.Controls.Add(this.ucImgBtnJia);
            this.Controls.Add(this.ucImgBtnJian);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblVipPrice);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanelCenter);
            this.Controls.Add(this.btnPageDown);
            this.Controls.Add(this.ucSpecificationsRowList1);
            this.Controls.Add(this.btnPageUp);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAutoDiscountDetailMore";
            this.ShowInTaskbar = false;
            this.Text = "2";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmDiscount_Paint);
            this.Load += new System.EventHandler(this.FrmDiscountDetail_Load);
            this.Shown += new System.EventHandler(this.FrmDiscountDetail_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDiscount_KeyDown);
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
            this.PanelCenter.ResumeLayout(false);
            this.BtnGroupBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
