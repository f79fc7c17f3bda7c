namespace DrasaRia.MainMenu
{
    partial class FrmCust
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
            this.dgvCust = new System.Windows.Forms.DataGridView();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.CustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustDefine1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustDefine2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlpoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlrecharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JoinDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chargeAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chargeMaxAmout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCust
            // 
            this.dgvCust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustName,
            this.CustCode,
            this.Password,
            this.Email,
            this.CustMobile,
            this.GradeName,
            this.BirthDay,
            this.MemberStartDate,
            this.MemberEndDate,
            this.Addr,
            this.StatusName,
            this.Sex,
            this.Remark,
            this.CustDefine1,
            this.CustDefine2,
            this.ttlpoints,
            this.ttlrecharge,
            this.wholeName,
            this.JoinDate,
            this.chargeAccountName,
            this.chargeMaxAmout});
            this.dgvCust.Location = new System.Drawing.Point(23, 127);
            this.dgvCust.Name = "dgvCust";
            this.dgvCust.RowTemplate.Height = 23;
            this.dgvCust.Size = new System.Drawing.Size(963, 586);
            this.dgvCust.TabIndex = 19;
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("宋体", 20F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(23, 47);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(247, 35);
            this.cmbType.TabIndex = 18;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("宋体", 20F);
            this.lblCount.Location = new System.Drawing.Point(430, 50);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 27);
            this.lblCount.TabIndex = 17;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("宋体", 15F);
            this.btnExport.Location = new System.Drawing.Point(866, 41);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 50);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F);
            this.btnSelect.Location = new System.Drawing.Point(674, 41);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 50);
            this.btnSelect.TabIndex = 15;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // CustName
            // 
            this.CustName.DataPropertyName = "CustName";
            this.CustName.HeaderText = "姓名";
            this.CustName.Name = "CustName";
            // 
            // CustCode
            // 
            this.CustCode.DataPropertyName = "CustCode";
            this.CustCode.HeaderText = "会员卡号";
            this.CustCode.Name = "CustCode";
            // 
            // Password
            // 
            this.Password.DataPropertyName = "Password";
            this.Password.HeaderText = "会员密码";
            this.Password.Name = "Password";
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.HeaderText = "邮箱";
            this.Email.Name = "Email";
            // 
            // CustMobile
            // 
            this.CustMobile.DataPropertyName = "CustMobile";
            this.CustMobile.HeaderText = "电话号码";
            this.CustMobile.Name = "CustMobile";
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            this.GradeName.HeaderText = "会员级别";
            this.GradeName.Name = "GradeName";
            // 
            // BirthDay
            // 
            this.BirthDay.DataPropertyName = "BirthDay";
            this.BirthDay.HeaderText = "生日";
            this.BirthDay.Name = "BirthDay";
            // 
            // MemberStartDate
            // 
            this.MemberStartDate.DataPropertyName = "MemberStartDate";
            this.MemberStartDate.HeaderText = "开始日期";
            this.MemberStartDate.Name = "MemberStartDate";
            // 
            // MemberEndDate
            // 
            this.MemberEndDate.DataPropertyName = "MemberEndDate";
            this.MemberEndDate.HeaderText = "到期日期";
            this.MemberEndDate.Name = "MemberEndDate";
            // 
            // Addr
            // 
            this.Addr.DataPropertyName = "Addr";
            this.Addr.HeaderText = "地址";
            this.Addr.Name = "Addr";
            // 
            // StatusName
            // 
            this.StatusName.DataPropertyName = "StatusName";
            this.StatusName.HeaderText = "状态";
            this.StatusName.Name = "StatusName";
            // 
            // Sex
            // 
            this.Sex.DataPropertyName = "Sex";
            this.Sex.HeaderText = "性别";
            this.Sex.Name = "Sex";
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            // 
            // CustDefine1
            // 
            this.CustDefine1.DataPropertyName = "CustDefine1";
            this.CustDefine1.HeaderText = "其它1";
            this.CustDefine1.Name = "CustDefine1";
            // 
            // CustDefine2
            // 
            this.CustDefine2.DataPropertyName = "CustDefine2";
            this.CustDefine2.HeaderText = "其它2";
            this.CustDefine2.Name = "CustDefine2";
            // 
            // ttlpoints
            // 
            this.ttlpoints.DataPropertyName = "ttlpoints";
            this.ttlpoints.HeaderText = "会员积分";
            this.ttlpoints.Name = "ttlpoints";
            // 
            // ttlrecharge
            // 
            this.ttlrecharge.DataPropertyName = "ttlrecharge";
            this.ttlrecharge.HeaderText = "会员余额";
            this.ttlrecharge.Name = "ttlrecharge";
            // 
            // wholeName
            // 
            this.wholeName.DataPropertyName = "wholeName";
            this.wholeName.HeaderText = "客户";
            this.wholeName.Name = "wholeName";
            // 
            // JoinDate
            // 
            this.JoinDate.DataPropertyName = "JoinDate";
            this.JoinDate.HeaderText = "开卡日期";
            this.JoinDate.Name = "JoinDate";
            // 
            // chargeAccountName
            // 
            this.chargeAccountName.DataPropertyName = "chargeAccountName";
            this.chargeAccountName.HeaderText = "赊账";
            this.chargeAccountName.Name = "chargeAccountName";
            // 
            // chargeMaxAmout
            // 
            this.chargeMaxAmout.DataPropertyName = "chargeMaxAmout";
            this.chargeMaxAmout.HeaderText = "赊账最大额度";
            this.chargeMaxAmout.Name = "chargeMaxAmout";
            // 
            // FrmCust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.dgvCust);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSelect);
            this.Name = "FrmCust";
            this.Text = "FrmCust";
            this.Load += new System.EventHandler(this.FrmCust_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvCust;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustDefine1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustDefine2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlpoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlrecharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn JoinDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn chargeAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn chargeMaxAmout;
    }
}
