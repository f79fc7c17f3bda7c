namespace DrasaRia.MainMenu
{
    partial class FrmAggregateOther
    {
        #region 窗体变量定义
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private DrasaRia.TControl.TDataGridView dgvHandover;

        #endregion

        #region 窗体所有变量
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandId;
        private System.Windows.Forms.DataGridViewTextBoxColumn tableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesNo;
        private DrasaRia.TControl.TDataGridView dgvPrintItems;
        private DrasaRia.TControl.PagerControl pagetPrintItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn hSeq;
        private System.Windows.Forms.DataGridViewButtonColumn dbtPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define5;
        private System.Windows.Forms.DataGridViewTextBoxColumn returnReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalespersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDefine3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnRemark;
        private System.Windows.Forms.DataGridView dgvRefundH;
        private System.Windows.Forms.DataGridView dgvRefundList;
        private System.Windows.Forms.Label lblPayCode1;
        private System.Windows.Forms.Label lblCountAmt1;
        private System.Windows.Forms.Label lblnumber55;
        #endregion
    }
}
