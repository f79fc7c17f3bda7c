/*
 * Implements a small popup menu with two buttons: the local management backend and the cloud
 * backend. Each click first closes the form that hosts the menu. The management button either
 * hands off to frmMsMain when it is set, or checks the logged-in staff member's permission,
 * optionally lets another user authorize, and then shows FrmSys modally. After that it raises
 * RefreshCloudAccount. The cloud button gets a login URL and opens it in the default browser.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ManageUI;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 左侧"后台"按钮弹出的菜单:管理后台(本地)、云后台
    /// </summary>
    public partial class BackControl : UserControl
    {
        private string StaffCode { get; set; }
        /// <summary>
        /// 云后台登录参数(1 餐饮/2 生活服务),原样传给 CommonLoginYun.LoginCloudByGoogle
        /// </summary>
        private string LoginType { get; set; }

        /// <summary>
        /// 由餐饮主界面打开时,管理后台交给该界面打开
        /// </summary>
        public FrmMsMain frmMsMain { get; set; }

        /// <summary>
        /// 管理后台关闭后通知主界面刷新云账号信息
        /// </summary>
        public event EventHandler RefreshCloudAccount;

        public BackControl(string staffCode, string type)
        {
            InitializeComponent();
            StaffCode = staffCode;
            LoginType = type;
            // Without a store system code, only the management button is shown.
            btnCloud.Visible = !SysConfig.GetInstance().StoreSysCodeIsNull;
        }

        private void btnManage_Click(object sender, EventArgs e)
        {
            CloseAnchor();
            if (frmMsMain != null)
            {
                frmMsMain.UrlLocaFrom();
            }
            else
            {
                string staffCode = StaffCode;
                // A value of 0 means no management permission. Declining the prompt or failing
                // authorization leaves the click early, so RefreshCloudAccount is not raised.
                if (SysConfig.GetInstance().G_LoginStaff.IsMangePerm == 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
                        return;
                    using (FrmVerifyLogin frm = new FrmVerifyLogin("用户授权", BaseForm.Authorize.ManageSys))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.TopMost = true;
                        frm.ShowDialog();
                        if (frm.DialogResult != DialogResult.OK)
                            return;
                        // The authorizing user's code, not the logged-in one, is passed to FrmSys.
                        staffCode = frm.ReturnStaffCode;
                    }
                }
                using (FrmSys frmSys = new FrmSys(staffCode))
                {
                    frmSys.StartPosition = FormStartPosition.Manual;
                    frmSys.Location = new Point(0, 0);
                    // The form fills the primary screen's working area, placed at its top-left
                    // corner.
                    frmSys.Size = Screen.PrimaryScreen.WorkingArea.Size;
                    frmSys.ShowDialog();
                }
            }
            // This is raised on both paths once any dialog has closed, including when frmMsMain
            // handled the request.
            RefreshCloudAccount?.Invoke(this, EventArgs.Empty);
        }

        private void btnCloud_Click(object sender, EventArgs e)
        {
            CloseAnchor();
            string ycUrl = CommonLoginYun.LoginCloudByGoogle(LoginType);
            var webBrowser = Utils.GetDefaultWebBrowser();
            if (!string.IsNullOrEmpty(webBrowser))
            {
                Process.Start(webBrowser, ycUrl);
            }
            else
            {
                // With no default browser found, the URL is given to the shell, which picks the
                // handler.
                Process.Start(ycUrl);
            }
        }

        /// <summary>
        /// 关闭承载本菜单的弹出窗
        /// </summary>
        private void CloseAnchor()
        {
            Form host = this.FindForm();
            // When the control is not placed on a form, nothing is closed.
            if (host != null)
                host.Close();
        }
    }
}
