namespace DrasaRia.MainMenu
{
    partial class UCTakeWeightCust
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
            this.tlpCust = new System.Windows.Forms.TableLayoutPanel();
            this.palCust = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.picCustLogo = new System.Windows.Forms.PictureBox();
            this.lblCustAmt = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.PanelWeight = new System.Windows.Forms.Panel();
            this.BtnRetailWholesale = new DrasaRia.TControl.UCImgButton();
            this.lblAmt = new System.Windows.Forms.Label();
            this.BtnRemove = new DrasaRia.TControl.UCButton();
            this.BtnStableWeight = new DrasaRia.TControl.UCImgButton();
            this.BtnReset = new DrasaRia.TControl.UCButton();
            this.lblPriceTitle = new System.Windows.Forms.Label();
            this.lblWeightTitle = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.BtnContinuWeight = new DrasaRia.TControl.UCImgButton();
            this.tlpCust.SuspendLayout();
            this.palCust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustLogo)).BeginInit();
            this.PanelWeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCust
            // 
            this.tlpCust.ColumnCount = 2;
            this.tlpCust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.31799F));
            this.tlpCust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.68201F));
            this.tlpCust.Controls.Add(this.palCust, 0, 2);
            this.tlpCust.Controls.Add(this.PanelWeight, 0, 0);
            this.tlpCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCust.Location = new System.Drawing.Point(0, 0);
            this.tlpCust.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCust.Name = "tlpCust";
            this.tlpCust.RowCount = 3;
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCust.Size = new System.Drawing.Size(372, 128);
            this.tlpCust.TabIndex = 9;
            // 
            // palCust
            // 
            this.palCust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.tlpCust.SetColumnSpan(this.palCust, 2);
            this.palCust.Controls.Add(this.label1);
            this.palCust.Controls.Add(this.picCustLogo);
            this.palCust.Controls.Add(this.lblCustAmt);
            this.palCust.Controls.Add(this.lblCustCode);
            this.palCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palCust.Location = new System.Drawing.Point(0, 88);
            this.palCust.Margin = new System.Windows.Forms.Padding(0);
            this.palCust.Name = "palCust";
            this.palCust.Size = new System.Drawing.Size(372, 40);
            this.palCust.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(500, 1);
            this.label1.TabIndex = 3;
            // 
            // picCustLogo
            // 
            this.picCustLogo.BackgroundImage = ResourceMain.TakeWeightCustLogo2;
            this.picCustLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picCustLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCustLogo.Location = new System.Drawing.Point(8, 7);
            this.picCustLogo.Name = "picCustLogo";
            this.picCustLogo.Size = new System.Drawing.Size(26, 26);
            this.picCustLogo.TabIndex = 2;
            this.picCustLogo.TabStop = false;
            this.picCustLogo.Click += new System.EventHandler(this.CustClick);
            // 
            // lblCustAmt
            // 
            this.lblCustAmt.AutoSize = true;
            this.lblCustAmt.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustAmt.Location = new System.Drawing.Point(215, 11);
            this.lblCustAmt.Name = "lblCustAmt";
            this.lblCustAmt.Size = new System.Drawing.Size(43, 20);
            this.lblCustAmt.TabIndex = 1;
            this.lblCustAmt.Text = "余额:";
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustCode.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustCode.Location = new System.Drawing.Point(36, 11);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(39, 20);
            this.lblCustCode.TabIndex = 0;
            this.lblCustCode.Text = "会员";
            this.lblCustCode.Click += new System.EventHandler(this.CustClick);
            // 
            // PanelWeight
            // 
            this.PanelWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.tlpCust.SetColumnSpan(this.PanelWeight, 2);
            this.PanelWeight.Controls.Add(this.BtnRetailWholesale);
            this.PanelWeight.Controls.Add(this.lblAmt);
            this.PanelWeight.Controls.Add(this.BtnRemove);
            this.PanelWeight.Controls.Add(this.BtnStableWeight);
            this.PanelWeight.Controls.Add(this.BtnReset);
            this.PanelWeight.Controls.Add(this.lblPriceTitle);
            this.PanelWeight.Controls.Add(this.lblWeightTitle);
            this.PanelWeight.Controls.Add(this.lblWeight);
            this.PanelWeight.Controls.Add(this.BtnContinuWeight);
            this.PanelWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWeight.Location = new System.Drawing.Point(0, 0);
            this.PanelWeight.Margin = new System.Windows.Forms.Padding(0);
            this.PanelWeight.Name = "PanelWeight";
            this.tlpCust.SetRowSpan(this.PanelWeight, 2);
            this.PanelWeight.Size = new System.Drawing.Size(372, 88);
            this.PanelWeight.TabIndex = 3;
            // 
            // BtnRetailWholesale
            // 
            this.BtnRetailWholesale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRetailWholesale.BackColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnRetailWholesale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(111)))), ((int)(((byte)(23)))));
            this.BtnRetailWholesale.BtnText = "零售";
            this.BtnRetailWholesale.ConerRadius = 1;
            this.BtnRetailWholesale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRetailWholesale.EnabledMouseEffect = true;
            this.BtnRetailWholesale.FillColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRetailWholesale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnRetailWholesale.Image = null;
            this.BtnRetailWholesale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnRetailWholesale.IsRadius = false;
            this.BtnRetailWholesale.IsShowRect = false;
            this.BtnRetailWholesale.IsShowTips = false;
            this.BtnRetailWholesale.Location = new System.Drawing.Point(272, 3);
            this.BtnRetailWholesale.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRetailWholesale.Name = "BtnRetailWholesale";
            this.BtnRetailWholesale.RectColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.RectWidth = 0;
            this.BtnRetailWholesale.Size = new System.Drawing.Size(45, 30);
            this.BtnRetailWholesale.TabIndex = 9;
            this.BtnRetailWholesale.TabStop = false;
            this.BtnRetailWholesale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnRetailWholesale.TipsColor = System.Drawing.Color.Black;
            this.BtnRetailWholesale.TipsText = "";
            this.BtnRetailWholesale.BtnClick += new System.EventHandler(this.BtnRetailWholesale_BtnClick);
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Font = new System.Drawing.Font("Arial", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmt.Location = new System.Drawing.Point(167, 33);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(106, 51);
            this.lblAmt.TabIndex = 7;
            this.lblAmt.Text = "0.00";
            // 
            // BtnRemove
            // 
            this.BtnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRemove.BackColor = System.Drawing.Color.White;
            this.BtnRemove.BtnBackColor = System.Drawing.Color.White;
            this.BtnRemove.BtnFont = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRemove.BtnForeColor = System.Drawing.Color.Black;
            this.BtnRemove.BtnText = "去皮";
            this.BtnRemove.ConerRadius = 10;
            this.BtnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRemove.EnabledMouseEffect = false;
            this.BtnRemove.FillColor = System.Drawing.Color.White;
            this.BtnRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRemove.IsRadius = false;
            this.BtnRemove.IsShowRect = true;
            this.BtnRemove.IsShowTips = false;
            this.BtnRemove.Location = new System.Drawing.Point(317, 44);
            this.BtnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.BtnRemove.RectWidth = 1;
            this.BtnRemove.Size = new System.Drawing.Size(55, 43);
            this.BtnRemove.TabIndex = 6;
            this.BtnRemove.TabStop = false;
            this.BtnRemove.TipsColor = System.Drawing.Color.White;
            this.BtnRemove.TipsText = "";
            this.BtnRemove.BtnClick += new System.EventHandler(this.BtnRemoveClick);
            // 
            // BtnStableWeight
            // 
            this.BtnStableWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.BtnFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnStableWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnStableWeight.BtnText = "稳重";
            this.BtnStableWeight.ConerRadius = 1;
            this.BtnStableWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnStableWeight.EnabledMouseEffect = true;
            this.BtnStableWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnStableWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnStableWeight.Image = ResourceMain.twGray;
            this.BtnStableWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnStableWeight.IsRadius = false;
            this.BtnStableWeight.IsShowRect = false;
            this.BtnStableWeight.IsShowTips = false;
            this.BtnStableWeight.Location = new System.Drawing.Point(9, 8);
            this.BtnStableWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnStableWeight.Name = "BtnStableWeight";
            this.BtnStableWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.RectWidth = 0;
            this.BtnStableWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnStableWeight.TabIndex = 0;
            this.BtnStableWeight.TabStop = false;
            this.BtnStableWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnStableWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnStableWeight.TipsText = "";
            // 
            // BtnReset
            // 
            this.BtnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnReset.BackColor = System.Drawing.Color.White;
            this.BtnReset.BtnBackColor = System.Drawing.Color.White;
            this.BtnReset.BtnFont = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReset.BtnForeColor = System.Drawing.Color.Black;
            this.BtnReset.BtnText = "归零";
            this.BtnReset.ConerRadius = 1;
            this.BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReset.EnabledMouseEffect = false;
            this.BtnReset.FillColor = System.Drawing.Color.White;
            this.BtnReset.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReset.IsRadius = false;
            this.BtnReset.IsShowRect = true;
            this.BtnReset.IsShowTips = false;
            this.BtnReset.Location = new System.Drawing.Point(317, 1);
            this.BtnReset.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.BtnReset.RectWidth = 1;
            this.BtnReset.Size = new System.Drawing.Size(55, 43);
            this.BtnReset.TabIndex = 5;
            this.BtnReset.TabStop = false;
            this.BtnReset.TipsColor = System.Drawing.Color.White;
            this.BtnReset.TipsText = "";
            this.BtnReset.BtnClick += new System.EventHandler(this.BtnResetClick);
            // 
            // lblPriceTitle
            // 
            this.lblPriceTitle.AutoSize = true;
            this.lblPriceTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPriceTitle.ForeColor = System.Drawing.Color.Black;
            this.lblPriceTitle.Location = new System.Drawing.Point(179, 10);
            this.lblPriceTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblPriceTitle.Name = "lblPriceTitle";
            this.lblPriceTitle.Size = new System.Drawing.Size(58, 19);
            this.lblPriceTitle.TabIndex = 4;
            this.lblPriceTitle.Text = "金额(元)";
            // 
            // lblWeightTitle
            // 
            this.lblWeightTitle.AutoSize = true;
            this.lblWeightTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeightTitle.ForeColor = System.Drawing.Color.Black;
            this.lblWeightTitle.Location = new System.Drawing.Point(66, 10);
            this.lblWeightTitle.Name = "lblWeightTitle";
            this.lblWeightTitle.Size = new System.Drawing.Size(71, 19);
            this.lblWeightTitle.TabIndex = 3;
            this.lblWeightTitle.Text = "重量(千克)";
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Font = new System.Drawing.Font("Arial", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWeight.ForeColor = System.Drawing.Color.Black;
            this.lblWeight.Location = new System.Drawing.Point(-3, 33);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(106, 51);
            this.lblWeight.TabIndex = 0;
            this.lblWeight.Text = "0.00";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnContinuWeight
            // 
            this.BtnContinuWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnContinuWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnContinuWeight.BtnText = "连续";
            this.BtnContinuWeight.ConerRadius = 1;
            this.BtnContinuWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContinuWeight.EnabledMouseEffect = true;
            this.BtnContinuWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnContinuWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnContinuWeight.Image = ResourceMain.twGray;
            this.BtnContinuWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnContinuWeight.IsRadius = false;
            this.BtnContinuWeight.IsShowRect = false;
            this.BtnContinuWeight.IsShowTips = false;
            this.BtnContinuWeight.Location = new System.Drawing.Point(317, 9);
            this.BtnContinuWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnContinuWeight.Name = "BtnContinuWeight";
            this.BtnContinuWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.RectWidth = 0;
            this.BtnContinuWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnContinuWeight.TabIndex = 1;
            this.BtnContinuWeight.TabStop = false;
            this.BtnContinuWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnContinuWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnContinuWeight.TipsText = "";
            this.BtnContinuWeight.Visible = false;
            this.BtnContinuWeight.BtnClick += new System.EventHandler(this.BtnContinuWeightClick);
            // 
            // UCTakeWeightCust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.tlpCust);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "UCTakeWeightCust";
            this.Size = new System.Drawing.Size(372, 128);
            this.tlpCust.ResumeLayout(false);
            this.palCust.ResumeLayout(false);
            this.palCust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustLogo)).EndInit();
            this.PanelWeight.ResumeLayout(false);
            this.PanelWeight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpCust;
        private TControl.UCImgButton BtnStableWeight;
        private TControl.UCImgButton BtnContinuWeight;
        private System.Windows.Forms.Panel PanelWeight;
        public System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblWeightTitle;
        private System.Windows.Forms.Label lblPriceTitle;
        private TControl.UCButton BtnReset;
        private TControl.UCButton BtnRemove;
        private System.Windows.Forms.Panel palCust;
        private System.Windows.Forms.PictureBox picCustLogo;
        private System.Windows.Forms.Label lblCustAmt;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAmt;
        public TControl.UCImgButton BtnRetailWholesale;
    }
}
