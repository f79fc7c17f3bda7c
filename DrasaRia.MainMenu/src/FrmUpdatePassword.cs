/*
 * Changes a staff member's password after four checks in order. The staff code must exist, the MD5
 * of the old password must match the stored hash, the new password must not be empty, and the
 * confirmation must match. When StoreSysCodeIsNull, the local POS_Staff row gets the new hash.
 * Otherwise the hash is posted through HttpPostBLL.UpdatePassword. Success is logged and closes
 * with DialogResult.Yes, while any failure shows a message and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 修改密码: the staff confirms the old password and sets a new one on the cloud. Yes tells
    /// the login screen to reload the staff.
    /// </summary>
    public partial class FrmUpdatePassword : BaseForm
    {
        public FrmUpdatePassword(string userId)
        {
            InitializeComponent();
            txtUserId.Text = userId;
            // With a known user the cursor starts on the old password, otherwise on the user name.
            ActiveControl = string.IsNullOrEmpty(userId) ? txtUserId : txtOldPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string userId = txtUserId.Text.Trim();
            // All password fields are trimmed, so leading or trailing spaces never become part of
            // a password.
            string newPassword = txtNewPassword.Text.Trim();
            // An empty user name skips the lookup and gets the same not-found message.
            StaffMaster staff = string.IsNullOrEmpty(userId) ? null : StaffBLL.GetInstance().GetModelByStaffCode(userId);
            if (staff == null)
            {
                DrasaRiaMessageBox.ShowMsg("用户名不存在,请重新输入.", "修改密码");
                txtUserId.Focus();
                return;
            }
            // Compares hashes ignoring letter case, so upper and lower case hex forms of one hash
            // match.
            if (string.Compare(staff.Password, CommonAPI.MD5ToString(txtOldPassword.Text.Trim()), true) != 0)
            {
                DrasaRiaMessageBox.ShowMsg("原密码错误，请重新输入.", "修改密码");
                txtOldPassword.Clear();
                txtOldPassword.Focus();
                return;
            }
            if (string.IsNullOrEmpty(newPassword))
            {
                DrasaRiaMessageBox.ShowMsg("新密码不允许为空.", "修改密码");
                txtNewPassword.Focus();
                return;
            }
            if (newPassword != txtConfirmPassword.Text.Trim())
            {
                DrasaRiaMessageBox.ShowMsg("两次输入的新密码不一致.", "修改密码");
                txtConfirmPassword.Clear();
                txtConfirmPassword.Focus();
                return;
            }
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                SQLiteParameter[] parms = { new SQLiteParameter("@Password", CommonAPI.MD5ToString(newPassword)), new SQLiteParameter("@Id", staff.Id) };
                // Zero affected rows means no row with that Id was updated, which counts as
                // failure.
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Staff SET Password=@Password,IsUpload=0 WHERE Id=@Id;", parms) == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("修改密码失败.", "修改密码");
                    return;
                }
            }
            // In local mode result stays null, so the check below passes and flow goes straight to
            // success.
            ResultModel<ReturnGoods> result = SysConfig.GetInstance().StoreSysCodeIsNull ? null : HttpPostBLL.UpdatePassword(staff.Id, CommonAPI.MD5ToString(newPassword));
            // Remote success needs all three: IsSuccess, a Data object, and code "0".
            if (result != null && (!result.IsSuccess || result.Data == null || result.Data.code != "0"))
            {
                // Prefers the server's msg and falls back to ErrorMessage when Data or msg is
                // missing.
                string msg = result.Data != null && !string.IsNullOrEmpty(result.Data.msg) ? result.Data.msg : result.ErrorMessage;
                Log.SaveLogByBusiness(string.Format("员工{0}修改密码失败:{1}", userId, msg));
                DrasaRiaMessageBox.ShowMsg("修改密码失败." + msg, "修改密码");
                return;
            }
            Log.SaveLogByBusiness(string.Format("员工{0}修改密码成功", userId));
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
