namespace DrasaRia.SysManageUI
{
    partial class FrmRegYunTwo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStoreName = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtPassword2 = new System.Windows.Forms.TextBox();
            this.lblUpCloud = new System.Windows.Forms.Label();
            this.btnGetCode = new DrasaRia.TControl.UCButton();
            this.btnReg = new DrasaRia.TControl.UCButton();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(440, 48);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "注册云账户";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblStoreName.Location = new System.Drawing.Point(50, 70);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.TabIndex = 1;
            this.lblStoreName.Text = "门店名称:";
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = new System.Drawing.Font("宋体", 12F);
            this.lblMobile.Location = new System.Drawing.Point(50, 115);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 2;
            this.lblMobile.Text = "手机号码:";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCode.Location = new System.Drawing.Point(50, 160);
            this.lblCode.Name = "lblCode";
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "验证码:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPassword.Location = new System.Drawing.Point(50, 205);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "登录密码:";
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPassword2.Location = new System.Drawing.Point(50, 250);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.TabIndex = 5;
            this.lblPassword2.Text = "确认密码:";
            // 
            // txtStoreName
            // 
            this.txtStoreName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtStoreName.Location = new System.Drawing.Point(150, 66);
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.Size = new System.Drawing.Size(200, 26);
            this.txtStoreName.TabIndex = 6;
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("宋体", 12F);
            this.txtMobile.Location = new System.Drawing.Point(150, 111);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(200, 26);
            this.txtMobile.TabIndex = 7;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("宋体", 12F);
            this.txtCode.Location = new System.Drawing.Point(150, 156);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(90, 26);
            this.txtCode.TabIndex = 8;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPassword.Location = new System.Drawing.Point(150, 201);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 26);
            this.txtPassword.TabIndex = 9;
            // 
            // txtPassword2
            // 
            this.txtPassword2.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPassword2.Location = new System.Drawing.Point(150, 246);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PasswordChar = '*';
            this.txtPassword2.Size = new System.Drawing.Size(200, 26);
            this.txtPassword2.TabIndex = 10;
            // 
            // lblUpCloud
            // 
            this.lblUpCloud.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblUpCloud.ForeColor = System.Drawing.Color.Red;
            this.lblUpCloud.Location = new System.Drawing.Point(20, 288);
            this.lblUpCloud.Name = "lblUpCloud";
            this.lblUpCloud.Size = new System.Drawing.Size(400, 20);
            this.lblUpCloud.TabIndex = 11;
            this.lblUpCloud.Text = "注册成功后本地数据将上传至云端";
            this.lblUpCloud.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGetCode
            // 
            this.btnGetCode.BackColor = System.Drawing.Color.White;
            this.btnGetCode.BtnBackColor = System.Drawing.Color.White;
            this.btnGetCode.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btnGetCode.BtnForeColor = System.Drawing.Color.White;
            this.btnGetCode.BtnText = "获取验证码";
            this.btnGetCode.ConerRadius = 2;
            this.btnGetCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetCode.EnabledMouseEffect = false;
            this.btnGetCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.btnGetCode.Font = new System.Drawing.Font("宋体", 12F);
            this.btnGetCode.IsRadius = true;
            this.btnGetCode.IsShowRect = true;
            this.btnGetCode.IsShowTips = false;
            this.btnGetCode.Location = new System.Drawing.Point(245, 153);
            this.btnGetCode.Name = "btnGetCode";
            this.btnGetCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.btnGetCode.RectWidth = 1;
            this.btnGetCode.Size = new System.Drawing.Size(105, 32);
            this.btnGetCode.TabIndex = 12;
            this.btnGetCode.TabStop = false;
            this.btnGetCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnGetCode.TipsText = "";
            this.btnGetCode.BtnClick += new System.EventHandler(this.btnGetCode_BtnClick);
            // 
            // btnReg
            // 
            this.btnReg.BackColor = System.Drawing.Color.White;
            this.btnReg.BtnBackColor = System.Drawing.Color.White;
            this.btnReg.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btnReg.BtnForeColor = System.Drawing.Color.White;
            this.btnReg.BtnText = "注 册";
            this.btnReg.ConerRadius = 2;
            this.btnReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReg.EnabledMouseEffect = false;
            this.btnReg.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.btnReg.Font = new System.Drawing.Font("宋体", 12F);
            this.btnReg.IsRadius = true;
            this.btnReg.IsShowRect = true;
            this.btnReg.IsShowTips = false;
            this.btnReg.Location = new System.Drawing.Point(115, 320);
            this.btnReg.Name = "btnReg";
            this.btnReg.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.btnReg.RectWidth = 1;
            this.btnReg.Size = new System.Drawing.Size(90, 32);
            this.btnReg.TabIndex = 13;
            this.btnReg.TabStop = false;
            this.btnReg.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnReg.TipsText = "";
            this.btnReg.BtnClick += new System.EventHandler(this.btnReg_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BtnBackColor = System.Drawing.Color.White;
            this.btnCancel.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.BtnForeColor = System.Drawing.Color.White;
            this.btnCancel.BtnText = "取 消";
            this.btnCancel.ConerRadius = 2;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EnabledMouseEffect = false;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.Location = new System.Drawing.Point(235, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.TabStop = false;
            this.btnCancel.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // FrmRegYunTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 370);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnGetCode);
            this.Controls.Add(this.lblUpCloud);
            this.Controls.Add(this.txtPassword2);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtStoreName);
            this.Controls.Add(this.lblPassword2);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.lblStoreName);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmRegYunTwo";
            this.ShowInTaskbar = false;
            this.Text = "注册云账户";
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblStoreName;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPassword2;
        private System.Windows.Forms.TextBox txtStoreName;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtPassword2;
        private System.Windows.Forms.Label lblUpCloud;
        private TControl.UCButton btnGetCode;
        private TControl.UCButton btnReg;
        private TControl.UCButton btnCancel;
    }
}
