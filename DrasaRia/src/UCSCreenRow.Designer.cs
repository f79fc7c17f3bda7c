namespace DrasaRia
{
  partial class UCSCreenRow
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
      this.lblLineNo = new System.Windows.Forms.Label();
      this.lblSalesAmt = new System.Windows.Forms.Label();
      this.lblItemNameCode = new System.Windows.Forms.Label();
      this.lblSalesPrice = new System.Windows.Forms.Label();
      this.lblSalesQty = new System.Windows.Forms.Label();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblLineNo
      // 
      this.lblLineNo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblLineNo.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblLineNo.Location = new System.Drawing.Point(3, 0);
      this.lblLineNo.Name = "lblLineNo";
      this.lblLineNo.Size = new System.Drawing.Size(44, 47);
      this.lblLineNo.TabIndex = 0;
      this.lblLineNo.Text = "序号";
      this.lblLineNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblSalesAmt
      // 
      this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
      this.lblSalesAmt.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSalesAmt.Location = new System.Drawing.Point(341, 0);
      this.lblSalesAmt.Name = "lblSalesAmt";
      this.lblSalesAmt.Size = new System.Drawing.Size(70, 47);
      this.lblSalesAmt.TabIndex = 2;
      this.lblSalesAmt.Text = "合计";
      this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblItemNameCode
      // 
      this.lblItemNameCode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblItemNameCode.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblItemNameCode.Location = new System.Drawing.Point(53, 0);
      this.lblItemNameCode.Name = "lblItemNameCode";
      this.lblItemNameCode.Size = new System.Drawing.Size(141, 47);
      this.lblItemNameCode.TabIndex = 1;
      this.lblItemNameCode.Text = "品名";
      this.lblItemNameCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblItemNameCode.UseMnemonic = false;
      // 
      // lblSalesPrice
      // 
      this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
      this.lblSalesPrice.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
      this.lblSalesPrice.Location = new System.Drawing.Point(265, 0);
      this.lblSalesPrice.Name = "lblSalesPrice";
      this.lblSalesPrice.Size = new System.Drawing.Size(70, 47);
      this.lblSalesPrice.TabIndex = 3;
      this.lblSalesPrice.Text = "售价";
      this.lblSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblSalesQty
      // 
      this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
      this.lblSalesQty.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblSalesQty.ForeColor = System.Drawing.Color.Black;
      this.lblSalesQty.Location = new System.Drawing.Point(200, 0);
      this.lblSalesQty.Name = "lblSalesQty";
      this.lblSalesQty.Size = new System.Drawing.Size(59, 47);
      this.lblSalesQty.TabIndex = 4;
      this.lblSalesQty.Text = "数量";
      this.lblSalesQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 5;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tableLayoutPanel1.Controls.Add(this.lblLineNo, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblSalesAmt, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblSalesPrice, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblItemNameCode, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblSalesQty, 2, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(428, 47);
      this.tableLayoutPanel1.TabIndex = 5;
      // 
      // UCSCreenRow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(220)))), ((int)(((byte)(201)))));
      this.Controls.Add(this.tableLayoutPanel1);
      this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.Name = "UCSCreenRow";
      this.Size = new System.Drawing.Size(428, 47);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.Label lblLineNo;
    private System.Windows.Forms.Label lblSalesAmt;
    private System.Windows.Forms.Label lblItemNameCode;
    private System.Windows.Forms.Label lblSalesPrice;
    private System.Windows.Forms.Label lblSalesQty;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
  }
}
