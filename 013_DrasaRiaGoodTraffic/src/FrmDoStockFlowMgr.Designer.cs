namespace DrasaRia.GoodTraffic
{
    public partial class FrmDoStockFlowMgr
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private TextBoxWatermark.WatermarkTextBox txtCode;
        private DrasaRia.TControl.TDataGridView dgvItem;

     
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn purStsQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn purStsUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgVipPrice1;
        private System.Windows.Forms.DateTimePicker dtp;

        #endregion
    }
}
