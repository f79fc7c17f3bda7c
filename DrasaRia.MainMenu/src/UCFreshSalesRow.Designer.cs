namespace DrasaRia.MainMenu
{
    partial class UCFreshSalesRow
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.PicProm = new System.Windows.Forms.PictureBox();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            ((System.ComponentModel.ISupportInitialize)(this.PicProm)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(184, 40);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(36, 18);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetailPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblRetailPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRetailPrice.ForeColor = System.Drawing.Color.DimGray;
            this.lblRetailPrice.Location = new System.Drawing.Point(246, 3);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(113, 25);
            this.lblRetailPrice.TabIndex = 2;
            this.lblRetailPrice.Text = "(原)10,000.00";
            this.lblRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLineNo.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLineNo.Location = new System.Drawing.Point(3, 22);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(16, 18);
            this.lblLineNo.TabIndex = 0;
            this.lblLineNo.Text = "1";
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemNameCode.Location = new System.Drawing.Point(26, 7);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(228, 33);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称(条码)";
            this.lblItemNameCode.UseMnemonic = false;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesPrice.Location = new System.Drawing.Point(26, 40);
            this.lblSalesPrice.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(36, 18);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesAmt.Location = new System.Drawing.Point(249, 38);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new System.Drawing.Size(110, 20);
            this.lblSalesAmt.TabIndex = 2;
            this.lblSalesAmt.Text = "销售金额";
            this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PicProm
            // 
            this.PicProm.BackColor = System.Drawing.Color.Transparent;
            this.PicProm.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.main_zs;
            this.PicProm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicProm.Location = new System.Drawing.Point(0, 0);
            this.PicProm.Name = "PicProm";
            this.PicProm.Size = new System.Drawing.Size(27, 20);
            this.PicProm.TabIndex = 17;
            this.PicProm.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 63);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(377, 1);
            this.ucSplitHLine1.TabIndex = 18;
            this.ucSplitHLine1.TabStop = false;
            // 
            // UCFreshSalesRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.PicProm);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblSalesPrice);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblRetailPrice);
            this.Controls.Add(this.lblItemNameCode);
            this.Controls.Add(this.lblSalesAmt);
            this.Name = "UCFreshSalesRow";
            this.Size = new System.Drawing.Size(377, 64);
            ((System.ComponentModel.ISupportInitialize)(this.PicProm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblRetailPrice;
        private System.Windows.Forms.Label lblLineNo;
        /// <summary>
        /// 商品名称(条码)
        /// </summary>
        public System.Windows.Forms.Label lblItemNameCode;
        private System.Windows.Forms.Label lblSalesAmt;
        /// <summary>
        /// 销售单价
        /// </summary>
        public System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.PictureBox PicProm;
        /// <summary>
        /// 数量
        /// </summary>
        public System.Windows.Forms.Label lblSalesQty;
        private TControl.UCSplitHLine ucSplitHLine1;

    }
}
