namespace DrasaRia.MainMenu
{
    partial class FrmFaceTwo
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(360, 80);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "请顾客在副屏刷脸支付...";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmt
            // 
            this.lblAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(113)))), ((int)(((byte)(59)))));
            this.lblAmt.Location = new System.Drawing.Point(0, 80);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(360, 80);
            this.lblAmt.TabIndex = 1;
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmFaceTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmFaceTwo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "刷脸支付";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FrmFaceTwo_Shown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblAmt;
    }
}
