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
        private System.Windows.Forms.DataGridView dtgSalesItem;
        private System.Windows.Forms.DataGridView dgvExtItem;
        private System.Windows.Forms.DataGridView dgvCoupon;
        private System.Windows.Forms.TableLayoutPanel tbpCoupon;
        private TextBoxWatermark.WatermarkTextBox txtCouponCode;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private DrasaRia.TControl.PagerControl pagerControl7;
        private DrasaRia.TControl.UCButton btnReturnYJ;
        private DrasaRia.TControl.UCButton btnExcel;
        private System.Windows.Forms.CheckBox chKRefund;
        private System.Windows.Forms.CheckBox ckbEtStoreFailed;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.UCButton btnRePrint;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControl;
        private DrasaRia.TControl.PagerControl pagerControl2;
        private DrasaRia.TControl.PagerControl pagerControl3;
        private DrasaRia.TControl.TDataGridView dgvCustTimes;
        private DrasaRia.TControl.PagerControl pagerControl4;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private DrasaRia.TControl.TDataGridView dgvRecharge;
        private DrasaRia.TControl.PagerControl pagerControl5;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblSalesTime;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox chkSalesDetail;
        private System.Windows.Forms.DataGridView dgvAbnormalH;
        private System.Windows.Forms.DataGridView dgvAbnormalDeils;
        private System.Windows.Forms.Label lblnumber1;
        private System.Windows.Forms.Label lblPayCode;
        private System.Windows.Forms.Label lblCountAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkChoice;
        private System.Windows.Forms.DataGridView dgvPromoterRecord;
        private DrasaRia.TControl.TDataGridView dgvDayEndH;
        private DrasaRia.TControl.PagerControl pagerControl6;
        private System.Windows.Forms.DataGridView dgvCustTimeAnomaly;
        private System.Windows.Forms.Label lblSalesmanName2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        #endregion
    }
}
