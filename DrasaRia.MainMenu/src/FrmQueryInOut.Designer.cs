namespace DrasaRia.MainMenu
{
    partial class FrmQueryInOut
    {
        private void InitializeComponent()
        {
            this.colInOutDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInOutNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInOutType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInOutCateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInOutAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCashierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "收支记录";
            // 
            // dgvLedger
            // 
            this.dgvLedger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInOutDate,
            this.colInOutNo,
            this.colInOutType,
            this.colInOutCateName,
            this.colInOutAmt,
            this.colPayName,
            this.colCashierName});
            // 
            // colInOutDate
            // 
            this.colInOutDate.DataPropertyName = "InOutDate";
            this.colInOutDate.HeaderText = "日期";
            this.colInOutDate.Name = "colInOutDate";
            this.colInOutDate.ReadOnly = true;
            this.colInOutDate.Width = 110;
            // 
            // colInOutNo
            // 
            this.colInOutNo.DataPropertyName = "InOutNo";
            this.colInOutNo.HeaderText = "凭证号";
            this.colInOutNo.Name = "colInOutNo";
            this.colInOutNo.ReadOnly = true;
            this.colInOutNo.Width = 170;
            // 
            // colInOutType
            // 
            this.colInOutType.DataPropertyName = "InOutType";
            this.colInOutType.HeaderText = "收支";
            this.colInOutType.Name = "colInOutType";
            this.colInOutType.ReadOnly = true;
            this.colInOutType.Width = 60;
            // 
            // colInOutCateName
            // 
            this.colInOutCateName.DataPropertyName = "InOutCateName";
            this.colInOutCateName.HeaderText = "类别";
            this.colInOutCateName.Name = "colInOutCateName";
            this.colInOutCateName.ReadOnly = true;
            this.colInOutCateName.Width = 150;
            // 
            // colInOutAmt
            // 
            this.colInOutAmt.DataPropertyName = "InOutAmt";
            this.colInOutAmt.HeaderText = "金额";
            this.colInOutAmt.Name = "colInOutAmt";
            this.colInOutAmt.ReadOnly = true;
            this.colInOutAmt.Width = 90;
            // 
            // colPayName
            // 
            this.colPayName.DataPropertyName = "PayName";
            this.colPayName.HeaderText = "支付方式";
            this.colPayName.Name = "colPayName";
            this.colPayName.ReadOnly = true;
            this.colPayName.Width = 100;
            // 
            // colCashierName
            // 
            this.colCashierName.DataPropertyName = "CashierName";
            this.colCashierName.HeaderText = "收银员";
            this.colCashierName.Name = "colCashierName";
            this.colCashierName.ReadOnly = true;
            this.colCashierName.Width = 90;
            // 
            // FrmQueryInOut
            // 
            this.Name = "FrmQueryInOut";
            this.Text = "收支记录";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLedger)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn colInOutDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInOutNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInOutType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInOutCateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInOutAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCashierName;
    }
}
