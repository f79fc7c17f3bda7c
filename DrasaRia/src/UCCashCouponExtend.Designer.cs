namespace DrasaRia
{
    partial class UCCashCouponExtend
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
            this.lblsymbol = new System.Windows.Forms.Label();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.pnlDel = new System.Windows.Forms.Panel();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblCouponName = new System.Windows.Forms.Label();
            this.lblCouponType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblconsume_second = new System.Windows.Forms.Label();
            this.txtCoupon = new System.Windows.Forms.TextBox();
            this.pnlCoupon = new System.Windows.Forms.Panel();
            this.pnlCoupon.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblsymbol
            // 
            this.lblsymbol.AutoSize = true;
            this.lblsymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblsymbol.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblsymbol.ForeColor = System.Drawing.Color.White;
            this.lblsymbol.Location = new System.Drawing.Point(18, 91);
            this.lblsymbol.Name = "lblsymbol";
            this.lblsymbol.Size = new System.Drawing.Size(35, 24);
            this.lblsymbol.TabIndex = 11;
            this.lblsymbol.Text = "￥";
            // 
            // pnlSelect
            // 
            this.pnlSelect.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelect.BackgroundImage = global::DrasaRia.Properties.Resources.DJQUnChecked;
            this.pnlSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSelect.Location = new System.Drawing.Point(906, 70);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(40, 40);
            this.pnlSelect.TabIndex = 13;
            this.pnlSelect.Click += new System.EventHandler(this.pnlSelect_Click);
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Font = new System.Drawing.Font("宋体", 40F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.White;
            this.lblAmt.Location = new System.Drawing.Point(48, 61);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(135, 54);
            this.lblAmt.TabIndex = 12;
            this.lblAmt.Text = "5000";
            // 
            // pnlDel
            // 
            this.pnlDel.BackgroundImage = global::DrasaRia.Properties.Resources.DJQClose;
            this.pnlDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDel.Location = new System.Drawing.Point(970, 0);
            this.pnlDel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDel.Name = "pnlDel";
            this.pnlDel.Size = new System.Drawing.Size(48, 48);
            this.pnlDel.TabIndex = 14;
            this.pnlDel.Click += new System.EventHandler(this.pnlDel_Click);
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.Font = new System.Drawing.Font("宋体", 22F);
            this.lblValidity.ForeColor = System.Drawing.Color.Black;
            this.lblValidity.Location = new System.Drawing.Point(334, 124);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(283, 30);
            this.lblValidity.TabIndex = 8;
            this.lblValidity.Text = "有效期：2022-07-14";
            // 
            // lblCouponName
            // 
            this.lblCouponName.AutoSize = true;
            this.lblCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponName.Font = new System.Drawing.Font("宋体", 26F, System.Drawing.FontStyle.Bold);
            this.lblCouponName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCouponName.Location = new System.Drawing.Point(334, 29);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(339, 35);
            this.lblCouponName.TabIndex = 7;
            this.lblCouponName.Text = "券名称：周末优惠券";
            // 
            // lblCouponType
            // 
            this.lblCouponType.AutoSize = true;
            this.lblCouponType.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponType.Font = new System.Drawing.Font("宋体", 22F);
            this.lblCouponType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.lblCouponType.Location = new System.Drawing.Point(334, 79);
            this.lblCouponType.Name = "lblCouponType";
            this.lblCouponType.Size = new System.Drawing.Size(223, 30);
            this.lblCouponType.TabIndex = 9;
            this.lblCouponType.Text = "券类型：套餐券";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 17F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "美团";
            // 
            // lblconsume_second
            // 
            this.lblconsume_second.AutoSize = true;
            this.lblconsume_second.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblconsume_second.ForeColor = System.Drawing.Color.White;
            this.lblconsume_second.Location = new System.Drawing.Point(50, 131);
            this.lblconsume_second.Name = "lblconsume_second";
            this.lblconsume_second.Size = new System.Drawing.Size(137, 22);
            this.lblconsume_second.TabIndex = 15;
            this.lblconsume_second.Text = "当前使用1张";
            // 
            // txtCoupon
            // 
            this.txtCoupon.Font = new System.Drawing.Font("宋体", 1F);
            this.txtCoupon.Location = new System.Drawing.Point(352, 166);
            this.txtCoupon.Multiline = true;
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.Size = new System.Drawing.Size(10, 2);
            this.txtCoupon.TabIndex = 16;
            this.txtCoupon.Visible = false;
            // 
            // pnlCoupon
            // 
            this.pnlCoupon.BackgroundImage = global::DrasaRia.Properties.Resources.couponDJQ;
            this.pnlCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCoupon.Controls.Add(this.txtCoupon);
            this.pnlCoupon.Controls.Add(this.lblconsume_second);
            this.pnlCoupon.Controls.Add(this.label1);
            this.pnlCoupon.Controls.Add(this.lblCouponType);
            this.pnlCoupon.Controls.Add(this.lblCouponName);
            this.pnlCoupon.Controls.Add(this.lblValidity);
            this.pnlCoupon.Controls.Add(this.pnlDel);
            this.pnlCoupon.Controls.Add(this.lblAmt);
            this.pnlCoupon.Controls.Add(this.pnlSelect);
            this.pnlCoupon.Controls.Add(this.lblsymbol);
            this.pnlCoupon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCoupon.Location = new System.Drawing.Point(0, 10);
            this.pnlCoupon.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCoupon.Name = "pnlCoupon";
            this.pnlCoupon.Size = new System.Drawing.Size(1020, 190);
            this.pnlCoupon.TabIndex = 17;
            // 
            // UCCashCouponExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pnlCoupon);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCCashCouponExtend";
            this.Size = new System.Drawing.Size(1020, 200);
            this.pnlCoupon.ResumeLayout(false);
            this.pnlCoupon.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblsymbol;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Panel pnlDel;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label lblCouponName;
        private System.Windows.Forms.Label lblCouponType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblconsume_second;
        private System.Windows.Forms.TextBox txtCoupon;
        private System.Windows.Forms.Panel pnlCoupon;
    }
}
