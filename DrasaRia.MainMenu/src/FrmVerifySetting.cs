using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 修改登录图片前验证商家账号密码; 密码正确时返回 Yes
    /// </summary>
    public partial class FrmVerifySetting : BaseForm
    {
        public FrmVerifySetting()
        {
            InitializeComponent();
        }

        private void FrmVerifySetting_Load(object sender, EventArgs e)
        {
            txtName.Text = SysConfig.GetInstance().G_User?.UserName ?? "";
            txtPassword.Focus();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnOK_Click(sender, e);
        }

        /// <summary>
        /// 本地保存的商家密码是 MD5 串, 输入的密码按同样方式比较
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string password = txtPassword.Text.Trim();
            if (string.IsNullOrEmpty(password))
            {
                DrasaRiaMessageBox.ShowMsg("密码不允许为空.");
                txtPassword.Focus();
                return;
            }
            if (string.Compare(Utils.ToMD5String(password), SysConfig.GetInstance().G_User?.Password, true) != 0)
            {
                DrasaRiaMessageBox.ShowMsg("密码错误.");
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
