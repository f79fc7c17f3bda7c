/*
 * Edits one staff row's IC card number and card-login flag. The constructor fills the text box and
 * check box from the passed StaffMaster. The save handler validates the input, checks the card
 * against other staff, then writes both values to POS_Staff with a parameterised UPDATE. When a
 * row changes it logs the operator and the staff code; otherwise it shows an error and keeps the
 * dialog open.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 员工IC卡登录设置: the card number the login looks staff up by, and whether card login is on.
    /// Closes with DialogResult.OK after a successful save.
    /// </summary>
    public partial class FrmStaffEditIcPass : BaseForm
    {
        private StaffMaster staffModel;

        public FrmStaffEditIcPass(StaffMaster staffModel)
        {
            InitializeComponent();
            this.staffModel = staffModel;
            txtIcPass.Text = staffModel.icPass;
            // openIcPass is held as an integer flag; only the value 1 ticks the box, and any other
            // value leaves it clear.
            chkOpenIcPass.Checked = staffModel.openIcPass == 1;
        }

        /// <summary>
        /// Enter also lands here, because the form's AcceptButton is btnSave.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The trimmed text is both checked and stored, so a number typed with surrounding
            // spaces is saved without them.
            string icPass = txtIcPass.Text.Trim();
            // A blank number is allowed while card login is off; it then skips the duplicate
            // lookup and clears the stored number.
            if (chkOpenIcPass.Checked && string.IsNullOrEmpty(icPass))
            {
                DrasaRiaMessageBox.ShowMsg("IC卡号不能为空.", this.Text);
                return;
            }
            // One card can log in only one staff.
            StaffMaster sameCard = string.IsNullOrEmpty(icPass) ? null : StaffBLL.GetInstance().GetModelByStaffIcPass(icPass);
            // Finding this same staff's own row is not a clash, so re-saving an unchanged number
            // passes.
            if (sameCard != null && sameCard.Id != staffModel.Id)
            {
                DrasaRiaMessageBox.ShowMsg("该IC卡已绑定其他员工.", this.Text);
                return;
            }
            string sql = "UPDATE POS_Staff SET icPass=@icPass,openIcPass=@openIcPass,IsUpload=0 WHERE Id=@Id;";
            SQLiteParameter[] parms = new SQLiteParameter[]
            {
                new SQLiteParameter("@icPass", icPass),
                new SQLiteParameter("@openIcPass", chkOpenIcPass.Checked ? 1 : 0),
                new SQLiteParameter("@Id", staffModel.Id)
            };
            // Zero affected rows means staffModel.Id matched no row; the form stays open so the
            // user can retry or cancel.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, parms) > 0)
            {
                Log.SaveLogByBusiness(string.Format("操作员:{0},修改员工IC卡，员工编号：[{1}].", this.StoreId + "-" + this.StaffCode, staffModel.StaffCode));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", this.Text);
            }
        }

        /// <summary>
        /// Esc also reaches this through the form's CancelButton, and the row is left untouched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
