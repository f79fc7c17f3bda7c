namespace DrasaRia
{
    partial class FrmVerifyCustomer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVerifyCustomer));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblFormName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnExitSys = new DrasaRia.TControl.TButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.NumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.picPass = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butVerification = new DrasaRia.TControl.TButton();
            this.btnSMSValid = new DrasaRia.TControl.UCButton();
            this.BtnPwdValid = new DrasaRia.TControl.UCButton();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPass)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panelTitle.Controls.Add(this.lblFormName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(678, 45);
            this.panelTitle.TabIndex = 4;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            // 
            // lblFormName
            // 
            this.lblFormName.AutoSize = true;
            this.lblFormName.Font = new System.Drawing.Font("宋体", 18F);
            this.lblFormName.ForeColor = System.Drawing.Color.White;
            this.lblFormName.Location = new System.Drawing.Point(286, 10);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(106, 24);
            this.lblFormName.TabIndex = 1;
            this.lblFormName.Text = "会员认证";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F);
            this.label3.Location = new System.Drawing.Point(30, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "密码：";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Font = new System.Drawing.Font("宋体", 16F);
            this.txtPassword.Location = new System.Drawing.Point(104, 213);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(188, 25);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // btnExitSys
            // 
            this.btnExitSys.BackColor = System.Drawing.Color.Transparent;
            this.btnExitSys.BackgroundImage = global::DrasaRia.Properties.Resources.button_cancel_default;
            this.btnExitSys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExitSys.FlatAppearance.BorderSize = 0;
            this.btnExitSys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExitSys.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnExitSys.ForeColor = System.Drawing.Color.Black;
            this.btnExitSys.FunctionName = null;
            this.btnExitSys.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnExitSys.Location = new System.Drawing.Point(542, 11);
            this.btnExitSys.Name = "btnExitSys";
            this.btnExitSys.Size = new System.Drawing.Size(120, 46);
            this.btnExitSys.TabIndex = 10;
            this.btnExitSys.Text = "取消(ESC)";
            this.btnExitSys.UseVisualStyleBackColor = false;
            this.btnExitSys.Click += new System.EventHandler(this.btnExitSys_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Enabled = false;
            this.txtName.Font = new System.Drawing.Font("宋体", 16F);
            this.txtName.Location = new System.Drawing.Point(104, 133);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(188, 25);
            this.txtName.TabIndex = 1;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F);
            this.label2.Location = new System.Drawing.Point(30, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 19);
            this.label2.TabIndex = 11;
            this.label2.Text = "账号：";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("楷体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lblMsg.Location = new System.Drawing.Point(45, 297);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(35, 13);
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "消息";
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(359, 53);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(304, 257);
            this.NumKey1.TabIndex = 26;
            // 
            // picUser
            // 
            this.picUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUser.Location = new System.Drawing.Point(99, 127);
            this.picUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(202, 36);
            this.picUser.TabIndex = 13;
            this.picUser.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::DrasaRia.Properties.Resources.btn_num_blue;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(397, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 46);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确认(Enter)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picPass
            // 
            this.picPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPass.Location = new System.Drawing.Point(99, 207);
            this.picPass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picPass.Name = "picPass";
            this.picPass.Size = new System.Drawing.Size(202, 36);
            this.picPass.TabIndex = 9;
            this.picPass.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btnExitSys);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 323);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 68);
            this.panel1.TabIndex = 28;
            // 
            // butVerification
            // 
            this.butVerification.BackColor = System.Drawing.Color.Transparent;
            this.butVerification.BackgroundImage = global::DrasaRia.Properties.Resources.btn_num_blue;
            this.butVerification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butVerification.FlatAppearance.BorderSize = 0;
            this.butVerification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butVerification.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.butVerification.ForeColor = System.Drawing.Color.White;
            this.butVerification.FunctionName = null;
            this.butVerification.Location = new System.Drawing.Point(188, 250);
            this.butVerification.Name = "butVerification";
            this.butVerification.Size = new System.Drawing.Size(113, 29);
            this.butVerification.TabIndex = 29;
            this.butVerification.Text = "发送验证码(F1)";
            this.butVerification.UseVisualStyleBackColor = false;
            this.butVerification.Visible = false;
            this.butVerification.Click += new System.EventHandler(this.butVerification_Click);
            // 
            // btnSMSValid
            // 
            this.btnSMSValid.BackColor = System.Drawing.Color.White;
            this.btnSMSValid.BtnBackColor = System.Drawing.Color.White;
            this.btnSMSValid.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSMSValid.BtnForeColor = System.Drawing.Color.White;
            this.btnSMSValid.BtnText = "短信认证(F3)";
            this.btnSMSValid.ConerRadius = 5;
            this.btnSMSValid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSMSValid.EnabledMouseEffect = false;
            this.btnSMSValid.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(154)))), ((int)(((byte)(225)))));
            this.btnSMSValid.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSMSValid.IsRadius = true;
            this.btnSMSValid.IsShowRect = true;
            this.btnSMSValid.IsShowTips = false;
            this.btnSMSValid.Location = new System.Drawing.Point(203, 77);
            this.btnSMSValid.Margin = new System.Windows.Forms.Padding(0);
            this.btnSMSValid.Name = "btnSMSValid";
            this.btnSMSValid.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(154)))), ((int)(((byte)(225)))));
            this.btnSMSValid.RectWidth = 1;
            this.btnSMSValid.Size = new System.Drawing.Size(102, 32);
            this.btnSMSValid.TabIndex = 32;
            this.btnSMSValid.TabStop = false;
            this.btnSMSValid.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnSMSValid.TipsText = "";
            this.btnSMSValid.BtnClick += new System.EventHandler(this.btnSMSValid_Click);
            // 
            // BtnPwdValid
            // 
            this.BtnPwdValid.BackColor = System.Drawing.Color.White;
            this.BtnPwdValid.BtnBackColor = System.Drawing.Color.White;
            this.BtnPwdValid.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnPwdValid.BtnForeColor = System.Drawing.Color.White;
            this.BtnPwdValid.BtnText = "密码认证(F2)";
            this.BtnPwdValid.ConerRadius = 5;
            this.BtnPwdValid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPwdValid.EnabledMouseEffect = false;
            this.BtnPwdValid.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(154)))), ((int)(((byte)(225)))));
            this.BtnPwdValid.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnPwdValid.IsRadius = true;
            this.BtnPwdValid.IsShowRect = true;
            this.BtnPwdValid.IsShowTips = false;
            this.BtnPwdValid.Location = new System.Drawing.Point(96, 77);
            this.BtnPwdValid.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPwdValid.Name = "BtnPwdValid";
            this.BtnPwdValid.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(154)))), ((int)(((byte)(225)))));
            this.BtnPwdValid.RectWidth = 1;
            this.BtnPwdValid.Size = new System.Drawing.Size(102, 32);
            this.BtnPwdValid.TabIndex = 33;
            this.BtnPwdValid.TabStop = false;
            this.BtnPwdValid.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnPwdValid.TipsText = "";
            this.BtnPwdValid.BtnClick += new System.EventHandler(this.BtnPwdValid_Click);
            // 
            // FrmVerifyCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 393);
            this.Controls.Add(this.BtnPwdValid);
            this.Controls.Add(this.btnSMSValid);
            this.Controls.Add(this.butVerification);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.NumKey1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.picUser);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.picPass);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmVerifyCustomer";
            this.ShowInTaskbar = false;
            this.Text = "锁屏";
            this.Load += new System.EventHandler(this.FrmVerifyLogin_Load);
            this.Shown += new System.EventHandler(this.FrmVerifyLogin_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmVerifyCustomer_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmVerifyCustomer_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmVerifyLogin_MouseDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPass)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.PictureBox picPass;
        private TControl.TButton btnOK;
        private TControl.TButton btnExitSys;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picUser;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblFormName;
        private MainMenu.UcNumKey NumKey1;
        private System.Windows.Forms.Panel panel1;
        private TControl.TButton butVerification;
        private TControl.UCButton btnSMSValid;
        private TControl.UCButton BtnPwdValid;
    }
}
