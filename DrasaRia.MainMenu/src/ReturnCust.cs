/*
 * Runs a modal customer lookup dialog. The constructor puts the title on both the window and the
 * label, and focuses the code box once the form is shown. Pressing Enter in the box, or clicking
 * OK, trims the input, rejects an empty entry and asks CommonCust for a cloud customer. A found
 * customer is left in SelectedCustomer and the dialog closes with OK. Otherwise a message is shown
 * and the box is refocused, while Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银会员登录:按卡号/手机号查询会员,确定后由 SelectedCustomer 返回
    /// </summary>
    public partial class ReturnCust : BaseForm
    {
        private CommonCust comCust = new CommonCust();

        /// <summary>
        /// 自助收银(PC)调用
        /// </summary>
        public bool PcAuto { get; set; }

        public CustMaster SelectedCustomer { get; set; }

        public ReturnCust(string title)
        {
            InitializeComponent();
            this.Text = title;
            lblTitle.Text = title;
            this.Shown += (s, e) => txtCustCode.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strCustCode = txtCustCode.Text.Trim();
            if (string.IsNullOrEmpty(strCustCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入会员卡号或手机号!");
                txtCustCode.Focus();
                return;
            }
            string strMsg = "";
            AccessType accessType = AccessType.Cloud;
            // Each attempt overwrites SelectedCustomer, so a failed lookup resets it to null.
            SelectedCustomer = comCust.GetCustomerForCloud(strCustCode, "1", "", ref strMsg, ref accessType);
            if (SelectedCustomer == null)
            {
                // The service's message is shown when present, and the fixed text covers an empty
                // one.
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(strMsg) ? "未找到会员!" : strMsg);
                txtCustCode.Focus();
                // Selecting the rejected code lets the next entry replace it instead of appending.
                txtCustCode.SelectAll();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void txtCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
