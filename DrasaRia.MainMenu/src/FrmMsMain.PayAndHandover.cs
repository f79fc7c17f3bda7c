/*
 * Partial of the main sales form that handles checkout, handover, screen lock, return-mode
 * switching, and the menus for system settings, other functions and online-shop orders. Checkout
 * checks the cart, may split cross-department promotion rows, then opens FrmPay modally; on
 * success it prints, uploads and clears the sale, and on cancel it recomputes promotions. Most
 * handlers share the form's SalesMode, CurrentControl and cart list (UcMsSalesRowList) and the
 * SysConfig singleton, and most end by returning focus to txtKeyWord. Weight readings come from
 * the WeightUtil singleton through TakeWeight, which keeps the last three readings. Handover and
 * cloud-back-office paths can close the form or the whole program.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// Checkout handler. Store-type and permission checks run before the try block, so they
        /// never reach the finally that resets state. Every exit from inside the try passes through
        /// finally, which clears PayIsBegin, puts the caret at the end of txtKeyWord and calls
        /// ClearScanCustChkPay.
        /// </summary>
        private void BtnPayClick(object sender, EventArgs e)
        {
            // Re-entry guard: a second click or shortcut while the pay dialog is open does
            // nothing, because PayIsBegin stays true until the finally block runs.
            if (PayIsBegin)
            {
                return;
            }
            HiddenFrmKeyword();
            SetPanelBeginToEnd(false, true);
            // A StoreType of "2" blocks checkout with a message that the head store cannot open
            // sales.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType == "2")
            {
                this.txtKeyWord.Focus();
                DrasaRiaMessageBox.ShowMsg("总店不允许开单.");
                return;
            }
            if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                this.txtKeyWord.Focus();
                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                return;
            }
            try
            {
                // An empty or null cart returns quietly and selects the keyword text so the
                // cashier can scan again.
                if (this.UcMsSalesRowList.SalesItemList == null || this.UcMsSalesRowList.SalesItemList.Count <= 0)
                {
                    this.txtKeyWord.Focus();
                    this.txtKeyWord.SelectAll();
                    return;
                }
                bool specialSalesIsOk = false;
                //销售模式
                if (SalesMode)
                {
                    // The sign rule depends on mode. A sale must total zero or more, and a return
                    // must total zero or less; for example, returning two items at 12.50 gives -25
                    // and passes, while a total of 5 in return mode is rejected.
                    if (this.UcMsSalesRowList.ShopTTLSalesAmt < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("销售金额必须大于等于0.", "收款");
                        return;
                    }
                    var lstprom = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.Sale);
                    // The split check runs only on the cloud version and only when the customer
                    // has sale promotions to verify.
                    if (IsCloudVer(false) && lstprom != null && lstprom.Count > 0)
                    {
                        //检测是否存在跨部门促销商品，如有则判断需拆分的销售商品
                        List<CheckPromInfo> lstPromInfo = new List<CheckPromInfo>();
                        // The method returns a string and fills lstPromInfo by ref. Rows are split
                        // only when both the string is non-empty and the list has entries.
                        var resultError = CommonSales.CheckSalesBySpecialProm(UcMsSalesRowList.SalesItemList, SelectedCustomer, ref lstPromInfo);
                        if (!string.IsNullOrEmpty(resultError) && lstPromInfo != null && lstPromInfo.Count > 0)
                        {
                            //根据返回对象生成新的销售List
                            List<SalesDetailMaster> refreshSales = CommonSales.RefreshSpecialSales(UcMsSalesRowList.SalesItemList, lstPromInfo, SelectedCustomer);
                            if (refreshSales != null && refreshSales.Count > 0)
                            {
                                refreshSales.ForEach(p =>
                                {
                                    // LineNo is read from the current cart count just before each
                                    // row is added; with 3 rows in the cart, the first split row
                                    // gets LineNo 4.
                                    p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                                    AddUCSalesRow(p);
                                });
                                // Passed to FrmPay as SpecialSalesIsOk, so the pay dialog knows
                                // rows were split here.
                                specialSalesIsOk = true;
                            }
                            //促销商品拆分后，重新全部计算促销信息
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.BtnDel, true);
                        }
                    }
                }
                else
                {
                    //退货模式
                    if (this.UcMsSalesRowList.ShopTTLSalesAmt > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("退货金额必须小于等于0.", "退款");
                        return;
                    }
                    
                }

                // The ceiling is checked on the absolute value, so it applies to refunds too. A
                // return of -100000000 gives 100000000 >= 99999999 and is blocked unless
                // OpenSalesAmtNoCeiling is "1".
                if (Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
                {
                    DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                    return;
                }

                foreach (SalesDetailMaster item in this.UcMsSalesRowList.SalesItemList)
                {
                    // The first item that fails VerifyAmt stops checkout before any dialog opens.
                    if (!CommonSales.VerifyAmt(false, null, item))
                    {
                        return;
                    }
                }
                if (SysConfig.G_frmHorizontalScreen != null)
                {
                    SysConfig.G_frmHorizontalScreen.TabHeghitSwit(UcMsSalesRowList.SalesItemList, UcMsSalesRowList.ShopTTLSalesAmt);
                }
                CommonSales.OpenDemagnetizing();
                // Set only after all checks pass, just before FrmPay is created; finally clears it
                // again.
                PayIsBegin = true;
                using (FrmPay fm = new FrmPay(SelectedCustomer, this, TableParam))
                {
                    Button btn = sender as Button;
                    string keyword = txtKeyWord.Text.Trim();
                    // A keyword of 16 or more digits, with a default mobile pay code configured,
                    // is treated as a scanned customer payment code. If checkIsMobilePayCode
                    // rejects it, the else-if below is not tried either, and FrmPay opens with its
                    // default pay type.
                    if (!string.IsNullOrEmpty(keyword) && keyword.Length >= 16 && keyword.IsNum()
                        && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
                    {
                        if (Utils.checkIsMobilePayCode(keyword))
                        {
                            this.txtKeyWord.Text = string.Empty;
                            fm.G_FkmCode = keyword;
                            fm.PayType = YdPayType.YdPay;
                        }
                    }
                    else if ((btn != null && btn.Name.Equals("BtnYdPay")) || YdpShortcut)
                    {
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode))
                        {
                            if (SysConfig.GetInstance().SysINIData.IsShowYdPay)
                            {
                                fm.PayType = YdPayType.DefaultPayCodePay;
                            }
                        }
                    }
                    fm.PaybyCust = true;
                    fm.SpecialSalesIsOk = specialSalesIsOk;
                    fm.StartPosition = FormStartPosition.CenterParent;
                    fm.ShowDialog();
                    // Only OK counts as a completed payment; any other result takes the cancel
                    // branch, which undoes the special-limit flags.
                    if (fm.DialogResult == DialogResult.OK)
                    {
                        CommonSales.PlayVoice(fm.lstSalesPayReturn);
                        CommonSales.OpenDemagnetizing();
                    
                        if (AllowPrint)//使用总开关而不是订单的标记，因为有些单子是不需要打印的
                        {
                            CommonSales.GetInstance().PrintTicketId = fm.ReturnSalesId;//这里首先是收款成功，需要上传
                        }

                        //收款成功把数据直接异步上传，为了加快收款结束-后台上传自动关闭线程
                        if (SysConfig.GetInstance().IsUploadSalesData && SysConfig.GetInstance().NetWorkState && !DataSwap.GetInstance().Isswapdata && !SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            ExecuteInfo temp = new ExecuteInfo() { Flag = true, ExecuteTime = Utils.CDTToStringByMillisecond, Remark = "多规格收银后台线程自动上传销售数据" };
                            Thread ThreadAutoUploadSaleData = new Thread(CommonSales.GetInstance().AutoUploadSaleData)
                            {
                                IsBackground = true
                            };
                            ThreadAutoUploadSaleData.Start(temp);
                        }
                        if (SalesMode == false)
                        {
                            // Return-mode completions are logged with the current cart rows and
                            // strauthorizer. This runs before DeleteTable or SalesCompleteByClear
                            // below.
                            DailyOperateLog.SaveOpeLog("10", string.Empty, UcMsSalesRowList.SalesItemList, strauthorizer);
                        }
                        // Change, sale number and amount are copied from the dialog before the
                        // cart is cleared, for later display.
                        ChangeAmt = fm.ReturnChangeAmt;
                        SalesNo = fm.ReturnSalesNo;
                        ReturnSalesAmt = fm.ReturnSalesAmt;
                        // With table suspension on, the finished sale is cleared by deleting the
                        // table; otherwise the cart is cleared directly.
                        if (SysConfig.GetInstance().IsTableSuspend)
                        {
                            DeleteTable();
                        }
                        else
                        {
                            SalesCompleteByClear();
                        }
                        SysConfig.GetInstance().IsOpenJfdx = false;
                    }
                    else
                    {
                        SysConfig.GetInstance().IsOpenJfdx = false;
                        // On cancel, SpecialLimit is cleared on every row and promotions are
                        // recomputed. The second argument is true here, while the split path above
                        // passes false.
                        this.UcMsSalesRowList.SalesItemList.ForEach(ot => ot.SpecialLimit = false);
                        //促销商品拆分后，重新全部计算促销信息
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.BtnDel, true);
                    }
                }

                // Resets the second screen's tab height after the pay dialog closes, mirroring the
                // call before it opened.
                if (SysConfig.G_frmHorizontalScreen != null)
                {
                    SysConfig.G_frmHorizontalScreen.TabHeghitSwit(null, 0, false);
                }
                //收款全部结束后重新判断系统异常单量
                BtnBusinessOrder.TipsText = SysConfig.GetInstance().abnormalNumber.ToString();
                return;
            }
            catch (Exception ex)
            {
                // Any exception is shown in full as a message box, and the abnormal-order badge is
                // still refreshed; finally then resets the pay state.
                DrasaRiaMessageBox.ShowMsg(ex.ToString());
                BtnBusinessOrder.TipsText = SysConfig.GetInstance().abnormalNumber.ToString();
                return;
            }
            finally
            {
                PayIsBegin = false;
                this.txtKeyWord.Focus();
                this.txtKeyWord.Select(this.txtKeyWord.Text.Length, 0);
                SysConfig.GetInstance().ClearScanCustChkPay();
            }
        }

        /// <summary>
        ///  后台管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBackClick(object sender, EventArgs e)
        {
            // Opens the back office. Local POS installs, and stores without a system code, get an
            // anchored BackControl popup; other stores open a cloud login URL in a browser.
            CommonSales.SetMsBtnStyle(this.tableLeft, this.BtnBack); // 设置左侧菜单按钮样式
            BackControl backControl; //btnBack菜单框
            if (SysConfig.GetInstance().StoreSysCodeIsNull || SysConfig.GetInstance().G_StoreInfo.StoreVersion
                == StoreVersionInfo.POSLocal)
            {
                // When the popup raises RefreshCloudAccount, local data is reloaded through
                // VerLocation.
                backControl = new BackControl(this.StaffCode, "1");
                backControl.RefreshCloudAccount -= new EventHandler(RefreshCloudAccount);
                backControl.RefreshCloudAccount += new EventHandler(RefreshCloudAccount);
                backControl.frmMsMain = this;
                // The popup is anchored to BtnBack at the fixed offset (76, -59) and owned by this
                // form.
                FrmUcAnchor = new FrmUCAnchor(BtnBack, backControl, new Point(76, -59), true);//设置菜单控件位置
                FrmUcAnchor.Show(FindForm());
            }
            else
            {
                // Gets a login URL from CommonLoginYun and opens it in the default browser. When
                // no default browser is found, the URL is handed to the shell through
                // Process.Start.
                string ycUrl = CommonLoginYun.LoginCloudByGoogle("1");
                var webBrowser = Utils.GetDefaultWebBrowser();
                if (!string.IsNullOrEmpty(webBrowser))
                {
                    Process process = new Process();
                    process.StartInfo.FileName = webBrowser;
                    process.StartInfo.Arguments = ycUrl;
                    process.Start();
                }
                else
                {
                    Process.Start(ycUrl);
                }
            }
        }

        //系统后台刷新
        void RefreshCloudAccount(object sender, EventArgs e)
        {
            //刷新本地数据
            this.VerLocation();
        }

        /// <summary>
        /// Opens the full-screen system settings form, FrmSys. A user with IsMangePerm 0 must
        /// confirm and then pass FrmVerifyLogin; cancelling either step returns without hiding the
        /// main form.
        /// </summary>
        public void UrlLocaFrom()
        {
            // Stays empty for a user who already has permission, and then FrmSys is built without
            // a delegated staff code.
            var staffcode = "";
            if (SysConfig.GetInstance().G_LoginStaff.IsMangePerm == 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
                {
                    return;
                }
                using (FrmVerifyLogin lf = new FrmVerifyLogin("用户授权", Authorize.More_SysConfig))
                {
                    lf.StartPosition = FormStartPosition.CenterScreen;
                    lf.TopMost = true;
                    lf.ShowDialog();
                    if (lf.DialogResult != DialogResult.OK)
                    {
                        this.txtKeyWord.Focus();
                        return;
                    }
                    staffcode = lf.ReturnStaffCode;
                }
            }
            Hide();
            HiddenFrmKeyword();//自定义键盘
            this.Hide();
            HiddenFrmKeyword();//自定义键盘
            bool created = false;
            // frmSys is kept between calls. A new one is built when it is null, and it is rebuilt
            // whenever an authorizing staff code was entered, so the settings form runs as that
            // staff member.
            if (frmSys == null)
            {
                frmSys = new FrmSys(staffcode);
                created = true;
            }
            if (created)
            {
                // On first creation with a staff code, the instance just created is disposed and
                // rebuilt with the same code before sizing.
                if (!string.IsNullOrEmpty(staffcode))
                {
                    frmSys.Dispose();
                    frmSys = new FrmSys(staffcode);
                }
                frmSys.StartPosition = FormStartPosition.Manual;
                frmSys.Location = new Point(0, 0);
                // Sized to the primary screen's working area at (0, 0), so it covers the desktop
                // without the taskbar.
                int width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                int height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                frmSys.Size = new Size(width, height);//全屏显示
            }
            else
            {
                // An existing instance is reused as-is unless a staff code was entered; then it is
                // disposed and rebuilt full screen.
                if (!string.IsNullOrEmpty(staffcode))
                {
                    frmSys.Dispose();
                    frmSys = new FrmSys(staffcode);
                    frmSys.StartPosition = FormStartPosition.Manual;
                    frmSys.Location = new Point(0, 0);
                    int width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    int height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                    frmSys.Size = new Size(width, height);//全屏显示
                }
            }
            frmSys.ShowDialog();
            this.Enabled = true;   // as in FrmMain: Mono's ShowDialog leaves the forms disabled while FrmSys only hides

            //退出总管理菜单，如果数据有修改，重新加载数据，刷新界面
            frmSys.Activate();
            // The item and category change flags are set elsewhere while settings are open. When
            // either is set, the SPU cache and item list are reloaded and the category and item
            // panels redrawn, and both flags are cleared so the next return does not reload again.
            if (SysConfig.GetInstance().ItemChange || SysConfig.GetInstance().CateChange)
            {
                SysConfig.GetInstance().G_LstSpuItemCache = ItemManage.BLL.ItemBLL.getInstance().GetAllSpuList();
                SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                RefreshCateItem();
                SysConfig.GetInstance().ItemChange = false;
                SysConfig.GetInstance().CateChange = false;
            }
            Visible = true;
            this.Activate();
            txtKeyWord.Focus();
        }

        /// <summary>
        /// Event handler with the same reload as UrlLocaFrom. In addition, it removes cached SPU
        /// and item entries whose code is the literal "999999999" before redrawing.
        /// </summary>
        private void RefreshFrontBySet(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().ItemChange || SysConfig.GetInstance().CateChange)
            {
                //【9999999】的spu不用显示
                SysConfig.GetInstance().G_LstSpuItemCache = ItemManage.BLL.ItemBLL.getInstance().GetAllSpuList();
                if (SysConfig.GetInstance().G_LstSpuItemCache != null && SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
                {
                    // RemoveAll works on the cached list in place, so the filtered list is what
                    // later readers of G_LstSpuItemCache see.
                    SysConfig.GetInstance().G_LstSpuItemCache.RemoveAll(p => p.SpuCode.Equals("999999999"));
                }

                SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
                {
                    SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => p.ItemCode.Equals("999999999"));
                }
                RefreshCateItem();
                SysConfig.GetInstance().ItemChange = false;
                SysConfig.GetInstance().CateChange = false;
            }
            Visible = true;
            this.Activate();
            txtKeyWord.Focus();
        }

        /// <summary>
        ///  其他功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOtherClick(object sender, EventArgs e)
        {
            // Shows the other-functions dialog, then restores the left menu and mode from
            // CurrentControl, which the dialog may have changed through the this reference.
            CommonSales.SetMsBtnStyle(tableLeft, BtnOther); // 设置左侧菜单按钮样式
            this.SetPanelBeginToEnd(false, true);

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.OtherSettingsVoice();
            }
            HiddenFrmKeyword();
            Form fm = new FrmOtherFunNew(frmKeyborad, this);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.ShowInTaskbar = false;
            fm.Activate();
            fm.ShowDialog();
            // Shop-order view keeps SalesMode unchanged; return view forces return mode; any other
            // control falls back to normal sales.
            if (this.CurrentControl == BtnShopOrder)
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnShopOrder);
                this.SetPanelBeginToEnd(false, true);
            }
            else if (this.CurrentControl == BtnReturn)
            {
                SalesMode = false;
                CommonSales.SetMsBtnStyle(tableLeft, BtnReturn);
                this.SetPanelBeginToEnd(false, true);
            }
            else
            {
                SalesMode = true;
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
                this.SetPanelBeginToEnd(false, true);
            }
            // The cart is cleared after the dialog whichever view was chosen, and void-sales
            // multiplexing is switched off.
            SalesCompleteByClear(false);
            SysConfig.GetInstance().IsVoidSalesMultiplexing = false;
            this.txtKeyWord.Focus();

            //跳转到指定商品界面
            AdvanceToShop();
            // Replaced with a fresh ComParam right after AdvanceToShop, so a requested jump to a
            // product screen happens only once.
            CommonSales.GetInstance().AdvanceToShop = new ComParam();
        }

        /// <summary>
        /// 这里是对于主界面的参数修改后关联修改的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="keyValues"></param>
        private void RefreshParamBySet(object sender, Dictionary<Authorize, TransferParam> keyValues)
        {
            // Only the dictionary keys are used; the TransferParam values are ignored. A null
            // dictionary does nothing, and keys other than data upload and parameter settings are
            // skipped.
            if (keyValues != null)
            {
                foreach (var result in keyValues.Keys)
                {
                    switch (result)
                    {
                        case Authorize.More_Sys_DataUpload:
                            //上传资料到云端
                            DataSwaps();
                            break;
                        case Authorize.More_Sys_Param:
                            ParamSet();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 这里是对于主界面的参数修改后关联修改的点击事件
        /// </summary>
        private void ParamSet()
        {
            // Reapplies main-screen settings after a parameter change. The current sale and table
            // are discarded first, then table buttons, shop-order button, weighing and checkout
            // button are rebuilt.
            SetPicPrint(true);
            //1.清空已点的商品单
            SalesCompleteByClear();  //需要清空已点的订单
            //2.清空桌台
            ClearTableInfo();
            //3.桌台控制，是需要显示出来还是需要隐藏
            TableBtnShow();
            //4.(更多)网店订单控制显示
            SetShopOrder();
            //5.加载自定义显示的称重控件及其数据
            this.LoadCustomControl();
            //6.对“结算”功能的控制
            LoadBtnPay();
        }

        /// <summary>
        /// Restarts weight reading with the current hardware config. The handler is removed before
        /// the read thread stops and is added again before reading starts, so repeated calls leave
        /// TakeWeight subscribed once on the singleton.
        /// </summary>
        private void LoadCustomControl()
        {
            CommonFormSet.GetInstance().LstWeight.Clear();    //先清空原先的称重数据
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
            WeightUtil.GetInstance().TakeWeight -= new Action<string, string>(TakeWeight);
            WeightUtil.GetInstance().StopReadWeightDataThread();
            WeightUtil.GetInstance().TakeWeight += new Action<string, string>(TakeWeight);
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// Weight callback. Readings arriving before the window handle exists, or with an empty
        /// weight, are dropped; dValue is not used.
        /// </summary>
        private void TakeWeight(string weight, string dValue)
        {
            if (this.IsHandleCreated && !string.IsNullOrEmpty(weight))
            {
                try
                {
                    // Invoke runs the update on the UI thread and blocks the caller until it
                    // finishes. Any exception from it is discarded.
                    this.Invoke(new Action(delegate ()
                        {
                            List<string> lstWeight = CommonFormSet.GetInstance().LstWeight;
                            // Keeps at most three readings, oldest first: with [a, b, c], a new
                            // reading d removes a and gives [b, c, d].
                            if (lstWeight.Count >= 3)
                            {
                                lstWeight.RemoveAt(0);
                            }
                            lstWeight.Add(weight);
                            // Each accepted reading is also pushed to the second screen.
                            CommonFormSet.SecondScreenSetWeight(weight);
                        }
                    ));
                }
                catch
                {

                }
            }
        }

        /// <summary>
        ///  交班
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnHandClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.HandoverVoice();
            }
            if (!SysConfig.GetInstance().NeedHandover)
            {
                DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                return;
            }

            CommonSales.SetMsBtnStyle(tableLeft, BtnHandover); // 设置左侧菜单按钮样式
            this.SetPanelBeginToEnd(false, true);
            HiddenFrmKeyword();//自定义键盘

            if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                this.txtKeyWord.Focus();
                return;
            }
            // When ShowAbnormal is on, the cashier is told how many abnormal payment orders are
            // pending. Answering No, or closing FrmThreeAbnormal, still continues to the handover.
            if (SysConfig.GetInstance().SysINIData.ShowAbnormal)
            {
                //交班提醒订单是否处理完成
                int putAbnormalOrder = ReplaceOrder.ReplaceGetPutOrderCount();
                if (putAbnormalOrder > 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg($"当前存在【{putAbnormalOrder}】条未处理支付异常订单,是否确认处理", "确认") ==
                         DialogResult.Yes)
                    {
                        using (FrmThreeAbnormal frmThreeAbnormal = new FrmThreeAbnormal())
                        {
                            frmThreeAbnormal.StartPosition = FormStartPosition.CenterParent;
                            frmThreeAbnormal.ShowDialog();
                        }
                    }
                }
            }
            var isLeave = false;
            // NeedHandover is read again here; when it is false at this point, the user is only
            // offered a re-login.
            if (SysConfig.GetInstance().NeedHandover)
            {
                //判断是不是超级管理员
                if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                {
                    // A Yes result closes this form and also ends the program unless
                    // HandOverIsRestart is set.
                    using (FrmHandOver frmHandOver = new FrmHandOver())
                    {
                        frmHandOver.StartPosition = FormStartPosition.CenterParent;
                        frmHandOver.ShowDialog();
                        if (frmHandOver.DialogResult == DialogResult.Yes)
                        {
                            isLeave = true;
                            this.Close();
                            if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                            {
                                CommonFormSet.CloseSoft();
                            }
                        }
                    }
                }
                else
                {
                    //盲交判断，交班界面输入流水不予展示给用户，保证交班人对流水毫不知情
                    if (!CommonSales.DelSuspendData(StaffCode))
                    {
                        return;
                    }
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string labal = "请输入盲交金额";
                        Log.SaveLogByBusiness("烘焙版:交班按钮触发盲交");
                        using (FrmHandKeyBoard frmHandKeyBoard = new FrmHandKeyBoard(labal))
                        {
                            frmHandKeyBoard.StartPosition = FormStartPosition.CenterParent;
                            frmHandKeyBoard.ShowInTaskbar = false;
                            frmHandKeyBoard.ShowDialog();
                            // Yes means an amount was entered. It is stored in SysConfig.inputAmt,
                            // then a FrmHandOver that is never shown runs its exit handler
                            // directly, and is hidden and closed.
                            if (frmHandKeyBoard.DialogResult == DialogResult.Yes)
                            {
                                decimal InputAssuranceAmt = frmHandKeyBoard.ReturnValue;
                                SysConfig.GetInstance().inputAmt = InputAssuranceAmt;
                                FrmHandOver fm = new FrmHandOver();
                                fm.btnExisSys_Click(null, null);
                                fm.Hide();
                                fm.Close();
                                isLeave = true;
                                this.Close();
                            }
                            else if (frmHandKeyBoard.DialogResult == DialogResult.OK)
                            {
                                isLeave = true;
                                this.Close();
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    CommonFormSet.CloseSoft();
                                }
                            }
                        }
                    }
                    else
                    {
                        using (FrmHandOver frmHandOver = new FrmHandOver())
                        {
                            frmHandOver.StartPosition = FormStartPosition.CenterParent;
                            frmHandOver.ShowDialog();
                            if (frmHandOver.DialogResult == DialogResult.Yes)
                            {
                                isLeave = true;
                                this.Close();
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    CommonFormSet.CloseSoft();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("清除开业数据后不能进行交班，请重新登录系统！\r\n确认是否重新登录？", "提示") == DialogResult.Yes)
                {
                    isLeave = true;
                    this.Close();
                    if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                    {
                        CommonFormSet.CloseSoft();
                    }
                }
            }
            this.txtKeyWord.Focus();
            // Whenever any route closed the form, the electronic port is closed last, after focus
            // is reset.
            if (isLeave)
            {
                CommonSales.CloseElecPort();
            }
        }

        /// <summary>
        ///  锁屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLockClick(object sender, EventArgs e)
        {
            CommonSales.SetMsBtnStyle(tableLeft, BtnLock); // 设置左侧菜单按钮样式
            this.SetPanelBeginToEnd(false, true);
            HiddenFrmKeyword();//自定义键盘
            Enabled = false;
            using (FrmLockSys frm = new FrmLockSys())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
            Enabled = true;
            this.txtKeyWord.Focus();
        }

        /// <summary>
        ///  网店订单按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnShopOrderClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.ShopOrderVoice();
            }
            if (!IsCloudVer(true))
            {
                return;
            }
            if (!SysConfig.GetInstance().SysINIData.IsOrder)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("开启网店订单显示?", "网店订单提示") == DialogResult.No)
                {
                    return;
                }
            }
            // Any one of the three platform binding flags equal to "1" allows the view. Otherwise
            // IsOrder is written false to both the INI file and memory, even if the cashier just
            // agreed to enable it.
            if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1")
            {
                if (!SysConfig.GetInstance().SysINIData.IsOrder)
                {
                    // The setting is saved to the INI file and the in-memory copy together, so
                    // they agree after a restart.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsOrder, "true");
                    SysConfig.GetInstance().SysINIData.IsOrder = true;
                    SetShopOrder();
                }
                CommonSales.SetMsBtnStyle(tableLeft, BtnShopOrder);
                this.SetPanelBeginToEnd(false, true);
                CurrentControl = BtnShopOrder;
                // One FrmShopOrder is created and then reused on later clicks.
                if (frmShopOrder == null)
                {
                    frmShopOrder = new FrmShopOrder(true);
                }
                frmShopOrder.Dock = DockStyle.Fill;

                palShowFrm.Controls.Clear();
                frmShopOrder.ShowInTaskbar = false;
                // With TopLevel false it can be parented into palShowFrm as a child control; the
                // panel is cleared first so only this form shows, and tableRight is hidden behind
                // it.
                frmShopOrder.TopLevel = false;
                frmShopOrder.Parent = palShowFrm;
                frmShopOrder.Show();
                palShowFrm.BringToFront();
                palShowFrm.Visible = true;
                this.tableRight.Visible = false;
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsOrder, "false");
                SysConfig.GetInstance().SysINIData.IsOrder = false;
                DrasaRiaMessageBox.ShowMsg("没有绑定美团，饿了么，微店,请先前往云后台绑定！");
            }
            this.txtKeyWord.Focus();
        }

        #region 退货
        /// <summary>
        ///  退货按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReturnItemClick(object sender, EventArgs e)
        {
            // Switches between sales and return mode. The highlighted button reflects the mode
            // before the switch, and nothing switches while the cart has rows.
            tableRight.BringToFront();
            //非退出退货，可以进行原小票退货或者无小票退货
            if (SalesMode)
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
                this.CurrentControl = BtnPos;
            }
            else
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnReturn);
                this.CurrentControl = BtnReturn;
            }
            if (this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
            {
                // The warning appears only when SalesStatus is Not; in other statuses a non-empty
                // cart still blocks the switch, but silently.
                if (SalesStatus == SalesStatusEnum.Not)
                {
                    DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "退货");
                }

                this.txtKeyWord.Focus();
                return;
            }

            if (SalesMode == true)
            {
                // Going from sales to returns needs NoTicketReturn on the logged-in staff or a
                // supervisor pass through GetStaffRule; going back to sales needs no check.
                if (!SysConfig.GetInstance().G_LoginStaff.NoTicketReturn)
                {
                    //验证主管权限
                    if (!GetStaffRule(Authorize.More_Sys_TranReturn, this.StaffCode))
                    {
                        return;
                    }
                }
            }
            // After the flip, categories and items are redrawn for the new mode and the totals
            // shown again.
            SalesMode = !SalesMode;
            //商品分类和商品都需要刷新
            RefreshCateItem();
            SetPanelBeginToEnd(false, true);

            this.txtKeyWord.Focus();

            ShowTTLSales();

            if (!SalesMode)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.NoOrdersReturnVoice();
                }
            }
            else
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.SalesVoice();
                }
            }
            DrasaRiaMessageBox.ShowMsg(SalesMode ? "当前为【销售】状态！" : "当前为【退货】状态！");
            // The new mode is copied into SysConfig.SalesMode so other code reading the shared
            // config sees the same state as this form.
            SysConfig.GetInstance().SalesMode = SalesMode;
        }
        #endregion
    }
}
