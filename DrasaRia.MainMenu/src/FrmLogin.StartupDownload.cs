/*
 * Runs the login form's startup sequence: it loads local settings, then fills the caches and
 * global configuration that the later screens read, all held on the SysConfig, CommonParam and
 * APICommonData singletons. When the store is bound, a user id is known and the network is online,
 * it logs in to the cloud behind a modal waiting form. That login refreshes staff, purchased
 * products and store details, and it checks the account status, store id and clock. Otherwise it
 * loads items from the local database instead. Both paths end in LoadOtherParam, which starts
 * background threads for images, cloud parameters, meal calls, card readers and the AI camera.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.TData;
using DrasaRia.ItemManage;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.AiManage;
using DrasaRia.Pay;
using DrasaRia.GoodTraffic;
using AForge.Video.DirectShow;
using Newtonsoft.Json;
using DrasaRia.TLog;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TBLog;
using DrasaRia.StockManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : BaseForm
    {
        /// <summary>
        /// Each step from InitConfigParam to UpdateBackImg reads or writes shared configuration, so
        /// the waiting forms below run only after all of them have finished.
        /// </summary>
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            try
            {
                CommonLoginYun.InitFkDB();  //初始化表格，注:第一个版本无需
                InitConfigParam();
                SetCashMode();
                SetCheckAppParam();
                GetBaseHAShowCloumn();
                SetABZSPass();
                ShowVersionInfo();
                InitUIPrintTemplate();
                UpdateBackImg();
                //系统时间,时间调调整为半夜12点以后,调为1点以前
                Thread thread = new Thread(SetSystemTime);
                // A background thread does not keep the process alive, so closing the application
                // never waits for the clock adjustment.
                thread.IsBackground = true;
                thread.Start();
                // The theme colour that the merchant-password dialog below and the handover window
                // (IsHandover) paint with, loaded once as the main screens load it.
                CommonSales.ChangeThemeStyle(null);
                //POS机连接云 开启服务 begin
                int proessBarMax = 10;
                // The cloud path starts with a progress maximum of 10; a store with yunVersionData
                // raises it to 45 because the full data download runs as well.
                string message = "正在登录验证云端帐户，请耐心等待...";
                string strPassResult = string.Empty;
                ResultModel<StoreInfoByJson> storeResult = null;
                // The cloud path needs all four conditions: a store system code, a user id, a live
                // network and a POS that is past its first setup. If any one fails, the else
                // branch loads data from the local database only.
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                    && SysConfig.IsNetworkOnline && !SysConfig.GetInstance().FirstInitPOS)
                {
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        proessBarMax = 45;
                        message = "正在下载云端数据,请耐心等待...";
                    }
                    #region 数据下载
                    // The delegate writes strPassResult and storeResult, which are captured
                    // locals. Everything it sets on the singletons is in place once ShowDialog
                    // returns.
                    FrmWaiting FrmWaitingYun = new FrmWaiting(
                        delegate (object objYun, EventArgs args)
                        {
                            //登录验证
                            strPassResult = HttpPostBLL.GetTokenByAutoLogin();
                            // The results "0" (ok), "1" (wrong merchant password), "3" (no such
                            // user), "4" (expired) and "5" (disabled) are handled below. Only "0"
                            // refreshes data from the cloud here.
                            if (strPassResult == "0")
                            {
                                // The staff table is downloaded as soon as the token is valid,
                                // before AllStaffData binds staff at the end of the delegate.
                                DataSwap.GetInstance().DownloadByTableName(SysConfig.GetInstance().G_StoreInfo.Id, null, true, "POS_Staff", true);
                                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                                {
                                    WriteStoreSysCode();
                                }
                                //获取商家的权限
                                if (APICommonData.GetInstance().loginToken != null
                                    && !string.IsNullOrEmpty(APICommonData.GetInstance().loginToken.buyProductList))
                                {
                                    string lstByJson = APICommonData.GetInstance().loginToken.buyProductList;
                                    // buyProductList arrives as a JSON string and is parsed into
                                    // the list of purchased products. If it is empty, the list
                                    // already in SysConfig is kept and saved again.
                                    JsonFile<List<BuyProductMaster>> jsonFile = new JsonFile<List<BuyProductMaster>>();
                                    List<BuyProductMaster> lstBuyProductMaster = jsonFile.GetInstanceByStr(lstByJson);
                                    SysConfig.GetInstance().G_BuyProductList = lstBuyProductMaster;
                                }
                                // The list is saved locally on every successful login; when login
                                // does not return "0", the else branch reads it back through the
                                // same BLL.
                                BuyProductBLL.GetInstance().SaveLoginBuyProduct(SysConfig.GetInstance().G_BuyProductList);

                                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.SaaS)
                                {
                                    // SaaS stores build the simple item cache right after login.
                                    // The else branch builds it for every store whose cloud login
                                    // failed.
                                    AutoCacheItemSimple();
                                }
                                #region
                                //重新获取门店信息
                                storeResult = HttpPostBLL.GetPOSStoreInfo(SysConfig.GetInstance().G_StoreInfo.Id, APICommonData.GetInstance().HttpURLYunExchange);
                                //获客参数
                                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.SaaS)
                                {
                                    // When no POS client row matches SysConfig.POSId, the
                                    // null-conditional leaves POSClientId null, and that null is
                                    // what is passed on to GetPOSClinetInfo.
                                    SysConfig.POSClientId = POSClientBLL.GetInstance().GetModelByPOSId(SysConfig.POSId)?.Id;
                                    HttpPostBLL.GetPOSClinetInfo(SysConfig.POSClientId);
                                }
                                DataSwap.GetInstance().GetCloudParam(SysConfig.GetInstance().G_StoreInfo.Id);
                                RefreshScreenAdsTunOffConfig();
                                PayConfiguration.OpenThirdPay(SysConfig.GetInstance().G_StoreInfo.Id);
                                // A null or failed store result skips all store and image updates,
                                // and the yunVersionData download below is not started either.
                                if (storeResult != null)
                                {
                                    if (storeResult.IsSuccess && storeResult.Data != null)
                                    {
                                        G_YunVersion = storeResult.Data.forceUpgrade2Version;
                                        // The comparisons ignore case. The database and the
                                        // in-memory store are written only when at least one of
                                        // the four binding or channel values differs, so an
                                        // unchanged store costs no write.
                                        if (string.Compare(SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus, storeResult.Data.meituanBindingStatus, true) != 0
                                            || string.Compare(SysConfig.GetInstance().G_StoreInfo.eleBindingStatus, storeResult.Data.eleBindingStatus, true) != 0
                                            || string.Compare(SysConfig.GetInstance().G_StoreInfo.microBindingStatus, storeResult.Data.microBindingStatus, true) != 0
                                            || string.Compare(SysConfig.GetInstance().G_StoreInfo.storeTh3dChannel, storeResult.Data.th3dChannel, true) != 0)
                                        {
                                            StoreBLL.GetInstance().UpStoreByYun(SysConfig.GetInstance().G_StoreInfo.Id, storeResult.Data.eleBindingStatus,
                                               storeResult.Data.meituanBindingStatus, storeResult.Data.microBindingStatus, storeResult.Data.th3dChannel);
                                            //美团饿了吗绑定状态
                                            SysConfig.GetInstance().G_StoreInfo.eleBindingStatus = storeResult.Data.eleBindingStatus;
                                            SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus = storeResult.Data.meituanBindingStatus;
                                            SysConfig.GetInstance().G_StoreInfo.microBindingStatus = storeResult.Data.microBindingStatus;
                                            SysConfig.GetInstance().G_StoreInfo.storeTh3dChannel = storeResult.Data.th3dChannel;
                                        }
                                        //用户图片修改
                                        string loginImgUrl = APICommonData.GetInstance().loginToken.POS_Store.loginImgUrl;
                                        string logoImgUrl = APICommonData.GetInstance().loginToken.POS_Store.logoImgUrl;
                                        if (APICommonData.GetInstance().loginToken != null && SysConfig.GetInstance().G_User != null)
                                        {
                                            if (string.Compare(SysConfig.GetInstance().G_User.loginImgUrl, loginImgUrl, true) != 0 ||
                                                string.Compare(SysConfig.GetInstance().G_User.logoImgUrl, logoImgUrl, true) != 0)
                                            {
                                                // The new images are downloaded first, then the user
                                                // row and G_User are updated, so the next login with
                                                // the same URLs skips this block.
                                                ImageUploading.DownYunLogobyPath(logoImgUrl, loginImgUrl);
                                                UserBLL.GetInstance().UpdateStoreImg(loginImgUrl, logoImgUrl, SysConfig.GetInstance().G_User.UserName);
                                                //更新G_User对象
                                                SysConfig.GetInstance().G_User.loginImgUrl = loginImgUrl;
                                                SysConfig.GetInstance().G_User.logoImgUrl = logoImgUrl;
                                            }
                                        }
                                        // Parent store, version type, check flag and expiry are
                                        // compared the same way. The store row and the in-memory
                                        // copy are updated together, so both stay equal.
                                        if (string.Compare(SysConfig.GetInstance().G_StoreInfo.ParentId, storeResult.Data.parentId, true) != 0
                                            || string.Compare(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, storeResult.Data.storeVersionType, true) != 0
                                            || string.Compare(SysConfig.GetInstance().G_StoreInfo.isCheckPos, storeResult.Data.isCheckPos, true) != 0
                                            || string.Compare(SysConfig.GetInstance().G_StoreInfo.ExpiretionTime, storeResult.Data.expiretionTime, true) != 0)
                                        {
                                            StoreBLL.GetInstance().UpStoreParentId(SysConfig.GetInstance().G_StoreInfo.Id, storeResult.Data.parentId, storeResult.Data.storeVersionType,
                                                                               storeResult.Data.expiretionTime, storeResult.Data.isCheckPos);
                                            SysConfig.GetInstance().G_StoreInfo.ParentId = storeResult.Data.parentId;
                                            SysConfig.GetInstance().G_StoreInfo.StoreVersionType = storeResult.Data.storeVersionType;
                                            SysConfig.GetInstance().G_StoreInfo.ExpiretionTime = storeResult.Data.expiretionTime;
                                            SysConfig.GetInstance().G_StoreInfo.isCheckPos = storeResult.Data.isCheckPos;
                                        }
                                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                                        {
                                            // The full cloud download runs on its own background
                                            // thread, so the waiting form can close before it
                                            // finishes.
                                            Thread threadData = new Thread(AutoOpenDownData);
                                            threadData.IsBackground = true;
                                            threadData.Start();
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // If the token call did not return "0", the purchased products
                                // come from the local table saved at a previous successful login.
                                SysConfig.GetInstance().G_BuyProductList = BuyProductBLL.GetInstance().GetModelListByAll();
                                AutoCacheItemSimple();
                            }
                            // The status checks run in the order 1, 3, 5, 4, 0. A wrong password
                            // only warns; a missing or disabled account closes the software; an
                            // expired one only marks the expiry.
                            if (!string.IsNullOrEmpty(strPassResult) && strPassResult == "1")//系统管理密码错误
                            {
                                // Invoke marshals the dialog onto the login form's thread, so it
                                // is created and shown there even when this delegate runs
                                // elsewhere.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    using (FrmVerifyLogin CFrm = new FrmVerifyLogin("商家密码错误请重新登录,否则影响数据传输.", APICommonData.GetInstance().userId))
                                    {
                                        CFrm.ShowInTaskbar = false;
                                        Screen[] allScreens = Screen.AllScreens;
                                        if (allScreens.Length > 1)
                                        {
                                            // 副屏
                                            var point = new Point(allScreens[0].Bounds.Location.X + 300, allScreens[0].Bounds.Location.Y + 300);
                                            CFrm.Location = point;
                                        }
                                        else
                                        {
                                            CFrm.StartPosition = FormStartPosition.CenterParent;//设置父窗体的中心
                                        }
                                        CFrm.TopMost = true;
                                        CFrm.ShowDialog();
                                    }
                                });
                            }
                            else if (!string.IsNullOrEmpty(strPassResult) && strPassResult == "3")//用户账号不存在
                            {
                                // After CloseSoft, the return leaves only this delegate, so none
                                // of the later loading steps run for this account.
                                DrasaRiaMessageBox.ShowMsg("用户账号不存在", 30);
                                CommonFormSet.CloseSoft();
                                return;
                            }
                            else if (!string.IsNullOrEmpty(strPassResult) && strPassResult == "5")//用户账号被禁用
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("用户账号[{0}]被禁用，请联系管理", APICommonData.GetInstance().userId), 60);
                                CommonFormSet.CloseSoft();
                                return;
                            }
                            else if (!string.IsNullOrEmpty(strPassResult) && strPassResult == "4")//帐户已过期
                            {
                                // Expiry is first set to the day before today so that
                                // CheckExpiretionTime sees the account as expired. The server's
                                // expiry replaces it when the token carries one.
                                SysConfig.GetInstance().G_StoreInfo.ExpiretionTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                                if (APICommonData.GetInstance().tokenReturn != null && APICommonData.GetInstance().tokenReturn.data != null
                                                  && APICommonData.GetInstance().tokenReturn.data.POS_Store != null
                                                  && !string.IsNullOrEmpty(APICommonData.GetInstance().tokenReturn.data.POS_Store.expiretionTime))
                                {
                                    SysConfig.GetInstance().G_StoreInfo.ExpiretionTime = APICommonData.GetInstance().tokenReturn.data.POS_Store.expiretionTime;
                                }

                            }
                            else if (strPassResult == "0")
                            {
                                //记录版本号
                                try
                                {
                                    string curDateTime = Utils.CurrentDateTimeToString;
                                    // A failure while recording the POS version is only logged, so
                                    // it never stops the login.
                                    POSClientBLL.GetInstance().UpdateVersion(SysConfig.POSId, Utils.GetPOSVersion(), curDateTime);
                                }
                                catch (Exception updatEx)
                                {
                                    Log.SaveLogByError("更新版本出错:" + updatEx.Message);
                                }

                                // The check ignores case. A token for another store closes the
                                // software before any time check or further loading.
                                if (string.Compare(APICommonData.GetInstance().loginToken.storeId,
                                      SysConfig.GetInstance().G_StoreInfo.Id, true) != 0)
                                {
                                    MessageBox.Show(string.Format("云端商家id与数据库的商家编号不一致，请确保存环境是一样."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    CommonFormSet.CloseSoft();
                                    return;

                                }
                                #region 检查系统时间
                                //获取服务器时间与本地时间比较
                                string localTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                bool isTimeLimit = SysConfig.GetInstance().G_BaseParamConfig.IsTimeLimit;
                                if (APICommonData.GetInstance().loginToken.serverTime != null)
                                {
                                    // The server date is logged and saved under "SysMinTime", and
                                    // the server time is kept in YunServerTime for later use by
                                    // the form.
                                    string yunDateTime = APICommonData.GetInstance().loginToken.serverTime.Value.ToString("yyyy-MM-dd");
                                    BLog.GetInstance().SaveLogDate(yunDateTime);
                                    HttpPostBLL.SaveConfig(yunDateTime, "SysMinTime");
                                    this.YunServerTime = APICommonData.GetInstance().loginToken.serverTime.Value;
                                    // The cast to int truncates. By default the allowed gap is 15
                                    // minutes: a server time of 10:00 and a local time of 10:20
                                    // give 20, which is more than 15, so the software closes.
                                    bool isDiffTime = Math.Abs((int)(APICommonData.GetInstance().loginToken.serverTime.Value - DateTime.Now).TotalMinutes) > 15;
                                    if (isTimeLimit)
                                    {
                                        // With IsTimeLimit the tolerance becomes whole days. A gap
                                        // of 1.9 days truncates to 1, which is not more than 1, so
                                        // it passes; only a gap of two full days fails.
                                        isDiffTime = Math.Abs((int)(APICommonData.GetInstance().loginToken.serverTime.Value - DateTime.Now).TotalDays) > 1;
                                    }
                                    if (isDiffTime)
                                    {
                                        string yunTime = APICommonData.GetInstance().loginToken.serverTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                                        MessageBox.Show(string.Format("服务器时间[{0}]与本地电脑时间[{1}]有误差, {2}请校正后重新登录系统.", yunTime, localTime,
                                         Environment.NewLine), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        CommonFormSet.CloseSoft();
                                        return;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                                {
                                    // Without a server time, today is compared with the date BLog
                                    // returns from GetSysMinTime. When no date was stored,
                                    // GetValueOrDefault yields the default DateTime, so the gap is
                                    // far over one day.
                                    if (Math.Abs((int)(BLog.GetInstance().GetSysMinTime().GetValueOrDefault() - DateTime.Today).TotalDays) > 1)
                                    {
                                        MessageBox.Show(string.Format("本地电脑时间[{0}]有误 {1}请校正后重新登录系统.", localTime, Environment.NewLine), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        CommonFormSet.CloseSoft();
                                        return;
                                    }
                                }
                                #endregion
                            }
                            // If the cloud's clear flag differs from the local one, the mismatch
                            // is logged and the user is warned, but the software keeps running.
                            if (storeResult != null && storeResult.Data != null && !string.IsNullOrEmpty(storeResult.Data.storeClearFlag)
                                 && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode)
                                 && string.Compare(storeResult.Data.storeClearFlag, SysConfig.GetInstance().G_StoreInfo.StoreClearFlag, true) != 0)
                            {
                                Log.SaveLogByError(string.Format("storeSysCode:{2},云端CheckFlag:{0},收银端CheckFlag:{1}", storeResult.Data.storeClearFlag, SysConfig.GetInstance().G_StoreInfo.StoreClearFlag, SysConfig.GetInstance().G_StoreInfo.StoreSysCode));
                                DrasaRiaMessageBox.ShowMsg("云后台已经清除数据，收银端需要退出帐户重新下载数据, 否则数据异常，请确保所有数据上传." + Environment.NewLine + "请按此操作'其它->参数设置->店铺信息->退出云帐户'，", 30);
                            }
                            // These last steps run on every path that did not return early,
                            // whatever the login result.
                            SysConfig.GetInstance().G_CustPointConfig = CustPointBLL.GetInstance().GetCustPoint();
                            //登录人员绑定
                            AllStaffData();
                            //
                            LoadOtherParam();
                        }, proessBarMax, message, true, true
                    )
                    {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    // ShowDialog blocks until the waiting form closes. Its two timers are then
                    // disposed and set to null before the form itself is disposed.
                    FrmWaitingYun.ShowDialog(this);
                    FrmWaitingYun._Timer.Dispose();
                    FrmWaitingYun._Timer = null;
                    FrmWaitingYun.timer1.Dispose();
                    FrmWaitingYun.timer1 = null;
                    FrmWaitingYun.Dispose();
                    Thread.Sleep(1);
                    // Forcing a collection and waiting for finalizers releases what the waiting
                    // form and its work left behind before the login screen takes over.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    #endregion
                }
                else
                {
                    // The local path always uses the larger progress maximum of 45, because it
                    // loads the full item cache itself.
                    proessBarMax = 45;
                    message = "正在加载数据,请耐心等待...";
                    #region 本地数据下载
                    FrmWaiting FrmWaitingLocal = new FrmWaiting(
                        delegate (object objYun, EventArgs args)
                        {
                            // A PosType of "B" caches only the weighed items. Every other type
                            // caches all items outside the hidden categories.
                            CommonParam.GetInstance().LstCommeal = ItemBLL.getInstance().GetLstCommeal("");
                            if (SysConfig.GetInstance().SysINIData.PosType == "B")
                            {
                                SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetWeightList();
                            }
                            else
                            {
                                SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
                            }
                            //登录人员绑定
                            AllStaffData();
                            //
                            LoadOtherParam();
                        }, proessBarMax, message, true, true
                    )
                    {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    // The same teardown as the cloud waiting form: timers are disposed, then the
                    // form, then a forced collection.
                    FrmWaitingLocal.ShowDialog(this);
                    FrmWaitingLocal._Timer.Dispose();
                    FrmWaitingLocal._Timer = null;
                    FrmWaitingLocal.timer1.Dispose();
                    FrmWaitingLocal.timer1 = null;
                    FrmWaitingLocal.Dispose();
                    Thread.Sleep(1);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    #endregion
                }
                //POS机连接云 开启服务 end
                #region 检查更新
                CheckUpgrade();
                #endregion
                // If a user id is already filled in, the focus goes to the password box so the
                // cashier only has to type the password.
                if (!string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    txtPassword.Focus();
                }
                else
                {
                    txtUserId.Focus();
                }
            }
            catch (Exception er)
            {
                // Any failure in the startup sequence is logged, and staff data is still bound so
                // that a login can proceed.
                Log.SaveLogByError("登录shown出错:" + er.Message);
                AllStaffData();
            }
        }

        /// <summary>
        /// 加载云的配置参数
        /// </summary>
        private void LoadOtherParam()
        {

            // The store update, MAC check and expiry check run first, so the steps below see the
            // refreshed store and expiry.
            try
            {
                #region 参数设置
                UpdateStore();
                CheckValidNetMac();
                //验收帐户有效期
                CheckExpiretionTime();
                //检查是否有连锁分店下载
                //绑定的分店
                if (SysConfig.GetInstance().G_StoreInfo != null)
                {
                    // Only stores with includeMainStore load the head-office authority.
                    if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)//买货品的
                    {
                        SysConfig.GetInstance().GetAuthorityOfHeadOffice();
                    }
                }
                #endregion
                //获取类的品图片信息
                if (SysConfig.PosType != PosTypes.GymPOS)
                {
                    // Item images are cached in the background on every POS type except the gym
                    // POS, and only when images are shown or the AI mode is on.
                    if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage || SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                    {
                        Thread thread = new Thread(CommonCache.RefreshItemImageCache);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
                //获取新的全局参数
                #region 获取新的全局参数
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    // Cloud parameters are fetched on a thread only for a store that has a system
                    // code; a store without one skips the fetch.
                    Thread thread = new Thread(CommonYunParamDown);
                    thread.IsBackground = true;
                    thread.Start();
                }
                #endregion
                //呼叫餐      

                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Noprint && SysConfig.GetInstance().SysINIData.CallMeal == "1")
                {
                    // The meal-call list loads only for the no-print trade type with CallMeal set
                    // to "1".
                    Thread thread = new Thread(CommonMealList);
                    thread.IsBackground = true;
                    thread.Start();
                }
                //币种符号
                LoaPaySymbol();
                //搜索缓存
                // A cloud store's item cache is built after its background download (AutoOpenDownData),
                // which turns the cache search on itself once the cache is there.
                if (SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1" && SysConfig.GetInstance().G_LstItemCache != null)
                {
                    // The search cache is switched on only when an item cache already exists. A
                    // store without one waits for the background download.
                    SysConfig.GetInstance().CacheSearchItem = true;
                }
                //缓存支付方式
                AutoCachePayMent();

                CommonParam.GetInstance().YunVersionData = SysConfig.GetInstance().G_StoreInfo.yunVersionData;
                // OutofDB is cleared and the POSARGB entry in the INI file is blanked on every
                // login.
                CommonParam.GetInstance().OutofDB = "";

                INIFile.GetInstance().IniWriteValue("POS", INIType.POSARGB, "");
                CommonParam.GetInstance().TradeType = SysConfig.GetInstance().TradeType;
                CommonParam.GetInstance().StoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                if (APICommonData.GetInstance().loginToken != null)
                {
                    CommonParam.GetInstance().AreaCode = APICommonData.GetInstance().loginToken.areaCode;
                    CommonParam.GetInstance().Apos_env = APICommonData.GetInstance().loginToken.apos_env;
                }
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.LocalPay))
                {
                    // The value has the form "flag:payCode:ydPayCode". For example, "1:AAA:BBB"
                    // splits into three parts, making AAA the default pay code and BBB the default
                    // Yd pay code. The "1" may appear anywhere in the string.
                    string localPay = SysConfig.GetInstance().SysINIData.LocalPay;
                    if (localPay.Contains("1") && localPay.Contains(":"))
                    {
                        string[] lstPay = localPay.Split(':');
                        // At least three parts are needed, so a value such as "1:AAA" leaves both
                        // defaults unchanged.
                        if (lstPay != null && lstPay.Count() > 2)
                        {
                            SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode = localPay.Split(':')[1];
                            SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode = localPay.Split(':')[2];
                        }
                    }
                }
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    // SetAiBrandType runs first so that the brand check below reads the updated
                    // AiBrandType.
                    SetAiBrandType();
                    //旧品牌不需要
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "3" && SysConfig.GetInstance().SysINIData.AiBrandType != "4"
                        && SysConfig.GetInstance().SysINIData.AiBrandType != "5" && SysConfig.GetInstance().SysINIData.AiBrandType != "6"
                        && SysConfig.GetInstance().SysINIData.AiBrandType != "7" && SysConfig.GetInstance().SysINIData.AiBrandType != "8"
                        && SysConfig.GetInstance().SysINIData.AiBrandType != "9" && SysConfig.GetInstance().SysINIData.AiBrandType != "")
                    {
                        OpenVideoForm();
                    }
                }
                //开启语音
                if (SysConfig.GetInstance().SysINIData.OpenAIVoice == "1" || SysConfig.GetInstance().SysINIData.PayOpenVoice == "1"
                      || SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt == "1"
                     || SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                {
                    try
                    {
                        // The names of the voices installed for the current culture are stored. If
                        // the speech engine fails, only an error is logged and startup continues.
                        SpeechSynthesizer speech = new SpeechSynthesizer();
                        SysConfig.GetInstance().lstVoiceInfo = speech.GetInstalledVoices(System.Globalization.CultureInfo.CurrentCulture).Select(x => x.VoiceInfo.Name).ToList();
                    }
                    catch
                    {
                        Log.SaveLogByError("还未安装语音库或语音引擎已损坏,请前往官网 http://help.pos-vendor.example/article/431.html 安装修复语音库,修复安装完成后,需要重启电脑,再选择对应的语音库即可");
                    }
                }
                string ISOpenAutoLogin = SysConfig.GetInstance().SysINIData.IsOpenAutoLogin;
                // Auto login applies only to the TCloudPOS type. The password fill and login click
                // are queued with BeginInvoke, so they run on the form's thread after this method
                // returns.
                if (ISOpenAutoLogin == "1" && SysConfig.PosType == PosTypes.TCloudPOS)
                {
                    string Pwd = SysConfig.GetInstance().SysINIData.AutoLoginPassword;
                    //前台机免密码自动登录
                    if (!string.IsNullOrEmpty(Pwd) || FreeLogin)
                    {
                        this.BeginInvoke(() =>
                        {
                            txtPassword.Text = Pwd;
                            btnLogin.PerformClick();
                        });
                    }
                }

                string ICEquipmentType = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                // Only card reader types "1" and "2" are probed, on a background thread, so a slow
                // port does not hold up the login screen.
                if (ICEquipmentType == "1" || ICEquipmentType == "2")
                {
                    Thread thread2 = new Thread(ReadICConnect);
                    thread2.IsBackground = true;
                    thread2.Start();
                }
                //重新加载此参数信息
                SysConfig.GetInstance().lstStorePrinter = SysManage.BLL.StorePrinterBLL.getInstance().GetKStorePrinterList(string.Empty, null);
                //重新本地收单支付方式
                CommonCache.RefreshLocalPay();
                // A store without a system code always turns the pay plug check off. Otherwise the
                // value comes from the cloud store, or is "0" when that is null.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    //写入
                    SysConfig.GetInstance().SysINIData.checkPayPlug = "0";
                }
                else
                {
                    SysConfig.GetInstance().SysINIData.checkPayPlug = APICommonData.GetInstance().PosStore != null ? APICommonData.GetInstance().PosStore.checkPayPlug : "0";
                }
            }
            catch (Exception err)
            {
                // As in the Shown handler, an error here is logged and staff data is still bound.
                Log.SaveLogByError("登录LoadOtherParam加载其他参数出错:" + err.Message);
                AllStaffData();
            }
        }

        /// <summary>
        /// 极速模式
        /// </summary>
        private void SetCashMode()
        {
            try
            {
                // FastMode is read from the application's config file, and a missing or empty
                // value becomes "0".
                var fastMode = ConfigurationManager.AppSettings["FastMode"] ?? "";
                if (string.IsNullOrEmpty(fastMode))
                {
                    fastMode = "0";
                }
                SysConfig.GetInstance().CashMode = fastMode;
            }
            catch { }
        }

        /// <summary>
        /// 支付宝支付后是否验证支付(配置在程序内部,需要重新编包)
        /// </summary>
        private void SetCheckAppParam()
        {
            try
            {
                // CheckPayAmt also defaults to "0". MemoryVue is passed on as read, with a missing
                // key turned into an empty string.
                var checkPayFlag = ConfigurationManager.AppSettings["CheckPayAmt"] ?? "";
                if (string.IsNullOrEmpty(checkPayFlag))
                {
                    checkPayFlag = "0";
                }
                SysConfig.GetInstance().CheckPayAmt = checkPayFlag;

                var memoryVue = ConfigurationManager.AppSettings["MemoryVue"] ?? "";
                ReleaseMemory.GetInstance().MemoryVue = memoryVue;
            }
            catch { }
        }

        /// <summary>
        /// Probes the card reader named by the INI settings. It only ever sets IsConnect to true on
        /// success and never resets it, and any exception is swallowed.
        /// </summary>
        private void ReadICConnect()
        {
            try
            {
                string ICEquipmentType = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                string ICPort = SysConfig.GetInstance().SysINIData.ICPort;
                var result = Card.IsConnect(ICEquipmentType, ICPort);
                if (result != null && result.IsSusses)
                {
                    SysConfig.GetInstance().IsConnect = true;
                    string deviceMsg = string.Empty;
                    // The model name is used only in the log text.
                    if (ICEquipmentType == "1")
                    {
                        deviceMsg = "AB-203Z-S";
                    }
                    else if (ICEquipmentType == "2")
                    {
                        deviceMsg = "AB-MF-8S";
                    }
                    Log.SaveLogByBusiness("设备:" + deviceMsg + "连接成功.");
                }
                else
                {
                    Log.SaveLogByBusiness("设备未连接,请检查设备连接状态!");
                }
            }
            catch { }
        }

        /// <summary>
        /// Takes the currency symbol from the payment with code "RB". If there is no such payment
        /// or its symbol is empty, the existing paySymbol is kept.
        /// </summary>
        private void LoaPaySymbol()
        {
            var lstPayment = PaymentBLL.GetInstance().GetIncomeOutList();
            if (lstPayment != null && lstPayment.Count > 0)
            {
                PaymentMaster itemPayment = lstPayment.FirstOrDefault(p => p.PayCode == "RB");
                if (itemPayment != null && !string.IsNullOrEmpty(itemPayment.paySymbol))
                {
                    SysConfig.GetInstance().paySymbol = itemPayment.paySymbol;
                }
            }
        }

        /// <summary>
        /// 打开视频
        /// </summary>
        private void OpenVideoForm()
        {
            try
            {
                #region 视频设备准备
                SysConfig.GetInstance().baseVideoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                // An empty AiVideoSelect means device 0. With two or more cameras the choice is
                // swapped: "1" becomes 0 and any other value becomes 1, while a single camera
                // keeps the parsed value.
                int result = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AiVideoSelect) ? 0 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.AiVideoSelect);
                if (SysConfig.GetInstance().baseVideoDevices != null && SysConfig.GetInstance().baseVideoDevices.Count >= 2)
                {
                    result = result == 1 ? 0 : 1;
                }
                SysConfig.GetInstance().capVideo = new AiManage.CapVideo();
                SysConfig.GetInstance().aiVideoSelect = result;
                #endregion
                #region AI准备
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                {
                    string appPath = Application.StartupPath;
                    // For brand "1", the SQLite database is copied from the backup folder when it
                    // is missing or zero bytes long. An existing non-empty file is never
                    // overwritten.
                    string appPath2 = appPath + "\\files\\sqlite\\ailenz_3.db";
                    string appPath1 = appPath + "\\files\\sqlite_back\\ailenz_3.db";
                    if (!File.Exists(appPath2))
                    {
                        if (File.Exists(appPath1))
                        {
                            File.Copy(appPath1, appPath2, true);
                        }
                    }
                    else
                    {
                        FileInfo fileInfo = new FileInfo(appPath2);
                        if (fileInfo.Length <= 0 && File.Exists(appPath1))
                        {
                            File.Copy(appPath1, appPath2, true);
                        }
                    }
                    #region 5.9新版本检查
                    string appCPPLicense = appPath + "\\files\\license.txt";
                    string appCPPLicenseNew = "D:\\ABAction\\files\\license.txt";
                    string appCPPLicenseHistory = "D:\\ABAction\\license\\license.txt";
                    // A missing license file is copied from the first of two fixed locations that
                    // has one. If neither does, only an AI log entry is written.
                    if (!File.Exists(appCPPLicense))
                    {
                        if (File.Exists(appCPPLicenseNew))
                        {
                            File.Copy(appCPPLicenseNew, appCPPLicense, true);
                        }
                        else if (File.Exists(appCPPLicenseHistory))
                        {
                            File.Copy(appCPPLicenseHistory, appCPPLicense, true);
                        }
                        else
                        {
                            Log.SaveLogByAi("C++AI:没有检测到激活文件,请联系管理员!");
                        }
                    }
                    #endregion
                }
                else
                {
                    // Every brand other than "1" starts the local web service on a background
                    // thread instead.
                    Thread thread = new Thread(SetApacheServer);
                    thread.IsBackground = true;
                    thread.Start();
                }
                #endregion
                if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                {
                    // Saved AI images are cleaned up on a background thread only when
                    // OpenSaveAiUploadImg is "1".
                    Thread DeleteAiImg_Thread = new Thread(DeleteAiImg);
                    DeleteAiImg_Thread.IsBackground = true;
                    DeleteAiImg_Thread.Start();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// Checks whether an httpd process is running and calls OpenCmd with true if it is, or
        /// false to start it, logging each case.
        /// </summary>
        private void SetApacheServer()
        {
            //物理机部署，开启服务  直接用代码打开 apache
            if (Utils.GetServerIsRun("httpd"))
            {
                Log.SaveLogByAi("服务已启动-登录");
                AiUtils.GetInstance().OpenCmd(true);
            }
            else
            {
                Log.SaveLogByAi("开始启动Apache服务-登录");
                AiUtils.GetInstance().OpenCmd(false);
                Log.SaveLogByAi("结束启动Apache服务-登录");
            }
        }
    }
}
