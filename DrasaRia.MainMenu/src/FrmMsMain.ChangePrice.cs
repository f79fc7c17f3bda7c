/*
 * Handlers behind the main sales form's buttons for changing a line's price or quantity, giving a
 * line away free, setting the whole-order remark, paying by member stored value, opening the
 * business-order window, refreshing the abnormal-order count and choosing a customer or table.
 * Each line handler follows the same path: it takes the selected SalesDetailMaster from
 * UcMsSalesRowList, runs guard checks, opens a modal dialog and writes the accepted values back
 * onto the line. It then logs the change, clears strauthorizer and calls
 * CommonSales.RefreshAllSalesByProm so promotions are recalculated over the whole order.
 * SelectedCustomer, SalesMode (sale or return) and the txtKeyWord focus are form state that all of
 * these handlers share. Stored-value payment runs BtnCustPayClick, then RefreshSalesPay for the
 * amount, then CustPay, which builds, pays, saves and clears the order in that order.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManageUI;
using DrasaRia.ResultModel;
using DrasaRia.ItemManageUI;
using DrasaRia.TLog;
using DrasaRia.Report;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// Changes the quantity and price of the selected line. A chain of guards returns early,
        /// then one of three paths edits the line: the weighing dialog for weight items,
        /// FrmDiscountDetailMore for most trade types, or FrmDiscountDetail when TradeType is "3".
        /// Each path only sets updated, so the row redraw and the promotion refresh run once at the
        /// end.
        /// </summary>
        private void BtnChangePriceClick(object sender, EventArgs e)
        {
            // G_LinkagesConfig is checked for null before StoreDisc is read; when StoreDisc is
            // set, every price change is refused before the keyword panel is hidden or any voice
            // plays.
            if (null != SysConfig.GetInstance().G_LinkagesConfig && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }
            HiddenFrmKeyword();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.UpPriceVoice();
            }
            txtKeyWord.Focus();
            // With no selected line the handler ends silently and leaves the focus on the keyword
            // box.
            SalesDetailMaster salesDetail = UcMsSalesRowList.CurrentSalesItem;
            if (salesDetail == null)
            {
                return;
            }
            //散系列和电子面数商品和虚拟商品不允许修改
            if (salesDetail.ElecBar && (!salesDetail.MeasureFlag.Equals("Z") && !salesDetail.MeasureFlag.Equals("S")))
            {
                // Only electronic-barcode lines whose MeasureFlag is neither "Z" nor "S" stop
                // here, and no message is shown.
                return;
            }

            if (salesDetail.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }

            string msg;
            // CheckCurrentItem can reject the line with an empty msg, and in that case the
            // rejection is silent.
            if (!CommonSales.CheckCurrentItem(out msg, salesDetail, "价格", BtnOperateType.Input))
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                return;
            }

            // When NoVNDisType is All, price changes are refused for every line, not just for some
            // payment types.
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.All)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }
            
            // A free line that belongs to a group, meaning its GroupId is set, cannot be repriced
            // and is skipped without a message.
            if (salesDetail.FreeGoods && !string.IsNullOrEmpty(salesDetail.GroupId))
            {
                return;
            }
            //获取权限
            List<DictionaryEntry> lstAuthority = CommonSales.GetAuthority(StaffCode, "Price", false);
            // The staff member's "Price" permissions come back as a list; a null or empty list
            // ends the handler silently. Otherwise the list is handed to whichever discount dialog
            // opens.
            if (lstAuthority == null || lstAuthority.Count <= 0)
            {
                return;
            }

            bool updated = false;

            // The quantity and price are captured before any dialog can change them, so the logs
            // and PosFSChangeSalesRow can report old against new.
            decimal orgSalesQty = salesDetail.SalesQty;

            decimal orgSalesPrice = salesDetail.ShopSalesPrice;

            // A null Define5 becomes "", so the later comparison with GetDynamicAttr's result does
            // not flag a change only because the original value was null.
            string orgDefine5 = salesDetail.Define5 ?? "";

            // In the weight path only the additions from this parameter object are used; in the
            // other paths it is filled further and passed to FrmDiscountDetailMore.
            TransferParam param = CommonSales.GetItemParam(salesDetail, null, null);
            if (salesDetail.FlagType == MeasureFlagType.Weight && !salesDetail.IsLimitItem)
            {
                // The line as it was before the weighing dialog, which writes the weight, the
                // portions and, for an unpriced item, the price onto the line itself.
                SalesDetailMaster orgDetail = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(salesDetail);
                // The item master is looked up by item code and the first match goes to the
                // weighing dialog; with no match the handler returns before anything on the line
                // is touched.
                List<ItemMaster> lstItemMaster = ItemBLL.getInstance().GetModelByKeywordOther(salesDetail.ItemCode, "", string.Empty);

                if (lstItemMaster == null || lstItemMaster.Count <= 0)
                {
                    return;
                }
                salesDetail.TransLstAddition = param.LstAddition;
                salesDetail.IsAddItem = false;
                // OpenWinWeight receives the whole sales list along with the line; a false result
                // ends the handler with no log and no refresh.
                if (!CommonSales.OpenWinWeight(lstItemMaster[0], salesDetail, UcMsSalesRowList.SalesItemList,true))
                {
                    return;
                }
                // The stock check runs only when sales against negative stock are not allowed. It
                // compares the newly weighed quantity with what is available.
                if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                {
                    string error = string.Empty;
                    if (!CommonSales.CompareQty(salesDetail.SalesQty, salesDetail.ItemId, salesDetail.ItemType, salesDetail.ItemCode,
                        salesDetail.isSaleDicount, ref error))
                    {
                        // When the stock check fails, the line from before the dialog is put
                        // back in its place, so the line is not left with a weight or price that
                        // was never accepted.
                        UcMsSalesRowList.SalesItemList[UcMsSalesRowList.SalesItemList.IndexOf(salesDetail)] = orgDetail;
                        // The row control is rebound to the restored clone; the old object is now
                        // out of the list, so the display would otherwise still show the rejected
                        // values.
                        UcMsSalesRowList.CurrentUcSalesRow.SetDataSource(orgDetail);
                        if (!string.IsNullOrEmpty(error))
                        {
                            DrasaRiaMessageBox.ShowMsg(error);
                        }
                        return;
                    }
                }
                // SpecialLimit is cleared on every accepted change, in all three paths.
                salesDetail.SpecialLimit = false;
                // The business log pairs the quantity and price captured before the change with
                // the line's current values after it.
                Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.",
                            StaffCode,
                            salesDetail.ItemName,
                            salesDetail.ItemCode,
                            orgSalesQty,
                            orgSalesPrice,
                            salesDetail.SalesQty,
                            salesDetail.ShopSalesPrice));
                DrasaRia.DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", salesDetail.ItemName, salesDetail.ItemCode, orgSalesPrice, salesDetail.ShopSalesPrice, orgSalesQty, salesDetail.SalesQty, salesDetail.LineNo), null, strauthorizer);
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesDetail, "6");
                // strauthorizer is cleared once it has been written to the operation log, so the
                // next operation does not carry over this authoriser.
                strauthorizer = string.Empty;
                updated = true;
            }
            else
            {
                // The remark and salesperson now on the line are copied into the parameters, so
                // the dialog opens with them already filled in.
                param.UpdateType = false;
                param.DicAuthority = lstAuthority;
                param.Define3 = salesDetail.Define3;
                param.SalespersonId = salesDetail.SalespersonId;
                param.SalespersonCode = salesDetail.SalespersonCode;
                param.SalespersonName = salesDetail.SalespersonName;
                param.PriceIsZero = salesDetail.PriceIsZero;
                // These hold the same values as orgSalesQty and orgSalesPrice and are the "before"
                // figures passed to ChangeCurrentSales.
                decimal orgQty = salesDetail.SalesQty;
                decimal orgSalesPriceOld = salesDetail.ShopSalesPrice;

                // string.Compare with a null TradeType returns a non-zero result, so a missing
                // trade type also takes this first dialog.
                if ((string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) != 0))//除了3 加快版，其他改价为一套UI
                {
                    using (FrmDiscountDetailMore frmDis = new FrmDiscountDetailMore(param, true))
                    {
                        frmDis.SalesItem = salesDetail;
                        frmDis.StartPosition = FormStartPosition.CenterScreen;
                        frmDis.ShowDialog();
                        // Only OK applies anything; any other result falls through to the dispose
                        // call with the line unchanged.
                        if (frmDis.DialogResult == DialogResult.OK)
                        {
                            salesDetail.SpecialLimit = false;
                            ItemMaster selectItem = frmDis.ReturnItemSelect;
                            List<ItemAdditionMaster> reAddition = frmDis.ReturnLstAddition;
                            List<ItemAdditionGroupMaster> reAdditionGroup = frmDis.ReturnLstAdditionGroup;
                            // The dialog can return a different item. When it does, a new line is
                            // built from that item with the dialog's price, quantity and remark
                            // and with the current salesperson, and it replaces the old line;
                            // otherwise the existing line is edited in place.
                            if (selectItem.Id != salesDetail.ItemId)
                            {
                                TransferParam transferParam = new TransferParam()
                                {
                                    SalesPrice = frmDis.ReturnPrice,
                                    SalesQty = frmDis.ReturnQty,
                                    SalespersonCode = param.SalespersonCode,
                                    SalespersonName = param.SalespersonName,
                                    SalespersonId = param.SalespersonId,
                                    SalesDeductRate = param.SalesDeductRate,
                                    Define3 = frmDis.ReturnReMark
                                };
                                // The position of the old line is found by both ItemId and id
                                // before the line is replaced, because salesDetail is reassigned
                                // afterwards.
                                int lineIndex =
                                    UcMsSalesRowList.SalesItemList.FindIndex(
                                        p => p.ItemId.Equals(salesDetail.ItemId) && p.id.Equals(salesDetail.id));
                                SalesDetailMaster deatil = CommonSales.AgainCalcSales(selectItem, transferParam, UcMsSalesRowList.SalesItemList);
                                // When AgainCalcSales returns null the list is left untouched and
                                // the dialog is disposed before returning, because this return
                                // skips the later dispose call.
                                if (deatil == null)
                                {
                                    txtKeyWord.Focus();
                                    DisposeControl(frmDis);
                                    return;
                                }
                                // The new line keeps the old line number and takes the old slot in
                                // the list, so ordering and numbering stay as they were. Because
                                // salesDetail now refers to the new line, the logs and the row
                                // redraw use it.
                                deatil.LineNo = salesDetail.LineNo;
                                salesDetail = deatil;
                                UcMsSalesRowList.SalesItemList[lineIndex] = salesDetail;
                            }
                            else
                            {
                                salesDetail.DynamicAttrList = selectItem.ReturnDynamicAttrList;
                                // The dynamic attributes are flattened into Define5. For example,
                                // an original "" and a new non-empty string set AginCalcKouWei,
                                // while two empty values leave it unchanged.
                                salesDetail.Define5 = CommonSales.GetDynamicAttr(null, salesDetail.DynamicAttrList);
                                if (salesDetail.Define5 != orgDefine5)
                                {
                                    salesDetail.AginCalcKouWei = true;
                                }
                                salesDetail.LstAdditionGroup = reAdditionGroup;
                                salesDetail.LstAddition = reAddition;
                                // An empty or null addition list still replaces the line's
                                // additions, but only a non-empty list sets AginCalcAddition.
                                if (reAddition != null && reAddition.Count > 0)
                                {
                                    salesDetail.AginCalcAddition = true;
                                }
                                decimal tmpprice = frmDis.ReturnPrice;
                                decimal newQty = frmDis.ReturnQty;
                                bool isUpdate = frmDis.ReturnUpdatePrice;
                                // The dialog returns a positive quantity; in return mode it is
                                // negated before being applied, so an entry of 2 is stored as -2.
                                if (!SalesMode)
                                {
                                    newQty = -newQty;
                                }
                                // ChangeCurrentSales gets the old price and quantity, the new ones
                                // and the dialog's update-price choice. A false result ends the
                                // handler before the remark, salesperson, logs or refresh are
                                // applied.
                                if (!CommonSales.ChangeCurrentSales(salesDetail,
                                    orgSalesPriceOld, orgQty, tmpprice, newQty,
                                    isUpdate))
                                {
                                    txtKeyWord.Focus();
                                    DisposeControl(frmDis);
                                    return;
                                }
                                salesDetail.Define3 = frmDis.ReturnReMark;
                                // The salesperson is read from the dialog's Params, so a
                                // salesperson changed inside the dialog is carried back to the
                                // line.
                                salesDetail.SalespersonId = frmDis.Params.SalespersonId;
                                salesDetail.SalespersonCode = frmDis.Params.SalespersonCode;
                                salesDetail.SalespersonName = frmDis.Params.SalespersonName;
                            }
                            updated = true;
                            Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.",
                            StaffCode,
                            salesDetail.ItemName,
                            salesDetail.ItemCode,
                            orgSalesQty,
                            orgSalesPrice,
                            salesDetail.SalesQty,
                            salesDetail.ShopSalesPrice));
                            DrasaRia.DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                                salesDetail.ItemName, salesDetail.ItemCode, orgSalesPrice, salesDetail.ShopSalesPrice,
                                orgSalesQty, salesDetail.SalesQty, salesDetail.LineNo), null, strauthorizer);
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesDetail, "6");
                            strauthorizer = string.Empty;
                        }
                        // DisposeControl runs whatever the dialog result was, before the using
                        // block disposes the form.
                        DisposeControl(frmDis);
                    }
                }
                else
                {
                    string tmpTitle = "修改商品数量，单价-" + salesDetail.ItemName;
                    decimal totalSales = 0.00M;
                    // Electronic-barcode items with a recorded original amount use that amount as
                    // the total; all other lines use price times quantity, for example 12.50 × 2 =
                    // 25.00.
                    if (salesDetail.ElecBarItem && salesDetail.OrgSalesAmt != 0)
                    {
                        totalSales = salesDetail.OrgSalesAmt;
                    }
                    else
                    {
                        totalSales = salesDetail.ShopSalesPrice * salesDetail.SalesQty;
                    }

                    using (FrmDiscountDetail dlg = new FrmDiscountDetail(tmpTitle, salesDetail.RetailPrice,
                          salesDetail.ShopSalesPrice, totalSales,
                          salesDetail.SalesQty, false,
                          salesDetail, lstAuthority, false))
                    {
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        dlg.ShowInTaskbar = false;
                        // The dialog is given the whole sales list along with the single line it
                        // edits.
                        dlg.LstSales = UcMsSalesRowList.SalesItemList;
                        dlg.ShowDialog();
                        if (dlg.DialogResult == DialogResult.OK)
                        {
                            salesDetail.SpecialLimit = false;
                            salesDetail.DynamicAttrList = dlg.ReturnDynamicAttrList;
                            salesDetail.Define5 = CommonSales.GetDynamicAttr(null, salesDetail.DynamicAttrList);
                            if (salesDetail.Define5 != orgDefine5)
                            {
                                salesDetail.AginCalcKouWei = true;
                            }
                            decimal tmpprice = dlg.ReturnPrice;
                            decimal newQty = dlg.ReturnQty;
                            bool isUpdate = dlg.ReturnUpdatePrice;
                            if (!SalesMode)
                            {
                                newQty = -newQty;
                            }
                            // Note the order in this path: when ChangeCurrentSales fails, the
                            // dialog's remark and salesperson are still written to the line before
                            // returning. Promotions are not refreshed and the keyword box is not
                            // cleared.
                            if (!CommonSales.ChangeCurrentSales(salesDetail,
                                orgSalesPriceOld, orgQty, tmpprice, newQty,
                                isUpdate))
                            {
                                salesDetail.Define3 = dlg.ReturnReMark;
                                salesDetail.SalespersonId = dlg.ReturnSalesmanId;
                                salesDetail.SalespersonCode = dlg.ReturnSalesmanCode;
                                salesDetail.SalespersonName = dlg.ReturnSalesmanName;
                                DisposeControl(dlg);
                                txtKeyWord.Focus();
                                return;
                            }
                            salesDetail.Define3 = dlg.ReturnReMark;
                            salesDetail.SalespersonId = dlg.ReturnSalesmanId;
                            salesDetail.SalespersonCode = dlg.ReturnSalesmanCode;
                            salesDetail.SalespersonName = dlg.ReturnSalesmanName;
                            updated = true;
                            Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.",
                            StaffCode,
                            salesDetail.ItemName,
                            salesDetail.ItemCode,
                            orgSalesQty,
                            orgSalesPrice,
                            salesDetail.SalesQty,
                            salesDetail.ShopSalesPrice));
                            // This path logs under a different operation code from the other two
                            // paths; the message text is the same.
                            DrasaRia.DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                                salesDetail.ItemName, salesDetail.ItemCode, orgSalesPrice, salesDetail.ShopSalesPrice,
                                orgSalesQty, salesDetail.SalesQty, salesDetail.LineNo), null, strauthorizer);
                            strauthorizer = string.Empty;
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesDetail, "6");
                        }
                        DisposeControl(dlg);
                    }
                }
            }
            
            if (updated)
            {
                // The row control is rebound to salesDetail, which in the item-swap path is the
                // new line, before the change is reported with the old and new quantities.
                UcMsSalesRowList.CurrentUcSalesRow.SetDataSource(salesDetail);
                PosFSChangeSalesRow(orgSalesQty, salesDetail.SalesQty, salesDetail);
                //根据当前商品进行整单的促销计算
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Input);
                CurrentUcSalesRow = UcMsSalesRowList.CurrentUcSalesRow;
            }
            txtKeyWord.Focus();
            // The keyword box is cleared only when the handler reaches its end; every early return
            // leaves its text in place.
            txtKeyWord.Text = string.Empty;
        }
        /// <summary>
        /// 赠送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void BtnFreeClick(object sender, EventArgs e)
        {
            // The focus and the optional voice come before any checks, so they happen even when
            // the gift is then refused.
            txtKeyWord.Focus();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.ZengsongVoice();
            }
            // Gifts are refused in return mode.
            if (!SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                return;
            }
            if (CurrentUcSalesRow == null || CurrentUcSalesRow.SalesItem == null)
            {
                return;
            }
            SalesDetailMaster checkedSalesDetail = CurrentUcSalesRow.SalesItem;
            if (checkedSalesDetail == null)
            {
                return;
            }
            //判断当前销售是否为附加品
            if (checkedSalesDetail.IsPresentItem == "1")
            {
                DrasaRiaMessageBox.ShowMsg("附属商品不允许赠送!");
                return;
            }
            // The permission prompt is skipped when StaffCode is empty or "1001", or when the
            // logged-in staff member has MainGive; otherwise GetStaffRule must grant the gift
            // permission.
            if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode != "1001" && this.StaffCode != "" && !SysConfig.GetInstance().G_LoginStaff.MainGive)
            {
                if (!GetStaffRule(BaseForm.Authorize.赠送, this.StaffCode))
                {
                    txtKeyWord.Focus();
                    return;
                }
            }

            // A line that is already free is ignored without a message.
            if (checkedSalesDetail.FreeGoods)
            {
                return;
            }
            if (checkedSalesDetail.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }
            // The item master is fetched by ItemId, and only items whose IsFree is "1" may be
            // given away.
            List<ItemMaster> lstItem = ItemBLL.getInstance().GetItems(checkedSalesDetail.ItemId);
            if (lstItem == null || lstItem.Count == 0)
            {
                return;
            }
            if (lstItem[0].IsFree != "1")
            {
                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                txtKeyWord.Focus();
                return;
            }
            // The board is opened with the line's current quantity, and only a Yes result applies
            // a gift.
            using (FrmZengSongBoard frm = new FrmZengSongBoard("请输入赠送数量", checkedSalesDetail.SalesQty))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;

                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.Yes)
                {
                    decimal OldNumber = checkedSalesDetail.SalesQty;
                    decimal FreeNumber=0.00M;
                    freeRemark = "";
                    if (SalesMode)
                    {
                        if (checkedSalesDetail.IsLimitItem)//已经是限时折扣清掉限时折扣
                        {
                            checkedSalesDetail.Define3 = "";
                        }
                        checkedSalesDetail.IsLimitItem = false;
                        FreeNumber = frm.ReturnValue;
                        freeRemark = frm.ReturnRemark;
                        // With no remark entered, a default text that includes the cashier's staff
                        // code is used.
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            freeRemark = "收银员:"+StaffCode+" 手动赠送";
                        }

                        //判断是否输入的是最大值
                        if (OldNumber == FreeNumber)
                        {
                            // When the gift quantity equals the line quantity, the whole line
                            // becomes free and no new row is added.
                            checkedSalesDetail.Define4 = freeRemark;
                            CommonSales.GetFreeItem(checkedSalesDetail, null, FreeGoodsType.Manual);
                            
                        }
                        else
                        {
                            // For a partial gift the line is split. For example, with quantity 5
                            // and a gift of 2, the original line keeps 3 and gets its batch data
                            // refreshed. A deep clone of it, taken after those changes, becomes
                            // the free line with quantity 2, a new id and the next line number,
                            // and is added as a new row.
                            decimal diffVal = OldNumber - FreeNumber;
                            checkedSalesDetail.SalesQty = diffVal;
                            CommonSales.GetBatch(checkedSalesDetail);
                            SalesDetailMaster newmaster = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(checkedSalesDetail);
                            newmaster.SalesQty = FreeNumber;
                            newmaster.id = Utils.GuidToStringID();
                            newmaster.Define4 = freeRemark;
                            CommonSales.GetFreeItem(newmaster, null, FreeGoodsType.Manual);
                            newmaster.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                            
                            AddUCSalesRow(newmaster, true, true);
                        }
                        // Both logs record the gift quantity; the operation log also records the
                        // quantity before the split.
                        Log.SaveLogByBusiness(string.Format("{0}商品{1},数量{2}",
                            freeRemark,
                            checkedSalesDetail.ItemName,
                            FreeNumber));
                        DrasaRia.DailyOperateLog.SaveOpeLog("6", string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},赠送数量:{4},行号:{5}",
                            checkedSalesDetail.ItemName, checkedSalesDetail.ItemCode,checkedSalesDetail.RetailPrice,
                            OldNumber, FreeNumber, checkedSalesDetail.LineNo), null, strauthorizer);
                        strauthorizer = string.Empty;
                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(checkedSalesDetail, "8");
                        // Promotions are recalculated over the whole order with the Free operation
                        // type, because a free line can change what other lines qualify for.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Free);
                    }
                }
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 小票备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFullOrderRemarkClick(object sender, EventArgs e)
        {
            using (FrmSaleRemark frm = new FrmSaleRemark(true))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();

                // fullOrderRemark changes only on OK; cancelling keeps the previous remark.
                if (frm.DialogResult == DialogResult.OK)
                {
                    fullOrderRemark = frm.Remark;
                }
            }
        }

        /// <summary>
        /// Stored-value quick pay. It needs the "AD" payment type and sale mode. A selected
        /// customer with lines pays at once; no lines, or no customer and a zero amount, opens the
        /// stored-value window; otherwise the customer picker runs first.
        /// </summary>
        private void BtnCustPayClick(object sender, EventArgs e)
        {
            txtKeyWord.Focus();
            txtKeyWord.Select(txtKeyWord.Text.Length, 0);
            // The handler does nothing while the button is hidden.
            if (!BtnCustPay.Visible)
            {
                return;
            }
            //退货不允许储值支付
            if (!SalesMode)
            {
                return;
            }

            //读储值卡支付方式
            PaymentMaster adPay = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
            // Without a payment type whose code is "AD", stored-value payment is not possible.
            if (adPay == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先设置储值卡支付方式");
                return;
            }
            decimal nShopTTLSalesAmt = RefreshSalesPay();
            if (SelectedCustomer != null)
            {
                if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
                {
                    CustPay(adPay, nShopTTLSalesAmt);
                }
                else
                {
                    // With no lines there is nothing to settle, so only the stored-value window
                    // opens, with a zero amount.
                    ShowCustPay(0);
                }
            }
            else
            {
                if (nShopTTLSalesAmt == 0)
                {
                    ShowCustPay(0);
                }
                else
                {
                    // The picker is called with null arguments. The amount is recalculated after
                    // it because choosing a customer re-runs promotions and can change the total;
                    // if no customer is chosen, nothing is paid.
                    CustomerClick(null, null);
                    if (SelectedCustomer != null)
                        CustPay(adPay, RefreshSalesPay());
                }
            }
        }

        /// <summary>
        /// Amount due for stored-value payment. It starts from the absolute order total, subtracts
        /// FullMarkdownAmt for lines with FixedFullOrgPrice that are not TimesDKGoods, and then
        /// subtracts the first advance-order value if the result is not negative. For example, a
        /// total of 80 with a markdown of 5 gives 75, and an advance of 20 gives 55. An empty list
        /// gives 0.
        /// </summary>
        private decimal RefreshSalesPay()
        {
            decimal nShopTTLSalesAmt = 0.00m;
            if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {
                nShopTTLSalesAmt = Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) - UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);
                decimal advanceOrder = 0.00m;
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    // Only the first advance-order entry is used, converted through ConvertData.
                    advanceOrder = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0 && nShopTTLSalesAmt >= 0)
                {
                    nShopTTLSalesAmt -= advanceOrder;
                }
            }
            return nShopTTLSalesAmt;
        }

        /// <summary>
        /// Pays the whole order from the member's stored value. It needs the network and a
        /// successful VerifyLogin; it then builds the sale with GetSalesData, pays the first
        /// payment line online, saves the sale and clears the form. It returns false on any
        /// failure.
        /// </summary>
        private bool CustPay(PaymentMaster adPay, decimal nShopTTLSalesAmt)
        {
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg(" 网络不在线，请尽快检查网络环境！");
                return false;
            }
            string error="";
            if (!VerifyLogin(ref error))
            {
                if (!string.IsNullOrEmpty(error))
                {
                    DrasaRiaMessageBox.ShowMsg(error);
                }
                else
                {
                    // When VerifyLogin fails without an error text, a generic message about the
                    // merchant password or network is shown.
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常!");
                }
                return false;
            }

            // payState starts at TimeOut and is passed by reference; after a failed payment, only
            // a TimeOut state clears the order, which is left for abnormal-order handling. Other
            // failures keep the order on screen.
            ReturnType payState = ReturnType.TimeOut;
            SalesCommonMaster salesCommon;
            if (!CommonSales.GetInstance().GetSalesData(UcMsSalesRowList.SalesItemList, adPay, SelectedCustomer, nShopTTLSalesAmt, 0, "会员速结", out salesCommon, IsKbdInput, false, false))
            {
                return false;
            }

            // SelectedCustomer is passed by reference, so the payment call can replace the form's
            // customer object.
            if (!CommonSales.GetInstance().OnLineAdPay(salesCommon.lstSalesPay[0], ref SelectedCustomer, ref payState, nShopTTLSalesAmt, 0, null, 0, salesCommon.pointValue))
            {
                if (payState == ReturnType.TimeOut)
                {
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                    SalesCompleteByClear(true);
                }
                return false;
            }
            // The sale is saved, printing when AllowPrint is set, before the form is cleared.
            CommonSales.GetInstance().SaveSalesData(salesCommon, base.AllowPrint, SelectedCustomer);
            //清空页面
            SalesCompleteByClear(true);
            txtKeyWord.Focus();
            txtKeyWord.Select(txtKeyWord.Text.Length, 0);
            return true;
        }
        private void ShowCustPay(decimal payAmt)
        {
            // With a customer selected, the window always opens with a zero amount.
            if (SelectedCustomer != null)
                payAmt = 0;
            using (FrmCustPay custpay = new FrmCustPay(payAmt))
            {

                custpay.SelectCustomer = SelectedCustomer;
                custpay.StartPosition = FormStartPosition.CenterScreen;
                custpay.WindowState = FormWindowState.Normal;
                custpay.ShowDialog();
                if (custpay.DialogResult == DialogResult.OK)
                {
                    // Only an OK result clears the order, while LoadBtnPay reloads the payment
                    // buttons whatever the result.
                    SalesCompleteByClear(true);
                }
                LoadBtnPay();
            }
        }
        /// <summary>
        /// 业务单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBusinessOrderClick(object sender, EventArgs e)
        {
            using (FrmBusinessOrder custpay = new FrmBusinessOrder())
            {
                // The window opens with business type "S", and nothing is read back from it.
                custpay.BusinessType = "S";
                custpay.StartPosition = FormStartPosition.CenterScreen;
                custpay.WindowState = FormWindowState.Normal;
                custpay.ShowDialog();
            }
        }

        /// <summary>
        /// 获取异常单数量
        /// </summary>
        private void getAbnormal()
        {
            // The count is queried inside the delegate, so both the query and the button update
            // run on the UI thread. Invoke blocks the caller until they finish and needs the
            // form's handle to exist.
            this.Invoke((MethodInvoker)delegate()
            {
                SysConfig.GetInstance().abnormalNumber = ReplaceOrder.ReplaceGetPutOrderCount();
                BtnBusinessOrder.TipsText = SysConfig.GetInstance().abnormalNumber.ToString();
            });
        }

        /// <summary>
        /// Chooses or replaces the order's customer. Appended table orders refuse the change. An
        /// existing customer is removed only after confirmation, which clears SpecialLimit on every
        /// line and re-runs promotions. The picker then opens, and on OK the new customer, the
        /// IsKbdInput flag and a fresh promotion run are applied.
        /// </summary>
        private void CustomerClick(object sender, UcCustEventArgs e)
        {
            HiddenFrmKeyword();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.CustVoice();
            }
            if (SysConfig.GetInstance().IsTableSuspend && TableParam != null)
            {
                if (TableParam.TableType == TableTypes.追加配送 || TableParam.TableType == TableTypes.追加自提)
                {
                    DrasaRiaMessageBox.ShowMsg("追加模式不允许重置会员！");
                    return;
                }
            }
            if (SelectedCustomer != null)
            {
                DialogResult dr = DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员");
                // Only an explicit No keeps the current customer; any other answer removes it.
                if (dr == DialogResult.No)
                {
                    return;
                }
                SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                UcMsSalesRowList.SalesItemList.ForEach(p =>
                {
                    p.SpecialLimit = false;
                });
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Free);
            }
            using (DrasaRia.CustManageUI.FrmCustSelect frm = new DrasaRia.CustManageUI.FrmCustSelect(frmKeyborad, CustManageUI.AccessType.Cloud))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = frm.SelectCustomer;
                    IsKbdInput = frm.isKbdInput;
                    // Promotions are refreshed even when the picker returns OK with no customer,
                    // but the log entry is written only for a real customer.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Free);
                    if (frm.SelectCustomer != null)
                    {
                        Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.",
                            StaffCode,
                            frm.SelectCustomer.custCode));
                    }
                }
            }
            txtKeyWord.Focus();
        }

        private void TableChoseClick(object sender, TransferParam e)
        {
            // The chosen table's parameters are stored before the query runs, because
            // OperatingTable works from TableParam.
            TableParam = e;
            OperatingTable(ActionTypes.Query);
        }
    }
}
