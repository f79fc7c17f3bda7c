using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    partial class UCScreenRowV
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
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLineNo
            // 
            this.lblLineNo.Anchor = AnchorStyles.None;
            this.lblLineNo.BackColor = Color.FromArgb(255, 91, 1);
            this.lblLineNo.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblLineNo.ForeColor = Color.White;
            this.lblLineNo.Location = new Point(9, 17);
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
            this.lblSalesAmt.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblSalesAmt.ForeColor = Color.FromArgb(255, 91, 1);
            this.lblSalesAmt.Location = new Point(508, 56);
            this.lblSalesAmt.Margin = new Padding(30, 1, 3, 1);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new Size(215, 63);
            this.lblSalesAmt.TabIndex = 2;
            this.lblSalesAmt.Text = "合计";
            this.lblSalesAmt.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblItemNameCode
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblItemNameCode, 3);
            this.lblItemNameCode.Dock = DockStyle.Fill;
            this.lblItemNameCode.Font = new Font("Microsoft JhengHei", 22F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblItemNameCode.Location = new Point(38, 1);
            this.lblItemNameCode.Margin = new Padding(0, 1, 3, 1);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new Size(685, 53);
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
            this.lblSalesPrice.Location = new Point(6, 56);
            this.lblSalesPrice.Margin = new Padding(6, 1, 3, 1);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new Size(229, 63);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.BackColor = Color.Transparent;
            this.lblSalesQty.Dock = DockStyle.Fill;
            this.lblSalesQty.Font = new Font("Microsoft JhengHei", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSalesQty.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblSalesQty.Location = new Point(241, 56);
            this.lblSalesQty.Margin = new Padding(3, 1, 3, 1);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new Size(234, 63);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            this.lblSalesQty.TextAlign = ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanel1.Controls.Add(this.lblLineNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesQty, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblItemNameCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesAmt, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesPrice, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Size = new Size(726, 120);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // UCScreenRowV
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "UCScreenRowV";
            this.Size = new Size(726, 120);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label lblLineNo;
        private Label lblSalesAmt;
        private Label lblItemNameCode;
        private Label lblSalesPrice;
        private Label lblSalesQty;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
