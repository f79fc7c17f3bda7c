namespace DrasaRia.SysManageUI
{
    partial class FrmStaffEditIcPass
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
            this.lblIcPass = new System.Windows.Forms.Label();
            this.txtIcPass = new System.Windows.Forms.TextBox();
            this.chkOpenIcPass = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblIcPass
            // 
            this.lblIcPass.AutoSize = true;
            this.lblIcPass.Location = new System.Drawing.Point(30, 28);
            this.lblIcPass.Name = "lblIcPass";
            this.lblIcPass.TabIndex = 0;
            this.lblIcPass.Text = "IC卡号";
            // 
            // txtIcPass
            // 
            this.txtIcPass.Location = new System.Drawing.Point(130, 24);
            this.txtIcPass.Size = new System.Drawing.Size(220, 25);
            this.txtIcPass.Name = "txtIcPass";
            this.txtIcPass.TabIndex = 1;
            // 
            // chkOpenIcPass
            // 
            this.chkOpenIcPass.AutoSize = true;
            this.chkOpenIcPass.Location = new System.Drawing.Point(130, 64);
            this.chkOpenIcPass.Name = "chkOpenIcPass";
            this.chkOpenIcPass.TabIndex = 2;
            this.chkOpenIcPass.Text = "开启IC卡登录";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 114);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmStaffEditIcPass
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 174);
            this.Controls.Add(this.lblIcPass);
            this.Controls.Add(this.txtIcPass);
            this.Controls.Add(this.chkOpenIcPass);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStaffEditIcPass";
            this.ShowInTaskbar = false;
            this.Text = "IC卡登录设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIcPass;
        private System.Windows.Forms.TextBox txtIcPass;
        private System.Windows.Forms.CheckBox chkOpenIcPass;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
