namespace DrasaRia
{
    partial class FrmPreCardPay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPreCardPay));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.btnPLSearch = new DrasaRia.TControl.TButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtPLStart = new TextBoxWatermark.WatermarkTextBox();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlQuery, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.Size = new System.Drawing.Size(660, 479);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(660, 46);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(265, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(135, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "预付卡支付";
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.btnPLSearch);
            this.pnlQuery.Controls.Add(this.panel5);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuery.Location = new System.Drawing.Point(1, 47);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(1);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(658, 54);
            this.pnlQuery.TabIndex = 1;
            // 
            // btnPLSearch
            // 
            this.btnPLSearch.FlatAppearance.BorderSize = 0;
            this.btnPLSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnPLSearch.ForeColor = System.Drawing.Color.Black;
            this.btnPLSearch.FunctionName = null;
            this.btnPLSearch.Location = new System.Drawing.Point(390, 3);
            this.btnPLSearch.Name = "btnPLSearch";
            this.btnPLSearch.Size = new System.Drawing.Size(89, 48);
            this.btnPLSearch.TabIndex = 56;
            this.btnPLSearch.Text = "搜索Ctrl+W";
            this.btnPLSearch.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtPLStart);
            this.panel5.Location = new System.Drawing.Point(150, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(234, 48);
            this.panel5.TabIndex = 49;
            // 
            // txtPLStart
            // 
            this.txtPLStart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPLStart.EmptyTextTip = null;
            this.txtPLStart.Font = new System.Drawing.Font("宋体", 16F);
            this.txtPLStart.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtPLStart.Location = new System.Drawing.Point(6, 14);
            this.txtPLStart.MaxLength = 50;
            this.txtPLStart.Name = "txtPLStart";
            this.txtPLStart.Size = new System.Drawing.Size(220, 25);
            this.txtPLStart.TabIndex = 52;
            // 
            // FrmPreCardPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 479);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPreCardPay";
            this.Text = "预付卡支付";
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.Panel panel5;
        public TextBoxWatermark.WatermarkTextBox txtPLStart;
        private DrasaRia.TControl.TButton btnPLSearch;
    }
}
