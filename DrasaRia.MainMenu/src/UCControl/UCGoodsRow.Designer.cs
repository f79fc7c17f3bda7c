namespace DrasaRia.MainMenu.UCControl
{
    partial class UCGoodsRow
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
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.pnlDelete = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.AutoSize = true;
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemNameCode.Location = new System.Drawing.Point(6, 9);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(128, 16);
            this.lblItemNameCode.TabIndex = 3;
            this.lblItemNameCode.Text = "商品名称(条码) ";
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(12, 41);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(36, 18);
            this.lblSalesQty.TabIndex = 5;
            this.lblSalesQty.Text = "数量";
            // 
            // pnlDelete
            // 
            this.pnlDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlDelete.BackgroundImage = ResourceMain.MsRowDelete;
            this.pnlDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDelete.Location = new System.Drawing.Point(370, 0);
            this.pnlDelete.Name = "pnlDelete";
            this.pnlDelete.Size = new System.Drawing.Size(32, 32);
            this.pnlDelete.TabIndex = 6;
            this.pnlDelete.Click += new System.EventHandler(this.pnlDelete_Click);
            // 
            // UCGoodsRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDelete);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblItemNameCode);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCGoodsRow";
            this.Size = new System.Drawing.Size(400, 64);
            this.Click += new System.EventHandler(this.UCGoodsRow_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCGoodsRow_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblItemNameCode;
        public System.Windows.Forms.Label lblSalesQty;
        private System.Windows.Forms.Panel pnlDelete;
    }
}
