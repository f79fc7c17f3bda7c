namespace DrasaRia.MainMenu
{
    partial class AdvanceRow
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
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.lblItemName = new System.Windows.Forms.Label();
            this.txtSpec = new System.Windows.Forms.TextBox();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.lblrequirements = new System.Windows.Forms.Label();
            this.txtrequirements = new System.Windows.Forms.TextBox();
            this.txtblessingWord = new System.Windows.Forms.TextBox();
            this.lblblessingWord = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.lblSpec = new System.Windows.Forms.Label();
            this.txtSalesQty = new DrasaRia.TControl.UITextBox();
            this.txtitemRetailPrice = new DrasaRia.TControl.UITextBox();
            this.lblPicInfo = new System.Windows.Forms.Label();
            this.txtPicInfo = new System.Windows.Forms.TextBox();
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
            // tButton1
            // 
            this.tButton1.FlatAppearance.BorderSize = 0;
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(9, 41);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(44, 23);
            this.tButton1.TabIndex = 1;
            this.tButton1.Text = "删除";
            this.tButton1.UseVisualStyleBackColor = true;
            this.tButton1.Click += new System.EventHandler(this.DelClick);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(56, 8);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(53, 12);
            this.lblItemName.TabIndex = 2;
            this.lblItemName.Text = "商品名称";
            // 
            // txtSpec
            // 
            this.txtSpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpec.Location = new System.Drawing.Point(115, 32);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.Size = new System.Drawing.Size(100, 21);
            this.txtSpec.TabIndex = 3;
            // 
            // cmbClient
            // 
            this.cmbClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.FormattingEnabled = true;
            this.cmbClient.Location = new System.Drawing.Point(230, 32);
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.Size = new System.Drawing.Size(204, 20);
            this.cmbClient.TabIndex = 4;
            // 
            // lblrequirements
            // 
            this.lblrequirements.AutoSize = true;
            this.lblrequirements.Location = new System.Drawing.Point(55, 63);
            this.lblrequirements.Name = "lblrequirements";
            this.lblrequirements.Size = new System.Drawing.Size(59, 12);
            this.lblrequirements.TabIndex = 5;
            this.lblrequirements.Text = "制作要求:";
            // 
            // txtrequirements
            // 
            this.txtrequirements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtrequirements.Location = new System.Drawing.Point(115, 58);
            this.txtrequirements.Name = "txtrequirements";
            this.txtrequirements.Size = new System.Drawing.Size(319, 21);
            this.txtrequirements.TabIndex = 6;
            // 
            // txtblessingWord
            // 
            this.txtblessingWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtblessingWord.Location = new System.Drawing.Point(115, 83);
            this.txtblessingWord.Name = "txtblessingWord";
            this.txtblessingWord.Size = new System.Drawing.Size(319, 21);
            this.txtblessingWord.TabIndex = 8;
            // 
            // lblblessingWord
            // 
            this.lblblessingWord.AutoSize = true;
            this.lblblessingWord.Location = new System.Drawing.Point(55, 87);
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
            this.lblSpec.Location = new System.Drawing.Point(55, 36);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new System.Drawing.Size(59, 12);
            this.lblSpec.TabIndex = 11;
            this.lblSpec.Text = "商品规格:";
            // 
            // txtSalesQty
            // 
            this.txtSalesQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSalesQty.CustomEnter = false;
            this.txtSalesQty.DecLength = 2;
            this.txtSalesQty.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSalesQty.InputType = CommonHelper.TxtInputType.Number;
            this.txtSalesQty.KeyBoardType = DrasaRia.TControl.KeyBoardType.UCKeyBorderNum;
            this.txtSalesQty.Location = new System.Drawing.Point(230, 5);
            this.txtSalesQty.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtSalesQty.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSalesQty.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtSalesQty.Name = "txtSalesQty";
            this.txtSalesQty.OldText = null;
            this.txtSalesQty.PromptColor = System.Drawing.Color.Gray;
            this.txtSalesQty.PromptFont = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSalesQty.PromptText = "请输入数量";
            this.txtSalesQty.RegexPattern = "";
            this.txtSalesQty.Size = new System.Drawing.Size(100, 25);
            this.txtSalesQty.TabIndex = 12;
            // 
            // txtitemRetailPrice
            // 
            this.txtitemRetailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtitemRetailPrice.CustomEnter = false;
            this.txtitemRetailPrice.DecLength = 2;
            this.txtitemRetailPrice.Enabled = false;
            this.txtitemRetailPrice.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtitemRetailPrice.InputType = CommonHelper.TxtInputType.Number;
            this.txtitemRetailPrice.KeyBoardType = DrasaRia.TControl.KeyBoardType.UCKeyBorderNum;
            this.txtitemRetailPrice.Location = new System.Drawing.Point(334, 5);
            this.txtitemRetailPrice.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtitemRetailPrice.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtitemRetailPrice.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtitemRetailPrice.Name = "txtitemRetailPrice";
            this.txtitemRetailPrice.OldText = null;
            this.txtitemRetailPrice.PromptColor = System.Drawing.Color.Gray;
            this.txtitemRetailPrice.PromptFont = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtitemRetailPrice.PromptText = "请输入价格";
            this.txtitemRetailPrice.RegexPattern = "";
            this.txtitemRetailPrice.Size = new System.Drawing.Size(100, 25);
            this.txtitemRetailPrice.TabIndex = 13;
            // 
            // lblPicInfo
            // 
            this.lblPicInfo.AutoSize = true;
            this.lblPicInfo.Location = new System.Drawing.Point(55, 112);
            this.lblPicInfo.Name = "lblPicInfo";
            this.lblPicInfo.Size = new System.Drawing.Size(59, 12);
            this.lblPicInfo.TabIndex = 14;
            this.lblPicInfo.Text = "图号信息:";
            // 
            // txtPicInfo
            // 
            this.txtPicInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPicInfo.Location = new System.Drawing.Point(115, 108);
            this.txtPicInfo.Name = "txtPicInfo";
            this.txtPicInfo.Size = new System.Drawing.Size(319, 21);
            this.txtPicInfo.TabIndex = 15;
            // 
            // AdvanceRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtPicInfo);
            this.Controls.Add(this.lblPicInfo);
            this.Controls.Add(this.txtitemRetailPrice);
            this.Controls.Add(this.txtSalesQty);
            this.Controls.Add(this.lblSpec);
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.txtblessingWord);
            this.Controls.Add(this.lblblessingWord);
            this.Controls.Add(this.txtrequirements);
            this.Controls.Add(this.lblrequirements);
            this.Controls.Add(this.cmbClient);
            this.Controls.Add(this.txtSpec);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.lblLino);
            this.Name = "AdvanceRow";
            this.Size = new System.Drawing.Size(434, 135);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLino;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TextBox txtSpec;
        private System.Windows.Forms.Label lblrequirements;
        private System.Windows.Forms.TextBox txtrequirements;
        private System.Windows.Forms.TextBox txtblessingWord;
        private System.Windows.Forms.Label lblblessingWord;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Label lblSpec;
        public System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.Label lblPicInfo;
        private System.Windows.Forms.TextBox txtPicInfo;
        public DrasaRia.TControl.UITextBox txtSalesQty;
        public DrasaRia.TControl.UITextBox txtitemRetailPrice;
    }
}
