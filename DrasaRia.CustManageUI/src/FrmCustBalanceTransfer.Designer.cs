namespace DrasaRia.CustManageUI
{
    partial class FrmCustBalanceTransfer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustBalanceTransfer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtTransferintegral = new System.Windows.Forms.TextBox();
            this.txtTransferAmt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.label9 = new System.Windows.Forms.Label();
            this.picRecharge = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.LBCustCode = new System.Windows.Forms.Label();
            this.LBCustAmt = new System.Windows.Forms.Label();
            this.LBCustintegral = new System.Windows.Forms.Label();
            this.LBCustName = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.LBCustCodes = new System.Windows.Forms.Label();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.LBCustintegrals = new System.Windows.Forms.Label();
            this.LBCustNames = new System.Windows.Forms.Label();
            this.LBCustAmts = new System.Windows.Forms.Label();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.btnReadIC = new System.Windows.Forms.Button();
            this.txtSearchCustCode = new TextBoxWatermark.WatermarkTextBox();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.labelH = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 45);
            this.panel1.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(691, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 21;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(303, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "会员余额转入";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.lblLine3);
            this.panel2.Controls.Add(this.lblLine2);
            this.panel2.Controls.Add(this.btnReadIC);
            this.panel2.Controls.Add(this.txtSearchCustCode);
            this.panel2.Controls.Add(this.picTextBox);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.labelH);
            this.panel2.Controls.Add(this.lblLine1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 456);
            this.panel2.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DrasaRia.CustManageUI.Properties.Resources.jiantou;
            this.pictureBox2.Location = new System.Drawing.Point(356, 241);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 364;
            this.pictureBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.txtTransferintegral);
            this.panel5.Controls.Add(this.txtTransferAmt);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.btnOK);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.picRecharge);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Location = new System.Drawing.Point(0, 391);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(742, 64);
            this.panel5.TabIndex = 363;
            // 
            // txtTransferintegral
            // 
            this.txtTransferintegral.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransferintegral.Font = new System.Drawing.Font("宋体", 11F);
            this.txtTransferintegral.Location = new System.Drawing.Point(426, 25);
            this.txtTransferintegral.Name = "txtTransferintegral";
            this.txtTransferintegral.Size = new System.Drawing.Size(115, 17);
            this.txtTransferintegral.TabIndex = 342;
            this.txtTransferintegral.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransferintegral_KeyPress);
            // 
            // txtTransferAmt
            // 
            this.txtTransferAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransferAmt.Font = new System.Drawing.Font("宋体", 11F);
            this.txtTransferAmt.Location = new System.Drawing.Point(152, 25);
            this.txtTransferAmt.Name = "txtTransferAmt";
            this.txtTransferAmt.Size = new System.Drawing.Size(115, 17);
            this.txtTransferAmt.TabIndex = 338;
            this.txtTransferAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransferAmt_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F);
            this.label7.Location = new System.Drawing.Point(29, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 20);
            this.label7.TabIndex = 337;
            this.label7.Text = "转移余额：";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(585, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 339;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 15F);
            this.label9.Location = new System.Drawing.Point(303, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 20);
            this.label9.TabIndex = 341;
            this.label9.Text = "转移积分：";
            // 
            // picRecharge
            // 
            this.picRecharge.BackColor = System.Drawing.Color.White;
            this.picRecharge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRecharge.Location = new System.Drawing.Point(141, 16);
            this.picRecharge.Name = "picRecharge";
            this.picRecharge.Size = new System.Drawing.Size(135, 35);
            this.picRecharge.TabIndex = 336;
            this.picRecharge.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(415, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(135, 35);
            this.pictureBox1.TabIndex = 340;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label3.Location = new System.Drawing.Point(512, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 23);
            this.label3.TabIndex = 362;
            this.label3.Text = "转入会员";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.LBCustCode);
            this.panel4.Controls.Add(this.LBCustAmt);
            this.panel4.Controls.Add(this.LBCustintegral);
            this.panel4.Controls.Add(this.LBCustName);
            this.panel4.Controls.Add(this.tButton1);
            this.panel4.Controls.Add(this.tButton12);
            this.panel4.Controls.Add(this.tButton2);
            this.panel4.Controls.Add(this.tButton3);
            this.panel4.Location = new System.Drawing.Point(398, 96);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(328, 282);
            this.panel4.TabIndex = 361;
            // 
            // LBCustCode
            // 
            this.LBCustCode.AutoSize = true;
            this.LBCustCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustCode.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustCode.Location = new System.Drawing.Point(22, 99);
            this.LBCustCode.Name = "LBCustCode";
            this.LBCustCode.Size = new System.Drawing.Size(57, 19);
            this.LBCustCode.TabIndex = 349;
            this.LBCustCode.Text = "卡号:";
            // 
            // LBCustAmt
            // 
            this.LBCustAmt.AutoSize = true;
            this.LBCustAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustAmt.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustAmt.Location = new System.Drawing.Point(22, 162);
            this.LBCustAmt.Name = "LBCustAmt";
            this.LBCustAmt.Size = new System.Drawing.Size(57, 19);
            this.LBCustAmt.TabIndex = 33;
            this.LBCustAmt.Text = "余额:";
            // 
            // LBCustintegral
            // 
            this.LBCustintegral.AutoSize = true;
            this.LBCustintegral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustintegral.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustintegral.Location = new System.Drawing.Point(22, 226);
            this.LBCustintegral.Name = "LBCustintegral";
            this.LBCustintegral.Size = new System.Drawing.Size(57, 19);
            this.LBCustintegral.TabIndex = 345;
            this.LBCustintegral.Text = "积分:";
            // 
            // LBCustName
            // 
            this.LBCustName.AutoSize = true;
            this.LBCustName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustName.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustName.Location = new System.Drawing.Point(22, 39);
            this.LBCustName.Name = "LBCustName";
            this.LBCustName.Size = new System.Drawing.Size(57, 19);
            this.LBCustName.TabIndex = 3;
            this.LBCustName.Text = "会员:";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton1.Enabled = false;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(13, 87);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(288, 42);
            this.tButton1.TabIndex = 352;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton12.Enabled = false;
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(13, 28);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(288, 42);
            this.tButton12.TabIndex = 351;
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton2.Enabled = false;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(13, 151);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(288, 42);
            this.tButton2.TabIndex = 353;
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton3.Enabled = false;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(13, 216);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(288, 42);
            this.tButton3.TabIndex = 354;
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(121, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 23);
            this.label1.TabIndex = 360;
            this.label1.Text = "转出会员";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.LBCustCodes);
            this.panel3.Controls.Add(this.tButton5);
            this.panel3.Controls.Add(this.LBCustintegrals);
            this.panel3.Controls.Add(this.LBCustNames);
            this.panel3.Controls.Add(this.LBCustAmts);
            this.panel3.Controls.Add(this.tButton6);
            this.panel3.Controls.Add(this.tButton7);
            this.panel3.Controls.Add(this.tButton4);
            this.panel3.Location = new System.Drawing.Point(14, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(333, 282);
            this.panel3.TabIndex = 359;
            // 
            // LBCustCodes
            // 
            this.LBCustCodes.AutoSize = true;
            this.LBCustCodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustCodes.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustCodes.Location = new System.Drawing.Point(27, 98);
            this.LBCustCodes.Name = "LBCustCodes";
            this.LBCustCodes.Size = new System.Drawing.Size(57, 19);
            this.LBCustCodes.TabIndex = 347;
            this.LBCustCodes.Text = "卡号:";
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton5.Enabled = false;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(20, 87);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(288, 42);
            this.tButton5.TabIndex = 356;
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // LBCustintegrals
            // 
            this.LBCustintegrals.AutoSize = true;
            this.LBCustintegrals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustintegrals.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustintegrals.Location = new System.Drawing.Point(27, 226);
            this.LBCustintegrals.Name = "LBCustintegrals";
            this.LBCustintegrals.Size = new System.Drawing.Size(57, 19);
            this.LBCustintegrals.TabIndex = 343;
            this.LBCustintegrals.Text = "积分:";
            // 
            // LBCustNames
            // 
            this.LBCustNames.AutoSize = true;
            this.LBCustNames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustNames.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustNames.Location = new System.Drawing.Point(27, 40);
            this.LBCustNames.Name = "LBCustNames";
            this.LBCustNames.Size = new System.Drawing.Size(57, 19);
            this.LBCustNames.TabIndex = 325;
            this.LBCustNames.Text = "会员:";
            // 
            // LBCustAmts
            // 
            this.LBCustAmts.AutoSize = true;
            this.LBCustAmts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustAmts.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustAmts.Location = new System.Drawing.Point(27, 162);
            this.LBCustAmts.Name = "LBCustAmts";
            this.LBCustAmts.Size = new System.Drawing.Size(57, 19);
            this.LBCustAmts.TabIndex = 327;
            this.LBCustAmts.Text = "余额:";
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton6.Enabled = false;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(20, 151);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(288, 42);
            this.tButton6.TabIndex = 357;
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton7.Enabled = false;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(20, 216);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(288, 42);
            this.tButton7.TabIndex = 358;
            this.tButton7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton4.Enabled = false;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(20, 28);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(288, 42);
            this.tButton4.TabIndex = 355;
            this.tButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // lblLine3
            // 
            this.lblLine3.ForeColor = System.Drawing.Color.Black;
            this.lblLine3.Location = new System.Drawing.Point(50, 590);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(800, 1);
            this.lblLine3.TabIndex = 330;
            this.lblLine3.Text = "label1";
            this.lblLine3.Visible = false;
            // 
            // lblLine2
            // 
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(3, 47);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(900, 1);
            this.lblLine2.TabIndex = 329;
            this.lblLine2.Text = "label1";
            // 
            // btnReadIC
            // 
            this.btnReadIC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(159)))), ((int)(((byte)(135)))));
            this.btnReadIC.FlatAppearance.BorderSize = 0;
            this.btnReadIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadIC.Font = new System.Drawing.Font("宋体", 12F);
            this.btnReadIC.ForeColor = System.Drawing.Color.White;
            this.btnReadIC.Location = new System.Drawing.Point(201, 9);
            this.btnReadIC.Name = "btnReadIC";
            this.btnReadIC.Size = new System.Drawing.Size(50, 30);
            this.btnReadIC.TabIndex = 324;
            this.btnReadIC.Text = "IC";
            this.btnReadIC.UseVisualStyleBackColor = false;
            this.btnReadIC.Click += new System.EventHandler(this.btnReadIC_Click);
            this.btnReadIC.MouseHover += new System.EventHandler(this.btnReadIC_MouseHover);
            // 
            // txtSearchCustCode
            // 
            this.txtSearchCustCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchCustCode.EmptyTextTip = null;
            this.txtSearchCustCode.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtSearchCustCode.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchCustCode.ForeColor = System.Drawing.Color.White;
            this.txtSearchCustCode.Location = new System.Drawing.Point(19, 14);
            this.txtSearchCustCode.MaxLength = 50;
            this.txtSearchCustCode.Name = "txtSearchCustCode";
            this.txtSearchCustCode.Size = new System.Drawing.Size(178, 24);
            this.txtSearchCustCode.TabIndex = 323;
            this.txtSearchCustCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchCustCode_KeyUp);
            // 
            // picTextBox
            // 
            this.picTextBox.BackColor = System.Drawing.Color.Transparent;
            this.picTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox.Location = new System.Drawing.Point(14, 4);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(241, 40);
            this.picTextBox.TabIndex = 322;
            this.picTextBox.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(259, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 321;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelH
            // 
            this.labelH.ForeColor = System.Drawing.Color.Black;
            this.labelH.Location = new System.Drawing.Point(842, 107);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(1, 290);
            this.labelH.TabIndex = 44;
            this.labelH.Visible = false;
            // 
            // lblLine1
            // 
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(-7, 428);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(850, 1);
            this.lblLine1.TabIndex = 43;
            this.lblLine1.Text = "label1";
            // 
            // FrmCustBalanceTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 501);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustBalanceTransfer";
            this.Text = "会员余额转入";
            this.Shown += new System.EventHandler(this.FrmCustBalanceTransfer_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustBalanceTransfer_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label LBCustName;
        private System.Windows.Forms.Label LBCustAmt;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label labelH;
        private System.Windows.Forms.Label LBCustAmts;
        private System.Windows.Forms.Label LBCustNames;
        private System.Windows.Forms.Button btnReadIC;
        private TextBoxWatermark.WatermarkTextBox txtSearchCustCode;
        private System.Windows.Forms.PictureBox picTextBox;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.TextBox txtTransferAmt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox picRecharge;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Label LBCustintegral;
        private System.Windows.Forms.Label LBCustintegrals;
        private System.Windows.Forms.TextBox txtTransferintegral;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label LBCustCode;
        private System.Windows.Forms.Label LBCustCodes;
        private DrasaRia.TControl.TButton tButton12;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton7;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
