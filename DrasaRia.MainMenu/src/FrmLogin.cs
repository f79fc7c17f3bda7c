/*
 * Sets up the point-of-sale login form and gets the shared configuration ready before anyone logs
 * in. The constructor loads three INI files into the SysConfig singleton, rewrites a few old INI
 * values on disk and in memory, and marks the current cash-register mode on four pictures. The
 * helper methods then load icons, show version text, read staff and cashier records, derive keys,
 * keep the store-code file in step with the login token, and turn INI and base-parameter values
 * into flags. They share state only through the singletons SysConfig, APICommonData and
 * CommonParam. SetSystemTime does nothing until InitConfigParam has put an active user name into
 * APICommonData.userId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.API;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Media;
using System.IO;
using System.Data.SQLite;
using Aliyun.OSS;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Configuration;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : BaseForm
    {
        private FrmGridMain G_frmGrid;//主窗体
        private string G_YunVersion { get; set; } = string.Empty;//收银机所用云服务器的当前版本,在检查版本时赋值
        /// <summary>
        /// 服务器时间
        /// </summary>
        private DateTime? YunServerTime = null;
        /// <summary>
        /// 当前版本是否最新
        /// </summary>
        private bool FreeDevice { get; set; }
        /// <summary>
        /// 切换版本
        /// </summary>
        private bool ChangeVer { get; set; }
        /// <summary>
        /// AllStaffData replaces this list wholesale. Until that runs, the empty starting list
        /// means readers see zero staff rather than null.
        /// </summary>
        public List<StaffMaster> G_LstStaff = new List<StaffMaster>();//所有员工   
        /// <summary>
        /// 检查表单
        /// </summary>
        private string checkMsg = "";
        /// <summary>
        /// 免登录的
        /// </summary>
        private bool FreeLogin = false;
        /// <summary>
        /// ID光标
        /// </summary>
        private bool UserIdFocus = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtPassword;
        private DrasaRia.TControl.TEscButton btnClose;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Label lblStoreName;
        private System.Windows.Forms.Button btnLogin;
        private UCkeyboard uCkeyboard1;
        private System.Windows.Forms.Label lblPOSId;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.PictureBox picLoginRg;
        private System.Windows.Forms.PictureBox picLoginZz;
        private System.Windows.Forms.Panel panelAMType;
        private System.Windows.Forms.Label lblZhangHu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private System.Windows.Forms.PictureBox picTip;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.PictureBox picUpload;
        private System.Windows.Forms.Label lblExpiretionTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picLoginWG;
        private System.Windows.Forms.Label lblCompanyInfo;
        private System.Windows.Forms.Label lbluppassword;
        private System.Windows.Forms.Label lblYunShortcuts;
        private System.Windows.Forms.PictureBox picLoginBar;
        private System.Windows.Forms.PictureBox picSetting;
        private System.Windows.Forms.Panel palLogin;
        private DrasaRia.TControl.UCButton BtnPOSType;

        /// <summary>
        /// 释放GDI对象句柄
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Loads and adjusts configuration first, then chooses images by mode. The image step needs
        /// SysConfig.POSType, which is only assigned after the INI data is loaded.
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
            //绑定收银模式刷新
            CommonFormSet.RefreshPosType -= RefreshPosType;
            // RefreshPosType is attached so that a later mode change updates BtnPOSType's text.
            // Detaching it first keeps this instance's handler from being attached twice.
            CommonFormSet.RefreshPosType += RefreshPosType;

            uCkeyboard1.keyboard += Keyboard_Click;
            // Every later read of SysINIData in this form depends on these three loads, so they
            // have to come first.
            SysConfig.GetInstance().SysINIData = INIFile.GetInstance().GetSysINIData();
            SysConfig.GetInstance().SysINITwoData = INIFileTwo.GetInstance().GetSysINITwoData();
            SysConfig.GetInstance().SysINICodeData = INIFileCode.GetInstance().GetSysINICodeData();
            //BRAND UPDATE
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" && !string.IsNullOrEmpty(Utils.GetAiVar()))
            {
                // Turns AiBrandType back to "0" when it is "1" and Utils.GetAiVar returns a
                // non-empty value. The value is written to both the file and the in-memory copy so
                // the two stay in agreement.
                INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType, "0");
                SysConfig.GetInstance().SysINIData.AiBrandType = "0";
            }
            //打印模板升级
            string valuetemplate = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable;
            // A write happens only when a marker is present. Replace removes every occurrence, so
            // "Item-LabelANew" becomes "LabelA", while a value without markers is left as it is.
            if (valuetemplate.Contains("New") || valuetemplate.Contains("Item-"))
            {
                string newvalue = valuetemplate.Replace("Item-", "").Replace("New", "");
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultTemplateLable, newvalue);
                SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable = newvalue;
            }
            // The image choice below tests this static value against "A", "M" and "T"; any other
            // value falls into the last branch.
            SysConfig.POSType = SysConfig.GetInstance().SysINIData.PosType;
            //登录智能辨菜
            SysConfig.GetInstance().IsLoginRegzStatu = SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" ? true : false;

            // IsAiAutoRegz is only assigned when intelligent mode is "1"; otherwise it keeps
            // whatever value it already had.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")//智能模式
            {
                // Only "1" selects manual mode. Any other value, including an empty one, selects
                // automatic mode.
                if (SysConfig.GetInstance().SysINIData.AiAutoManual == "1")//手动智能
                {
                    SysConfig.GetInstance().IsAiAutoRegz = false;//手动智能
                }
                else//自动智能
                {
                    SysConfig.GetInstance().IsAiAutoRegz = true;//自动智能
                }
            }
            //二进制开关
            CommonParam.GetInstance().OpenBinaryPrint = SysConfig.GetInstance().SysINIData.OpenBinaryPrint;
            // Copies both binary-print settings into CommonParam so that code reading that
            // singleton sees the INI values.
            CommonParam.GetInstance().BinaryValue = SysConfig.GetInstance().SysINIData.BinaryValue;
            //显示收银模式

            RefreshPosType();//新初始化会导致收银模式的登录变换失效，所以要根据规则再次刷新
            //初始化收银机
            if (SysConfig.POSType == "A")
            {

                // Each branch gives exactly one picture its "check" image to mark the current
                // mode: A marks picLoginZz, M marks picLoginRg, T marks picLoginWG, and any other
                // value marks picLoginBar.
                picLoginRg.BackgroundImage = ResourceMain.login_cp;
                picLoginZz.BackgroundImage = ResourceMain.login_zzsycheck;
                picLoginWG.BackgroundImage = ResourceMain.login_nocp;
                picLoginBar.BackgroundImage = ResourceMain.login_bar;

            }
            else if (SysConfig.POSType == "M")
            {
                picLoginRg.BackgroundImage = ResourceMain.login_cpcheck;
                picLoginZz.BackgroundImage = ResourceMain.login_zzsy;
                picLoginWG.BackgroundImage = ResourceMain.login_nocp;
                picLoginBar.BackgroundImage = ResourceMain.login_bar;
            }
            else if (SysConfig.POSType == "T")
            {
                picLoginRg.BackgroundImage = ResourceMain.login_cp;
                picLoginZz.BackgroundImage = ResourceMain.login_zzsy;
                picLoginWG.BackgroundImage = ResourceMain.login_nocpcheck;
                picLoginBar.BackgroundImage = ResourceMain.login_bar;
            }
            else
            {
                picLoginRg.BackgroundImage = ResourceMain.login_cp;
                picLoginZz.BackgroundImage = ResourceMain.login_zzsy;
                picLoginWG.BackgroundImage = ResourceMain.login_nocp;
                picLoginBar.BackgroundImage = ResourceMain.login_barcheck;
            }
            //初始化皮肤
            if (SysConfig.GetInstance().SysINIData.SkinBD != "")
            {
                // The skin is parsed with DataParse.GetInt only when SkinBD is non-empty; with an
                // empty value the earlier Skin and Pifu stay as they were.
                SysConfig.GetInstance().Skin = DataParse.GetInt(SysConfig.GetInstance().SysINIData.SkinBD);
                CommonAPI.Pifu = SysConfig.GetInstance().SysINIData.SkinBD;
            }
        }

        /// <summary>
        /// 更改本机系统时间
        /// </summary>
        private void SetSystemTime()
        {
            // Any exception from the request, date parsing or clock change is swallowed, so a
            // failure here never stops the login.
            try
            {
                // Runs only when clock syncing is switched on with "1", a store system code
                // exists, and userId has been set (InitConfigParam fills it from the active user).
                if (SysConfig.GetInstance().SysINIData.OpenChangeSystemTime != "1" || SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {
                    return;
                }
                ResultModel<ResultInfoData> result = null;
                ResultInfoData iPar = null;
                //使用时间转换的网关
                result = HttpPostBLL.GetInvokInfo(APICommonData.GetInstance().HttpURLYunExchange);
                if (result != null && result.IsSuccess)
                {
                    if (result.Data != null)
                    {
                        // A reply counts as usable only with code "0". A missing Data object or
                        // any other code logs the offline message and stops.
                        if (result.Data.code.Equals("0"))
                        {
                            iPar = result.Data;
                        }
                        else
                        {
                            Log.SaveLogByAPI("登录更改本地电脑时间-网络不在线，请尽快检查网络环境！");
                            return;
                        }
                    }
                    else
                    {
                        Log.SaveLogByAPI("登录更改本地电脑时间-网络不在线，请尽快检查网络环境！");
                        return;
                    }


                    if (iPar != null)
                    {
                        // Parses the gateway's time string with Utils.GetDateTime and writes it to
                        // the local system clock.
                        Utils.SetSystemTime(Utils.GetDateTime(iPar.data));
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A null or unsuccessful result logs the same offline message as the two
                    // failure branches above.
                    Log.SaveLogByAPI("登录更改本地电脑时间-网络不在线，请尽快检查网络环境！");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows SysConfig.POSTypeRemark on the mode button. It runs once from the constructor and
        /// again each time CommonFormSet raises RefreshPosType.
        /// </summary>
        private void RefreshPosType()
        {
            BtnPOSType.BtnText = SysConfig.POSTypeRemark;
        }


        /// <summary>
        /// 初始化登录窗体
        /// </summary>
        private void InitForm()
        {

            //窗体铺满
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            //文本框无边框
            txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;

            // The buttons show only their background images, so any designer text is cleared.
            this.btnClose.Text = string.Empty;//返回
            btnKeyboard.Text = string.Empty;
            btnSetting.Text = string.Empty;
            btnCheck.Text = string.Empty;

            btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnSetting.FlatAppearance.BorderSize = 0;
            btnCheck.FlatAppearance.BorderSize = 0;

            // Each icon is loaded only when Utils.GetFilePath returns a non-empty path. An empty
            // path leaves the control's existing image in place.
            var imgpath = Utils.GetFilePath(@"icon/salespic/login_setting.png");
            if (!string.IsNullOrEmpty(imgpath))
            {
                btnSetting.BackgroundImage = Image.FromFile(imgpath);
            }

            imgpath = Utils.GetFilePath(@"icon/salespic/login_newkeyboard.png");
            if (!string.IsNullOrEmpty(imgpath))
            {
                btnKeyboard.BackgroundImage = Image.FromFile(imgpath);
            }

            imgpath = Utils.GetFilePath(@"icon/salespic/login_tshi.png");
            if (!string.IsNullOrEmpty(imgpath))
            {
                picTip.BackgroundImage = Image.FromFile(imgpath);
            }


            // The checkbox image follows the saved RememberMe flag: checked when true, unchecked
            // when false.
            if (SysConfig.GetInstance().SysINIData.RememberMe)//记住密码
            {
                imgpath = Utils.GetFilePath(@"icon/salespic/login_tcheck.png");
                if (!string.IsNullOrEmpty(imgpath))
                {
                    btnCheck.BackgroundImage = Image.FromFile(imgpath);
                }
            }
            else
            {
                imgpath = Utils.GetFilePath(@"icon/salespic/login_tuncheck.png");
                if (!string.IsNullOrEmpty(imgpath))
                {
                    btnCheck.BackgroundImage = Image.FromFile(imgpath);
                }
            }

            //初始化UCItem不透明灰图
            if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
            {
                imgpath = Utils.GetFilePath(@"icon/SalesPic/UCItem_Opacity.png");
            }
            else
            {
                imgpath = Utils.GetFilePath(@"icon/SalesPic/UCItem_Opacity_old.png");
            }

            if (!string.IsNullOrEmpty(imgpath))
            {
                // Stored in SysConfig so other item controls can share this grey overlay image.
                SysConfig.GetInstance().UCItemOpacityImg = Image.FromFile(imgpath);
            }



            imgpath = Utils.GetFilePath(@"icon/SalesPic/picUpload.png");
            if (!string.IsNullOrEmpty(imgpath))
            {
                picUpload.BackColor = System.Drawing.Color.Transparent;
                picUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                picUpload.BackgroundImage = Image.FromFile(imgpath);
            }

            //201-默认底图
            imgpath = Utils.GetFilePath("icon/SalesPic/main_button.jpg");
            var basicimage = Image.FromFile(imgpath);
            // Stored as the shared default button background in SysConfig, not on this form.
            SysConfig.GetInstance().BtnBasicImg = basicimage;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(picUpload, "单击升级到最新版本");
        }


        /// <summary>
        /// 显示系统信息
        /// </summary>
        private void ShowVersionInfo()
        {
            // The label gets "{POS version}-{store version name}", for example "2.1.0-Standard".
            // When G_StoreInfo is null it is set to an empty string.
            string ym = string.Empty;
            string storename = string.Empty;
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                ym = string.Format("{0}-{1}", Utils.GetPOSVersion(), SysConfig.GetInstance().StoreVersionByName);
            }
            lblVersion.Text = ym;//设置Lable的显示字符
        }

        /// <summary>
        /// 初始化用户列表
        /// </summary>
        private void AllStaffData()
        {
            // Replaces G_LstStaff with whatever StaffBLL returns for login; the result is not
            // filtered here.
            G_LstStaff = StaffBLL.GetInstance().GetModelListByLogin();
        }

        /// <summary>
        /// 同一密码系统密钥设置(扁桃登录,结算终极密码)
        /// </summary>
        private void SetABZSPass()
        {
            // Without a store system code the method returns at once, and Key1 to Key3 keep their
            // previous values.
            if (SysConfig.GetInstance().StoreSysCodeIsNull) return;
            string str = "<MASTER_KEY>";
            // All three keys come from the same base string. Key1 is the MD5 of
            // Card.IcChangeCharPositionByRight applied to it, Key2 wraps it in an "A" prefix,
            // Card.ASCIIStr("ACBDEF") and "F", and Key3 appends a fixed suffix.
            SysConfig.GetInstance().Key1 = Utils.ToMD5String(Card.IcChangeCharPositionByRight(str));
            SysConfig.GetInstance().Key2 = "A" + Card.ASCIIStr("ACBDEF") + "F" + str;
            SysConfig.GetInstance().Key3 = str + "70FEDBCAAB66";
        }

        /// <summary>
        /// 写入系统码文件,仅智云需要
        /// </summary>
        private void WriteStoreSysCode()
        {
            try
            {
                // Does nothing unless the login token and its posStore are both present.
                if (APICommonData.GetInstance().loginToken != null && APICommonData.GetInstance().loginToken.posStore != null)
                {

                    var otherParams = APICommonData.GetInstance().loginToken.otherParams;
                    var fileLocation = @"D:\Intel\storesyscode.txt";
                    if (!string.IsNullOrEmpty(otherParams))
                    {
                        // "ai" can appear anywhere in otherParams. The value is the second
                        // colon-separated part with semicolons removed, so "ai:1;" gives "1". A
                        // value with no colon makes the [1] index throw, and the catch below logs
                        // it.
                        if (otherParams.Contains("ai"))
                        {
                            var aibrandvalue = otherParams.Split(':')[1].Replace(";", "");
                            if (aibrandvalue == "1")//智云模式
                            {
                                // The file is written only when it does not exist yet. An existing
                                // file keeps its old content even if StoreSysCode has changed.
                                if (!File.Exists(fileLocation))
                                {
                                    File.AppendAllText(fileLocation, APICommonData.GetInstance().StoreSysCode);
                                }
                            }
                            else
                            {
                                // In every case other than the "1" value the file is deleted, so
                                // it exists only when the brand mode is "1".
                                if (File.Exists(fileLocation))
                                {
                                    File.Delete(fileLocation);
                                }
                            }
                        }
                        else
                        {
                            if (File.Exists(fileLocation))
                            {
                                File.Delete(fileLocation);
                            }
                        }
                    }
                    else
                    {
                        if (File.Exists(fileLocation))
                        {
                            File.Delete(fileLocation);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any I/O or parsing failure is logged under this label, and login carries on
                // without the file being changed.
                Log.SaveLogByError("AI图片上传(WriteStoreSysCode):" + ex.Message);
            }
        }
        /// <summary>
        /// 获取基本资料展示信息包括(①原有小计，②包印价，③原有实收减少，④原有附小计，⑤满减金额)
        /// </summary>
        private void GetBaseHAShowCloumn()
        {
            // Each digit from "1" to "5" found anywhere in the string switches on its own flag.
            // "1,3,5" turns on YYXJ, YYSS and MJJE and turns off BYJ and FXJ; "15" would also turn
            // on both 1 and 5.
            if (SysConfig.GetInstance().G_BaseParamConfig != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.BaseHAShowCloumn))
            {
                var datastr = SysConfig.GetInstance().G_BaseParamConfig.BaseHAShowCloumn;
                if (datastr.Contains("1"))
                {
                    SysConfig.GetInstance().HandYYXJShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandYYXJShow = false;
                }

                if (datastr.Contains("2"))
                {
                    SysConfig.GetInstance().HandBYJShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandBYJShow = false;
                }

                if (datastr.Contains("3"))
                {
                    SysConfig.GetInstance().HandYYSSShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandYYSSShow = false;
                }

                if (datastr.Contains("4"))
                {
                    SysConfig.GetInstance().HandFXJShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandFXJShow = false;
                }

                if (datastr.Contains("5"))
                {
                    SysConfig.GetInstance().HandMJJEShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandMJJEShow = false;
                }
            }
            else
            {
                // When the config is missing or the string is empty, all five flags are set to
                // false so no stale value is left over.
                SysConfig.GetInstance().HandYYXJShow = false;
                SysConfig.GetInstance().HandBYJShow = false;
                SysConfig.GetInstance().HandYYSSShow = false;
                SysConfig.GetInstance().HandFXJShow = false;
                SysConfig.GetInstance().HandMJJEShow = false;
            }
        }

        /// <summary>
        /// 初始化收银配置
        /// </summary>
        private void InitConfigParam()
        {
            //初始化终端隐藏小类
            SysConfig.GetInstance().GetLstHideCate();
            //初始化POSID
            APICommonData.GetInstance().posId = SysConfig.POSId;

            // A null SysINIData skips both the account prefill and the flag copying below.
            SysINI sysini = SysConfig.GetInstance().SysINIData;
            if (sysini != null && !string.IsNullOrEmpty(sysini.LoginAccount))
            {
                // Fills in the remembered account and moves focus to the password box, so the user
                // only has to type the password.
                this.txtUserId.Text = SysConfig.GetInstance().SysINIData.LoginAccount;
                this.txtPassword.Focus();
            }

            if (sysini != null)
            {
                SysConfig.GetInstance().OpenDisplayNoCode = sysini.OpenDisplayNoCode;
                SysConfig.GetInstance().OpenAutoPos = sysini.OpenAutoPos;
                SysConfig.GetInstance().IsUploadSalesData = sysini.IsUploadSalesData;
                SysConfig.GetInstance().IsPriceOrTotal = sysini.IsPriceOrTotal;
                // SalesSatusEnum is parsed as an integer and cast to SalesStatusEnum. It is then
                // copied into CommonParam so both singletons hold the same status.
                SysConfig.GetInstance().G_SalesStatusEnum = (SalesStatusEnum)Int32.Parse(sysini.SalesSatusEnum);
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;

                SysConfig.GetInstance().IsReceiveData = sysini.IsReceiveData;
                SysConfig.GetInstance().IsManualTakeWeight = sysini.IsManualTakeWeight;
                SysConfig.GetInstance().TableSuspend = sysini.TableSuspend;
            }

            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // Only with a store system code is the active user's name and password loaded into
                // APICommonData. That userId is what lets SetSystemTime run.
                UserMaster model = UserBLL.GetInstance().GetModelActive();
                if (model != null)
                {
                    APICommonData.GetInstance().userId = model.UserName;
                    APICommonData.GetInstance().userPassword = model.Password;


                    if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                    {
                        // The account label is shown only when the user name is non-empty;
                        // otherwise it keeps its designer visibility.
                        lblZhangHu.Text = string.Format("帐户：{0}", APICommonData.GetInstance().userId);
                        lblZhangHu.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// 初始化打印模板
        /// </summary>
        private void InitUIPrintTemplate()
        {
            try
            {
                // If the KeyBoard app setting is missing, the indexer returns null and ToString
                // throws. The catch logs the missing node instead of stopping.
                SysConfig.GetInstance().KeyBoard = ConfigurationManager.AppSettings["KeyBoard"].ToString();
            }
            catch
            {
                Log.SaveLogByError("缺少键盘切换节点,请加入KeyBoard节点");
            }
            BtnPOSType.BtnFont = new Font("微软雅黑", 12, FontStyle.Bold);

            txtUserId.Focus();



            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(lblCompanyInfo, "点击转向官网");

            //鼠标停留过久再显示提示框
            ToolTip tips = new ToolTip();
            // The delays are in milliseconds: the tip appears after 0.5 s and stays for 10 s.
            tips.AutoPopDelay = 10000;
            tips.InitialDelay = 500;
            tips.ReshowDelay = 500;

            tips.ShowAlways = true;//即使窗体本身是不被激活的, 提示窗体也将显示

            // The settings button starts hidden and is shown only when the INI IsSocket flag is
            // true.
            btnSetting.Visible = false;
            if (SysConfig.GetInstance().SysINIData.IsSocket.ToString() != null && SysConfig.GetInstance().SysINIData.IsSocket == true)
            {
                btnSetting.Visible = true;
            }

            if (SysConfig.GetInstance().G_POSCategory == POSCategory.Register)
            {
                // The on-screen keyboard is shown only for the Register category; otherwise its
                // visibility is left unchanged.
                uCkeyboard1.Visible = true;
            }

            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                // Copies the store's system code into APICommonData for API calls. Without store
                // info, the existing value stays.
                APICommonData.GetInstance().StoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            }




            //初始化厨打/外打分类
            if (SysConfig.GetInstance().FrontPrintsettingList == null)
            {
                // These lists are loaded only when null, so calling this again does not reload
                // them from the BLLs.
                SysConfig.GetInstance().FrontPrintsettingList = PrintTemplateBLL.GetInstance().GetStoreFrontPrintList();
            }

            //初始化打印机列表
            if (SysConfig.GetInstance().StorePrinterList == null)
            {
                SysConfig.GetInstance().StorePrinterList = SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();
            }

            //初始化沽清

            if (!APICommonData.GetInstance().POSBarCodeType)
            {
                //沽青是餐饮专属
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.DiningRoomMember)
                {
                    // The sold-out list is loaded only when POSBarCodeType is false and the trade
                    // type is DiningRoomMember.
                    SysConfig.GetInstance().G_LstItemGuQing = ItemGuQingBLL.GetInstance().GetModelGuQingList();
                }
            }

            //收银员信息
            if (SysConfig.GetInstance().G_User == null)
            {
                // The cashier record is fetched only if G_User is still null, so a user already
                // set elsewhere is kept.
                SysConfig.GetInstance().G_User = UserBLL.GetInstance().GetModel();
            }

        }
    }
}
