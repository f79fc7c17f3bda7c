namespace DrasaRia.SysManageUI
{
    partial class FrmPrintDescribe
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
            this.txtDescribe = new System.Windows.Forms.TextBox();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // txtDescribe
            // 
            this.txtDescribe.BackColor = System.Drawing.Color.White;
            this.txtDescribe.Location = new System.Drawing.Point(12, 12);
            this.txtDescribe.Multiline = true;
            this.txtDescribe.Name = "txtDescribe";
            this.txtDescribe.ReadOnly = true;
            this.txtDescribe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescribe.Size = new System.Drawing.Size(376, 440);
            this.txtDescribe.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(150, 466);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmPrintDescribe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 514);
            this.Controls.Add(this.txtDescribe);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintDescribe";
            this.ShowInTaskbar = false;
            this.Text = "参数字典";
            this.Load += new System.EventHandler(this.FrmPrintDescribe_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtDescribe;
        private DrasaRia.TControl.TButton btnClose;
    }
}
