namespace DrasaRia
{
  partial class UCSecondRows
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
      this.lblSalesPrice = new System.Windows.Forms.Label();
      this.lblSalesQty = new System.Windows.Forms.Label();
      this.lblSalesAmt = new System.Windows.Forms.Label();
      this.lblItemNameCode = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblSalesPrice
      // 
      this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
      this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
      this.lblSalesPrice.Location = new System.Drawing.Point(3, 85);
      this.lblSalesPrice.Name = "lblSalesPrice";
      this.lblSalesPrice.Size = new System.Drawing.Size(398, 30);
      this.lblSalesPrice.TabIndex = 7;
      this.lblSalesPrice.Text = "售价";
      this.lblSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblSalesQty
      // 
      this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
      this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSalesQty.ForeColor = System.Drawing.Color.Black;
      this.lblSalesQty.Location = new System.Drawing.Point(536, 20);
      this.lblSalesQty.Name = "lblSalesQty";
      this.lblSalesQty.Size = new System.Drawing.Size(177, 29);
      this.lblSalesQty.TabIndex = 8;
      this.lblSalesQty.Text = "数量";
      this.lblSalesQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblSalesAmt
      // 
      this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
      this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSalesAmt.Location = new System.Drawing.Point(420, 84);
      this.lblSalesAmt.Name = "lblSalesAmt";
      this.lblSalesAmt.Size = new System.Drawing.Size(293, 31);
      this.lblSalesAmt.TabIndex = 6;
      this.lblSalesAmt.Text = "合计";
      this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblItemNameCode
      // 
      this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
      this.lblItemNameCode.Font = new System.Drawing.Font("Microsoft JhengHei", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblItemNameCode.ForeColor = System.Drawing.Color.Black;
      this.lblItemNameCode.Location = new System.Drawing.Point(3, 16);
      this.lblItemNameCode.Name = "lblItemNameCode";
      this.lblItemNameCode.Size = new System.Drawing.Size(378, 33);
      this.lblItemNameCode.TabIndex = 9;
      this.lblItemNameCode.Text = "品名";
      this.lblItemNameCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // UCSecondRows
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblItemNameCode);
      this.Controls.Add(this.lblSalesPrice);
      this.Controls.Add(this.lblSalesQty);
      this.Controls.Add(this.lblSalesAmt);
      this.Name = "UCSecondRows";
      this.Size = new System.Drawing.Size(720, 130);
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.Label lblSalesPrice;
    private System.Windows.Forms.Label lblSalesQty;
    private System.Windows.Forms.Label lblSalesAmt;
    private System.Windows.Forms.Label lblItemNameCode;
  }
}
