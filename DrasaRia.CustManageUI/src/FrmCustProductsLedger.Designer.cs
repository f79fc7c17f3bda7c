namespace DrasaRia.CustManageUI
{
    partial class FrmCustProductsLedger
    {
        private void InitializeComponent()
        {
            this.colTransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCashierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "会员购买产品记录";
            // 
            // dgvLedger
            // 
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTransDate,
            this.colTransNo,
            this.colProName,
            this.colProDays,
            this.colPayAmt,
            this.colPayName,
            this.colCashierName});
            // 
            // colTransDate
            // 
            this.colTransDate.DataPropertyName = "transDate";
            this.colTransDate.HeaderText = "日期";
            this.colTransDate.Name = "colTransDate";
            this.colTransDate.ReadOnly = true;
            this.colTransDate.Width = 110;
            // 
            // colTransNo
            // 
            this.colTransNo.DataPropertyName = "transNo";
            this.colTransNo.HeaderText = "单号";
            this.colTransNo.Name = "colTransNo";
            this.colTransNo.ReadOnly = true;
            this.colTransNo.Width = 170;
            // 
            // colProName
            // 
            this.colProName.DataPropertyName = "proName";
            this.colProName.HeaderText = "产品";
            this.colProName.Name = "colProName";
            this.colProName.ReadOnly = true;
            this.colProName.Width = 150;
            // 
            // colProDays
            // 
            this.colProDays.DataPropertyName = "proDays";
            this.colProDays.HeaderText = "天数";
            this.colProDays.Name = "colProDays";
            this.colProDays.ReadOnly = true;
            this.colProDays.Width = 60;
            // 
            // colPayAmt
            // 
            this.colPayAmt.DataPropertyName = "payAmt";
            this.colPayAmt.HeaderText = "金额";
            this.colPayAmt.Name = "colPayAmt";
            this.colPayAmt.ReadOnly = true;
            this.colPayAmt.Width = 90;
            // 
            // colPayName
            // 
            this.colPayName.DataPropertyName = "payName";
            this.colPayName.HeaderText = "支付方式";
            this.colPayName.Name = "colPayName";
            this.colPayName.ReadOnly = true;
            this.colPayName.Width = 100;
            // 
            // colCashierName
            // 
            this.colCashierName.DataPropertyName = "cashierName";
            this.colCashierName.HeaderText = "收银员";
            this.colCashierName.Name = "colCashierName";
            this.colCashierName.ReadOnly = true;
            this.colCashierName.Width = 90;
            // 
            // FrmCustProductsLedger
            // 
            this.Name = "FrmCustProductsLedger";
            this.Text = "会员购买产品记录";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn colTransDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCashierName;
    }
}
