namespace DrasaRia
{
    partial class UCCashCoupon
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCouponName = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.ptbCoupon = new System.Windows.Forms.PictureBox();
            this.lblsymbol = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblCouponType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCoupon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCouponName
            // 
            this.lblCouponName.AutoSize = true;
            this.lblCouponName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblCouponName.ForeColor = System.Drawing.Color.White;
            this.lblCouponName.Location = new System.Drawing.Point(122, 18);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(210, 26);
            this.lblCouponName.TabIndex = 0;
            this.lblCouponName.Text = "券名称：周末优惠券";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblValidity.ForeColor = System.Drawing.Color.White;
            this.lblValidity.Location = new System.Drawing.Point(122, 85);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(210, 26);
            this.lblValidity.TabIndex = 1;
            this.lblValidity.Text = "有效期：2022-07-14";
            // 
            // ptbCoupon
            // 
            this.ptbCoupon.Location = new System.Drawing.Point(15, 18);
            this.ptbCoupon.Name = "ptbCoupon";
            this.ptbCoupon.Size = new System.Drawing.Size(31, 14);
            this.ptbCoupon.TabIndex = 2;
            this.ptbCoupon.TabStop = false;
            // 
            // lblsymbol
            // 
            this.lblsymbol.AutoSize = true;
            this.lblsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblsymbol.ForeColor = System.Drawing.Color.White;
            this.lblsymbol.Location = new System.Drawing.Point(439, 50);
            this.lblsymbol.Name = "lblsymbol";
            this.lblsymbol.Size = new System.Drawing.Size(35, 26);
            this.lblsymbol.TabIndex = 3;
            this.lblsymbol.Text = "￥";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.White;
            this.lblAmt.Location = new System.Drawing.Point(470, 35);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(97, 39);
            this.lblAmt.TabIndex = 4;
            this.lblAmt.Text = "5000";
            // 
            // lblCouponType
            // 
            this.lblCouponType.AutoSize = true;
            this.lblCouponType.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblCouponType.ForeColor = System.Drawing.Color.White;
            this.lblCouponType.Location = new System.Drawing.Point(122, 52);
            this.lblCouponType.Name = "lblCouponType";
            this.lblCouponType.Size = new System.Drawing.Size(166, 26);
            this.lblCouponType.TabIndex = 5;
            this.lblCouponType.Text = "券类型：套餐券";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 46);
            this.label1.TabIndex = 6;
            this.label1.Text = "美团";
            // 
            // UCCashCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::DrasaRia.Properties.Resources.Couponbkg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCouponType);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblsymbol);
            this.Controls.Add(this.ptbCoupon);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.lblCouponName);
            this.DoubleBuffered = true;
            this.Name = "UCCashCoupon";
            this.Size = new System.Drawing.Size(644, 127);
            ((System.ComponentModel.ISupportInitialize)(this.ptbCoupon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCouponName;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.PictureBox ptbCoupon;
        private System.Windows.Forms.Label lblsymbol;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblCouponType;
        private System.Windows.Forms.Label label1;
    }
}
