/*
 * Asks for a commission percentage and hands it back through custRecRate, which the caller reads
 * after the dialog returns OK. Keystrokes are filtered, Enter acts as OK, and OK re-parses the
 * whole text before storing it. Cancel leaves custRecRate null.
 */
using DrasaRia.Common;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 充值提成比例: the salesman's commission rate (percent) for a recharge, returned in
    /// custRecRate.
    /// </summary>
    public partial class FrmCustRecRate : BaseForm
    {
        /// <summary>
        /// The rate entered, 0 to 100.
        /// </summary>
        public decimal? custRecRate { get; private set; }

        public FrmCustRecRate()
        {
            InitializeComponent();
        }

        private void FrmCustRecRate_Shown(object sender, EventArgs e)
        {
            txtRate.Focus();
        }

        /// <summary>
        /// The filter lets digits, '.' and Backspace through but not repeated dots or pasted text,
        /// so "1.2.3" can be typed; btnOK_Click's parse is the real check.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnOK.PerformClick();
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal rate;
            // Bounds are inclusive: 0 and 100 pass, 100.5 is rejected.
            if (!decimal.TryParse(txtRate.Text.Trim(), out rate) || rate < 0 || rate > 100)
            {
                DrasaRiaMessageBox.ShowMsg("请输入0到100之间的提成比例！");
                txtRate.Focus();
                return;
            }
            // Stored before DialogResult is set, so the value is in place when the caller's
            // ShowDialog returns.
            custRecRate = rate;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
