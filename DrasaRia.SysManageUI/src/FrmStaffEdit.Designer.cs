namespace DrasaRia.SysManageUI
{
    partial class FrmStaffEdit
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
            this.lblStaffCode = new System.Windows.Forms.Label();
            this.txtStaffCode = new System.Windows.Forms.TextBox();
            this.lblStaffName = new System.Windows.Forms.Label();
            this.txtStaffName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblStaffType = new System.Windows.Forms.Label();
            this.cmbStaffType = new System.Windows.Forms.ComboBox();
            this.lblTelNo = new System.Windows.Forms.Label();
            this.txtTelNo = new System.Windows.Forms.TextBox();
            this.lblMinDiscount = new System.Windows.Forms.Label();
            this.txtMinDiscount = new System.Windows.Forms.TextBox();
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblStaffCode
            // 
            this.lblStaffCode.AutoSize = true;
            this.lblStaffCode.Location = new System.Drawing.Point(30, 28);
            this.lblStaffCode.Name = "lblStaffCode";
            this.lblStaffCode.TabIndex = 0;
            this.lblStaffCode.Text = "员工编号";
            // 
            // txtStaffCode
            // 
            this.txtStaffCode.Location = new System.Drawing.Point(130, 24);
            this.txtStaffCode.Size = new System.Drawing.Size(220, 25);
            this.txtStaffCode.Name = "txtStaffCode";
            this.txtStaffCode.TabIndex = 1;
            // 
            // lblStaffName
            // 
            this.lblStaffName.AutoSize = true;
            this.lblStaffName.Location = new System.Drawing.Point(30, 68);
            this.lblStaffName.Name = "lblStaffName";
            this.lblStaffName.TabIndex = 2;
            this.lblStaffName.Text = "员工名称";
            // 
            // txtStaffName
            // 
            this.txtStaffName.Location = new System.Drawing.Point(130, 64);
            this.txtStaffName.Size = new System.Drawing.Size(220, 25);
            this.txtStaffName.Name = "txtStaffName";
            this.txtStaffName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(30, 108);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "登录密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 104);
            this.txtPassword.Size = new System.Drawing.Size(220, 25);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 5;
            // 
            // lblStaffType
            // 
            this.lblStaffType.AutoSize = true;
            this.lblStaffType.Location = new System.Drawing.Point(30, 148);
            this.lblStaffType.Name = "lblStaffType";
            this.lblStaffType.TabIndex = 6;
            this.lblStaffType.Text = "员工类型";
            // 
            // cmbStaffType
            // 
            this.cmbStaffType.Location = new System.Drawing.Point(130, 144);
            this.cmbStaffType.Size = new System.Drawing.Size(220, 25);
            this.cmbStaffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStaffType.Name = "cmbStaffType";
            this.cmbStaffType.TabIndex = 7;
            // 
            // lblTelNo
            // 
            this.lblTelNo.AutoSize = true;
            this.lblTelNo.Location = new System.Drawing.Point(30, 188);
            this.lblTelNo.Name = "lblTelNo";
            this.lblTelNo.TabIndex = 8;
            this.lblTelNo.Text = "联系电话";
            // 
            // txtTelNo
            // 
            this.txtTelNo.Location = new System.Drawing.Point(130, 184);
            this.txtTelNo.Size = new System.Drawing.Size(220, 25);
            this.txtTelNo.Name = "txtTelNo";
            this.txtTelNo.TabIndex = 9;
            // 
            // lblMinDiscount
            // 
            this.lblMinDiscount.AutoSize = true;
            this.lblMinDiscount.Location = new System.Drawing.Point(30, 228);
            this.lblMinDiscount.Name = "lblMinDiscount";
            this.lblMinDiscount.TabIndex = 10;
            this.lblMinDiscount.Text = "最低折扣";
            // 
            // txtMinDiscount
            // 
            this.txtMinDiscount.Location = new System.Drawing.Point(130, 224);
            this.txtMinDiscount.Size = new System.Drawing.Size(220, 25);
            this.txtMinDiscount.Name = "txtMinDiscount";
            this.txtMinDiscount.TabIndex = 11;
            // 
            // chkDisabled
            // 
            this.chkDisabled.AutoSize = true;
            this.chkDisabled.Location = new System.Drawing.Point(130, 264);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.TabIndex = 12;
            this.chkDisabled.Text = "停用";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 304);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmStaffEdit
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 364);
            this.Controls.Add(this.lblStaffCode);
            this.Controls.Add(this.txtStaffCode);
            this.Controls.Add(this.lblStaffName);
            this.Controls.Add(this.txtStaffName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblStaffType);
            this.Controls.Add(this.cmbStaffType);
            this.Controls.Add(this.lblTelNo);
            this.Controls.Add(this.txtTelNo);
            this.Controls.Add(this.lblMinDiscount);
            this.Controls.Add(this.txtMinDiscount);
            this.Controls.Add(this.chkDisabled);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStaffEdit";
            this.ShowInTaskbar = false;
            this.Text = "新增员工";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStaffCode;
        private System.Windows.Forms.TextBox txtStaffCode;
        private System.Windows.Forms.Label lblStaffName;
        private System.Windows.Forms.TextBox txtStaffName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblStaffType;
        private System.Windows.Forms.ComboBox cmbStaffType;
        private System.Windows.Forms.Label lblTelNo;
        private System.Windows.Forms.TextBox txtTelNo;
        private System.Windows.Forms.Label lblMinDiscount;
        private System.Windows.Forms.TextBox txtMinDiscount;
        private System.Windows.Forms.CheckBox chkDisabled;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
