/*
 * Shows the paid sale's number and amount after a self-checkout payment and lets the customer
 * choose whether to print a receipt. OK means print and Cancel means skip printing. The labels
 * stay blank when the sale or its header is null.
 */
using System;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银支付成功界面:显示单号与金额,顾客选择是否打印小票(OK 打印).
    /// </summary>
    public partial class FrmAndroidPaySuccess : BaseForm
    {
        public FrmAndroidPaySuccess(SalesCommonMaster salesCommon)
        {
            InitializeComponent();
            if (salesCommon != null && salesCommon.objSalesH != null)
            {
                lblSalesNo.Text = string.Format("单号:{0}", salesCommon.objSalesH.SalesNo);
                // N2 gives two decimals with group separators under the current culture, so 1234.5
                // shows as 1,234.50 in a culture that groups with commas.
                lblPayAmt.Text = string.Format("实付:{0}", salesCommon.objSalesH.PayAmt.ToString("N2"));
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnNoPrint_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
