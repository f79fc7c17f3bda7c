namespace DrasaRia.MainMenu.UCControl
{
    partial class UCCoupon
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.lblCouponName = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblconsume_second = new System.Windows.Forms.Label();
            this.txtCoupon = new System.Windows.Forms.TextBox();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.lstBx = new System.Windows.Forms.ListBox();
            this.lblkouwei = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlSelect
            // 
            this.pnlSelect.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelect.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouNewChecked;
            this.pnlSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSelect.Location = new System.Drawing.Point(19, 17);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(25, 25);
            this.pnlSelect.TabIndex = 14;
            this.pnlSelect.Click += new System.EventHandler(this.pnlSelect_Click);
            // 
            // lblCouponName
            // 
            this.lblCouponName.AutoSize = true;
            this.lblCouponName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lblCouponName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(99)))), ((int)(((byte)(179)))));
            this.lblCouponName.Location = new System.Drawing.Point(53, 7);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(135, 20);
            this.lblCouponName.TabIndex = 15;
            this.lblCouponName.Text = "周末大促销券";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblValidity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.lblValidity.Location = new System.Drawing.Point(156, 37);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(161, 15);
            this.lblValidity.TabIndex = 16;
            this.lblValidity.Text = "有效期：2022-07-14";
            // 
            // lblconsume_second
            // 
            this.lblconsume_second.AutoSize = true;
            this.lblconsume_second.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblconsume_second.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.lblconsume_second.Location = new System.Drawing.Point(53, 37);
            this.lblconsume_second.Name = "lblconsume_second";
            this.lblconsume_second.Size = new System.Drawing.Size(96, 15);
            this.lblconsume_second.TabIndex = 17;
            this.lblconsume_second.Text = "当前使用1张";
            // 
            // txtCoupon
            // 
            this.txtCoupon.Font = new System.Drawing.Font("宋体", 1F);
            this.txtCoupon.Location = new System.Drawing.Point(513, 57);
            this.txtCoupon.Multiline = true;
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.Size = new System.Drawing.Size(10, 2);
            this.txtCoupon.TabIndex = 20;
            this.txtCoupon.Visible = false;
            // 
            // pnlItem
            // 
            this.pnlItem.BackColor = System.Drawing.Color.Transparent;
            this.pnlItem.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouponSelect;
            this.pnlItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlItem.Location = new System.Drawing.Point(526, 34);
            this.pnlItem.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(16, 16);
            this.pnlItem.TabIndex = 21;
            this.pnlItem.Click += new System.EventHandler(this.pnlItem_Click);
            // 
            // lstBx
            // 
            this.lstBx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstBx.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lstBx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.lstBx.FormattingEnabled = true;
            this.lstBx.ItemHeight = 16;
            this.lstBx.Location = new System.Drawing.Point(56, 60);
            this.lstBx.Margin = new System.Windows.Forms.Padding(0);
            this.lstBx.Name = "lstBx";
            this.lstBx.Size = new System.Drawing.Size(486, 16);
            this.lstBx.TabIndex = 22;
            // 
            // lblkouwei
            // 
            this.lblkouwei.AutoSize = true;
            this.lblkouwei.BackColor = System.Drawing.Color.Transparent;
            this.lblkouwei.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblkouwei.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.lblkouwei.Location = new System.Drawing.Point(203, 10);
            this.lblkouwei.Name = "lblkouwei";
            this.lblkouwei.Size = new System.Drawing.Size(0, 15);
            this.lblkouwei.TabIndex = 23;
            // 
            // UCCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouponNewBG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblkouwei);
            this.Controls.Add(this.lstBx);
            this.Controls.Add(this.pnlItem);
            this.Controls.Add(this.txtCoupon);
            this.Controls.Add(this.lblconsume_second);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.lblCouponName);
            this.Controls.Add(this.pnlSelect);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.Name = "UCCoupon";
            this.Size = new System.Drawing.Size(576, 80);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Label lblCouponName;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label lblconsume_second;
        private System.Windows.Forms.TextBox txtCoupon;
        private System.Windows.Forms.Panel pnlItem;
        private System.Windows.Forms.ListBox lstBx;
        public System.Windows.Forms.Label lblkouwei;
    }
}
