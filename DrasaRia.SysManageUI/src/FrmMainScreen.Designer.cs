namespace DrasaRia.SysManageUI
{
    partial class FrmMainScreen
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.lblDynamicPath = new System.Windows.Forms.Label();
            this.txtDynamicPath = new System.Windows.Forms.TextBox();
            this.btnDynamicPath = new DrasaRia.TControl.TButton();
            this.lblDynamicPath1 = new System.Windows.Forms.Label();
            this.txtDynamicPath1 = new System.Windows.Forms.TextBox();
            this.btnDynamicPath1 = new DrasaRia.TControl.TButton();
            this.lblStaticPath = new System.Windows.Forms.Label();
            this.txtStaticPath = new System.Windows.Forms.TextBox();
            this.btnStaticPath = new DrasaRia.TControl.TButton();
            this.lblVideoPath = new System.Windows.Forms.Label();
            this.txtVideoPath = new System.Windows.Forms.TextBox();
            this.btnVideoPath = new DrasaRia.TControl.TButton();
            this.lblWXFacePath = new System.Windows.Forms.Label();
            this.txtWXFacePath = new System.Windows.Forms.TextBox();
            this.btnWXFacePath = new DrasaRia.TControl.TButton();
            this.lblPayWay = new System.Windows.Forms.Label();
            this.txtPayWay = new System.Windows.Forms.TextBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lblCardPayType = new System.Windows.Forms.Label();
            this.cmbCardPayType = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.chkVoice = new System.Windows.Forms.CheckBox();
            this.chkVideo = new System.Windows.Forms.CheckBox();
            this.chkHideAdve = new System.Windows.Forms.CheckBox();
            this.chkAbnormal = new System.Windows.Forms.CheckBox();
            this.chkFace = new System.Windows.Forms.CheckBox();
            this.chkCardPay = new System.Windows.Forms.CheckBox();
            this.chkDJQPay = new System.Windows.Forms.CheckBox();
            this.chkCloseCodePay = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblDynamicPath
            // 
            this.lblDynamicPath.AutoSize = true;
            this.lblDynamicPath.Location = new System.Drawing.Point(30, 28);
            this.lblDynamicPath.Name = "lblDynamicPath";
            this.lblDynamicPath.TabIndex = 0;
            this.lblDynamicPath.Text = "动态图片目录";
            // 
            // txtDynamicPath
            // 
            this.txtDynamicPath.Location = new System.Drawing.Point(140, 24);
            this.txtDynamicPath.Name = "txtDynamicPath";
            this.txtDynamicPath.Size = new System.Drawing.Size(360, 25);
            this.txtDynamicPath.TabIndex = 1;
            // 
            // btnDynamicPath
            // 
            this.btnDynamicPath.Location = new System.Drawing.Point(510, 22);
            this.btnDynamicPath.Name = "btnDynamicPath";
            this.btnDynamicPath.Size = new System.Drawing.Size(70, 29);
            this.btnDynamicPath.TabIndex = 2;
            this.btnDynamicPath.Text = "浏览";
            this.btnDynamicPath.UseVisualStyleBackColor = true;
            this.btnDynamicPath.Click += new System.EventHandler(this.btnDynamicPath_Click);
            // 
            // lblDynamicPath1
            // 
            this.lblDynamicPath1.AutoSize = true;
            this.lblDynamicPath1.Location = new System.Drawing.Point(30, 68);
            this.lblDynamicPath1.Name = "lblDynamicPath1";
            this.lblDynamicPath1.TabIndex = 3;
            this.lblDynamicPath1.Text = "引导图片目录";
            // 
            // txtDynamicPath1
            // 
            this.txtDynamicPath1.Location = new System.Drawing.Point(140, 64);
            this.txtDynamicPath1.Name = "txtDynamicPath1";
            this.txtDynamicPath1.Size = new System.Drawing.Size(360, 25);
            this.txtDynamicPath1.TabIndex = 4;
            // 
            // btnDynamicPath1
            // 
            this.btnDynamicPath1.Location = new System.Drawing.Point(510, 62);
            this.btnDynamicPath1.Name = "btnDynamicPath1";
            this.btnDynamicPath1.Size = new System.Drawing.Size(70, 29);
            this.btnDynamicPath1.TabIndex = 5;
            this.btnDynamicPath1.Text = "浏览";
            this.btnDynamicPath1.UseVisualStyleBackColor = true;
            this.btnDynamicPath1.Click += new System.EventHandler(this.btnDynamicPath1_Click);
            // 
            // lblStaticPath
            // 
            this.lblStaticPath.AutoSize = true;
            this.lblStaticPath.Location = new System.Drawing.Point(30, 108);
            this.lblStaticPath.Name = "lblStaticPath";
            this.lblStaticPath.TabIndex = 6;
            this.lblStaticPath.Text = "静态图片";
            // 
            // txtStaticPath
            // 
            this.txtStaticPath.Location = new System.Drawing.Point(140, 104);
            this.txtStaticPath.Name = "txtStaticPath";
            this.txtStaticPath.Size = new System.Drawing.Size(360, 25);
            this.txtStaticPath.TabIndex = 7;
            // 
            // btnStaticPath
            // 
            this.btnStaticPath.Location = new System.Drawing.Point(510, 102);
            this.btnStaticPath.Name = "btnStaticPath";
            this.btnStaticPath.Size = new System.Drawing.Size(70, 29);
            this.btnStaticPath.TabIndex = 8;
            this.btnStaticPath.Text = "浏览";
            this.btnStaticPath.UseVisualStyleBackColor = true;
            this.btnStaticPath.Click += new System.EventHandler(this.btnStaticPath_Click);
            // 
            // lblVideoPath
            // 
            this.lblVideoPath.AutoSize = true;
            this.lblVideoPath.Location = new System.Drawing.Point(30, 148);
            this.lblVideoPath.Name = "lblVideoPath";
            this.lblVideoPath.TabIndex = 9;
            this.lblVideoPath.Text = "视频文件";
            // 
            // txtVideoPath
            // 
            this.txtVideoPath.Location = new System.Drawing.Point(140, 144);
            this.txtVideoPath.Name = "txtVideoPath";
            this.txtVideoPath.Size = new System.Drawing.Size(360, 25);
            this.txtVideoPath.TabIndex = 10;
            // 
            // btnVideoPath
            // 
            this.btnVideoPath.Location = new System.Drawing.Point(510, 142);
            this.btnVideoPath.Name = "btnVideoPath";
            this.btnVideoPath.Size = new System.Drawing.Size(70, 29);
            this.btnVideoPath.TabIndex = 11;
            this.btnVideoPath.Text = "浏览";
            this.btnVideoPath.UseVisualStyleBackColor = true;
            this.btnVideoPath.Click += new System.EventHandler(this.btnVideoPath_Click);
            // 
            // lblWXFacePath
            // 
            this.lblWXFacePath.AutoSize = true;
            this.lblWXFacePath.Location = new System.Drawing.Point(30, 188);
            this.lblWXFacePath.Name = "lblWXFacePath";
            this.lblWXFacePath.TabIndex = 12;
            this.lblWXFacePath.Text = "刷脸程序";
            // 
            // txtWXFacePath
            // 
            this.txtWXFacePath.Location = new System.Drawing.Point(140, 184);
            this.txtWXFacePath.Name = "txtWXFacePath";
            this.txtWXFacePath.Size = new System.Drawing.Size(360, 25);
            this.txtWXFacePath.TabIndex = 13;
            // 
            // btnWXFacePath
            // 
            this.btnWXFacePath.Location = new System.Drawing.Point(510, 182);
            this.btnWXFacePath.Name = "btnWXFacePath";
            this.btnWXFacePath.Size = new System.Drawing.Size(70, 29);
            this.btnWXFacePath.TabIndex = 14;
            this.btnWXFacePath.Text = "浏览";
            this.btnWXFacePath.UseVisualStyleBackColor = true;
            this.btnWXFacePath.Click += new System.EventHandler(this.btnWXFacePath_Click);
            // 
            // lblPayWay
            // 
            this.lblPayWay.AutoSize = true;
            this.lblPayWay.Location = new System.Drawing.Point(30, 228);
            this.lblPayWay.Name = "lblPayWay";
            this.lblPayWay.TabIndex = 15;
            this.lblPayWay.Text = "刷脸支付方式";
            // 
            // txtPayWay
            // 
            this.txtPayWay.Location = new System.Drawing.Point(140, 224);
            this.txtPayWay.Name = "txtPayWay";
            this.txtPayWay.Size = new System.Drawing.Size(360, 25);
            this.txtPayWay.TabIndex = 16;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(30, 268);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.TabIndex = 17;
            this.lblPrinter.Text = "销售打印机";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbPrinter.Location = new System.Drawing.Point(140, 264);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(360, 25);
            this.cmbPrinter.TabIndex = 18;
            // 
            // lblCardPayType
            // 
            this.lblCardPayType.AutoSize = true;
            this.lblCardPayType.Location = new System.Drawing.Point(30, 308);
            this.lblCardPayType.Name = "lblCardPayType";
            this.lblCardPayType.TabIndex = 19;
            this.lblCardPayType.Text = "刷卡支付类型";
            // 
            // cmbCardPayType
            // 
            this.cmbCardPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardPayType.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.cmbCardPayType.Location = new System.Drawing.Point(140, 304);
            this.cmbCardPayType.Name = "cmbCardPayType";
            this.cmbCardPayType.Size = new System.Drawing.Size(360, 25);
            this.cmbCardPayType.TabIndex = 20;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(30, 348);
            this.lblColor.Name = "lblColor";
            this.lblColor.TabIndex = 21;
            this.lblColor.Text = "背景颜色";
            // 
            // pnlColor
            // 
            this.pnlColor.BackColor = System.Drawing.Color.White;
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlColor.Location = new System.Drawing.Point(140, 344);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(60, 25);
            this.pnlColor.TabIndex = 22;
            this.pnlColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // chkVoice
            // 
            this.chkVoice.AutoSize = true;
            this.chkVoice.Location = new System.Drawing.Point(30, 388);
            this.chkVoice.Name = "chkVoice";
            this.chkVoice.TabIndex = 23;
            this.chkVoice.Text = "语音提示";
            this.chkVoice.UseVisualStyleBackColor = true;
            // 
            // chkVideo
            // 
            this.chkVideo.AutoSize = true;
            this.chkVideo.Location = new System.Drawing.Point(170, 388);
            this.chkVideo.Name = "chkVideo";
            this.chkVideo.TabIndex = 24;
            this.chkVideo.Text = "播放视频";
            this.chkVideo.UseVisualStyleBackColor = true;
            // 
            // chkHideAdve
            // 
            this.chkHideAdve.AutoSize = true;
            this.chkHideAdve.Location = new System.Drawing.Point(310, 388);
            this.chkHideAdve.Name = "chkHideAdve";
            this.chkHideAdve.TabIndex = 25;
            this.chkHideAdve.Text = "隐藏广告";
            this.chkHideAdve.UseVisualStyleBackColor = true;
            // 
            // chkAbnormal
            // 
            this.chkAbnormal.AutoSize = true;
            this.chkAbnormal.Location = new System.Drawing.Point(450, 388);
            this.chkAbnormal.Name = "chkAbnormal";
            this.chkAbnormal.TabIndex = 26;
            this.chkAbnormal.Text = "异常订单提示";
            this.chkAbnormal.UseVisualStyleBackColor = true;
            // 
            // chkFace
            // 
            this.chkFace.AutoSize = true;
            this.chkFace.Location = new System.Drawing.Point(30, 424);
            this.chkFace.Name = "chkFace";
            this.chkFace.TabIndex = 27;
            this.chkFace.Text = "刷脸支付";
            this.chkFace.UseVisualStyleBackColor = true;
            // 
            // chkCardPay
            // 
            this.chkCardPay.AutoSize = true;
            this.chkCardPay.Location = new System.Drawing.Point(170, 424);
            this.chkCardPay.Name = "chkCardPay";
            this.chkCardPay.TabIndex = 28;
            this.chkCardPay.Text = "刷卡支付";
            this.chkCardPay.UseVisualStyleBackColor = true;
            // 
            // chkDJQPay
            // 
            this.chkDJQPay.AutoSize = true;
            this.chkDJQPay.Location = new System.Drawing.Point(310, 424);
            this.chkDJQPay.Name = "chkDJQPay";
            this.chkDJQPay.TabIndex = 29;
            this.chkDJQPay.Text = "代金券支付";
            this.chkDJQPay.UseVisualStyleBackColor = true;
            // 
            // chkCloseCodePay
            // 
            this.chkCloseCodePay.AutoSize = true;
            this.chkCloseCodePay.Location = new System.Drawing.Point(450, 424);
            this.chkCloseCodePay.Name = "chkCloseCodePay";
            this.chkCloseCodePay.TabIndex = 30;
            this.chkCloseCodePay.Text = "关闭扫码支付";
            this.chkCloseCodePay.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(300, 478);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(420, 478);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmMainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(610, 538);
            this.Controls.Add(this.lblDynamicPath);
            this.Controls.Add(this.txtDynamicPath);
            this.Controls.Add(this.btnDynamicPath);
            this.Controls.Add(this.lblDynamicPath1);
            this.Controls.Add(this.txtDynamicPath1);
            this.Controls.Add(this.btnDynamicPath1);
            this.Controls.Add(this.lblStaticPath);
            this.Controls.Add(this.txtStaticPath);
            this.Controls.Add(this.btnStaticPath);
            this.Controls.Add(this.lblVideoPath);
            this.Controls.Add(this.txtVideoPath);
            this.Controls.Add(this.btnVideoPath);
            this.Controls.Add(this.lblWXFacePath);
            this.Controls.Add(this.txtWXFacePath);
            this.Controls.Add(this.btnWXFacePath);
            this.Controls.Add(this.lblPayWay);
            this.Controls.Add(this.txtPayWay);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.lblCardPayType);
            this.Controls.Add(this.cmbCardPayType);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pnlColor);
            this.Controls.Add(this.chkVoice);
            this.Controls.Add(this.chkVideo);
            this.Controls.Add(this.chkHideAdve);
            this.Controls.Add(this.chkAbnormal);
            this.Controls.Add(this.chkFace);
            this.Controls.Add(this.chkCardPay);
            this.Controls.Add(this.chkDJQPay);
            this.Controls.Add(this.chkCloseCodePay);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMainScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "主屏设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDynamicPath;
        private System.Windows.Forms.TextBox txtDynamicPath;
        private DrasaRia.TControl.TButton btnDynamicPath;
        private System.Windows.Forms.Label lblDynamicPath1;
        private System.Windows.Forms.TextBox txtDynamicPath1;
        private DrasaRia.TControl.TButton btnDynamicPath1;
        private System.Windows.Forms.Label lblStaticPath;
        private System.Windows.Forms.TextBox txtStaticPath;
        private DrasaRia.TControl.TButton btnStaticPath;
        private System.Windows.Forms.Label lblVideoPath;
        private System.Windows.Forms.TextBox txtVideoPath;
        private DrasaRia.TControl.TButton btnVideoPath;
        private System.Windows.Forms.Label lblWXFacePath;
        private System.Windows.Forms.TextBox txtWXFacePath;
        private DrasaRia.TControl.TButton btnWXFacePath;
        private System.Windows.Forms.Label lblPayWay;
        private System.Windows.Forms.TextBox txtPayWay;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label lblCardPayType;
        private System.Windows.Forms.ComboBox cmbCardPayType;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.CheckBox chkVoice;
        private System.Windows.Forms.CheckBox chkVideo;
        private System.Windows.Forms.CheckBox chkHideAdve;
        private System.Windows.Forms.CheckBox chkAbnormal;
        private System.Windows.Forms.CheckBox chkFace;
        private System.Windows.Forms.CheckBox chkCardPay;
        private System.Windows.Forms.CheckBox chkDJQPay;
        private System.Windows.Forms.CheckBox chkCloseCodePay;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
