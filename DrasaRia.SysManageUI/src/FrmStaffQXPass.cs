using DrasaRia.Common;
using DrasaRia.CommonTool;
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
    /// 钱箱密码. Type "0" sets the drawer password of the staff with staffId (staff list); type
    /// "1" asks for the drawer password of the staff with staffCode before the drawer opens.
    /// Either way the form closes with DialogResult.OK on success. The password is kept as the
    /// same MD5 text as the login password.
    /// </summary>
    public partial class FrmStaffQXPass : BaseForm
    {
        private string type;
        private string staffId;
        private string staffCode;

        public FrmStaffQXPass(string type, string staffId, string staffCode)
        {
            InitializeComponent();
            this.type = type;
            this.staffId = staffId;
            this.staffCode = staffCode;
            // Only setting a password asks for it twice.
            lblConfirm.Visible = type == "0";
            txtConfirm.Visible = type == "0";
            this.Text = type == "0" ? "设置钱箱密码" : "请输入钱箱密码";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (type == "0")
            {
                if (txtPass.Text != txtConfirm.Text)
                {
                    DrasaRiaMessageBox.ShowMsg("两次输入的密码不一致.", this.Text);
                    return;
                }
                // An empty password removes the drawer password.
                string sql = "UPDATE POS_Staff SET qxPass=@qxPass,IsUpload=0 WHERE Id=@Id;";
                SQLiteParameter[] parms = new SQLiteParameter[]
                {
                    new SQLiteParameter("@qxPass", string.IsNullOrEmpty(txtPass.Text) ? string.Empty : CommonAPI.MD5ToString(txtPass.Text)),
                    new SQLiteParameter("@Id", staffId)
                };
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, parms) > 0)
                {
                    Log.SaveLogByBusiness(string.Format("操作员:{0},修改钱箱密码，员工Id：[{1}].", this.StoreId + "-" + this.StaffCode, staffId));
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("保存失败.", this.Text);
                }
            }
            else
            {
                StaffMaster staff = StaffBLL.GetInstance().GetModelByStaffCode(staffCode);
                if (staff != null && string.Compare(staff.qxPass, CommonAPI.MD5ToString(txtPass.Text), true) == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("钱箱密码错误.", this.Text);
                    txtPass.Text = string.Empty;
                    txtPass.Focus();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
