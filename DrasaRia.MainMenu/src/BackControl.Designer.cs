namespace DrasaRia.MainMenu
{
    partial class BackControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btnManage = new DrasaRia.TControl.TButton();
            this.btnCloud = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // btnManage
            // 
            this.btnManage.BackColor = System.Drawing.Color.White;
            this.btnManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManage.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.btnManage.Location = new System.Drawing.Point(0, 0);
            this.btnManage.Name = "btnManage";
            this.btnManage.Size = new System.Drawing.Size(160, 56);
            this.btnManage.TabIndex = 0;
            this.btnManage.Text = "管理后台";
            this.btnManage.UseVisualStyleBackColor = false;
            this.btnManage.Click += new System.EventHandler(this.btnManage_Click);
            // 
            // btnCloud
            // 
            this.btnCloud.BackColor = System.Drawing.Color.White;
            this.btnCloud.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCloud.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloud.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.btnCloud.Location = new System.Drawing.Point(0, 56);
            this.btnCloud.Name = "btnCloud";
            this.btnCloud.Size = new System.Drawing.Size(160, 56);
            this.btnCloud.TabIndex = 1;
            this.btnCloud.Text = "云后台";
            this.btnCloud.UseVisualStyleBackColor = false;
            this.btnCloud.Click += new System.EventHandler(this.btnCloud_Click);
            // 
            // BackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnCloud);
            this.Controls.Add(this.btnManage);
            this.Name = "BackControl";
            this.Size = new System.Drawing.Size(160, 112);
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton btnManage;
        private DrasaRia.TControl.TButton btnCloud;
    }
}
