namespace DrasaRia.MainMenu
{
    partial class UCShopOrderRow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.PictureBox();
            this.lblDingDan = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("宋体", 10F);
            this.lblName.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(73, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(91, 14);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "张三(示例)";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Font = new System.Drawing.Font("宋体", 9F);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(73, 37);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(275, 12);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = "某省 某市 某区 示例路1号1楼101";
            // 
            // lblAmt
            // 
            this.lblAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmt.AutoSize = true;
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmt.ForeColor = System.Drawing.Color.Red;
            this.lblAmt.Location = new System.Drawing.Point(821, 3);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(139, 29);
            this.lblAmt.TabIndex = 2;
            this.lblAmt.Text = "￥126.00";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(197)))));
            this.lblState.Font = new System.Drawing.Font("宋体", 12F);
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(964, 0);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(96, 60);
            this.lblState.TabIndex = 4;
            this.lblState.Text = "待接单";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPhone.ForeColor = System.Drawing.Color.DimGray;
            this.lblPhone.Location = new System.Drawing.Point(194, 6);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(96, 16);
            this.lblPhone.TabIndex = 7;
            this.lblPhone.Text = "13800000000";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(42, 42);
            this.lblType.TabIndex = 11;
            this.lblType.TabStop = false;
            // 
            // lblDingDan
            // 
            this.lblDingDan.AutoSize = true;
            this.lblDingDan.BackColor = System.Drawing.Color.Transparent;
            this.lblDingDan.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblDingDan.ForeColor = System.Drawing.Color.DimGray;
            this.lblDingDan.Location = new System.Drawing.Point(428, 6);
            this.lblDingDan.Name = "lblDingDan";
            this.lblDingDan.Size = new System.Drawing.Size(54, 12);
            this.lblDingDan.TabIndex = 21;
            this.lblDingDan.Text = "OrderId";
            // 
            // UCShopOrderRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.lblDingDan);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAmt);
            this.Name = "UCShopOrderRow";
            this.Size = new System.Drawing.Size(1059, 61);
            this.Load += new System.EventHandler(this.UCShopOrderRow_Load);
            this.Click += new System.EventHandler(this.UCShopOrderRow_Click);
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblName;
        public System.Windows.Forms.Label lblAddress;
        public System.Windows.Forms.Label lblPhone;
        public System.Windows.Forms.Label lblAmt;
        public System.Windows.Forms.Label lblState;
        public System.Windows.Forms.PictureBox lblType;
        public System.Windows.Forms.Label lblDingDan;
    }
}
