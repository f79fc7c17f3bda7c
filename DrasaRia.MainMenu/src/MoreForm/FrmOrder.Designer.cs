namespace DrasaRia.MainMenu.MoreForm
{
    partial class FrmOrder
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCloud = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLocal = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.palShowFrm = new System.Windows.Forms.Panel();
            this.pnlTitle.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.pnlTitle.Controls.Add(this.panel3);
            this.pnlTitle.Controls.Add(this.panel2);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1024, 60);
            this.pnlTitle.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.lblCloud);
            this.panel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel3.ForeColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(260, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(150, 50);
            this.panel3.TabIndex = 2;
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            // 
            // lblCloud
            // 
            this.lblCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCloud.Font = new System.Drawing.Font("黑体", 16F);
            this.lblCloud.Name = "lblCloud";
            this.lblCloud.TabIndex = 0;
            this.lblCloud.Text = "云端订单";
            this.lblCloud.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCloud.Click += new System.EventHandler(this.panel3_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblLocal);
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(100, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 50);
            this.panel2.TabIndex = 1;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // lblLocal
            // 
            this.lblLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocal.Font = new System.Drawing.Font("黑体", 16F);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.TabIndex = 0;
            this.lblLocal.Text = "本地订单";
            this.lblLocal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLocal.Click += new System.EventHandler(this.panel2_Click);
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(0, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(80, 60);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // palShowFrm
            // 
            this.palShowFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palShowFrm.Location = new System.Drawing.Point(0, 60);
            this.palShowFrm.Margin = new System.Windows.Forms.Padding(0);
            this.palShowFrm.Name = "palShowFrm";
            this.palShowFrm.Size = new System.Drawing.Size(1024, 708);
            this.palShowFrm.TabIndex = 1;
            // 
            // FrmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.palShowFrm);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmOrder";
            this.Text = "全部订单";
            this.Load += new System.EventHandler(this.FrmOrder_Load);
            this.pnlTitle.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCloud;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel palShowFrm;
    }
}
