namespace DrasaRia.MainMenu
{
    partial class FrmAndroidScreenSelect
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnDataSwap = new DrasaRia.TControl.TButton();
            this.btnScreenSet = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(520, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "请选择操作";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDataSwap
            // 
            this.btnDataSwap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(154)))), ((int)(((byte)(202)))));
            this.btnDataSwap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataSwap.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDataSwap.ForeColor = System.Drawing.Color.White;
            this.btnDataSwap.Location = new System.Drawing.Point(40, 90);
            this.btnDataSwap.Name = "btnDataSwap";
            this.btnDataSwap.Size = new System.Drawing.Size(200, 120);
            this.btnDataSwap.TabIndex = 1;
            this.btnDataSwap.Text = "数据同步";
            this.btnDataSwap.UseVisualStyleBackColor = false;
            this.btnDataSwap.Click += new System.EventHandler(this.btnDataSwap_Click);
            // 
            // btnScreenSet
            // 
            this.btnScreenSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(113)))), ((int)(((byte)(59)))));
            this.btnScreenSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScreenSet.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScreenSet.ForeColor = System.Drawing.Color.White;
            this.btnScreenSet.Location = new System.Drawing.Point(280, 90);
            this.btnScreenSet.Name = "btnScreenSet";
            this.btnScreenSet.Size = new System.Drawing.Size(200, 120);
            this.btnScreenSet.TabIndex = 2;
            this.btnScreenSet.Text = "显示设置";
            this.btnScreenSet.UseVisualStyleBackColor = false;
            this.btnScreenSet.Click += new System.EventHandler(this.btnScreenSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(190, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 50);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "返回";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAndroidScreenSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 310);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnScreenSet);
            this.Controls.Add(this.btnDataSwap);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAndroidScreenSelect";
            this.ShowInTaskbar = false;
            this.Text = "维护";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton btnDataSwap;
        private DrasaRia.TControl.TButton btnScreenSet;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
