namespace DrasaRia.MainMenu
{
	partial class UCSalesRow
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
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSalesQty = new System.Windows.Forms.Label();
			this.lblRetailPrice = new System.Windows.Forms.Label();
			this.lblLineNo = new System.Windows.Forms.Label();
			this.lblItemNameCode = new System.Windows.Forms.Label();
			this.lblSalesPrice = new System.Windows.Forms.Label();
			this.lblSalesAmt = new System.Windows.Forms.Label();
			this.picProm = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picProm)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSalesQty
			// 
			this.lblSalesQty.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblSalesQty.AutoSize = true;
			this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
			this.lblSalesQty.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSalesQty.Location = new System.Drawing.Point(184, 36);
			this.lblSalesQty.Name = "lblSalesQty";
			this.lblSalesQty.Size = new System.Drawing.Size(35, 19);
			this.lblSalesQty.TabIndex = 4;
			this.lblSalesQty.Text = "数量";
			this.lblSalesQty.Click += new System.EventHandler(this.lblSalesQty_Click);
			// 
			// lblRetailPrice
			// 
			this.lblRetailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRetailPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblRetailPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblRetailPrice.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRetailPrice.Location = new System.Drawing.Point(188, 3);
			this.lblRetailPrice.Name = "lblRetailPrice";
			this.lblRetailPrice.Size = new System.Drawing.Size(171, 28);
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
			this.lblItemNameCode.AutoSize = true;
			this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
			this.lblItemNameCode.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.lblItemNameCode.Location = new System.Drawing.Point(26, 7);
			this.lblItemNameCode.Name = "lblItemNameCode";
			this.lblItemNameCode.Size = new System.Drawing.Size(121, 21);
			this.lblItemNameCode.TabIndex = 1;
			this.lblItemNameCode.Text = "商品名称(条码) ";
			this.lblItemNameCode.UseMnemonic = false;
			this.lblItemNameCode.Click += new System.EventHandler(this.lblItemNameCode_Click);
			// 
			// lblSalesPrice
			// 
			this.lblSalesPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSalesPrice.AutoSize = true;
			this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblSalesPrice.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSalesPrice.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSalesPrice.Location = new System.Drawing.Point(26, 36);
			this.lblSalesPrice.Name = "lblSalesPrice";
			this.lblSalesPrice.Size = new System.Drawing.Size(35, 19);
			this.lblSalesPrice.TabIndex = 3;
			this.lblSalesPrice.Text = "售价";
			this.lblSalesPrice.Click += new System.EventHandler(this.lblSalesPrice_Click);
			// 
			// lblSalesAmt
			// 
			this.lblSalesAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
			this.lblSalesAmt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSalesAmt.Location = new System.Drawing.Point(191, 33);
			this.lblSalesAmt.Name = "lblSalesAmt";
			this.lblSalesAmt.Size = new System.Drawing.Size(168, 24);
			this.lblSalesAmt.TabIndex = 2;
			this.lblSalesAmt.Text = "销售金额";
			this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSalesAmt.Click += new System.EventHandler(this.lblSalesAmt_Click);
			// 
			// picProm
			// 
			this.picProm.BackColor = System.Drawing.Color.Transparent;
			this.picProm.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.main_zs;
			this.picProm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picProm.Location = new System.Drawing.Point(0, 0);
			this.picProm.Name = "picProm";
			this.picProm.Size = new System.Drawing.Size(27, 20);
			this.picProm.TabIndex = 17;
			this.picProm.TabStop = false;
			// 
			// UCSalesRow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblItemNameCode);
			this.Controls.Add(this.picProm);
			this.Controls.Add(this.lblLineNo);
			this.Controls.Add(this.lblSalesPrice);
			this.Controls.Add(this.lblSalesQty);
			this.Controls.Add(this.lblRetailPrice);
			this.Controls.Add(this.lblSalesAmt);
			this.Name = "UCSalesRow";
			this.Size = new System.Drawing.Size(377, 64);
			this.Click += new System.EventHandler(this.UCSalesRow_Click);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCSalesRow_Paint);
			((System.ComponentModel.ISupportInitialize)(this.picProm)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblLineNo;
		public System.Windows.Forms.Label lblItemNameCode;
		public System.Windows.Forms.Label lblSalesPrice;
		private System.Windows.Forms.PictureBox picProm;
		public System.Windows.Forms.Label lblRetailPrice;
		public System.Windows.Forms.Label lblSalesAmt;
		public System.Windows.Forms.Label lblSalesQty;
	}
}
