namespace DrasaRia.MainMenu
{
    partial class FrmAdVanceView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.palTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.palHead = new System.Windows.Forms.Panel();
            this.lblAdvanceNo = new System.Windows.Forms.Label();
            this.lblCust = new System.Windows.Forms.Label();
            this.lblAppoint = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.flpDetail = new System.Windows.Forms.FlowLayoutPanel();
            this.palTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.palHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // palTitle
            // 
            this.palTitle.Controls.Add(this.lblTitle);
            this.palTitle.Controls.Add(this.picClose);
            this.palTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTitle.Location = new System.Drawing.Point(0, 0);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(480, 48);
            this.palTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(88, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "预订单明细";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = ResourceMain.p_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.picClose.Location = new System.Drawing.Point(432, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(48, 48);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // palHead
            // 
            this.palHead.Controls.Add(this.lblRemark);
            this.palHead.Controls.Add(this.lblAmt);
            this.palHead.Controls.Add(this.lblAppoint);
            this.palHead.Controls.Add(this.lblCust);
            this.palHead.Controls.Add(this.lblAdvanceNo);
            this.palHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.palHead.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.palHead.Location = new System.Drawing.Point(0, 48);
            this.palHead.Name = "palHead";
            this.palHead.Size = new System.Drawing.Size(480, 130);
            this.palHead.TabIndex = 1;
            // 
            // lblAdvanceNo
            // 
            this.lblAdvanceNo.AutoSize = true;
            this.lblAdvanceNo.Location = new System.Drawing.Point(12, 8);
            this.lblAdvanceNo.Name = "lblAdvanceNo";
            this.lblAdvanceNo.Size = new System.Drawing.Size(0, 20);
            this.lblAdvanceNo.TabIndex = 0;
            // 
            // lblCust
            // 
            this.lblCust.AutoSize = true;
            this.lblCust.Location = new System.Drawing.Point(12, 32);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(0, 20);
            this.lblCust.TabIndex = 1;
            // 
            // lblAppoint
            // 
            this.lblAppoint.AutoSize = true;
            this.lblAppoint.Location = new System.Drawing.Point(12, 56);
            this.lblAppoint.Name = "lblAppoint";
            this.lblAppoint.Size = new System.Drawing.Size(0, 20);
            this.lblAppoint.TabIndex = 2;
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Location = new System.Drawing.Point(12, 80);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(0, 20);
            this.lblAmt.TabIndex = 3;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(12, 104);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(0, 20);
            this.lblRemark.TabIndex = 4;
            // 
            // flpDetail
            // 
            this.flpDetail.AutoScroll = true;
            this.flpDetail.BackColor = System.Drawing.Color.White;
            this.flpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDetail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpDetail.Location = new System.Drawing.Point(0, 178);
            this.flpDetail.Name = "flpDetail";
            this.flpDetail.Size = new System.Drawing.Size(480, 422);
            this.flpDetail.TabIndex = 2;
            this.flpDetail.WrapContents = false;
            // 
            // FrmAdVanceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 600);
            this.Controls.Add(this.flpDetail);
            this.Controls.Add(this.palHead);
            this.Controls.Add(this.palTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAdVanceView";
            this.Text = "FrmAdVanceView";
            this.Load += new System.EventHandler(this.FrmAdVanceView_Load);
            this.palTitle.ResumeLayout(false);
            this.palTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.palHead.ResumeLayout(false);
            this.palHead.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel palHead;
        private System.Windows.Forms.Label lblAdvanceNo;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.Label lblAppoint;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.FlowLayoutPanel flpDetail;
    }
}
