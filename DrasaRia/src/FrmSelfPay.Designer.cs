namespace DrasaRia
{
    partial class FrmSelfPay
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

        #region Windows 

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelfPay));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlguide = new System.Windows.Forms.Panel();
            this.ptbguide = new System.Windows.Forms.PictureBox();
            this.pnlhint = new System.Windows.Forms.Panel();
            this.lblhint = new System.Windows.Forms.Label();
            this.txtPayCode = new System.Windows.Forms.TextBox();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlguide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbguide)).BeginInit();
            this.pnlhint.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tbpHome.Controls.Add(this.lblAmt, 0, 1);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlguide, 0, 3);
            this.tbpHome.Controls.Add(this.pnlhint, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 850F));
            this.tbpHome.Size = new System.Drawing.Size(1080, 1100);
            this.tbpHome.TabIndex = 0;
            // 
            // lblAmt
            // 
            this.lblAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmt.AutoSize = true;
            this.lblAmt.Font = new System.Drawing.Font("宋体", 80F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(195)))), ((int)(((byte)(85)))));
            this.lblAmt.Location = new System.Drawing.Point(3, 120);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(1074, 65);
            this.lblAmt.TabIndex = 3;
            this.lblAmt.Text = "应付 : ¥ 0.00";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.txtPayCode);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1080, 120);
            this.pnlTitle.TabIndex = 1;
            // 
            // picClose
            // 
            this.picClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picClose.BackgroundImage")));
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(33, 12);
            this.picClose.Margin = new System.Windows.Forms.Padding(3, 90, 3, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(120, 100);
            this.picClose.TabIndex = 9;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // pnlguide
            // 
            this.pnlguide.Controls.Add(this.ptbguide);
            this.pnlguide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlguide.Location = new System.Drawing.Point(3, 253);
            this.pnlguide.Name = "pnlguide";
            this.pnlguide.Size = new System.Drawing.Size(1074, 844);
            this.pnlguide.TabIndex = 2;
            // 
            // ptbguide
            // 
            this.ptbguide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptbguide.BackgroundImage")));
            this.ptbguide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbguide.Location = new System.Drawing.Point(237, 3);
            this.ptbguide.Margin = new System.Windows.Forms.Padding(0);
            this.ptbguide.Name = "ptbguide";
            this.ptbguide.Size = new System.Drawing.Size(614, 840);
            this.ptbguide.TabIndex = 0;
            this.ptbguide.TabStop = false;
            // 
            // pnlhint
            // 
            this.pnlhint.Controls.Add(this.lblhint);
            this.pnlhint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlhint.Location = new System.Drawing.Point(0, 185);
            this.pnlhint.Margin = new System.Windows.Forms.Padding(0);
            this.pnlhint.Name = "pnlhint";
            this.pnlhint.Size = new System.Drawing.Size(1080, 65);
            this.pnlhint.TabIndex = 4;
            // 
            // lblhint
            // 
            this.lblhint.AutoSize = true;
            this.lblhint.Font = new System.Drawing.Font("宋体", 33F);
            this.lblhint.ForeColor = System.Drawing.Color.Black;
            this.lblhint.Location = new System.Drawing.Point(224, 10);
            this.lblhint.Name = "lblhint";
            this.lblhint.Size = new System.Drawing.Size(636, 44);
            this.lblhint.TabIndex = 99;
            this.lblhint.Text = "请出示付款码，对准扫码口支付";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.Font = new System.Drawing.Font("宋体", 5F);
            this.txtPayCode.ForeColor = System.Drawing.Color.White;
            this.txtPayCode.Location = new System.Drawing.Point(155, 94);
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(2, 8);
            this.txtPayCode.TabIndex = 0;
            this.txtPayCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayCode_KeyPress);
            // 
            // FrmSelfPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1080, 1100);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelfPay";
            this.Text = "自助收银在线支付";
            this.Shown += new System.EventHandler(this.FrmSelfPay_Shown);
            this.tbpHome.ResumeLayout(false);
            this.tbpHome.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlguide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbguide)).EndInit();
            this.pnlhint.ResumeLayout(false);
            this.pnlhint.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.PictureBox ptbguide;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel pnlguide;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.TextBox txtPayCode;
        private System.Windows.Forms.Panel pnlhint;
        private System.Windows.Forms.Label lblhint;

    }
}
