/*
 * Presents the self-checkout entry screen, where a customer or staff member picks scan-code mode,
 * point-selection mode or the no-purchase exit door, or quits the system. When the form is first
 * shown it starts a background download of payment settings, loads the main-screen settings into
 * mainobj, sets the banner and logo images, arranges the buttons for the screen shape, and then
 * calls AutoMode, which may go straight into a configured sale mode. Each mode fills the SysConfig
 * item caches its sale form reads, then opens that form modally here or through
 * UpMonitorsResolution on the other monitor. A double-click on the logo opens data exchange or
 * main-screen setup, and the quit button runs login, handover and upload steps before the
 * application exits. mainobj is first assigned in the Shown handler and is dereferenced by the
 * logo and quit handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.CustManage.BLL;
using System.Collections.Generic;
using System.Diagnostics;
using DrasaRia.CustManage.Entity;
using System.Linq;
using System.IO;
using DrasaRia.API;
using DrasaRia.TBLog;
using Google.Protobuf;
using DrasaRia.Sockets;

namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidSelect : BaseForm
    {
        /// <summary>
        /// Main-screen settings, loaded in the Shown handler and reloaded after setup; Abnormal
        /// gates the abnormal-order dialog and StaticImageFilesPath names the banner image.
        /// </summary>
        public MainScreenMaster mainobj;
        /// <summary>
        /// Data-exchange window kept between logo double-clicks; it is recreated only when null or
        /// disposed, so a second request brings the open window to the front instead of opening
        /// another.
        /// </summary>
        private FrmDataSwap frmDataSwap = null;


        /// <summary>
        /// Created on first show with a back-reference to this form; the logo handler also creates
        /// one if it is still null.
        /// </summary>
        private CommonFile.CommonDataDown comDataDown { get; set; }
        public ReturnMachinelogo Machinelogo { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public FrmAndroidSelect()
        {
            InitializeComponent();
            // Set before the form is first shown, so the anchored table stretches with the form to
            // fill the screen.
            WindowState = FormWindowState.Maximized;
        }

        //顾客选择商品
        private void btnPointSelection_Click(object sender, EventArgs e)
        {
            // Records point selection as the current mode in the shared settings, the same value
            // AutoMode treats as point selection.
            SysConfig.GetInstance().SysINIData.AutoMode = "2";
            // Item data is loaded inside the waiting form's delegate; because ShowDialog is modal,
            // the sale form below opens only after that form has closed. Stores whose TradeType
            // code is "hp" or "kc" get the SPU list and its items cached, and every other store
            // gets the flat item list. A null or empty result is stored as an empty list, so this
            // load never leaves those caches null.
            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                if (SysConfig.GetInstance().G_StoreInfo.TradeType == "hp" || SysConfig.GetInstance().G_StoreInfo.TradeType == "kc")
                {
                    List<ItemSpuMaster> lstitem = ItemBLL.getInstance().GetModelSpuListByCat("");
                    SysConfig.GetInstance().G_LstSpuItemCache = lstitem == null || lstitem.Count == 0 ? new List<ItemSpuMaster>() : lstitem;
                    SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                    if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
                    {
                        // Drops every cached item whose code equals this fixed code, so it is left
                        // out of the point-selection item list.
                        SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => p.ItemCode.Equals("999999999"));
                    }
                }
                else
                {
                    List<ItemMaster> lstitem = ItemBLL.getInstance().GetModelListByCat("", string.Empty);
                    SysConfig.GetInstance().ItemAllList = lstitem == null || lstitem.Count == 0 ? new List<ItemMaster>() : lstitem;
                }
            }, 60, "正在加载数据，请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // 是否开启副屏主界面
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
            {
                // This branch picks the sale form from the TradeType enum, while AutoMode picks it
                // from the store's "hp"/"kc" code string.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Bakery)
                {
                    // Shown modally, so this handler and the selection screen wait until the sale
                    // form closes; the using block then disposes it.
                    using (FrmAndroidMsMain f = new FrmAndroidMsMain())
                    {
                        f.StartPosition = FormStartPosition.Manual;
                        f.WindowState = FormWindowState.Maximized;
                        f.ShowDialog();
                    }
                }
                else
                {
                    using (FrmAndroidMain f = new FrmAndroidMain())
                    {
                        f.StartPosition = FormStartPosition.Manual;
                        f.WindowState = FormWindowState.Maximized;
                        f.ShowDialog();
                    }
                }
            }
            else
            {
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Bakery)
                {
                    // With IsOpenUpScreenMain set to "1" the form is handed to
                    // UpMonitorsResolution.ScreenShowFrm instead of being shown as a local modal
                    // dialog.
                    UpMonitorsResolution.ScreenShowFrm(new FrmAndroidMsMain(), true);
                }
                else
                {
                    UpMonitorsResolution.ScreenShowFrm(new FrmAndroidMain(), true);
                }
            }
        }
        //智能扫码模式
        private void btnSweepCode_Click(object sender, EventArgs e)
        {
            // The query runs before the trade-type check; for a bakery store the result is
            // discarded and ItemAllList keeps its previous contents.
            List<ItemMaster> lstitem = ItemBLL.getInstance().GetModelListByCat("", string.Empty);
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Bakery)
            {
                DrasaRiaMessageBox.ShowMsg("烘焙,快餐奶茶行业不支持智能扫码模式!");
                return;
            }
            SysConfig.GetInstance().ItemAllList = lstitem == null || lstitem.Count == 0 ? new List<ItemMaster>() : lstitem;
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
            {
                // Once the bakery case has been turned away, scan-code mode uses FrmAutoMainOne
                // for every other trade type.
                using (FrmAutoMainOne frmm = new FrmAutoMainOne())
                {
                    frmm.StartPosition = FormStartPosition.Manual;
                    frmm.WindowState = FormWindowState.Maximized;
                    frmm.ShowDialog();
                }
            }
            else
            {
                UpMonitorsResolution.ScreenShowFrm(new FrmAutoMainOne(), true);
            }
        }

        /// <summary>
        /// A double-click on the logo first shows the abnormal-order dialog when mainobj.Abnormal
        /// is set and ReplaceGetPutOrderCount reports orders, then goes on to the screen chooser
        /// however that dialog closed. It dereferences mainobj, which is assigned when the form is
        /// shown.
        /// </summary>
        private void picShop_DoubleClick(object sender, EventArgs e)
        {
            //隐藏误操作,
            if (mainobj.Abnormal &&
                DrasaRia.ReplaceOrder.ReplaceGetPutOrderCount() > 0)
            {
                using (DrasaRia.MainMenu.MoreForm.FrmThreeAbnormal fr = new DrasaRia.MainMenu.MoreForm.FrmThreeAbnormal())
                {
                    fr.StartPosition = FormStartPosition.CenterParent;
                    fr.ShowDialog();
                }
            }
            // Defaults to 1 but is used only after the chooser returns OK, so the value that
            // counts is ReturnValue; a cancelled chooser ends the handler with nothing opened.
            int sel = 1;
            using (FrmAndroidScreenSelect frm1 = new FrmAndroidScreenSelect())
            {
                frm1.StartPosition = FormStartPosition.CenterParent;
                frm1.ShowInTaskbar = false;
                frm1.ShowDialog();
                if (frm1.DialogResult == DialogResult.OK)
                {
                    sel = frm1.ReturnValue;
                }
                else
                {
                    return;
                }
            }
            if (sel == 1)
            {
                // Creates the downloader here only if the Shown handler has not already done so.
                if (comDataDown == null)
                {
                    comDataDown = new CommonDataDown();
                }
                if (frmDataSwap == null || frmDataSwap.IsDisposed)
                {
                    frmDataSwap = new FrmDataSwap();
                }
                // Shown modelessly and kept on top, so the selection screen stays alive behind it;
                // Activate and Select then move focus to it.
                frmDataSwap.TopMost = true;
                frmDataSwap.Show();
                frmDataSwap.Activate();
                frmDataSwap.Select();
            }
            else
            {
                // Any other chooser value requires passing this login check before the main-screen
                // setup opens.
                using (DrasaRia.FrmVerifyLogin frm = new DrasaRia.FrmVerifyLogin(1))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        using (DrasaRia.SysManageUI.FrmMainScreen frms = new DrasaRia.SysManageUI.FrmMainScreen())
                        {
                            frms.TopMost = true;
                            frms.ShowDialog();
                            // Only an OK from setup reloads mainobj and refreshes the banner, so
                            // changes made there appear on this screen without a restart.
                            if (frms.DialogResult == DialogResult.OK)
                            {
                                mainobj = DrasaRia.SysManage.BLL.MainScreenBLL.GetInstance().GetMainScreenModel();
                                ShowDynamicImg();
                            }
                        }
                    }
                }               
            }
        }
        public void ShowDynamicImg()
        {
            // A null StaticImageFilesPath becomes "", which File.Exists rejects, so the bundled
            // RightAD.png is used; a path to a deleted file lands there too. Both branches load
            // with Image.FromFile, which throws if the chosen file cannot be read.
            string strpath = mainobj.StaticImageFilesPath == null ? "" : mainobj.StaticImageFilesPath;
            if (!System.IO.File.Exists(strpath))
            {
                strpath = Utils.GetFilePath("icon/Advertise/RightAD.png");
                picBanner.BackgroundImage = Image.FromFile(strpath);
                picBanner.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            else
            {
                picBanner.BackgroundImage = Image.FromFile(strpath);
                picBanner.SizeMode = PictureBoxSizeMode.StretchImage;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Same abnormal-order prompt as the logo handler; the quit carries on whatever that
            // dialog returns.
            if (mainobj.Abnormal &&
                DrasaRia.ReplaceOrder.ReplaceGetPutOrderCount() > 0)
            {
                using (DrasaRia.MainMenu.MoreForm.FrmThreeAbnormal fr = new DrasaRia.MainMenu.MoreForm.FrmThreeAbnormal())
                {
                    fr.StartPosition = FormStartPosition.CenterParent;
                    fr.ShowDialog();
                }
            }
            // Quitting requires a staff login; cancelling it leaves the application running.
            // ApproveStaff is the staff member who passed the check.
            using (DrasaRia.FrmVerifyLogin frm = new DrasaRia.FrmVerifyLogin(0))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
                // Compares the approver with the logged-on StaffId; a different person means any
                // required handover is done on the logged-on user's behalf.
                if (frm.ApproveStaff.Id != StaffId)
                {
                    if (SysConfig.GetInstance().NeedHandover && SysConfig.GetInstance().SysINIData.IsOpenAutoHandover == "1")
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("用户[{0}]未交班，必须交班才允许使用系统，你是否代替交班继续。", StaffName), "温馨提示", null) == DialogResult.No)
                        {
                            return;
                        }
                        // The approver becomes the logged-in staff only while FrmHandOver runs;
                        // the saved login is put back in each of the Cancel, OK and Yes branches
                        // before returning or closing.
                        StaffMaster loginStaff = SysConfig.GetInstance().G_LoginStaff;
                        SysConfig.GetInstance().G_LoginStaff = frm.ApproveStaff;
                        using (FrmHandOver fh = new FrmHandOver(true))
                        {
                            fh.StartPosition = FormStartPosition.CenterScreen;
                            fh.TopMost = true;
                            fh.ShowDialog();
                            // Cancel abandons the quit; OK and Yes both close this form and shut
                            // the software down, then reach the exit calls below.
                            if (fh.DialogResult == DialogResult.Cancel)
                            {
                                SysConfig.GetInstance().G_LoginStaff = loginStaff;
                                return;
                            }
                            else if (fh.DialogResult == DialogResult.OK)
                            {
                                SysConfig.GetInstance().G_LoginStaff = loginStaff;
                                Close();
                                CommonFormSet.CloseSoft();
                            }
                            else if (fh.DialogResult == DialogResult.Yes)
                            {
                                SysConfig.GetInstance().G_LoginStaff = loginStaff;
                                Close();
                                CommonFormSet.CloseSoft();
                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.IsSocket != null)
                        {
                            if (SysConfig.GetInstance().SysINIData.IsSocket)
                            {
                                // Only a connected socket client that is not the main POS waits
                                // here. The delegate makes no transfer call itself: it busy-waits
                                // until 5000 ms have passed, keeping the upload message on screen
                                // for about five seconds. Any Message the waiting form holds
                                // afterwards is shown to the user.
                                if (SocketClient.socketSend != null && SocketClient.socketSend.Connected && !SysConfig.GetInstance().MainPOSClient)
                                {
                                    FrmWaiting waitingFrm = new FrmWaiting((objYun, args) =>
                                    {
                                        DateTime time1 = DateTime.Now;
                                        TimeSpan ts;
                                        do
                                        {
                                            ts = DateTime.Now - time1;
                                        }
                                        while (ts.TotalMilliseconds < 5000);
                                    }, 60, "正在上传数据至主机，请稍后...", false, true);
                                    waitingFrm.StartPosition = FormStartPosition.CenterScreen;
                                    waitingFrm.ShowDialog(this);
                                    if (!string.IsNullOrEmpty(waitingFrm.Message))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(waitingFrm.Message);
                                    }
                                }
                            }
                        }
                        // The main POS uploads its data to the cloud through
                        // AutoUploadAndDownload; a non-empty Message is shown but does not stop
                        // the exit.
                        if (SysConfig.GetInstance().MainPOSClient)
                        {
                            FrmWaiting waitingFrm = new FrmWaiting((objYun, args) =>
                            {
                                AutoUploadAndDownload();
                            }, 60, "正在上传数据至云端，请稍后...", false, true);
                            waitingFrm.StartPosition = FormStartPosition.CenterScreen;
                            waitingFrm.ShowDialog(this);
                            if (!string.IsNullOrEmpty(waitingFrm.Message))
                            {
                                DrasaRiaMessageBox.ShowMsg(waitingFrm.Message);
                            }
                        }
                        // This branch exits at once, without calling Close or CloseSoft.
                        Application.ExitThread();
                        Application.Exit();
                    }
                }
                else
                {
                    // Same staff: when a handover is required the quit proceeds only if
                    // FrmHandOver returns Yes; any other result returns and keeps the system open.
                    if (SysConfig.GetInstance().NeedHandover && SysConfig.GetInstance().SysINIData.IsOpenAutoHandover == "1")
                    {
                        using (FrmHandOver fh = new FrmHandOver())
                        {
                            fh.StartPosition = FormStartPosition.CenterParent;
                            fh.ShowDialog();
                            if (fh.DialogResult == DialogResult.Yes)
                            {
                                Close();
                                // With HandOverIsRestart set, CloseSoft is skipped, though the
                                // exit calls below still run.
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    CommonFormSet.CloseSoft();
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With no handover required, the main POS uploads to the cloud first, then
                        // the form closes and the software shuts down.
                        if (SysConfig.GetInstance().MainPOSClient)
                        {
                            FrmWaiting waitingFrm = new FrmWaiting((objYun, args) =>
                            {
                                AutoUploadAndDownload();
                            }, 60, "正在上传数据至云端，请稍后...", false, true);
                            waitingFrm.StartPosition = FormStartPosition.CenterScreen;
                            waitingFrm.ShowDialog(this);
                            if (!string.IsNullOrEmpty(waitingFrm.Message))
                            {
                                DrasaRiaMessageBox.ShowMsg(waitingFrm.Message);
                            }
                        }
                        Close();
                        CommonFormSet.CloseSoft();
                    }
                }
                // Every path that did not return early reaches this point. A same-staff handover
                // that was not answered Yes has returned above, so the application stays open.
                Application.ExitThread();
                Application.Exit();
            }
        }

        //云端用于退出自动上传数据
        public void AutoUploadAndDownload()
        {
            // Uploads through the DataSwap singleton with the current store and main-POS flag; the
            // quit handler calls it inside a waiting form's delegate.
            DataSwap.GetInstance().AutoUploadloadData(false, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
        }
        /// <summary>
        /// Order matters here: ShowDynamicImg reads mainobj, so mainobj is loaded first, and
        /// AutoMode comes last because it may open a modal sale form and hold this handler until
        /// that form closes.
        /// </summary>
        private void FrmAndroidSelect_Shown(object sender, EventArgs e)
        {
            //下载储值支付接口
            Thread thr = new Thread(DownLoadPay);
            // A background thread does not keep the process alive, so the payment-settings
            // download cannot hold up exit; it runs while the rest of this handler continues on
            // the UI thread.
            thr.IsBackground = true;
            thr.Start();


            mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
            ShowDynamicImg();
            if (comDataDown == null)
            {

                comDataDown = new CommonDataDown();
                // Gives the downloader a reference back to this form.
                comDataDown.frmAndroidSelect = this;
            }

            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
            {
                // A single portrait screen at least 700 wide and 1360 tall, e.g. 1080 x 1920,
                // hides the door button, moves both mode buttons down 120 pixels with all four
                // anchors, and lifts the logo 20 pixels. A 1920 x 1080 screen fails the
                // width-less-than-height test and goes to the else branch.
                if (Screen.AllScreens.Length == 1 && Screen.PrimaryScreen.Bounds.Width >= 700 && Screen.PrimaryScreen.Bounds.Height >= 1360 && Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
                {
                    btnOpenDoor.Visible = false;
                    btnPointSelection.Location = new Point(btnPointSelection.Location.X, btnPointSelection.Location.Y + 120);
                    btnSweepCode.Location = new Point(btnSweepCode.Location.X, btnSweepCode.Location.Y + 120);
                    picShop.Location = new Point(picShop.Location.X, picShop.Location.Y - 20);
                    btnPointSelection.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom
         | AnchorStyles.Left | AnchorStyles.Right);
                    btnSweepCode.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom
         | AnchorStyles.Left | AnchorStyles.Right);
                }
                else
                {
                    // Otherwise the door button is shown only when GetMachinelogos is true for
                    // this store; if not, the mode buttons get fixed absolute positions instead of
                    // the designer ones.
                    if (CommonEtStore.GetMachinelogos(StoreId))
                    {
                        btnOpenDoor.Visible = true;
                    }
                    else
                    {
                        btnOpenDoor.Visible = false;
                        btnPointSelection.Location = new Point(290, 480);
                        btnSweepCode.Location = new Point(290, 250);
                    }
                }
            }
            else
            {
                // With the sale screen on the other monitor, the same portrait layout is applied
                // whatever this screen's size.
                btnOpenDoor.Visible = false;
                btnPointSelection.Location = new Point(btnPointSelection.Location.X, btnPointSelection.Location.Y + 120);
                btnSweepCode.Location = new Point(btnSweepCode.Location.X, btnSweepCode.Location.Y + 120);
                picShop.Location = new Point(picShop.Location.X, picShop.Location.Y - 20);
                btnPointSelection.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom
     | AnchorStyles.Left | AnchorStyles.Right);
                btnSweepCode.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom
     | AnchorStyles.Left | AnchorStyles.Right);
            }
            UpdateLogoImg();
            AutoMode();
        }

        /// <summary>
        /// 开启窗体双缓冲(WS_EX_COMPOSITED)
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, as the summary says; with it Windows paints the
                // form and its child controls together with double buffering, which cuts flicker
                // over the stretched background images.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void RunBat(string batPath)
        {
            try
            {
                if (batPath != null && !string.IsNullOrEmpty(batPath))
                {
                    if (File.Exists(batPath))
                    {
                        Process p = new Process();
                        // 设置要启动的应用程序
                        FileInfo info = new FileInfo(batPath);
                        p.StartInfo.WorkingDirectory = info.Directory.FullName;
                        p.StartInfo.FileName = batPath;
                        p.StartInfo.CreateNoWindow = false;
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.Start();
                        TLog.Log.SaveLogOnlinePay($"微信刷脸服务(WxpayFaceService)已开启");
                    }
                }

            }
            catch (Exception)
            {
            }
        }


        private void btnOpenDoor_Click(object sender, EventArgs e)
        {
            // Passes this form's StoreId on; CommonEtStore handles the door request.
            CommonEtStore.btnOpenDoor_Click(StoreId); //门店推送打开POS门
        }
        /// <summary>
        /// 模式选择
        /// </summary>
        public void AutoMode()
        {

            // Mode "1" enters scan-code mode and mode "2" point-selection mode, each as in its
            // button handler; any other value leaves the selection screen waiting for a choice.
            if (SysConfig.GetInstance().SysINIData.AutoMode == "1")
            {
                List<ItemMaster> lstitem = ItemBLL.getInstance().GetModelListByCat("", string.Empty);
                // For a bakery store scan-code mode is skipped with no message, unlike the button
                // handler, which shows one.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Bakery)
                {
                    return;
                }
                SysConfig.GetInstance().ItemAllList = lstitem == null || lstitem.Count == 0 ? new List<ItemMaster>() : lstitem;
                // 是否开启副屏主界面
                if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
                {
                    using (FrmAutoMainOne frmm = new FrmAutoMainOne())
                    {
                        frmm.StartPosition = FormStartPosition.Manual;
                        frmm.WindowState = FormWindowState.Maximized;
                        frmm.ShowDialog();
                    }
                }
                else
                {
                    UpMonitorsResolution.ScreenShowFrm(new FrmAutoMainOne(), true);
                }
            }
            else if (SysConfig.GetInstance().SysINIData.AutoMode == "2")
            {
                FrmWaiting frm = new FrmWaiting((objYun, args) =>
                {
                    // Both the data load and the sale form here are chosen by the store's
                    // "hp"/"kc" code, so within this method the two always agree.
                    if (SysConfig.GetInstance().G_StoreInfo.TradeType == "hp" || SysConfig.GetInstance().G_StoreInfo.TradeType == "kc")
                    {
                        List<ItemSpuMaster> lstitem = ItemBLL.getInstance().GetModelSpuListByCat("");
                        SysConfig.GetInstance().G_LstSpuItemCache = lstitem == null || lstitem.Count == 0 ? new List<ItemSpuMaster>() : lstitem;
                        SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                        if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
                        {
                            SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => p.ItemCode.Equals("999999999"));
                        }
                    }
                    else
                    {
                        List<ItemMaster> lstitem = ItemBLL.getInstance().GetModelListByCat("", string.Empty);
                        SysConfig.GetInstance().ItemAllList = lstitem == null || lstitem.Count == 0 ? new List<ItemMaster>() : lstitem;
                    }
                }, 60, "正在加载数据，请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // 是否开启副屏主界面
                if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
                {
                    if (SysConfig.GetInstance().G_StoreInfo.TradeType == "hp" || SysConfig.GetInstance().G_StoreInfo.TradeType == "kc")
                    {
                        using (FrmAndroidMsMain f = new FrmAndroidMsMain())
                        {
                            f.StartPosition = FormStartPosition.Manual;
                            f.WindowState = FormWindowState.Maximized;
                            f.ShowDialog();
                        }
                    }
                    else
                    {
                        using (FrmAndroidMain f = new FrmAndroidMain())
                        {
                            f.StartPosition = FormStartPosition.Manual;
                            f.WindowState = FormWindowState.Maximized;
                            f.ShowDialog();
                        }
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().G_StoreInfo.TradeType == "hp" || SysConfig.GetInstance().G_StoreInfo.TradeType == "kc")
                    {
                        UpMonitorsResolution.ScreenShowFrm(new FrmAndroidMsMain(), true);
                    }
                    else
                    {
                        UpMonitorsResolution.ScreenShowFrm(new FrmAndroidMain(), true);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化机构logo地址
        /// </summary>
        public void UpdateLogoImg()
        {
            // A null or empty path from GetStoreLogoImg keeps the designer logo; otherwise the
            // file is loaded and stretched over picShop.
            string logoImgPath = GetStoreLogoImg();
            if (!string.IsNullOrEmpty(logoImgPath))
            {
                picShop.BackgroundImageLayout = ImageLayout.Stretch;
                picShop.BackgroundImage = Image.FromFile(logoImgPath);
            }
        }
        /// <summary>
        /// Runs on the background thread started in the Shown handler, so it must not touch
        /// controls; it passes StoreId and POSId to PayParmerConfigurationExtend.
        /// </summary>
        public void DownLoadPay()
        {
            //储值支付接口配置,下载机构参数 
            DrasaRia.PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);
        }
    }
}
