namespace DrasaRia.MainMenu
{
    partial class FrmPayMsg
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
            this.lblSalesNo = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.lblChangeAmt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSalesNo
            // 
            this.lblSalesNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSalesNo.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesNo.Location = new System.Drawing.Point(0, 0);
            this.lblSalesNo.Name = "lblSalesNo";
            this.lblSalesNo.Size = new System.Drawing.Size(360, 40);
            this.lblSalesNo.TabIndex = 0;
            this.lblSalesNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSalesNo.Click += new System.EventHandler(this.FrmPayMsg_Close);
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesAmt.Location = new System.Drawing.Point(0, 40);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new System.Drawing.Size(360, 50);
            this.lblSalesAmt.TabIndex = 1;
            this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSalesAmt.Click += new System.EventHandler(this.FrmPayMsg_Close);
            // 
            // lblChangeAmt
            // 
            this.lblChangeAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChangeAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChangeAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(113)))), ((int)(((byte)(59)))));
            this.lblChangeAmt.Location = new System.Drawing.Point(0, 90);
            this.lblChangeAmt.Name = "lblChangeAmt";
            this.lblChangeAmt.Size = new System.Drawing.Size(360, 70);
            this.lblChangeAmt.TabIndex = 2;
            this.lblChangeAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChangeAmt.Click += new System.EventHandler(this.FrmPayMsg_Close);
            // 
            // FrmPayMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblChangeAmt);
            this.Controls.Add(this.lblSalesAmt);
            this.Controls.Add(this.lblSalesNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmPayMsg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "找零";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayMsg_Close);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSalesNo;
        private System.Windows.Forms.Label lblSalesAmt;
        private System.Windows.Forms.Label lblChangeAmt;
    }
}
