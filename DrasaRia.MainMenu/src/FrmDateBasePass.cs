using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 数据库设置验证: 员工帐号密码验证, 仅 1001 或有"系统设置"权限的员工返回 OK.
    /// </summary>
    public partial class FrmDateBasePass : BaseForm
    {
        public FrmDateBasePass(string strMsg)
        {
            InitializeComponent();
            lblMsg.Text = strMsg;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var staffInfo = StaffBLL.GetInstance().GetModelByStaffCode(txtName.Text.Trim());
            if (staffInfo == null || string.Compare(staffInfo.Password, Utils.ToMD5String(txtPassword.Text.Trim()), true) != 0)
            {
                DrasaRiaMessageBox.ShowMsg("用户名或密码错误.", "验证");
                txtPassword.Focus();
                return;
            }
            if (staffInfo.Disabled == 1)
            {
                DrasaRiaMessageBox.ShowMsg("帐户已经停用.", "验证");
                return;
            }
            string strKey = ((int)Authorize.SysManage).ToString().PadLeft(2, '0');
            if (staffInfo.StaffCode != "1001" && !("," + staffInfo.CashierCommission.Trim(',') + ",").Contains("," + strKey + ","))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]帐户无权限.", staffInfo.StaffCode), "验证");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
