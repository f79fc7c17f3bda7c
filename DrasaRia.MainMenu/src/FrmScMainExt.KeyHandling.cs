/*
 * Handles the cashier's main sales screen: adding goods to the sale, selecting sale rows, syncing
 * prices and settings pushed from the communication side, member selection, refreshing the
 * customer and second screens, and keyboard shortcuts. Adding an item builds a detail row through
 * CommonSales and appends it with AddUCSalesRow. Promotion refreshes set SelectedCustomer,
 * recalculate the rows, then redraw totals and displays. Shared form state such as
 * SelectedCustomer, CurrentSalesItem, CurrentSalesRow and UcSalesRowList.SalesItemList links these
 * steps. FrmMain_KeyDown runs a short fixed key set plus configured custom keys when custom keys
 * exist, and a longer fixed key set otherwise.
 */
using DrasaRia.Common;
using DrasaRiaBarCode = DrasaRia.Common.DrasaRiaBarCode;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManageUI;
using FrmHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static DrasaRia.ItemManage.BLL.ItemBLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        #region 销售相关

        /// <summary>
        /// 添加商品明细
        /// </summary>
        /// <param name="isInit">初始化</param>
        /// <param name="currentItem">商品档</param>
        private void AddShopSales(bool isInit, ItemMaster currentItem)
        {
            //未传入商品定义,未设置默认服务项目
            if (LstSalesItem == null)
            {
                // The message appears only on the initial call; later calls just return focus to
                // the input.
                if (isInit)
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("还未配置默认商品,请到云后台参数设置中开启!");
                GetFocus();
                return;
            }

            // Stops here when CommonFormSet.PriceIsZero returns false for this item and customer,
            // so no row is added.
            if (!CommonFormSet.PriceIsZero(currentItem, SelectedCustomer, out bool isPriceCalc))
            {
                GetFocus();
                return;
            }
            SalesDetailMaster findSalesItem = null;
            // The parameter object carries the item, the chosen member and the current row list
            // into GetDataBaseByDetail, which builds or finds the detail row.
            TransferParam transferParam = CommonSales.GetItemParam(null, null, currentItem);
            transferParam.SelectedCustomer = SelectedCustomer;
            // Normalizes a null stock map code to an empty string so the empty and "0" checks
            // below and in the weight branch never see null.
            currentItem.stkmapCode = currentItem.stkmapCode ?? "";
            var stkmapCode = currentItem.stkmapCode;
            // Both an empty code and "0" mean no stock mapping, so any mapped quantity is cleared.
            if (string.IsNullOrEmpty(stkmapCode) || stkmapCode.Equals("0"))
                currentItem.mapCodeQty = 0;
            transferParam.SalesItemList = UcSalesRowList.SalesItemList;
            findSalesItem = CommonSales.GetDataBaseByDetail(currentItem, transferParam);
            // && binds tighter than ||, so this branch runs for a weighed item without a map code,
            // or for any item whose stock map code is set and not "0".
            if (currentItem.FlagType == MeasureFlagType.WeightFlag && string.IsNullOrEmpty(currentItem.mapCode) ||
                (!string.IsNullOrEmpty(currentItem.stkmapCode) && !currentItem.stkmapCode.Equals("0")))
            {
                // With no mapped quantity, ReturnWeight is asked to fill the row's weight; a
                // non-positive result is then raised to 1 just below.
                if (currentItem.mapCodeQty.GetValueOrDefault() == 0)
                {
                    CommonFormSet.ReturnWeight(findSalesItem, UcSalesRowList.SalesItemList, true, 0);
                }
                if (findSalesItem.SalesQty <= 0)
                {
                    findSalesItem.SalesQty = 1;
                }
                // Only rows from this branch become CurrentSalesItem; plain items keep the
                // previous current item.
                CurrentSalesItem = findSalesItem;
            }
            else
            {
                // Plain items are always added with quantity 1.
                findSalesItem.SalesQty = 1;
            }
            // Numbering is 1-based and taken before the row is added: with 3 rows already listed,
            // the new row gets LineNo 4.
            findSalesItem.LineNo = 1;
            if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
            {
                findSalesItem.LineNo = UcSalesRowList.SalesItemList.Count + 1;
            }
            AddUCSalesRow(findSalesItem);
            GetFocus();
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        private void ChoiceCurrentRow()
        {
            // Needs both a current item and a current sales detail; otherwise a warning tip is
            // anchored under TakeWeightCust instead.
            if (CurrentItem != null && CurrentSalesItem != null)
            {
                // Matches by id, so the detail object need not be the same instance as the one in
                // the list.
                var findItem =
                    UcSalesRowList.SalesItemList.Find(p => CurrentSalesItem.id.Equals(p.id));
                if (findItem != null)
                {
                    // Scans the row controls for the one showing the matched detail. If none
                    // matches, CurrentUCSales keeps its previous value.
                    for (int i = 0; i < UcSalesRowList.Controls.Count; i++)
                    {
                        UCSalesRow ucSalesRow = (UCSalesRow)UcSalesRowList.Controls[i];
                        if (ucSalesRow.salesItem.id == findItem.id)
                        {
                            UcSalesRowList.CurrentUCSales = ucSalesRow;
                            break;
                        }
                    }
                    // The form's CurrentSalesRow is copied from the list's selection before the
                    // list redraws, so both stay in step.
                    CurrentSalesRow = UcSalesRowList.CurrentUCSales;
                    UcSalesRowList.RefreashAllData();
                    UcSalesRowList.UpCurrentUC(CurrentSalesRow);
                }
                return;
            }

            // The tip is placed 100 pixels below the top of the area, spans the panel's width, and
            // closes after 10000 milliseconds.
            FrmAnchorTips.ShowTips(new Rectangle(TakeWeightCust.Location.X, TakeWeightCust.Height + 100, TakeWeightCust.Width, 1), "还未配置默认商品,\r\n请到云后台参数设置中开启!", AnchorTipsLocation.BottomCenter, Color.FromArgb(237, 122, 37), null, 20, 10000, null, true, StringAlignment.Near, StringAlignment.Near);
        }

        /// <summary>
        /// 刷新库存信息
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshShowStock(string obj)
        {
            // Shows the stock text exactly as passed.
            LblShowStock.Text = obj;
        }
        /// <summary>
        /// 通讯侧回写刷新
        /// </summary>
        /// <param name="obj"></param>
        private void ComRefreshItem(ItemMaster obj)
        {
            // Applies a price pushed back from the communication side to the matching item in the
            // right-hand item list, matched by Id.
            if (RightItemList != null && RightItemList.Count > 0)
            {
                var findItemMaster =
                    RightItemList.Find(p => p.Id.Equals(obj.Id));
                //商品可能被过滤掉
                if (findItemMaster != null)
                {
                    // When the pushed item is flagged as zero price, the local prices are left
                    // unchanged.
                    if (!obj.PriceIsZero)
                    {
                        findItemMaster.RetailPrice = obj.RetailPrice;
                        // The wholesale price is copied only while the till is in wholesale mode;
                        // the retail price is copied in every mode.
                        if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale)
                        {
                            findItemMaster.WholePrice1 = obj.WholePrice1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通讯侧参数设置回写更新
        /// </summary>
        /// <param name="keyValues"></param>
        private void ComRefreshParamSet(object sender, Dictionary<Authorize, TransferParam> keyValues)
        {
            // A null dictionary is ignored. Each entry is handled by its key, and keys other than
            // the two below are skipped.
            if (keyValues != null)
            {
                foreach (var item in keyValues)
                {
                    var key = item.Key;
                    switch (key)
                    {
                        case Authorize.基础设置:
                            // Basic settings changed, so a data swap is run again.
                            DataSwaps(true);
                            break;
                        case Authorize.参数设置:
                            // The new parameters are applied first; the practice-mode warning then
                            // reflects the updated POSPractice value.
                            ParamSet(item.Value);
                            if (this.POSPractice)
                                FrmAnchorTips.ShowTips(this.lblDisc, "当前是收银练习模式\n请注意!!!", AnchorTipsLocation.TopCenter, Color.FromArgb(237, 122, 37), null, null, 10, 5000, true, StringAlignment.Center, StringAlignment.Center);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 点击特价商品刷新销售明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshSalesBySpecial(object sender, SalesDetailEventArgs e)
        {
            // Adds each special-price detail as a new row, then recalculates promotions once for
            // all of them.
            var salesItemList = e.SalesDetails;
            if (salesItemList != null && salesItemList.Count > 0)
            {
                salesItemList.ForEach(p =>
                {
                    // Count is read again for each detail, so numbering follows the list as
                    // AddUCSalesRow grows it.
                    p.LineNo = UcSalesRowList.SalesItemList.Count + 1;
                    AddUCSalesRow(p, true, true);
                });

                // One full promotion pass after the loop, using the member sent with the event.
                CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.会员选择方法, true);
            }
        }

        /// <summary>
        /// 更新主界面销售信息
        /// </summary>
        /// <param name="custMaster"></param>
        /// <param name="calcAgaina"></param>
        /// <param name="operateType"></param>
        /// <param name="isRefreshGuestShow"></param>
        private void RefreshSalesByProm(CustMaster custMaster, bool calcAgaina, BtnOperateType operateType,
            bool isRefreshGuestShow)
        {
            // The member is stored before recalculating, so promotion prices use the new member,
            // and the UI is redrawn only after the rows are recalculated.
            SelectedCustomer = custMaster;
            RefreshShopSalesByProm(calcAgaina);
            RefreshShopUI(operateType, isRefreshGuestShow);
        }

        /// <summary>
        /// 清除销售,清空界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearPosSales(object sender, EventArgs e)
        {
            // Passing true clears the whole sale and resets the screen.
            SalesCompleteByClear(true);
        }
        /// <summary>
        /// 销售管理Tick事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formTimer_Tick(object sender, EventArgs e)
        {
            // Fade-in: each tick raises opacity by 0.2, so starting at 0 it reaches 1 after five
            // ticks and the timer stops on the next tick.
            if (Opacity >= 1)
            {
                formTimer.Stop();
                return;
            }
            base.Opacity += 0.2;
        }
        #endregion

        #region 刷新数据
        
        /// <summary>
        /// 刷新所有商品
        /// </summary>
        public void RefreshCateItem()
        {
            // The category page is reset to the first page before the menu is rebuilt, and the
            // first top menu is clicked so its goods load.
            nCatPageIndex = 1;
            ShowTopMenuList();
            ClickFirstTopMenu();
        }

        /// <summary>
        /// Same as RefreshCateItem, but runs only when the data swap reports that data was updated.
        /// </summary>
        public void DataSwapRefreshCateItem(DataSwapStateArgs eventArgs)
        {
            if (eventArgs.UpdateData)
            {
                nCatPageIndex = 1;
                ShowTopMenuList();
                ClickFirstTopMenu();
            }
        }
        /// <summary>
        /// 选择会员
        /// </summary>
        /// <param name="Operate"></param>
        private void GetCustMaster(UChandler Operate)
        {
            // Opens the member picker modally, seeded with the current member. The using block
            // disposes it once the result has been read.
            using (FrmCustSelect frmCustSelect = new FrmCustSelect(frmKeyborad, AccessType.Cloud, SelectedCustomer))
            {
                frmCustSelect.StartPosition = FormStartPosition.CenterScreen;
                frmCustSelect.ShowDialog();
                // Cancelling, or OK with no member chosen, leaves SelectedCustomer and the sale
                // unchanged.
                if (frmCustSelect.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    if (frmCustSelect.SelectCustomer != null)
                    {
                        SelectedCustomer = frmCustSelect.SelectCustomer;
                        // When GetCustStatus returns false, the chosen member is dropped and the
                        // sale continues with no member.
                        var status = CommonCust.GetCustStatus(SelectedCustomer);
                        if (status)
                        {
                            // The business log text depends on the operation: view, recharge or
                            // points exchange. Any other operation saves an empty message.
                            string tlMsg = "";
                            if (Operate == UChandler.View)
                            {
                                tlMsg = $"操作人员:{base.StaffCode},{"点击了查看按钮"},对会员为:{SelectedCustomer.custName}的卡号{SelectedCustomer.custCode}进行了查看操作.";
                            }
                            if (Operate == UChandler.Recharge)
                            {
                                tlMsg = $"操作人员:{base.StaffCode},{"点击了充值按钮"},对会员为:{SelectedCustomer.custName}的卡号{SelectedCustomer.custCode}进行充值操作.";
                            }
                            if (Operate == UChandler.ExChange)
                            {
                                tlMsg = $"操作人员:{base.StaffCode},{"点击了积分兑换按钮"},对会员为:{SelectedCustomer.custName}的卡号{SelectedCustomer.custCode}进行积分兑换操作.";
                            }
                            TLog.Log.SaveLogByBusiness(tlMsg);
                        }
                        else
                            SelectedCustomer = null;

                        // The member panel and promotion prices are refreshed with the result,
                        // even when the member was just cleared to null.
                        TakeWeightCust.RefreshCust(SelectedCustomer);
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.会员选择方法, true);
                    }
                }
            }
        }
        /// <summary>
        /// Redraws the sale rows, totals and member panel, then updates the second screen and
        /// customer display. isShowChange is used after payment and resets the change fields
        /// without touching the customer display.
        /// </summary>
        private void RefreshShopUI(BtnOperateType operateType, bool isRefreshGuestShow, bool isShowChange = false)
        {
            // IsPriceOrTotal selects the customer display's default title: total when true, unit
            // price when false.
            var showTitleType = SysConfig.GetInstance().IsPriceOrTotal ? ShowType.TotalShow : ShowType.PriceShow;

            RefreshSalesUCData();
            BindTTLSales();
            TakeWeightCust.RefreshCust(SelectedCustomer);

            // Second screens are updated only when one is configured and open; ScreenType values
            // other than the two below update nothing.
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                switch (SysConfig.SecondType)
                {
                    case ScreenType.Lumi:
                        {
                            if (SysConfig.G_frmSecondaryScreenNew != null)
                            {
                                // The shop-mode display data is built with zero amounts and weight
                                // "0.000".
                                var transferData = CommonSales.GetTransferData(0, 0, ShopOrPay.购物, 0, SelectedCustomer, "0.000");
                                RefreshSecondaryScreen(transferData);
                            }
                            break;
                        }
                    case ScreenType.Ma:
                        {
                            // For this screen type, setting "1" selects the horizontal screen; any
                            // other value selects the screen that also shows a weight.
                            if (SysConfig.GetInstance().SysINIData.SecondScreenType == "1")
                            {
                                if (SysConfig.G_frmHorizontalScreen != null)
                                {
                                    var transferData = CommonSales.GetTransferData(0, 0, ShopOrPay.购物, 0, SelectedCustomer, "0.000");
                                    RefreshHprizontalScreen(transferData);
                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().G_frmSecondScreen != null)
                                {
                                    string weight = "0.000";
                                    // Weight is shown only when adding or reducing quantity on a
                                    // weighed row, formatted with three decimals, so a quantity of
                                    // 1.25 shows "1.250". Every other case shows "0.000".
                                    if (operateType == BtnOperateType.增加数量 || operateType == BtnOperateType.减少数量)
                                    {
                                        var salesItemMaster = CurrentSalesRow != null && CurrentSalesRow.salesItem != null
                                      ? CurrentSalesRow.salesItem
                                      : null;
                                        weight = salesItemMaster != null && salesItemMaster.FlagType == MeasureFlagType.WeightFlag
                                            ? salesItemMaster.SalesQty.ToString("N3")
                                            : "0.000";
                                    }
                                    SysConfig.GetInstance().G_frmSecondScreen.SetWeight(weight);
                                    var transferData = CommonSales.GetTransferData(0, 0, ShopOrPay.购物, 0, SelectedCustomer, "0.000");
                                    RefreshSecondScreen(transferData);
                                }
                            }
                            break;
                        }
                }
            }

            if (isShowChange)
            {
                // After payment the returned amount, change and sales number are cleared, and the
                // method returns before the customer display is updated.
                ReturnSalesAmt = 0;
                ChangeAmt = 0;
                SalesNo = "";
                return;
            }
            if (isRefreshGuestShow)
            {
                // By default the display shows the current row's unit price beside the sale total,
                // or 0 when no row is selected.
                decimal ttlSaleAmt = UcSalesRowList.ShopTTLSalesAmt;
                var salesItem = CurrentSalesRow != null && CurrentSalesRow.salesItem != null
                    ? CurrentSalesRow.salesItem
                    : null;
                decimal showSaleAmt = salesItem != null ? salesItem.ShopSalesPrice : 0;
                //修改数量或修改价格都只显示小计价格
                if (!(operateType == BtnOperateType.修改数量 ||
                    operateType == BtnOperateType.修改价格) &&
                    showTitleType == ShowType.PriceShow
                    && salesItem != null)
                {
                    if (salesItem.FlagType == MeasureFlagType.WeightFlag ||
                        salesItem.ElecBar)
                    {
                        operateType = BtnOperateType.增减数量;
                        showSaleAmt = salesItem.ShopSalesAmt;
                    }
                }

                // Editing quantity or price always switches the display title to total.
                if (operateType == BtnOperateType.修改数量 || operateType == BtnOperateType.修改价格)
                    showTitleType = ShowType.TotalShow;
                CommonSales.CustomerDisplayShow(showSaleAmt, ttlSaleAmt, showTitleType);
            }
        }
        #endregion

        #region 注册快捷键
        /// <summary>
        /// 注册快捷键
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // When custom keys are configured, only a short fixed set of keys is handled here, and
            // every key press is also looked up in the custom key list.
            if (sender is FrmScMainExt &&
               SysConfig.GetInstance().lstCustomKeys != null && SysConfig.GetInstance().lstCustomKeys.Count > 0)
            {
                string keyword = this.txtKeyword.Text.Trim();
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F1)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Enter with an empty search box starts payment; with text in the box, the
                        // box handles the Enter itself.
                        if (string.IsNullOrEmpty(keyword))
                            btnPay.PerformClick();
                    }
                    else if (e.KeyCode == Keys.F1)
                    {
                        this.txtKeyword.Focus();
                    }
                }
                else if (e.KeyCode == Keys.F6)
                {
                    // F6 clears the overlay text only when the overlay is switched on, using the
                    // configured address and port.
                    if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                    {
                        string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                        string port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        DrasaRiaBarCode.OSDStrOverlay.OSDClear(ip, port);
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape exits only when handover is off; with handover on, exit goes through
                    // the handover flow.
                    if (!SysConfig.GetInstance().NeedHandover)
                        picExit_Click(null, null);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    ucSalesRowList_UpDown(true);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    ucSalesRowList_UpDown(false);
                }
                else if (e.KeyCode == Keys.Space)
                {
                    BtnCustPayClick(null, null);
                }
                // The custom key code is the modifier's key value as text followed by the pressed
                // key's value. Ctrl+S gives "17" + "83" = "1783", and a plain F2 gives "113".
                string strKeyValue = string.Empty;
                if (e.Alt)
                {
                    strKeyValue = "18";
                    // A press of the modifier alone (KeyValue 18 for Alt) is not looked up; the
                    // later key of the combination is.
                    if (e.KeyValue != 18)
                    {
                        strKeyValue += e.KeyValue;
                        // Only the first matching entry is used. Its KeyFunction must name a
                        // CommonFunctEnum member, ignoring case; Enum.Parse throws for any other
                        // name.
                        var mapRes = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                        if (mapRes != null && mapRes.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), mapRes.KeyFunction, true));
                        }
                    }
                }
                else if (e.Control)
                {
                    strKeyValue = "17";
                    if (e.KeyValue != 17)
                    {
                        strKeyValue += e.KeyValue;
                        var mapRes = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                        if (mapRes != null && mapRes.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), mapRes.KeyFunction, true));
                        }
                    }
                }
                else if (e.Shift)
                {
                    //shift
                    strKeyValue = "16";
                    if (e.KeyValue != 16)
                    {
                        strKeyValue += e.KeyValue;
                        var mapRes = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                        if (mapRes != null && mapRes.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), mapRes.KeyFunction, true));
                        }
                    }
                }
                else
                {
                    // Without a modifier the code is just the key value, so Enter (13) is also
                    // looked up after its fixed handling above.
                    strKeyValue += e.KeyValue;
                    var mapRes = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                    if (mapRes != null && mapRes.KeyFunction != null)
                    {
                        SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), mapRes.KeyFunction, true));
                    }
                }
                //Ctrl + Shift  + S 查询库存
                if (e.Control && e.Shift && e.KeyCode == Keys.S)
                {
                    CommonFormSet.OpenStockQuery(this.StaffCode);
                }
            }

            else if (sender is FrmScMainExt)
            {
                // Full fixed shortcut set, used when no custom keys are configured.
                string keyword = this.txtKeyword.Text.Trim();
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F1)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (string.IsNullOrEmpty(keyword))
                            btnPay.PerformClick();
                    }
                    else if (e.KeyCode == Keys.F1)
                    {
                        this.txtKeyword.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    if (!SysConfig.GetInstance().NeedHandover)
                        picExit_Click(null, null);
                }
                else if (e.KeyValue == 111)//打折
                {
                    btnDiscount.PerformClick();
                }
                else if (e.KeyValue == 106)//改数量
                {
                    btnChangeQty.PerformClick();
                }
                else if (e.KeyCode == Keys.Home)//改价格
                {
                    btnChangePrice.PerformClick();
                }
                else if (e.KeyCode == Keys.End)//称重开箱
                {
                    btnItemOpenBox_Click(null, null);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    ucSalesRowList_UpDown(true);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    ucSalesRowList_UpDown(false);
                }
                else if (e.KeyCode == Keys.Right && string.IsNullOrEmpty(keyword))
                {
                    btnAddQty.PerformClick();
                }
                else if (e.KeyCode == Keys.Left && string.IsNullOrEmpty(keyword))
                {
                    btnReduceQty.PerformClick();
                }
                else if (e.KeyCode == Keys.Insert)
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        DrasaRia.Common.Voice.ReprintSalesdocVoice();
                    // homeReprint is true only while btnSalesInvoice_Click runs, so that handler
                    // can tell a shortcut reprint from a button click.
                    SysConfig.GetInstance().homeReprint = true;
                    btnSalesInvoice_Click(null, null);
                    SysConfig.GetInstance().homeReprint = false;
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P)
                {
                    picPrint_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F4)
                {
                    picLockScreen_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F)
                {
                    btnZengsong_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.T)
                {
                    this.btnModifyPricel_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F12)
                {
                    btnShortcut_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O)
                {
                    btnOther.PerformClick();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)
                {
                    this.DataSwaps(true);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
                {
                    CommonFormSet.DownloadAllDataByLink();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // YdpShortcut marks the call as keyboard-triggered only for its duration.
                    YdpShortcut = true;
                    BtnYdPayClick(null, null);
                    YdpShortcut = false;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    BtnCustPayClick(null, null);
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                    {
                        string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                        string port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        DrasaRiaBarCode.OSDStrOverlay.OSDClear(ip, port);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.F7)
                {
                    SaleTypeClick();
                }

                else if (e.Control && e.KeyCode == Keys.B)
                {
                    btnInOut_Click(null, null);
                }
                else if (e.KeyCode == Keys.F9)
                {
                    // With handover off, a message is shown and the method returns, skipping the
                    // stock-query check below.
                    if (!SysConfig.GetInstance().NeedHandover)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                        return;
                    }
                    btnHandover.PerformClick();
                }
                else if (e.KeyCode != Keys.Prior && !this.txtKeyword.Focused
                         && e.Control && !e.Shift && e.KeyCode == Keys.S)
                {
                    if (!this.BtnCustPay.Visible)
                        return;
                    this.BtnOrder.PerformClick();
                }
                //Ctrl + Shift  + S 查询库存
                if (e.Control && e.Shift && e.KeyCode == Keys.S)
                {
                    CommonFormSet.OpenStockQuery(this.StaffCode);
                }
            }
        }
        #endregion
          
    }
}
