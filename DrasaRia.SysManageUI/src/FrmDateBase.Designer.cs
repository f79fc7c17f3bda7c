namespace DrasaRia.SysManageUI
{
    partial class FrmDateBase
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
            this.chkOpenAutoBackup = new System.Windows.Forms.CheckBox();
            this.lblBackDay = new System.Windows.Forms.Label();
            this.numBackDay = new System.Windows.Forms.NumericUpDown();
            this.lblBackTime = new System.Windows.Forms.Label();
            this.dtpBackTime = new System.Windows.Forms.DateTimePicker();
            this.lblBackPath = new System.Windows.Forms.Label();
            this.txtBackPath = new System.Windows.Forms.TextBox();
            this.btnBackPath = new DrasaRia.TControl.TButton();
            this.chkSetupJob = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            ((System.ComponentModel.ISupportInitialize)(this.numBackDay)).BeginInit();
            this.SuspendLayout();
            // 
            // chkOpenAutoBackup
            // 
            this.chkOpenAutoBackup.AutoSize = true;
            this.chkOpenAutoBackup.Location = new System.Drawing.Point(30, 24);
            this.chkOpenAutoBackup.Name = "chkOpenAutoBackup";
            this.chkOpenAutoBackup.TabIndex = 0;
            this.chkOpenAutoBackup.Text = "开启自动备份";
            // 
            // lblBackDay
            // 
            this.lblBackDay.AutoSize = true;
            this.lblBackDay.Location = new System.Drawing.Point(30, 64);
            this.lblBackDay.Name = "lblBackDay";
            this.lblBackDay.TabIndex = 1;
            this.lblBackDay.Text = "备份间隔(天)";
            // 
            // numBackDay
            // 
            this.numBackDay.Location = new System.Drawing.Point(130, 60);
            this.numBackDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numBackDay.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numBackDay.Name = "numBackDay";
            this.numBackDay.Size = new System.Drawing.Size(80, 25);
            this.numBackDay.TabIndex = 2;
            this.numBackDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblBackTime
            // 
            this.lblBackTime.AutoSize = true;
            this.lblBackTime.Location = new System.Drawing.Point(30, 104);
            this.lblBackTime.Name = "lblBackTime";
            this.lblBackTime.TabIndex = 3;
            this.lblBackTime.Text = "备份时间";
            // 
            // dtpBackTime
            // 
            this.dtpBackTime.CustomFormat = "HH:mm";
            this.dtpBackTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBackTime.Location = new System.Drawing.Point(130, 100);
            this.dtpBackTime.Name = "dtpBackTime";
            this.dtpBackTime.ShowUpDown = true;
            this.dtpBackTime.Size = new System.Drawing.Size(80, 25);
            this.dtpBackTime.TabIndex = 4;
            // 
            // lblBackPath
            // 
            this.lblBackPath.AutoSize = true;
            this.lblBackPath.Location = new System.Drawing.Point(30, 144);
            this.lblBackPath.Name = "lblBackPath";
            this.lblBackPath.TabIndex = 5;
            this.lblBackPath.Text = "备份路径";
            // 
            // txtBackPath
            // 
            this.txtBackPath.Location = new System.Drawing.Point(130, 140);
            this.txtBackPath.Name = "txtBackPath";
            this.txtBackPath.Size = new System.Drawing.Size(220, 25);
            this.txtBackPath.TabIndex = 6;
            // 
            // btnBackPath
            // 
            this.btnBackPath.Location = new System.Drawing.Point(360, 138);
            this.btnBackPath.Name = "btnBackPath";
            this.btnBackPath.Size = new System.Drawing.Size(60, 29);
            this.btnBackPath.TabIndex = 7;
            this.btnBackPath.Text = "浏览";
            this.btnBackPath.UseVisualStyleBackColor = true;
            this.btnBackPath.Click += new System.EventHandler(this.btnBackPath_Click);
            // 
            // chkSetupJob
            // 
            this.chkSetupJob.AutoSize = true;
            this.chkSetupJob.Location = new System.Drawing.Point(30, 184);
            this.chkSetupJob.Name = "chkSetupJob";
            this.chkSetupJob.TabIndex = 8;
            this.chkSetupJob.Text = "安装备份任务";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 230);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDateBase
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 290);
            this.Controls.Add(this.chkOpenAutoBackup);
            this.Controls.Add(this.lblBackDay);
            this.Controls.Add(this.numBackDay);
            this.Controls.Add(this.lblBackTime);
            this.Controls.Add(this.dtpBackTime);
            this.Controls.Add(this.lblBackPath);
            this.Controls.Add(this.txtBackPath);
            this.Controls.Add(this.btnBackPath);
            this.Controls.Add(this.chkSetupJob);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDateBase";
            this.ShowInTaskbar = false;
            this.Text = "数据库设置";
            this.Load += new System.EventHandler(this.FrmDateBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numBackDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkOpenAutoBackup;
        private System.Windows.Forms.Label lblBackDay;
        private System.Windows.Forms.NumericUpDown numBackDay;
        private System.Windows.Forms.Label lblBackTime;
        private System.Windows.Forms.DateTimePicker dtpBackTime;
        private System.Windows.Forms.Label lblBackPath;
        private System.Windows.Forms.TextBox txtBackPath;
        private DrasaRia.TControl.TButton btnBackPath;
        private System.Windows.Forms.CheckBox chkSetupJob;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
