namespace DrasaRia.MainMenu
{
    partial class UCItem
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
            this.lblTipsState = new System.Windows.Forms.Label();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.panelBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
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
            this.lblItemCode.Location = new System.Drawing.Point(0, 28);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(150, 15);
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
            this.picWeight.Location = new System.Drawing.Point(0, -1);
            this.picWeight.Margin = new System.Windows.Forms.Padding(0);
            this.picWeight.Name = "picWeight";
            this.picWeight.Size = new System.Drawing.Size(20, 20);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
            // 
            // lblTipsState
            // 
            this.lblTipsState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTipsState.AutoSize = true;
            this.lblTipsState.BackColor = System.Drawing.Color.Transparent;
            this.lblTipsState.ForeColor = System.Drawing.Color.Red;
            this.lblTipsState.Location = new System.Drawing.Point(118, 26);
            this.lblTipsState.Name = "lblTipsState";
            this.lblTipsState.Size = new System.Drawing.Size(29, 12);
            this.lblTipsState.TabIndex = 5;
            this.lblTipsState.Text = "估清";
            this.lblTipsState.Visible = false;
            // 
            // lblVipPrice
            // 
            this.lblVipPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVipPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold);
            this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(153)))), ((int)(((byte)(57)))));
            this.lblVipPrice.Location = new System.Drawing.Point(0, 0);
            this.lblVipPrice.Name = "lblVipPrice";
            this.lblVipPrice.Size = new System.Drawing.Size(150, 20);
            this.lblVipPrice.TabIndex = 6;
            this.lblVipPrice.Text = "VipPrice";
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice.Visible = false;
            // 
            // UCItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.picWeight);
            this.Controls.Add(this.lblTipsState);
            this.Controls.Add(this.lblItemCode);
            this.Controls.Add(this.panelBG);
            this.Controls.Add(this.lblVipPrice);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCItem";
            this.Click += new System.EventHandler(this.UCItem_Click);
            this.panelBG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.Panel panelBG;
        private System.Windows.Forms.PictureBox picWeight;
        public System.Windows.Forms.Label lblPrice;
        public System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblTipsState;
        public System.Windows.Forms.Label lblVipPrice;
    }
}
