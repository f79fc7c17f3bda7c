namespace DrasaRia.MainMenu
{
    partial class UCAndroidSalesRow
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
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picAddQty = new System.Windows.Forms.PictureBox();
            this.picReduceQty = new System.Windows.Forms.PictureBox();
            this.lblAdditionAmt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(946, 72);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(90, 49);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            this.lblSalesQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSalesQty.DoubleClick += new System.EventHandler(this.LblSalesQtyDoubleClick);
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblRetailPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.lblRetailPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRetailPrice.Location = new System.Drawing.Point(404, 8);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(226, 26);
            this.lblRetailPrice.TabIndex = 2;
            this.lblRetailPrice.Text = "(原)10,000:00";
            this.lblRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRetailPrice.Visible = false;
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLineNo.Font = new System.Drawing.Font("Microsoft JhengHei", 15F);
            this.lblLineNo.Location = new System.Drawing.Point(9, 55);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(24, 25);
            this.lblLineNo.TabIndex = 0;
            this.lblLineNo.Text = "1";
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 24F);
            this.lblSalesPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSalesPrice.Location = new System.Drawing.Point(64, 75);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(81, 40);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesAmt.Location = new System.Drawing.Point(409, 39);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new System.Drawing.Size(221, 28);
            this.lblSalesAmt.TabIndex = 2;
            this.lblSalesAmt.Text = "销售金额";
            this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSalesAmt.Visible = false;
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.AutoSize = true;
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("Microsoft JhengHei", 24F);
            this.lblItemNameCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblItemNameCode.Location = new System.Drawing.Point(64, 22);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(237, 40);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称(条码) ";
            // 
            // picDelete
            // 
            this.picDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDelete.BackColor = System.Drawing.Color.Transparent;
            this.picDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picDelete.Image = global::DrasaRia.MainMenu.ResourceMain.android_delete;
            this.picDelete.Location = new System.Drawing.Point(1039, 8);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(50, 50);
            this.picDelete.TabIndex = 7;
            this.picDelete.TabStop = false;
            this.picDelete.Click += new System.EventHandler(this.picDelete_Click);
            // 
            // picAddQty
            // 
            this.picAddQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAddQty.BackColor = System.Drawing.Color.Transparent;
            this.picAddQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picAddQty.Image = global::DrasaRia.MainMenu.ResourceMain.android_jia;
            this.picAddQty.Location = new System.Drawing.Point(1041, 73);
            this.picAddQty.Name = "picAddQty";
            this.picAddQty.Size = new System.Drawing.Size(48, 48);
            this.picAddQty.TabIndex = 6;
            this.picAddQty.TabStop = false;
            this.picAddQty.Click += new System.EventHandler(this.picAddQty_Click);
            // 
            // picReduceQty
            // 
            this.picReduceQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picReduceQty.BackColor = System.Drawing.Color.Transparent;
            this.picReduceQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picReduceQty.Image = global::DrasaRia.MainMenu.ResourceMain.android_jian;
            this.picReduceQty.Location = new System.Drawing.Point(892, 73);
            this.picReduceQty.Name = "picReduceQty";
            this.picReduceQty.Size = new System.Drawing.Size(48, 48);
            this.picReduceQty.TabIndex = 5;
            this.picReduceQty.TabStop = false;
            this.picReduceQty.Click += new System.EventHandler(this.picReduceQty_Click);
            // 
            // lblAdditionAmt
            // 
            this.lblAdditionAmt.AutoSize = true;
            this.lblAdditionAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAdditionAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 24F);
            this.lblAdditionAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAdditionAmt.Location = new System.Drawing.Point(434, 75);
            this.lblAdditionAmt.Name = "lblAdditionAmt";
            this.lblAdditionAmt.Size = new System.Drawing.Size(81, 40);
            this.lblAdditionAmt.TabIndex = 8;
            this.lblAdditionAmt.Text = "加料";
            this.lblAdditionAmt.Visible = false;
            // 
            // UCAndroidSalesRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblAdditionAmt);
            this.Controls.Add(this.picDelete);
            this.Controls.Add(this.picAddQty);
            this.Controls.Add(this.picReduceQty);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblSalesPrice);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblRetailPrice);
            this.Controls.Add(this.lblItemNameCode);
            this.Controls.Add(this.lblSalesAmt);
            this.Name = "UCAndroidSalesRow";
            this.Size = new System.Drawing.Size(1110, 130);
            this.Load += new System.EventHandler(this.UCAndroidSalesRow_Load);
            this.Click += new System.EventHandler(this.UCAndroidSalesRow_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCAndroidSalesRow_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 销售数量
        /// </summary>
        private System.Windows.Forms.Label lblSalesQty;
        /// <summary>
        /// 零售价
        /// </summary>
        private System.Windows.Forms.Label lblRetailPrice;
        /// <summary>
        /// 行号
        /// </summary>
        private System.Windows.Forms.Label lblLineNo;
        /// <summary>
        /// 销售金额
        /// </summary>
        private System.Windows.Forms.Label lblSalesAmt;
        /// <summary>
        /// 销售单价
        /// </summary>
        public System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.PictureBox picReduceQty;
        private System.Windows.Forms.PictureBox picAddQty;
        private System.Windows.Forms.PictureBox picDelete;
        public System.Windows.Forms.Label lblItemNameCode;
        public System.Windows.Forms.Label lblAdditionAmt;
    }
}
