using DrasaRia.TControl;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    partial class UCScreenRowH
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
            this.lblLineNo = new Label();
            this.lblSalesAmt = new Label();
            this.lblItemNameCode = new Label();
            this.lblSalesPrice = new Label();
            this.lblSalesQty = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ucSplitHLine1 = new UCSplitHLine();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLineNo
            // 
            this.lblLineNo.Anchor = AnchorStyles.None;
            this.lblLineNo.BackColor = Color.FromArgb(238, 136, 21);
            this.lblLineNo.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblLineNo.ForeColor = Color.White;
            this.lblLineNo.Location = new Point(10, 7);
            this.lblLineNo.Margin = new Padding(0);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new Size(20, 20);
            this.lblLineNo.TabIndex = 0;
            this.lblLineNo.Text = "12";
            this.lblLineNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.BackColor = Color.Transparent;
            this.lblSalesAmt.Dock = DockStyle.Fill;
            this.lblSalesAmt.Font = new Font("Microsoft JhengHei", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblSalesAmt.ForeColor = Color.FromArgb(255, 91, 1);
            this.lblSalesAmt.Location = new Point(390, 36);
            this.lblSalesAmt.Margin = new Padding(50, 1, 3, 1);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new Size(147, 39);
            this.lblSalesAmt.TabIndex = 2;
            this.lblSalesAmt.Text = "合计";
            // 
            // lblItemNameCode
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblItemNameCode, 3);
            this.lblItemNameCode.Dock = DockStyle.Fill;
            this.lblItemNameCode.Font = new Font("Microsoft JhengHei", 20F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblItemNameCode.Location = new Point(40, 1);
            this.lblItemNameCode.Margin = new Padding(0, 1, 3, 1);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new Size(497, 33);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "品名";
            this.lblItemNameCode.TextAlign = ContentAlignment.MiddleLeft;
            this.lblItemNameCode.UseMnemonic = false;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSalesPrice, 2);
            this.lblSalesPrice.Dock = DockStyle.Fill;
            this.lblSalesPrice.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSalesPrice.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblSalesPrice.Location = new Point(6, 36);
            this.lblSalesPrice.Margin = new Padding(6, 1, 3, 1);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new Size(131, 39);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.BackColor = Color.Transparent;
            this.lblSalesQty.Dock = DockStyle.Fill;
            this.lblSalesQty.Font = new Font("Microsoft JhengHei", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSalesQty.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblSalesQty.Location = new Point(143, 36);
            this.lblSalesQty.Margin = new Padding(3, 1, 3, 1);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new Size(194, 39);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            this.lblSalesQty.TextAlign = ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.lblLineNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesQty, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblItemNameCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesAmt, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesPrice, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine1, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new Size(540, 77);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = Color.FromArgb(232, 232, 232);
            this.tableLayoutPanel1.SetColumnSpan(this.ucSplitHLine1, 4);
            this.ucSplitHLine1.Dock = DockStyle.Fill;
            this.ucSplitHLine1.Location = new Point(0, 76);
            this.ucSplitHLine1.Margin = new Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new Size(540, 1);
            this.ucSplitHLine1.TabIndex = 5;
            this.ucSplitHLine1.TabStop = false;
            // 
            // UCScreenRowH
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "UCScreenRowH";
            this.Size = new Size(540, 77);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label lblLineNo;
        private Label lblSalesAmt;
        private Label lblItemNameCode;
        private Label lblSalesPrice;
        private Label lblSalesQty;
        private TableLayoutPanel tableLayoutPanel1;
        private UCSplitHLine ucSplitHLine1;
    }
}
