/*
 * Handles the main sales screen's toolbar buttons: cancelling the whole order, changing a line's
 * price or quantity, toggling receipt printing, paging the visible sales rows, shift handover,
 * adding items, locking, minimizing and dragging the window. Most handlers first read switches
 * from the SysConfig singleton and check staff rights through GetStaffRule or
 * CommonSales.GetAuthority. They then change UcSalesRowList.SalesItemList and let CommonSales
 * recompute totals and promotions. BaseForm.strauthorizer is shared state: it is written into the
 * operation log and reset to empty after each cancel or price change. Nearly every path ends by
 * returning focus to txtKeyword.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using static DrasaRia.Common.CommonClone;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : DrasaRia.BaseForm
    {
        #region 按钮模块
        /// <summary>
        /// 取消销售 
        /// </summary>
        private void btnCancelSales_Click(object sender, EventArgs e)
        {
            // This runs before the empty-order test and before any permission check, so the
            // conversion list is cleared on every click.
            CommonSales.GetInstance().LstItemStock.Clear(); //清空转换单数据
            if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    DrasaRia.Common.Voice.CancelSalesVoice();
                }
                // Staff with BulkCancel only need to confirm. Other staff must pass GetStaffRule
                // for CancelOrder, and a false result returns before anything is printed or
                // cleared.
                if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除全部商品.", "整单取消") == DialogResult.No)
                    {
                        txtKeyword.Focus();
                        return;
                    }
                    // The authorizer name comes from the shared BaseForm.strauthorizer field and
                    // may be empty when no authorization took place.
                    Log.SaveLogByBusiness(string.Format("整单取消 操作人员:{0},授权人:{1}",StaffCode,strauthorizer ));
                }
                else
                {
                    if (!GetStaffRule(Authorize.CancelOrder, this.StaffCode) )
                    {
                        return;
                    }
                }
                if (SysConfig.GetInstance().SysINIData.PrintCancelOrder == "1")
                {
                    CommonBasePrint.PrintCancelOrder(UcSalesRowList.SalesItemList, StaffCode);
                }
                // SecondScreenType "1" selects the all-in-one horizontal screen, and any other
                // value selects the separate second screen. Either form may be null, so each is
                // checked before it is cleared.
                if(SysConfig.GetInstance().SysINIData.SecondScreenType=="1")         //一体屏
                {
                    if (SysConfig.G_frmHorizontalScreen != null)
                    {
                       SysConfig.G_frmHorizontalScreen.ClearControlData();
                    }
                }
                else   //二屏
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.ClearItem();
                    }
                }
                
                // The log takes the item list before SalesCompleteByClear(true) completes the
                // sale. The authorizer is then reset so a later action is not logged under the
                // same name.
                DrasaRia.DailyOperateLog.SaveOpeLog("7", string.Empty, UcSalesRowList.SalesItemList, BaseForm.strauthorizer);
                BaseForm.strauthorizer = string.Empty; 
                SalesCompleteByClear(true);
                // Clears the suspend stock-shortage flag together with the order.
                SuspendStockQtyNotEnough = false;
            }
            // Runs even when the order was empty, refreshing the bill-string overlay with mode "2"
            // and no item.
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "2");
            txtKeyword.Focus();

        }

        /// <summary>
        /// 参数设置
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            // When the parameter dialog closes, weight settings are reloaded. The sales item list
            // is fetched again only if it is still empty.
            using (FrmParamUI frm = new FrmParamUI())
            {
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog();
                LoadWeight();
                if (LstSalesItem.Count == 0)
                {
                    GetSalesItems();
                }
            }
            GetFocus();
        }

        /// <summary>
        /// 重新获取输入框的焦点
        /// </summary>
        private void GetFocus()
        {
            // Setting ActiveControl as well as calling Focus keeps the keyword box active even if
            // Focus is refused while the form is not active.
            this.ActiveControl = this.txtKeyword;
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// 特价
        /// </summary>
        private void btnChangePriceClick(object sender, EventArgs e)
        {
            // When the head-office linkage config has StoreDisc set, price changes are blocked for
            // every item.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }
            HiddenFrmKeyword();
            txtKeyword.Focus();
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
            // The voice plays before the null checks, so it sounds even when no row is selected.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.UpPriceVoice();
            }
            if (CurrentSalesRow == null)
            {
                return;
            }
            SalesDetailMaster selectedSale = CurrentSalesRow.salesItem;
            if (selectedSale == null)
            {
                return;
            }
            // Items whose IsEnjoyVIPPrice is not "1" can be repriced only when the
            // IsNdisAlChangePrice parameter is on.
            if (selectedSale.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            {
                DrasaRiaMessageBox.ShowMsg("商品不可打折,请到其他->参数设置->\r\n基础参数设置->开启[非打折商品允许改价]");
                return;

            }
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.IsNotOfCashNoMakeDis)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }
            // Electronic-scale barcode lines are skipped without a message unless MeasureFlag is
            // "Z" or "S".
            if (selectedSale.ElecBar && !(selectedSale.MeasureFlag.Equals("Z") ||  selectedSale.MeasureFlag.Equals("S")))
            {
                return;
            }
            string sbError;
            // CheckCurrentItem can fail with an empty message, and in that case the handler
            // returns without showing anything.
            if (!CommonSales.CheckCurrentItem(out sbError, selectedSale, "价格", BtnOperateType.ChangePrice))
            {
                if (!string.IsNullOrEmpty(sbError))
                {
                    DrasaRiaMessageBox.ShowMsg(sbError);
                }
                return;
            }
            // Free goods that belong to a group are left unchanged.
            if(selectedSale.FreeGoods && !string.IsNullOrEmpty(selectedSale.GroupId))
            {
                return;
            }
            // A null or empty authority list means the staff member has no price rights, and the
            // handler returns without a message.
            List<DictionaryEntry> aList = CommonSales.GetAuthority(this.StaffCode, "Price");
            
            if (aList == null || aList.Count <= 0)
            {
                return;
            }
            string SalesStr = "修改商品数量，单价-" + selectedSale.ItemName;
            // For scale-barcode items with a nonzero OrgSalesAmt, the original amount is passed to
            // the dialog. Otherwise the amount is price times quantity; for example, 12.50 × 2
            // gives 25.00.
            decimal ShopPayAmt = 0.00M;
            if (selectedSale.ElecBarItem && selectedSale.OrgSalesAmt != 0)
            {
                ShopPayAmt = selectedSale.OrgSalesAmt;
            }
            else
            {
                ShopPayAmt = selectedSale.ShopSalesPrice * selectedSale.SalesQty;
            }
            // These snapshots are passed to ChangeCurrentSales and written to both logs after the
            // line has been changed.
            decimal oldShopSalesPrice = selectedSale.ShopSalesPrice;
            decimal oldSalesQty = selectedSale.SalesQty;
            List<StoreDictItemMaster> oldstoreitemlist=selectedSale.LstDicItem;

            // The dialog receives the full sales list through LstSales, so it can see the other
            // lines.
            using (FrmDiscountDetail frmDisDetail = new FrmDiscountDetail(SalesStr, selectedSale.RetailPrice, selectedSale.ShopSalesPrice, ShopPayAmt, selectedSale.SalesQty, false, selectedSale, aList))
            {
                frmDisDetail.StartPosition = FormStartPosition.CenterParent;
                frmDisDetail.ShowInTaskbar = false;
                frmDisDetail.LstSales = UcSalesRowList.SalesItemList;
                frmDisDetail.ShowDialog();
                if (frmDisDetail.DialogResult == DialogResult.OK)
                {

                    decimal retPrice = frmDisDetail.ReturnPrice;
                    decimal retQty = frmDisDetail.ReturnQty;
                    bool retUpdatePrice = frmDisDetail.ReturnUpdatePrice;
                    // A stock check runs only in sales mode when negative stock is not allowed. It
                    // also needs the item to be stocked, of type "G", or mapped with stkmapCode
                    // "1" and a positive mapCodeQty.
                    if (BaseForm.SalesMode &&
                       !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales &&
                       (selectedSale.IsStock == 1 || selectedSale.ItemType.Equals("G")
                      || (!string.IsNullOrEmpty(selectedSale.stkmapCode) && selectedSale.stkmapCode.Equals("1") && !string.IsNullOrEmpty(selectedSale.mapCode) && selectedSale.mapCodeQty > 0)))
                    {
                        // The new quantity is tried on a deep clone. If CompareAllQty rejects the
                        // whole order, the real list is not changed.
                        List<SalesDetailMaster> lstChkItem = ObjClone<List<SalesDetailMaster>>.DeepClone(UcSalesRowList.SalesItemList);
                        lstChkItem.Find(p => p.id.Equals(selectedSale.id)).SalesQty = retQty;
                        string strError1;
                        if (!CommonSales.CompareAllQty(lstChkItem, BaseForm.SalesMode, out strError1))
                        {
                            if (!string.IsNullOrEmpty(strError1))
                                DrasaRiaMessageBox.ShowMsg(strError1);
                            txtKeyword.Focus();
                            return;
                        }
                    }
                    // In return mode the quantity is negated only after the stock check, so the
                    // check sees the positive value; for example, 3 becomes -3.
                    if (!BaseForm.SalesMode)
                        retQty = -retQty;
                    selectedSale.Define3 = frmDisDetail.ReturnReMark;
                    selectedSale.DynamicAttrList = frmDisDetail.ReturnDynamicAttrList;
                    // Dynamic attributes are folded into Define5 and the row is redrawn.
                    // AginCalcKouWei marks the line for recalculation.
                    if (frmDisDetail.ReturnDynamicAttrList != null && frmDisDetail.ReturnDynamicAttrList.Count > 0)
                    {
                        selectedSale.Define5 = CommonSales.GetDynamicAttr(null, frmDisDetail.ReturnDynamicAttrList);
                        CurrentSalesRow.SetDataSource(selectedSale);
                        selectedSale.AginCalcKouWei = true;
                    }
                    selectedSale.LstDicItem = frmDisDetail.TransDicItem;
                    // This compares references, so the flag is true whenever the dialog returns a
                    // different list instance, even if its contents match.
                    selectedSale.AginCalcDicItem = oldstoreitemlist == selectedSale.LstDicItem ? false : true;
                    // Batch recalculation is requested only when the line is spread over more than
                    // one batch.
                    selectedSale.AginCalcBatch = (selectedSale.LstBatchs != null && selectedSale.LstBatchs.Count > 1) ? true : false;
                    // ChangeCurrentSales receives both the old and new price and quantity. A false
                    // result stops before promotions are refreshed or anything is logged.
                    if (!CommonSales.ChangeCurrentSales(selectedSale, oldShopSalesPrice, oldSalesQty, retPrice, retQty, retUpdatePrice))
                    {
                        txtKeyword.Focus();
                        return;
                    }
                   
                    var mpcod = selectedSale.mapCode;
                    // A null stkmapCode is replaced with an empty string so the Equals call below
                    // cannot throw.
                    var trackmpcod = selectedSale.stkmapCode ?? "";

                    // For example, retQty 2 with mapCodeQty 6 gives minPgQty 12. In return mode
                    // retQty is already negative, so the result is -12.
                    if (selectedSale.mapCodeQty != 0 && trackmpcod.Equals("1"))
                    {
                        //销售表将数量通过组合换算成最小配码数量,后续物流使用最小配码数量进行物流追踪.
                        selectedSale.minPgQty = retQty * selectedSale.mapCodeQty.GetValueOrDefault();
                    }
                    // The new price and quantity are read back from selectedSale after
                    // ChangeCurrentSales has applied them.
                    Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.", StaffCode, selectedSale.ItemName, selectedSale.ItemCode, oldSalesQty, oldShopSalesPrice, selectedSale.SalesQty, selectedSale.ShopSalesPrice));
                    // Promotions are recomputed across the whole order for the selected customer,
                    // because one line's price can change other lines' discounts.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.ChangePrice);
                    txtKeyword.Focus();
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(selectedSale, "6");
                    DrasaRia.DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},新价格:{3},原数量:{4},修改后数量:{5},行号:{6}", selectedSale.ItemName, selectedSale.ItemCode, oldShopSalesPrice, selectedSale.ShopSalesPrice, oldSalesQty, selectedSale.SalesQty, selectedSale.LineNo), null, BaseForm.strauthorizer);
                    // The authorizer is cleared after logging so the next operation does not
                    // inherit it.
                    BaseForm.strauthorizer = string.Empty; 
                }
            }
        }
        /// <summary>
        /// 打印功能开关
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            // IsNeedPrint 1 means printing is on, and each confirmed click switches it to the
            // other state.
            if ((SysConfig.GetInstance().SysINIData.IsNeedPrint == 1) == true)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印") == DialogResult.Yes)
                {
                    // The INI file is written first. On an exception the handler logs and returns
                    // before the icon or the in-memory flag change, so all three stay in step.
                    try
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.Print, "0");
                    }
                    catch
                    {
                        Log.SaveLogByBusiness(string.Format("关闭打印失败 操作人员:{0}", this.StaffCode));
                        DrasaRiaMessageBox.ShowMsg("关闭打印失败");
                        return;
                    }
                    System.Drawing.Image img_print = null;
                    // Skins 2 and 3 have their own "no print" icons, and any other skin uses the
                    // default one. Turning printing back on always uses the same single icon.
                    if (SysConfig.GetInstance().Skin == 2)
                    {
                        img_print = ResourceMain.main_noprint_cizuan;
                    }
                    else if (SysConfig.GetInstance().Skin == 3)
                    {
                        img_print = ResourceMain.main_noprint_blue;
                    }
                    else
                    {
                        img_print = ResourceMain.main_noprint;
                    }
                    if (img_print != null)
                    {
                        this.picPrint.Image = img_print;
                    }
                    Log.SaveLogByBusiness(string.Format("关闭打印 操作人员:{0}", this.StaffCode));
                    SysConfig.GetInstance().SysINIData.IsNeedPrint = 0;
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印") == DialogResult.Yes)
                {
                    try
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.Print, "1");
                    }
                    catch
                    {
                        Log.SaveLogByBusiness(string.Format("打开打印失败 操作人员:{0}", this.StaffCode));
                        DrasaRiaMessageBox.ShowMsg("打开打印失败");
                        return;
                    }
                    this.picPrint.Image = ResourceMain.main_print;
                    Log.SaveLogByBusiness(string.Format("打开打印 操作人员:{0}", this.StaffCode));
                    SysConfig.GetInstance().SysINIData.IsNeedPrint = 1;
                }

            }
        }

        /// <summary>
        /// 向上商品导航
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Both paging buttons are disabled while the rows are rebuilt and enabled again at the
            // end, so repeated clicks do not overlap.
            btnPageUp.Enabled = false;
            btnPageDown.Enabled = false;
            // IsDel suppresses the page voice for one call and is then reset.
            if (!IsDel && SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.LastpageVoice();
            }
            IsDel = false;
            if (UcSalesRowList != null && UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
            {
                var lstSales = UcSalesRowList.SalesItemList;
                var nPageSize = GetPageSize();

                // Pages are cut by LineNo values, not by list positions. nFirstLast is the LineNo
                // of the first visible row and nLineNo is that of the last.
                var nLineNo = 0;
                if (UcSalesRowList.CurrentUCSales != null)
                {
                    UCSalesRow curr = UcSalesRowList.Controls[0] as UCSalesRow;
                    int nFirstLast = curr.salesItem.LineNo;
                    var currLast = UcSalesRowList.Controls[UcSalesRowList.Controls.Count - 1] as UCSalesRow;
                    if (currLast != null)
                        nLineNo = currLast.salesItem.LineNo;
                    // Example with page size 5 and rows 11–15 visible: 15 > 5 and 15 − 10 ≥ 0, so
                    // rows 6–10 are shown. With rows 4–8 visible, 8 − 10 < 0, so the next branch
                    // shows rows 1–5.
                    if (nLineNo > nPageSize && nLineNo - nPageSize * 2 >= 0)
                    {
                        UcSalesRowList.Controls.Clear();

                        var list = lstSales.FindAll(p => p.LineNo >= nFirstLast - nPageSize && p.LineNo < nFirstLast);
                        if (list != null)
                        {
                            foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(selectCustomer, false, true, true);
                            }
                        }
                    }
                    else if (nLineNo >= nPageSize && nLineNo - nPageSize * 2 < 0)
                    {
                        UcSalesRowList.Controls.Clear();
                        var list = lstSales.FindAll(p => p.LineNo <= nPageSize);
                        if (list != null)
                        {
                            foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(selectCustomer, false, true, true);
                            }
                        }
                    }

                }
                else
                {

                    // With no current row, the last page is shown. For example, 12 items with page
                    // size 5 gives LineNo above 7, which is rows 8–12.
                    nLineNo = UcSalesRowList.SalesItemList.Count;
                    UcSalesRowList.Controls.Clear();
                    var list = lstSales.FindAll(p => p.LineNo > nLineNo - nPageSize);
                    if (list != null)
                    {
                        foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                        {
                            AddUCSalesRow(selectCustomer, false, true, true);
                        }
                    }
                }
            }
            btnPageUp.Enabled = true;
            btnPageDown.Enabled = true;
            // The customer display is refreshed with zeroed transfer data after every page change.
            Secondary(CommonSales.GetTransferData(0, 0, 0, 0, SelectedCustomer, "0.000"));
            txtKeyword.Focus();
        }
        /// <summary>
        /// 向下商品导航
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            btnPageUp.Enabled = false;
            btnPageDown.Enabled = false;
            if (UcSalesRowList != null)
            {

                // Unlike paging up, the voice here does not check IsDel.
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    DrasaRia.Common.Voice.NextpageVoice();
                }
                var lstSales = UcSalesRowList.SalesItemList;
                var nPageSize = GetPageSize();
                if (CurrentSalesRow != null)
                {
                    // The start comes from the current row but is replaced by the LineNo of the
                    // last visible row whenever that row exists.
                    var nLineNo = CurrentSalesRow.salesItem.LineNo;
                    var currLast = UcSalesRowList.Controls[UcSalesRowList.Controls.Count - 1] as UCSalesRow;
                    if (currLast != null)
                        nLineNo = currLast.salesItem.LineNo;
                    var nAllCount = lstSales.Count;

                    // Example with 12 items and page size 5: if the last visible row is 5, then 5
                    // + 5 < 12 and rows 6–10 are shown. The next click gives 10 + 5 ≥ 12, so rows
                    // 11–12 are shown. When the last visible row equals the item count, nothing
                    // changes.
                    if (nAllCount > nPageSize && nLineNo != nAllCount)
                    {
                        if (nLineNo < nAllCount && nLineNo + nPageSize < nAllCount)
                        {
                            UcSalesRowList.Controls.Clear();

                            var list = lstSales.FindAll(p => p.LineNo > nLineNo && p.LineNo <= nLineNo + nPageSize);
                            if (list != null)
                            {
                                foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(selectCustomer, false, true, true);
                                }
                            }
                        }
                        else if (nLineNo < nAllCount && nLineNo + nPageSize >= nAllCount)
                        {
                            UcSalesRowList.Controls.Clear();
                            var list = lstSales.FindAll(p => p.LineNo > nLineNo);
                            if (list != null)
                            {
                                foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(selectCustomer, false, true, true);
                                }
                            }
                        }
                    }
                }
            }

            btnPageUp.Enabled = true;
            btnPageDown.Enabled = true;
            Secondary(CommonSales.GetTransferData(0, 0, 0, 0, SelectedCustomer, "0.000"));
            txtKeyword.Focus();
        }
        /// <summary>
        /// 交班
        /// </summary>
        private void btnHandover_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Handover is refused while any items remain on the current order.
            if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                txtKeyword.Focus();
                return;    
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.HandoverVoice();
            }
            var isLeave = false;
            // When NeedHandover is false, the only way out is a confirmed re-login that closes
            // this form and the software.
            if (SysConfig.GetInstance().NeedHandover == true)
            {
                // Staff code "1001" goes straight to the handover dialog. It skips deleting
                // suspended data and skips blind handover.
                if (string.IsNullOrEmpty(StaffCode) == false && StaffCode.Equals("1001") == true)
                {
                    using (FrmHandOver frmhand = new FrmHandOver())
                    {
                        frmhand.StartPosition = FormStartPosition.CenterParent;
                        frmhand.ShowDialog();
                        if (frmhand.DialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            isLeave = true;
                            CommonFormSet.CloseStartPos();
                        }
                    }
                }
                else
                {
                    // If suspended data for this staff member cannot be deleted, the handover
                    // stops.
                    if (!CommonSales.DelSuspendData(StaffCode))
                    {
                        return;
                    }
                    // In blind handover the entered amount is stored in SysConfig.inputAmt first.
                    // Then btnExisSys_Click is called on a new FrmHandOver that is never shown.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string keyBoardMsg = "请输入盲交金额";
                        Log.SaveLogByBusiness("零售版:交班按钮触发盲交");
                        using (FrmHandKeyBoard frmKey = new FrmHandKeyBoard(keyBoardMsg))
                        {
                            frmKey.StartPosition = FormStartPosition.CenterParent;
                            frmKey.ShowInTaskbar = false;
                            frmKey.ShowDialog();
                            if (frmKey.DialogResult == DialogResult.Yes)
                            {
                                decimal inputAmt = frmKey.ReturnValue;  // 盲交金额
                                SysConfig.GetInstance().inputAmt = inputAmt;
                                FrmHandOver frmhand = new FrmHandOver();
                                frmhand.btnExisSys_Click(null, null);
                                frmhand.Hide();
                                // 交班成功确认无误后，重置设备
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                            else if (frmKey.DialogResult == DialogResult.OK)
                            {
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                    else
                    {
                        using (FrmHandOver frmhand = new FrmHandOver())
                        {
                            frmhand.StartPosition = FormStartPosition.CenterParent;
                            frmhand.ShowDialog();
                            if (frmhand.DialogResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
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
                    CommonFormSet.CloseSoft();
                }
            }
            txtKeyword.Focus();
            // The scale port is closed only when the screen is left.
            if (isLeave)
            {
                CommonSales.CloseElecPort();
            }
        }
        /// <summary>
        /// 鼠标按下拖动界面
        /// </summary>
        private void pHeader_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging by the header works only when UIShowWinTask is on. The mouse capture is
            // released and a message is sent to this form's own handle.
            if (!SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                return;
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 2, 0);
        }
        /// <summary>
        /// 窗体最小化
        /// </summary>
        private void picMinSize_Click(object sender, EventArgs e)
        {
            // The on-screen keyboard is hidden before minimizing.
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 锁屏
        /// </summary>
        private void picLockScreen_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // The main form is disabled while the modal lock dialog is open and enabled again when
            // it closes.
            this.Enabled = false;
            Form form = new FrmLockSys();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            this.Enabled = true;
            txtKeyword.Focus();
        }

        private void btnShortcut_Click(object sender, EventArgs e)
        {
            Form frmShortKey = new FrmShortKeyNew();
            frmShortKey.StartPosition = FormStartPosition.CenterScreen;
            frmShortKey.MaximizeBox = false;
            frmShortKey.MinimizeBox = false;
            frmShortKey.ShowDialog();
            txtKeyword.Focus();
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // A non-empty ShoppeId marks a counter user, and counter users cannot add items from
            // the till.
            if (this.ShoppeId != null && !string.IsNullOrEmpty(this.ShoppeId))
            {
                DrasaRiaMessageBox.ShowMsg("专柜用户不允许收银端新增商品", "提示");
                return;
            }
            HiddenFrmKeyword();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.AddItemVoice();
            }
            // GetStaffRule is consulted only when the logged-in staff member's AddItem flag is
            // set. When the flag is not set, the add-item form opens without that check.
            if (SysConfig.GetInstance().G_LoginStaff.AddItem)
            {
                if (!GetStaffRule(Authorize.AddItem, this.StaffCode))
                {
                    return;
                }
            }
            ShowItemAdd(SysConfig.GetInstance().TradeType);
            txtKeyword.Focus();
        }

        /// <summary>
        /// Clothes trade uses the clothes form, and vegetable-meat, retail, multis and live-server
        /// trades use FrmAddItem. After the form closes, a set ItemChange flag triggers
        /// RefreshCateItem and is then reset, so a later dialog does not refresh again. Any other
        /// trade type opens nothing.
        /// </summary>
        public void ShowItemAdd(TradeTypeEnum tradeType)
        {
            switch (tradeType)
            {
                case TradeTypeEnum.Clothes:
                    {
                        Form frmAdd = new FrmAddClorthesNew();
                        frmAdd.StartPosition = FormStartPosition.CenterParent;
                        frmAdd.ShowDialog();
                        if (SysConfig.GetInstance().ItemChange)
                        {
                            RefreshCateItem();
                            SysConfig.GetInstance().ItemChange = false;
                        }
                        break;
                    }
                case TradeTypeEnum.VegetableMeat:
                    {
                        Form frmAdd = new FrmAddItem();
                        frmAdd.StartPosition = FormStartPosition.CenterParent;
                        frmAdd.ShowDialog();
                        if (SysConfig.GetInstance().ItemChange)
                        {
                            RefreshCateItem();
                            SysConfig.GetInstance().ItemChange = false;
                        }
                    }
                    break;
                case TradeTypeEnum.Retail:
                case TradeTypeEnum.Multis:
                case TradeTypeEnum.LiveServer:
                    {
                        Form frmAdd = new FrmAddItem();
                        frmAdd.StartPosition = FormStartPosition.CenterParent;
                        frmAdd.ShowDialog();
                        if (SysConfig.GetInstance().ItemChange)
                        {
                            RefreshCateItem();
                            SysConfig.GetInstance().ItemChange = false;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
