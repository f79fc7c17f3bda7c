/*
 * Keeps a lock dialog open until the typed password matches the logged-in staff's stored password,
 * and logs both the lock and the unlock. The closing handler and isUnlocked work together: user
 * attempts to close are cancelled until btnUnlock_Click sets the flag, while closes for other
 * reasons are not blocked.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 锁屏: stays open until the logged-in staff types the login password.
    /// </summary>
    public partial class FrmLockSys : BaseForm
    {
        private bool isUnlocked;

        public FrmLockSys()
        {
            InitializeComponent();
            lblStaff.Text = string.Format("当前员工: {0} {1}", StaffCode, StaffName);
            ActiveControl = txtPassword;
            Log.SaveLogByBusiness(string.Format("锁屏 操作人员:{0}", StaffCode));
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            string pwd = txtPassword.Text.Trim();
            if (string.IsNullOrEmpty(pwd))
            {
                DrasaRiaMessageBox.ShowMsg("密码不允许为空.", "锁屏");
                txtPassword.Focus();
                return;
            }
            // The trimmed input is hashed with MD5ToString and compared to the stored value,
            // ignoring case.
            if (string.Compare(SysConfig.GetInstance().G_LoginStaff.Password, CommonAPI.MD5ToString(pwd), true) != 0)
            {
                DrasaRiaMessageBox.ShowMsg("密码错误，请重新输入.", "锁屏");
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }
            // Set before Close, so FrmLockSys_FormClosing lets this close through.
            isUnlocked = true;
            Log.SaveLogByBusiness(string.Format("解锁 操作人员:{0}", StaffCode));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter from also reaching the text box. PerformClick
                // runs the same checks as a mouse click.
                e.SuppressKeyPress = true;
                btnUnlock.PerformClick();
            }
        }

        /// <summary>
        /// The screen cannot be closed while it is locked.
        /// </summary>
        private void FrmLockSys_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isUnlocked && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }
    }
}
