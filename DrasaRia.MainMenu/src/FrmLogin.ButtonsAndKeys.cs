/*
 * Part of the login form that handles its buttons, keys and background jobs: dragging the
 * borderless window, switching the cashier mode, toggling remember-me and the on-screen keyboard,
 * hotkeys for refreshing staff and terminal data, plus upgrade checks and cloud downloads of
 * coupons and secondary-screen posters. Most settings are written twice, to the POS section of the
 * INI file and to the SysConfig singleton, so the saved value and the running value stay the same.
 * CheckUpgrade compares the cloud version with the local one and can hand off to AutoUpgrade.
 * DownYunPoster starts a background thread that saves screen settings through SetLocaScreen and
 * then fetches the images through GetYunScreenPoster.
 */
#region
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Device.Printer;
using DrasaRia.TLog;
using DrasaRia.SysManageUI;
#endregion

namespace DrasaRia.MainMenu
{
	/// <summary>
	/// 登录界面
	/// </summary>
	public partial class FrmLogin : BaseForm
	{
		#region  移动窗体事件

		/// <summary>
		/// MouseDown事件 移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmLogin_MouseDown(object sender, MouseEventArgs e)
		{
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width != 1024)   //1024下没有非触屏
            {
                // Outside the 1024-wide case, mouse capture is released first so the window
                // manager can take over the drag that the next message starts.
                ReleaseCapture();            //释放鼠标
            }
			// Sending a non-client left-button-down with hit-test value 2 (HTCAPTION) makes
			// Windows treat the press as a title-bar drag, so the borderless form follows the
			// mouse.
			SendMessage(this.Handle, BaseForm.WM_NCLBUTTONDOWN, 2, 0);  //鼠标左键按下
		}

		#endregion  移动窗体事件

		#region  点击设置按钮事件
		/// <summary>
		/// 设置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSetting_Click(object sender, EventArgs e)
		{
		}
		#endregion 点击设置按钮事件

		#region  模式单击事件

