/*
 * Changes a member's password, either in the local member table or through the service. The caller
 * must set custMaster before the form is shown, because Shown reads it. btnOK_Click first requires
 * a new password that is not empty and is typed the same twice, then takes the standalone or the
 * online path. Either path logs the change, writes the new password back into custMaster and
 * closes with DialogResult.OK; a failure keeps the form open.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 修改会员密码
    /// </summary>
    public partial class FrmCustUpPass : BaseForm
    {
        /// <summary>
        /// The member whose password is changed; set by the caller before ShowDialog.
        /// </summary>
        public CustMaster custMaster;

        public FrmCustUpPass()
        {
            InitializeComponent();
        }

        private void FrmCustUpPass_Shown(object sender, EventArgs e)
        {
            lblCustName.Text = custMaster.custCode + "  " + custMaster.custName;
            txtOldPass.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the new password has to be filled in; the old one may be blank and is judged on
            // each path below.
            if (string.IsNullOrEmpty(txtNewPass.Text))
            {
                DrasaRiaMessageBox.ShowMsg("请输入新密码！");
                txtNewPass.Focus();
                return;
            }
            if (txtNewPass.Text != txtConfirmPass.Text)
            {
                DrasaRiaMessageBox.ShowMsg("两次输入的新密码不一致！");
                txtConfirmPass.Focus();
                return;
            }
            // An empty store system code means standalone mode: the password is checked and
            // changed in the local member table only, as the password reset does.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // The old entry is compared as an MD5 string, ignoring case, and only when a
                // password is stored, so a member with an empty password passes with any old
                // entry.
                if (!string.IsNullOrEmpty(custMaster.password) && string.Compare(custMaster.password, Utils.ToMD5String(txtOldPass.Text), true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("原密码错误！");
                    txtOldPass.Focus();
                    return;
                }
                // ChangePassword gets the plain new text; the MD5 written into custMaster below
                // keeps the in-memory record in the form the check above compares against.
                CustBLL.GetInstance().ChangePassword(custMaster.id, txtNewPass.Text);
                Log.SaveLogByBusiness(string.Format("单机版修改会员密码:{0}", custMaster.custCode));
                custMaster.password = Utils.ToMD5String(txtNewPass.Text);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // The service gets the member id with the old and new passwords as typed and decides
            // itself whether the old one is right.
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().CustChangePassword(custMaster.id, txtOldPass.Text, txtNewPass.Text);
            if (rm.IsSuccess && rm.Data != null && rm.Data.code == "0")
            {
                Log.SaveLogByBusiness(string.Format("修改会员密码:{0}", custMaster.custCode));
                custMaster.password = txtNewPass.Text;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Reached on a failed call or a code other than "0"; the form stays open so the user
            // can try again.
            DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "修改会员密码失败！", "提示");
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
