/*
 * Changes the password of each distinct prepaid card among the ledger rows passed in. On Shown,
 * the dialog shows the first row's card number and name. OK checks that the new password is
 * non-empty and was typed the same twice, then posts it once per card id. Only after every post
 * succeeds does it log the change and close with OK. The list must hold at least one row, because
 * both handlers read cardList[0].
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 预付卡修改密码: sets a new password on the prepaid card of the queried ledger rows.
    /// </summary>
    public partial class FrmPreCardDetailsUpdatePwd : BaseForm
    {
        /// <summary>
        /// Ledger rows from the caller; several rows may share one card id.
        /// </summary>
        private readonly List<PreCardLedgerData> cardList;

        public FrmPreCardDetailsUpdatePwd(List<PreCardLedgerData> cardList)
        {
            InitializeComponent();
            this.cardList = cardList;
        }

        private void FrmPreCardDetailsUpdatePwd_Shown(object sender, EventArgs e)
        {
            lblCardNo.Text = string.Format("{0}  {1}", cardList[0].prepaidNo, cardList[0].prepaidName);
            txtNewPass.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNewPass.Text))
            {
                DrasaRiaMessageBox.ShowMsg("请输入新密码！");
                txtNewPass.Focus();
                return;
            }
            if (txtNewPass.Text != txtConfirmPass.Text)
            {
                DrasaRiaMessageBox.ShowMsg("两次输入的密码不一致！");
                txtConfirmPass.Focus();
                return;
            }
            // Distinct gives one post per card, so rows with ids A, A and B make two calls. The
            // loop stops at the first failure, and earlier posts are not undone.
            foreach (string prepaidId in cardList.Select(p => p.prepaidId).Distinct())
            {
                ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().PostPreCardUpdatePwd(prepaidId, txtNewPass.Text);
                // A post succeeds only with a successful result, a body and business code "0". On
                // failure the server's msg is shown when present, otherwise the generic text plus
                // ErrorMessage.
                if (!rm.IsSuccess || rm.Data == null || rm.Data.code != "0")
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "预付卡密码修改失败！" + rm.ErrorMessage, "提示");
                    return;
                }
            }
            // The log names only the first row's card.
            Log.SaveLogByBusiness(string.Format("预付卡修改密码:{0}", cardList[0].prepaidNo));
            DrasaRiaMessageBox.ShowMsg("预付卡密码修改成功！", "提示");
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
