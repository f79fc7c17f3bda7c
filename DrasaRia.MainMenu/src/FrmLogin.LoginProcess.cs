/*
 * Runs a login attempt for the login form. It checks the typed staff code and password against the
 * cached staff list, then checks account state, staff type and bound machine addresses. On success
 * it records the signed-in staff in the shared SysConfig, CommonParam and APICommonData singletons
 * and in the POS section of the INI file. Any failed check shows a message, moves focus and
 * returns, so nothing below it runs. Afterwards it may require a shift handover, hides the login
 * form and starts UpdateYunParam on a background thread. Finally it picks one main cashier window
 * from the store's trade type, the POS type and the screen size.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public partial class FrmLogin : BaseForm
    {
        /// <summary>
        /// 登录操作
        /// </summary>
        private void LoginSys()
        {
            // Both inputs are trimmed, so leading or trailing spaces never reach the lookup or the
            // hash.
            string snStaff = this.txtUserId.Text.Trim();
            string pwd = this.txtPassword.Text.Trim();
            if (string.IsNullOrEmpty(snStaff))
            {
                DrasaRiaMessageBox.ShowMsg("用户名不允许为空.", "登录");
                this.txtUserId.Focus();
                return;
            }
            // When FreeLogin is set the password may be empty. The same flag later skips the hash
            // comparison, so in that mode the password is never checked.
            if ((!this.FreeLogin) && string.IsNullOrEmpty(pwd))
            {
                DrasaRiaMessageBox.ShowMsg("密码不允许为空.", "登录");
                this.txtPassword.Focus();
                return;
            }
            //防止员工[1001]登录收银机,导致无法管理员账户登录
            if (SysConfig.GetInstance().G_StoreInfo.includeMainStore && string.Compare(snStaff, "1001", true) == 0 && string.Compare(INIFile.GetInstance().IniReadValue("POS", INIType.POS.ToString()), "1", true) == 0)
            {
                // This refusal needs all three conditions: the store includes a main store, the
                // code is 1001 in any letter case, and the INI entry keyed by the INIType.POS name
                // reads "1". Otherwise 1001 goes through the normal checks below.
                DrasaRiaMessageBox.ShowMsg("管理员[1001]禁止登录收银端.", "登录");
                this.txtUserId.Focus();
                return;
            }
            StaffMaster staffModel = null;
            try
            {
                // The match ignores case and the first hit wins, so "a01" finds "A01". If
                // G_LstStaff itself is null, FirstOrDefault throws ArgumentNullException, which
                // the outer catch turns into the generic failure message.
                staffModel = this.G_LstStaff.FirstOrDefault(p => string.Compare(p.StaffCode, snStaff, true) == 0);
                if (staffModel == null)
                {// 无效员工
                    // With login logging on, every known staff code is written comma-joined (for
                    // example "A01,A02,") next to the typed code. This shows whether the list was
                    // empty or the code was simply absent.
                    if (SysConfig.GetInstance().IsLoginLog)
                    {
                        string staffinfos = string.Empty;
                        if (G_LstStaff != null && G_LstStaff.Count > 0)
                        {
                            for (int j = 0; j < G_LstStaff.Count; j++)
                            {
                                staffinfos += G_LstStaff[j].StaffCode + ",";
                            }
                            Log.SaveLogByBusiness("当前员工编号:" + snStaff + ",所有员工编号字符:" + staffinfos);
                        }
                        else
                        {
                            Log.SaveLogByBusiness("当前员工编号:" + snStaff + ",员工对象this.G_LstStaff为空!");
                        }
                    }
                    Log.SaveLogByBusiness(string.Format("登录：[{0}]登录系统失败.", snStaff));
                    DrasaRiaMessageBox.ShowMsg("用户名不存在,请重新输入.", "登录");
                    this.txtUserId.Focus();
                    return;
                }
                // staffModel is the same object held in G_LstStaff, so this overwrite stays in the
                // cached list even if the password check right after fails.
                if (staffModel.StaffCode == "1001")
                {
                    staffModel.CommonCommission = "9000,9001";//统一处理管理员权限
                }
                // The stored password is compared with this MD5 string ignoring case, so upper-
                // and lowercase hex forms of the same hash both match.
                string strMd5Pwd = CommonAPI.MD5ToString(pwd);//转码后密码
                if (string.Compare(staffModel.Password, strMd5Pwd, true) != 0 && !this.FreeLogin)
                {
                    DrasaRiaMessageBox.ShowMsg("密码错误，请重新输入.", "登录");
                    this.txtPassword.Clear();
                    this.txtPassword.Focus();
                    return;
                }
                // Checks run in a fixed order: password, disabled flag, staff type, then machine
                // binding. A disabled account with a wrong password therefore gets the password
                // message first.
                if (staffModel.Disabled == 1)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("帐户[{0}]已经停用,请到云后台员工管理启用", staffModel.StaffCode), "登录");
                    this.txtUserId.Focus();
                    this.txtUserId.SelectAll();
                    return;
                }
                // Only type codes A and C pass, in any letter case. An empty or null StaffTypeNo
                // compares unequal to both and is refused.
                if (string.Compare(staffModel.StaffTypeNo, "A", true) != 0 && string.Compare(staffModel.StaffTypeNo, "C", true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("只允许管理员和收银员登录系统.", "登录");
                    this.txtUserId.Focus();
                    this.txtUserId.SelectAll();
                    return;
                }
                // An empty userMacIp means the account is bound to no machine. Otherwise it is a
                // comma-separated list, and at least one entry must match this machine's address.
                if (!string.IsNullOrEmpty(staffModel.userMacIp))
                {
                    string macAddress = SysConfig.GetMacAddress();
                    // Every character outside A-Z, a-z and 0-9 is stripped from both sides before
                    // comparing. So "00-1A-2B-3C-4D-5E" and "00:1A:2B:3C:4D:5E" both become
                    // "001A2B3C4D5E" and match. Letter case is kept, so the comparison is
                    // case-sensitive.
                    Regex reg = new Regex("[^a-zA-Z0-9]");
                    bool mcnFlag = false;
                    string[] mcnStr = staffModel.userMacIp.Split(',');
                    for (var i = 0; i < mcnStr.Length; i++)
                    {
                        string mcnone = reg.Replace(mcnStr[i], "");
                        string mctwo = reg.Replace(macAddress, "");
                        if (mcnone == mctwo)
                        {
                            mcnFlag = true;
                        }
                    }
                    // Unlike the other refusals, this one moves no focus and clears no field.
                    if (!mcnFlag)
                    {
                        DrasaRiaMessageBox.ShowMsg("员工账号仅允许在指定机器登陆.", "登录");
                        return;
                    }
                }
                Log.SaveLogByBusiness(string.Format("登入：[{0}]成功登入系统.", staffModel.StaffCode));
                #region 临时解决方案
                // The trimmed password is stored in memory and in the INI only while auto login is
                // on. With it off, both copies are blanked, so an earlier stored value does not
                // remain.
                if (SysConfig.GetInstance().SysINIData.IsOpenAutoLogin == "1")
                {
                    SysConfig.GetInstance().SysINIData.AutoLoginPassword = pwd;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AutoLoginPassword, pwd);
                }
                else
                {
                    SysConfig.GetInstance().SysINIData.AutoLoginPassword = "";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AutoLoginPassword, "");
                }
                // LoginAccount is read here, before the RememberMe block below rewrites the INI
                // entry, so it compares against the account saved by an earlier login. A different
                // staff code resets HasLoginFailedTimes to "0".
                var loginAccount = SysConfig.GetInstance().SysINIData.LoginAccount;
                if (string.Compare(snStaff.Trim(), loginAccount, true) != 0)
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.HasLoginFailedTimes, "0");
                }
                #endregion
                // From here on SysConfig.G_LoginStaff is the shared current-staff object.
                // IsMangePerm below is written through it, and it is the same object as
                // staffModel.
                SysConfig.GetInstance().G_LoginStaff = staffModel;//当前登录员工
                //记录常用API收银员参数
                APICommonData.GetInstance().loginCashier = staffModel.StaffCode;
                #region //获取员工管理员权限
                string[] cashierCommissionGroup = null;
                if (!string.IsNullOrEmpty(staffModel.CashierCommission))
                {
                    cashierCommissionGroup = staffModel.CashierCommission.Split(',');
                }
                if (cashierCommissionGroup != null && cashierCommissionGroup.Length > 0)
                {
                    // IsMangePerm becomes 1 when any comma-separated entry equals one of "51" to
                    // "58" exactly. Entries are not trimmed, so "12,53" gives 1 while "12, 53"
                    // gives 0. An empty or null CashierCommission gives 0.
                    var mangePermFlag = cashierCommissionGroup.FirstOrDefault(p => { return p.CompareTo("51") == 0 || p.CompareTo("52") == 0 || p.CompareTo("53") == 0 || p.CompareTo("54") == 0 || p.CompareTo("55") == 0 || p.CompareTo("56") == 0 || p.CompareTo("57") == 0 || p.CompareTo("58") == 0; });
                    SysConfig.GetInstance().G_LoginStaff.IsMangePerm = mangePermFlag == null ? 0 : 1;
                }
                else
                {
                    SysConfig.GetInstance().G_LoginStaff.IsMangePerm = 0;
                }
                #endregion
                //是否记录账号
                if (SysConfig.GetInstance().SysINIData.RememberMe)
                {
                    // With RememberMe on, the matched StaffCode (as stored, not as typed) is saved
                    // for the next start. With it off, the saved account is cleared.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.LoginAccount, staffModel.StaffCode);
                }
                else
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.LoginAccount, string.Empty);
                }

                try
                {
                    //修改登陆成功 重置此次登录次数
                    INIFile.GetInstance().IniWriteValue("POS", INIType.LoginFailedTimes, "0");
                    // IsOperationDataTrans "0" marks that this one-time step has not run. Both
                    // branches set it to "1" in memory and in the INI, so later logins skip the
                    // block.
                    if (SysConfig.GetInstance().SysINIData.IsOperationDataTrans == "0")
                    {
                        string creatTime = SysConfig.GetInstance().G_StoreInfo.CreatedTime;//店铺创建时间
                        // Only stores created on or after this fixed cutoff also get
                        // IsOpenDataTransfer switched on.
                        DateTime MonthBuyTimeIntroduce = new DateTime(2021, 01, 01, 00, 00, 00);
                        // CreatedTime is parsed with Convert.ToDateTime. A null value gives
                        // DateTime.MinValue, which takes the else branch. An unparsable value
                        // throws; the inner catch logs it, downPYPDll is skipped and login
                        // continues.
                        if (Convert.ToDateTime(creatTime) >= MonthBuyTimeIntroduce)
                        {
                            SysConfig.GetInstance().SysINIData.IsOpenDataTransfer = "1";
                            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenDataTransfer, "1");
                            SysConfig.GetInstance().SysINIData.IsOperationDataTrans = "1";
                            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOperationDataTrans, "1");
                        }
                        else
                        {
                            SysConfig.GetInstance().SysINIData.IsOperationDataTrans = "1";
                            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOperationDataTrans, "1");
                        }
                    }
                    downPYPDll();
                }
                #region catch
                catch (Exception ex)
                {
                    // Errors in this inner block are only logged, so the login still succeeds.
                    Log.SaveLogByError("店铺登录时对 退出系统时自动上传数据 配置进行操作" + ex);
                }
                #endregion catch
            }
            catch (Exception ex)
            {
                // Any other exception during validation or state recording ends the attempt here.
                // This happens before the handover check and before the login form is hidden.
                Log.SaveLogByError(ex.Message);
                DrasaRiaMessageBox.ShowMsg("登录失败." + Environment.NewLine + ex.Message, "登录");
                return;
            }
            // Self-service ("A") asks for a handover only when auto handover is enabled, "B" never
            // asks, and every other POS type always asks. A false result from IsHandover stops
            // here with the login form still shown.
            if (SysConfig.POSType == "A")//自助
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenAutoHandover == "1")//是否开启交接班
                {
                    if (!IsHandover())
                    {
                        return;
                    }
                }
            }
            else if (SysConfig.POSType != "A" && SysConfig.POSType != "B")
            {
                if (!IsHandover())
                {
                    return;
                }
            }
            // The login form is only hidden, not closed. It stays alive while the main windows
            // below are shown as dialogs or modeless forms.
            this.Hide();
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // UpdateYunParam runs on a background thread so login is not blocked. IsBackground
                // means the thread does not keep the process alive after the windows close. It is
                // skipped when the store system code is null.
                System.Threading.Thread _loginxy = new Thread(new ThreadStart(UpdateYunParam));
                _loginxy.IsBackground = true;
                _loginxy.Start();
            }
            //自助收银需要开启交接班
            if (SysConfig.POSType == "A")//自助
            {
                // Self-service copies the terminal's NeedHandover flag only when auto handover is
                // on. Otherwise both SysConfig and CommonParam are forced to false, whatever the
                // terminal setting. Other POS types always copy the terminal flag.
                if (SysConfig.GetInstance().SysINIData.IsOpenAutoHandover == "1")
                {//开启自助收银交接班
                    CommonParam.GetInstance().NeedHandover = SysConfig.GetInstance().NeedHandover;
                }
                else
                {//不开启自助收银交接班
                    //无论终端机[交接班]=0/1，自助方式一律为0
                    SysConfig.GetInstance().NeedHandover = false;
                    CommonParam.GetInstance().NeedHandover = false;
                }
            }
            else
            {
                CommonParam.GetInstance().NeedHandover = SysConfig.GetInstance().NeedHandover;
            }
            CommonParam.GetInstance().SysINIData = SysConfig.GetInstance().SysINIData;
            CommonParam.GetInstance().POSId = this.POSId;
            // TradeType is captured here, before some branches below overwrite
            // G_StoreInfo.TradeType with "fs" or "sv". All later routing therefore uses the value
            // from login time.
            string TradeType = SysConfig.GetInstance().G_StoreInfo.TradeType;//店铺行业
            string isLoginUpIndustry = SysConfig.GetInstance().SysINIData.LoginUpIndustry;//登入是否检测上传行业
            //快速收银
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Multis && SysConfig.PosType == PosTypes.WeightWeighting)
            {
                // These mode blocks test the PosType enum, while later branches test the POSType
                // string. Each shows its window modally and then calls CloseSoft, but no return
                // follows, so routing below is still reached if control comes back.
                using (FrmScMain frmShowSc = new FrmScMain())
                {
                    frmShowSc.WindowState = FormWindowState.Maximized;
                    frmShowSc.StartPosition = FormStartPosition.CenterScreen;
                    frmShowSc.ShowDialog();
                    CommonFormSet.CloseSoft();
                }
            }
            //扫秤
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Multis && SysConfig.PosType == PosTypes.ArtificialWeighing)
            {
                using (FrmScMainExt frmShowSc = new FrmScMainExt())
                {
                    CreateSecod();//创建线程，从U盘找到日志
                    Log.SaveLogByBusiness("餐饮人工称重模式开始运行");
                    frmShowSc.WindowState = FormWindowState.Maximized;
                    frmShowSc.StartPosition = FormStartPosition.CenterScreen;
                    frmShowSc.ShowDialog();
                    CommonFormSet.CloseSoft();
                }
            }
            #region 【自助收银】特殊模式 2017-05-15
            //自助收银
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Retail&&SysConfig.PosType== PosTypes.SelfHelp)
            {
                using (FrmTcMain frmShowCf = new FrmTcMain())
                {
                    frmShowCf.WindowState = FormWindowState.Maximized;
                    frmShowCf.StartPosition = FormStartPosition.CenterScreen;
                    frmShowCf.ShowDialog();
                    CommonFormSet.CloseSoft();
                }
            }
            #endregion
            //启动时 2 收银界面,行业, 生鲜,服装,烘焙,快餐奶茶
            if (TradeType.Equals("1") && isLoginUpIndustry.Equals("1") && SysConfig.GetInstance().SysINIData.AiBrandType != "6" && SysConfig.GetInstance().SysINIData.AiBrandType != "8")
            {
                // A store with TradeType "1", LoginUpIndustry "1" and an AiBrandType other than
                // "6" or "8" opens the fresh-produce window here. This applies only to Full or
                // Touch POS types; other types fall through to the TradeType routing below.
                if (SysConfig.PosType== PosTypes.Full || SysConfig.PosType == PosTypes.Touch)
            {
                //新款生鲜收银界面
                Rectangle rectPrimary = Screen.PrimaryScreen.Bounds;
                // Only the primary screen width is checked. Anything under 1024 pixels refuses to
                // open, and the login form stays hidden.
                if (rectPrimary.Width < 1024)
                {
                    DrasaRiaMessageBox.ShowMsg("此行业不支持较低分辨率！\r\n请尽快升级新硬件,以达到更好体验！");
                    return;
                }
                FrmFreshMain frmfreshmain = new FrmFreshMain();
                SysConfig.GetInstance().G_StoreInfo.TradeType = "fs";
                // Reading Handle forces the window handle to be created before the form is shown.
                // The handle is kept in FrmIntPtr.
                FrmIntPtr = frmfreshmain.Handle;
                frmfreshmain.StartPosition = FormStartPosition.CenterScreen;
                frmfreshmain.WindowState = FormWindowState.Maximized;
                CreateSecod();//创建线程，从U盘找到日志
                Log.SaveLogByBusiness("生鲜行业开始运行");
                frmfreshmain.ShowDialog();
                CommonFormSet.CloseSoft();
                return;
            }
            }
            // This branch takes bakery ("HP") and fast-food ("KC") stores in any letter case. It
            // takes clothing ("3") stores only when they are not self-service and
            // IsClothingLoadMsMain is "1".
            if (TradeType.Equals("HP", StringComparison.CurrentCultureIgnoreCase) 
                || TradeType.Equals("KC", StringComparison.CurrentCultureIgnoreCase) 
                || (TradeType.Equals("3", StringComparison.CurrentCultureIgnoreCase) && SysConfig.POSType != "A"
                && SysConfig.GetInstance().SysINIData.IsClothingLoadMsMain == "1"))
            {//分辨率低于1024*768 禁止运行
                if (SysConfig.POSType == "A")
                {
                    Rectangle rect = Screen.PrimaryScreen.Bounds;
                    // Self-service opens the selection window only on an exact 1080×1920 primary
                    // screen. Any other size leaves this branch with no window opened.
                    if (rect.Width == 1080 && rect.Height == 1920)
                    {
                        Form frm = new FrmAndroidSelect();
                        frm.StartPosition=FormStartPosition.Manual;//设置弹窗位置
                        frm.ShowDialog();
                        CommonFormSet.CloseSoft();
                        return;
                    }
                }
                else if (SysConfig.POSType == "B")
                {
                    // Barcode-scale mode uses Show rather than ShowDialog, so this method returns
                    // at once with the form open and without calling CloseSoft.
                    FrmBarcodeMain frm = new FrmBarcodeMain();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.WindowState = FormWindowState.Maximized;
                    Log.SaveLogByBusiness(string.Format("{0}AI条码秤模式开始运行", "烘焙"));
                    CreateSecod();//创建线程，从U盘找到日志
                    frm.Show();
                    return;
                }
                else
                {
                    Rectangle rect = Screen.PrimaryScreen.Bounds;
                    if (rect.Width < 1024)
                    {
                        DrasaRiaMessageBox.ShowMsg("此行业不支持较低分辨率！\r\n请尽快升级新硬件,以达到更好体验！");
                        return;
                    }
                    Screen[] screens = Screen.AllScreens;
                    #region 双屏运行
                    // Dual-screen mode needs IsReveScreen "1" and at least two screens. The window
                    // ends up at screens[1].Bounds.Location, which is assigned just before showing
                    // and replaces the Left and Top set earlier.
                    if (SysConfig.IsReveScreen == "1" && screens.Length > 1)
                    {
                        FrmMsMain frmMsMain = new FrmMsMain();
                        frmMsMain.Left = screens[1].Bounds.Width;
                        frmMsMain.Top = screens[1].Bounds.Height;
                        frmMsMain.StartPosition = FormStartPosition.CenterScreen;
                        frmMsMain.WindowState = FormWindowState.Maximized;
                        string industry = "";
                        // This choice only sets the label written to the business log; the same
                        // window opens whichever label is picked.
                        if (TradeType.Equals("hp"))
                        {
                            industry = "烘焙";
                        }
                        else if (TradeType.Equals("3"))
                        {
                            industry = "服装";
                        }
                        else
                        {
                            industry = "快餐奶茶";
                        }
                        Log.SaveLogByBusiness(string.Format("{0}1行业开始运行",industry));
                        CreateSecod();//创建线程，从U盘找到日志
                        frmMsMain.Location = screens[1].Bounds.Location;
                        frmMsMain.ShowDialog();
                        CommonFormSet.CloseSoft();
                        return;
                    }
                    #endregion
                    // On the single-screen path the window is maximized and centered on the
                    // default screen, and its handle is kept in FrmIntPtr.
                    FrmMsMain frmMsMainOne = new FrmMsMain();
                    FrmIntPtr = frmMsMainOne.Handle;
                    frmMsMainOne.StartPosition =  FormStartPosition.CenterScreen;
                    frmMsMainOne.WindowState =FormWindowState.Maximized;
                    string strIndustry = "";
                    if (TradeType.Equals("hp"))
                    {
                        strIndustry = "烘焙";
                    }
                    else if (TradeType.Equals("3"))
                    {
                        strIndustry = "服装";
                    }
                    else
                    {
                        strIndustry = "快餐奶茶";
                    }
                    Log.SaveLogByBusiness(string.Format("{0}行业开始运行", strIndustry));
                    CreateSecod();//创建线程，从U盘找到日志
                    frmMsMainOne.ShowDialog();
                    CommonFormSet.CloseSoft();
                    return;
                }
            }
            else if (TradeType.Equals("FS", StringComparison.CurrentCultureIgnoreCase))
            {
                // Fresh-produce routing: "B" opens the barcode window modelessly. Every other type
                // must pass the 1024-pixel width check. Then "M" gets the fresh window, "T" the
                // grid window, and the rest are chosen by screen size and shape.
                if (SysConfig.POSType == "B")
                {
                    FrmBarcodeMain frm = new FrmBarcodeMain();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.WindowState = FormWindowState.Maximized;
                    Log.SaveLogByBusiness(string.Format("{0}AI条码秤模式开始运行", "生鲜"));
                    CreateSecod();//创建线程，从U盘找到日志
                    frm.Show();
                    return;
                }
                else
                {
                    Rectangle rect = Screen.PrimaryScreen.Bounds;
                    if (rect.Width < 1024)
                    {
                        DrasaRiaMessageBox.ShowMsg("此行业不支持较低分辨率！\r\n请尽快升级新硬件,以达到更好体验！");
                        return;
                    }
                    Form frmfresh = null;
                    if (SysConfig.POSType == "M")
                    {
                        // G_StoreInfo.TradeType is set to lowercase "fs" before the window is
                        // built, while the local TradeType keeps the original value.
                        SysConfig.GetInstance().G_StoreInfo.TradeType = "fs";
                        frmfresh = new FrmFreshMain();
                        FrmIntPtr = frmfresh.Handle;
                        frmfresh.StartPosition = FormStartPosition.CenterScreen;
                        frmfresh.WindowState = FormWindowState.Maximized;
                    }
                    else if (SysConfig.POSType == "T")
                    {
                        frmfresh = new FrmGridMain();
                        FrmIntPtr = frmfresh.Handle;
                        // The grid window always gets skin 3, and CommonAPI.Pifu receives the same
                        // value as the text "3".
                        SysConfig.GetInstance().Skin = 3;
                        CommonAPI.Pifu = SysConfig.GetInstance().Skin.ToString();
                        // With UIShowWinTask on, the window is sized to the primary working area
                        // at 0,0, so the taskbar stays visible. Otherwise it is maximized and the
                        // login form is removed from the taskbar.
                        if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                        {
                            frmfresh.Location = new Point(0, 0);
                            int workW = Screen.PrimaryScreen.WorkingArea.Width;
                            int workH = Screen.PrimaryScreen.WorkingArea.Height;
                            frmfresh.Size = new System.Drawing.Size(workW, workH);
                        }
                        else
                        {
                            this.ShowInTaskbar = false;
                            frmfresh.StartPosition = FormStartPosition.Manual;
                            frmfresh.WindowState = FormWindowState.Maximized;
                        }
                    }
                    else
                    {
                        // IsOpenUpScreenMain "1" sends the flow straight to ScreenShowFrm.
                        // Otherwise the primary screen size picks the window.
                        if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
                        {
                            // Exactly 1080×1920 opens the selection window. Widths under 1024
                            // already returned above, so the portrait branch further down only
                            // sees screens at least 1024 wide, such as 1200×1920.
                            if (Screen.PrimaryScreen.Bounds.Width == 1080
                                && Screen.PrimaryScreen.Bounds.Height == 1920)//去安卓界面
                            {
                                frmfresh = new FrmAndroidSelect();
                                frmfresh.StartPosition = FormStartPosition.Manual;//设置弹窗位置
                            }
                            else if (Screen.PrimaryScreen.Bounds.Width >= 1024 && Screen.PrimaryScreen.Bounds.Height >= 768)
                            {
                                //横屏(宽1024以上,如1366*768、1280*1024)
                                frmfresh = new FrmAutoMain();
                                frmfresh.StartPosition = FormStartPosition.Manual;
                                frmfresh.WindowState = FormWindowState.Maximized;

                                // AutoShowScreen "0" gives index 0 (the first screen) and any
                                // other number gives index 1. Math.Min clamps to the last screen,
                                // so with one monitor both give 0. A non-numeric value makes
                                // Convert.ToInt32 throw.
                                int selectIndex = Convert.ToInt32(SysConfig.GetInstance().SysINIData.AutoShowScreen) == 0 ? 1 : 2;
                                selectIndex--;
                                frmfresh.StartPosition = FormStartPosition.Manual;
                                Screen screen = Screen.AllScreens[Math.Min(selectIndex, Screen.AllScreens.Length - 1)];

                                frmfresh.Location = new Point(screen.Bounds.X, screen.Bounds.Y);
                                frmfresh.Size = new Size(screen.WorkingArea.Width, screen.WorkingArea.Height);

                            }
                            else if (Screen.PrimaryScreen.Bounds.Width >= 700 && Screen.PrimaryScreen.Bounds.Height >= 1360 && Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
                            {
                                // The portrait path sets IsOpenUpScreenMain to "1" in memory only
                                // and shows the window through ScreenShowFrm. frmfresh stays null,
                                // so the ShowDialog and CloseSoft below are skipped.
                                SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain = "1";
                                //如果不是屏幕1366*768 增加t1一体机基本配置的支持
                                UpMonitorsResolution.ScreenShowFrm(new FrmAndroidSelect(), false);
                            }
                        }
                        else
                        {
                            //如果是平台控制瘦客户端启用主界面，而不是安卓界面
                            UpMonitorsResolution.ScreenShowFrm(new FrmAndroidSelect(), false);
                        }
                    }
                    CreateSecod();//创建线程，从U盘找到日志

                    Log.SaveLogByBusiness("生鲜行业开始运行");
                    // frmfresh is null on the ScreenShowFrm paths and when no size rule matched.
                    // Only the modal windows built above reach CloseSoft.
                    if (frmfresh != null)
                    {
                        frmfresh.ShowDialog();
                        CommonFormSet.CloseSoft();
                    }
                }
            }
            else if (TradeType.Equals("sv", StringComparison.CurrentCultureIgnoreCase))
            {
                // Life-service stores refuse self-service and open the barcode window modelessly
                // for "B". Every other POS type needs a Live-family store version and a primary
                // width of at least 1024.
                if (SysConfig.POSType == "A")
                {
                    DrasaRiaMessageBox.ShowMsg("生活服务行业不支持自助收银模式!");
                    return;
                }
                else if (SysConfig.POSType == "B")
                {
                    FrmBarcodeMain frmBarcode = new FrmBarcodeMain();
                    frmBarcode.StartPosition = FormStartPosition.CenterScreen;
                    frmBarcode.WindowState = FormWindowState.Maximized;
                    Log.SaveLogByBusiness(string.Format("{0}AI条码秤模式开始运行", "生活服务"));
                    CreateSecod();//创建线程，从U盘找到日志
                    frmBarcode.Show();
                    return;
                }
                // When G_StoreInfo is null the version check is skipped. Any non-null store must
                // have one of the four Live versions.
                if (SysConfig.GetInstance().G_StoreInfo != null 
                    && SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.Live
                    && SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.LiveOne
                    && SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.LiveHeart
                    && SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.LiveSenior)
                {
                    DrasaRiaMessageBox.ShowMsg("生活服务账号版本有误,请联系管理员!");
                    return;
                }

                Rectangle rect = Screen.PrimaryScreen.Bounds;
                if (rect.Width < 1024)
                {
                    DrasaRiaMessageBox.ShowMsg("此行业不支持较低分辨率！\r\n请尽快升级新硬件,以达到更好体验！");
                    return;
                }
                SysConfig.GetInstance().G_StoreInfo.TradeType = "sv";
                Form frm = null;
                if (CommonParam.GetInstance().TradeSVIsLocal)
                {
                    // The local variant first runs GetCopyStoreTabelExt before its window is
                    // built. Unlike the other variant, it does not record FrmIntPtr.
                    this.GetCopyStoreTabelExt();
                    //双屏，主屏 1-商品树,2-订单详情 ; 副屏 3-商品网格,4-轮播广告
                    frm = new FrmXxMainLocal();
                }
                else
                {
                    frm = new FrmXxMain();
                    FrmIntPtr = frm.Handle;
                }
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Maximized;
                Log.SaveLogByBusiness("生活服务行业开始运行");
                CreateSecod();//创建线程，从U盘找到日志
                frm.ShowDialog();
                CommonFormSet.CloseSoft();
                return;
            }
            else if (TradeType.Equals("BI", StringComparison.CurrentCultureIgnoreCase))
            {
                // Beauty stores refuse self-service. Every other POS type opens the beauty window
                // modally, with the login form hidden from the taskbar.
                if (SysConfig.POSType == "A")
                {
                    DrasaRiaMessageBox.ShowMsg("美业行业不支持自助收银模式!");
                    return;
                }
                FrmBeautyMain frmBeauty = new FrmBeautyMain();
                this.ShowInTaskbar = false;
                FrmIntPtr = frmBeauty.Handle;
                frmBeauty.StartPosition = FormStartPosition.CenterScreen;
                frmBeauty.WindowState = FormWindowState.Maximized;
                frmBeauty.ShowDialog();
                CommonFormSet.CloseSoft();
                return;
            }
            else
            {
                // The remaining trade types are routed only by POS type. None of these branches
                // calls CloseSoft after its window returns.
                if (SysConfig.POSType == "A")//自助
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
                    {
                        // && binds tighter than ||, so this reads as exactly 1080×1920 or exactly
                        // 768×1366.
                        if (Screen.PrimaryScreen.Bounds.Width == 1080
                            && Screen.PrimaryScreen.Bounds.Height == 1920 || Screen.PrimaryScreen.Bounds.Width == 768
                                && Screen.PrimaryScreen.Bounds.Height == 1366)
                        {
                            Form frm = new FrmAndroidSelect();

                            frm.StartPosition = FormStartPosition.Manual;//设置弹窗位置
                            frm.ShowDialog();
                            return;
                        }
                        else if (Screen.PrimaryScreen.Bounds.Width >= 1366 && Screen.PrimaryScreen.Bounds.Height >= 768)
                        {
                            //如果是屏幕1366*768
                            Form frmauto = new FrmAutoMain();
                            // Here the landscape rule needs at least 1366×768, stricter than the
                            // 1024×768 used for fresh produce. The screen is chosen from
                            // AutoShowScreen the same way: "0" means the first screen, anything
                            // else the second, clamped to the last.
                            frmauto.StartPosition = FormStartPosition.Manual;
                            frmauto.WindowState = FormWindowState.Maximized;

                            int selectIndex = Convert.ToInt32(SysConfig.GetInstance().SysINIData.AutoShowScreen) == 0 ? 1 : 2;
                            selectIndex--;
                            frmauto.StartPosition = FormStartPosition.Manual;
                            Screen screen = Screen.AllScreens[Math.Min(selectIndex, Screen.AllScreens.Length - 1)];
                            frmauto.Location = new Point(screen.Bounds.X, screen.Bounds.Y);
                            frmauto.Size = new Size(screen.WorkingArea.Width, screen.WorkingArea.Height);
                            frmauto.ShowDialog();
                        }
                        else if (Screen.PrimaryScreen.Bounds.Width >= 700 && Screen.PrimaryScreen.Bounds.Height >= 1360
                            && Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
                        {
                            // As in the fresh-produce path, the portrait case sets
                            // IsOpenUpScreenMain to "1" in memory and shows the window through
                            // ScreenShowFrm.
                            SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain = "1";
                            UpMonitorsResolution.ScreenShowFrm(new FrmAndroidSelect(), false);
                        }
                    }
                    else
                    {
                        //如果是平台控制瘦客户端启用主界面，而不是安卓界面
                        UpMonitorsResolution.ScreenShowFrm(new FrmAndroidSelect(), false);
                    }
                }
                else if (SysConfig.POSType == "M")
                {
                    

                    // G_frmMain is created once and reused if it already exists, so later logins
                    // show the same window instance.
                    if (G_frmMain == null)
                    {
                        G_frmMain = new FrmMain();
                    }
                    FrmIntPtr = G_frmMain.Handle;
                    G_frmMain.StartPosition = FormStartPosition.Manual;//设置窗体位置
                    if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                    {
                        G_frmMain.Location = new Point(0, 0);
                        int workW = Screen.PrimaryScreen.WorkingArea.Width;
                        int workH = Screen.PrimaryScreen.WorkingArea.Height;
                        G_frmMain.Size = new System.Drawing.Size(workW, workH);
                    }
                    else
                    {
                        this.ShowInTaskbar = false;
                        G_frmMain.WindowState = FormWindowState.Maximized;
                    }
                    CreateSecod();//创建线程，从U盘找到日志
                    Log.SaveLogByBusiness("触屏收银.");
                    G_frmMain.ShowDialog();
                }
                else if (SysConfig.POSType == "T")//非触屏收银
                {
                    // Non-touch mode forces skin 3 before the grid window is created or reused,
                    // like the fresh-produce "T" path.
                    SysConfig.GetInstance().Skin = 3;
                    CommonAPI.Pifu = SysConfig.GetInstance().Skin.ToString();
                    if (G_frmGrid == null)
                    {
                        G_frmGrid = new FrmGridMain();
                    }
                    FrmIntPtr = G_frmGrid.Handle;
                    if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                    {
                        G_frmGrid.Location = new Point(0, 0);
                        int workW = Screen.PrimaryScreen.WorkingArea.Width;
                        int workH = Screen.PrimaryScreen.WorkingArea.Height;
                        G_frmGrid.Size = new System.Drawing.Size(workW, workH);
                    }
                    else
                    {
                        this.ShowInTaskbar = false;
                        G_frmGrid.StartPosition = FormStartPosition.Manual;//设置窗体位置
                        G_frmGrid.WindowState = FormWindowState.Maximized;
                    }
                    CreateSecod();//创建线程，从U盘找到日志
                    Log.SaveLogByBusiness("非触屏收银.");
                    G_frmGrid.ShowDialog();
                }
                else if (SysConfig.POSType == "B")
                {
                    // As in the other barcode branches, the window is shown modelessly and the
                    // method ends with the login form hidden.
                    FrmBarcodeMain frm = new FrmBarcodeMain();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.WindowState = FormWindowState.Maximized;
                    Log.SaveLogByBusiness(string.Format("{0}AI条码秤模式开始运行", "零售"));
                    CreateSecod();//创建线程，从U盘找到日志
                    frm.Show();
                }
            }
        }
    }
}
