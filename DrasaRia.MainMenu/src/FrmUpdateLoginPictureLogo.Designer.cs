namespace DrasaRia.MainMenu
{
    partial class FrmUpdateLoginPictureLogo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateLoginPictureLogo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLine = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.palMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.palHead = new System.Windows.Forms.Panel();
            this.tlpHead = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnReduction = new DrasaRia.TControl.UCButton();
            this.BtnOK = new DrasaRia.TControl.UCButton();
            this.BtnDownload = new DrasaRia.TControl.UCButton();
            this.palContent = new System.Windows.Forms.Panel();
            this.btnFilePathLogo = new DrasaRia.TControl.UCButton();
            this.txtLoginBackimg = new System.Windows.Forms.TextBox();
            this.btnInstance2 = new DrasaRia.TControl.UCButton();
            this.ucButton3 = new DrasaRia.TControl.UCButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnInstance1 = new DrasaRia.TControl.UCButton();
            this.txtLogoPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ucButton2 = new DrasaRia.TControl.UCButton();
            this.btnFileMainPath = new DrasaRia.TControl.UCButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUpload = new DrasaRia.TControl.UCButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.palMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.palHead.SuspendLayout();
            this.tlpHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.palContent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 48);
            this.panel1.TabIndex = 6;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine.Location = new System.Drawing.Point(0, 0);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(698, 1);
            this.lblLine.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(305, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 31);
            this.label15.TabIndex = 1;
            this.label15.Text = "修改皮肤";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = ResourceMain.p_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picClose.Location = new System.Drawing.Point(650, 0);
            this.picClose.Margin = new System.Windows.Forms.Padding(0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(48, 48);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // palMain
            // 
            this.palMain.BackColor = System.Drawing.Color.White;
            this.palMain.Controls.Add(this.tableLayoutPanel1);
            this.palMain.Location = new System.Drawing.Point(1, 1);
            this.palMain.Name = "palMain";
            this.palMain.Padding = new System.Windows.Forms.Padding(1);
            this.palMain.Size = new System.Drawing.Size(700, 400);
            this.palMain.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.palHead, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.palContent, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(698, 398);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // palHead
            // 
            this.palHead.BackColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.palHead.Controls.Add(this.tlpHead);
            this.palHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palHead.Location = new System.Drawing.Point(0, 0);
            this.palHead.Margin = new System.Windows.Forms.Padding(0);
            this.palHead.Name = "palHead";
            this.palHead.Size = new System.Drawing.Size(698, 48);
            this.palHead.TabIndex = 0;
            // 
            // tlpHead
            // 
            this.tlpHead.BackColor = System.Drawing.Color.Transparent;
            this.tlpHead.ColumnCount = 3;
            this.tlpHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpHead.Controls.Add(this.picClose, 2, 0);
            this.tlpHead.Controls.Add(this.panel1, 0, 0);
            this.tlpHead.Controls.Add(this.pictureBox1, 1, 0);
            this.tlpHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHead.Location = new System.Drawing.Point(0, 0);
            this.tlpHead.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHead.Name = "tlpHead";
            this.tlpHead.RowCount = 1;
            this.tlpHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpHead.Size = new System.Drawing.Size(698, 48);
            this.tlpHead.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ResourceMain.p_fenge;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(640, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 48);
            this.pictureBox1.TabIndex = 331;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnReduction);
            this.panel2.Controls.Add(this.BtnOK);
            this.panel2.Controls.Add(this.BtnDownload);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 70);
            this.panel2.TabIndex = 0;
            // 
            // btnReduction
            // 
            this.btnReduction.BackColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.btnReduction.BtnBackColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.btnReduction.BtnFont = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.btnReduction.BtnForeColor = System.Drawing.Color.White;
            this.btnReduction.BtnText = "还原";
            this.btnReduction.ConerRadius = 12;
            this.btnReduction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReduction.EnabledMouseEffect = false;
            this.btnReduction.FillColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.btnReduction.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.btnReduction.IsRadius = true;
            this.btnReduction.IsShowRect = true;
            this.btnReduction.IsShowTips = false;
            this.btnReduction.Location = new System.Drawing.Point(584, 11);
            this.btnReduction.Margin = new System.Windows.Forms.Padding(0);
            this.btnReduction.Name = "btnReduction";
            this.btnReduction.RectColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.btnReduction.RectWidth = 1;
            this.btnReduction.Size = new System.Drawing.Size(90, 48);
            this.btnReduction.TabIndex = 21;
            this.btnReduction.TabStop = false;
            this.btnReduction.TipsColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.btnReduction.TipsText = "";
            this.btnReduction.BtnClick += new System.EventHandler(this.btnReduction_BtnClick);
            // 
            // BtnOK
            // 
            this.BtnOK.BackColor = System.Drawing.Color.White;
            this.BtnOK.BtnBackColor = System.Drawing.Color.White;
            this.BtnOK.BtnFont = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.BtnOK.BtnForeColor = System.Drawing.Color.White;
            this.BtnOK.BtnText = "确认";
            this.BtnOK.ConerRadius = 5;
            this.BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOK.EnabledMouseEffect = false;
            this.BtnOK.FillColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.BtnOK.IsRadius = true;
            this.BtnOK.IsShowRect = true;
            this.BtnOK.IsShowTips = false;
            this.BtnOK.Location = new System.Drawing.Point(311, 11);
            this.BtnOK.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.BtnOK.RectWidth = 1;
            this.BtnOK.Size = new System.Drawing.Size(90, 48);
            this.BtnOK.TabIndex = 8;
            this.BtnOK.TabStop = false;
            this.BtnOK.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnOK.TipsText = "";
            this.BtnOK.BtnClick += new System.EventHandler(this.BtnOK_BtnClick);
            // 
            // BtnDownload
            // 
            this.BtnDownload.BackColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.BtnDownload.BtnBackColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.BtnDownload.BtnFont = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.BtnDownload.BtnForeColor = System.Drawing.Color.White;
            this.BtnDownload.BtnText = "下载";
            this.BtnDownload.ConerRadius = 12;
            this.BtnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDownload.EnabledMouseEffect = false;
            this.BtnDownload.FillColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.BtnDownload.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.BtnDownload.IsRadius = true;
            this.BtnDownload.IsShowRect = true;
            this.BtnDownload.IsShowTips = false;
            this.BtnDownload.Location = new System.Drawing.Point(447, 11);
            this.BtnDownload.Margin = new System.Windows.Forms.Padding(0);
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.RectColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.BtnDownload.RectWidth = 1;
            this.BtnDownload.Size = new System.Drawing.Size(90, 48);
            this.BtnDownload.TabIndex = 19;
            this.BtnDownload.TabStop = false;
            this.BtnDownload.TipsColor = System.Drawing.Color.FromArgb(255, 102, 52);
            this.BtnDownload.TipsText = "";
            this.BtnDownload.BtnClick += new System.EventHandler(this.BtnDownload_BtnClick);
            // 
            // palContent
            // 
            this.palContent.Controls.Add(this.btnFilePathLogo);
            this.palContent.Controls.Add(this.txtLoginBackimg);
            this.palContent.Controls.Add(this.btnInstance2);
            this.palContent.Controls.Add(this.ucButton3);
            this.palContent.Controls.Add(this.label1);
            this.palContent.Controls.Add(this.label3);
            this.palContent.Controls.Add(this.btnInstance1);
            this.palContent.Controls.Add(this.txtLogoPath);
            this.palContent.Controls.Add(this.label2);
            this.palContent.Controls.Add(this.label4);
            this.palContent.Controls.Add(this.ucButton2);
            this.palContent.Controls.Add(this.btnFileMainPath);
            this.palContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palContent.Location = new System.Drawing.Point(0, 48);
            this.palContent.Margin = new System.Windows.Forms.Padding(0);
            this.palContent.Name = "palContent";
            this.palContent.Size = new System.Drawing.Size(698, 279);
            this.palContent.TabIndex = 1;
            // 
            // btnFilePathLogo
            // 
            this.btnFilePathLogo.BackColor = System.Drawing.Color.White;
            this.btnFilePathLogo.BtnBackColor = System.Drawing.Color.White;
            this.btnFilePathLogo.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnFilePathLogo.BtnForeColor = System.Drawing.Color.White;
            this.btnFilePathLogo.BtnText = "选择";
            this.btnFilePathLogo.ConerRadius = 5;
            this.btnFilePathLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFilePathLogo.EnabledMouseEffect = false;
            this.btnFilePathLogo.FillColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnFilePathLogo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFilePathLogo.IsRadius = true;
            this.btnFilePathLogo.IsShowRect = true;
            this.btnFilePathLogo.IsShowTips = false;
            this.btnFilePathLogo.Location = new System.Drawing.Point(498, 56);
            this.btnFilePathLogo.Margin = new System.Windows.Forms.Padding(0);
            this.btnFilePathLogo.Name = "btnFilePathLogo";
            this.btnFilePathLogo.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnFilePathLogo.RectWidth = 1;
            this.btnFilePathLogo.Size = new System.Drawing.Size(77, 46);
            this.btnFilePathLogo.TabIndex = 16;
            this.btnFilePathLogo.TabStop = false;
            this.btnFilePathLogo.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnFilePathLogo.TipsText = "";
            this.btnFilePathLogo.BtnClick += new System.EventHandler(this.btnFilePathLogo_BtnClick);
            // 
            // txtLoginBackimg
            // 
            this.txtLoginBackimg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoginBackimg.Font = new System.Drawing.Font("宋体", 15F);
            this.txtLoginBackimg.Location = new System.Drawing.Point(144, 168);
            this.txtLoginBackimg.Name = "txtLoginBackimg";
            this.txtLoginBackimg.Size = new System.Drawing.Size(343, 23);
            this.txtLoginBackimg.TabIndex = 11;
            // 
            // btnInstance2
            // 
            this.btnInstance2.BackColor = System.Drawing.Color.White;
            this.btnInstance2.BtnBackColor = System.Drawing.Color.White;
            this.btnInstance2.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnInstance2.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnInstance2.BtnText = "示例";
            this.btnInstance2.ConerRadius = 5;
            this.btnInstance2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstance2.EnabledMouseEffect = false;
            this.btnInstance2.FillColor = System.Drawing.Color.White;
            this.btnInstance2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnInstance2.IsRadius = true;
            this.btnInstance2.IsShowRect = true;
            this.btnInstance2.IsShowTips = false;
            this.btnInstance2.Location = new System.Drawing.Point(597, 156);
            this.btnInstance2.Margin = new System.Windows.Forms.Padding(0);
            this.btnInstance2.Name = "btnInstance2";
            this.btnInstance2.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnInstance2.RectWidth = 1;
            this.btnInstance2.Size = new System.Drawing.Size(77, 46);
            this.btnInstance2.TabIndex = 18;
            this.btnInstance2.TabStop = false;
            this.btnInstance2.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnInstance2.TipsText = "";
            this.btnInstance2.BtnClick += new System.EventHandler(this.btnInstance2_BtnClick);
            // 
            // ucButton3
            // 
            this.ucButton3.BackColor = System.Drawing.Color.White;
            this.ucButton3.BtnBackColor = System.Drawing.Color.White;
            this.ucButton3.BtnFont = new System.Drawing.Font("微软雅黑", 20F);
            this.ucButton3.BtnForeColor = System.Drawing.Color.White;
            this.ucButton3.BtnText = "";
            this.ucButton3.ConerRadius = 5;
            this.ucButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton3.EnabledMouseEffect = false;
            this.ucButton3.FillColor = System.Drawing.Color.White;
            this.ucButton3.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton3.IsRadius = true;
            this.ucButton3.IsShowRect = true;
            this.ucButton3.IsShowTips = false;
            this.ucButton3.Location = new System.Drawing.Point(132, 156);
            this.ucButton3.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton3.Name = "ucButton3";
            this.ucButton3.RectColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ucButton3.RectWidth = 1;
            this.ucButton3.Size = new System.Drawing.Size(360, 46);
            this.ucButton3.TabIndex = 12;
            this.ucButton3.TabStop = false;
            this.ucButton3.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton3.TipsText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F);
            this.label1.Location = new System.Drawing.Point(31, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "上传LOGO:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(114, 114, 114);
            this.label3.Location = new System.Drawing.Point(131, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(344, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "建议: 80*40像素, JPG,PING格式,文件小于200K";
            // 
            // btnInstance1
            // 
            this.btnInstance1.BackColor = System.Drawing.Color.White;
            this.btnInstance1.BtnBackColor = System.Drawing.Color.White;
            this.btnInstance1.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnInstance1.BtnForeColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnInstance1.BtnText = "示例";
            this.btnInstance1.ConerRadius = 5;
            this.btnInstance1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstance1.EnabledMouseEffect = false;
            this.btnInstance1.FillColor = System.Drawing.Color.White;
            this.btnInstance1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnInstance1.IsRadius = true;
            this.btnInstance1.IsShowRect = true;
            this.btnInstance1.IsShowTips = false;
            this.btnInstance1.Location = new System.Drawing.Point(597, 56);
            this.btnInstance1.Margin = new System.Windows.Forms.Padding(0);
            this.btnInstance1.Name = "btnInstance1";
            this.btnInstance1.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnInstance1.RectWidth = 1;
            this.btnInstance1.Size = new System.Drawing.Size(77, 46);
            this.btnInstance1.TabIndex = 17;
            this.btnInstance1.TabStop = false;
            this.btnInstance1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnInstance1.TipsText = "";
            this.btnInstance1.BtnClick += new System.EventHandler(this.btnInstance1_Click);
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogoPath.Font = new System.Drawing.Font("宋体", 15F);
            this.txtLogoPath.Location = new System.Drawing.Point(144, 69);
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.Size = new System.Drawing.Size(343, 23);
            this.txtLogoPath.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(11, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "上传背景图:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(114, 114, 114);
            this.label4.Location = new System.Drawing.Point(132, 209);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(360, 16);
            this.label4.TabIndex = 14;
            this.label4.Text = "建议: 1024*738像素，JPG,PING格式 ,文件小于2M";
            // 
            // ucButton2
            // 
            this.ucButton2.BackColor = System.Drawing.Color.White;
            this.ucButton2.BtnBackColor = System.Drawing.Color.White;
            this.ucButton2.BtnFont = new System.Drawing.Font("微软雅黑", 20F);
            this.ucButton2.BtnForeColor = System.Drawing.Color.White;
            this.ucButton2.BtnText = "";
            this.ucButton2.ConerRadius = 5;
            this.ucButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton2.EnabledMouseEffect = false;
            this.ucButton2.FillColor = System.Drawing.Color.White;
            this.ucButton2.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton2.IsRadius = true;
            this.ucButton2.IsShowRect = true;
            this.ucButton2.IsShowTips = false;
            this.ucButton2.Location = new System.Drawing.Point(132, 56);
            this.ucButton2.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton2.Name = "ucButton2";
            this.ucButton2.RectColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ucButton2.RectWidth = 1;
            this.ucButton2.Size = new System.Drawing.Size(360, 46);
            this.ucButton2.TabIndex = 10;
            this.ucButton2.TabStop = false;
            this.ucButton2.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton2.TipsText = "";
            // 
            // btnFileMainPath
            // 
            this.btnFileMainPath.BackColor = System.Drawing.Color.White;
            this.btnFileMainPath.BtnBackColor = System.Drawing.Color.White;
            this.btnFileMainPath.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnFileMainPath.BtnForeColor = System.Drawing.Color.White;
            this.btnFileMainPath.BtnText = "选择";
            this.btnFileMainPath.ConerRadius = 5;
            this.btnFileMainPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileMainPath.EnabledMouseEffect = false;
            this.btnFileMainPath.FillColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnFileMainPath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFileMainPath.IsRadius = true;
            this.btnFileMainPath.IsShowRect = true;
            this.btnFileMainPath.IsShowTips = false;
            this.btnFileMainPath.Location = new System.Drawing.Point(498, 156);
            this.btnFileMainPath.Margin = new System.Windows.Forms.Padding(0);
            this.btnFileMainPath.Name = "btnFileMainPath";
            this.btnFileMainPath.RectColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.btnFileMainPath.RectWidth = 1;
            this.btnFileMainPath.Size = new System.Drawing.Size(77, 46);
            this.btnFileMainPath.TabIndex = 15;
            this.btnFileMainPath.TabStop = false;
            this.btnFileMainPath.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnFileMainPath.TipsText = "";
            this.btnFileMainPath.BtnClick += new System.EventHandler(this.btnFileMainPath_BtnClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblLine);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 327);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(698, 1);
            this.panel3.TabIndex = 2;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.White;
            this.btnUpload.BtnBackColor = System.Drawing.Color.White;
            this.btnUpload.BtnFont = new System.Drawing.Font("微软雅黑", 20F);
            this.btnUpload.BtnForeColor = System.Drawing.Color.White;
            this.btnUpload.BtnText = "上传";
            this.btnUpload.ConerRadius = 5;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.EnabledMouseEffect = false;
            this.btnUpload.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpload.IsRadius = true;
            this.btnUpload.IsShowRect = true;
            this.btnUpload.IsShowTips = false;
            this.btnUpload.Location = new System.Drawing.Point(1004, 284);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.btnUpload.RectWidth = 1;
            this.btnUpload.Size = new System.Drawing.Size(181, 57);
            this.btnUpload.TabIndex = 5;
            this.btnUpload.TabStop = false;
            this.btnUpload.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnUpload.TipsText = "";
            this.btnUpload.Visible = false;
            this.btnUpload.BtnClick += new System.EventHandler(this.btnUpload_BtnClick);
            // 
            // FrmUpdateLoginPictureLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 402);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.palMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdateLoginPictureLogo";
            this.Text = "FrmUpdateLoginPictureLogo";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmUpdateLoginPictureLogo_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUpdateLoginPictureLogo_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.palMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.palHead.ResumeLayout(false);
            this.tlpHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.palContent.ResumeLayout(false);
            this.palContent.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DrasaRia.TControl.UCButton btnUpload;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel palMain;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.UCButton BtnOK;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.UCButton btnInstance2;
        private DrasaRia.TControl.UCButton btnInstance1;
        private DrasaRia.TControl.UCButton btnFilePathLogo;
        private DrasaRia.TControl.UCButton btnFileMainPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLoginBackimg;
        private DrasaRia.TControl.UCButton ucButton3;
        private System.Windows.Forms.TextBox txtLogoPath;
        private DrasaRia.TControl.UCButton ucButton2;
        private DrasaRia.TControl.UCButton BtnDownload;
        private DrasaRia.TControl.UCButton btnReduction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tlpHead;
        private System.Windows.Forms.Panel palHead;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel palContent;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Panel panel3;
    }
}
