namespace DrasaRia.MainMenu
{
    partial class UCTcSalesRow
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
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.lblSalesQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblSalesQty.Location = new System.Drawing.Point(272, 22);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(41, 20);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLineNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineNo.Location = new System.Drawing.Point(3, 25);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(16, 16);
            this.lblLineNo.TabIndex = 0;
            this.lblLineNo.Text = "1";
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.AutoSize = true;
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemNameCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(192)))), ((int)(((byte)(123)))));
            this.lblItemNameCode.Location = new System.Drawing.Point(25, 18);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(241, 29);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称(条码) ";
            this.lblItemNameCode.UseMnemonic = false;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSalesPrice.Location = new System.Drawing.Point(339, 23);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(49, 19);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // UCTcSalesRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblItemNameCode);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblSalesPrice);
            this.Controls.Add(this.lblSalesQty);
            this.Name = "UCTcSalesRow";
            this.Size = new System.Drawing.Size(450, 65);
            this.Click += new System.EventHandler(this.UCSalesRow_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCSalesRow_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblSalesQty;
        private System.Windows.Forms.Label lblLineNo;
        public System.Windows.Forms.Label lblItemNameCode;
        public System.Windows.Forms.Label lblSalesPrice;
    }
}
