namespace DrasaRia.MainMenu
{
    partial class UCMsItem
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
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.panelBG = new System.Windows.Forms.Panel();
            this.picWeight = new System.Windows.Forms.PictureBox();
            this.picGuQing = new System.Windows.Forms.PictureBox();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.panelBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGuQing)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold);
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(0, 24);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(150, 20);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "Price";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblItemCode
            // 
            this.lblItemCode.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemCode.Location = new System.Drawing.Point(0, 22);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(39, 15);
            this.lblItemCode.TabIndex = 1;
            this.lblItemCode.Text = "ItemCode";
            this.lblItemCode.Visible = false;
            // 
            // lblItemName
            // 
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold);
            this.lblItemName.ForeColor = System.Drawing.Color.Black;
            this.lblItemName.Location = new System.Drawing.Point(0, 0);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(150, 24);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "ItemName";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblItemName.UseMnemonic = false;
            // 
            // panelBG
            // 
            this.panelBG.BackColor = System.Drawing.Color.Transparent;
            this.panelBG.Controls.Add(this.lblPrice);
            this.panelBG.Controls.Add(this.lblItemName);
            this.panelBG.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBG.Location = new System.Drawing.Point(0, 106);
            this.panelBG.Margin = new System.Windows.Forms.Padding(0);
            this.panelBG.Name = "panelBG";
            this.panelBG.Size = new System.Drawing.Size(150, 44);
            this.panelBG.TabIndex = 3;
            // 
            // picWeight
            // 
            this.picWeight.Location = new System.Drawing.Point(0, 0);
            this.picWeight.Margin = new System.Windows.Forms.Padding(0);
            this.picWeight.Name = "picWeight";
            this.picWeight.Size = new System.Drawing.Size(20, 20);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
            // 
            // picGuQing
            // 
            this.picGuQing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picGuQing.Location = new System.Drawing.Point(130, 0);
            this.picGuQing.Margin = new System.Windows.Forms.Padding(0);
            this.picGuQing.Name = "picGuQing";
            this.picGuQing.Size = new System.Drawing.Size(20, 20);
            this.picGuQing.TabIndex = 5;
            this.picGuQing.TabStop = false;
            // 
            // lblVipPrice
            // 
            this.lblVipPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold);
            this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(166, 153, 57);
            this.lblVipPrice.Location = new System.Drawing.Point(23, 1);
            this.lblVipPrice.Name = "lblVipPrice";
            this.lblVipPrice.Size = new System.Drawing.Size(105, 20);
            this.lblVipPrice.TabIndex = 6;
            this.lblVipPrice.Text = "VipPrice";
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVipPrice.Visible = false;
            // 
            // UCMsItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.Controls.Add(this.lblVipPrice);
            this.Controls.Add(this.picGuQing);
            this.Controls.Add(this.lblItemCode);
            this.Controls.Add(this.picWeight);
            this.Controls.Add(this.panelBG);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCMsItem";
            this.Click += new System.EventHandler(this.UCFreshLSItem_Click);
            this.panelBG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGuQing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.Panel panelBG;
        private System.Windows.Forms.PictureBox picWeight;
        public System.Windows.Forms.Label lblPrice;
        public System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.PictureBox picGuQing;
        public System.Windows.Forms.Label lblVipPrice;
    }
}
