namespace DrasaRia.CustManageUI
{
    partial class FrmCustSalesLedger
    {
        private void InitializeComponent()
        {
            this.colSalesTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCashierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "会员消费记录";
            // 
            // dgvLedger
            // 
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSalesTime,
            this.colSalesNo,
            this.colSalesTypeName,
            this.colSalesQty,
            this.colSalesAmt,
            this.colPayInfo,
            this.colCashierName});
            // 
            // colSalesTime
            // 
            this.colSalesTime.DataPropertyName = "salesTime";
            this.colSalesTime.HeaderText = "时间";
            this.colSalesTime.Name = "colSalesTime";
            this.colSalesTime.ReadOnly = true;
            this.colSalesTime.Width = 150;
            // 
            // colSalesNo
            // 
            this.colSalesNo.DataPropertyName = "salesNo";
            this.colSalesNo.HeaderText = "单号";
            this.colSalesNo.Name = "colSalesNo";
            this.colSalesNo.ReadOnly = true;
            this.colSalesNo.Width = 170;
            // 
            // colSalesTypeName
            // 
            this.colSalesTypeName.DataPropertyName = "salesTypeName";
            this.colSalesTypeName.HeaderText = "类型";
            this.colSalesTypeName.Name = "colSalesTypeName";
            this.colSalesTypeName.ReadOnly = true;
            this.colSalesTypeName.Width = 70;
            // 
            // colSalesQty
            // 
            this.colSalesQty.DataPropertyName = "salesQty";
            this.colSalesQty.HeaderText = "数量";
            this.colSalesQty.Name = "colSalesQty";
            this.colSalesQty.ReadOnly = true;
            this.colSalesQty.Width = 70;
            // 
            // colSalesAmt
            // 
            this.colSalesAmt.DataPropertyName = "salesAmt";
            this.colSalesAmt.HeaderText = "金额";
            this.colSalesAmt.Name = "colSalesAmt";
            this.colSalesAmt.ReadOnly = true;
            this.colSalesAmt.Width = 90;
            // 
            // colPayInfo
            // 
            this.colPayInfo.DataPropertyName = "payInfo";
            this.colPayInfo.HeaderText = "支付信息";
            this.colPayInfo.Name = "colPayInfo";
            this.colPayInfo.ReadOnly = true;
            this.colPayInfo.Width = 200;
            // 
            // colCashierName
            // 
            this.colCashierName.DataPropertyName = "cashierName";
            this.colCashierName.HeaderText = "收银员";
            this.colCashierName.Name = "colCashierName";
            this.colCashierName.ReadOnly = true;
            this.colCashierName.Width = 90;
            // 
            // FrmCustSalesLedger
            // 
            this.Name = "FrmCustSalesLedger";
            this.Text = "会员消费记录";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCashierName;
    }
}
