namespace DrasaRia.MainMenu
{
    partial class UCMsSalesRow
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.Label lblSalesQty;
        private System.Windows.Forms.Label lblLineNo;
        public System.Windows.Forms.Label lblItemNameCode;
        private System.Windows.Forms.Label lblSalesAmt;
       
        public System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.PictureBox picZengsong;//赠送
        private TControl.UCNumTextBox UcNumSalesQty;
        public System.Windows.Forms.Label lblKouWei;
        private TControl.UCSplitHLine ucSplitHLine1;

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
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.UcNumSalesQty = new DrasaRia.TControl.UCNumTextBox();
            this.lblKouWei = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.picZengsong = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picZengsong)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(403, 66);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(36, 18);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            this.lblSalesQty.Visible = false;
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
            this.lblItemNameCode.AutoSize = true;
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemNameCode.Location = new System.Drawing.Point(26, 9);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(128, 16);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称(条码) ";
            this.lblItemNameCode.UseMnemonic = false;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesPrice.Location = new System.Drawing.Point(26, 38);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(36, 18);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesAmt.Location = new System.Drawing.Point(293, 38);
            this.lblSalesAmt.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new System.Drawing.Size(146, 18);
            this.lblSalesAmt.TabIndex = 2;
            this.lblSalesAmt.Text = "销售金额";
            this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UcNumSalesQty
            // 
            this.UcNumSalesQty.BackColor = System.Drawing.Color.White;
            this.UcNumSalesQty.ButtonType = DrasaRia.TControl.ButtonType.Both;
            this.UcNumSalesQty.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UcNumSalesQty.InputType = CommonHelper.TxtInputType.NumOnly;
            this.UcNumSalesQty.IsNumCanInput = false;
            this.UcNumSalesQty.KeyBoardType = DrasaRia.TControl.KeyBoardType.NumKey;
            this.UcNumSalesQty.Location = new System.Drawing.Point(160, 31);
            this.UcNumSalesQty.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.UcNumSalesQty.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UcNumSalesQty.Name = "UcNumSalesQty";
            this.UcNumSalesQty.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UcNumSalesQty.Padding = new System.Windows.Forms.Padding(2);
            this.UcNumSalesQty.Size = new System.Drawing.Size(130, 30);
            this.UcNumSalesQty.TabIndex = 18;
            // 
            // lblKouWei
            // 
            this.lblKouWei.AutoSize = true;
            this.lblKouWei.BackColor = System.Drawing.Color.Transparent;
            this.lblKouWei.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKouWei.ForeColor = System.Drawing.Color.FromArgb(173, 174, 179);
            this.lblKouWei.Location = new System.Drawing.Point(26, 66);
            this.lblKouWei.Name = "lblKouWei";
            this.lblKouWei.Size = new System.Drawing.Size(36, 18);
            this.lblKouWei.TabIndex = 19;
            this.lblKouWei.Text = "口味";
            this.lblKouWei.Visible = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 89);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(450, 1);
            this.ucSplitHLine1.TabIndex = 20;
            this.ucSplitHLine1.TabStop = false;
            // 
            // picZengsong
            // 
            this.picZengsong.BackColor = System.Drawing.Color.Transparent;
            this.picZengsong.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.main_zs;
            this.picZengsong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picZengsong.Location = new System.Drawing.Point(0, 0);
            this.picZengsong.Name = "picZengsong";
            this.picZengsong.Size = new System.Drawing.Size(27, 20);
            this.picZengsong.TabIndex = 17;
            this.picZengsong.TabStop = false;
            // 
            // UCMsSalesRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.lblKouWei);
            this.Controls.Add(this.UcNumSalesQty);
            this.Controls.Add(this.picZengsong);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblSalesPrice);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblItemNameCode);
            this.Controls.Add(this.lblSalesAmt);
            this.Name = "UCMsSalesRow";
            this.Size = new System.Drawing.Size(450, 90);
            ((System.ComponentModel.ISupportInitialize)(this.picZengsong)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
