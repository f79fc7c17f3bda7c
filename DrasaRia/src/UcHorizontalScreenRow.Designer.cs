namespace DrasaRia
{
    partial class UcHorizontalScreenRow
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.lblCustInfo = new System.Windows.Forms.Label();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.lblPayAmt = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.Controls.Add(this.lblItemName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesPrice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesQty, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesAmt, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCustInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalAmt, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPayAmt, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1366, 156);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblItemName
            // 
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblItemName.ForeColor = System.Drawing.Color.White;
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "商品名称";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSalesPrice.ForeColor = System.Drawing.Color.White;
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.TabIndex = 2;
            this.lblSalesPrice.Text = "单价";
            this.lblSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSalesQty.ForeColor = System.Drawing.Color.White;
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.TabIndex = 3;
            this.lblSalesQty.Text = "数量";
            this.lblSalesQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 32F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSalesAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(91)))), ((int)(((byte)(1)))));
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.TabIndex = 4;
            this.lblSalesAmt.Text = "金额";
            this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustInfo
            // 
            this.lblCustInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblCustInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustInfo.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCustInfo.ForeColor = System.Drawing.Color.White;
            this.lblCustInfo.Name = "lblCustInfo";
            this.lblCustInfo.TabIndex = 5;
            this.lblCustInfo.Text = "";
            this.lblCustInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalAmt.ForeColor = System.Drawing.Color.White;
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.TabIndex = 6;
            this.lblTotalAmt.Text = "";
            this.lblTotalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalAmt.Visible = false;
            // 
            // lblPayAmt
            // 
            this.lblPayAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblPayAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPayAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(91)))), ((int)(((byte)(1)))));
            this.lblPayAmt.Name = "lblPayAmt";
            this.lblPayAmt.TabIndex = 7;
            this.lblPayAmt.Text = "";
            this.lblPayAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayAmt.Visible = false;
            // 
            // UcHorizontalScreenRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcHorizontalScreenRow";
            this.Size = new System.Drawing.Size(1366, 156);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.Label lblSalesQty;
        private System.Windows.Forms.Label lblSalesAmt;
        private System.Windows.Forms.Label lblCustInfo;
        private System.Windows.Forms.Label lblTotalAmt;
        private System.Windows.Forms.Label lblPayAmt;
    }
}
