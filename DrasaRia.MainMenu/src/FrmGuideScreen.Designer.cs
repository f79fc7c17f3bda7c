namespace DrasaRia.MainMenu
{
    partial class FrmGuideScreen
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuideScreen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.palNextStep = new System.Windows.Forms.Panel();
            this.btnNextStep = new System.Windows.Forms.PictureBox();
            this.lblNextStep = new System.Windows.Forms.Label();
            this.palPreviousStep = new System.Windows.Forms.Panel();
            this.btnPreviousStep = new System.Windows.Forms.PictureBox();
            this.lblPreviousStep = new System.Windows.Forms.Label();
            this.palSkip = new System.Windows.Forms.Panel();
            this.btnSkip = new System.Windows.Forms.PictureBox();
            this.lblSkip = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.txtWeiCome = new System.Windows.Forms.TextBox();
            this.lblPlayRadio = new System.Windows.Forms.Label();
            this.lblPlayPic = new System.Windows.Forms.Label();
            this.rbPlayRadio = new System.Windows.Forms.PictureBox();
            this.rbPlayPic = new System.Windows.Forms.PictureBox();
            this.btnChoseFilePath = new DrasaRia.TControl.UCButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.label11 = new System.Windows.Forms.Label();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.cbbSecondScreenType = new System.Windows.Forms.ComboBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.cbbPlayWaitTime = new System.Windows.Forms.ComboBox();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.chkOpenTwoScreen = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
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
            this.palNextStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextStep)).BeginInit();
            this.palPreviousStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).BeginInit();
            this.palSkip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPlayRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPlayPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenTwoScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guide;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.palNextStep);
            this.panel1.Controls.Add(this.palPreviousStep);
            this.panel1.Controls.Add(this.palSkip);
            this.panel1.Controls.Add(this.txtFilePath);
            this.panel1.Controls.Add(this.txtWeiCome);
            this.panel1.Controls.Add(this.lblPlayRadio);
            this.panel1.Controls.Add(this.lblPlayPic);
            this.panel1.Controls.Add(this.rbPlayRadio);
            this.panel1.Controls.Add(this.rbPlayPic);
            this.panel1.Controls.Add(this.btnChoseFilePath);
            this.panel1.Controls.Add(this.tButton3);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.tButton2);
            this.panel1.Controls.Add(this.cbbSecondScreenType);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.cbbPlayWaitTime);
            this.panel1.Controls.Add(this.tButton7);
            this.panel1.Controls.Add(this.chkOpenTwoScreen);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label17);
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
            // palNextStep
            // 
            this.palNextStep.BackColor = System.Drawing.Color.Transparent;
            this.palNextStep.Controls.Add(this.btnNextStep);
            this.palNextStep.Controls.Add(this.lblNextStep);
            this.palNextStep.Location = new System.Drawing.Point(614, 649);
            this.palNextStep.Name = "palNextStep";
            this.palNextStep.Size = new System.Drawing.Size(94, 80);
            this.palNextStep.TabIndex = 392;
            this.palNextStep.Click += new System.EventHandler(this.palNextStep_Click);
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guidedown;
            this.btnNextStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextStep.Location = new System.Drawing.Point(30, 10);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(33, 33);
            this.btnNextStep.TabIndex = 16;
            this.btnNextStep.TabStop = false;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // lblNextStep
            // 
            this.lblNextStep.AutoSize = true;
            this.lblNextStep.BackColor = System.Drawing.Color.Transparent;
            this.lblNextStep.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblNextStep.ForeColor = System.Drawing.Color.White;
            this.lblNextStep.Location = new System.Drawing.Point(8, 50);
            this.lblNextStep.Name = "lblNextStep";
            this.lblNextStep.Size = new System.Drawing.Size(79, 22);
            this.lblNextStep.TabIndex = 17;
            this.lblNextStep.Text = "下一步";
            this.lblNextStep.Click += new System.EventHandler(this.lblNextStep_Click);
            // 
            // palPreviousStep
            // 
            this.palPreviousStep.BackColor = System.Drawing.Color.Transparent;
            this.palPreviousStep.Controls.Add(this.btnPreviousStep);
            this.palPreviousStep.Controls.Add(this.lblPreviousStep);
            this.palPreviousStep.Location = new System.Drawing.Point(479, 649);
            this.palPreviousStep.Name = "palPreviousStep";
            this.palPreviousStep.Size = new System.Drawing.Size(94, 80);
            this.palPreviousStep.TabIndex = 391;
            this.palPreviousStep.Click += new System.EventHandler(this.palPreviousStep_Click);
            // 
            // btnPreviousStep
            // 
            this.btnPreviousStep.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guideup;
            this.btnPreviousStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreviousStep.Location = new System.Drawing.Point(31, 10);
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
            this.lblPreviousStep.Location = new System.Drawing.Point(8, 50);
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
            this.palSkip.TabIndex = 390;
            this.palSkip.Click += new System.EventHandler(this.palSkip_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guideskip;
            this.btnSkip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSkip.Location = new System.Drawing.Point(29, 10);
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
            this.lblSkip.Location = new System.Drawing.Point(20, 50);
            this.lblSkip.Name = "lblSkip";
            this.lblSkip.Size = new System.Drawing.Size(56, 22);
            this.lblSkip.TabIndex = 13;
            this.lblSkip.Text = "跳过";
            this.lblSkip.Click += new System.EventHandler(this.lblSkip_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFilePath.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtFilePath.Location = new System.Drawing.Point(439, 384);
            this.txtFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFilePath.MaxLength = 30;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(387, 22);
            this.txtFilePath.TabIndex = 389;
            // 
            // txtWeiCome
            // 
            this.txtWeiCome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeiCome.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtWeiCome.Location = new System.Drawing.Point(268, 261);
            this.txtWeiCome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWeiCome.MaxLength = 30;
            this.txtWeiCome.Name = "txtWeiCome";
            this.txtWeiCome.Size = new System.Drawing.Size(665, 22);
            this.txtWeiCome.TabIndex = 388;
            // 
            // lblPlayRadio
            // 
            this.lblPlayRadio.AutoSize = true;
            this.lblPlayRadio.BackColor = System.Drawing.Color.White;
            this.lblPlayRadio.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPlayRadio.Location = new System.Drawing.Point(857, 322);
            this.lblPlayRadio.Name = "lblPlayRadio";
            this.lblPlayRadio.Size = new System.Drawing.Size(89, 19);
            this.lblPlayRadio.TabIndex = 301;
            this.lblPlayRadio.Text = "播放视频";
            this.lblPlayRadio.Click += new System.EventHandler(this.lblPlayRadio_Click);
            // 
            // lblPlayPic
            // 
            this.lblPlayPic.AutoSize = true;
            this.lblPlayPic.BackColor = System.Drawing.Color.White;
            this.lblPlayPic.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPlayPic.Location = new System.Drawing.Point(699, 322);
            this.lblPlayPic.Name = "lblPlayPic";
            this.lblPlayPic.Size = new System.Drawing.Size(89, 19);
            this.lblPlayPic.TabIndex = 300;
            this.lblPlayPic.Text = "轮播图片";
            this.lblPlayPic.Click += new System.EventHandler(this.lblPlayPic_Click);
            // 
            // rbPlayRadio
            // 
            this.rbPlayRadio.BackColor = System.Drawing.Color.Transparent;
            this.rbPlayRadio.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guideradiocheck;
            this.rbPlayRadio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbPlayRadio.Location = new System.Drawing.Point(827, 318);
            this.rbPlayRadio.Name = "rbPlayRadio";
            this.rbPlayRadio.Size = new System.Drawing.Size(28, 28);
            this.rbPlayRadio.TabIndex = 299;
            this.rbPlayRadio.TabStop = false;
            this.rbPlayRadio.Click += new System.EventHandler(this.rbPlayRadio_Click);
            // 
            // rbPlayPic
            // 
            this.rbPlayPic.BackColor = System.Drawing.Color.Transparent;
            this.rbPlayPic.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guideradio;
            this.rbPlayPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbPlayPic.Location = new System.Drawing.Point(669, 318);
            this.rbPlayPic.Name = "rbPlayPic";
            this.rbPlayPic.Size = new System.Drawing.Size(28, 28);
            this.rbPlayPic.TabIndex = 298;
            this.rbPlayPic.TabStop = false;
            this.rbPlayPic.Click += new System.EventHandler(this.rbPlayPic_Click);
            // 
            // btnChoseFilePath
            // 
            this.btnChoseFilePath.BackColor = System.Drawing.Color.White;
            this.btnChoseFilePath.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guidebutton;
            this.btnChoseFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoseFilePath.BtnBackColor = System.Drawing.Color.White;
            this.btnChoseFilePath.BtnFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoseFilePath.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(152)))), ((int)(((byte)(241)))));
            this.btnChoseFilePath.BtnText = "选择目录";
            this.btnChoseFilePath.ConerRadius = 5;
            this.btnChoseFilePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoseFilePath.EnabledMouseEffect = false;
            this.btnChoseFilePath.FillColor = System.Drawing.Color.Transparent;
            this.btnChoseFilePath.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnChoseFilePath.IsRadius = true;
            this.btnChoseFilePath.IsShowRect = true;
            this.btnChoseFilePath.IsShowTips = false;
            this.btnChoseFilePath.Location = new System.Drawing.Point(847, 372);
            this.btnChoseFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.btnChoseFilePath.Name = "btnChoseFilePath";
            this.btnChoseFilePath.RectColor = System.Drawing.Color.Transparent;
            this.btnChoseFilePath.RectWidth = 1;
            this.btnChoseFilePath.Size = new System.Drawing.Size(100, 44);
            this.btnChoseFilePath.TabIndex = 297;
            this.btnChoseFilePath.TabStop = false;
            this.btnChoseFilePath.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnChoseFilePath.TipsText = "";
            this.btnChoseFilePath.BtnClick += new System.EventHandler(this.btnChoseFilePath_BtnClick);
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.White;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(426, 375);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(413, 40);
            this.tButton3.TabIndex = 296;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("宋体", 13F);
            this.label11.Location = new System.Drawing.Point(207, 386);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(197, 18);
            this.label11.TabIndex = 295;
            this.label11.Text = "图片最佳尺寸: 853*480";
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(254, 251);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(693, 40);
            this.tButton2.TabIndex = 294;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // cbbSecondScreenType
            // 
            this.cbbSecondScreenType.DropDownHeight = 240;
            this.cbbSecondScreenType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbSecondScreenType.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.cbbSecondScreenType.ForeColor = System.Drawing.Color.Black;
            this.cbbSecondScreenType.FormattingEnabled = true;
            this.cbbSecondScreenType.IntegralHeight = false;
            this.cbbSecondScreenType.Location = new System.Drawing.Point(638, 193);
            this.cbbSecondScreenType.Name = "cbbSecondScreenType";
            this.cbbSecondScreenType.Size = new System.Drawing.Size(295, 27);
            this.cbbSecondScreenType.TabIndex = 291;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(622, 187);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(325, 40);
            this.tButton1.TabIndex = 292;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // cbbPlayWaitTime
            // 
            this.cbbPlayWaitTime.DropDownHeight = 240;
            this.cbbPlayWaitTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbPlayWaitTime.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.cbbPlayWaitTime.ForeColor = System.Drawing.Color.Black;
            this.cbbPlayWaitTime.FormattingEnabled = true;
            this.cbbPlayWaitTime.IntegralHeight = false;
            this.cbbPlayWaitTime.Location = new System.Drawing.Point(638, 133);
            this.cbbPlayWaitTime.Name = "cbbPlayWaitTime";
            this.cbbPlayWaitTime.Size = new System.Drawing.Size(295, 27);
            this.cbbPlayWaitTime.TabIndex = 289;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(622, 127);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(325, 40);
            this.tButton7.TabIndex = 290;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // chkOpenTwoScreen
            // 
            this.chkOpenTwoScreen.BackColor = System.Drawing.Color.Transparent;
            this.chkOpenTwoScreen.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guideclose;
            this.chkOpenTwoScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkOpenTwoScreen.Location = new System.Drawing.Point(897, 74);
            this.chkOpenTwoScreen.Name = "chkOpenTwoScreen";
            this.chkOpenTwoScreen.Size = new System.Drawing.Size(50, 30);
            this.chkOpenTwoScreen.TabIndex = 35;
            this.chkOpenTwoScreen.TabStop = false;
            this.chkOpenTwoScreen.Click += new System.EventHandler(this.chkOpenTwoScreen_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(77, 385);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(109, 19);
            this.label18.TabIndex = 31;
            this.label18.Text = "图片文件夹";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(77, 324);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 19);
            this.label17.TabIndex = 30;
            this.label17.Text = "播放模式";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(77, 260);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(129, 19);
            this.label16.TabIndex = 29;
            this.label16.Text = "店铺欢迎文字";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(77, 198);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 19);
            this.label15.TabIndex = 28;
            this.label15.Text = "播放模板";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(77, 137);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 19);
            this.label14.TabIndex = 27;
            this.label14.Text = "播放等待时间";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(77, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 19);
            this.label13.TabIndex = 26;
            this.label13.Text = "开启副屏";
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
            this.label2.Location = new System.Drawing.Point(445, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 33);
            this.label2.TabIndex = 4;
            this.label2.Text = "副屏设置";
            // 
            // FrmGuideScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmGuideScreen";
            this.Text = "锁屏";
            this.Load += new System.EventHandler(this.FrmGuideScreen_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.palNextStep.ResumeLayout(false);
            this.palNextStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextStep)).EndInit();
            this.palPreviousStep.ResumeLayout(false);
            this.palPreviousStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).EndInit();
            this.palSkip.ResumeLayout(false);
            this.palSkip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPlayRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPlayPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenTwoScreen)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblNextStep;
        private System.Windows.Forms.PictureBox btnNextStep;
        private System.Windows.Forms.Label lblPreviousStep;
        private System.Windows.Forms.PictureBox btnPreviousStep;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.PictureBox btnSkip;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox chkOpenTwoScreen;
        private TControl.TButton tButton3;
        private System.Windows.Forms.Label label11;
        private TControl.TButton tButton2;
        private System.Windows.Forms.ComboBox cbbSecondScreenType;
        private TControl.TButton tButton1;
        private System.Windows.Forms.ComboBox cbbPlayWaitTime;
        private TControl.TButton tButton7;
        private System.Windows.Forms.Label lblPlayRadio;
        private System.Windows.Forms.Label lblPlayPic;
        private System.Windows.Forms.PictureBox rbPlayRadio;
        private System.Windows.Forms.PictureBox rbPlayPic;
        private TControl.UCButton btnChoseFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.TextBox txtWeiCome;
        private System.Windows.Forms.Panel palNextStep;
        private System.Windows.Forms.Panel palPreviousStep;
        private System.Windows.Forms.Panel palSkip;
    }
}
