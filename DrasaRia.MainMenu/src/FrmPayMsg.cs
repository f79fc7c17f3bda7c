/*
 * Shows a finished sale's number, amount due and change; the constructor fills the labels once,
 * and one handler closes the window on any label click or key press.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 结账后的找零提示(非模态,置顶):显示单号、应收与找零,点击或按键关闭.
    /// </summary>
    public partial class FrmPayMsg : BaseForm
    {
        public FrmPayMsg(string salesNo, decimal changeAmt, decimal salesAmt)
        {
            InitializeComponent();
            lblSalesNo.Text = string.Format("单号:{0}", salesNo);
            // Under the current culture, "N2" gives two decimals with group separators, e.g.
            // 1234.5 shows as 1,234.50.
            lblSalesAmt.Text = string.Format("应收:{0}", salesAmt.ToString("N2"));
            lblChangeAmt.Text = string.Format("找零:{0}", changeAmt.ToString("N2"));
        }

        private void FrmPayMsg_Close(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
