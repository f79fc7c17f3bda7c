namespace DrasaRia.MainMenu
{
    partial class FrmIncomeOut
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIncomeOut));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.cmbJiZhang = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.picUpload = new System.Windows.Forms.PictureBox();
            this.comboInOutCategory = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.btnOut = new System.Windows.Forms.Button();
            this.btnIn = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tEscButton1 = new DrasaRia.TControl.TEscButton();
            this.txtAmt = new TextBoxWatermark.WatermarkTextBox();
            this.ptbText = new System.Windows.Forms.PictureBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.btnSetup = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlcoin = new System.Windows.Forms.Panel();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.btnConNo = new DrasaRia.TControl.UCButton();
            this.btnCon = new DrasaRia.TControl.UCButton();
            this.txtNum1 = new TextBoxWatermark.WatermarkTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.picPrint1 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ptbLine = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOtherE = new DrasaRia.TControl.TButton();
            this.txtRemark1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtConAmt = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlFunXuan = new System.Windows.Forms.Panel();
            this.btnContAmt = new DrasaRia.TControl.TButton();
            this.bntshiftCust = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).BeginInit();
            this.tbpHome.SuspendLayout();
            this.pnl03.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlcoin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLine)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlFunXuan.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.cmbJiZhang);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.picUpload);
            this.panel1.Controls.Add(this.comboInOutCategory);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lklblSalesman);
            this.panel1.Controls.Add(this.txtNum);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.picPrint);
            this.panel1.Controls.Add(this.btnOut);
            this.panel1.Controls.Add(this.btnIn);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.tEscButton1);
            this.panel1.Controls.Add(this.txtAmt);
            this.panel1.Controls.Add(this.ptbText);
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(663, 445);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BtnBackColor = System.Drawing.Color.White;
            this.btnCancel.BtnFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnCancel.BtnForeColor = System.Drawing.Color.Black;
            this.btnCancel.BtnText = "取消ESC";
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EnabledMouseEffect = false;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(218, 217, 219);
            this.btnCancel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.Location = new System.Drawing.Point(545, 384);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(218, 217, 219);
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(100, 45);
            this.btnCancel.TabIndex = 113;
            this.btnCancel.TabStop = false;
            this.btnCancel.TipsColor = System.Drawing.Color.FromArgb(218, 217, 219);
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BtnBackColor = System.Drawing.Color.White;
            this.btnOK.BtnFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "确认Enter";
            this.btnOK.ConerRadius = 10;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(427, 384);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(100, 45);
            this.btnOK.TabIndex = 112;
            this.btnOK.TabStop = false;
            this.btnOK.TipsColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // cmbJiZhang
            // 
            this.cmbJiZhang.DropDownHeight = 240;
            this.cmbJiZhang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJiZhang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbJiZhang.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbJiZhang.FormattingEnabled = true;
            this.cmbJiZhang.IntegralHeight = false;
            this.cmbJiZhang.Location = new System.Drawing.Point(270, 145);
            this.cmbJiZhang.Name = "cmbJiZhang";
            this.cmbJiZhang.Size = new System.Drawing.Size(150, 24);
            this.cmbJiZhang.TabIndex = 111;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(266, 141);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(158, 36);
            this.pictureBox2.TabIndex = 110;
            this.pictureBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label4.Location = new System.Drawing.Point(155, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 28);
            this.label4.TabIndex = 109;
            this.label4.Text = "记账方式:";
            // 
            // picUpload
            // 
            this.picUpload.BackColor = System.Drawing.Color.Transparent;
            this.picUpload.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.doubt;
            this.picUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUpload.Location = new System.Drawing.Point(435, 95);
            this.picUpload.Name = "picUpload";
            this.picUpload.Size = new System.Drawing.Size(26, 26);
            this.picUpload.TabIndex = 108;
            this.picUpload.TabStop = false;
            // 
            // comboInOutCategory
            // 
            this.comboInOutCategory.DropDownHeight = 240;
            this.comboInOutCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInOutCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboInOutCategory.Font = new System.Drawing.Font("宋体", 12F);
            this.comboInOutCategory.FormattingEnabled = true;
            this.comboInOutCategory.IntegralHeight = false;
            this.comboInOutCategory.Location = new System.Drawing.Point(270, 93);
            this.comboInOutCategory.Name = "comboInOutCategory";
            this.comboInOutCategory.Size = new System.Drawing.Size(150, 24);
            this.comboInOutCategory.TabIndex = 107;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(266, 89);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(158, 36);
            this.pictureBox1.TabIndex = 106;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label3.Location = new System.Drawing.Point(199, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 28);
            this.label3.TabIndex = 104;
            this.label3.Text = "类别:";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.lklblSalesman.LinkColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.lklblSalesman.Location = new System.Drawing.Point(573, 4);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(86, 24);
            this.lklblSalesman.TabIndex = 103;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "收支列表";
            this.lklblSalesman.Visible = false;
            this.lklblSalesman.Click += new System.EventHandler(this.lklblSalesman_Click);
            // 
            // txtNum
            // 
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNum.Location = new System.Drawing.Point(97, 392);
            this.txtNum.MaxLength = 10;
            this.txtNum.Multiline = true;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(66, 30);
            this.txtNum.TabIndex = 5;
            this.txtNum.Text = "1";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label2.Location = new System.Drawing.Point(47, 395);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 24);
            this.label2.TabIndex = 10;
            this.label2.Text = "打印";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(11, 392);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 101;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // btnOut
            // 
            this.btnOut.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources._out;
            this.btnOut.FlatAppearance.BorderSize = 0;
            this.btnOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOut.Location = new System.Drawing.Point(343, 29);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(80, 36);
            this.btnOut.TabIndex = 100;
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnIn
            // 
            this.btnIn.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources._in;
            this.btnIn.FlatAppearance.BorderSize = 0;
            this.btnIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIn.Location = new System.Drawing.Point(264, 29);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(80, 36);
            this.btnIn.TabIndex = 99;
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label10.Location = new System.Drawing.Point(169, 395);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 24);
            this.label10.TabIndex = 97;
            this.label10.Text = "份";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.tButton1.ForeColor = System.Drawing.Color.White;
            this.tButton1.FunctionName = null;
            this.tButton1.KeyCode = System.Windows.Forms.Keys.F1;
            this.tButton1.Location = new System.Drawing.Point(272, 576);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(95, 47);
            this.tButton1.TabIndex = 94;
            this.tButton1.Text = "确认Enter";
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tEscButton1
            // 
            this.tEscButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tEscButton1.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tEscButton1.ForeColor = System.Drawing.Color.White;
            this.tEscButton1.FunctionName = null;
            this.tEscButton1.KeyCode = System.Windows.Forms.Keys.Escape;
            this.tEscButton1.Location = new System.Drawing.Point(373, 577);
            this.tEscButton1.Name = "tEscButton1";
            this.tEscButton1.Size = new System.Drawing.Size(95, 47);
            this.tEscButton1.TabIndex = 95;
            this.tEscButton1.Text = "取消ESC";
            this.tEscButton1.UseVisualStyleBackColor = true;
            // 
            // txtAmt
            // 
            this.txtAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmt.EmptyTextTip = null;
            this.txtAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAmt.Location = new System.Drawing.Point(270, 198);
            this.txtAmt.MaxLength = 10;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(150, 24);
            this.txtAmt.TabIndex = 3;
            this.txtAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmt_KeyDown);
            this.txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmt_KeyPress);
            // 
            // ptbText
            // 
            this.ptbText.Location = new System.Drawing.Point(265, 194);
            this.ptbText.Name = "ptbText";
            this.ptbText.Size = new System.Drawing.Size(159, 31);
            this.ptbText.TabIndex = 30;
            this.ptbText.TabStop = false;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark.Location = new System.Drawing.Point(264, 249);
            this.txtRemark.MaxLength = 90;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(356, 109);
            this.txtRemark.TabIndex = 4;
            this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemark_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label6.Location = new System.Drawing.Point(422, 190);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 24);
            this.label6.TabIndex = 28;
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label7.Location = new System.Drawing.Point(199, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 28);
            this.label7.TabIndex = 24;
            this.label7.Text = "类型:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label8.Location = new System.Drawing.Point(199, 247);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 28);
            this.label8.TabIndex = 26;
            this.label8.Text = "备注:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label9.Location = new System.Drawing.Point(199, 194);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 28);
            this.label9.TabIndex = 25;
            this.label9.Text = "金额:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Gainsboro;
            this.pictureBox3.Location = new System.Drawing.Point(1, 366);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(664, 1);
            this.pictureBox3.TabIndex = 11;
            this.pictureBox3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(671, 48);
            this.panel2.TabIndex = 0;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.linkLabel2);
            this.flowLayoutPanel1.Controls.Add(this.btnSetup);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(549, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(120, 51);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // linkLabel2
            // 
            this.linkLabel2.ActiveLinkColor = System.Drawing.Color.White;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.DisabledLinkColor = System.Drawing.Color.White;
            this.linkLabel2.Font = new System.Drawing.Font("宋体", 15F);
            this.linkLabel2.ForeColor = System.Drawing.Color.White;
            this.linkLabel2.LinkColor = System.Drawing.Color.White;
            this.linkLabel2.Location = new System.Drawing.Point(51, 12);
            this.linkLabel2.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(69, 20);
            this.linkLabel2.TabIndex = 292;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "异常单";
            this.linkLabel2.VisitedLinkColor = System.Drawing.Color.White;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // btnSetup
            // 
            this.btnSetup.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.setup;
            this.btnSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetup.Location = new System.Drawing.Point(1, 0);
            this.btnSetup.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(50, 48);
            this.btnSetup.TabIndex = 290;
            this.btnSetup.TabStop = false;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 21F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(284, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "现金收支";
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnl03, 0, 2);
            this.tbpHome.Controls.Add(this.panel2, 0, 0);
            this.tbpHome.Controls.Add(this.pnlFunXuan, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Size = new System.Drawing.Size(671, 542);
            this.tbpHome.TabIndex = 1;
            // 
            // pnl03
            // 
            this.pnl03.Controls.Add(this.tabControl1);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl03.Location = new System.Drawing.Point(0, 88);
            this.pnl03.Margin = new System.Windows.Forms.Padding(0);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(671, 454);
            this.pnl03.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 5F);
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(671, 454);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 1F);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(663, 445);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlcoin);
            this.tabPage2.Font = new System.Drawing.Font("宋体", 1F);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(663, 445);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlcoin
            // 
            this.pnlcoin.Controls.Add(this.lblF3);
            this.pnlcoin.Controls.Add(this.lblF2);
            this.pnlcoin.Controls.Add(this.lblF1);
            this.pnlcoin.Controls.Add(this.btnConNo);
            this.pnlcoin.Controls.Add(this.btnCon);
            this.pnlcoin.Controls.Add(this.txtNum1);
            this.pnlcoin.Controls.Add(this.label12);
            this.pnlcoin.Controls.Add(this.picPrint1);
            this.pnlcoin.Controls.Add(this.label13);
            this.pnlcoin.Controls.Add(this.ptbLine);
            this.pnlcoin.Controls.Add(this.tableLayoutPanel2);
            this.pnlcoin.Controls.Add(this.txtRemark1);
            this.pnlcoin.Controls.Add(this.label11);
            this.pnlcoin.Controls.Add(this.txtConAmt);
            this.pnlcoin.Controls.Add(this.pictureBox4);
            this.pnlcoin.Controls.Add(this.label5);
            this.pnlcoin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlcoin.Location = new System.Drawing.Point(0, 0);
            this.pnlcoin.Margin = new System.Windows.Forms.Padding(0);
            this.pnlcoin.Name = "pnlcoin";
            this.pnlcoin.Size = new System.Drawing.Size(663, 445);
            this.pnlcoin.TabIndex = 0;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.Transparent;
            this.lblF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(463, 228);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(21, 16);
            this.lblF3.TabIndex = 109;
            this.lblF3.Text = "F3";
            this.lblF3.Visible = false;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(356, 228);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(21, 16);
            this.lblF2.TabIndex = 108;
            this.lblF2.Text = "F2";
            this.lblF2.Visible = false;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.Transparent;
            this.lblF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(244, 228);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 16);
            this.lblF1.TabIndex = 33;
            this.lblF1.Text = "F1";
            this.lblF1.Visible = false;
            // 
            // btnConNo
            // 
            this.btnConNo.BackColor = System.Drawing.Color.White;
            this.btnConNo.BtnBackColor = System.Drawing.Color.White;
            this.btnConNo.BtnFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnConNo.BtnForeColor = System.Drawing.Color.Black;
            this.btnConNo.BtnText = "取消ESC";
            this.btnConNo.ConerRadius = 10;
            this.btnConNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConNo.EnabledMouseEffect = false;
            this.btnConNo.FillColor = System.Drawing.Color.FromArgb(218, 217, 219);
            this.btnConNo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConNo.IsRadius = true;
            this.btnConNo.IsShowRect = true;
            this.btnConNo.IsShowTips = false;
            this.btnConNo.Location = new System.Drawing.Point(545, 386);
            this.btnConNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnConNo.Name = "btnConNo";
            this.btnConNo.RectColor = System.Drawing.Color.FromArgb(218, 217, 219);
            this.btnConNo.RectWidth = 1;
            this.btnConNo.Size = new System.Drawing.Size(100, 45);
            this.btnConNo.TabIndex = 107;
            this.btnConNo.TabStop = false;
            this.btnConNo.TipsColor = System.Drawing.Color.FromArgb(218, 217, 219);
            this.btnConNo.TipsText = "";
            this.btnConNo.BtnClick += new System.EventHandler(this.btnConNo_BtnClick);
            // 
            // btnCon
            // 
            this.btnCon.BackColor = System.Drawing.Color.White;
            this.btnCon.BtnBackColor = System.Drawing.Color.White;
            this.btnCon.BtnFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnCon.BtnForeColor = System.Drawing.Color.White;
            this.btnCon.BtnText = "确认Enter";
            this.btnCon.ConerRadius = 10;
            this.btnCon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCon.EnabledMouseEffect = false;
            this.btnCon.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnCon.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCon.IsRadius = true;
            this.btnCon.IsShowRect = true;
            this.btnCon.IsShowTips = false;
            this.btnCon.Location = new System.Drawing.Point(427, 386);
            this.btnCon.Margin = new System.Windows.Forms.Padding(0);
            this.btnCon.Name = "btnCon";
            this.btnCon.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnCon.RectWidth = 1;
            this.btnCon.Size = new System.Drawing.Size(100, 45);
            this.btnCon.TabIndex = 106;
            this.btnCon.TabStop = false;
            this.btnCon.TipsColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnCon.TipsText = "";
            this.btnCon.BtnClick += new System.EventHandler(this.btnCon_BtnClick);
            // 
            // txtNum1
            // 
            this.txtNum1.EmptyTextTip = null;
            this.txtNum1.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNum1.Location = new System.Drawing.Point(94, 394);
            this.txtNum1.MaxLength = 10;
            this.txtNum1.Multiline = true;
            this.txtNum1.Name = "txtNum1";
            this.txtNum1.Size = new System.Drawing.Size(66, 30);
            this.txtNum1.TabIndex = 102;
            this.txtNum1.Text = "1";
            this.txtNum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label12.Location = new System.Drawing.Point(44, 397);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 24);
            this.label12.TabIndex = 103;
            this.label12.Text = "打印";
            // 
            // picPrint1
            // 
            this.picPrint1.Location = new System.Drawing.Point(8, 394);
            this.picPrint1.Name = "picPrint1";
            this.picPrint1.Size = new System.Drawing.Size(28, 28);
            this.picPrint1.TabIndex = 105;
            this.picPrint1.TabStop = false;
            this.picPrint1.Click += new System.EventHandler(this.picPrint1_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label13.Location = new System.Drawing.Point(166, 397);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 24);
            this.label13.TabIndex = 104;
            this.label13.Text = "份";
            // 
            // ptbLine
            // 
            this.ptbLine.BackColor = System.Drawing.Color.Gainsboro;
            this.ptbLine.Location = new System.Drawing.Point(1, 364);
            this.ptbLine.Name = "ptbLine";
            this.ptbLine.Size = new System.Drawing.Size(661, 1);
            this.ptbLine.TabIndex = 37;
            this.ptbLine.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.btnOtherE, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(195, 236);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(337, 98);
            this.tableLayoutPanel2.TabIndex = 36;
            // 
            // btnOtherE
            // 
            this.btnOtherE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherE.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOtherE.FunctionName = null;
            this.btnOtherE.KeyCode = System.Windows.Forms.Keys.F3;
            this.btnOtherE.Location = new System.Drawing.Point(227, 3);
            this.btnOtherE.Name = "btnOtherE";
            this.btnOtherE.Size = new System.Drawing.Size(107, 92);
            this.btnOtherE.TabIndex = 7;
            this.btnOtherE.Tag = "";
            this.btnOtherE.UseVisualStyleBackColor = true;
            this.btnOtherE.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // txtRemark1
            // 
            this.txtRemark1.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark1.Location = new System.Drawing.Point(196, 92);
            this.txtRemark1.MaxLength = 90;
            this.txtRemark1.Multiline = true;
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new System.Drawing.Size(289, 109);
            this.txtRemark1.TabIndex = 34;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label11.Location = new System.Drawing.Point(134, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 28);
            this.label11.TabIndex = 35;
            this.label11.Text = "备注:";
            // 
            // txtConAmt
            // 
            this.txtConAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConAmt.EmptyTextTip = null;
            this.txtConAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold);
            this.txtConAmt.Location = new System.Drawing.Point(200, 35);
            this.txtConAmt.MaxLength = 10;
            this.txtConAmt.Name = "txtConAmt";
            this.txtConAmt.Size = new System.Drawing.Size(274, 29);
            this.txtConAmt.TabIndex = 0;
            this.txtConAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConAmt_KeyPress);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(196, 27);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(289, 40);
            this.pictureBox4.TabIndex = 33;
            this.pictureBox4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label5.Location = new System.Drawing.Point(133, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 28);
            this.label5.TabIndex = 32;
            this.label5.Text = "金额:";
            // 
            // pnlFunXuan
            // 
            this.pnlFunXuan.Controls.Add(this.btnContAmt);
            this.pnlFunXuan.Controls.Add(this.bntshiftCust);
            this.pnlFunXuan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFunXuan.Location = new System.Drawing.Point(0, 48);
            this.pnlFunXuan.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFunXuan.Name = "pnlFunXuan";
            this.pnlFunXuan.Size = new System.Drawing.Size(671, 40);
            this.pnlFunXuan.TabIndex = 1;
            // 
            // btnContAmt
            // 
            this.btnContAmt.BackColor = System.Drawing.Color.White;
            this.btnContAmt.FlatAppearance.BorderSize = 0;
            this.btnContAmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContAmt.Font = new System.Drawing.Font("宋体", 16F);
            this.btnContAmt.FunctionName = null;
            this.btnContAmt.Location = new System.Drawing.Point(221, 0);
            this.btnContAmt.Margin = new System.Windows.Forms.Padding(0);
            this.btnContAmt.Name = "btnContAmt";
            this.btnContAmt.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnContAmt.Size = new System.Drawing.Size(220, 42);
            this.btnContAmt.TabIndex = 2;
            this.btnContAmt.Tag = "Tran";
            this.btnContAmt.Text = "兑换零钱F5";
            this.btnContAmt.UseVisualStyleBackColor = false;
            this.btnContAmt.Click += new System.EventHandler(this.btnContAmt_Click);
            // 
            // bntshiftCust
            // 
            this.bntshiftCust.BackColor = System.Drawing.Color.White;
            this.bntshiftCust.FlatAppearance.BorderSize = 0;
            this.bntshiftCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntshiftCust.Font = new System.Drawing.Font("宋体", 16F);
            this.bntshiftCust.FunctionName = null;
            this.bntshiftCust.Location = new System.Drawing.Point(0, 0);
            this.bntshiftCust.Margin = new System.Windows.Forms.Padding(0);
            this.bntshiftCust.Name = "bntshiftCust";
            this.bntshiftCust.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.bntshiftCust.Size = new System.Drawing.Size(220, 42);
            this.bntshiftCust.TabIndex = 1;
            this.bntshiftCust.Tag = "Tran";
            this.bntshiftCust.Text = "现金收支F4";
            this.bntshiftCust.UseVisualStyleBackColor = false;
            this.bntshiftCust.Click += new System.EventHandler(this.bntshiftCust_Click);
            // 
            // FrmIncomeOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(671, 542);
            this.Controls.Add(this.tbpHome);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmIncomeOut";
            this.Text = "现金收支";
            this.Load += new System.EventHandler(this.FrmIncomeOut_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmIncomeOut_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmIncomeOut_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).EndInit();
            this.tbpHome.ResumeLayout(false);
            this.pnl03.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlcoin.ResumeLayout(false);
            this.pnlcoin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLine)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlFunXuan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private TextBoxWatermark.WatermarkTextBox txtAmt;
        private System.Windows.Forms.PictureBox ptbText;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TEscButton tEscButton1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnOut;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label label2;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboInOutCategory;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picUpload;
        private System.Windows.Forms.ComboBox cmbJiZhang;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox btnSetup;
        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnl03;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnlcoin;
        private TextBoxWatermark.WatermarkTextBox txtConAmt;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRemark1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DrasaRia.TControl.TButton btnOtherE;
        private DrasaRia.TControl.UCButton btnCon;
        private TextBoxWatermark.WatermarkTextBox txtNum1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox picPrint1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox ptbLine;
        private DrasaRia.TControl.UCButton btnConNo;
        private System.Windows.Forms.Panel pnlFunXuan;
        private DrasaRia.TControl.TButton bntshiftCust;
        private DrasaRia.TControl.TButton btnContAmt;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private DrasaRia.TControl.UCButton btnCancel;
        private DrasaRia.TControl.UCButton btnOK;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
    }
}
