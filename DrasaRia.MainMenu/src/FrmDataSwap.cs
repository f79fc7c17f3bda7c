using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Borderless form derived from BaseForm; StoreId, POSId, GetColor and the static VerifyLogin
    /// used below come from that base. Its controls and its Load, Shown, Activated and KeyDown
    /// handlers are wired in InitializeComponent at the bottom of the class.
    /// </summary>
    public class FrmDataSwap : BaseForm
    {
        public FrmDataSwap()
        {
            // InitializeComponent has to run first, because every statement after it touches
            // controls it creates.
            InitializeComponent();
            // SaveMsg and the waiting-dialog delegates touch controls from threads other than the
            // UI thread. Turning this check off stops WinForms from throwing
            // InvalidOperationException on those calls.
            CheckForIllegalCrossThreadCalls = false;
            // The upload button starts visible and is hidden below only for a non-main client. On
            // a main client the download controls keep their designer visibility until
            // FrmDataSwap_Load hides them.
            btnUpload.Visible = true;
            // Non-main clients get the download button and the full-download checkbox instead of
            // upload. FrmDataSwap_Load applies the same visibility again.
            if (!SysConfig.GetInstance().MainPOSClient)
            {
                btnUpload.Visible = false;
                btnUploadAllYun.Visible = true;
                ckbAllCloud.Visible = true;
            }
            // The log-upload date picker starts at today, which is the latest date
            // butLogUpload_BtnClick accepts.
            dtpUploadDate.Value = DateTime.Now;
        }
        /// <summary>
        /// Owner form to notify when this window closes after a download; when it is null,
        /// ptbClose_Click skips the refresh but still clears IsDownCatOrItem.
        /// </summary>
        public FrmMain frmMain { get; set; }
        /// <summary>
        /// Message lines shown in lstLog, newest first. They are written only inside SaveMsg under
        /// lockSwapLog and reach the list box through bsData, bound in FrmDataSwap_Load.
        /// </summary>
        List<string> lstMsgLog = new List<string>();
        private static readonly object lockSwapLog = new object();
        private bool DowningYunData;
        /// <summary>
        /// Set by the download delegate in ExecuteNetWorkStates, then read and reset by
        /// ptbClose_Click to decide whether frmMain reloads categories and items.
        /// </summary>
        private bool IsDownCatOrItem;
        private int DownStatus;
        /// <summary>
        /// Public, so other code may set it before calling AutoUploadAndDownload; within this class
        /// it is read there and written only by FrmDataSwap_KeyDown.
        /// </summary>
        public bool UpBefore { get; set; }

        /// <summary>
        /// Manual upload of all local data, reached from the button, F1, Ctrl+F7 and F7 after
        /// confirmation. The checks run in order: store registration, running download, cloud
        /// login; only then does the waiting dialog call AutoUploadAndDownload with AllData true.
        /// Any exception is caught by the empty catch, so nothing is shown to the user.
        /// </summary>
        private void btnUpload_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The cached item stock list is cleared before every upload attempt, including one
                // that returns at the checks below.
                CommonSales.GetInstance().LstItemStock.Clear();
                // A store not registered in the cloud returns here without any message.
                if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    return;
                }
                // Uploading is refused while a cloud download is still running.
                if (CommonParam.GetInstance().YunDownloadDataStatus)
                {
                    DrasaRiaMessageBox.ShowMsg("正在同步云端数据,请稍后...!");
                    return;
                }
                string msg = "";
                // VerifyLogin may fill msg with its own reason; an empty msg means no reason was
                // given, so the generic password-or-network text is shown instead.
                if (!VerifyLogin(ref msg))
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常，请重试或者重启软件后再试！");
                    }
                    return;
                }
                // ExecuteTime is captured at click time, before the dialog opens, so the start
                // time that AutoUploadAndDownload logs is the moment of the click rather than the
                // moment the work begins.
                ExecuteInfo executeInfo = new ExecuteInfo()
                {
                    Flag = false,
                    ExecuteTime = Utils.CDTToStringByMillisecond,
                    Remark = SysConfig.POSTypeRemark
                };
                // The second argument, 1200, is the dialog's time limit, much longer than the 120
                // used for an incremental download. The delegate passes executeInfo as the single
                // extra argument, which is the one AutoUploadAndDownload reads.
                FrmWaiting frm = new FrmWaiting(delegate(object objYun, EventArgs args)
                {
                    // The remark is extended inside the delegate, so the log entry names this run
                    // as a manual upload of all data.
                    executeInfo.Remark += "本次手动上传所有数据";
                    AutoUploadAndDownload(true, executeInfo);

                }, 1200, "正在上传数据...");


                frm.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog(this) blocks the click handler until the waiting dialog closes;
                // frm.Message is read afterwards and shown only when the dialog set one.
                frm.ShowDialog(this);
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frm.Message);
                }
                // The waiting dialog's two timers are disposed and nulled before the form itself.
                // Every FrmWaiting in this class is torn down the same way.
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                frm = null;
                // A full collection with a wait for finalizers follows each dialog teardown, so
                // the dialog's released objects are reclaimed before the handler returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch { }

        }
        /// <summary>
        /// Public and parameterless, so it can serve as the ThreadStart of the background thread
        /// started by btnUploadAllYun_BtnClick. It reads the recharge activities for StoreId and
        /// replaces SysConfig.custreChargeAct only when some were returned.
        /// </summary>
        public void GetCustRechargeAct()
        {
            // An empty or missing list leaves the previous recharge activities in SysConfig.
            List<CustreChargeAct> LstCustreChargeAct = HttpPostBLL.DownloadCustRechargeAct(StoreId).Data;
            if (LstCustreChargeAct != null && LstCustreChargeAct.Count > 0)
            {
                SysConfig.GetInstance().custreChargeAct = LstCustreChargeAct;
            }
        }
        /// <summary>
        /// 销售流程中的下载优惠券信息
        /// </summary>
        private void DownYunCouponHAll()
        {
            // Every early return leaves SysConfig.pCouponHList as it was, and problems go only to
            // the error log, never to a message box; it is started on a background thread from
            // btnUploadAllYun_BtnClick.
            try
            {
                // Runs on a background thread. It returns quietly when offline, when the store is
                // not registered in the cloud, or on any exception.
                if (!SysConfig.IsNetworkOnline)
                {
                    TLog.Log.SaveLogByError("网络不在线，无法查询到优惠券信息");
                    return;
                }
                List<CouponH> resultData = new List<CouponH>();
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    ResultModel<ResultCouponData> resultMsg = null;
                    // GetCouponHPage takes only StoreId; a null result ends the method without any
                    // log line.
                    resultMsg = CouponBLL.GetInstance().GetCouponHPage(StoreId);
                    if (resultMsg == null)
                    {
                        return;
                    }

                    // ErrorMessage is logged when present; Data.msg is logged only when
                    // ErrorMessage is empty and Data is not null. Either way the method returns
                    // without touching the coupon list.
                    if (!resultMsg.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(resultMsg.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError(resultMsg.ErrorMessage);
                        }
                        else
                        {
                            if (resultMsg.Data != null && !string.IsNullOrEmpty(resultMsg.Data.msg))
                            {
                                TLog.Log.SaveLogByError(resultMsg.Data.msg);
                            }
                        }
                        return;
                    }
                    // The coupon list is replaced only when the response succeeds with code "0".
                    // On any other result the previous pCouponHList stays in memory.
                    if (resultMsg.IsSuccess && resultMsg.Data != null && resultMsg.Data.code.Equals("0"))
                    {
                        // records holds the coupon list as JSON text, which JsonFile parses into
                        // CouponH objects.
                        string _resultMessage = resultMsg.Data.records;
                        JsonFile<List<CouponH>> jsonFile = new JsonFile<List<CouponH>>();
                        resultData = jsonFile.GetInstanceByStr(_resultMessage);
                        // The list is sorted by createdTime, oldest first, before it is stored.
                        resultData =resultData.OrderBy(p=>p.createdTime).ToList();
                        //将优惠券头赋值到内存variate中
                        SysConfig.GetInstance().pCouponHList = resultData;
                    }
                    else
                    {
                        // Reached when the call succeeded but Data is null or its code is not "0";
                        // the log follows the same ErrorMessage-then-msg order as the failure
                        // branch.
                        if (!string.IsNullOrEmpty(resultMsg.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError(resultMsg.ErrorMessage);
                        }
                        else
                        {
                            if (resultMsg.Data != null && !string.IsNullOrEmpty(resultMsg.Data.msg))
                            {
                                TLog.Log.SaveLogByError(resultMsg.Data.msg);
                            }
                        }
                    }
                }
            }
            catch { return; }
        }
        /// <summary>
        /// Runs once per form instance, on first show. It binds the log list, sets the download
        /// controls' visibility from the client type and the multi-version flag, puts the button
        /// images in place and fills the line combo box.
        /// </summary>
        private void FrmDataSwap_Load(object sender, EventArgs e)
        {
            // lstLog is bound to bsData and bsData to lstMsgLog, so SaveMsg only has to change the
            // list and reset the binding.
            lstLog.DataSource = bsData;
            bsData.DataSource = lstMsgLog;
            // A non-main client shows the download controls and a main client hides them; the
            // upload button was already decided in the constructor.
            if (!SysConfig.GetInstance().MainPOSClient)
            {
                btnUploadAllYun.Visible = true;
                ckbAllCloud.Visible = true;
            }
            else
            {
                btnUploadAllYun.Visible = false;
                ckbAllCloud.Visible = false;
            }
            // With multi-version cloud data, the download controls are shown even on the main
            // client.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)//多版本跳转的时候下载全部数据按钮都显示
            {
                btnUploadAllYun.Visible = true;
                ckbAllCloud.Visible = true;
            }
            SetBtnBackGround();
            BindLine();
            // BindLine has already re-attached the change handler, so this assignment writes the
            // current line back to the app settings.
            cmblines.SelectedValue = APICommonData.DataChange;

        }
        /// <summary>
        /// Puts the icons on the two main buttons at load time; the designer leaves both Image
        /// properties null.
        /// </summary>
        private void SetBtnBackGround()
        {
            btnUpload.Image = ResourceMain.dataswap_03;
            btnUpload.ImageAlign = ContentAlignment.MiddleLeft;
            btnUploadAllYun.Image = ResourceMain.dataswap_05;
            btnUploadAllYun.ImageAlign = ContentAlignment.MiddleLeft;
        }
        #region 网络检测

        private void ExecuteNetWorkStates(NewWorkStateArgs args)
        {
            // This handler is one-shot: it unsubscribes itself before doing any work.
            // btnUploadAllYun_BtnClick removes and re-adds it, so each click runs it exactly once.
            ExecuteNetWorkState -= new NetWorkStateHandler(ExecuteNetWorkStates);
            // A null args does nothing; the handler has already unsubscribed by then.
            if (args != null)
            {
                // The Upload model only logs around an incremental upload. The Down model runs the
                // cloud download in a waiting dialog and reports one result line through SaveMsg.
                if (args.model == ExecuteModel.Upload)
                {
                    if (args.executeInfo != null)
                    {
                        // Flag true selects the background-thread wording, with the end time taken
                        // when the run finishes; Flag false reuses ExecuteTime for both the start
                        // and the end line.
                        if (args.executeInfo.Flag)
                        {
                            TLog.Log.SaveLogByAPI(args.executeInfo.Remark + "->后台线程已经开启，启动时间为：" + args.executeInfo.ExecuteTime);
                        }
                        else
                        {
                            TLog.Log.SaveLogByAPI(args.executeInfo.Remark + "->已经开始，启动时间为：" + args.executeInfo.ExecuteTime);
                        }
                    }

                    // The upload branch always runs an incremental upload (AllData false). When
                    // NetWorkState is false it only writes the log lines and uploads nothing.
                    if (SysConfig.GetInstance().NetWorkState)
                    {
                        AutoUploadAndDownload(false);
                        if (args.executeInfo != null)
                        {
                            if (args.executeInfo.Flag)
                            {
                                TLog.Log.SaveLogByAPI(args.executeInfo.Remark + "->后台线程已经结束，结束时间为：" + Utils.CDTToStringByMillisecond);
                            }
                            else
                            {
                                TLog.Log.SaveLogByAPI(args.executeInfo.Remark + "->已经结束，结束时间为：" + args.executeInfo.ExecuteTime);
                            }
                        }

                    }
                    else
                    {
                        if (args.executeInfo != null)
                        {
                            if (args.executeInfo.Flag)
                            {
                                TLog.Log.SaveLogByAPI(args.executeInfo.Remark + "->因为网络延时严重，后台线程已经结束，结束时间为：" + Utils.CDTToStringByMillisecond);

                            }
                            else
                            {
                                TLog.Log.SaveLogByAPI(args.executeInfo.Remark + "->因为网络延时严重，已经结束，结束时间为：" + args.executeInfo.ExecuteTime);
                            }
                        }
                    }
                }
                else
                {
                    if (args.model == ExecuteModel.Down)
                    {
                        // strMessage collects the single result line, and nothing is logged while
                        // it is empty. For example, when every step succeeds but the timestamp
                        // converts to an empty string, and the dialog sets no message, no line is
                        // written.
                        string strMessage = "";
                        string strServerTime = "";
                        // This is the time limit passed to the waiting dialog: 120 for an
                        // incremental download and 500 for a full one.
                        int timeSpan = 120;
                        if (args.IsAllorPl)
                        {
                            timeSpan = 500;
                        }
                        if (SysConfig.GetInstance().NetWorkState)
                        {
                            // LastDownDateTime is read lazily from the "POS" section of the INI
                            // file the first time it is needed in memory.
                            if (string.IsNullOrEmpty(SysConfig.GetInstance().LastDownDateTime))
                            {
                                SysConfig.GetInstance().LastDownDateTime = INIFile.GetInstance().IniReadValue("POS", INIType.LastDownDateTime.ToString());
                            }
                            // A full download (IsAllorPl true) leaves strServerTime empty, so an
                            // empty time goes to DownloadAllDataByLink. Only an incremental
                            // download passes the last download time.
                            if (!args.IsAllorPl)
                            {
                                strServerTime = SysConfig.GetInstance().LastDownDateTime;
                            }
                            // The image time always uses LastDownDateTime, for a full download as
                            // well as an incremental one.
                            string strImgLastDownDate = SysConfig.GetInstance().LastDownDateTime;
                            string strFormatTime = "";
                            // A stored time is normalised to "yyyy-MM-dd HH:mm:ss". A value that
                            // cannot be parsed falls back to the current time, so that incremental
                            // run starts from now. An empty value stays empty.
                            if (!string.IsNullOrEmpty(strServerTime))
                            {
                                DateTime serverTime;
                                if (DateTime.TryParse(strServerTime, out serverTime))
                                {
                                    strFormatTime = serverTime.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    strFormatTime = Utils.CurrentDateTimeToString;
                                }
                            }
                            strServerTime = strFormatTime;
                            FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs aargs)
                            {
                                // DownJzImg equal to 1 is the only value that turns picture
                                // download on.
                                bool IsDownloadPicture = SysConfig.GetInstance().G_uiConfig.DownJzImg == 1 ? true : false;
                                bool IsShowPicture = SysConfig.GetInstance().G_uiConfig.UIShowItemImage;
                                // BaseCode terminals never request pictures for display, whatever
                                // the UI setting says.
                                if (SysConfig.PosType == PosTypes.BaseCode)
                                {
                                    IsShowPicture = false;
                                }
                                // A null ParentId becomes an empty string before the store-type
                                // check.
                                string ParentId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
                                // For store type "2" the store's own Id is used as ParentId
                                // instead of the configured parent.
                                if ((SysConfig.GetInstance().G_StoreInfo.StoreType ?? "").Equals("2"))
                                {
                                    ParentId = SysConfig.GetInstance().G_StoreInfo.Id;
                                }
                                // Arguments in order: store Id, the normalised start time (empty
                                // for a full download), false, the parent id chosen above,
                                // StoreSysCode, TradeType, the image start time, the two picture
                                // flags, false and an empty string. The returned steps carry
                                // SortNo and IsExecute, which decide the outcome below.
                                List<DownLoadStep> DownloadStep_List = DataSwap.GetInstance().DownloadAllDataByLink(SysConfig.GetInstance().G_StoreInfo.Id, strServerTime, false, ParentId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, SysConfig.GetInstance().G_StoreInfo.TradeType, strImgLastDownDate, IsShowPicture, IsDownloadPicture, false, "");
                                // The flag is cleared inside the work delegate and again after the
                                // dialog closes. Either way the upload button is not left refusing
                                // with "正在同步云端数据".
                                CommonParam.GetInstance().YunDownloadDataStatus = false;
                                // A non-empty list goes through the success-or-partial check; a
                                // null or empty list goes to the last else. For an empty list no
                                // step matches SortNo 5 or a failure, so the message is the plain
                                // "同步数据失败".
                                if (DownloadStep_List != null && DownloadStep_List.Count > 0)
                                {
                                    // Success means every returned step has IsExecute set. A
                                    // single failed step skips the whole success branch, so
                                    // LastDownDateTime is not advanced.
                                    if (DownloadStep_List.FindAll(p => p.IsExecute == false).Count == 0)
                                    {
                                        // The timestamp stored as the new LastDownDateTime comes
                                        // from GetNetWorkState, which takes it when the download
                                        // starts. The next incremental download therefore begins
                                        // at the moment this one began, not when it ended. If the
                                        // conversion gives an empty string, the previous value is
                                        // kept but the cache is still refreshed.
                                        string time = Utils.ConvertLongToDateTimeString(args.data.data);
                                        if (!string.IsNullOrEmpty(time))
                                        {
                                            IsDownCatOrItem = true;
                                            strMessage = "同步数据成功";
                                            SysConfig.GetInstance().LastDownDateTime = time;
                                        }
                                        TLog.Log.SaveLogByTransferData(string.Format("数据传输界面 {0}：数据同步成功,开始调用更新缓存!", time));
                                        // RefreshParamCache runs with the logged-in staff code
                                        // whenever all steps succeeded, even when the time string
                                        // came back empty.
                                        CommonCache.RefreshParamCache(SysConfig.GetInstance().G_LoginStaff.StaffCode);
                                    }
                                    else
                                    {
                                        //当sortno==5购物积分规则下载成功后，需要刷新缓存
                                        if (DownloadStep_List.FindAll(p => p.IsExecute == true && p.SortNo == 5).FirstOrDefault() != null)
                                        {
                                            CommonCache.RefreshParamCache(SysConfig.GetInstance().G_LoginStaff.StaffCode);
                                        }
                                        string errorInfo = "同步数据失败";
                                        List<DownLoadStep> failDownloadStepList = DownloadStep_List.FindAll(p => p.IsExecute == false);
                                        if (failDownloadStepList != null && failDownloadStepList.Count > 0)
                                        {
                                            // Only the first failed step in list order is
                                            // reported. For example, if steps 3 and 6 both fail,
                                            // the log shows "同步数据第3步失败.".
                                            DownLoadStep failDownloadStep = failDownloadStepList[0];
                                            errorInfo = string.Format("同步数据第{0}步失败.", failDownloadStep.SortNo);
                                        }
                                        // This is set on failure as well as on success, so closing
                                        // the window still asks the main form to reload categories
                                        // and items after a partial download.
                                        IsDownCatOrItem = true;
                                        strMessage = errorInfo;
                                        TLog.Log.SaveLogByTransferData("数据传输界面：数据同步失败,不会更新缓存!原因:" + strMessage);
                                    }
                                }
                                else
                                {
                                    if (DownloadStep_List.Where(p => p.SortNo == 5 && p.IsExecute == true).FirstOrDefault() != null)
                                    {
                                        CommonCache.RefreshParamCache(SysConfig.GetInstance().G_LoginStaff.StaffCode);
                                    }
                                    string errorInfo = "同步数据失败";
                                    List<DownLoadStep> failDownloadStepList = DownloadStep_List.FindAll(p => p.IsExecute == false);
                                    if (failDownloadStepList != null && failDownloadStepList.Count > 0)
                                    {
                                        DownLoadStep failDownloadStep = failDownloadStepList[0];
                                        errorInfo = string.Format("同步数据第{0}步失败.", failDownloadStep.SortNo);
                                    }
                                    IsDownCatOrItem = true;
                                    strMessage = errorInfo;
                                    TLog.Log.SaveLogByTransferData("数据传输界面：数据同步失败,不会更新缓存!原因:" + strMessage);
                                }

                            }, timeSpan, "正在下载数据,请稍后...");

                            frm.StartPosition = FormStartPosition.CenterScreen;
                            // The dialog is shown modally with this form as owner; strMessage and
                            // IsDownCatOrItem, written by the delegate, are read after ShowDialog
                            // returns.
                            frm.ShowDialog(this);

                            // A message from the waiting dialog replaces the result message built
                            // by the delegate.
                            if (!string.IsNullOrEmpty(frm.Message))
                            {
                                strMessage = frm.Message;
                            }
                            frm._Timer.Dispose();
                            frm._Timer = null;
                            frm.timer1.Dispose();
                            frm.timer1 = null;
                            frm.Dispose();
                            frm = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            CommonParam.GetInstance().YunDownloadDataStatus = false;
                        }
                        else
                        {
                            // With NetWorkState false no dialog opens and no download runs, and
                            // YunDownloadDataStatus is not touched on this path.
                            strMessage = "网络访问延时严重,请稍后再试";
                        }
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            SaveMsg(strMessage);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 上传数据到云端
        /// </summary>
        /// <param name="AllData">是否上传全部数据</param>
        /// <param name="executeInfo">执行信息</param>
        public void AutoUploadAndDownload(bool AllData, params object[] executeInfo)
        {
            // Checks run in this order, and each failure writes one line and returns: not
            // registered, offline, too many failed logins, then the address is logged, then the
            // password error flag, empty address and store id mismatch. The address line comes
            // before the password check, so even a rejected run shows which address was
            // configured.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                SaveMsg("未注册云端，不允许上传...");
                return;
            }
            if (!SysConfig.IsNetworkOnline)
            {
                SaveMsg("网络连接有问题，请检查网络...");
                return;
            }
            // The block starts at the 11th failed cloud login (a count above 10).
            if (APICommonData.GetInstance().LoginYunTimes > 10)
            {
                SaveMsg("商家帐户登录云端失败次数过多，禁止登录...");
                return;
            }
            string strHttpURLYunExchange = "请求地址:" + APICommonData.GetInstance().HttpURLYunExchange;
            // YunUpDataURL, when set, takes the place of HttpURLYunExchange as the address written
            // to the log.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().YunUpDataURL))
            {
                strHttpURLYunExchange = "请求地址:" + APICommonData.GetInstance().YunUpDataURL;
            }
            SaveMsg(strHttpURLYunExchange);
            if (APICommonData.GetInstance().LoginYunPassError)
            {
                SaveMsg("商家帐户登录云端错误...");
                return;
            }
            if (string.IsNullOrEmpty(strHttpURLYunExchange))
            {
                SaveMsg("请求地址为空，数据传输结束.");
                return;
            }
            // Uploading is refused when the store id in the cloud login token differs from the
            // local database store id (the comparison ignores case). This keeps one store's data
            // out of another store's cloud account.
            if (string.Compare(APICommonData.GetInstance().loginToken.storeId, SysConfig.GetInstance().G_StoreInfo.Id, true) != 0)
            {
                SaveMsg("云端商家id与数据库的商家编号不一致，请确保存环境是一样才允许上传数据.");
                return;
            }
            SaveMsg("开始上传数据.");
            ExecuteInfo _ExecuteInfo = null;
            // Only the first extra argument is used, and only when it is an ExecuteInfo. Anything
            // else is ignored and no start or end times are logged.
            if (executeInfo != null && executeInfo.Length > 0)
            {
                try
                {
                    _ExecuteInfo = executeInfo[0] as ExecuteInfo;
                    if (_ExecuteInfo != null)
                    {
                        TLog.Log.SaveLogByAPI(_ExecuteInfo.Remark + "->开始时间：" + _ExecuteInfo.ExecuteTime);
                    }
                }
                catch
                {
                }
            }
            //分页上传数据

            foreach (string _message in DataSwap.GetInstance().AutoUploadloadData(AllData, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, UpBefore))
            {
                // Each string that AutoUploadloadData yields is written through SaveMsg in order.
                // Its arguments are the AllData flag, the store record, the main-client flag and
                // UpBefore.
                SaveMsg(_message);
            }
            if (_ExecuteInfo != null)
            {
                TLog.Log.SaveLogByAPI(_ExecuteInfo.Remark + "->结束时间：" + Utils.CDTToStringByMillisecond);
            }
            // UpBefore must match the value used for the upload, so the remaining count covers the
            // same set of records.
            int iCount = BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, UpBefore);
            // A zero count writes no line, so "结束上传数据." follows the upload messages directly.
            if (iCount > 0)
            {
                SaveMsg(string.Format("{0}条记录未上传.", iCount));

            }
            SaveMsg("结束上传数据.");
        }
        /// <summary>
        /// Called from the UI thread, from waiting-dialog delegates and from background threads;
        /// public, so other code can write to this window's log.
        /// </summary>
        public void SaveMsg(string strContent)
        {
            // The lock is static, so SaveMsg calls from the UI thread, waiting-dialog delegates
            // and background threads are serialised across all instances.
            lock (lockSwapLog)
            {
                // Every line is stamped to the millisecond. Inserting at index 0 keeps the newest
                // message at the top of the list box.
                string logLine = string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"), strContent + Environment.NewLine);
                lstMsgLog.Insert(0, logLine);
                // Entries whose position is above 100 are dropped after the insert, so the list
                // keeps positions 0 to 100, at most 101 lines. For example, the 102nd message
                // pushes the oldest one out.
                lstMsgLog.RemoveAll(p => lstMsgLog.IndexOf(p) > 100);
                bsData.DataSource = lstMsgLog;
                // ResetBindings(false) makes lstLog re-read the items without treating the list's
                // shape as changed; DataSource is reassigned first to the same list.
                bsData.ResetBindings(false);
            }
        }
        /// <summary>
        /// 选择云端下载数据类型消息事件处理
        /// </summary>
        /// <param name="strText"></param>
        private void SocketCommon_DownHandler(string strText)
        {
            // One-shot handler: it unsubscribes on the first message. DownStatus becomes 1 only
            // when the text equals "Ture" ignoring case; any other text leaves it unchanged.
            SocketDownloadCommon.editEventHandler -= SocketCommon_DownHandler;
            if (string.Compare(strText, "Ture", true) == 0)
            {
                DownStatus = 1;
            }
        }
        #endregion

        #region 关闭事件
        /// <summary>
        /// 下载界面关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbClose_Click(object sender, EventArgs e)
        {
            // The more-actions panel is closed first, so it is hidden the next time the form is
            // shown.
            pnlmore.Visible = false;
            // Removing the handler before adding it keeps exactly one subscription, so the main
            // form refreshes once per close.
            if (IsDownCatOrItem)
            {
                if (frmMain != null)
                {
                    ///删除监听事件
                    DataSwapEvent -= frmMain.DataSwapRefreshCateItem;
                    /////添加监听事件
                    DataSwapEvent += frmMain.DataSwapRefreshCateItem;
                    /////翻转触发监听
                    DataSwapEvent(new DataSwapStateArgs() { UpdateData = true });
                }
                // Cleared after the notification, so a second close without a new download does
                // not refresh the main form again.
                IsDownCatOrItem = false;
            }
            // The form is hidden, not closed, so the instance, its log list and its flags survive
            // until it is shown again.
            this.Hide();
        }
        #endregion

        /// <summary>
        /// Signature of ExecuteNetWorkState: handlers receive the model, the full-download flag,
        /// the timestamp result and the log information in one NewWorkStateArgs.
        /// </summary>
        public delegate void NetWorkStateHandler(NewWorkStateArgs args);
        /// <summary>
        /// Raised synchronously by GetNetWorkState; btnUploadAllYun_BtnClick subscribes
        /// ExecuteNetWorkStates to it.
        /// </summary>
        public event NetWorkStateHandler ExecuteNetWorkState;

        /// <summary>
        /// Chooses the branch in ExecuteNetWorkStates: Upload logs around an incremental upload,
        /// Down runs the cloud download.
        /// </summary>
        public enum ExecuteModel
        {
            Upload,
            Down
        }
        public class NewWorkStateArgs : EventArgs
        {
            /// <summary>
            /// Carries the start timestamp as a long in its data member, which the download
            /// delegate turns back into LastDownDateTime.
            /// </summary>
            public ResultInfoData data;
            public ExecuteModel model;
            /// <summary>
            /// True asks for a full download and false for an incremental one;
            /// btnUploadAllYun_BtnClick sets it from ckbAllCloud.Checked.
            /// </summary>
            public bool IsAllorPl;
            /// <summary>
            /// Remark, ExecuteTime and Flag shape the upload start and end log lines; when it is
            /// null, those lines are not written.
            /// </summary>
            public ExecuteInfo executeInfo;
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // ReleaseCapture frees the mouse capture the panel took on the button press before the
            // caption-drag message is sent.
            ReleaseCapture();
            // The form has no border, so dragging the title panel sends WM_NCLBUTTONDOWN (0xA1)
            // with HTCAPTION (2) to move the window as if its caption were dragged.
            SendMessage(base.Handle, 0xA1, 2, 0);

        }

        /// <summary>
        /// Manual cloud download, reached from the button or F2. The main download always runs once
        /// the checks pass, and the extra downloads afterwards depend on the store settings.
        /// Exceptions end in the empty catch at the bottom.
        /// </summary>
        private void btnUploadAllYun_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The cached item stock list is cleared on every press, even when the checks below
                // return early.
                CommonSales.GetInstance().LstItemStock.Clear();
                if (CommonParam.GetInstance().YunDownloadDataStatus)
                {
                    DrasaRiaMessageBox.ShowMsg("后台正在同步数据,请稍后...！");
                    return;
                }
                // Removing the handler before adding it back keeps a single subscription, however
                // many times the button is pressed.
                this.ExecuteNetWorkState -= new NetWorkStateHandler(ExecuteNetWorkStates);

                string msg = "";
                if (!VerifyLogin(ref msg))
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常，请重试或者重启软件后再试！");
                    }
                    return;
                }
                // The log line records whether a full or an incremental download was chosen, read
                // from ckbAllCloud at this moment.
                TLog.Log.SaveLogByAPI(string.Format("手动下载数据:{0}", ckbAllCloud.Checked ? "下载全部数据" : "增量下载数据"));

                // The handler is added only after the login check passes, so a failed login leaves
                // nothing subscribed.
                this.ExecuteNetWorkState += new NetWorkStateHandler(ExecuteNetWorkStates);
                // The remark is built from the POS type and the checkbox state at click time.
                ExecuteInfo executeInfo = new ExecuteInfo()
                {
                    Flag = false,
                    ExecuteTime = Utils.CDTToStringByMillisecond,
                    Remark = SysConfig.POSTypeRemark + (ckbAllCloud.Checked ? "手动下载云端全部数据" : "手动下载云端部分数据")
                };
                // This call raises ExecuteNetWorkState directly, so the download dialog runs and
                // closes before the permission, coupon, recharge and delivery downloads below
                // start.
                GetNetWorkState(ExecuteModel.Down, ckbAllCloud.Checked, executeInfo);
                if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                {
                    // Head-office permissions are fetched only for stores that include the main
                    // store, and only after the main download.
                    GetAuthorityOfHeadOffice();
                }
                // Coupons, recharge activities and delivery parameters are fetched on background
                // threads after the main download. Their failures are only logged or shown and do
                // not affect its result.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    new System.Threading.Thread(new System.Threading.ThreadStart(DownYunCouponHAll))
                    {
                        IsBackground = true
                    }.Start();
                }
                //充值优惠活动
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.GetInstance().CustOpenSalesCash == "1")
                {
                    new System.Threading.Thread(new System.Threading.ThreadStart(GetCustRechargeAct))
                    {
                        IsBackground = true
                    }.Start();
                }
                //外卖参数
                if (SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1")
                {
                    new System.Threading.Thread(new System.Threading.ThreadStart(GetWaimaiParam))
                    {
                        IsBackground = true
                    }.Start();
                }
                ///放到下载平台支付白名单，为了处理根目录文件不存在的问题
                PayConfiguration.SaveSWwhiltelist();
                // The whitelist is saved before it is read back, so the file exists when
                // getSWwhitelist opens it.
                PayConfiguration.getSWwhitelist();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raised by ptbClose_Click with UpdateData true after a download, with
        /// frmMain.DataSwapRefreshCateItem subscribed just before.
        /// </summary>
        public event DataSwapEventHandler DataSwapEvent;

        /// <summary>
        /// 获取网络状态
        /// </summary>
        private void GetNetWorkState(ExecuteModel model, bool isAllorPl, ExecuteInfo _ExecuteInfo)
        {

            // The current time travels in data.data. The download handler turns it back into a
            // string and stores it as LastDownDateTime on success. If nothing is subscribed,
            // nothing happens.
            long firstTimeSpan = Utils.ConvertDataTimeToLong(DateTime.Now);
            ResultInfoData result = null;
            // Code "0" and an empty msg make the result look like a successful response; data and
            // timeSpan hold the same start time.
            result = new ResultInfoData() { code = "0", msg = "", data = firstTimeSpan, timeSpan = firstTimeSpan };
            if (ExecuteNetWorkState != null)
            {
                ExecuteNetWorkState(new NewWorkStateArgs() { data = result, model = model, IsAllorPl = isAllorPl, executeInfo = _ExecuteInfo });
            }
        }




        /// <summary>
        /// 获取总部门店的权限
        /// </summary>
        private void GetAuthorityOfHeadOffice()
        {
            // Asks for the head-office permissions granted to this branch and stores them in
            // SysConfig.SubstorePermmgrList.
            List<string> SubstorePermmgrList = new List<string>();
            //请求参数是当前门店的id常参和当前用户的账号
            SubstorePermmgr substorePermmgr = StaffBLL.GetInstance().GetModelByGetSubstorePermmgrList();
            // An empty or missing permission JSON falls back to this fixed list of 18 "code:1"
            // entries instead of leaving the list empty.
            if (substorePermmgr == null || substorePermmgr.permissionJson == "" || substorePermmgr.permissionJson == null)
            {
                SubstorePermmgrList.Add("2515:1");
                SubstorePermmgrList.Add("2702:1");
                SubstorePermmgrList.Add("2514:1");
                SubstorePermmgrList.Add("2513:1");
                SubstorePermmgrList.Add("2524:1");
                SubstorePermmgrList.Add("2512:1");
                SubstorePermmgrList.Add("2523:1");
                SubstorePermmgrList.Add("2511:1");
                SubstorePermmgrList.Add("2522:1");
                SubstorePermmgrList.Add("2510:1");
                SubstorePermmgrList.Add("2521:1");
                SubstorePermmgrList.Add("2520:1");
                SubstorePermmgrList.Add("2519:1");
                SubstorePermmgrList.Add("2518:1");
                SubstorePermmgrList.Add("2517:1");
                SubstorePermmgrList.Add("2704:1");
                SubstorePermmgrList.Add("2516:1");
                SubstorePermmgrList.Add("2703:1");
                // Both branches end by replacing SysConfig.SubstorePermmgrList, so an earlier list
                // never survives this call.
                SysConfig.GetInstance().SubstorePermmgrList = SubstorePermmgrList;
            }
            else
            {
                // The permission JSON is turned into a list by text edits: strip the quotes, drop
                // the first and last characters, then split on commas. For example,
                // ["2515:1","2702:0"] becomes [2515:1,2702:0], then 2515:1,2702:0, which gives the
                // two entries "2515:1" and "2702:0".
                substorePermmgr.permissionJson = substorePermmgr.permissionJson.Replace("\"", "");
                // Substring(1, Length - 2) needs at least two characters. An input of [] leaves an
                // empty string, and Split turns that into one empty entry, not an empty list.
                SubstorePermmgrList = substorePermmgr.permissionJson.Substring(1, substorePermmgr.permissionJson.Length - 2).Split(',').ToList();
                if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
                {
                    for (int i = 0; i < SubstorePermmgrList.Count; i++)
                    {
                        string[] strArr = SubstorePermmgrList[i].Split(':');
                    }
                }
                SysConfig.GetInstance().SubstorePermmgrList = SubstorePermmgrList;
            }
        }

        /// <summary>
        /// Only the button caption changes; the checkbox state itself is read when the download
        /// starts.
        /// </summary>
        private void ckbAllCloud_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbAllCloud.Checked)
            {
                this.btnUploadAllYun.BtnText = "下载全部云数据(F2) ";
            }
            else
            {
                this.btnUploadAllYun.BtnText = "下载云端数据(F2) ";
            }
        }
        /// <summary>
        /// The title gets the POS version each time the form is shown, and Activate brings the
        /// window forward.
        /// </summary>
        private void FrmDataSwap_Shown(object sender, EventArgs e)
        {
            lblTitle.Text = "数据传输-" + Utils.GetPOSVersion();
            Activate();
        }
        private void FrmDataSwap_Activated(object sender, EventArgs e)
        {

            if (SysConfig.GetInstance().Skin == 2)
            {
                Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");

            }
            else
            {
                Utils.GetFilePath("icon/salespic/confirm_head.png");
            }
            // The title panel takes its colour from GetColor on every activation, so a skin change
            // shows the next time the window is activated.
            panel1.BackColor = GetColor();
        }
        /// <summary>
        /// 快捷键操作
        /// </summary>
        /// <param name="e"></param>
        private void FrmDataSwap_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press resets UpBefore. Only the Ctrl+F7 branch sets it, and only for the
            // duration of its upload call.
            UpBefore = false;
            // The network and cloud-registration checks apply only to F10 and F11.
            if (e.KeyCode == Keys.F11 || e.KeyCode == Keys.F10)
            {
                if (!DrasaRia.SysConfig.IsNetworkOnline)
                {
                    SaveMsg("网络连接有问题，请检查网络...");
                    return;
                }
                if (string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreSysCode))//不是云端的情况
                {
                    DrasaRiaMessageBox.ShowMsg("单机版不具备此功能，请升级至云版本");
                    return;
                }
            }
            // Every key, including Escape, must pass VerifyLogin before any branch below runs.
            string msg = "";
            if (!BaseForm.VerifyLogin(ref msg))
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常，请重试或者重启软件后再试！");
                }
                return;
            }
            // F11 on a main client marks customer and grade data for upload, then uploads it in
            // batches inside the waiting dialog.
            if (e.KeyCode == Keys.F11)
            {
                // F11 and F3 do nothing on a non-main client.
                if (SysConfig.GetInstance().MainPOSClient)
                {
                    // These two table names tell UploadCustData which tables to send.
                    List<string> lstTab = new List<string>();
                    lstTab.Add("POS_Customer");
                    lstTab.Add("POS_CustGrade");
                    // UpCustomerAndGrade runs on the UI thread before the dialog opens, so it
                    // finishes before the first batch is sent.
                    DataSwap.GetInstance().UpCustomerAndGrade();
                    string mes = "";
                    FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        bool result;
                        // Uploads repeat while GetCustByIsUpload reports records still waiting.
                        // mes keeps only the last batch's message.
                        do
                        {
                            mes = DataSwap.GetInstance().UploadCustData(lstTab);
                        } while ((result = DataSwap.GetInstance().GetCustByIsUpload()) == true);
                    }, 120, "正在上传会员资料,请稍后...");
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.TopMost = true;
                    // Shown without an owner; TopMost keeps the dialog above this form.
                    frm.ShowDialog();
                    frm._Timer.Dispose();
                    frm._Timer = null;
                    frm.timer1.Dispose();
                    frm.timer1 = null;
                    frm.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // An empty message counts as success, as does any message containing "成功".
                    if (mes.Contains("成功") || string.IsNullOrEmpty(mes))
                    {
                        DrasaRiaMessageBox.ShowMsg("会员资料上传成功");
                    }
                    else if (!string.IsNullOrEmpty(mes))
                    {
                        DrasaRiaMessageBox.ShowMsg(mes);
                    }
                }
            }
            else if (e.KeyCode == Keys.F10)
            {
                // F10 asks first and returns on No; any other answer goes on to the member
                // download.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您是否需要重新下载会员.") == DialogResult.No)
                {
                    return;
                }
                bool bResult = false;
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    // isIsAlg is true only when StoreVersionType is exactly "standard".
                    bool isIsAlg = (SysConfig.GetInstance().G_StoreInfo.StoreVersionType == "standard" ? true : false);

                    // Downloads members for StoreId with an empty time string and true, using the
                    // configured ParentId directly; the store-type "2" substitution of the full
                    // download is not applied here.
                    bResult = DataSwap.GetInstance().DownloadStepByCust(StoreId, "", true, SysConfig.GetInstance().G_StoreInfo.ParentId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, isIsAlg);
                }, 120, "正在下载会员资料,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();

                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // bResult stays false unless the delegate's DownloadStepByCust call returned true.
                if (bResult)
                {
                    DrasaRiaMessageBox.ShowMsg("会员资料下载成功");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("会员资料下载失败");
                }

            }
            else if (e.KeyCode == Keys.F9)
            {
                // Same flow as btndownloadImag_BtnClick: confirm, download images in a dialog with
                // a limit of 600, then update image names by item.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您是否需要重新下载图片吗.") == DialogResult.No)
                {
                    return;
                }
                bool bResult = false;
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    string tradeType = "";
                    // The trade type comes from the store in the login token, not from
                    // G_StoreInfo; a missing store or a null trade type gives an empty string.
                    if (APICommonData.GetInstance().loginToken.POS_Store != null)
                        tradeType = APICommonData.GetInstance().loginToken.POS_Store.tradeType ?? "";
                    bool IsDownload = (SysConfig.GetInstance().G_uiConfig.DownJzImg == 1 ? true : false);
                    ImageUploading.DownYunImage(this.StoreId, "", tradeType, IsDownload);
                    // This is set whenever DownYunImage returns without throwing. The success
                    // message does not depend on how many images arrived.
                    bResult = true;
                    //更新图片名称
                    ImageUploading.UpdateImageNameByItem();
                }, 600, "正在下载图片资料,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();

                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (bResult)
                {
                    DrasaRiaMessageBox.ShowMsg("图片下载成功");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("图片下载失败");
                }

            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 on a main client, after confirmation, marks basic tables with UpBasicTable
                // and then uploads 13 tables in batches.
                if (SysConfig.GetInstance().MainPOSClient)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("您是否重传商品基础数据.") == DialogResult.No)
                    {
                        return;
                    }
                    List<string> lstTab = new List<string>();
                    lstTab.Add("POS_Item");
                    lstTab.Add("POS_Category");
                    lstTab.Add("POS_Brand");
                    lstTab.Add("POS_Vendor");
                    lstTab.Add("POS_Unit");
                    lstTab.Add("POS_StoreParam");
                    lstTab.Add("POS_Staff");
                    lstTab.Add("POS_Payment");
                    ////多规格(非标已上传)
                    lstTab.Add("POS_Specs");
                    lstTab.Add("POS_SpecsGroup");
                    lstTab.Add("POS_SpecsGroupRef");
                    //商品套菜(非标已上传)
                    lstTab.Add("POS_ItemSpu");
                    //POS_ItemMultiCode非标商品多条码
                    lstTab.Add("POS_ItemMultiCode");
                    DataSwap.GetInstance().UpBasicTable();
                    string mes = "";
                    FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        bool result;
                        // Batches repeat while GetBasicIsUpload reports rows still waiting; the
                        // dialog limit for this loop is 300.
                        do
                        {
                            mes = DataSwap.GetInstance().UploadCustData(lstTab);
                        } while ((result = DataSwap.GetInstance().GetBasicIsUpload()) == true);
                    }, 300, "正在上传数据,请稍后...");
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    frm._Timer.Dispose();
                    frm._Timer = null;
                    frm.timer1.Dispose();
                    frm.timer1 = null;
                    frm.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    if (mes.Contains("成功") || string.IsNullOrEmpty(mes))
                    {
                        DrasaRiaMessageBox.ShowMsg("数据上传成功");
                    }
                    else if (!string.IsNullOrEmpty(mes))
                    {
                        DrasaRiaMessageBox.ShowMsg(mes);
                    }
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                // Refreshes the OSS settings. The log and database uploads need G_OSSConfig and
                // report failure when it is null.
                CloudLog.GetOSSCloudConfig();
                // The OSS settings are read back from OSSConfigBLL after GetOSSCloudConfig runs,
                // and no message is shown either way.
                SysConfig.GetInstance().G_OSSConfig = OSSConfigBLL.GetInstance().GetModelByOne();
            }
            else if (e.KeyCode == Keys.F5)
            {
                // The default "2" is reported when G_OSSConfig is null. Other codes: "0" means
                // uploaded and "1" means no log file.
                string result = "2";
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    result = UploadLogFile();
                }, 60, "正在上传日志文件,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The codes are tested one after another; a code outside 0 to 2 shows nothing.
                if (result == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("成功上传日志文件");
                }
                if (result == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("上传日志文件失败,日志不存在");
                }
                if (result == "2")
                {
                    DrasaRiaMessageBox.ShowMsg("上传日志文件失败");
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                // The default "3" is reported when G_OSSConfig is null. Other codes: "0" uploaded,
                // "1" no file, "2" file over 20M.
                string result = "3";
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    result = UploadDBFile();
                }, 300, "正在上传DB文件,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // A code outside 0 to 3 shows nothing.
                if (result == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("成功上传db文件");
                }
                if (result == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("db文件不存在");
                }
                if (result == "2")
                {
                    DrasaRiaMessageBox.ShowMsg("db文件大于20M,不允许上传");
                }
                if (result == "3")
                {
                    DrasaRiaMessageBox.ShowMsg("上传db文件失败");
                }
            }
            else if (e.Control && e.KeyCode == Keys.F7)
            {
                // This branch must stay above the plain F7 branch, which tests only the key and
                // would also catch Ctrl+F7.
                UpBefore = true;
                btnUpload_BtnClick(null, null);
                //这样写可以规避强制上传前传输的情况下触发状态
                UpBefore = false;
            }
            else if (e.KeyCode == Keys.F7)
            {
                // Plain F7 opens FrmResetData, and only an OK result starts the full upload, with
                // UpBefore false. The using block disposes the dialog when it ends.
                using (FrmResetData frmResetData = new FrmResetData())
                {
                    frmResetData.TopMost = true;
                    frmResetData.StartPosition = FormStartPosition.CenterParent;
                    frmResetData.ShowDialog();
                    if (frmResetData.DialogResult == DialogResult.OK)
                    {
                        btnUpload_BtnClick(null, null);
                    }
                }

            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1, F2 and F12 call the matching button handlers with null sender and args, so
                // those handlers run their own checks after the login check above.
                btnUpload_BtnClick(null, null);
            }
            else if (e.KeyCode == Keys.F2)
            {
                btnUploadAllYun_BtnClick(null, null);
            }
            else if (e.KeyCode == Keys.F12)
            {
                btnCheckNet_BtnClick(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the form directly, without the DataSwapEvent notification that
                // ptbClose_Click sends.
                this.Hide();
            }

        }
        /// <summary>
        /// Returns the code from CloudLog.UploadLogFileToCloud, or "2" when no OSS config is
        /// loaded; the F5 branch maps the codes to messages.
        /// </summary>
        private string UploadLogFile()
        {
            string back = "2";
            // Log files are looked up under the application start-up folder.
            string directoryPath = Application.StartupPath;
            if (SysConfig.GetInstance().G_OSSConfig != null)
            {
                // The POS id goes along with the folder and the config; only code "0" writes a
                // business log line.
                string result = CloudLog.UploadLogFileToCloud(directoryPath, SysConfig.GetInstance().G_OSSConfig, this.POSId);
                if (result == "0")
                {
                    Log.SaveLogByBusiness("成功上传日志文件");
                }

                back = result;
            }
            return back;
        }

        /// <summary>
        /// Returns "3" when no OSS config is loaded, otherwise the code from UploadDBFileToCloud;
        /// the F6 branch maps codes 0 to 3 to messages.
        /// </summary>
        private string UploadDBFile()
        {
            string back = "3";
            string directoryPath = Application.StartupPath;
            if (SysConfig.GetInstance().G_OSSConfig != null)
            {
                string result = CloudLog.UploadDBFileToCloud(directoryPath, SysConfig.GetInstance().G_OSSConfig, this.POSId);
                if (result == "0")
                {
                    Log.SaveLogByBusiness("成功上传db文件");
                }
                back = result;
            }
            return back;
        }


        /// <summary>
        /// 替代明星微盟支付方式
        /// </summary>
        /// <param name="sale"></param>
        /// <returns></returns>
        private List<salesPay> SetSalesPayReplaceWM(sales sale)
        {
            // Returns null when the sale or its payment list is null, and an empty list when there
            // are no payments. Each payment is copied field by field into a new object.
            if (sale == null || sale.payments == null)
            {
                return null;
            }
            List<salesPay> pays = new List<salesPay>();
            // Each payment becomes a new salesPay object with the listed fields copied, so setting
            // a field on a returned item leaves the sale's own payment objects unchanged.
            for (int i = 0; i < sale.payments.Count; i++)
            {
                salesPay source = sale.payments[i];
                salesPay p = new salesPay();
                p.id = source.id;
                p.storeId = source.storeId;
                p.storeCode = source.storeCode;
                p.salesId = source.salesId;
                p.salesNo = source.salesNo;
                p.lineNo = source.lineNo;
                p.payId = source.payId;
                p.payCode = source.payCode;
                p.payName = source.payName;
                p.payAmt = source.payAmt;
                p.pOSId = source.pOSId;
                p.payDate = source.payDate;
                p.createdTime = source.createdTime;
                p.createdBy = source.createdBy;
                p.payTransId = source.payTransId;
                p.lklRemark = source.lklRemark;
                p.salesType = source.salesType;
                p.storeName = source.storeName;
                p.remark = source.remark;
                p.handoverId = source.handoverId;
                p.define1 = source.define1;
                p.define2 = source.define2;
                p.salesTypeName = source.salesTypeName;
                p.cashierId = source.cashierId;
                p.cashierCode = source.cashierCode;
                p.cashierName = source.cashierName;
                p.storeSysCode = source.storeSysCode;
                p.changeFlag = source.changeFlag;
                pays.Add(p);
            }
            return pays;
        }

        /// <summary>
        /// 替代空间的pf接口的传输单据头新增实付金额（abscash）
        /// </summary>
        /// <param name="sale"></param>
        /// <returns></returns>
        private SalesHMaster SetSalesReplacePF(sales sale)
        {
            // Copies the listed header fields of sale into a new SalesHMaster; fields not assigned
            // here keep their defaults. The caller must pass a non-null sale.
            SalesHMaster s = new SalesHMaster();
            s.SalesNo = sale.salesNo;
            s.SalesDate = sale.salesDate;
            s.CustName = sale.custName;
            s.CustPhone = sale.custPhone;
            s.CustAddr = sale.custAddr;
            s.SalesAmt = sale.salesAmt;
            s.Remark = sale.remark;
            s.SalesQty = sale.salesQty;
            s.CreatedBy = sale.createdBy;
            s.CreatedTime = sale.createdTime;
            s.Id = sale.id;
            // The store name comes from the current store configuration, not from the sale.
            s.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            s.PayInfo = sale.payInfo;
            s.CashierId = sale.cashierId;
            s.CashierCode = sale.cashierCode;
            s.CashierName = sale.cashierName;
            s.SalesmanCode1 = sale.salesmanCode1;
            s.SalesmanName1 = sale.salesmanName1;
            return s;
        }
        /// <summary>
        /// 替代空间的pf接口的传输单据明细打印备注字段(printRemar)
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        private List<SalesDetailMaster> SetSalesDetailReplacePF(List<salesDetail> detail)
        {

            // Builds one SalesDetailMaster per detail line in list order; the numeric fields go
            // through DataParse.GetDecimal or GetInt.
            List<SalesDetailMaster> sdm = new List<SalesDetailMaster>();
            for (int i = 0; i < detail.Count; i++)
            {
                SalesDetailMaster sd = new SalesDetailMaster();
                sd.id = detail[i].id;
                sd.SalesNo = detail[i].salesNo;
                sd.ItemName = detail[i].itemName;
                sd.CreatedTime = detail[i].createdTime;
                sd.RetailPrice = DataParse.GetDecimal(detail[i].retailPrice);
                sd.VIPPrice = DataParse.GetDecimal(detail[i].vipprice);
                sd.SalesPrice = DataParse.GetDecimal(detail[i].salesPrice);

                sd.SalesQty = DataParse.GetDecimal(detail[i].salesQty);//数量是小数点要特殊处理
                sd.SalesAmt = DataParse.GetDecimal(detail[i].salesAmt);
                sd.LineNo = DataParse.GetInt(detail[i].lineNo);
                sd.ItemCode = detail[i].itemCode;
                sd.ItemId = detail[i].itemId;
                sd.ReturnQty = detail[i].returnQty;
                sd.ItemType = detail[i].itemType;
                sd.IsStock = detail[i].IsStock;
                sd.CostPrice = DataParse.GetDecimal(detail[i].costPrice);
                sd.CategoryId = detail[i].categoryId;
                sd.CategoryName = detail[i].categoryName;
                sd.BrandId = detail[i].brandId;
                sd.BrandName = detail[i].brandName;
                sd.VendorId = detail[i].vendorId;
                sd.VendorName = detail[i].vendorName;
                sd.UnitName = detail[i].unitName;
                sd.SelfNum = detail[i].selfNum;
                sd.Specificateion = detail[i].specificateion;
                sd.PrintRemark1 = detail[i].printRemark1;
                // LineNo is assigned a second time from the position, replacing the value set
                // above; for example, the third element gets LineNo 3 whatever its own lineNo
                // holds.
                sd.LineNo = i + 1;
                sdm.Add(sd);
            }
            return sdm;
        }

        /// <summary>
        /// Tests the cloud connection, from the button or F12, and writes the result to the log
        /// rather than a message box; only a store with StoreSysCodeIsNull gets a message box.
        /// </summary>
        private void btnCheckNet_BtnClick(object sender, EventArgs e)
        {
            string msg = string.Empty;
            if (!SysConfig.IsNetworkOnline)
            {
                msg = "网络不在线,请尽快检查网络环境?";
                this.SaveMsg(msg);
                return;
            }
            if (SysConfig.GetInstance().StoreSysCodeIsNull)//不是云端的情况
            {
                DrasaRiaMessageBox.ShowMsg("单机版不支持检查访问云服务器", "提示");
                return;
            }
            ResultModel<string> back = null;
            // The dialog limit here is 10, the shortest in this class; back stays null if no
            // address can be obtained.
            FrmWaiting frm = new FrmWaiting(delegate (object send, EventArgs args)
            {
                //如果url参数为空，那么就登录服务器获取
                if (string.IsNullOrEmpty(APICommonData.GetInstance().HttpURLYunExchange))
                {
                    // When the exchange address is missing, an automatic login is attempted first,
                    // and the check below reads the address again afterwards.
                    HttpPostBLL.GetTokenByAutoLogin();
                }
                if (!string.IsNullOrEmpty(APICommonData.GetInstance().HttpURLYunExchange))
                {
                    back = HttpPostBLL.GetCloudSeviceInfo(APICommonData.GetInstance().HttpURLYunExchange);
                }

            }, 10, "正在连接云服务器......");
            frm.StartPosition = FormStartPosition.CenterScreen;

            frm.ShowDialog();
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.timer1.Dispose();
            frm.timer1 = null;
            frm.Dispose();
            frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Four outcomes: success, failure with the returned error, no address after the login
            // attempt, and back null with an address present, where msg stays empty and the log
            // line holds only the timestamp.
            if (back != null && back.IsSuccess)
            {
                msg = "成功连接云服务器.";
                // A successful call whose body contains "code":1 shows the raw body instead of the
                // success text.
                if (!string.IsNullOrEmpty(back.Data) && back.Data.Contains("\"code\":1"))
                {
                    msg = back.Data;
                }
            }
            else if (back != null)
            {
                msg = string.Format("连接云服务器失败:{0}", back.ErrorMessage);
            }
            else if (string.IsNullOrEmpty(APICommonData.GetInstance().HttpURLYunExchange))
            {
                msg = string.Format("连接云服务器失败:{0}", "登录服务器失败");
            }
            this.SaveMsg(msg);
        }

        /// <summary>
        /// 日志上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butLogUpload_BtnClick(object sender, EventArgs e)
        {
            // Uploads the log for the date chosen in dtpUploadDate; the empty catch hides any
            // exception, including one from the date conversion.
            try
            {
                string dates = DateTime.Now.ToString("yyyy-MM-dd");
                string UploadDate = dtpUploadDate.Value.ToString("yyyy-MM-dd");

                // Both dates are cut to "yyyy-MM-dd" before they are compared. Today is accepted,
                // and only a later day is rejected.
                if (Convert.ToDateTime(UploadDate) > Convert.ToDateTime(dates))
                {
                    DrasaRiaMessageBox.ShowMsg("不能大于当前日期！");
                    return;
                }

                // The default "2" is shown when G_OSSConfig is null, because UploadLogFile2 then
                // returns it unchanged.
                string result = "2";
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    result = UploadLogFile2(UploadDate);
                }, 120, "正在上传日志文件,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (result == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("成功上传日志文件");
                }
                if (result == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("选中日期日志文件不存在！");
                }
                if (result == "2")
                {
                    DrasaRiaMessageBox.ShowMsg("上传日志文件失败");
                }
            }
            catch { }

        }
        private string UploadLogFile2(string date)
        {
            string back = "2";
            string directoryPath = Application.StartupPath;
            if (SysConfig.GetInstance().G_OSSConfig != null)
            {
                // Same result codes as UploadLogFile ("0" uploaded, "1" no file for that date, "2"
                // failed or no OSS config), limited to the selected date.
                string result = CloudLog.UploadLogFileToCloud(directoryPath, SysConfig.GetInstance().G_OSSConfig, this.POSId, date);
                if (result == "0")
                {
                    Log.SaveLogByBusiness("成功上传日志文件");
                }

                back = result;
            }
            return back;
        }

        /// <summary>
        /// Toggles the more-actions panel; the cached item stock list is cleared on every press, as
        /// in the upload and download handlers.
        /// </summary>
        private void btnmore_BtnClick(object sender, EventArgs e)
        {
            CommonSales.GetInstance().LstItemStock.Clear();
            if (pnlmore.Visible)
            {
                pnlmore.Visible = false;
            }
            else
            {
                pnlmore.Visible = true;
            }
        }

        /// <summary>
        /// Same work as the F9 shortcut, but without the VerifyLogin check that FrmDataSwap_KeyDown
        /// runs first.
        /// </summary>
        private void btndownloadImag_BtnClick(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("您是否需要重新下载图片吗.") == DialogResult.No)
            {
                return;
            }
            bool bResult = false;
            FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                string tradeType = "";
                if (APICommonData.GetInstance().loginToken.POS_Store != null)
                    tradeType = APICommonData.GetInstance().loginToken.POS_Store.tradeType ?? "";
                bool IsDownload = (SysConfig.GetInstance().G_uiConfig.DownJzImg == 1 ? true : false);
                ImageUploading.DownYunImage(this.StoreId, "", tradeType, IsDownload);
                bResult = true;
                //更新图片名称
                ImageUploading.UpdateImageNameByItem();
            }, 600, "正在下载图片资料,请稍后...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.TopMost = true;
            frm.ShowDialog();

            frm._Timer.Dispose();
            frm._Timer = null;
            frm.timer1.Dispose();
            frm.timer1 = null;
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (bResult)
            {
                DrasaRiaMessageBox.ShowMsg("图片下载成功");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("图片下载失败");
            }
        }
        /// <summary>
        /// 绑定线路
        /// </summary>
        public void BindLine()
        {
            // Public, so the line list can be rebuilt; FrmDataSwap_Load calls it before selecting
            // the saved value.
            List<DictionaryEntry> lst = new List<DictionaryEntry>();
            lst.Add(new DictionaryEntry("0", "线路一(慢速)"));
            lst.Add(new DictionaryEntry("1", "线路二(快速)"));
            // The handler is detached while DataSource is assigned, so binding the list does not
            // write a line choice to the settings. Value "0" is the slow line and "1" the fast
            // line.
            cmblines.SelectedValueChanged -= cmblines_SelectedValueChanged;
            cmblines.DataSource = lst;
            cmblines.ValueMember = "key";
            cmblines.DisplayMember = "value";
            cmblines.SelectedValueChanged += cmblines_SelectedValueChanged;
        }

        private void cmblines_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is the DictionaryEntry key, "0" or "1", once BindLine has set
            // ValueMember.
            string value = this.cmblines.SelectedValue.ToString();


            // The choice is saved to the app settings and to APICommonData.DataChange, so it takes
            // effect now and survives a restart.
            HttpPostBLL.SaveConfig(value, "DataChange");
            APICommonData.DataChange = value;
        }

        private void BtnRefreshDnsClick(object sender, EventArgs e)
        {
            CommonFormSet.RefreshDns();
            // The DNS cache is refreshed and the software then closes itself, as the message tells
            // the user.
            DrasaRiaMessageBox.ShowMsg("已刷新,即将重新启动软件!!", "提示", 10);
            CommonFormSet.CloseSoft();
        }

        /// <summary>
        /// 获取外卖参数
        /// </summary>
        private void GetWaimaiParam()
        {
            // Runs on a background thread started from the download button. Failures are shown in
            // message boxes from that thread, and exceptions are only logged.
            try
            {
                ResultModel<ResultParamData> resultMsg = new ResultModel<ResultParamData>();
                // Requests the delivery parameters for the store Id with the fixed code "CSY"; a
                // null result or a failed call shows a message and returns without changing
                // anything.
                resultMsg = WMCommonlBLL.getInstance().GetWaimaiParam(SysConfig.GetInstance().G_StoreInfo.Id, "CSY");
                if (resultMsg == null)
                {
                    DrasaRiaMessageBox.ShowMsg("获取外卖参数失败:云端返回数据为空!");
                    return;
                }
                if (!resultMsg.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(resultMsg.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(resultMsg.ErrorMessage);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("获取外卖参数失败");
                    }
                    return;
                }
                // A null Data or an empty data string is ignored without any message.
                if (resultMsg.Data != null)
                {
                    // The delivery payload is JSON, and its deliveryPerson field holds a second
                    // JSON string that is parsed separately for the delivery name and phone.
                    string _resultMessage = resultMsg.Data.data;
                    if (!string.IsNullOrEmpty(_resultMessage))
                    {
                        CommonFile.CommonDataDown.SetWaimaiParam(_resultMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("Websocket登录获取外卖参数失败:" + ex.Message);
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Container for non-visual components; bsData is created in it, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Sits between lstMsgLog and lstLog; SaveMsg calls ResetBindings on it after each message.
        /// </summary>
        private System.Windows.Forms.BindingSource bsData;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox ptbClose;
        /// <summary>
        /// Shows lstMsgLog through bsData, newest line first.
        /// </summary>
        private TListBox lstLog;
        /// <summary>
        /// Read when the download starts to pick a full or incremental download; its change handler
        /// renames btnUploadAllYun.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbAllCloud;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Hidden on non-main clients by the constructor.
        /// </summary>
        private UCImgButton btnUpload;
        private UCImgButton btnUploadAllYun;
        private UCImgButton btnmore;
        /// <summary>
        /// Hidden at design time; btnmore toggles it and ptbClose_Click hides it again.
        /// </summary>
        private System.Windows.Forms.Panel pnlmore;
        private UCImgButton btnCheckNet;
        private UCImgButton btndownloadImag;
        /// <summary>
        /// Date for butLogUpload_BtnClick, compared by day against today.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpUploadDate;
        private UCImgButton butLogUpload;
        private System.Windows.Forms.Label lblText;
        /// <summary>
        /// Holds the transfer line choices "0" and "1"; its change handler saves the choice.
        /// </summary>
        private System.Windows.Forms.ComboBox cmblines;
        private UCImgButton BtnRefreshDns;

        /// <summary>
        /// Releases the designer's component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the handlers for the buttons, the checkbox,
        /// the line combo box, the title panel drag and the form's Activated, Load, Shown and
        /// KeyDown events. pnlmore starts hidden and the form stays out of the taskbar. cmblines
        /// gets its SelectedValueChanged handler here, and BindLine later detaches and reattaches
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataSwap));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ptbClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.ckbAllCloud = new System.Windows.Forms.CheckBox();
            this.lstLog = new TListBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUpload = new UCImgButton();
            this.btnUploadAllYun = new UCImgButton();
            this.btnmore = new UCImgButton();
            this.pnlmore = new System.Windows.Forms.Panel();
            this.butLogUpload = new UCImgButton();
            this.dtpUploadDate = new System.Windows.Forms.DateTimePicker();
            this.btnCheckNet = new UCImgButton();
            this.btndownloadImag = new UCImgButton();
            this.lblText = new System.Windows.Forms.Label();
            this.cmblines = new System.Windows.Forms.ComboBox();
            this.BtnRefreshDns = new UCImgButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlmore.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.ptbClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 50);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // ptbClose
            // 
            this.ptbClose.BackColor = System.Drawing.Color.Transparent;
            this.ptbClose.BackgroundImage = Properties.Resources.all_closeMin;
            this.ptbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbClose.Location = new System.Drawing.Point(609, 0);
            this.ptbClose.Name = "ptbClose";
            this.ptbClose.Size = new System.Drawing.Size(50, 50);
            this.ptbClose.TabIndex = 1;
            this.ptbClose.TabStop = false;
            this.ptbClose.Click += new System.EventHandler(this.ptbClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 20F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(174, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(120, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "数据传输";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbAllCloud
            // 
            this.ckbAllCloud.AutoSize = true;
            this.ckbAllCloud.BackColor = System.Drawing.Color.Transparent;
            this.ckbAllCloud.Font = new System.Drawing.Font("宋体", 12F);
            this.ckbAllCloud.ForeColor = System.Drawing.Color.Red;
            this.ckbAllCloud.Location = new System.Drawing.Point(25, 129);
            this.ckbAllCloud.Name = "ckbAllCloud";
            this.ckbAllCloud.Size = new System.Drawing.Size(171, 20);
            this.ckbAllCloud.TabIndex = 6;
            this.ckbAllCloud.Text = "下载云端的全部数据";
            this.ckbAllCloud.UseVisualStyleBackColor = false;
            this.ckbAllCloud.CheckedChanged += new System.EventHandler(this.ckbAllCloud_CheckedChanged);
            // 
            // lstLog
            // 
            this.lstLog.BackColor = System.Drawing.Color.Transparent;
            this.lstLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstLog.Font = new System.Drawing.Font("宋体", 10F);
            this.lstLog.FormattingEnabled = true;
            this.lstLog.ItemHeight = 16;
            this.lstLog.Location = new System.Drawing.Point(35, 165);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(594, 464);
            this.lstLog.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.btnUpload);
            this.flowLayoutPanel1.Controls.Add(this.btnUploadAllYun);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(24, 63);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(372, 55);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUpload.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUpload.BtnFont = new System.Drawing.Font("宋体", 11F);
            this.btnUpload.BtnForeColor = System.Drawing.Color.Black;
            this.btnUpload.BtnText = "上传数据云端(F1)  ";
            this.btnUpload.ConerRadius = 14;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.EnabledMouseEffect = false;
            this.btnUpload.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpload.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnUpload.Image = null;
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpload.IsRadius = true;
            this.btnUpload.IsShowRect = true;
            this.btnUpload.IsShowTips = false;
            this.btnUpload.Location = new System.Drawing.Point(0, 0);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.RectColor = System.Drawing.Color.Empty;
            this.btnUpload.RectWidth = 1;
            this.btnUpload.Size = new System.Drawing.Size(170, 50);
            this.btnUpload.TabIndex = 12;
            this.btnUpload.TabStop = false;
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.TipsColor = System.Drawing.Color.Empty;
            this.btnUpload.TipsText = "";
            this.btnUpload.BtnClick += new System.EventHandler(this.btnUpload_BtnClick);
            // 
            // btnUploadAllYun
            // 
            this.btnUploadAllYun.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUploadAllYun.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUploadAllYun.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btnUploadAllYun.BtnForeColor = System.Drawing.Color.Black;
            this.btnUploadAllYun.BtnText = "下载云端数据(F2)";
            this.btnUploadAllYun.ConerRadius = 14;
            this.btnUploadAllYun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUploadAllYun.EnabledMouseEffect = false;
            this.btnUploadAllYun.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnUploadAllYun.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUploadAllYun.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnUploadAllYun.Image = null;
            this.btnUploadAllYun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUploadAllYun.IsRadius = true;
            this.btnUploadAllYun.IsShowRect = true;
            this.btnUploadAllYun.IsShowTips = false;
            this.btnUploadAllYun.Location = new System.Drawing.Point(182, 0);
            this.btnUploadAllYun.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btnUploadAllYun.Name = "btnUploadAllYun";
            this.btnUploadAllYun.RectColor = System.Drawing.Color.Empty;
            this.btnUploadAllYun.RectWidth = 1;
            this.btnUploadAllYun.Size = new System.Drawing.Size(180, 50);
            this.btnUploadAllYun.TabIndex = 13;
            this.btnUploadAllYun.TabStop = false;
            this.btnUploadAllYun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUploadAllYun.TipsColor = System.Drawing.Color.Empty;
            this.btnUploadAllYun.TipsText = "";
            this.btnUploadAllYun.BtnClick += new System.EventHandler(this.btnUploadAllYun_BtnClick);
            // 
            // btnmore
            // 
            this.btnmore.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnmore.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnmore.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btnmore.BtnForeColor = System.Drawing.Color.Black;
            this.btnmore.BtnText = "更多操作";
            this.btnmore.ConerRadius = 14;
            this.btnmore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnmore.EnabledMouseEffect = false;
            this.btnmore.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnmore.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnmore.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnmore.Image = null;
            this.btnmore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnmore.IsRadius = true;
            this.btnmore.IsShowRect = true;
            this.btnmore.IsShowTips = false;
            this.btnmore.Location = new System.Drawing.Point(518, 64);
            this.btnmore.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnmore.Name = "btnmore";
            this.btnmore.RectColor = System.Drawing.Color.Empty;
            this.btnmore.RectWidth = 1;
            this.btnmore.Size = new System.Drawing.Size(120, 50);
            this.btnmore.TabIndex = 14;
            this.btnmore.TabStop = false;
            this.btnmore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnmore.TipsColor = System.Drawing.Color.Empty;
            this.btnmore.TipsText = "";
            this.btnmore.BtnClick += new System.EventHandler(this.btnmore_BtnClick);
            // 
            // pnlmore
            // 
            this.pnlmore.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlmore.Controls.Add(this.BtnRefreshDns);
            this.pnlmore.Controls.Add(this.butLogUpload);
            this.pnlmore.Controls.Add(this.dtpUploadDate);
            this.pnlmore.Controls.Add(this.btnCheckNet);
            this.pnlmore.Controls.Add(this.btndownloadImag);
            this.pnlmore.Location = new System.Drawing.Point(518, 116);
            this.pnlmore.Name = "pnlmore";
            this.pnlmore.Size = new System.Drawing.Size(122, 237);
            this.pnlmore.TabIndex = 15;
            this.pnlmore.Visible = false;
            // 
            // butLogUpload
            // 
            this.butLogUpload.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.butLogUpload.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.butLogUpload.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.butLogUpload.BtnForeColor = System.Drawing.Color.Black;
            this.butLogUpload.BtnText = "上传日志F5";
            this.butLogUpload.ConerRadius = 1;
            this.butLogUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLogUpload.EnabledMouseEffect = false;
            this.butLogUpload.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.butLogUpload.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.butLogUpload.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.butLogUpload.Image = null;
            this.butLogUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butLogUpload.IsRadius = true;
            this.butLogUpload.IsShowRect = true;
            this.butLogUpload.IsShowTips = false;
            this.butLogUpload.Location = new System.Drawing.Point(1, 29);
            this.butLogUpload.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.butLogUpload.Name = "butLogUpload";
            this.butLogUpload.RectColor = System.Drawing.Color.Empty;
            this.butLogUpload.RectWidth = 1;
            this.butLogUpload.Size = new System.Drawing.Size(120, 50);
            this.butLogUpload.TabIndex = 18;
            this.butLogUpload.TabStop = false;
            this.butLogUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butLogUpload.TipsColor = System.Drawing.Color.Empty;
            this.butLogUpload.TipsText = "";
            this.butLogUpload.BtnClick += new System.EventHandler(this.butLogUpload_BtnClick);
            // 
            // dtpUploadDate
            // 
            this.dtpUploadDate.Font = new System.Drawing.Font("宋体", 10F);
            this.dtpUploadDate.Location = new System.Drawing.Point(1, 2);
            this.dtpUploadDate.Margin = new System.Windows.Forms.Padding(2);
            this.dtpUploadDate.Name = "dtpUploadDate";
            this.dtpUploadDate.Size = new System.Drawing.Size(120, 23);
            this.dtpUploadDate.TabIndex = 17;
            // 
            // btnCheckNet
            // 
            this.btnCheckNet.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCheckNet.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCheckNet.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btnCheckNet.BtnForeColor = System.Drawing.Color.Black;
            this.btnCheckNet.BtnText = "测试网络F12";
            this.btnCheckNet.ConerRadius = 1;
            this.btnCheckNet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckNet.EnabledMouseEffect = false;
            this.btnCheckNet.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCheckNet.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCheckNet.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCheckNet.Image = null;
            this.btnCheckNet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckNet.IsRadius = true;
            this.btnCheckNet.IsShowRect = true;
            this.btnCheckNet.IsShowTips = false;
            this.btnCheckNet.Location = new System.Drawing.Point(1, 131);
            this.btnCheckNet.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnCheckNet.Name = "btnCheckNet";
            this.btnCheckNet.RectColor = System.Drawing.Color.Empty;
            this.btnCheckNet.RectWidth = 1;
            this.btnCheckNet.Size = new System.Drawing.Size(120, 50);
            this.btnCheckNet.TabIndex = 16;
            this.btnCheckNet.TabStop = false;
            this.btnCheckNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCheckNet.TipsColor = System.Drawing.Color.Empty;
            this.btnCheckNet.TipsText = "";
            this.btnCheckNet.BtnClick += new System.EventHandler(this.btnCheckNet_BtnClick);
            // 
            // btndownloadImag
            // 
            this.btndownloadImag.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btndownloadImag.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btndownloadImag.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.btndownloadImag.BtnForeColor = System.Drawing.Color.Black;
            this.btndownloadImag.BtnText = "下载图片F9";
            this.btndownloadImag.ConerRadius = 1;
            this.btndownloadImag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndownloadImag.EnabledMouseEffect = false;
            this.btndownloadImag.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btndownloadImag.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btndownloadImag.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btndownloadImag.Image = null;
            this.btndownloadImag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btndownloadImag.IsRadius = true;
            this.btndownloadImag.IsShowRect = true;
            this.btndownloadImag.IsShowTips = false;
            this.btndownloadImag.Location = new System.Drawing.Point(1, 80);
            this.btndownloadImag.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btndownloadImag.Name = "btndownloadImag";
            this.btndownloadImag.RectColor = System.Drawing.Color.Empty;
            this.btndownloadImag.RectWidth = 1;
            this.btndownloadImag.Size = new System.Drawing.Size(120, 50);
            this.btndownloadImag.TabIndex = 15;
            this.btndownloadImag.TabStop = false;
            this.btndownloadImag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btndownloadImag.TipsColor = System.Drawing.Color.Empty;
            this.btndownloadImag.TipsText = "";
            this.btndownloadImag.BtnClick += new System.EventHandler(this.btndownloadImag_BtnClick);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(202, 130);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(80, 16);
            this.lblText.TabIndex = 16;
            this.lblText.Text = "传输线路:";
            // 
            // cmblines
            // 
            this.cmblines.BackColor = System.Drawing.Color.White;
            this.cmblines.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmblines.Font = new System.Drawing.Font("宋体", 11F);
            this.cmblines.ForeColor = System.Drawing.Color.Black;
            this.cmblines.FormattingEnabled = true;
            this.cmblines.Location = new System.Drawing.Point(280, 127);
            this.cmblines.Name = "cmblines";
            this.cmblines.Size = new System.Drawing.Size(116, 23);
            this.cmblines.TabIndex = 96;
            this.cmblines.TabStop = false;
            this.cmblines.SelectedValueChanged += new System.EventHandler(this.cmblines_SelectedValueChanged);
            // 
            // BtnRefreshDns
            // 
            this.BtnRefreshDns.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BtnRefreshDns.BtnBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BtnRefreshDns.BtnFont = new System.Drawing.Font("宋体", 12F);
            this.BtnRefreshDns.BtnForeColor = System.Drawing.Color.Black;
            this.BtnRefreshDns.BtnText = "刷新网络";
            this.BtnRefreshDns.ConerRadius = 1;
            this.BtnRefreshDns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRefreshDns.EnabledMouseEffect = false;
            this.BtnRefreshDns.FillColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BtnRefreshDns.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRefreshDns.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.BtnRefreshDns.Image = null;
            this.BtnRefreshDns.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnRefreshDns.IsRadius = true;
            this.BtnRefreshDns.IsShowRect = true;
            this.BtnRefreshDns.IsShowTips = false;
            this.BtnRefreshDns.Location = new System.Drawing.Point(1, 182);
            this.BtnRefreshDns.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.BtnRefreshDns.Name = "BtnRefreshDns";
            this.BtnRefreshDns.RectColor = System.Drawing.Color.Empty;
            this.BtnRefreshDns.RectWidth = 1;
            this.BtnRefreshDns.Size = new System.Drawing.Size(120, 50);
            this.BtnRefreshDns.TabIndex = 19;
            this.BtnRefreshDns.TabStop = false;
            this.BtnRefreshDns.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnRefreshDns.TipsColor = System.Drawing.Color.Empty;
            this.BtnRefreshDns.TipsText = "";
            this.BtnRefreshDns.BtnClick += new System.EventHandler(this.BtnRefreshDnsClick);
            // 
            // FrmDataSwap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.databg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(660, 660);
            this.Controls.Add(this.cmblines);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pnlmore);
            this.Controls.Add(this.btnmore);
            this.Controls.Add(this.ckbAllCloud);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDataSwap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据交换";
            this.Activated += new System.EventHandler(this.FrmDataSwap_Activated);
            this.Load += new System.EventHandler(this.FrmDataSwap_Load);
            this.Shown += new System.EventHandler(this.FrmDataSwap_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDataSwap_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlmore.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
