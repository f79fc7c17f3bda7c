/*
 * Collects one positive whole number for a timed-card item: a count to consume or a number of days
 * to extend, chosen by the mode given to the constructor. The Shown handler fills the labels and a
 * default from the item. The key handler lets only digits, Backspace and Enter through. The OK
 * handler validates the number, stores it as text in consumeQty and closes with OK, while Cancel
 * stores an empty string and closes with No.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 次卡数量: asks how many times to consume (Sales) or how many days to extend (Effective).
    /// The number comes back in consumeQty; No means the user cancelled.
    /// </summary>
    public partial class FrmCustTDialog : BaseForm
    {
        private readonly CustItemTimesMaster item;
        private readonly SalesAndEffective type;

        /// <summary>
        /// The number entered; empty when cancelled.
        /// </summary>
        public string consumeQty { get; private set; }

        public FrmCustTDialog(CustItemTimesMaster item, SalesAndEffective type)
        {
            InitializeComponent();
            this.item = item;
            this.type = type;
        }

        private void FrmCustTDialog_Shown(object sender, EventArgs e)
        {
            lblItemName.Text = item.itemTimesName;
            if (type == SalesAndEffective.Sales)
            {
                lblTitle.Text = "次卡消费";
                lblQty.Text = "消费次数:";
                // The count is formatted with "0.##", so 10.00 shows as "10" and 2.50 as "2.5".
                lblInfo.Text = "可用次数:" + DataParse.GetDecimal(item.curUsableTimesQty).ToString("0.##");
                txtQty.Text = "1";
            }
            else
            {
                lblTitle.Text = "次卡延期";
                lblQty.Text = "延期天数:";
                lblInfo.Text = "到期日期:" + item.efEndDate;
                // Extension starts blank so the operator must type the days; only Sales pre-fills
                // 1.
                txtQty.Text = "";
            }
            txtQty.Focus();
            txtQty.SelectAll();
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnOK.PerformClick();
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                // Marking the key handled drops it, so minus signs and decimal points never reach
                // the box.
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int qty;
            // Empty text, 0, and a digit string too long for an int all fail here.
            if (!int.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入大于0的整数！");
                txtQty.Focus();
                return;
            }
            // Only Sales is capped, and only when a usable count exists: with 3 usable, 4 is
            // refused and 3 accepted; extension days have no upper limit here.
            if (type == SalesAndEffective.Sales && item.curUsableTimesQty != null && qty > item.curUsableTimesQty)
            {
                DrasaRiaMessageBox.ShowMsg("消费次数不能大于可用次数！");
                txtQty.Focus();
                return;
            }
            consumeQty = qty.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            consumeQty = "";
            DialogResult = DialogResult.No;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
