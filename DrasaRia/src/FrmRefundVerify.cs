/*
 * Prompts for a refund password in a modal dialog. OK rejects blank or whitespace-only input with
 * a message and refocuses the box; otherwise it stores the trimmed text in the public pwd field
 * and sets DialogResult OK. Cancel leaves pwd unchanged.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia
{
    /// <summary>
    /// 退款密码验证
    /// </summary>
    public partial class FrmRefundVerify : BaseForm
    {
        /// <summary>
        /// 退款密码
        /// </summary>
        public string pwd = string.Empty;

        public FrmRefundVerify()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPwd.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请输入退款密码");
                txtPwd.Focus();
                return;
            }
            pwd = txtPwd.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
