namespace DrasaRia
{
    partial class FrmSecondaryScreen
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
            this.pnlOne = new System.Windows.Forms.Panel();
            this.pnlTwo = new System.Windows.Forms.Panel();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.tableLeftItem = new System.Windows.Forms.TableLayoutPanel();
            this.ucSecondRows2 = new DrasaRia.UCSecondRows();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotalText = new System.Windows.Forms.Label();
            this.lblSale = new System.Windows.Forms.Label();
            this.lblSaleText = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblintegralText = new System.Windows.Forms.Label();
            this.lblintegral = new System.Windows.Forms.Label();
            this.lblVipText = new System.Windows.Forms.Label();
            this.lblVip = new System.Windows.Forms.Label();
            this.lblTile = new System.Windows.Forms.Label();
            this.pnlOne.SuspendLayout();
            this.pnlTwo.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.tableLeftItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOne
            // 
            this.pnlOne.BackgroundImage = global::DrasaRia.Properties.Resources._116AD;
            this.pnlOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlOne.Controls.Add(this.pnlTwo);
            this.pnlOne.Controls.Add(this.lblTile);
            this.pnlOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOne.Location = new System.Drawing.Point(0, 0);
            this.pnlOne.Name = "pnlOne";
            this.pnlOne.Size = new System.Drawing.Size(768, 1092);
            this.pnlOne.TabIndex = 0;
            // 
            // pnlTwo
            // 
            this.pnlTwo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTwo.BackColor = System.Drawing.Color.Transparent;
            this.pnlTwo.BackgroundImage = global::DrasaRia.Properties.Resources._116Content;
            this.pnlTwo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTwo.Controls.Add(this.pnlItem);
            this.pnlTwo.Controls.Add(this.lblTotal);
            this.pnlTwo.Controls.Add(this.lblTotalText);
            this.pnlTwo.Controls.Add(this.lblSale);
            this.pnlTwo.Controls.Add(this.lblSaleText);
            this.pnlTwo.Controls.Add(this.lblNumber);
            this.pnlTwo.Controls.Add(this.lblintegralText);
            this.pnlTwo.Controls.Add(this.lblintegral);
            this.pnlTwo.Controls.Add(this.lblVipText);
            this.pnlTwo.Controls.Add(this.lblVip);
            this.pnlTwo.ForeColor = System.Drawing.Color.Transparent;
            this.pnlTwo.Location = new System.Drawing.Point(0, 88);
            this.pnlTwo.Name = "pnlTwo";
            this.pnlTwo.Size = new System.Drawing.Size(768, 441);
            this.pnlTwo.TabIndex = 1;
            // 
            // pnlItem
            // 
            this.pnlItem.Controls.Add(this.tableLeftItem);
            this.pnlItem.Location = new System.Drawing.Point(22, 92);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(722, 145);
            this.pnlItem.TabIndex = 10;
            // 
            // tableLeftItem
            // 
            this.tableLeftItem.ColumnCount = 1;
            this.tableLeftItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLeftItem.Controls.Add(this.ucSecondRows2, 0, 0);
            this.tableLeftItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLeftItem.Location = new System.Drawing.Point(0, 0);
            this.tableLeftItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableLeftItem.Name = "tableLeftItem";
            this.tableLeftItem.RowCount = 1;
            this.tableLeftItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLeftItem.Size = new System.Drawing.Size(722, 145);
            this.tableLeftItem.TabIndex = 0;
            // 
            // ucSecondRows2
            // 
            this.ucSecondRows2.Location = new System.Drawing.Point(3, 3);
            this.ucSecondRows2.Name = "ucSecondRows2";
            this.ucSecondRows2.salesItem = null;
            this.ucSecondRows2.Size = new System.Drawing.Size(716, 130);
            this.ucSecondRows2.TabIndex = 0;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("微軟正黑體", 36F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(53)))), ((int)(((byte)(0)))));
            this.lblTotal.Location = new System.Drawing.Point(295, 321);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(155, 61);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "¥0.00";
            // 
            // lblTotalText
            // 
            this.lblTotalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalText.AutoSize = true;
            this.lblTotalText.Font = new System.Drawing.Font("微軟正黑體", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(53)))), ((int)(((byte)(0)))));
            this.lblTotalText.Location = new System.Drawing.Point(160, 320);
            this.lblTotalText.Name = "lblTotalText";
            this.lblTotalText.Size = new System.Drawing.Size(171, 61);
            this.lblTotalText.TabIndex = 8;
            this.lblTotalText.Text = "合计：";
            // 
            // lblSale
            // 
            this.lblSale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSale.AutoSize = true;
            this.lblSale.Font = new System.Drawing.Font("微軟正黑體", 14.25F);
            this.lblSale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSale.Location = new System.Drawing.Point(634, 275);
            this.lblSale.Name = "lblSale";
            this.lblSale.Size = new System.Drawing.Size(91, 24);
            this.lblSale.TabIndex = 7;
            this.lblSale.Text = "¥2000.00";
            this.lblSale.Visible = false;
            // 
            // lblSaleText
            // 
            this.lblSaleText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaleText.AutoSize = true;
            this.lblSaleText.Font = new System.Drawing.Font("微軟正黑體", 14.25F);
            this.lblSaleText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSaleText.Location = new System.Drawing.Point(576, 275);
            this.lblSaleText.Name = "lblSaleText";
            this.lblSaleText.Size = new System.Drawing.Size(67, 24);
            this.lblSaleText.TabIndex = 6;
            this.lblSaleText.Text = "优惠：";
            this.lblSaleText.Visible = false;
            // 
            // lblNumber
            // 
            this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("微軟正黑體", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblNumber.Location = new System.Drawing.Point(24, 273);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(112, 35);
            this.lblNumber.TabIndex = 4;
            this.lblNumber.Text = "0件商品";
            // 
            // lblintegralText
            // 
            this.lblintegralText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblintegralText.AutoSize = true;
            this.lblintegralText.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblintegralText.ForeColor = System.Drawing.Color.Black;
            this.lblintegralText.Location = new System.Drawing.Point(660, 34);
            this.lblintegralText.Name = "lblintegralText";
            this.lblintegralText.Size = new System.Drawing.Size(77, 26);
            this.lblintegralText.TabIndex = 3;
            this.lblintegralText.Text = "10000";
            // 
            // lblintegral
            // 
            this.lblintegral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblintegral.AutoSize = true;
            this.lblintegral.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblintegral.ForeColor = System.Drawing.Color.Black;
            this.lblintegral.Location = new System.Drawing.Point(589, 34);
            this.lblintegral.Name = "lblintegral";
            this.lblintegral.Size = new System.Drawing.Size(75, 26);
            this.lblintegral.TabIndex = 2;
            this.lblintegral.Text = "积分：";
            // 
            // lblVipText
            // 
            this.lblVipText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVipText.AutoSize = true;
            this.lblVipText.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVipText.ForeColor = System.Drawing.Color.Black;
            this.lblVipText.Location = new System.Drawing.Point(94, 34);
            this.lblVipText.Name = "lblVipText";
            this.lblVipText.Size = new System.Drawing.Size(155, 26);
            this.lblVipText.TabIndex = 1;
            this.lblVipText.Text = "13800000000";
            // 
            // lblVip
            // 
            this.lblVip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVip.AutoSize = true;
            this.lblVip.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVip.ForeColor = System.Drawing.Color.Black;
            this.lblVip.Location = new System.Drawing.Point(26, 34);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(75, 26);
            this.lblVip.TabIndex = 0;
            this.lblVip.Text = "会员：";
            // 
            // lblTile
            // 
            this.lblTile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTile.AutoSize = true;
            this.lblTile.BackColor = System.Drawing.Color.Transparent;
            this.lblTile.Font = new System.Drawing.Font("微軟正黑體", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTile.ForeColor = System.Drawing.Color.Black;
            this.lblTile.Location = new System.Drawing.Point(255, 23);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(145, 40);
            this.lblTile.TabIndex = 0;
            this.lblTile.Text = "示例店铺";
            this.lblTile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSecondaryScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 1092);
            this.Controls.Add(this.pnlOne);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSecondaryScreen";
            this.ShowInTaskbar = false;
            this.Text = "副屏";
            this.Shown += new System.EventHandler(this.FrmSecondaryScreen_Shown);
            this.pnlOne.ResumeLayout(false);
            this.pnlOne.PerformLayout();
            this.pnlTwo.ResumeLayout(false);
            this.pnlTwo.PerformLayout();
            this.pnlItem.ResumeLayout(false);
            this.tableLeftItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlOne;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Panel pnlTwo;
        private System.Windows.Forms.Label lblVip;
        private System.Windows.Forms.Label lblVipText;
        private System.Windows.Forms.Label lblintegralText;
        private System.Windows.Forms.Label lblintegral;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotalText;
        private System.Windows.Forms.Label lblSale;
        private System.Windows.Forms.Label lblSaleText;
        private System.Windows.Forms.Panel pnlItem;
        private System.Windows.Forms.TableLayoutPanel tableLeftItem;
        private UCSecondRows ucSecondRows2;
    }
}
