/*
 * Runs the main sales window's startup and its customer-related actions. When the window is first
 * shown, it starts background threads, builds the category and item menus, reads configuration to
 * show or hide buttons and labels, wires the customer control's events and starts timers. Clicks
 * on the customer control go to the recharge, add-customer, points-exchange or customer-select
 * dialogs. When those dialogs succeed, they set SelectedCustomer and call
 * CommonSales.RefreshAllSalesByProm so the open sale is recalculated for that customer.
 * RefreshShopUI redraws the customer area, the secondary screens and the customer display from the
 * current sale, and btnManageSys_Click runs the back-office form while the main window is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using WXPayfaceAPI = DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Pay.WXPayfaceBLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using OpenCvSharp;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 主窗体显示后初始化
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // DownLoadPay runs on a background thread so the window can finish loading without
            // waiting for it; IsBackground means the thread does not keep the process alive at
            // exit.
            new Thread(new ThreadStart(DownLoadPay)) { IsBackground = true }.Start();
            ShowItemList();
            ShowItemListKeyboard();
            RemoveSearchMain();
            ucOtherkeyboard1.SwitchInput();
            // Pins the main window to the top-left corner of the primary screen.
            this.Location = new System.Drawing.Point(0, 0);
            formTimer.Start();
            ShowTopMenuList();
            InitForm();
            RemoveCustByMain();
            InitData();
            // Promotions and the store dictionary are reloaded before any sale line is entered, so
            // the first recalculation uses current rules.
            DrasaRia.SysConfig.GetInstance().RefreshPromotion();
            DrasaRia.SysConfig.GetInstance().RefreshStoreDicItem();
            // The sales list rounds line and total amounts with the rounding type taken from the
            // base parameter configuration.
            ucSalesRowList1.AmountRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            // This keyboard form is later passed into FrmCustSelect by GetCustMaster, so it must
            // exist before any customer click is handled.
            frmKeyborad = new FrmKeyboard();
            this.MaximizeBox = true;
            // After the menus are built, the first category is selected so the item area is not
            // empty at startup.
            ClickFirstTopMenu();
            txtKeyword.Focus();
            ShowYdPay();
            ShowReprintSalesdocBtn();
            //由由团餐AI
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && AiType.Equals("6") && Utils.IsYtSDKTC())
            {
                // This runs only when the intelligence flag is "1", AiType is "6" and
                // Utils.IsYtSDKTC() returns true; all three must hold.
                YYTCSDK();
            }

            // The title shows the cashier name followed by the POS id in brackets, for example
            // "收银员:Name(P01)".
            string title = string.Format("收银员:{0}", this.StaffName);
            lblVersionTilte.Text = title + "(" + this.POSId + ")";
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // When the store has a system code, both title labels are enabled unless the UI
                // config sets IsHideYun.
                lblVersionTilte.Enabled = !DrasaRia.SysConfig.GetInstance().G_uiConfig.IsHideYun;
                lblVersionTiltess.Enabled = !DrasaRia.SysConfig.GetInstance().G_uiConfig.IsHideYun;
                // The cloud account label is filled in and made visible only when a cloud user id
                // is present.
                if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {
                    title = string.Format("云帐户:{0}", APICommonData.GetInstance().userId);
                    lblVersionTiltess.Text = title;
                    lblVersionTiltess.Visible = true;
                }
            }
            else
            {
                lblVersionTiltess.Visible = false;
            }

            if (string.IsNullOrEmpty(APICommonData.GetInstance().userId) || DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // If there is no cloud user id or no store system code, the cloud account label is
                // not filled in here, and the cashier title moves to a fixed Top of 16.
                lblVersionTilte.Top = 16;
            }

            // The back-office button stays visible only on the main POS client of a
            // Standard-version store.
            if (!DrasaRia.SysConfig.GetInstance().MainPOSClient || DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.Standard)
            {
                btnManageSys.Visible = false;
            }

            //副机不允许新增商品
            if (!DrasaRia.SysConfig.GetInstance().MainPOSClient)
            {
                btnAddItem.Visible = false;
                // On a secondary client, the customer control is also switched to its reduced
                // button style.
                ucCustomer1.SetButtonStyle = false;
            }

            string isOpenFace = DrasaRia.SysConfig.GetInstance().SysINIData.ISOpenFace;
            // The null check treats a missing setting as "off"; the compare ignores case and
            // accepts only "1".
            if (isOpenFace != null && string.Compare(isOpenFace, "1", true) == 0)
            {
                // Face-pay initialisation runs on its own background thread so it does not delay
                // the window.
                new Thread(new ThreadStart(WXPayfaceAPI.WXFacePayCommonBLL.InitWXPayFace)) { IsBackground = true }.Start();
            }

            if (allCateDisPlay)
            {
                // The message lists the three settings to check when no category is shown.
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("所有分类不显示:1.请检查云端商品类别设置;2.请检查参数设置,界面设置'仅显示有商品的类别';3.请检查参数设置-商品设置-商品分类设置!");
            }

            // CommonDataDown is created only for stores with a system code, and only once; if the
            // field is already set, it is reused.
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull && comDataDown == null)
            {
                // The data-download helper gets a back-reference to this form.
                comDataDown = new CommonDataDown();
                comDataDown.frmMain = this;
            }

            // These handlers route customer-control clicks to UcCustomerClick and mode-switch
            // clicks to UcSalesStatusClick.
            ucCustomer1.UcClick += UcCustomerClick;
            ucCustomer1.UcSalesStatusClick += UcSalesStatusClick;
            // The customer control starts with the persisted sales status and view mode so its
            // buttons match the current configuration.
            ucCustomer1.SetControlSalesStatus(DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum);
            ucCustomer1.SetControlViewModel(DrasaRia.SysConfig.GetInstance().IsNormalOrWhole);

            //自动销售刷新提示
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                autoSalesRemindTimer.Enabled = true;
                autoSalesRemindTimer.Tick += autoSalesRemindTimer_Tick;
                // The reminder timer fires every 5000 ms, that is, every 5 seconds.
                autoSalesRemindTimer.Interval = 5000;
                timer1.Enabled = true;
            }

            // In a store that includes a main store, adding items is hidden unless permission
            // "2510" is in the sub-store permission list.
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo != null && DrasaRia.SysConfig.GetInstance().G_StoreInfo.includeMainStore
                && !JsonFile<bool>.IsSubstorePermmgr("2510", DrasaRia.SysConfig.GetInstance().SubstorePermmgrList))
            {
                btnAddItem.Visible = false;
            }

            SendHertbeat();
            // The suspended-sale count is refreshed on a background thread.
            new Thread(new ThreadStart(UpdateSuspendQty)) { IsBackground = true }.Start();
            // The stock label and the add-weight button follow the INI flags IsShowStock and
            // IsAddWeight.
            LblShowStock.Visible = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowStock;
            BtnAddWeight.Visible = DrasaRia.SysConfig.GetInstance().SysINIData.IsAddWeight;
            SetButtonFont();

            //低分辨率隐藏部分功能按钮
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                btnCoupon.Visible = false;
                btnModifyPricel.Visible = false;
                btnOpenReprintSalesdoc.Visible = false;
                btnAddItem.Visible = false;
                TLog.Log.SaveLogByError("请注意,这不是错误,只是警告:因为分辨率低等于1024,会自动隐藏[核券,调价,重印,新增商品]等功能按钮!");
            }

            // Loads the new-item permission into the common cache after the add-item button's
            // visibility has been settled.
            CommonCache.GetInstance().GetNewAddItemPermmgr();
        }

        /// <summary>
        /// Resets the category page to 1 before rebuilding the menu, so the first category clicked
        /// next is on the first page.
        /// </summary>
        public void RefreshCateItem()
        {
            nCatPageIndex = 1;
            this.ShowTopMenuList();
            ClickFirstTopMenu();
        }

        /// <summary>
        /// Does the same rebuild as RefreshCateItem, but only when the data-swap event reports that
        /// data was updated; otherwise it does nothing.
        /// </summary>
        public void DataSwapRefreshCateItem(DataSwapStateArgs eventArgs)
        {
            if (eventArgs.UpdateData)
            {
                nCatPageIndex = 1;
                this.ShowTopMenuList();
                ClickFirstTopMenu();
            }
        }

        //切换销售模式
        private void UcSalesStatusClick(object sender, UcSalesStatusEventArgs args)
        {
            // The sender is the customer control whose button was pressed; it is updated at the
            // end to show the new mode.
            ucCustomer uc = (ucCustomer)sender;

            // Switching is refused while the sales list holds any line, so an open sale is never
            // recalculated under a different mode.
            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("存在未完成的单据，不允许切换销售状态");
                return;
            }

            // The confirmation depends on the current mode: Normal asks about wholesale, and any
            // other mode asks about returning to normal sales.
            if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Normal)
            {
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否切换为批发模式？", "销售模式切换") == DialogResult.No)
                {
                    return;
                }

                // Going to wholesale also needs a passing GetStaffRule check when the logged-in
                // staff member has the WholesType flag set; leaving wholesale needs no such check.
                if (DrasaRia.SysConfig.GetInstance().G_LoginStaff.WholesType && !GetStaffRule(Authorize.WholesType, StaffCode))
                {
                    return;
                }
            }
            else
            {
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否切换为销售模式？", "销售模式切换") == DialogResult.No)
                {
                    return;
                }
            }

            // The new mode comes from the event arguments and is mirrored into CommonParam so both
            // configuration holders agree.
            SysConfig.GetInstance().G_SalesStatusEnum = args.SalesStatus;
            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            //切换销售模式时调用RefreshAllSalesByProm(重新统计单据方法），SalesMode变量没有变化所以计算会出错，新零售金额不对问题修改
            SalesMode = true;
            // The mode is written to the POS section of the INI file as its integer value, so it
            // is restored after a restart.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SalesStatusEnum, ((int)DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum).ToString());
            uc.SetControlSalesStatus(DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum);
            // SetSalesStus applies the new mode to the rest of the window after the control has
            // been updated.
            this.SetSalesStus();
        }

        //会员信件触屏点击
        private void UcCustomerClick(object sender, UcCustEventArgs eventArgs)
        {
            // A null sender does nothing. Otherwise the branch depends on whether the customer
            // control currently holds a selected customer.
            if (sender != null)
            {
                ucCustomer ucCustomer = (ucCustomer)sender;

                if (ucCustomer.SelectedCust != null)
                {
                    CustMaster custMaster = ucCustomer.SelectedCust;

                    //充值
                    if (eventArgs.UChandle == DrasaRia.UChandler.Recharge)
                    {
                        // Voice prompts play only when the main-button voice setting is exactly
                        // "1".
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        {
                            DrasaRia.Common.Voice.CustRechargeVoice();
                        }
                        // Recharge is possible only in the cloud version and only while the
                        // network is online; otherwise the click does nothing.
                        if (IsCloudVer(true))
                        {
                            if (!GetNetStateIsOk(false))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，不允许充值");
                                return;
                            }
                            // An allowRecharge value of "0" blocks recharge; an empty value or any
                            // other value allows it.
                            if (!string.IsNullOrEmpty(custMaster.allowRecharge) && custMaster.allowRecharge.Equals("0"))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                                return;
                            }
                            ShowRecharge(custMaster);
                        }
                        // Recharge always ends the handler here, whether or not the recharge
                        // dialog was shown.
                        return;
                    }

                    //新增
                    if (eventArgs.UChandle == DrasaRia.UChandler.AddCust)
                    {
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        {
                            DrasaRia.Common.Voice.AddCustVoice();
                        }
                        // With a form-level customer already chosen, the add button opens the
                        // customer-select dialog in view mode instead of the add form.
                        if (this.SelectedCustomer != null)
                        {
                            //防止批发销售时客户信息为空
                            GetCustMaster(DrasaRia.UChandler.View);
                        }
                        else
                        {
                            this.ShowAddCust();
                        }
                        return;
                    }
                    // Points exchange uses the control's selected customer as the customer to
                    // exchange for.
                    if (eventArgs.UChandle == DrasaRia.UChandler.ExChange)
                    {
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        {
                            DrasaRia.Common.Voice.PrintVoice();
                        }
                        ShowExChange(custMaster);
                        return;
                    }

                }
                else
                {
                    //增加的时候没有选择会员的时候执行依然对错之间的会员流程
                    //增加
                    if (eventArgs.UChandle == UChandler.AddCust)
                    {
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        {
                            DrasaRia.Common.Voice.AddCustVoice();
                        }
                        this.ShowAddCust();
                        return;
                    }//没有会员点击会员按钮提示选择会员
                    else
                    {
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        {
                            DrasaRia.Common.Voice.CustVoice();
                        }
                        // Any other button without a selected customer sets IsControlOrBtn and
                        // opens the customer search instead.
                        IsControlOrBtn = true;
                        ShowCustomer();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the customer-select dialog seeded with the current customer as a one-element
        /// array. On OK with a non-null choice, it replaces SelectedCustomer, logs the operation,
        /// updates the customer display and recalculates the sale.
        /// </summary>
        private void GetCustMaster(UChandler Operate)
        {

            using (FrmCustSelect frmSelectCust = new FrmCustSelect(frmKeyborad, accessType, new CustMaster[] { SelectedCustomer }))
            {
                frmSelectCust.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
               
                frmSelectCust.ShowDialog();
                

                if (frmSelectCust.DialogResult == DialogResult.OK)
                {
                    if (frmSelectCust.SelectCustomer != null)
                    {
                        SelectedCustomer = frmSelectCust.SelectCustomer;

                        // A customer whose status check fails is dropped, so the sale continues
                        // with no customer.
                        if (CommonCust.GetCustStatus(SelectedCustomer))
                        {
                            string logText = "";
                            // Only View, Recharge and ExChange produce text; any other handler
                            // value logs an empty string.
                            if (Operate == UChandler.View)
                            {
                                // Arguments fill the placeholders out of order: {0} staff code,
                                // {2} button text, {1} name, {3} card code. For example, staff S1
                                // viewing customer A with card C9 gives
                                // "操作人员:S1,点击了查看按钮,对会员为:A的卡号C9进行了查看操作.".
                                logText = string.Format("操作人员:{0},{2},对会员为:{1}的卡号{3}进行了查看操作.", this.StaffCode, SelectedCustomer.custName, "点击了查看按钮", SelectedCustomer.custCode);
                            }

                            if (Operate == UChandler.Recharge)
                            {
                                logText = string.Format("操作人员:{0},{2},对会员为:{1}的卡号{3}进行充值操作.", StaffCode, SelectedCustomer.custName, "点击了充值按钮", SelectedCustomer.custCode);
                            }

                            if (Operate == UChandler.ExChange)
                            {
                                logText = string.Format("操作人员:{0},{2},对会员为:{1}的卡号{3}进行积分兑换操作.", StaffCode, SelectedCustomer.custName, "点击了积分兑换按钮", SelectedCustomer.custCode);
                            }
                            TLog.Log.SaveLogByBusiness(logText);
                        }
                        else
                        {
                            SelectedCustomer = null;
                        }


                        try
                        {
                            // Invoke runs the control update on the UI thread. Fresh-retail mode
                            // refreshes the weighing control; otherwise the customer control is
                            // refreshed.
                            this.Invoke(new Action(() =>
                            {

                                if (DrasaRia.SysConfig.GetInstance().SysINIData.IsRetailFresh)
                                {
                                    uCTakeWeight.RefreshCust(this.SelectedCustomer);
                                }
                                else
                                {
                                    ucCustomer1.SetDataSource(this.SelectedCustomer);
                                }
                            }));
                        }

                        catch
                        {
                        }

                        // The sale is recalculated even when the customer was cleared, so prices
                        // drop back to non-member promotions.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
                    }
                }
            }

        }
        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="custMaster"></param>
        private void ShowRecharge(CustMaster custMaster)
        {
            //充值权限验证
            if (!DrasaRia.SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && !StaffBLL.GetInstance().GetModel(StaffId).Recharge)
            {
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示") == DialogResult.No) { return; }

                using (FrmVerifyLogin frm = new FrmVerifyLogin("充值用户授权", Authorize.Recharge))
                {
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    if (frm.ApproveStaff != null)
                    {
                        // The approving staff id is stored on the customer so that the recharge is
                        // linked to the authorising user.
                        custMaster.aprrovedBy = frm.ApproveStaff.Id;
                    }
                }
            }

            // The expiry is saved before the dialog, with null turned into an empty string. It is
            // then copied onto the customer returned by FrmRecharge, which replaces the returned
            // object's own value.
            string custOpenExpire = custMaster.custOpenExpire ?? "";

            using (FrmRecharge frmRecharge = new FrmRecharge(custMaster))
            {
                frmRecharge.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmRecharge.ShowDialog();
                if (frmRecharge.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = frmRecharge.SelectCustomer;
                    SelectedCustomer.custOpenExpire = custOpenExpire;
                    // A successful recharge replaces SelectedCustomer and recalculates the sale
                    // under that customer.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
                }
            }
        }

       

        /// <summary>
        /// 更新客显销售界面
        /// </summary>
        /// <param name="operateType">当前操作</param>
        /// <param name="isRefreshGuestShow">是否刷新客显上文字信息（商品消费信息等）</param>
        /// <param name="isShowChange">是否需要显示找零</param>
        private void RefreshShopUI(BtnOperateType operateType,bool isRefreshGuestShow, bool isShowChange = false)
        {
            // IsPriceOrTotal chooses whether the customer display shows the running total or the
            // current item's price.
            ShowType showType = DrasaRia.SysConfig.GetInstance().IsPriceOrTotal ? ShowType.TotalConsumption : ShowType.Price;
            // The sales list and total bindings are refreshed before any screen reads the amounts.
            RefreshSalesUCData();
            BindTTLSales();

            try
            {
                this.Invoke(new Action(() =>
                {
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.IsRetailFresh)
                    {
                        uCTakeWeight.RefreshCust(this.SelectedCustomer);
                    }
                    else
                    {
                        ucCustomer1.SetDataSource(this.SelectedCustomer);
                    }
                }));
            }

            catch
            {
            }

            // Secondary screens are updated only when the second-screen config exists and
            // IsOenScreen is set. ScreenType Single drives the receipt-printer screen, and Many
            // drives either the horizontal or the normal second screen.
            ScreenType screenType = SysConfig.SType;
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                //小票打印机副屏
                if (screenType == ScreenType.Single)
                {
                    if (SysConfig.G_frmSecondaryScreenNew != null)
                    {
                        decimal wei = Convert.ToDecimal("0.00");
                        decimal price = Convert.ToDecimal("0.00");
                        ScreenTransferData balTrans = CommonSales.GetTransferData(wei, price, ShopOrPay.Shoping, 0, SelectedCustomer, "0.000");
                        this.RefreshSecondaryScreen(balTrans);
                    }
                }
                    //第二屏幕显示（横副屏，普通副屏）
                else if (screenType == ScreenType.Many)
                {
                    // The SecondScreenType value "1" selects the horizontal screen; any other
                    // value uses the normal second screen.
                    if (SysConfig.GetInstance().SysINIData.SecondScreenType == "1")
                    {
                        if (SysConfig.G_frmHorizontalScreen != null)
                        {
                            decimal wei = Convert.ToDecimal("0.00");
                            decimal price = Convert.ToDecimal("0.00");
                            ScreenTransferData balTrans = CommonSales.GetTransferData(wei, price, ShopOrPay.Shoping, 0, SelectedCustomer, "0.000");
                            RefreshHprizontalScreen(balTrans);
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_frmSecondScreen != null)
                        {
                            string WeightDisplay = "0.000";
                            // The weight shown is the current line's quantity only after a
                            // quantity change or line delete on a bulk item; for example, 1.5 is
                            // shown as "1.500" by the N3 format. Everything else shows "0.000".
                            if (operateType == BtnOperateType.ModifyQty || operateType == BtnOperateType.DeleteItemLine)
                            {
                                SalesDetailMaster tempselfItem = this.CurrentUCSalesRow != null && CurrentUCSalesRow.salesItem != null ? CurrentUCSalesRow.salesItem : null;
                                WeightDisplay = tempselfItem!=null && tempselfItem.FlagType == MeasureFlagType.BulkItem ? tempselfItem.SalesQty.ToString("N3"):"0.000";
                            }

                            SysConfig.GetInstance().G_frmSecondScreen.SetWeight(WeightDisplay);
                            decimal wei = Convert.ToDecimal("0.00");
                            decimal price = Convert.ToDecimal("0.00");
                            ScreenTransferData balTrans = CommonSales.GetTransferData(wei, price, ShopOrPay.Shoping, 0, SelectedCustomer, "0.000");
                            this.RefreshSecondScreen(balTrans);
                        }
                    }
                }
            }
            // Showing change takes priority over the guest text. After change is shown, the return
            // amount, change and sale number are cleared so the next refresh does not show them
            // again.
            if (isShowChange)
            {
                ShowPayChangeInfo();
                this.ReturnSalesAmt = decimal.Zero;
                this.ChangeAmt = decimal.Zero;
                this.SalesNo = "";
            }
            else if (isRefreshGuestShow)
            {
                //当前单据累计价值
                decimal ScanPrice = this.ucSalesRowList1.ShopTTLSalesAmt;
                //当前商品单价
                SalesDetailMaster selfItem = this.CurrentUCSalesRow != null && CurrentUCSalesRow.salesItem != null ? CurrentUCSalesRow.salesItem : null;
                decimal oneItemPrice = selfItem != null ? selfItem.ShopSalesPrice : 0.00M;
                // In price mode, a bulk or ElecBar line shows its line amount instead of its unit
                // price, and is tagged MultipleGoodItem; coupon operations are left out of this
                // step.
                if (operateType != BtnOperateType.UseCoupon && operateType != BtnOperateType.UseCashCoupon)
                {
                    if (showType == ShowType.Price)
                    {
                        if (selfItem !=null && (selfItem.FlagType == MeasureFlagType.BulkItem || selfItem.ElecBar))
                        {
                            operateType = BtnOperateType.MultipleGoodItem;
                            oneItemPrice = selfItem.ShopSalesAmt;
                        }
                    }
                }
                // Coupon operations always switch the customer display to the running total.
                if (operateType == BtnOperateType.UseCoupon || operateType == BtnOperateType.UseCashCoupon)
                {
                    showType = ShowType.TotalConsumption;
                }
                CommonSales.CustomerDisplayShow(oneItemPrice, ScanPrice, showType);
            }

        }

        /// <summary>
        /// Blocks secondary clients without a store system code. Online stores must have network
        /// access, and offline stores need positive points. On OK, it selects the passed customer
        /// and recalculates the sale.
        /// </summary>
        private void ShowExChange(CustMaster custMaster)
        {
            //判断是否是单机副机
            if ((!DrasaRia.SysConfig.GetInstance().MainPOSClient) && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("副机不具备积分兑换功能");
                return;
            }
            
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                if (!GetNetStateIsOk(false))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，不允许兑换");
                    return;
                }
            }
            else
            {
                // The offline points check reads SelectedCustomer, not the custMaster parameter.
                if (SelectedCustomer.ttlPoints <= decimal.Zero)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("积分为零无法使用积分兑换功能");
                    return;
                }
            }

            // The exchange dialog is owned by this form, so it stays on top of the main window.
            using (FrmCustExItem frmCustEx = new FrmCustExItem(custMaster))
            {
                frmCustEx.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmCustEx.ShowDialog(this);
                if (frmCustEx.DialogResult == DialogResult.OK)
                {
                    //刷新销售数据
                    SelectedCustomer = custMaster;

                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
                }
            }
        }

        /// <summary>
        /// 新增会员
        /// </summary>
        private void ShowAddCust()
        {
            // An already selected customer must be cancelled first; answering No stops the whole
            // add. Answering Yes clears the customer and recalculates the sale without one.
            if (SelectedCustomer != null)
            {
                if (Common.DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", this.SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                {
                    return;
                }

                this.SelectedCustomer = null;
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
            }

            // GetStaffRule is called only when the login staff member has the AddCustomer flag
            // set; a failed check stops the add.
            if (DrasaRia.SysConfig.GetInstance().G_LoginStaff.AddCustomer)
            {
                if (!GetStaffRule(Authorize.AddCustomer, StaffCode))
                {
                    return;
                }
            }

            string id = "";

            using (FrmCustAdd frm = new FrmCustAdd())
            {
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.ShowDialog();
                // The new customer id is read before the result check, but it is used only when
                // the dialog returns OK.
                id = frm.CustId;
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }

            // Everything after the add form runs only in the cloud version; otherwise the new
            // customer is not selected.
            if (DrasaRia.BaseForm.IsCloudVer(true))
            {
                string strErr = "";
                string custIds = id;
                ComCust.BaseOwner = this;

                bool isRechargeSaleType = false;//是否充值会员
                CustMaster cust = null;
                // CustAddRecharge set to "1" loads the new customer by id and offers a recharge
                // straight away, using the first customer returned.
                if (SysConfig.GetInstance().SysINIData.CustAddRecharge == "1")
                {
                    List<CustMaster> lst = ComCust.GetLstCustByIds(custIds, ref strErr);
                    //会员充值
                    if (lst != null && lst.Count > 0)
                    {
                        
                        cust = lst[0];

                        if (!string.IsNullOrEmpty(cust.allowRecharge) && cust.allowRecharge.Equals("0"))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                            return;
                        }
                        //充值权限验证
                        StaffMaster loginStaff = StaffBLL.GetInstance().GetModel(StaffId);
                        // Unlike ShowRecharge, there is no exemption for staff code "1001" here;
                        // only the staff record's Recharge flag is checked.
                        if (!loginStaff.Recharge)
                        {
                            if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示") == DialogResult.No) { return; }

                            using (FrmVerifyLogin frm = new FrmVerifyLogin("充值用户授权", Authorize.Recharge))
                            {
                                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK && frm.ApproveStaff != null)
                                {
                                    cust.aprrovedBy = frm.ApproveStaff.Id;
                                }
                                else { return; }
                            }

                        }

                        using (FrmRecharge frmRecharge = new FrmRecharge(cust))
                        {
                            frmRecharge.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            frmRecharge.ShowDialog();
                            //选择会员并进行充值
                            if (frmRecharge.DialogResult == DialogResult.OK)
                            {
                                // After a recharge, the cashier still confirms before the new
                                // customer becomes the sale's customer. isRechargeSaleType marks
                                // that this step has already selected the customer.
                                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否选择此会员?", "用户选择提示") == DialogResult.No)
                                {
                                    return;
                                }

                                isRechargeSaleType = true;
                                SelectedCustomer = frmRecharge.SelectCustomer;
                                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
                            }
                        }
                    }
                }

                // CustLedCashier selects the new customer for the sale when the recharge path did
                // not already do so. It reuses the customer loaded for recharge, or loads it by
                // id.
                if (DrasaRia.SysConfig.GetInstance().SysINIData.CustLedCashier && !isRechargeSaleType)
                {
                    //如果自动充值为空，则获取会员信息
                    if (cust == null)
                    {
                        List<CustMaster> lst = ComCust.GetLstCustByIds(custIds, ref strErr);
                        if (lst != null && lst.Count > 0)
                        {
                            cust = lst[0];
                        }
                    }
                    //如果不需要进行先充值操作
                    if (cust != null)
                    {
                        SelectedCustomer = cust;
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
                    }
                }
            }
        }

        /// <summary>
        /// 接受通知的会员信息
        /// </summary>
        private void NotifyCustInfo(object sender, CustNotifyEventArgs e)
        {
            // The notified customer is shown on the control and stored on the form. The sale is
            // not recalculated here.
            if (ucCustomer1 != null)
            {
                this.SelectedCustomer = e.CustInfo;
                ucCustomer1.SetDataSource(e.CustInfo);
            }
        }

        /// <summary>
        /// 管理后台
        /// </summary>
        private void btnManageSys_Click(object sender, EventArgs e)
        {
            string returnStaffCode = "";
            //管理后台权限校验
            if (DrasaRia.SysConfig.GetInstance().G_LoginStaff.IsMangePerm == 0)
            {
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
                {
                    return;
                }

                using (FrmVerifyLogin frm = new FrmVerifyLogin("用户授权", Authorize.IsMangePerm))
                {
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        txtKeyword.Focus();
                        return;
                    }
                    // A non-empty authorised staff code forces FrmSys to be rebuilt for that user.
                    returnStaffCode = frm.ReturnStaffCode;
                }
            }

            // The main window and the on-screen keyword keyboard are hidden while the back office
            // runs.
            this.Hide();
            HiddenFrmKeyword();

            //首次打开或授权用户变化时重新创建
            if (frmSys == null || !string.IsNullOrEmpty(returnStaffCode))
            {
                // The previous FrmSys instance is disposed before a new one replaces it. Otherwise
                // the same instance is reused on later opens.
                if (frmSys != null)
                {
                    frmSys.Dispose();
                }
                frmSys = new FrmSys(returnStaffCode);
                frmSys.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmSys.Location = new System.Drawing.Point(0, 0);
                int width = Screen.PrimaryScreen.WorkingArea.Width;
                int height = Screen.PrimaryScreen.WorkingArea.Height;
                // The back office fills the whole working area of the primary screen.
                frmSys.Size = new System.Drawing.Size(width, height);
            }

            frmSys.ShowDialog();
            // Mono's ShowDialog disables the open forms and enables them again only when the dialog
            // closes; FrmSys only hides itself, so the main window is enabled here.
            this.Enabled = true;
            frmSys.Activate();

            // Items or categories changed in the back office rebuild the category menu. The flags
            // are then reset so the next return does not rebuild it again.
            if (DrasaRia.SysConfig.GetInstance().ItemChange || DrasaRia.SysConfig.GetInstance().CateChange)
            {
                RefreshCateItem();
                DrasaRia.SysConfig.GetInstance().ItemChange = false;
                DrasaRia.SysConfig.GetInstance().CateChange = false;
            }

            // The main window is shown and focused again, with the cursor back in the keyword box.
            this.Visible = true;
            this.Activate();
            txtKeyword.Focus();
        }
    }
}
