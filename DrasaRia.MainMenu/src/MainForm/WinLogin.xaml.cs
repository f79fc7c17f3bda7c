/*
 * Runs the login window: it checks that the account and password boxes are filled and that the
 * network flag is online. It then sends the account and the MD5ToString result of the password to
 * HttpPostBLL.GetTokenByAutoLogin. A result of "0" saves the account, and the password if
 * remember-me is "1", to the INI file and to SysConfig's in-memory copy, sets APICommonData's
 * userId, opens WinMain and closes this window. Any other result code shows a message.
 * Window_Loaded reloads SysINIData from the INI file and fills the boxes, and the remember-me
 * handlers keep the INI flag and the in-memory flag equal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.CommonTool;

namespace DrasaRia.MainMenu.MainForm
{
    /// <summary>
    /// WinLogin.xaml 的交互逻辑
    /// </summary>
    public partial class WinLogin : Window
    {
        /// <summary>
        /// Starts false, so the first click on the eye button shows the password as plain text.
        /// </summary>
        public bool IsShowPwd = false;   //true_显示密码，false_隐藏密码

        /// <summary>
        /// 构造函数
        /// </summary>
        public WinLogin()
        {
            // Named controls such as txtUserId only exist after the XAML is loaded here.
            InitializeComponent();
        }

        #region 登录处理

        /// <summary>
        /// 登录处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            string _userName = txtUserId.Text;
            string _userPwd = txtUserPwd.Text;

            // IsNullOrEmpty lets a name made only of spaces pass.
            if (string.IsNullOrEmpty(_userName))
            {
                DrasaRiaMessageBox.ShowMsg("帐户不允许为空");
                txtUserId.Focus();
            }
            else if (string.IsNullOrEmpty(_userPwd))
            {
                DrasaRiaMessageBox.ShowMsg("密码不允许为空");
                txtUserPwd.Focus();
            }
            else if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，请稍后登录");
                txtUserId.Focus();
            }
            else
            {
                // _userPwd is overwritten with the converted value, so later code reads the box
                // again when it needs the typed password.
                _userPwd = CommonAPI.MD5ToString(_userPwd);
                string res = HttpPostBLL.GetTokenByAutoLogin(_userName, _userPwd);
                // Only "0" counts as a successful login.
                if (res == "0")
                {
                    // Every INI write in this window uses the same "DrasaRiaSortersCloud" section.
                    INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.RememberUser, _userName);   //记住用户帐号
                    SysConfig.GetInstance().SysINIData.RememberUser = _userName;

                    if (SysConfig.GetInstance().SysINIData.IsOpenRememberMe == "1")
                    {
                        // This stores txtUserPwd.Text, the typed password, not the converted
                        // _userPwd sent to the server.
                        INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.RememberPwd, txtUserPwd.Text);   //记住用户密码
                        SysConfig.GetInstance().SysINIData.RememberPwd = txtUserPwd.Text;
                    }
                    else
                    {
                        // When remember-me is off, the stored password is blanked, so
                        // Window_Loaded has nothing to fill next time.
                        INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.RememberPwd, "");   //忽略用户密码
                        SysConfig.GetInstance().SysINIData.RememberPwd = "";
                    }
                    APICommonData.GetInstance().userId = _userName;

                    // The main window is shown before this one closes.
                    WinMain winMain = new WinMain();   //分拣主界面
                    winMain.Show();
                    this.Close();
                }
                else
                {
                    // Codes 1 and 6 share one message, as do -1 and 2. Any unlisted code is shown
                    // as the raw text.
                    if (res == "1" || res == "6")
                        DrasaRiaMessageBox.ShowMsg("用户账号不存在或密码错误");
                    else if (res == "4")
                        DrasaRiaMessageBox.ShowMsg("店铺过期");
                    else if (res == "3")
                        DrasaRiaMessageBox.ShowMsg("用户名不存在");
                    else if (res == "5")
                        DrasaRiaMessageBox.ShowMsg("店铺被禁用");
                    else if (res == "-1" || res == "2")
                        DrasaRiaMessageBox.ShowMsg("云后台请求失败");
                    else
                        DrasaRiaMessageBox.ShowMsg(res);
                }
            }
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter anywhere in the grid runs the same checks as the button. The null
                // arguments are never read.
                BtnLogin_Click(null, null);
            }
        }

        #endregion

        #region 记住密码处理

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //获取当前账号、密码
            SysConfig.GetInstance().SysINIData = INIFile.GetInstance().GetSysINIData();

            //记住密码复选项
            this.chkIsRememberMe.IsChecked = SysConfig.GetInstance().SysINIData.IsOpenRememberMe == "1";

            //获取记住帐户、记住密码
            string userName = SysConfig.GetInstance().SysINIData.RememberUser;
            // The password is read even when remember-me is off, but it is only put into the box
            // below when the flag is "1".
            string userPwd = SysConfig.GetInstance().SysINIData.RememberPwd;

            //记住当前帐户
            if (!string.IsNullOrEmpty(userName))
            {
                txtUserId.Text = userName;
            }

            //记住当前密码（启用开关）
            if (!(string.IsNullOrEmpty(userPwd)) && SysConfig.GetInstance().SysINIData.IsOpenRememberMe == "1")
            {
                txtUserPwd.Text = userPwd;
            }
        }

        /// <summary>
        /// 启用记住密码处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkIsRememberMe_Checked(object sender, RoutedEventArgs e)
        {
            // Checked and Unchecked share this body. Both read the box's current state, e.g. after
            // unchecking, IsChecked is false, so "0" is written.
            string value = chkIsRememberMe.IsChecked.Value ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.IsRememberPwd, value);
            SysConfig.GetInstance().SysINIData.IsOpenRememberMe = value;
        }

        /// <summary>
        /// 不启用记住密码处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkIsRememberMe_Unchecked(object sender, RoutedEventArgs e)
        {
            string value = chkIsRememberMe.IsChecked.Value ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.IsRememberPwd, value);
            SysConfig.GetInstance().SysINIData.IsOpenRememberMe = value;
        }

        /// <summary>
        /// 切换启用记住密码状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnIsRememberMe_Click(object sender, RoutedEventArgs e)
        {
            // The value is taken before flipping: if the box was checked (true), it becomes
            // unchecked and "0" is written.
            bool checkState = this.chkIsRememberMe.IsChecked.Value;

            this.chkIsRememberMe.IsChecked = !checkState;

            string value = checkState ? "0" : "1";
            INIFile.GetInstance().IniWriteValue("DrasaRiaSortersCloud", INIType.IsRememberPwd, value);
            SysConfig.GetInstance().SysINIData.IsOpenRememberMe = value;
        }

        #endregion

        #region 切换帐号密码

        /// <summary>
        /// 清除用户帐户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtmClearUser_Click(object sender, RoutedEventArgs e)
        {
            txtUserId.Text = "";
        }

        /// <summary>
        /// 显示密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtmShowPwd_Click(object sender, RoutedEventArgs e)
        {
            //如果显示密码
            if (IsShowPwd)
            {
                // Putting back the TxtPwd resource style hides the password again. Setting the
                // style to null below shows it as plain text.
                txtUserPwd.Style = FindResource("TxtPwd") as Style;
                imgShowPwd.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/OffEyes.png", UriKind.Relative));
                IsShowPwd = false;
            }
            else
            {
                txtUserPwd.Style = null;
                imgShowPwd.Source = new BitmapImage(new Uri("/DrasaRia.AllLibrary;component/MainSortersResources/OpenEyes.png", UriKind.Relative));
                IsShowPwd = true;
            }
        }
        #endregion

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOffStyes_Click(object sender, RoutedEventArgs e)
        {
            // This closes the window without logging in or opening WinMain.
            this.Close();
        }
    }
}
