namespace DrasaRia.MainMenu
{
    partial class FrmGuideElec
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuideElec));
            this.panel1 = new System.Windows.Forms.Panel();
            this.palComplete = new System.Windows.Forms.Panel();
            this.btnComplete = new System.Windows.Forms.PictureBox();
            this.lblComplete = new System.Windows.Forms.Label();
            this.palPreviousStep = new System.Windows.Forms.Panel();
            this.btnPreviousStep = new System.Windows.Forms.PictureBox();
            this.lblPreviousStep = new System.Windows.Forms.Label();
            this.palSkip = new System.Windows.Forms.Panel();
            this.btnSkip = new System.Windows.Forms.PictureBox();
            this.lblSkip = new System.Windows.Forms.Label();
            this.TxtDisPlayUnit = new System.Windows.Forms.TextBox();
            this.cmbQtyNumber = new System.Windows.Forms.ComboBox();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbbElecXS = new System.Windows.Forms.ComboBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbScaleTransType = new System.Windows.Forms.ComboBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comElecScaleBaudRate = new System.Windows.Forms.ComboBox();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.comElecScalePort = new System.Windows.Forms.ComboBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.cmdBrand = new System.Windows.Forms.ComboBox();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.chkElec = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.palComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnComplete)).BeginInit();
            this.palPreviousStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).BeginInit();
            this.palSkip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElec)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ResourceMain.guide;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.palComplete);
            this.panel1.Controls.Add(this.palPreviousStep);
            this.panel1.Controls.Add(this.palSkip);
            this.panel1.Controls.Add(this.TxtDisPlayUnit);
            this.panel1.Controls.Add(this.cmbQtyNumber);
            this.panel1.Controls.Add(this.tButton8);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.tButton6);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.cbbElecXS);
            this.panel1.Controls.Add(this.tButton5);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.cmbScaleTransType);
            this.panel1.Controls.Add(this.tButton4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comElecScaleBaudRate);
            this.panel1.Controls.Add(this.tButton3);
            this.panel1.Controls.Add(this.comElecScalePort);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.cmdBrand);
            this.panel1.Controls.Add(this.tButton7);
            this.panel1.Controls.Add(this.chkElec);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 738);
            this.panel1.TabIndex = 3;
            // 
            // palComplete
            // 
            this.palComplete.BackColor = System.Drawing.Color.Transparent;
            this.palComplete.Controls.Add(this.btnComplete);
            this.palComplete.Controls.Add(this.lblComplete);
            this.palComplete.Location = new System.Drawing.Point(614, 649);
            this.palComplete.Name = "palComplete";
            this.palComplete.Size = new System.Drawing.Size(94, 80);
            this.palComplete.TabIndex = 393;
            this.palComplete.Click += new System.EventHandler(this.palComplete_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.BackgroundImage = ResourceMain.guidecomplete;
            this.btnComplete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnComplete.Location = new System.Drawing.Point(30, 10);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(33, 33);
            this.btnComplete.TabIndex = 16;
            this.btnComplete.TabStop = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // lblComplete
            // 
            this.lblComplete.AutoSize = true;
            this.lblComplete.BackColor = System.Drawing.Color.Transparent;
            this.lblComplete.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblComplete.ForeColor = System.Drawing.Color.White;
            this.lblComplete.Location = new System.Drawing.Point(21, 54);
            this.lblComplete.Name = "lblComplete";
            this.lblComplete.Size = new System.Drawing.Size(56, 22);
            this.lblComplete.TabIndex = 17;
            this.lblComplete.Text = "完成";
            this.lblComplete.Click += new System.EventHandler(this.lblComplete_Click);
            // 
            // palPreviousStep
            // 
            this.palPreviousStep.BackColor = System.Drawing.Color.Transparent;
            this.palPreviousStep.Controls.Add(this.btnPreviousStep);
            this.palPreviousStep.Controls.Add(this.lblPreviousStep);
            this.palPreviousStep.Location = new System.Drawing.Point(479, 649);
            this.palPreviousStep.Name = "palPreviousStep";
            this.palPreviousStep.Size = new System.Drawing.Size(94, 80);
            this.palPreviousStep.TabIndex = 392;
            this.palPreviousStep.Click += new System.EventHandler(this.palPreviousStep_Click);
            // 
            // btnPreviousStep
            // 
            this.btnPreviousStep.BackgroundImage = ResourceMain.guideup;
            this.btnPreviousStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreviousStep.Location = new System.Drawing.Point(29, 9);
            this.btnPreviousStep.Name = "btnPreviousStep";
            this.btnPreviousStep.Size = new System.Drawing.Size(33, 33);
            this.btnPreviousStep.TabIndex = 14;
            this.btnPreviousStep.TabStop = false;
            this.btnPreviousStep.Click += new System.EventHandler(this.btnPreviousStep_Click);
            // 
            // lblPreviousStep
            // 
            this.lblPreviousStep.AutoSize = true;
            this.lblPreviousStep.BackColor = System.Drawing.Color.Transparent;
            this.lblPreviousStep.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblPreviousStep.ForeColor = System.Drawing.Color.White;
            this.lblPreviousStep.Location = new System.Drawing.Point(7, 53);
            this.lblPreviousStep.Name = "lblPreviousStep";
            this.lblPreviousStep.Size = new System.Drawing.Size(79, 22);
            this.lblPreviousStep.TabIndex = 15;
            this.lblPreviousStep.Text = "上一步";
            this.lblPreviousStep.Click += new System.EventHandler(this.lblPreviousStep_Click);
            // 
            // palSkip
            // 
            this.palSkip.BackColor = System.Drawing.Color.Transparent;
            this.palSkip.Controls.Add(this.btnSkip);
            this.palSkip.Controls.Add(this.lblSkip);
            this.palSkip.Location = new System.Drawing.Point(345, 649);
            this.palSkip.Name = "palSkip";
            this.palSkip.Size = new System.Drawing.Size(94, 80);
            this.palSkip.TabIndex = 391;
            this.palSkip.Click += new System.EventHandler(this.palSkip_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.BackgroundImage = ResourceMain.guideskip;
            this.btnSkip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSkip.Location = new System.Drawing.Point(30, 9);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(33, 33);
            this.btnSkip.TabIndex = 12;
            this.btnSkip.TabStop = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // lblSkip
            // 
            this.lblSkip.AutoSize = true;
            this.lblSkip.BackColor = System.Drawing.Color.Transparent;
            this.lblSkip.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblSkip.ForeColor = System.Drawing.Color.White;
            this.lblSkip.Location = new System.Drawing.Point(22, 53);
            this.lblSkip.Name = "lblSkip";
            this.lblSkip.Size = new System.Drawing.Size(56, 22);
            this.lblSkip.TabIndex = 13;
            this.lblSkip.Text = "跳过";
            this.lblSkip.Click += new System.EventHandler(this.lblSkip_Click);
            // 
            // TxtDisPlayUnit
            // 
            this.TxtDisPlayUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtDisPlayUnit.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.TxtDisPlayUnit.Location = new System.Drawing.Point(638, 444);
            this.TxtDisPlayUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TxtDisPlayUnit.MaxLength = 30;
            this.TxtDisPlayUnit.Name = "TxtDisPlayUnit";
            this.TxtDisPlayUnit.Size = new System.Drawing.Size(295, 22);
            this.TxtDisPlayUnit.TabIndex = 390;
            // 
            // cmbQtyNumber
            // 
            this.cmbQtyNumber.DropDownHeight = 240;
            this.cmbQtyNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbQtyNumber.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.cmbQtyNumber.ForeColor = System.Drawing.Color.Black;
            this.cmbQtyNumber.FormattingEnabled = true;
            this.cmbQtyNumber.IntegralHeight = false;
            this.cmbQtyNumber.Location = new System.Drawing.Point(638, 502);
            this.cmbQtyNumber.Name = "cmbQtyNumber";
            this.cmbQtyNumber.Size = new System.Drawing.Size(295, 27);
            this.cmbQtyNumber.TabIndex = 309;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.White;
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(622, 496);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(325, 40);
            this.tButton8.TabIndex = 310;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(77, 506);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 19);
            this.label18.TabIndex = 308;
            this.label18.Text = "小数位";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.LightGray;
            this.label19.Location = new System.Drawing.Point(78, 545);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(869, 1);
            this.label19.TabIndex = 307;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.White;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(622, 435);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(325, 40);
            this.tButton6.TabIndex = 306;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(77, 445);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 19);
            this.label12.TabIndex = 304;
            this.label12.Text = "显示名称";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.LightGray;
            this.label17.Location = new System.Drawing.Point(78, 484);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(869, 1);
            this.label17.TabIndex = 303;
            // 
            // cbbElecXS
            // 
            this.cbbElecXS.DropDownHeight = 240;
            this.cbbElecXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbElecXS.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.cbbElecXS.ForeColor = System.Drawing.Color.Black;
            this.cbbElecXS.FormattingEnabled = true;
            this.cbbElecXS.IntegralHeight = false;
            this.cbbElecXS.Location = new System.Drawing.Point(638, 380);
            this.cbbElecXS.Name = "cbbElecXS";
            this.cbbElecXS.Size = new System.Drawing.Size(295, 27);
            this.cbbElecXS.TabIndex = 301;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(622, 374);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(325, 40);
            this.tButton5.TabIndex = 302;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(77, 384);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 19);
            this.label11.TabIndex = 300;
            this.label11.Text = "单位";
            // 
            // cmbScaleTransType
            // 
            this.cmbScaleTransType.DropDownHeight = 240;
            this.cmbScaleTransType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbScaleTransType.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.cmbScaleTransType.ForeColor = System.Drawing.Color.Black;
            this.cmbScaleTransType.FormattingEnabled = true;
            this.cmbScaleTransType.IntegralHeight = false;
            this.cmbScaleTransType.Location = new System.Drawing.Point(638, 318);
            this.cmbScaleTransType.Name = "cmbScaleTransType";
            this.cmbScaleTransType.Size = new System.Drawing.Size(295, 27);
            this.cmbScaleTransType.TabIndex = 298;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(622, 312);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(325, 40);
            this.tButton4.TabIndex = 299;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(77, 322);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 19);
            this.label1.TabIndex = 297;
            this.label1.Text = "应答模式";
            // 
            // comElecScaleBaudRate
            // 
            this.comElecScaleBaudRate.DropDownHeight = 240;
            this.comElecScaleBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comElecScaleBaudRate.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.comElecScaleBaudRate.ForeColor = System.Drawing.Color.Black;
            this.comElecScaleBaudRate.FormattingEnabled = true;
            this.comElecScaleBaudRate.IntegralHeight = false;
            this.comElecScaleBaudRate.Location = new System.Drawing.Point(638, 256);
            this.comElecScaleBaudRate.Name = "comElecScaleBaudRate";
            this.comElecScaleBaudRate.Size = new System.Drawing.Size(295, 27);
            this.comElecScaleBaudRate.TabIndex = 295;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.White;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(622, 250);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(325, 40);
            this.tButton3.TabIndex = 296;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // comElecScalePort
            // 
            this.comElecScalePort.DropDownHeight = 240;
            this.comElecScalePort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comElecScalePort.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.comElecScalePort.ForeColor = System.Drawing.Color.Black;
            this.comElecScalePort.FormattingEnabled = true;
            this.comElecScalePort.IntegralHeight = false;
            this.comElecScalePort.Location = new System.Drawing.Point(638, 193);
            this.comElecScalePort.Name = "comElecScalePort";
            this.comElecScalePort.Size = new System.Drawing.Size(295, 27);
            this.comElecScalePort.TabIndex = 291;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(622, 187);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(325, 40);
            this.tButton1.TabIndex = 292;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // cmdBrand
            // 
            this.cmdBrand.DropDownHeight = 240;
            this.cmdBrand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBrand.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.cmdBrand.ForeColor = System.Drawing.Color.Black;
            this.cmdBrand.FormattingEnabled = true;
            this.cmdBrand.IntegralHeight = false;
            this.cmdBrand.Location = new System.Drawing.Point(638, 133);
            this.cmdBrand.Name = "cmdBrand";
            this.cmdBrand.Size = new System.Drawing.Size(295, 27);
            this.cmdBrand.TabIndex = 289;
            this.cmdBrand.SelectedIndexChanged += new System.EventHandler(this.cmdBrand_SelectedIndexChanged);
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(622, 127);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(325, 40);
            this.tButton7.TabIndex = 290;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // chkElec
            // 
            this.chkElec.BackColor = System.Drawing.Color.Transparent;
            this.chkElec.BackgroundImage = ResourceMain.guideclose;
            this.chkElec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkElec.Location = new System.Drawing.Point(897, 74);
            this.chkElec.Name = "chkElec";
            this.chkElec.Size = new System.Drawing.Size(50, 30);
            this.chkElec.TabIndex = 35;
            this.chkElec.TabStop = false;
            this.chkElec.Click += new System.EventHandler(this.chkElec_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(77, 260);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 19);
            this.label16.TabIndex = 29;
            this.label16.Text = "波特率";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(77, 198);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 19);
            this.label15.TabIndex = 28;
            this.label15.Text = "端口";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(77, 137);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 19);
            this.label14.TabIndex = 27;
            this.label14.Text = "品牌";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(77, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(109, 19);
            this.label13.TabIndex = 26;
            this.label13.Text = "开启电子秤";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.LightGray;
            this.label10.Location = new System.Drawing.Point(78, 423);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(869, 1);
            this.label10.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.LightGray;
            this.label9.Location = new System.Drawing.Point(78, 362);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(869, 1);
            this.label9.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LightGray;
            this.label8.Location = new System.Drawing.Point(78, 301);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(869, 1);
            this.label8.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightGray;
            this.label7.Location = new System.Drawing.Point(78, 237);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(869, 1);
            this.label7.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.LightGray;
            this.label6.Location = new System.Drawing.Point(78, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(869, 1);
            this.label6.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LightGray;
            this.label5.Location = new System.Drawing.Point(78, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(869, 1);
            this.label5.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(425, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 33);
            this.label2.TabIndex = 4;
            this.label2.Text = "电子秤设置";
            // 
            // FrmGuideElec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmGuideElec";
            this.Text = "锁屏";
            this.Load += new System.EventHandler(this.FrmGuideElec_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.palComplete.ResumeLayout(false);
            this.palComplete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnComplete)).EndInit();
            this.palPreviousStep.ResumeLayout(false);
            this.palPreviousStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).EndInit();
            this.palSkip.ResumeLayout(false);
            this.palSkip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElec)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btnSkip;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.PictureBox btnPreviousStep;
        private System.Windows.Forms.Label lblPreviousStep;
        private System.Windows.Forms.PictureBox btnComplete;
        private System.Windows.Forms.Label lblComplete;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox chkElec;
        private DrasaRia.TControl.TButton tButton7;
        private System.Windows.Forms.ComboBox cmdBrand;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.ComboBox comElecScalePort;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbQtyNumber;
        private DrasaRia.TControl.TButton tButton8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private DrasaRia.TControl.TButton tButton6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbbElecXS;
        private DrasaRia.TControl.TButton tButton5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbScaleTransType;
        private DrasaRia.TControl.TButton tButton4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comElecScaleBaudRate;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox TxtDisPlayUnit;
        private System.Windows.Forms.Panel palComplete;
        private System.Windows.Forms.Panel palPreviousStep;
        private System.Windows.Forms.Panel palSkip;
    }
}
