/*
 * Runs the login form's checks and downloads: whether unfinished shift handovers must be cleared
 * before login, fetching cloud settings into the shared SysConfig singleton, and preparing local
 * devices and data. IsHandover branches first on the NeedHandover setting and then on whether the
 * store's trade type is "sv". Depending on the answers it may block login, open a handover or
 * blind-amount dialog, or close the form and the whole application. CommonYunParamDown runs
 * several of the download methods in a fixed order, but only when the network is online and a
 * store sys code exists. The other members probe fixed disk paths to pick an AI brand type and
 * save it to the INI file, refresh the login background, copy tables into the extension table,
 * switch to barcode-scale mode and start background download threads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : DrasaRia.BaseForm
    {
        /// <summary>
        /// 线上换线下断网后判断是否交班
        /// </summary>
        /// <returns>False（没用交班或操作取消） True（已交班）</returns>
        public bool IsHandover()
        {
            // When NeedHandover is on, the check is handed to SvYunCheckHandover or CheckHandover.
            // When it is off, this method reads the handover status itself and drives the handover
            // dialogs below.
            if (SysConfig.GetInstance().NeedHandover)
            {
                // string.Compare with ignoreCase true, so "SV" or "Sv" also take the sv path.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    // On failure SvYunCheckHandover leaves its reason in checkMsg, and the
                    // branches below read that field.
                    if (!SvYunCheckHandover())
                    {
                        // A "Cancel" reason blocks login without showing any message.
                        if (checkMsg == "Cancel")
                        {
                            return false;
                        }
                        else if (!string.IsNullOrEmpty(checkMsg) && checkMsg != "29090")
                        {
                            // Any other non-empty reason except "29090" is shown as is. An empty
                            // reason or "29090" falls through to the generic failure text below.
                            DrasaRiaMessageBox.ShowMsg(checkMsg);
                            return false;
                        }
                        else
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取交班信息失败!");
                            return false;
                        }
                    }
                }
                else
                {
                    // Non-sv stores with NeedHandover on rely only on CheckHandover's boolean. A
                    // false result blocks login and shows nothing from here.
                    if (!CheckHandover())
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    // A false status is acted on only when checkMsg is exactly "29090". Any other
                    // failure skips every dialog and reaches return true at the end.
                    if (!SvYunGetHandOverStatus())
                    {
                        if (!string.IsNullOrEmpty(checkMsg)&&checkMsg== "29090")
                        {
                            // Answering No to the confirmation blocks login. Answering Yes
                            // continues into one of the handover flows.
                            if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("系统设置未交班功能，必须把员工未交班记录全部交班才允许使用系统。", "温馨提示") == DialogResult.No)
                            {
                                return false;
                            }
                            // StaffCode "1001", compared case-sensitively, always gets the full
                            // FrmHandOver dialog, even when the logged-in staff has BlindHandOver
                            // set.
                            if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                            {
                                using (FrmHandOver frmHand = new FrmHandOver(true))
                                {
                                    frmHand.StartPosition = FormStartPosition.CenterScreen;
                                    frmHand.TopMost = true;
                                    frmHand.isJiaoban = 1;
                                    frmHand.ShowDialog();
                                    // Cancel returns false. No closes the login form and the
                                    // application. Any other result, such as OK, falls through to
                                    // return true.
                                    if (frmHand.DialogResult == DialogResult.Cancel)
                                    {
                                        return false;
                                    }
                                    if (frmHand.DialogResult == DialogResult.No)
                                    {
                                        // There is no return after these calls, so execution still
                                        // reaches return true at the end of the method.
                                        this.Close();
                                        CommonFormSet.CloseSoft();
                                    }
                                }
                            }
                            else
                            {
                                // Blind handover: the staff types an amount on FrmHandKeyBoard
                                // instead of going through the full handover form.
                                if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                                {
                                    string content = "请输入盲交金额";
                                    TLog.Log.SaveLogByBusiness("登录:生活服务行业判断有交班记录触发盲交2");
                                    using (FrmHandKeyBoard frmHandKeyBoard = new FrmHandKeyBoard(content))
                                    {
                                        frmHandKeyBoard.StartPosition = FormStartPosition.CenterParent;
                                        frmHandKeyBoard.ShowInTaskbar = false;
                                        frmHandKeyBoard.TopMost = true;
                                        frmHandKeyBoard.ShowDialog();

                                        // Yes stores the typed amount in SysConfig.inputAmt first.
                                        // It then creates an FrmHandOver that is never shown and
                                        // calls its btnExisSys_Click directly with null arguments,
                                        // so the amount is already in SysConfig when that handler
                                        // runs. The form is then hidden and closed.
                                        if (DialogResult.Yes == frmHandKeyBoard.DialogResult)
                                        {
                                            decimal d = frmHandKeyBoard.ReturnValue;
                                            SysConfig.GetInstance().inputAmt = d;
                                            FrmHandOver frmHandOver = new FrmHandOver();
                                            frmHandOver.btnExisSys_Click(null, null);
                                            frmHandOver.Hide();
                                            frmHandOver.Close();
                                        }
                                        else if (DialogResult.OK == frmHandKeyBoard.DialogResult)
                                        {
                                            // OK closes the login form. CloseSoft runs only when
                                            // HandOverIsRestart is false; when it is true the
                                            // application is not shut down from here.
                                            this.Close();
                                            if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                            {
                                                CommonFormSet.CloseSoft();
                                            }
                                        }
                                        else
                                        {
                                            // Any other result, including closing the keypad,
                                            // shuts the application down. This differs from the
                                            // full dialog path, where Cancel only returns false.
                                            this.Close();
                                            CommonFormSet.CloseSoft();
                                        }
                                    }
                                }
                                else
                                {
                                    // Same full-dialog flow as the StaffCode "1001" branch, used
                                    // when blind handover is off.
                                    using (FrmHandOver frmHand = new FrmHandOver(true))
                                    {
                                        frmHand.StartPosition = FormStartPosition.CenterScreen;
                                        frmHand.TopMost = true;
                                        frmHand.isJiaoban = 1;
                                        frmHand.ShowDialog();
                                        if (frmHand.DialogResult == DialogResult.Cancel)
                                        {
                                            return false;
                                        }
                                        if (frmHand.DialogResult == DialogResult.No)
                                        {
                                            this.Close();
                                            CommonFormSet.CloseSoft();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                   // For non-sv stores the status comes from the local HandoverHBLL for this
                   // POSId. Any false status starts the handover flow, with no message-code gate
                   // as in the sv branch.
                   if (!HandoverHBLL.GetInstance().GetHandOverStatus(SysConfig.POSId))
                   {
                       if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("系统设置未交班功能，必须把员工未交班记录全部交班才允许使用系统。", "温馨提示") == DialogResult.No)
                       {
                           return false;
                       }
                       // Same staff-code rule as the sv branch: "1001" always gets the full
                       // dialog.
                       if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                       {
                           using (FrmHandOver frmHand = new FrmHandOver(true))
                           {
                               frmHand.StartPosition = FormStartPosition.CenterScreen;
                               frmHand.TopMost = true;
                               frmHand.isJiaoban = 1;
                               // The result is handled as in the sv branch: Cancel returns false,
                               // No closes everything, and anything else falls through.
                               frmHand.ShowDialog();
                               if (frmHand.DialogResult == DialogResult.Cancel)
                               {
                                   return false;
                               }
                               if (frmHand.DialogResult == DialogResult.No)
                               {
                                   this.Close();
                                   CommonFormSet.CloseSoft();
                               }
                           }
                       }
                       else
                       {
                           // Blind-handover path for non-sv stores, logged with its own business
                           // text.
                           if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                           {
                               string content = "请输入盲交金额";
                               TLog.Log.SaveLogByBusiness("登录:非生活服务行业判断有交班记录触发盲交2");
                               using (FrmHandKeyBoard frmHandKeyBoard = new FrmHandKeyBoard(content))
                               {
                                   frmHandKeyBoard.StartPosition = FormStartPosition.CenterParent;
                                   frmHandKeyBoard.ShowInTaskbar = false;
                                   frmHandKeyBoard.TopMost = true;
                                   frmHandKeyBoard.ShowDialog();

                                   // Yes sets inputAmt before calling the hidden form's click
                                   // handler, in the same order as in the sv branch.
                                   if (DialogResult.Yes == frmHandKeyBoard.DialogResult)
                                   {
                                       decimal d = frmHandKeyBoard.ReturnValue;
                                       SysConfig.GetInstance().inputAmt = d;
                                       FrmHandOver frmHandOver = new FrmHandOver();
                                       frmHandOver.btnExisSys_Click(null, null);
                                       frmHandOver.Hide();
                                       frmHandOver.Close();
                                   }
                                   else if (DialogResult.OK == frmHandKeyBoard.DialogResult)
                                   {
                                       // OK closes the form, and the application too unless
                                       // HandOverIsRestart is set.
                                       this.Close();
                                       if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                       {
                                           CommonFormSet.CloseSoft();
                                       }
                                   }
                                   else
                                   {
                                       // Every other keypad result closes the form and the
                                       // application.
                                       this.Close();
                                       CommonFormSet.CloseSoft();
                                   }
                               }
                           }
                           else
                           {
                               using (FrmHandOver frmHand = new FrmHandOver(true))
                               {
                                   frmHand.StartPosition = FormStartPosition.CenterScreen;
                                   frmHand.TopMost = true;
                                   frmHand.isJiaoban = 1;
                                   frmHand.ShowDialog();
                                   if (frmHand.DialogResult == DialogResult.Cancel)
                                   {
                                       return false;
                                   }
                                   if (frmHand.DialogResult == DialogResult.No)
                                   {
                                       this.Close();
                                       CommonFormSet.CloseSoft();
                                   }
                               }
                           }
                       }
                   }
                }
            }
            // Reached when no handover is pending, when a handover dialog ended with a result
            // other than Cancel, and after the shutdown calls above.
            return true;
        }
        public void UpdateYunParam()
        {
            try
            {
                // Reads the local POS client record for this POSId and uploads its version to the
                // cloud. A null record uploads nothing.
                POSClientMaster item = POSClientBLL.GetInstance().GetModelByPOSId(SysConfig.POSId);
                if (item != null)
                {
                    API.CloudPosClient.UploadPosclientVersion(item);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any exception from the lookup or upload is swallowed, so a failed upload never stops the
        /// caller.
        /// </summary>
        private void picLoginBar_Click(object sender, EventArgs e)
        {
            // Clicking while PosType is already Bar does nothing, and no confirmation is shown.
            if (SysConfig.PosType == PosTypes.Bar)
            {
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换到AI条码秤模式?", "收银模式") == DialogResult.No)
            {
                return;
            }
            // The four login mode images are swapped so that only the barcode icon shows the
            // selected image.
            picLoginRg.BackgroundImage = ResourceMain.login_cp;
            picLoginZz.BackgroundImage = ResourceMain.login_zzsy;
            picLoginWG.BackgroundImage = ResourceMain.login_nocp;
            picLoginBar.BackgroundImage = ResourceMain.login_barcheck;
            // POSType is set to "B" in memory and also written to the INI file, so the mode
            // persists after a restart.
            SysConfig.POSType = "B";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.PosType, "B");
        }
        #region 获取整单打折配置
        /// <summary>
        /// 获取整单打折配置
        /// </summary>
        public void DownloadOrderParamet()
        {
            // The .Data of the call result is read directly. A response is applied only when code
            // equals "0" (case-insensitive) and data is present; otherwise the previous
            // orderParameter stays.
            ReturnOrderParameterMaster result = HttpPostBLL.GetCloudOrderParameter(StoreId).Data;
            if (result != null && string.Compare(result.code, "0", true) == 0 && result.data != null)
            {
                OrderParameter model = result.data;
                SysConfig.GetInstance().orderParameter = model;
            }

        }
        #endregion

        #region 活动赠送配置
        /// <summary>
        /// 获取活动赠送配置
        /// </summary>
        public void GetPayActivityItem()
        {
            // Only a non-empty list replaces payActivityItem. A null or empty download leaves the
            // earlier value in place.
            List<payactivityItem> data = HttpPostBLL.DownloadPayActivityItem().Data;
            if (data != null && data.Count > 0)
            {
                SysConfig.GetInstance().payActivityItem = data;
            }
        }
        #endregion

        #region 获取充值活动列表
        /// <summary>
        /// 获取充值活动列表
        /// </summary>
        public void GetCustRechargeAct()
        {
            // Same replace-only-when-non-empty rule, applied to custreChargeAct, with the request
            // scoped to StoreId.
            List<CustreChargeAct> data = HttpPostBLL.DownloadCustRechargeAct(StoreId).Data;
            if (data != null && data.Count > 0)
            {
                SysConfig.GetInstance().custreChargeAct = data;
            }
        }
        #endregion

        #region 获取取餐大屏列表
        /// <summary>
        /// 获取取餐大屏列表
        /// </summary>
        public void CommonMealList()
        {
            try
            {
                // Builds a query such as "storeId=12&storeSysCode=ABC" from the form's StoreId and
                // the store's sys code.
                string urlParam = string.Format("storeId={0}&storeSysCode={1}", StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                ResultModel<TableReturnData> result = new ResultModel<TableReturnData>();
                result = ItemManage.BLL.WMCommonlBLL.GetMealList(urlParam);
                // A null result is only logged, and MealCall keeps its earlier value.
                if (result == null)
                {
                    TLog.Log.SaveLogByError("登录-获取获取大屏牌号数据失败:云端返回数据为空!");

                }
                else
                {
                    if (result.Data != null)
                    {
                        string data = result.Data.data;
                        // code "0" with non-empty data is parsed into MealMaster and stored as
                        // MealCall. code "0" with empty data changes nothing and logs nothing.
                        if (result.Data.code == "0")
                        {
                            if (!string.IsNullOrEmpty(data))
                            {
                                JsonFile<MealMaster> jsFile = new JsonFile<MealMaster>();
                                MealMaster MealModels = jsFile.GetInstanceByStr(data);
                                SysConfig.GetInstance().MealCall = MealModels;
                            }
                        }
                        else
                        {
                            // Error text is chosen in this order: the response msg, then the
                            // result's ErrorMessage, then a fixed failure text. A null Data skips
                            // all of this and logs nothing.
                            if (!string.IsNullOrEmpty(result.Data.msg))
                            {
                                TLog.Log.SaveLogByError(result.Data.msg);
                            }
                            else if (!string.IsNullOrEmpty(result.ErrorMessage))
                            {
                                TLog.Log.SaveLogByError(result.ErrorMessage);
                            }
                            else
                            {
                                TLog.Log.SaveLogByError("登录-获取取餐大屏列表失败!");
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their message and not rethrown, so a failed meal-list
                // download does not stop login.
                TLog.Log.SaveLogByError("登录-获取取餐大屏列表失败:" + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// 云端参数下载
        /// </summary>
        public void CommonYunParamDown()
        {
            // Offline: no cloud parameter is fetched, and all values cached in SysConfig stay as
            // they were.
            if (!SysConfig.IsNetworkOnline)
            {
                return;
            }
            // An empty StoreSysCode also stops here. picSetting_Click treats the same empty value
            // as the standalone edition.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                return;
            }

            // Once both guards pass, this download always runs first. The calls that follow are
            // gated by string flags that must equal "1" or by includeMainStore.
            DownYunCouponHAll();//下载会员卡卡类型
            if (SysConfig.GetInstance().CustOpenSalesCash == "1")//会员卡开启充送参数
            {
                GetCustRechargeAct();
            }
            if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                DownloadOrderParamet();//整单打折
            }
            if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "1")
            {
                DownYunPoster();
            }
            // The print image download runs last on every call that passes the guards, whatever
            // the flags above were.
            CommonCache.GetInstance().DownYunPrintImage();
        }
        private void picSetting_Click(object sender, EventArgs e)
        {
            // Standalone mode (no store sys code) refuses the logo change before any dialog is
            // opened.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                Common.DrasaRiaMessageBox.ShowMsg("单机版不允许改变Logo！");
                return;
            }
            // The verification dialog must end with Yes. Any other result returns before the logo
            // editor is created.
            using(FrmVerifySetting frmVerifySetting = new FrmVerifySetting())
            {
                frmVerifySetting.StartPosition = FormStartPosition.CenterParent;
                frmVerifySetting.ShowInTaskbar = false;
                frmVerifySetting.TopMost = true;
                frmVerifySetting.ShowDialog();
                if(frmVerifySetting.DialogResult != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            using (FrmUpdateLoginPictureLogo frmUpdateLoginPictureLogo = new FrmUpdateLoginPictureLogo())
            { 
            frmUpdateLoginPictureLogo.StartPosition = FormStartPosition.CenterParent;
            frmUpdateLoginPictureLogo.ShowInTaskbar = false;
            frmUpdateLoginPictureLogo.TopMost = true;
            frmUpdateLoginPictureLogo.ShowDialog();
            // Only OK from the logo editor reloads the background. Any other result leaves the
            // current image.
            if (frmUpdateLoginPictureLogo.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                UpdateBackImg();
            }
            }
        }

        public void UpdateBackImg()
        {
            // With no G_User the background, labels and layout are left untouched.
            if (SysConfig.GetInstance().G_User == null)
            {
                return;
            }
            string imgUrl = SysConfig.GetInstance().G_User.loginImgUrl;
            if (!string.IsNullOrEmpty(imgUrl))
            {
                // The cached file name is the last segment after '/'. For example,
                // ".../img/bg.png" gives "bg.png". A URL ending in '/' gives an empty name,
                // File.Exists is false, and the else branch runs.
                string[] strUrlArray = imgUrl.Split(new char[] { '/' });
                string imgPath = DrasaRia.Common.Utils.GetYunLoginImgPath() + "\\" + strUrlArray[strUrlArray.Length - 1];
                if (System.IO.File.Exists(imgPath))
                {
                    // Image.FromFile keeps the file open, so the image is copied into a new Bitmap
                    // and the original is disposed. This releases the cached file while the copy
                    // stays in use.
                    System.Drawing.Image img = System.Drawing.Image.FromFile(imgPath);
                    this.BackgroundImage = new System.Drawing.Bitmap(img);
                    img.Dispose();
                    lblYunShortcuts.Text = "云后台快捷方式";
                    lblCompanyInfo.Visible = false;
                }
                else
                {
                    // When the cached file is missing the background is not changed. The company
                    // label is shown only while uCkeyboard1 is hidden.
                    if (uCkeyboard1.Visible)
                    {
                        lblCompanyInfo.Visible = false;
                    }
                    else
                    {
                        lblCompanyInfo.Visible = true;
                    }
                }
            }
            else
            {
                string configPath;
                // With no URL configured, the bundled login_mainlogo.png under the startup folder
                // becomes the background, and the shortcut label changes to its other text.
                configPath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Img/LogoImage/login_mainlogo.png");
                this.BackgroundImage = Image.FromFile(configPath);
                lblYunShortcuts.Text = "云后台快捷方式生成";
                if (uCkeyboard1.Visible)
                {
                    lblCompanyInfo.Visible = false;
                }
                else
                {
                    lblCompanyInfo.Visible = true;
                }
            }
            //重新取中间
            Graphics gpdf1 = lblYunShortcuts.CreateGraphics();
            // The label text is measured in its own font so that it can be centred after its text
            // changed above.
            SizeF size = gpdf1.MeasureString(lblYunShortcuts.Text, lblYunShortcuts.Font);
            gpdf1.Dispose();
            // x = (form width − text width) / 2. For example, a 1024-wide form and 120-wide text
            // give 452. y is fixed at 678.
            lblYunShortcuts.Location = new System.Drawing.Point((base.Width - (int)size.Width) / 2, 678);
        }

        /// <summary>
        /// 判断是否有特定的环桌副屏
        /// </summary>
        /// <returns></returns>
        public bool IsExistMinSecondScreen()
        {
            //判断是否存在环桌副屏
            Screen[] sc = System.Windows.Forms.Screen.AllScreens;
            // Only the screen at index 1 is checked, so at least two screens must exist.
            if (sc.Length > 1)
            {
                // The match needs exact bounds of 768 wide and 1366 high, a portrait layout. Any
                // other size, or the same size on another index, returns false.
                if (sc[1].Bounds.Width == 768)
                {
                    if (sc[1].Bounds.Height == 1366)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void UpdateStore()
        {
            try
            {
                // A null PosStore skips everything. Exceptions are swallowed so login is not
                // affected.
                if (APICommonData.GetInstance().PosStore != null)
                {
                    // An empty isSmsDataCheck is set to "0" on the shared PosStore object itself,
                    // so the local store row and G_StoreInfo get the same value.
                    if (string.IsNullOrEmpty(APICommonData.GetInstance().PosStore.isSmsDataCheck))
                    {
                        APICommonData.GetInstance().PosStore.isSmsDataCheck = "0";
                    }
                    StoreBLL.GetInstance().UpStoreSmsCheck(SysConfig.GetInstance().G_StoreInfo.Id, APICommonData.GetInstance().PosStore.isSmsDataCheck);
                    SysConfig.GetInstance().G_StoreInfo.isSmsDataCheck = APICommonData.GetInstance().PosStore.isSmsDataCheck;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设置AI品牌类型
        /// </summary>
        private void SetAiBrandType()
        {
            // The paths are probed in a fixed order and the first match decides the brand type;
            // later branches are never reached once one matches.
            string nowPath = System.Windows.Forms.Application.StartupPath;
            string filePath0 = "D:\\ABAction\\files\\license.txt";
            string filePath1 = "D:\\ABLicense\\license\\license.txt";
            string filePath2 = nowPath + @"\files\license.txt";
            string filePath3 = @"D:\AiLENZ";
            string filePath4 = @"D:\YtSDK\matching\sku_info.csv";
            string filePath5 = nowPath + @"\bin\SFScalePlugin.exe";
            string filePath6 = @"D:\YtSDK\yutooaisdk-food.exe";
            string filePath7 = @"D:\YtSDK\YuTooAiSDKPlugin.exe";
            string filePath8 = @"C:\cata";
            string filePath9 = @"D:\archives\tofu.exe";
            string filePath10 = @"D:\OSAIService";
            string filePath11 = nowPath + @"\ComDll\BLSDll\sdm-ai-sdk.dll";
            // Any one of the three license files is enough for this branch.
            if (System.IO.File.Exists(filePath2) || System.IO.File.Exists(filePath0) || System.IO.File.Exists(filePath1))
            {
                // The INI file and the in-memory value are written only when the stored value
                // differs, so an unchanged type causes no write. Each branch below follows the
                // same pattern.
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "1")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "1");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "1";
                }
            }
            else if (System.IO.Directory.Exists(filePath3))
            {
                // This branch tests for a directory, not a file.
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "0")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "0");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "0";
                }
            }
            else if (System.IO.File.Exists(filePath4))
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "4")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "4");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "4";
                }
            }
            else if (System.IO.File.Exists(filePath5))
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "7")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "7");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "7";
                }
            }
            else if (System.IO.File.Exists(filePath6)&& System.IO.File.Exists(filePath7))
            {
                // Both executables must be present. One alone falls through to the next probe.
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "6")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "6");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "6";
                }
            }
            else if(System.IO.Directory.Exists(filePath8))
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "5")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "5");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "5";
                }
                // Besides setting the type, this branch makes sure craft_cata_32 is running from
                // the XJAI folder. When the executable is missing, it is downloaded first.
                string xjai = System.Windows.Forms.Application.StartupPath + "\\XJAI\\craft_cata_32.exe";
                if (System.IO.File.Exists(xjai))
                {
                    if (!Utils.GetServerIsRun("craft_cata_32"))
                    {
                        AiZLCommon.GetInstance().OpenCraftCataCmd();
                    }
                }
                else
                {
                    bool isSDK = false;
                    // FrmWaiting runs XJAiSDKDown while its dialog is shown. The lambda captures
                    // isSDK, so the outcome is readable after ShowDialog returns.
                    DrasaRia.FrmWaiting frmWaiting = new DrasaRia.FrmWaiting((obj, args) =>
                    {
                        isSDK = DrasaRia.ABToolAi.XJAiSDKDown();
                    }, 300, "正在下载SDK文件,请稍后...", false, true);
                    frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    frmWaiting.TopMost = true;
                    frmWaiting.ShowDialog();
                    // Message may be null, so it is coalesced to "" before the log check.
                    string message = frmWaiting.Message ?? "";
                    if (!string.IsNullOrEmpty(message))
                    {
                        TLog.Log.SaveLogByAi(message);
                    }
                    // The form's two timers are disposed and cleared one by one before the form
                    // itself is disposed, followed by a forced collection, a wait for finalizers
                    // and a 10 ms sleep.
                    frmWaiting._Timer.Dispose();
                    frmWaiting._Timer = null;
                    frmWaiting.timer1.Dispose();
                    frmWaiting.timer1 = null;
                    frmWaiting.Dispose();
                    GC.Collect(); GC.WaitForPendingFinalizers(); System.Threading.Thread.Sleep(10);
                    if (isSDK)
                    {
                        TLog.Log.SaveLogByAi("登录检测到是旧版本激活的小鲸算法,自动更新sdk文件.");
                        // After a successful download the executable's presence and running state
                        // are checked again, so the process is started only if the download
                        // produced it and it is not already running.
                        if (System.IO.File.Exists(xjai) && !Utils.GetServerIsRun("craft_cata_32"))
                        {
                            AiZLCommon.GetInstance().OpenCraftCataCmd();
                        } 
                    }
                }
            }
            else if (System.IO.File.Exists(filePath9))
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "8")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "8");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "8";
                }
                // tofu is started only when its executable exists and no process named tofu is
                // running.
                if(System.IO.File.Exists(@"D:\archives\tofu.exe"))
                if (!Utils.GetServerIsRun("tofu"))
                {
                    AiZLCommon.GetInstance().OpenCraftCataCmd_TC();
                }
            }
            else if (System.IO.Directory.Exists(filePath10))
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "9")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "9");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "9";
                }
                // OSAIService is started only when it is not already running. OpenASAiCmd runs on
                // a new thread rather than inline on the UI thread.
                if (!Utils.GetServerIsRun("OSAIService"))
                {
                    Thread asaiThread = new Thread(ASAiCommon.GetInstance().OpenASAiCmd);
                    //设置为后台线程，随着主线程退出而退出   
                    asaiThread.IsBackground = true; asaiThread.Start();
                }
            }
            else if (System.IO.File.Exists(filePath11))
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "3")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "3");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "3";
                }
            }
            else
            {

                // When no probe matches, a non-empty stored type is cleared to "".
                if (SysConfig.GetInstance().SysINIData.AiBrandType != "")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AiBrandType, "");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "";
                }
            }
            // Runs after every branch, including when the brand type did not change.
            CommonAI.UpdateClentAiInfo();
        }

        /// <summary>
        /// 复制桌台到扩展表
        /// </summary>
        private void GetCopyStoreTabelExt()
        {
            // The copy runs only while the extension table is empty, so later logins do not
            // duplicate rows.
            if (TableExtBLL.GetInstance().GetTableExtList().Count <= 0)
            {
                List<TableExt> model = new List<TableExt>();
                List<StoreTable> lsst = StoreTabelBLL.GetInstance().GetList(null, 1000, 1);
                foreach (StoreTable st in lsst)
                {
                    // Each StoreTable from GetList(null, 1000, 1) is converted to a TableExt by
                    // TableExtBLL before any command is built.
                    TableExt tExt = TableExtBLL.GetInstance().GetTabelExtToStoreTabel(st);
                    model.Add(tExt);
                }
                List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
                foreach (TableExt te in model)
                {
                    sqlList.Add(TableExtBLL.GetInstance().BatchAdd(te));
                }
                // All inserts run in one ExecuteSqlTran call. Only success is logged, and a failed
                // transaction leaves the extension table empty, so the copy is tried again on the
                // next call.
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList))
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness("复制桌台数据到扩展表成功！");
                }
            }
        }

        private void BtnPOSTypeClick(object sender, EventArgs e)
        {
            FrmPOSType pos = new FrmPOSType();
            // The POS type picker is anchored to lblExpiretionTime with offset (−4, −(height +
            // 4)). A 20-pixel label therefore places it 24 pixels above the label. It is shown
            // without blocking, unlike the dialogs elsewhere in this form.
            ItemManageUI.FrmUCAnchor anchor = new ItemManageUI.FrmUCAnchor(lblExpiretionTime, pos, new Point(-4, -(lblExpiretionTime.Height + 4)), true);
            anchor.Show(this.FindForm());
        }

        public void downPYPDll()
        {
            // The plugin download runs on a background thread. This method returns at once, and
            // the thread does not keep the process alive when the application exits.
            Thread threadDownloadPlugin = new Thread(DrasaRia.MainMenu.CommonFile.ZFBPYPPay.DownZFBPYPDll);
            threadDownloadPlugin.IsBackground = true;
            threadDownloadPlugin.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on explicit disposal, not from
            // a finalizer, and only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
