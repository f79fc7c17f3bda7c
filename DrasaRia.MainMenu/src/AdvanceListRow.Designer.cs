namespace DrasaRia.MainMenu
{
    partial class AdvanceListRow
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
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.SplitHLine = new DrasaRia.TControl.UCSplitHLine();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(218, 5);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(36, 18);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.lblItemName.Location = new System.Drawing.Point(22, 5);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(64, 18);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "商品名称";
            // 
            // SplitHLine
            // 
            this.SplitHLine.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.SplitHLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SplitHLine.Location = new System.Drawing.Point(0, 29);
            this.SplitHLine.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.SplitHLine.Name = "SplitHLine";
            this.SplitHLine.Size = new System.Drawing.Size(296, 1);
            this.SplitHLine.TabIndex = 20;
            this.SplitHLine.TabStop = false;
            // 
            // AdvanceListRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SplitHLine);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblItemName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdvanceListRow";
            this.Size = new System.Drawing.Size(296, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSalesQty;
        public System.Windows.Forms.Label lblItemName;
        public DrasaRia.TControl.UCSplitHLine SplitHLine;
    }
}