		/// <summary>
		/// 非触屏 正常模式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picLoginNoRg_Click(object sender, EventArgs e)
		{
			// Returns early when the terminal is already in PosTypes.TF, so clicking the selected
			// mode asks nothing and rewrites nothing.
			if (SysConfig.PosType == PosTypes.TF)
				return;

			if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到非触屏收银模式?", "收银模式") == DialogResult.No)
				return;

			// Each mode handler repaints all three mode images and the bar, so exactly one tile
			// shows its "check" image after any switch.
			picLoginRg.BackgroundImage = ResourceMain.login_cp;
			picLoginZz.BackgroundImage = ResourceMain.login_zzsy;
			this.picLoginWG.BackgroundImage = ResourceMain.login_nocpcheck;

			picLoginBar.BackgroundImage = ResourceMain.login_bar;

			// The new mode code "T" is set in memory and persisted, so it holds for this run and
			// after a restart.
			SysConfig.POSType = "T";
			INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "T");
		}

		/// <summary>
		/// 触屏 正常模式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picLoginRg_Click(object sender, EventArgs e)
		{
			// Returns early when the terminal is already in PosTypes.Touch, so no prompt appears
			// for the current mode.
			if (SysConfig.PosType == PosTypes.Touch)
				return;

			if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到触屏收银模式?", "收银模式") == DialogResult.No)
				return;

			picLoginRg.BackgroundImage = ResourceMain.login_cpcheck;
			picLoginZz.BackgroundImage = ResourceMain.login_zzsy;
			this.picLoginWG.BackgroundImage = ResourceMain.login_nocp;

			picLoginBar.BackgroundImage = ResourceMain.login_bar;

			// Writes "M" to both the in-memory POSType and the INI file.
			SysConfig.POSType = "M";
			INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "M");
		}

		/// <summary>
		/// 自助收银模式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picLoginZz_Click(object sender, EventArgs e)
		{
            // With a secondary screen present, the question is whether to show self-service on it;
            // either answer still switches to mode "A", and this branch does not return early when
            // the mode is already QR.
            if (IsExistMinSecondScreen())
            {
                string _strMsg = "是否开启副屏显示自助收银模式？";
                if (DrasaRiaMessageBox.ShowConfirmMsg(_strMsg, "自助收银") == DialogResult.Yes)
                {
                    // The secondary-screen flag is stored as "1" or "0" in both the INI file and
                    // SysINIData.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenUpScreenMain, "1");
                    SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain = "1";
                }
                else
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenUpScreenMain, "0");
                    SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain = "0";
                }

                picLoginRg.BackgroundImage = ResourceMain.login_cp;
                picLoginZz.BackgroundImage = ResourceMain.login_zzsycheck;
                this.picLoginWG.BackgroundImage = ResourceMain.login_nocp;

                picLoginBar.BackgroundImage = ResourceMain.login_bar;

                SysConfig.POSType = "A";
                INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "A");
            }
            else
            {
                // Without a secondary screen, the handler behaves like the other mode switches: it
                // returns if already in PosTypes.QR and asks before switching.
                if (SysConfig.PosType == PosTypes.QR)
                    return;

                if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到自助收银模式?", "收银模式") == DialogResult.No)
                    return;

                picLoginRg.BackgroundImage = ResourceMain.login_cp;
                picLoginZz.BackgroundImage = ResourceMain.login_zzsycheck;
                this.picLoginWG.BackgroundImage = ResourceMain.login_nocp;

                picLoginBar.BackgroundImage = ResourceMain.login_bar;

                SysConfig.POSType = "A";
                INIFile.GetInstance().IniWriteValue("POS", INIType.POSType, "A");
            }

		}

		#endregion  收银模式单击事件

		#region  登录按钮单击事件
		/// <summary>
		/// 记住我
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCheck_Click(object sender, EventArgs e)
		{
			// The in-memory RememberMe flag picks the direction of the toggle; the INI value is
			// written as the text "True" or "False".
			if (!SysConfig.GetInstance().SysINIData.RememberMe)
			{
				INIFile.GetInstance().IniWriteValue("POS", INIType.RememberMe, "True");
				// The check image is loaded from disk only when Utils.GetFilePath returns a
				// non-empty path; otherwise the button keeps its old image while the flag still
				// flips.
				string imgPath = Utils.GetFilePath("icon/salespic/login_tcheck.png");
				if (!string.IsNullOrEmpty(imgPath))
				{
					btnCheck.BackgroundImage = Image.FromFile(imgPath);
				}
                SysConfig.GetInstance().SysINIData.RememberMe = true;
			}
			else
			{
				INIFile.GetInstance().IniWriteValue("POS", INIType.RememberMe, "False");
				string imgPath = Utils.GetFilePath("icon/salespic/login_tuncheck.png");
				if (!string.IsNullOrEmpty(imgPath))
				{
					btnCheck.BackgroundImage = Image.FromFile(imgPath);
				}
                SysConfig.GetInstance().SysINIData.RememberMe = false;
			}
        }
		/// <summary>
		/// 虚拟键盘按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnKeyboard_Click(object sender, EventArgs e)
		{
			// The keyboard setting is flipped only when SysINIData exists; the panel below is
			// toggled either way.
			if (SysConfig.GetInstance().SysINIData != null)
			{
				if (SysConfig.GetInstance().SysINIData.KeyBoard)
				{
					INIFile.GetInstance().IniWriteValue("POS", INIType.KeyBoard, "false");
					SysConfig.GetInstance().SysINIData.KeyBoard = false;
				}
				else
				{
					INIFile.GetInstance().IniWriteValue("POS", INIType.KeyBoard, "true");
					SysConfig.GetInstance().SysINIData.KeyBoard = true;
				}
			}
			if (uCkeyboard1 != null)
			{
				// While the keyboard panel is shown, the company label and the cloud shortcut
				// label are hidden to make room; hiding the panel brings them back.
				if (!uCkeyboard1.Visible)
				{
                    lblCompanyInfo.Visible = false;
                    lblYunShortcuts.Visible = false;
                    uCkeyboard1.Show();
				}
				else
				{
                    lblCompanyInfo.Visible = true;
                    lblYunShortcuts.Visible = true;
					uCkeyboard1.Hide();
				}
				// Focus goes to the password box once a user id has been typed, so the keyboard
				// input lands where the user is most likely to type next.
				if (!string.IsNullOrEmpty(txtUserId.Text.Trim()))
					txtPassword.Focus();
				else
					txtUserId.Focus();
			}
			// A logged user with a login image URL keeps the company label hidden, even after the
			// keyboard has just been hidden and the label turned back on.
			if (SysConfig.GetInstance().G_User != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_User.loginImgUrl))
			{
				lblCompanyInfo.Visible = false;
			}
		}
		/// <summary>
		/// 用户名回车跳转到密码框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtUserId_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the user id box moves focus to the password box instead of submitting.
			if (e.KeyCode == Keys.Enter)
				txtPassword.Focus();
		}

		/// <summary>
		/// 用户名获得焦点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtUserId_Enter(object sender, EventArgs e)
		{
            // Records that the user id box has focus, in the shared UserIdFocus state.
            UserIdFocus = true;
		}

		/// <summary>
		/// 窗体键盘事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
		{

			// FreeLogin is reloaded from the base parameter config on every key press, so the F1
			// override further down lasts only until the next key reaches this handler.
			FreeLogin = SysConfig.GetInstance().G_BaseParamConfig.FreeLogin;
			#region  更新员工信息
			// F10, Escape, F11 and F12 form one if-else chain; the keys handled after it are
			// tested on their own.
			if (e.KeyCode == Keys.F10)
			{
                // 原先直接取api.cfg中的门店设定，但走代发布通道的门店有可能执行覆盖操作错门店的问题
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
				{
                    // Staff data is refreshed only for a store with a system code and only while
                    // SysConfig reports the network online.
                    if (!SysConfig.IsNetworkOnline)
                    {
                        DrasaRiaMessageBox.ShowMsg("网络连接有问题，请检查网络...");
                        return;
                    }
					string waitingMsg = string.Format("正在更新{0}的员工信息", SysConfig.GetInstance().G_StoreInfo.StoreName);
					bool success = false;
					// FrmWaiting runs this delegate while showing the wait message; the number 15
					// and the two flags are passed through unchanged to that form.
					FrmWaiting waitingForm = new FrmWaiting((objs, args) =>
					{
						//从云下载数据
                        bool _b = true;
                        // The final download argument is false when StoreVersionType equals
                        // "standard", ignoring case, and true for any other value, including null.
                        if (string.Compare(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, "standard", true) == 0)
                        {
                            _b = false;
                        }
                        // Downloads only the POS_Staff table for this store's Id, then
                        // AllStaffData reloads the staff list that login uses.
                        success = DataSwap.GetInstance().DownloadByTableName(SysConfig.GetInstance().G_StoreInfo.Id, null, true, "POS_Staff", _b);
						AllStaffData();
					}, 15, waitingMsg, true, true);
					waitingForm.StartPosition = FormStartPosition.CenterScreen;
					waitingForm.ShowDialog(this);
					// The waiting form's Message is read before disposal; a null Message is
					// treated as an empty one.
					string message = (waitingForm.Message ?? "");
					//dispose
					waitingForm._Timer.Dispose();
                    waitingForm._Timer = null;
					// Both timers are disposed and cleared before the form itself, then a full
					// collection runs and waits for pending finalizers.
					waitingForm.timer1.Dispose();
                    waitingForm.timer1 = null;
					waitingForm.Dispose();
					//GC
					GC.Collect();
					GC.WaitForPendingFinalizers();
					//返回结果
					if (!string.IsNullOrEmpty(message))
					{
						// A non-empty Message is shown instead of the result, even if the download
						// reported success.
						DrasaRiaMessageBox.ShowMsg(message);
						return;
					}

					// The success message names the store only when there was no Message and the
					// download returned true.
					if (!success)
					{
						DrasaRiaMessageBox.ShowMsg("更新错误，请稍后再试!");
						return;
					}

					waitingMsg = string.Format("{0}的员工信息更新成功", SysConfig.GetInstance().G_StoreInfo.StoreName);
					DrasaRiaMessageBox.ShowMsg(waitingMsg);
				}
			}
			#endregion  更新员工信息
			#region  关闭窗体
			else if (e.KeyCode == Keys.Escape)
			{
				// Escape closes the login form through the close button's own click handler.
				this.btnClose.PerformClick();
			}
			#endregion
            #region 云收银后台页面
            else if (e.KeyCode == Keys.F11)
            {
                // F11 writes the desktop shortcut to the cloud back office.
                Shortcuts();
            }
            #endregion
			#region  更新本机终端信息
			else if (e.KeyCode == Keys.F12)
			{
				// F12 updates this terminal's record through a waiting form built like the F10
				// one.
				FrmWaiting waitingForm = new FrmWaiting((objs, args) =>
				{
                    // The terminal record is looked up by SysConfig.POSId; when none is found
                    // nothing is uploaded, but the success message still appears unless the form
                    // set a Message.
                    POSClientMaster pclinet = POSClientBLL.GetInstance().GetModelByPOSId(SysConfig.POSId);
                    if (pclinet != null)
                    {
                        // Uploads the terminal's version first, then fetches the terminal
                        // information from the server by its Id.
                        CloudPosClient.UploadPosclientVersion(pclinet);
                        HttpPostBLL.GetPOSClinetInfo(pclinet.Id);
                    }
				}
				, 15, "更新终端信息...", true, true);
				waitingForm.StartPosition = FormStartPosition.CenterScreen;
				waitingForm.ShowDialog(this);
				string message = (waitingForm.Message ?? "");
				//dispose
				waitingForm._Timer.Dispose();
                waitingForm._Timer = null;
				waitingForm.timer1.Dispose();
                waitingForm.timer1 = null;
				waitingForm.Dispose();
				//GC
				GC.Collect();
				GC.WaitForPendingFinalizers();
				//返回结果
				if (!string.IsNullOrEmpty(message))
				{
					DrasaRiaMessageBox.ShowMsg(message);
					return;
				}
				DrasaRiaMessageBox.ShowMsg("更新终端成功!");
			}
			#endregion  更新本机终端信息

            //免登录
            if (e.KeyCode == Keys.F1)
            {
				// F1 turns on both FreeLogin and FreeDevice for this form.
				FreeLogin = true;
				FreeDevice = true;
			}
            //终端网络对码
            
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F2)
			{
				// Modifiers must equal Keys.Control exactly, so Ctrl+Shift+F2 does not call
				// StandVer.
				StandVer();
			}

			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F4)
            {
                // Ctrl+F4 only ever turns on login with head-store accounts; no key in this
                // handler turns it back off.
                INIFile.GetInstance().IniWriteValue("POS", INIType.AllowParentLogin, "1");
				SysConfig.GetInstance().SysINIData.AllowParentLogin = "1";
                DrasaRiaMessageBox.ShowMsg("当前已开启允许总店账号登录!", new int[] { 10 });
            }

 			if (e.KeyCode == Keys.F3)
            {
                try
                {
                    // F3 starts ExeConfig.exe from the program folder if the file is there; any
                    // launch error is swallowed.
                    string filepath = Application.StartupPath + "\\ExeConfig.exe";
                    if (File.Exists(filepath))
                    {
                        Process.Start(filepath);
                    }
                }
                catch { }
            }

			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Y)
			{
				// Ctrl+Y and Ctrl+N turn the login debug flag on and off.
				SysConfig.GetInstance().IsLoginLog = true;
				DrasaRiaMessageBox.ShowMsg("登录调试模式已经开启！");
			}

			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.N)
			{
				SysConfig.GetInstance().IsLoginLog = false;
				DrasaRiaMessageBox.ShowMsg("登录调试模式已经关闭！");
			}
		}

        /// <summary>
        /// Lets the user pick an upgrade channel and then runs AutoUpgrade for the chosen version.
        /// </summary>
        private void picUpload_Click(object sender, EventArgs e)
        {
            // The upgrade dialog opens only when the store system code is set.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                using (FrmChoseUpgrade frm = new FrmChoseUpgrade())
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowDialog();
                    // Any result other than Yes closes the dialog without checking for an upgrade.
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        AutoUpgrade(frm.CurVer);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a fixed web address in the default browser when the company label is clicked.
        /// </summary>
        private void lblCompanyInfo_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://www.vendor.example");
        }


        #region 获取钱箱状态

        /// <summary>
        /// 获取钱箱状态
        /// </summary>
        private void SetLinkCashBox()
        {
            // Sends the cash drawer command only when a linked cash box is enabled in the hardware
            // config.
            if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
            {
                using (PrintDocument pds = new PrintDocument())
                {
                    string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    // An empty SalePrinter setting falls back to the system default printer.
                    pds.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? pds.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                    // An invalid printer name skips the command without any message.
                    if (pds.PrinterSettings.IsValid)
                    {
                        // The drawer instruction is set first because SendCmd sends whatever
                        // command PrinterCmd holds for the named printer.
                        PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                        PrinterCmd.SendCmd(pds.PrinterSettings.PrinterName, CMDTYPE.Normal);
                    }
                }
            }
        }
        #endregion

        #region 软件自动升级
        /// <summary>
        /// 自动升级
        /// </summary>
        private void AutoUpgrade(NewVer newVer = NewVer.None)
        {
            // None means no upgrade check at all. This is also the default when no argument is
            // given.
            if (newVer == NewVer.None)
            {
                return;
            }
            // With no network interface up, the check ends without telling the user.
            if (!NetworkInterface.GetIsNetworkAvailable())  //无法连接到外部网络（即没有登录的时候该方法返回false）
            {
                return;
            }

            //获取软件更新信息
            string platfromtype = "RetailFknew";
            // Release selects the "RetailFkwd" platform type; any other value besides None uses
            // "RetailFknew".
            if (newVer == NewVer.Release)
            {
                platfromtype = "RetailFkwd";
            }
            ResultModel<VersionMaster> result = HttpPostBLL.GetPOSNewVersion(platfromtype);
            // A null or unsuccessful reply is reported as already being the latest version.
            if (result == null||!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("已是最新版本.");
                return;
            }
            if (result.IsSuccess && result.Data != null)
            {
                string verNumType = result.Data.versionNum;
                // Only the part after the last dot is compared, as an integer: server "1.0.235"
                // against local "1.0.230" gives 235 > 230, so an upgrade is offered.
                string newVersion = verNumType.Substring(verNumType.LastIndexOf('.') + 1);
                string oldVersion = Utils.GetPOSVersion().Substring(Utils.GetPOSVersion().LastIndexOf('.') + 1);
                int newVersionNo = ConvertData.GetIntValue(newVersion);
                if (ConvertData.GetIntValue(oldVersion) < newVersionNo)
                {
                    //是否强制更新
                    bool isConfirmUpgrade = false;
                    // An isForceUpgrade of "0" lets the user decline in FrmConfirmUpgrade; any
                    // other value upgrades without asking.
                    if (result.Data.isForceUpgrade.Equals("0"))
                    {
                        using (FrmConfirmUpgrade frm = new FrmConfirmUpgrade())
                        {
                            frm.VersionRemark = result.Data.verDesc;
                            frm.VersionNum = result.Data.versionNum;
                            frm.ShowDialog();
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                isConfirmUpgrade = true;
                            }
                        }
                    }
                    else
                    {
                        isConfirmUpgrade = true;
                    }
                    if (isConfirmUpgrade)
                    {
                        // 设置自动升级时的版本号
                        string _beforeVer = "软件升级前版本号:" + Utils.GetPOSVersion();
                        // The version before the upgrade is logged so it can be traced later.
                        TLog.Log.SaveLogByBusiness(_beforeVer);

                        using (FrmDownVersions frm = new FrmDownVersions()) //升级UI
                        {
                            frm.outDownUrl = result.Data.outDownUrl;
                            frm.VersionId = result.Data.id;
                            // FrmDownVersions gets the download URL and version id; Yes from it
                            // means the download finished, and the program closes.
                            frm.IsForceUpgrade = "0";
                            frm.ShowDialog();
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes) //确认更新
                            {
                                //关闭软件
                                CommonFormSet.CloseSoft();
                            }
                        }
                    }
                }
                else
                {
                    // An equal or higher local number is reported as already up to date.
                    DrasaRiaMessageBox.ShowMsg("已是最新版本.");
                    return;
                }
            }
            else if (result.IsSuccess && result.Data == null && !string.IsNullOrEmpty(result.ErrorMessage))
            {
                // A successful reply with no data and an error message is also shown as already up
                // to date; with no error message nothing is shown.
                DrasaRiaMessageBox.ShowMsg("已是最新版本.");
                return;
            }
        }
        /// <summary>
        /// 检查升级
        /// </summary>
        private void CheckUpgrade()
        {
            // Without a store system code there is nothing to compare, so the check is skipped.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            string strNoFormatNewVer = APICommonData.GetInstance().NewVersion?.versionNum;
            //取出当前软件版本
            string currentVer = Utils.GetPOSVersion().ToUpper();
            // Nothing happens until G_YunVersion, the cloud version, has a value.
            if (!string.IsNullOrEmpty(G_YunVersion))
            {
                // A local version containing "V" or "FK" that is behind the cloud number cannot be
                // upgraded in place: for example local "FK1.2.100" against cloud "2.0.101"
                // compares 100 < 101, so the user is told to reinstall and the program closes.
                if (currentVer.Contains("V") || currentVer.Contains("FK"))                   //假如当前软件版本中有"V"或"FK"则视为跨大版本
                {
                    string verNumType = G_YunVersion;
                    string newVersion = verNumType.Substring(verNumType.LastIndexOf('.') + 1);
                    string oldVersion = currentVer.Substring(currentVer.LastIndexOf('.') + 1);
                    int newVersionNo = ConvertData.GetIntValue(newVersion);
                    if (ConvertData.GetIntValue(oldVersion) < newVersionNo)
                    {
                        try
                        {
                            // Errors from the message or from opening the download page are
                            // swallowed, so the program still closes.
                            DrasaRiaMessageBox.ShowMsg("检测到您软件当前版本必须升级才能使用,因为是跨版本升级\r\n请前往爱宝官方网站下载稳定版本\r\n,不能覆盖安装,需全新安装到新目录后使用!", "提示", new int[] { 20 });

                            Process.Start(@"http://vendor.example/xiazai/showdownload.php?lang=cn&id=179");
                        }
                        catch { }
                        CommonFormSet.CloseSoft();
                        return;
                    }
                }
                else
                {
                    string verNumType = G_YunVersion;
                    string newVersion = verNumType.Substring(verNumType.LastIndexOf('.') + 1);
                    string oldVersion = currentVer.Substring(currentVer.LastIndexOf('.') + 1);
                    int newVersionNo = ConvertData.GetIntValue(newVersion);
                    // For other local versions a newer cloud number starts the Release upgrade
                    // path in AutoUpgrade.
                    if (ConvertData.GetIntValue(oldVersion) < newVersionNo)
                    {
                        AutoUpgrade(NewVer.Release);
                    }
                }
            }
        }
        #endregion
        #region 下载优惠券类从云端
        /// <summary>
        /// 下载优惠券类从云端
        /// </summary>
        private void DownYunCouponHAll()
        {
            // Loads the store's coupon list from the cloud into SysConfig; any exception is
            // swallowed and the old list stays.
            try
            {
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    ResultModel<ResultCouponData> result = null;
                    // The request uses the base form's StoreId, once the store system code is
                    // known to be set.
                    result = CouponBLL.GetInstance().GetCouponHPage(base.StoreId);
                    if (result == null)
                        return;
                    // On failure the transport ErrorMessage is logged in preference to the
                    // server's msg.
                    if (!result.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError(result.ErrorMessage);
                            return;
                        }
                        else if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                        {
                            TLog.Log.SaveLogByError(result.Data.msg);
                            return;
                        }
                    }
                    else if (result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
                    {
                        // A success with code "0" carries the coupons as a JSON string in records.
                        string records = result.Data.records;
                        //转换List<KeyValue>对象
                        JsonFile<List<CouponH>> jBarCode = new JsonFile<List<CouponH>>();
                        List<CouponH> cpouhList = jBarCode.GetInstanceByStr(records);
                        ///按照获取时间排序
                        if (cpouhList != null && cpouhList.Count > 0)
                        {
                            // Coupons are sorted by createdTime, oldest first, before they replace
                            // the shared list; an empty or unparsed list leaves the old list in
                            // place.
                            cpouhList = cpouhList.OrderBy(p => p.createdTime).ToList();
                            SysConfig.GetInstance().pCouponHList = cpouhList;
                        }
                    }
                    else
                    {
                        // A success with any other code is logged the same way as a failure.
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError(result.ErrorMessage);
                            return;
                        }
                        else if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                        {
                            TLog.Log.SaveLogByError(result.Data.msg);
                            return;
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        #region 下载云端广告海报
        /// <summary>
        /// 下载云端广告海报
        /// </summary>
        private void DownYunPoster()
        {
            //经验证，如果订阅了优选版但没有广告功能 ，当前门店无法通过验证，调用结果直接返回空，故实际有这个功能的才会进行此操作
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && APICommonData.GetInstance().tokenReturn != null
                         && APICommonData.GetInstance().tokenReturn.data != null)
            {
                // The download runs on a background thread so the login form stays responsive and
                // the thread does not keep the process alive at exit.
                System.Threading.Thread adThr = new System.Threading.Thread(new ThreadStart(DownYunScreenPosterThread));
                adThr.IsBackground = true;
                adThr.Start();
            }
        }
        /// <summary>
        /// 下载云端副屏广告素材
        /// </summary>
        private void DownYunScreenPosterThread()
        {
            try
            {
                // The last poster update time stored in the INI file is sent to the server; when
                // none is stored "1999-01-01" is sent, so the first run asks for all material.
                string strdownloadTime = INIFile.GetInstance().IniReadValue("POS", INIType.yunyyscreenlastyunupdatetime.ToString());
                string downloadTime = string.IsNullOrEmpty(strdownloadTime) ? "1999-01-01" : strdownloadTime;
                ResultModel<ResultComDataBinDing> result = new ResultModel<ResultComDataBinDing>();
                result = ImageUploading.GetYunScreenPoster(APICommonData.GetInstance().loginToken.storeId, downloadTime);
                if (!result.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("下载云端广告素材失败");
                    TLog.Log.SaveLogByError(result.Data.msg);
                    return;
                }
                JsonFile<List<YunScreenPoster>> jsonFile = new JsonFile<List<YunScreenPoster>>();
                // A data string of "[]" means no new material, and the local poster folder is
                // kept.
                if (result.Data.data != null && result.Data.data != "[]" && !string.IsNullOrEmpty(result.Data.data))
                {
                    // The old poster folder is cleared before the new list is parsed, so only the
                    // current material remains after download.
                    Utils.DeleteDir(@"\Img\ScreenPosterImage\");
                    List<YunScreenPoster> lstScreenPoster = jsonFile.GetInstanceByStr(result.Data.data).ToList();
                    if (lstScreenPoster != null && lstScreenPoster.Count > 0)
                    {
                        // The first poster carries the ad type, the new update time and the screen
                        // settings for the whole list.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.YunScreenAdsTunOffType, lstScreenPoster[0].advertType == null ? "" : lstScreenPoster[0].advertType);//0为开启云端广告
                        SysConfig.GetInstance().SysINIData.YunScreenAdsTunOffType = lstScreenPoster[0].advertType;
                        // Only the first ten characters of lastUpdateTime are stored, the date
                        // part, and an empty value stores "1999-01-01" again.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.yunyyscreenlastyunupdatetime, string.IsNullOrEmpty(lstScreenPoster[0].lastUpdateTime) ? "1999-01-01" : lstScreenPoster[0].lastUpdateTime.Substring(0, 10));
                        //更新本地副屏参数配置
                        SetLocaScreen(lstScreenPoster[0]);
                    }
                    // Images are fetched after the settings are saved, for every poster in the
                    // list.
                    GetYunScreenPoster(lstScreenPoster);
                }
                else
                {
                    // With no new data, a missing Data object or a server msg is logged.
                    if (result.Data == null)
                    {
                        TLog.Log.SaveLogByError("云端广告下载素材:API返回数据为空!");
                        return;
                    }
                    if (!string.IsNullOrEmpty(result.Data.msg))
                    {
                        TLog.Log.SaveLogByError("云端广告下载素材:" + result.Data.msg);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the thread is logged with its message instead of being thrown.
                TLog.Log.SaveLogByError("云端广告下载素材:" + e.Message);
            }
        }

        /// <summary>
        /// 设置本地副屏参数
        /// </summary>
        /// <param name="yunScreenPoster"></param>
        private void SetLocaScreen(YunScreenPoster yunScreenPoster)
        {
            // Applies the cloud's secondary-screen settings locally; without attributeJson only an
            // error is logged.
            if (!string.IsNullOrEmpty(yunScreenPoster.attributeJson))
            {
                JsonFile<ScreenJson> jsonFile = new JsonFile<ScreenJson>();
                ScreenJson screenJson = jsonFile.GetInstanceByStr(yunScreenPoster.attributeJson);
                SecondaryScreenMaster secondaryScreenMaster = new SecondaryScreenMaster();
                // Text flags count as on only when they equal "true" exactly; "True" or null count
                // as off.
                secondaryScreenMaster.OpenTwoScreen = screenJson.openTwoScreen == "true" ? "Y" : "N";
                secondaryScreenMaster.PlayWaitTime = screenJson.playWaitTime;
                secondaryScreenMaster.WeiComeTitle = screenJson.weiComeTitle;
                secondaryScreenMaster.PlayPicOrRadio = screenJson.playPicOrRadio;
                // Files point at the same Img\ScreenPosterImage folder that the poster thread
                // clears and fills.
                secondaryScreenMaster.FilesPath = Application.StartupPath + @"\Img\ScreenPosterImage\";

                // INI and memory settings are updated only when the secondary-screen record saves
                // successfully.
                if (SecondaryScreenBLL.GetInstance().SaveSecondaryScreen(secondaryScreenMaster))
                {
                    string strsecondScreenType = screenJson.secondScreenType;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SecondScreenType, strsecondScreenType);
                    SysConfig.GetInstance().SysINIData.SecondScreenType = strsecondScreenType;
                    string _screenCustHidden = screenJson.screenCustHidden;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.ScreenCustHidden, _screenCustHidden);
                    // ScreenCustHidden, OpenDisplayWeight and ShowPayCode are saved to the INI
                    // file as the raw text but held in memory as booleans.
                    SysConfig.GetInstance().SysINIData.ScreenCustHidden = _screenCustHidden == "true" ? true : false;

                    // The other flags are turned into "1" or "0" and kept the same way in both the
                    // INI file and SysINIData.
                    string _secondShowCustAmt = screenJson.secondShowCustAmt == "true" ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.SecondShowCustAmt, _secondShowCustAmt);
                    SysConfig.GetInstance().SysINIData.SecondShowCustAmt = _secondShowCustAmt;

                    string _closeFuPintItemImg = screenJson.closeFuPintItemImg == "true" ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.CloseFuPintItemImg, _closeFuPintItemImg);
                    SysConfig.GetInstance().SysINIData.CloseFuPintItemImg = _closeFuPintItemImg;

                    string _isShowItems = screenJson.isShowItems == "true" ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowItems, _isShowItems);
                    SysConfig.GetInstance().SysINIData.IsShowItems = _isShowItems;

                    string _closeItemTtlAmt = screenJson.closeItemTtlAmt == "true" ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.CloseItemTtlAmt, _closeItemTtlAmt);
                    SysConfig.GetInstance().SysINIData.CloseItemTtlAmt = _closeItemTtlAmt;


                    string _imgFullScreen = screenJson.imgFullScreen == "true" ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.ImgFullScreen, _imgFullScreen);
                    SysConfig.GetInstance().SysINIData.ImgFullScreen = _imgFullScreen;

                    string _openDisplayWeight = screenJson.openDisplayWeight;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.OpenDisplayWeight, _openDisplayWeight);
                    SysConfig.GetInstance().SysINIData.OpenDisplayWeight = _openDisplayWeight == "true" ? true : false;

                    string _showPayCode = screenJson.showPayCode;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.ShowPayCode, _showPayCode);
                    SysConfig.GetInstance().SysINIData.ShowPayCode = _showPayCode == "true" ? true : false;


                }

            }
            else
            {
                TLog.Log.SaveLogByError("云端广告下载素材:API返回数据中attributeJson为空!");
            }
        }
        /// <summary>
        /// 下载广告素材图片
        /// </summary>
        /// <param name="YunScreenPosterList"></param>
        private void GetYunScreenPoster(List<DrasaRia.API.YunScreenPoster> YunScreenPosterList)
        {
            // Downloads each poster's material by URL into a file named after materialName.
            try
            {
                foreach (YunScreenPoster yunScreenPoste in YunScreenPosterList)
                {
                    string outDownUrl = string.Empty;
                    string fileNamePath = string.Empty;
                    outDownUrl = yunScreenPoste.materialUrl;
                    fileNamePath = yunScreenPoste.materialName;
                    //服务器图片路径
                    if (!string.IsNullOrEmpty(outDownUrl) && !string.IsNullOrEmpty(fileNamePath))
                    {
                        // Posters without a URL or a name are skipped; an exception stops the
                        // remaining downloads without any message.
                        ImageUploading.DownYunScreenPosterUrl(outDownUrl, fileNamePath);
                    }

                }
            }
            catch
            {

            }
        }
        #endregion
        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbluppassword_Click(object sender, EventArgs e)
        {
            // The change-password dialog opens with the typed user id, on top of this form.
            using (FrmUpdatePassword fm = new FrmUpdatePassword(txtUserId.Text))
            {
                fm.StartPosition = FormStartPosition.CenterParent;
                fm.ShowInTaskbar = false;
                fm.TopMost = true;
                fm.ShowDialog();

                // After a successful change the staff list is reloaded, so the new password is
                // used at login.
                if (fm.DialogResult == DialogResult.Yes)
                {
                    AllStaffData();
                }
            }
        }



        #endregion
        /// <summary>
        /// 生成快捷方式
        /// </summary>
        public void Shortcuts()
        {
            // Writes an Internet shortcut to the cloud back office on the desktop, replacing any
            // file of the same name.
            try
            {
                using (StreamWriter vWrt = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\云收银后台.url"))
                {
                    string path = (APICommonData.HttpRegURL??"").Split(new string[] {"://"}, StringSplitOptions.RemoveEmptyEntries)[1];
                    vWrt.WriteLine("[InternetShortcut]");
                    // The URL line is built from "https:" plus the host and the fixed login path.
                    vWrt.WriteLine(@"URL=https:\" + path + @"\#\passport\login");
                    vWrt.WriteLine("ShowCommand=3");
                    vWrt.WriteLine("IconIndex=0");
                    // The icon comes from DrasaRiaYun.ico in the lower-cased program folder.
                    vWrt.WriteLine(@"IconFile=" + Application.StartupPath.ToLower() + @"\DrasaRiaYun.ico");
                    vWrt.Flush();
                }
                DrasaRiaMessageBox.ShowMsg("云收银后台快捷方式已生成!");

            }
            catch { DrasaRiaMessageBox.ShowMsg("云收银后台快捷方式生成错误!"); }
        }

        /// <summary>
        /// Clicking the shortcut label writes the same desktop shortcut as F11.
        /// </summary>
        private void lblYunShortcuts_Click(object sender, EventArgs e)
        {
            Shortcuts();
        }

    }

	#endregion  登录按钮单击事件
}
