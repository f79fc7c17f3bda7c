namespace DrasaRia
{
    partial class FrmVerifyLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrasaRia.FrmVerifyLogin));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblFormName = new System.Windows.Forms.Label();
            this.lblPassTitle = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblUserTitle = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnScanCode = new System.Windows.Forms.Button();
            this.btnPayByCard = new System.Windows.Forms.Button();
            this.btnManual = new System.Windows.Forms.Button();
            this.btnExitSys = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnQrCodeRefresh = new System.Windows.Forms.Button();
            this.txtPayByCard = new System.Windows.Forms.TextBox();
            this.NumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.palScanCode = new System.Windows.Forms.Panel();
            this.lblQrCode = new System.Windows.Forms.Label();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.picPayByCard = new System.Windows.Forms.PictureBox();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.picPass = new System.Windows.Forms.PictureBox();
            this.panelTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palScanCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPayByCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPass)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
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
            this.lblFormName.Location = new System.Drawing.Point(281, 10);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(154, 24);
            this.lblFormName.TabIndex = 1;
            this.lblFormName.Text = "充值用户授权";
            this.lblFormName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPassTitle
            // 
            this.lblPassTitle.AutoSize = true;
            this.lblPassTitle.Font = new System.Drawing.Font("宋体", 14F);
            this.lblPassTitle.Location = new System.Drawing.Point(30, 220);
            this.lblPassTitle.Name = "lblPassTitle";
            this.lblPassTitle.Size = new System.Drawing.Size(95, 19);
            this.lblPassTitle.TabIndex = 6;
            this.lblPassTitle.Text = "员工密码:";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Font = new System.Drawing.Font("宋体", 16F);
            this.txtPassword.Location = new System.Drawing.Point(143, 216);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(170, 25);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Font = new System.Drawing.Font("宋体", 16F);
            this.txtName.Location = new System.Drawing.Point(143, 142);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 25);
            this.txtName.TabIndex = 1;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            // 
            // lblUserTitle
            // 
            this.lblUserTitle.AutoSize = true;
            this.lblUserTitle.Font = new System.Drawing.Font("宋体", 14F);
            this.lblUserTitle.Location = new System.Drawing.Point(30, 144);
            this.lblUserTitle.Name = "lblUserTitle";
            this.lblUserTitle.Size = new System.Drawing.Size(95, 19);
            this.lblUserTitle.TabIndex = 11;
            this.lblUserTitle.Text = "员工工号:";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("楷体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(36, 79);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(35, 13);
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "消息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btnScanCode);
            this.panel1.Controls.Add(this.btnPayByCard);
            this.panel1.Controls.Add(this.btnManual);
            this.panel1.Controls.Add(this.btnExitSys);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 324);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(677, 68);
            this.panel1.TabIndex = 29;
            // 
            // btnScanCode
            // 
            this.btnScanCode.BackColor = System.Drawing.Color.Silver;
            this.btnScanCode.FlatAppearance.BorderSize = 0;
            this.btnScanCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanCode.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanCode.ForeColor = System.Drawing.Color.Black;
            this.btnScanCode.Location = new System.Drawing.Point(178, 17);
            this.btnScanCode.Name = "btnScanCode";
            this.btnScanCode.Size = new System.Drawing.Size(80, 36);
            this.btnScanCode.TabIndex = 103;
            this.btnScanCode.Text = "扫码";
            this.btnScanCode.UseVisualStyleBackColor = false;
            this.btnScanCode.Visible = false;
            this.btnScanCode.Click += new System.EventHandler(this.btnScanCode_Click);
            // 
            // btnPayByCard
            // 
            this.btnPayByCard.BackColor = System.Drawing.Color.Silver;
            this.btnPayByCard.FlatAppearance.BorderSize = 0;
            this.btnPayByCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPayByCard.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPayByCard.ForeColor = System.Drawing.Color.Black;
            this.btnPayByCard.Location = new System.Drawing.Point(98, 17);
            this.btnPayByCard.Name = "btnPayByCard";
            this.btnPayByCard.Size = new System.Drawing.Size(80, 36);
            this.btnPayByCard.TabIndex = 102;
            this.btnPayByCard.Text = "刷卡";
            this.btnPayByCard.UseVisualStyleBackColor = false;
            this.btnPayByCard.Click += new System.EventHandler(this.btnPayByCard_Click);
            // 
            // btnManual
            // 
            this.btnManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnManual.FlatAppearance.BorderSize = 0;
            this.btnManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManual.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManual.ForeColor = System.Drawing.Color.White;
            this.btnManual.Location = new System.Drawing.Point(18, 17);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(80, 36);
            this.btnManual.TabIndex = 101;
            this.btnManual.Text = "手动";
            this.btnManual.UseVisualStyleBackColor = false;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // btnExitSys
            // 
            this.btnExitSys.BackgroundImage = global::DrasaRia.Properties.Resources.button_cancel_default;
            this.btnExitSys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExitSys.FlatAppearance.BorderSize = 0;
            this.btnExitSys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExitSys.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnExitSys.ForeColor = System.Drawing.Color.Black;
            this.btnExitSys.FunctionName = null;
            this.btnExitSys.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnExitSys.Location = new System.Drawing.Point(543, 11);
            this.btnExitSys.Name = "btnExitSys";
            this.btnExitSys.Size = new System.Drawing.Size(120, 46);
            this.btnExitSys.TabIndex = 10;
            this.btnExitSys.Text = "取消(ESC)";
            this.btnExitSys.UseVisualStyleBackColor = true;
            this.btnExitSys.Click += new System.EventHandler(this.btnExitSys_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::DrasaRia.Properties.Resources.btn_num_blue;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(413, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 46);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确认(Enter)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnQrCodeRefresh
            // 
            this.btnQrCodeRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnQrCodeRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQrCodeRefresh.FlatAppearance.BorderSize = 0;
            this.btnQrCodeRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQrCodeRefresh.Font = new System.Drawing.Font("宋体", 12F);
            this.btnQrCodeRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnQrCodeRefresh.Location = new System.Drawing.Point(418, 246);
            this.btnQrCodeRefresh.Name = "btnQrCodeRefresh";
            this.btnQrCodeRefresh.Size = new System.Drawing.Size(59, 30);
            this.btnQrCodeRefresh.TabIndex = 104;
            this.btnQrCodeRefresh.Text = "刷新";
            this.btnQrCodeRefresh.UseVisualStyleBackColor = false;
            this.btnQrCodeRefresh.Visible = false;
            this.btnQrCodeRefresh.Click += new System.EventHandler(this.btnQrCodeRefresh_Click);
            // 
            // txtPayByCard
            // 
            this.txtPayByCard.BackColor = System.Drawing.Color.White;
            this.txtPayByCard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayByCard.Font = new System.Drawing.Font("宋体", 18F);
            this.txtPayByCard.Location = new System.Drawing.Point(179, 152);
            this.txtPayByCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPayByCard.MaxLength = 30;
            this.txtPayByCard.Name = "txtPayByCard";
            this.txtPayByCard.PasswordChar = '*';
            this.txtPayByCard.Size = new System.Drawing.Size(303, 28);
            this.txtPayByCard.TabIndex = 32;
            this.txtPayByCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayByCard_KeyDown);
            this.txtPayByCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayByCard_KeyPress);
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(360, 52);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(304, 257);
            this.NumKey1.TabIndex = 30;
            // 
            // palScanCode
            // 
            this.palScanCode.Controls.Add(this.lblQrCode);
            this.palScanCode.Controls.Add(this.btnQrCodeRefresh);
            this.palScanCode.Controls.Add(this.picQRCode);
            this.palScanCode.Location = new System.Drawing.Point(1, 45);
            this.palScanCode.Name = "palScanCode";
            this.palScanCode.Size = new System.Drawing.Size(674, 278);
            this.palScanCode.TabIndex = 33;
            this.palScanCode.Visible = false;
            // 
            // lblQrCode
            // 
            this.lblQrCode.AutoSize = true;
            this.lblQrCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblQrCode.ForeColor = System.Drawing.Color.Black;
            this.lblQrCode.Location = new System.Drawing.Point(224, 253);
            this.lblQrCode.Name = "lblQrCode";
            this.lblQrCode.Size = new System.Drawing.Size(144, 16);
            this.lblQrCode.TabIndex = 105;
            this.lblQrCode.Text = "二维码有效期5分钟";
            this.lblQrCode.Visible = false;
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new System.Drawing.Point(227, 5);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(240, 240);
            this.picQRCode.TabIndex = 0;
            this.picQRCode.TabStop = false;
            this.picQRCode.Visible = false;
            // 
            // picPayByCard
            // 
            this.picPayByCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPayByCard.Location = new System.Drawing.Point(171, 144);
            this.picPayByCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picPayByCard.Name = "picPayByCard";
            this.picPayByCard.Size = new System.Drawing.Size(318, 44);
            this.picPayByCard.TabIndex = 31;
            this.picPayByCard.TabStop = false;
            // 
            // picUser
            // 
            this.picUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUser.Location = new System.Drawing.Point(132, 136);
            this.picUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(192, 36);
            this.picUser.TabIndex = 13;
            this.picUser.TabStop = false;
            // 
            // picPass
            // 
            this.picPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPass.Location = new System.Drawing.Point(132, 211);
            this.picPass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picPass.Name = "picPass";
            this.picPass.Size = new System.Drawing.Size(192, 36);
            this.picPass.TabIndex = 9;
            this.picPass.TabStop = false;
            // 
            // FrmVerifyLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 393);
            this.Controls.Add(this.palScanCode);
            this.Controls.Add(this.txtPayByCard);
            this.Controls.Add(this.picPayByCard);
            this.Controls.Add(this.NumKey1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblUserTitle);
            this.Controls.Add(this.picUser);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassTitle);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.picPass);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmVerifyLogin";
            this.ShowInTaskbar = false;
            this.Text = "锁屏";
            this.Load += new System.EventHandler(this.FrmVerifyLogin_Load);
            this.Shown += new System.EventHandler(this.FrmVerifyLogin_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmVerifyLogin_MouseDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.palScanCode.ResumeLayout(false);
            this.palScanCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPayByCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblPassTitle;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.PictureBox picPass;
        private TControl.TButton btnOK;
        private TControl.TButton btnExitSys;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblUserTitle;
        private System.Windows.Forms.PictureBox picUser;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Panel panel1;
        private MainMenu.UcNumKey NumKey1;
        private System.Windows.Forms.Button btnPayByCard;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.PictureBox picPayByCard;
        private System.Windows.Forms.TextBox txtPayByCard;
        private System.Windows.Forms.Button btnScanCode;
        private System.Windows.Forms.Panel palScanCode;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Button btnQrCodeRefresh;
        private System.Windows.Forms.Label lblQrCode;
    }
}
