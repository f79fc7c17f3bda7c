namespace DrasaRia.MainMenu
{
    partial class AdvanceView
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
            this.lblLino = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblrequirements = new System.Windows.Forms.Label();
            this.lblblessingWord = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.lblSpec = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblitemRetailPrice = new System.Windows.Forms.Label();
            this.lblPicInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLino
            // 
            this.lblLino.AutoSize = true;
            this.lblLino.Location = new System.Drawing.Point(4, 11);
            this.lblLino.Name = "lblLino";
            this.lblLino.Size = new System.Drawing.Size(11, 12);
            this.lblLino.TabIndex = 0;
            this.lblLino.Text = "1";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(45, 8);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(53, 12);
            this.lblItemName.TabIndex = 2;
            this.lblItemName.Text = "商品名称";
            // 
            // lblrequirements
            // 
            this.lblrequirements.AutoSize = true;
            this.lblrequirements.Location = new System.Drawing.Point(45, 63);
            this.lblrequirements.Name = "lblrequirements";
            this.lblrequirements.Size = new System.Drawing.Size(59, 12);
            this.lblrequirements.TabIndex = 5;
            this.lblrequirements.Text = "制作要求:";
            // 
            // lblblessingWord
            // 
            this.lblblessingWord.AutoSize = true;
            this.lblblessingWord.Location = new System.Drawing.Point(45, 87);
            this.lblblessingWord.Name = "lblblessingWord";
            this.lblblessingWord.Size = new System.Drawing.Size(59, 12);
            this.lblblessingWord.TabIndex = 7;
            this.lblblessingWord.Text = "祝词内容:";
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 134);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(434, 1);
            this.ucSplitHLine1.TabIndex = 10;
            this.ucSplitHLine1.TabStop = false;
            // 
            // lblSpec
            // 
            this.lblSpec.AutoSize = true;
            this.lblSpec.Location = new System.Drawing.Point(45, 36);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new System.Drawing.Size(59, 12);
            this.lblSpec.TabIndex = 11;
            this.lblSpec.Text = "商品规格:";
            // 
            // lblPrint
            // 
            this.lblPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(228, 36);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(0, 12);
            this.lblPrint.TabIndex = 14;
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.Location = new System.Drawing.Point(228, 11);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(0, 12);
            this.lblSalesQty.TabIndex = 15;
            // 
            // lblitemRetailPrice
            // 
            this.lblitemRetailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblitemRetailPrice.AutoSize = true;
            this.lblitemRetailPrice.Location = new System.Drawing.Point(354, 11);
            this.lblitemRetailPrice.Name = "lblitemRetailPrice";
            this.lblitemRetailPrice.Size = new System.Drawing.Size(0, 12);
            this.lblitemRetailPrice.TabIndex = 16;
            // 
            // lblPicInfo
            // 
            this.lblPicInfo.AutoSize = true;
            this.lblPicInfo.Location = new System.Drawing.Point(45, 110);
            this.lblPicInfo.Name = "lblPicInfo";
            this.lblPicInfo.Size = new System.Drawing.Size(59, 12);
            this.lblPicInfo.TabIndex = 17;
            this.lblPicInfo.Text = "图号信息:";
            // 
            // AdvanceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblPicInfo);
            this.Controls.Add(this.lblitemRetailPrice);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblSpec);
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.lblblessingWord);
            this.Controls.Add(this.lblrequirements);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.lblLino);
            this.Name = "AdvanceView";
            this.Size = new System.Drawing.Size(434, 135);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLino;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblrequirements;
        private System.Windows.Forms.Label lblblessingWord;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Label lblSpec;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblSalesQty;
        private System.Windows.Forms.Label lblitemRetailPrice;
        private System.Windows.Forms.Label lblPicInfo;
    }
}
