namespace DrasaRia.CustManageUI
{
    partial class FrmRechargeLedger
    {
        private void InitializeComponent()
        {
            this.colCreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRechargeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRechargeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRechargeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreBalanceAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCashierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "充值流水";
            // 
            // dgvLedger
            // 
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCreatedTime,
            this.colRechargeNo,
            this.colRechargeType,
            this.colPayName,
            this.colRechargeAmt,
            this.colFreeAmt,
            this.colPreBalanceAmt,
            this.colCashierName});
            // 
            // colCreatedTime
            // 
            this.colCreatedTime.DataPropertyName = "createdTime";
            this.colCreatedTime.HeaderText = "时间";
            this.colCreatedTime.Name = "colCreatedTime";
            this.colCreatedTime.ReadOnly = true;
            this.colCreatedTime.Width = 150;
            // 
            // colRechargeNo
            // 
            this.colRechargeNo.DataPropertyName = "rechargeNo";
            this.colRechargeNo.HeaderText = "充值单号";
            this.colRechargeNo.Name = "colRechargeNo";
            this.colRechargeNo.ReadOnly = true;
            this.colRechargeNo.Width = 170;
            // 
            // colRechargeType
            // 
            this.colRechargeType.DataPropertyName = "rechargeType";
            this.colRechargeType.HeaderText = "类型";
            this.colRechargeType.Name = "colRechargeType";
            this.colRechargeType.ReadOnly = true;
            this.colRechargeType.Width = 70;
            // 
            // colPayName
            // 
            this.colPayName.DataPropertyName = "payName";
            this.colPayName.HeaderText = "支付方式";
            this.colPayName.Name = "colPayName";
            this.colPayName.ReadOnly = true;
            this.colPayName.Width = 100;
            // 
            // colRechargeAmt
            // 
            this.colRechargeAmt.DataPropertyName = "rechargeAmt";
            this.colRechargeAmt.HeaderText = "充值金额";
            this.colRechargeAmt.Name = "colRechargeAmt";
            this.colRechargeAmt.ReadOnly = true;
            this.colRechargeAmt.Width = 90;
            // 
            // colFreeAmt
            // 
            this.colFreeAmt.DataPropertyName = "freeAmt";
            this.colFreeAmt.HeaderText = "赠送金额";
            this.colFreeAmt.Name = "colFreeAmt";
            this.colFreeAmt.ReadOnly = true;
            this.colFreeAmt.Width = 90;
            // 
            // colPreBalanceAmt
            // 
            this.colPreBalanceAmt.DataPropertyName = "preBalanceAmt";
            this.colPreBalanceAmt.HeaderText = "充值前余额";
            this.colPreBalanceAmt.Name = "colPreBalanceAmt";
            this.colPreBalanceAmt.ReadOnly = true;
            this.colPreBalanceAmt.Width = 100;
            // 
            // colCashierName
            // 
            this.colCashierName.DataPropertyName = "cashierName";
            this.colCashierName.HeaderText = "收银员";
            this.colCashierName.Name = "colCashierName";
            this.colCashierName.ReadOnly = true;
            this.colCashierName.Width = 90;
            // 
            // FrmRechargeLedger
            // 
            this.Name = "FrmRechargeLedger";
            this.Text = "充值流水";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRechargeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPreBalanceAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCashierName;
    }
}
