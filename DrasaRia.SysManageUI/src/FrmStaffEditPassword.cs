/*
 * Sets a new login password for the staff row whose Id is given. The save handler requires a
 * non-empty password typed the same way twice, hashes it and updates POS_Staff, and it logs the
 * operator and the staff Id when a row changes.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 修改员工登录密码. Closes with DialogResult.OK after the new password is saved.
    /// </summary>
    public partial class FrmStaffEditPassword : BaseForm
    {
        private string staffId;

        public FrmStaffEditPassword(string staffId)
        {
            InitializeComponent();
            this.staffId = staffId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the first box is tested for emptiness; an empty confirm box then fails the
            // match check below. The text is not trimmed, so spaces count as part of the password.
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                DrasaRiaMessageBox.ShowMsg("密码不能为空.", this.Text);
                return;
            }
            if (txtPassword.Text != txtConfirm.Text)
            {
                DrasaRiaMessageBox.ShowMsg("两次输入的密码不一致.", this.Text);
                return;
            }
            // Stored as the same MD5 text the login compares against; IsUpload=0 sends it up.
            string sql = "UPDATE POS_Staff SET Password=@Password,IsUpload=0 WHERE Id=@Id;";
            SQLiteParameter[] parms = new SQLiteParameter[]
            {
                new SQLiteParameter("@Password", CommonAPI.MD5ToString(txtPassword.Text)),
                new SQLiteParameter("@Id", staffId)
            };
            // Zero affected rows means staffId matched no row; the dialog stays open with an
            // error.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, parms) > 0)
            {
                Log.SaveLogByBusiness(string.Format("操作员:{0},修改员工密码，员工Id：[{1}].", this.StoreId + "-" + this.StaffCode, staffId));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("修改失败.", this.Text);
            }
        }

        /// <summary>
        /// Esc also reaches this through CancelButton, and the database is not touched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
