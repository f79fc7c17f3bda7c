namespace DrasaRia.SysManageUI
{
    partial class FrmQuickMenu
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.chkIsSettle = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkIsSettle
            // 
            this.chkIsSettle.AutoSize = true;
            this.chkIsSettle.Font = new System.Drawing.Font("宋体", 12F);
            this.chkIsSettle.Location = new System.Drawing.Point(30, 30);
            this.chkIsSettle.Name = "chkIsSettle";
            this.chkIsSettle.Size = new System.Drawing.Size(170, 20);
            this.chkIsSettle.TabIndex = 0;
            this.chkIsSettle.Text = "快捷菜单允许结算";
            this.chkIsSettle.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSave.Location = new System.Drawing.Point(30, 75);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 36);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmQuickMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkIsSettle);
            this.Name = "FrmQuickMenu";
            this.Text = "快捷菜单设置";
            this.Load += new System.EventHandler(this.FrmQuickMenu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkIsSettle;
        private System.Windows.Forms.Button btnSave;
    }
}
