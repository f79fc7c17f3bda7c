namespace DrasaRia.SysManageUI
{
    partial class FrmNSTerminalBind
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
            this.lblTerminalNo = new System.Windows.Forms.Label();
            this.txtTerminalNo = new System.Windows.Forms.TextBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblTerminalNo
            // 
            this.lblTerminalNo.AutoSize = true;
            this.lblTerminalNo.Location = new System.Drawing.Point(30, 32);
            this.lblTerminalNo.Name = "lblTerminalNo";
            this.lblTerminalNo.TabIndex = 0;
            this.lblTerminalNo.Text = "终端号";
            // 
            // txtTerminalNo
            // 
            this.txtTerminalNo.Location = new System.Drawing.Point(100, 28);
            this.txtTerminalNo.MaxLength = 50;
            this.txtTerminalNo.Name = "txtTerminalNo";
            this.txtTerminalNo.Size = new System.Drawing.Size(250, 25);
            this.txtTerminalNo.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 80);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmNSTerminalBind
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.lblTerminalNo);
            this.Controls.Add(this.txtTerminalNo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNSTerminalBind";
            this.ShowInTaskbar = false;
            this.Text = "终端号绑定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTerminalNo;
        private System.Windows.Forms.TextBox txtTerminalNo;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
