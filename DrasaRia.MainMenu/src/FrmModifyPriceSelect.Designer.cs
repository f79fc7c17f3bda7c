namespace DrasaRia.MainMenu
{
    partial class FrmModifyPriceSelect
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnKSPrice = new DrasaRia.TControl.TButton();
            this.btnAdjustPrice = new DrasaRia.TControl.TButton();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(420, 50);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(0, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(64, 50);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(110, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "选择改价方式";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKSPrice
            // 
            this.btnKSPrice.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnKSPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKSPrice.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
            this.btnKSPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnKSPrice.FunctionName = null;
            this.btnKSPrice.Location = new System.Drawing.Point(30, 80);
            this.btnKSPrice.Name = "btnKSPrice";
            this.btnKSPrice.Size = new System.Drawing.Size(160, 80);
            this.btnKSPrice.TabIndex = 2;
            this.btnKSPrice.Text = "快速改价";
            this.btnKSPrice.UseVisualStyleBackColor = false;
            this.btnKSPrice.Click += new System.EventHandler(this.btnKSPrice_Click);
            // 
            // btnAdjustPrice
            // 
            this.btnAdjustPrice.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnAdjustPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdjustPrice.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
            this.btnAdjustPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdjustPrice.FunctionName = null;
            this.btnAdjustPrice.Location = new System.Drawing.Point(230, 80);
            this.btnAdjustPrice.Name = "btnAdjustPrice";
            this.btnAdjustPrice.Size = new System.Drawing.Size(160, 80);
            this.btnAdjustPrice.TabIndex = 3;
            this.btnAdjustPrice.Text = "调价单";
            this.btnAdjustPrice.UseVisualStyleBackColor = false;
            this.btnAdjustPrice.Click += new System.EventHandler(this.btnAdjustPrice_Click);
            // 
            // FrmModifyPriceSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.btnAdjustPrice);
            this.Controls.Add(this.btnKSPrice);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmModifyPriceSelect";
            this.Text = "改价方式";
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton btnKSPrice;
        private DrasaRia.TControl.TButton btnAdjustPrice;
    }
}
