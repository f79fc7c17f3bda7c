/*
 * Runs the login form's start-up work: it loads the store record and its settings, checks the
 * cloud subscription and network-card registration, syncs data with the server, fills in-memory
 * caches, opens the customer-facing second screen and trims image folders. All of this state lives
 * in process-wide singletons (SysConfig, APICommonData, CommonParam), which other forms read after
 * login. FrmLogin_Load calls InitData, which sets G_StoreInfo. Most methods here dereference
 * G_StoreInfo, so they rely on InitData having found a store. AutoOpenDownData finishes by calling
 * AutoCacheItemSimple, so the caches are built from freshly downloaded data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using System.IO;
using System.Linq;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using Newtonsoft.Json;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using CommonHelper;
using DrasaRia.API;
using DrasaRia.TBLog;
using DrasaRia.CommonTool;
using System.Linq.Expressions;
using DrasaRia.GoodTraffic;
using DrasaRia.ManageUI;
using DrasaRia.CustManage.Entity;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using DrasaRia.ResultModel;
using DrasaRia.SysManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.CustManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : BaseForm
    {
        private void DeleteAiImg()
        {
            // The try covers both folders, so an I/O error while enumerating or deleting is only
            // logged and start-up goes on.
            try
            {
                string imgPath = "D:\\Intel\\Img";
                string uploadImgPath = "D:\\Intel\\UploadImg";
                if (Directory.Exists(imgPath))
                {
                    DirectoryInfo imgDir = new DirectoryInfo(imgPath);
                    // EnumerateFiles with no options lists only the folder's top level, so files
                    // in subfolders are not counted toward the 1,000,000,000-byte threshold. Each
                    // folder is measured and cleared on its own.
                    if (imgDir.EnumerateFiles().Sum(file => file.Length) > 1000000000L)
                    {
                        DrasaRia.Common.Utils.DeletePathFile(imgPath);
                    }
                }
                if (Directory.Exists(uploadImgPath))
                {
                    DirectoryInfo uploadImgDir = new DirectoryInfo(uploadImgPath);
                    if (uploadImgDir.EnumerateFiles().Sum(file => file.Length) > 1000000000L)
                    {
                        DrasaRia.Common.Utils.DeletePathFile(uploadImgPath);
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("AI图片超过1G执行删除图片:" + ex.Message);
            }
        }
        /// <summary>
        /// Loads the payment methods whose IsHidden is 0 into SysConfig. It then round-trips them
        /// through JSON to build CommonParamPaymentMaster objects, which copies matching property
        /// names into new instances for the CommonParam list.
        /// </summary>
        private void AutoCachePayMent()
        {
            DrasaRia.SysConfig.GetInstance().G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable("IsHidden=0");
            string paymentJson = JsonConvert.SerializeObject(DrasaRia.SysConfig.GetInstance().G_LstPayment);
            DrasaRia.Common.CommonParam.GetInstance().CommonPayList = JsonConvert.DeserializeObject<List<CommonParamPaymentMaster>>(paymentJson);
        }
        private void AutoCacheItemSimple()
        {
            // Item caching runs if any one of four triggers holds: search performance on, Intel
            // on, trade type "sv" (case-insensitive) or keyboard search on. Otherwise the caches
            // are left as they were.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1" || DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" || string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0 || DrasaRia.SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                DrasaRia.TLog.Log.SaveLogByBusiness("start cache ");
                DrasaRia.Common.CommonParam.GetInstance().LstCommeal = ItemBLL.getInstance().GetLstCommeal("");
                // PosType "B" caches only the weight list, while every other PosType caches all
                // items except those in HideCateIds.
                if (DrasaRia.SysConfig.GetInstance().SysINIData.PosType == "B")
                {
                    DrasaRia.SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetWeightList();
                }
                else
                {
                    DrasaRia.SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(DrasaRia.SysConfig.GetInstance().HideCateIds);
                }
                DrasaRia.SysConfig.GetInstance().G_LstCateCache = ItemBLL.getInstance().GetAiStatusCategory();
                DrasaRia.SysConfig.GetInstance().G_LstMultiItemCache = ItemMultiCodeBLL.GetInstance().GetAllItemMultiCode();
                // Only the search-performance switch sets CacheSearchItem. The other three
                // triggers fill the caches without raising that flag.
                if (DrasaRia.SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1")
                {
                    DrasaRia.SysConfig.GetInstance().CacheSearchItem = true;
                }
                DrasaRia.TLog.Log.SaveLogByBusiness("end cache ");
            }
        }
        /// <summary>
        /// Copies the store's version type and channel into APICommonData so later API calls can
        /// use them. The MAC check runs only when that channel equals "XFYL", ignoring case.
        /// </summary>
        private void CheckValidNetMac()
        {
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo != null)
            {
                DrasaRia.API.APICommonData.GetInstance().storeVersionType = DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersionType;
                DrasaRia.API.APICommonData.GetInstance().storeTh3dChannel = DrasaRia.SysConfig.GetInstance().G_StoreInfo.storeTh3dChannel;
                if (!string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().storeTh3dChannel) && string.Compare(DrasaRia.API.APICommonData.GetInstance().storeTh3dChannel, "XFYL", true) == 0)
                {
                    string macAddress = DrasaRia.SysConfig.GetMacAddress();
                    // If the server does not report this machine's MAC address as registered, the
                    // user is told and the application is closed.
                    if (!HttpPostBLL.PosStoreCheckNetMac(macAddress))
                    {
                        MessageBox.Show(String.Format("Channel:{0},系统网卡{1}未注册至云端，请联系管理员.", DrasaRia.API.APICommonData.GetInstance().storeTh3dChannel, macAddress), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        CommonFormSet.CloseSoft();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Shows a renewal warning on the login form when the expiry date is 31 days away or less.
        /// Because Days goes negative once the date has passed, stores that have already expired
        /// also get the warning. Stores with no system code or no expiry time are skipped.
        /// </summary>
        private void CheckExpiretionTime()
        {
            if (DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            string expiretionTime = DrasaRia.SysConfig.GetInstance().G_StoreInfo.ExpiretionTime;
            if (string.IsNullOrEmpty(expiretionTime))
            {
                return;
            }
            // Only the date part is compared. For example, expiry in 31 days gives remain.Days =
            // 31 and shows the warning, while 32 days does not.
            DateTime expiretionDate = ConvertData.GetDateTimeValue(expiretionTime).Date;
            DrasaRia.SysConfig.GetInstance().ExpiretionTime = expiretionDate.ToString("yyyy-MM-dd");
            TimeSpan remain = expiretionDate.Subtract(DateTime.Now.Date);
            if (remain.Days <= 31)
            {
                string msg = "店铺于:" + DrasaRia.SysConfig.GetInstance().ExpiretionTime + "到期，请尽快续费！\r\n届时将无法使用云端功能！";
                // BeginInvoke queues the label update on the form's UI thread, so this method may
                // also be called from a worker thread.
                this.BeginInvoke(new Action(() =>
                {
                    lblExpiretionTime.Text = msg;
                }));
            }
        }
        /// <summary>
        /// Returns false only when today is strictly after the expiry date. Login still works on
        /// the expiry day itself, and stores with no system code or no expiry time always pass.
        /// </summary>
        private bool LoginFilter()
        {
            if (DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return true;
            }
            string expiretionTime = DrasaRia.SysConfig.GetInstance().G_StoreInfo.ExpiretionTime;
            if (string.IsNullOrEmpty(expiretionTime))
            {
                return true;
            }
            DateTime expiretionDate = ConvertData.GetDateTimeValue(expiretionTime).Date;
            DrasaRia.SysConfig.GetInstance().ExpiretionTime = expiretionDate.ToString("yyyy-MM-dd");
            if (DateTime.Now.Date > expiretionDate.Date)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("店铺于:" + DrasaRia.SysConfig.GetInstance().ExpiretionTime + "到期，请尽快续费！否则无法登录系统！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Converts a cloud store to standalone after the user confirms. It runs only for a store
        /// that has a system code and an expiry time.
        /// </summary>
        private void StandVer()
        {
            if (DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            if (string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_StoreInfo.ExpiretionTime))
            {
                return;
            }
            if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("您是否把云版转换成单机版", "转换单机版", null) == DialogResult.No)
            {
                return;
            }
            StoreBLL.GetInstance().ClearYunStoreInfo();
            // The log reads StoreSysCode before it is set to null two lines below, so the record
            // keeps the store number that was cleared.
            DrasaRia.TLog.Log.SaveLogByAPI(String.Format("手动转换成单机版, 清空本地云帐户,帐户:{0}，店铺编号:{1}", DrasaRia.API.APICommonData.GetInstance().userId, DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreSysCode));
            StoreBLL.GetInstance().ClearYunOnlinePay();
            DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreSysCode = null;
            DrasaRia.SysConfig.GetInstance().G_StoreInfo.Define1 = "1";
            // Besides clearing the system code, the in-memory store is marked standalone and
            // Define1 is set to "1", and the login token is dropped. The application then exits,
            // and the change takes effect on the next start.
            DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersionType = StoreVersionInfo.standalone.ToString();
            DrasaRia.API.APICommonData.GetInstance().loginToken = null;
            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("单机版转换成功.", 10);
            Application.ExitThread();
            Application.Exit();
        }
        /// <summary>
        /// Uploads the POS_POSClient table first and then downloads everything changed since a
        /// start time. The start time comes from LastDownDateTime in the INI file, or is one hour
        /// ago if none is stored.
        /// </summary>
        private void AutoOpenDownData()
        {
            List<string> uploadTables = new List<string>() { "POS_POSClient" };
            DataSwap.GetInstance().BatchuploadData(uploadTables);
            string lastDownTime = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.LastDownDateTime.ToString());
            string downTime = lastDownTime;
            if (string.IsNullOrEmpty(lastDownTime))
            {
                downTime = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            }
            DateTime createdTime = ConvertData.GetDateTimeValue(DrasaRia.SysConfig.GetInstance().G_StoreInfo.CreatedTime);
            DateTime? sysMinTime = DrasaRia.TBLog.BLog.GetInstance().GetSysMinTime();
            // The start time is moved back one more day when the store was created more than two
            // days before today and the earliest system time is not today. For example, a store
            // created three days ago gets created+2 = yesterday < today, so it qualifies; a store
            // created two days ago does not. A stored last-download time of 10:00 then becomes
            // 10:00 on the day before.
            if (createdTime.AddDays(2).Date < DateTime.Now.Date && !(sysMinTime.HasValue && sysMinTime.Value.Date == DateTime.Now.Date))
            {
                DateTime parsedTime;
                if (!string.IsNullOrEmpty(lastDownTime) && DateTime.TryParse(lastDownTime, out parsedTime))
                {
                    downTime = parsedTime.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    downTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            bool downJzImg = DrasaRia.SysConfig.GetInstance().G_uiConfig.DownJzImg == 1;
            string parentId = DrasaRia.SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            // For StoreType "2" the store's own Id is passed as the parent id; any other type
            // sends ParentId, or an empty string when it is null.
            if ((DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreType ?? "").Equals("2"))
            {
                parentId = DrasaRia.SysConfig.GetInstance().G_StoreInfo.Id;
            }
            List<DownLoadStep> steps = DataSwap.GetInstance().DownloadAllDataByLink(DrasaRia.SysConfig.GetInstance().G_StoreInfo.Id, downTime, false, parentId, DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreSysCode, DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, downTime, DrasaRia.SysConfig.GetInstance().G_uiConfig.UIShowItemImage, downJzImg, false, "");
            if (steps != null && steps.Count > 0)
            {
                // The server time is saved as the new LastDownDateTime only when every step
                // reports IsExecute. If any step did not run, the old point is kept, so the next
                // start downloads from there again.
                if (steps.FindAll(p => !p.IsExecute).Count == 0)
                {
                    if (DrasaRia.API.APICommonData.GetInstance().loginToken.serverTime.HasValue)
                    {
                        string serverTime = DrasaRia.API.APICommonData.GetInstance().loginToken.serverTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.LastDownDateTime, serverTime);
                        DrasaRia.SysConfig.GetInstance().LastDownDateTime = serverTime;
                    }
                }
            }
            // Any SocketClientIP value in the loaded settings causes the INI entry to be emptied.
            if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.SocketClientIP ?? ""))
            {
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.SocketClientIP, string.Empty);
            }
            AutoCacheItemSimple();
        }
        /// <summary>
        /// Reads the ScreenAdsTunOff parameter rows and stores the resulting model in SysConfig for
        /// CreateSecod. When no row exists, any value already in G_ScreenAdsTunOffConfig is kept.
        /// The CommonParamMaster instance is only a holder for the converted value.
        /// </summary>
        private void RefreshScreenAdsTunOffConfig()
        {
            string where = " AND ParamKey='ScreenAdsTunOff'";
            List<ParamMaster> paramList = ParamBLL.GetInstance().GetModelList(where, null);
            if (paramList != null && paramList.Count > 0)
            {
                CommonParamMaster commonParam = new CommonParamMaster();
                commonParam.screenAdsTunOffConfig = BaseParamBLL.GetInstance().GetScreenAdsTunOffModelByParam(paramList);
                DrasaRia.SysConfig.GetInstance().G_ScreenAdsTunOffConfig = commonParam.screenAdsTunOffConfig;
            }
        }
        /// <summary>
        /// Opens the second screen in one of two layouts taken from SysConfig.SecondType. Any
        /// exception is logged under the CreateSecod tag, and login goes on without a second
        /// screen.
        /// </summary>
        public void CreateSecod()
        {
            DrasaRia.SysConfig.SType = DrasaRia.SysConfig.SecondType;
            try
            {
                if (DrasaRia.SysConfig.SType == ScreenType.Irregular)
                {
                    // In the Irregular layout both screen objects are created together, but only
                    // when G_frmSecondScreen is still null. Later calls reuse the existing forms.
                    if (DrasaRia.SysConfig.GetInstance().G_frmSecondScreen == null)
                    {
                        DrasaRia.SysConfig.G_frmSecondaryScreenNew = new FrmDeputyScreenV();
                        DrasaRia.SysConfig.GetInstance().G_frmSecondScreen = new FrmSecondScreen();
                        DrasaRia.TLog.Log.SaveLogBySecondScreen("创建副屏成功.");
                    }
                    ///开始启动副屏
                    DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.ShowDoubleScreen();
                    // G_ScreenAdsTunOffConfig is read here, so RefreshScreenAdsTunOffConfig must
                    // have set it before this branch runs.
                    if (DrasaRia.SysConfig.G_SecondScreenConfig.PlayImageVideo)
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness(String.Format("广告登录--IsScreenAdsTunOff----:{0}", DrasaRia.SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff));
                        DrasaRia.SysManage.Entity.ScreenAdsTunOffMaster screenAdsTunOffConfig = DrasaRia.SysConfig.GetInstance().G_ScreenAdsTunOffConfig;
                        // When IsScreenAdsTunOff is "1", media comes from Img\ScreenPosterImage
                        // under the program folder. In that case YunScreenAdsTunOffType "VIDEO"
                        // plays the file that ForeachFile returns, and any other type loops the
                        // images. Otherwise the images come from the configured FilesPath.
                        if (screenAdsTunOffConfig.IsScreenAdsTunOff == "1")
                        {
                            String filepath = Application.StartupPath + "\\Img\\ScreenPosterImage\\";
                            if (DrasaRia.SysConfig.GetInstance().SysINIData.YunScreenAdsTunOffType == "VIDEO")
                            {
                                String firstfile = "";
                                String videofile = DrasaRia.Common.JsonFile<String>.ForeachFile(filepath, ref firstfile);
                                DrasaRia.TLog.Log.SaveLogBySecondScreen("开始播放视频-配置.");
                                DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.PlayVideo(videofile);
                            }
                            else
                            {
                                DrasaRia.TLog.Log.SaveLogByBusiness("广告登录-系统广告开始");
                                // PlayChangeTime is multiplied by 1000 for StartImgLoop, so a
                                // setting of 5 is passed as 5000.
                                DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.StartImgLoop(filepath, DrasaRia.SysConfig.G_SecondScreenConfig.PlayChangeTime * 1000);
                            }

                        }
                        else
                        {
                            DrasaRia.TLog.Log.SaveLogByBusiness("广告登录-系统广告开始");
                            DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.StartImgLoop(DrasaRia.SysConfig.G_SecondScreenConfig.FilesPath, DrasaRia.SysConfig.G_SecondScreenConfig.PlayChangeTime * 1000);
                        }
                    }
                }
                else if (DrasaRia.SysConfig.SType == ScreenType.Vertical10)
                {
                    // The Vertical10 layout uses only FrmDeputyScreenV and creates it once.
                    if (DrasaRia.SysConfig.G_frmSecondaryScreenNew == null)
                    {
                        DrasaRia.SysConfig.G_frmSecondaryScreenNew = new FrmDeputyScreenV();
                        DrasaRia.TLog.Log.SaveLogBySecondScreen("创建副屏成功.");
                    }
                    DrasaRia.SysConfig.G_frmSecondaryScreenNew.ShowDoubleScreen();
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("创建副屏 CreateSecod " + ex.Message);
            }
        }

        /// <summary>
        /// InitData runs second and fills G_StoreInfo, which the later steps and most other methods
        /// here read. The EC trade type also loads combo groups and combos.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            this.InitForm();
            this.InitData();
            this.InitSysParam();
            this.InitElec();
            if (DrasaRia.SysConfig.GetInstance().TradeType == TradeTypeEnum.EC)
            {
                DrasaRia.SysConfig.GetInstance().G_ComboGroup = ItemBLL.getInstance().GetItemComboGroupList();
                DrasaRia.SysConfig.GetInstance().G_Combo = ItemBLL.getInstance().GetItemComboList();
            }
            PayConfiguration.getSWwhitelist();
        }
        private void InitData()
        {
            // If no store record exists, the user is told and the method returns. G_StoreInfo then
            // stays null, and none of the other settings below are loaded.
            DrasaRia.SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo == null)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("店铺信息为空，请联系管理员");
                return;
            }
            String storeName = DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreName;
            // Names of 15 or more characters keep their first 14 characters plus "...". For
            // example, a 20-character name is shown as 17 characters before GetStoreName is
            // applied.
            if (storeName.Length >= 15)
            {
                storeName = storeName.Substring(0, 14) + "...";
            }
            storeName = DrasaRia.Common.Utils.GetStoreName(storeName);
            lblStoreName.Text = string.Format("门店：{0}", storeName);
            lblPOSId.Text = String.Format("收银机编号: {0}", DrasaRia.SysConfig.POSId);
            DrasaRia.SysConfig.GetInstance().G_StoreConfig = StoreConfigBLL.GetInstance().GetModelById(DrasaRia.SysConfig.GetInstance().G_StoreInfo.Id);
            if (DrasaRia.SysConfig.GetInstance().G_StoreConfig != null)
            {
                DrasaRia.API.APICommonData.GetInstance().PayServicerId = DrasaRia.SysConfig.GetInstance().G_StoreConfig.PayServiceProxyID;
            }

            DrasaRia.SysConfig.GetInstance().G_StoreAccount = StoreAccountBLL.GetInstance().GetModelById(DrasaRia.SysConfig.GetInstance().G_StoreInfo.Id);
            // Addition groups and additions are loaded for trade type "kc" or the EC trade type.
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType == "kc" || DrasaRia.SysConfig.GetInstance().TradeType == TradeTypeEnum.EC)
            {
                DrasaRia.SysConfig.GetInstance().ItemLstAdditionGroup = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetLstAdditionGroup("");
                DrasaRia.SysConfig.GetInstance().ItemLstAddition = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetLstAddition("");
            }
            // For trade type "sv", TradeSVIsLocal is set only for the professional and enterprise
            // version types. Otherwise the flag is left unchanged.
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType == "sv")
            {
                if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersionType == "professional" || DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersionType == "enterprise")
                {
                    DrasaRia.Common.CommonParam.GetInstance().TradeSVIsLocal = true;
                }
            }
            // The page size is picked from the primary screen height: up to 768 gives 14, up to
            // 900 gives 18, up to 1024 or 1080 gives 22, and anything taller gives 10.
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                DrasaRia.SysConfig.GetInstance().G_PageSize = 14;
            }
            else if (Screen.PrimaryScreen.Bounds.Height <= 900)
            {
                DrasaRia.SysConfig.GetInstance().G_PageSize = 18;
            }
            else if (Screen.PrimaryScreen.Bounds.Height <= 1024)
            {
                DrasaRia.SysConfig.GetInstance().G_PageSize = 22;
            }
            else if (Screen.PrimaryScreen.Bounds.Height <= 1080)
            {
                DrasaRia.SysConfig.GetInstance().G_PageSize = 22;
            }
            else
            {
                DrasaRia.SysConfig.GetInstance().G_PageSize = 10;
            }
            // With the KeyBoard setting on, the on-screen keyboard is shown in place of the
            // company info and shortcut labels. This happens only if the keyboard is not already
            // visible.
            if (DrasaRia.SysConfig.GetInstance().SysINIData != null && DrasaRia.SysConfig.GetInstance().SysINIData.KeyBoard)
            {
                if (uCkeyboard1 != null && !uCkeyboard1.Visible)
                {
                    lblCompanyInfo.Visible = false;
                    lblYunShortcuts.Visible = false;
                    uCkeyboard1.Show();
                }
            }
            DrasaRia.SysConfig.GetInstance().G_OSSConfig = OSSConfigBLL.GetInstance().GetModelByOne();
            DrasaRia.SysConfig.GetInstance().StoreElecset = StoreBLL.GetInstance().GetStoreElecsettings(StoreId);
            DrasaRia.Utility.CompatibleTemplateCopy();
        }
    }
}
