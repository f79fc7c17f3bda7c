/*
 * Modal dialog that collects a prepayment amount and a remark. After DialogResult.OK the caller
 * reads PayMonery and Remark. The constructor flag decides whether the amount box can be edited.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 进货预付款
    /// </summary>
    public partial class FrmGoodsPay : BaseForm
    {
        /// <summary>
        /// 预付金额
        /// </summary>
        public decimal PayMonery { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <param name="isPrepay">是否可填预付金额</param>
        public FrmGoodsPay(bool isPrepay)
        {
            InitializeComponent();
            txtPayMonery.Enabled = isPrepay;
            Remark = string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal pay;
            // Rejects text that is not a number and any negative amount. For example, "-5" is
            // refused, while the default "0" passes.
            if (!decimal.TryParse(txtPayMonery.Text.Trim(), out pay) || pay < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的预付金额");
                txtPayMonery.Focus();
                return;
            }
            PayMonery = pay;
            Remark = txtRemark.Text.Trim();
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
