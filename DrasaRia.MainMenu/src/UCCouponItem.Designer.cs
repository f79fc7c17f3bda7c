namespace DrasaRia.MainMenu
{
    partial class UCCouponItem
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

        private void InitializeComponent()
        {
            this.lblCouponNo = new System.Windows.Forms.Label();
            this.lblCouponName = new System.Windows.Forms.Label();
            this.tlpContext = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picCoupon = new System.Windows.Forms.PictureBox();
            this.tlpContext.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCoupon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCouponNo
            // 
            this.lblCouponNo.AutoSize = true;
            this.lblCouponNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCouponNo.Location = new System.Drawing.Point(18, 9);
            this.lblCouponNo.Name = "lblCouponNo";
            this.lblCouponNo.Size = new System.Drawing.Size(48, 16);
            this.lblCouponNo.TabIndex = 2;
            this.lblCouponNo.Text = "券号:";
            // 
            // lblCouponName
            // 
            this.lblCouponName.AutoSize = true;
            this.lblCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCouponName.Location = new System.Drawing.Point(18, 34);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(48, 16);
            this.lblCouponName.TabIndex = 3;
            this.lblCouponName.Text = "名称:";
            // 
            // tlpContext
            // 
            this.tlpContext.ColumnCount = 2;
            this.tlpContext.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72F));
            this.tlpContext.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tlpContext.Controls.Add(this.panel1, 0, 0);
            this.tlpContext.Controls.Add(this.panel2, 1, 0);
            this.tlpContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContext.Location = new System.Drawing.Point(0, 0);
            this.tlpContext.Margin = new System.Windows.Forms.Padding(0);
            this.tlpContext.Name = "tlpContext";
            this.tlpContext.RowCount = 1;
            this.tlpContext.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContext.Size = new System.Drawing.Size(307, 60);
            this.tlpContext.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCouponName);
            this.panel1.Controls.Add(this.lblCouponNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(219, 58);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.picCoupon);
            this.panel2.Location = new System.Drawing.Point(222, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(84, 58);
            this.panel2.TabIndex = 1;
            // 
            // picCoupon
            // 
            this.picCoupon.BackgroundImage = ResourceMain.CouponClose;
            this.picCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCoupon.Location = new System.Drawing.Point(24, 12);
            this.picCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.picCoupon.Name = "picCoupon";
            this.picCoupon.Size = new System.Drawing.Size(36, 36);
            this.picCoupon.TabIndex = 4;
            this.picCoupon.TabStop = false;
            // 
            // UCCouponItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpContext);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCCouponItem";
            this.Size = new System.Drawing.Size(307, 60);
            this.tlpContext.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCoupon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label lblCouponNo;
        public System.Windows.Forms.Label lblCouponName;
        private System.Windows.Forms.PictureBox picCoupon;
        private System.Windows.Forms.TableLayoutPanel tlpContext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
