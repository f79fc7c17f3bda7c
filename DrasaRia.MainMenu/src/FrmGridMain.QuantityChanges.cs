/*
 * Handles the cashier's actions on the selected row of the sales grid: changing a line's quantity
 * or re-weighing a weighed line, adding or removing one unit, deleting a line, opening the cash
 * drawer and switching between sale and return mode. Each row action reads the live list from
 * bsSalesDetail and uses the grid's first selected row index as the index into that list. It then
 * runs item checks, changes the SalesDetailMaster, calls CommonSales.RefreshAllSalesByProm to
 * recompute promotions over the whole sale, and writes business and operation logs. After writing
 * the operation log, each action clears BaseForm.strauthorizer. SalesMode is shared state, and
 * false means return mode, where entered quantities are negated and the plus and minus buttons
 * move quantities the other way. Stock checks run on deep clones of G_SaleHGridInfo.SalesItemList,
 * so a rejected change never touches the live lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 零售销售
    /// </summary>
    public partial class FrmGridMain : DrasaRia.BaseForm
    {
        #region 方法

        /// <summary>
        /// 更改数量
        /// </summary>
        private void ChangeByQty()
        {
            // 输入焦点控制
            this.txtKeyword.Focus();
            // The binding source holds the live list. The selected grid row index is used directly
            // as a list index, so the grid rows must stay in list order.
            List<SalesDetailMaster> lstSales = this.bsSalesDetail.DataSource as List<SalesDetailMaster>;
            if (lstSales == null)
            {
                return;
            }

            if (this.dgvSales.SelectedRows.Count <= 0)
            {
                return;
            }

            // The voice prompt plays only when the INI flag is exactly the string "1".
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.UpQtyVoice();
            }

            int nRowIndex = this.dgvSales.SelectedRows[0].Index;
            if (nRowIndex >= 0)
            {
                SalesDetailMaster sdm = lstSales[nRowIndex];
                // Records the quantity before editing. On the dialog path it is set again to the
                // pre-dialog quantity after a successful change.
                sdm.OldSalesQty = sdm.SalesQty;

                if (sdm.IsLimitItem)
                {
                    DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示", new int[] { });
                    this.txtKeyword.Focus();
                    return;
                }

                #region 20160324 添加商品验证
                string strQtyTipInfo;
                // CheckCurrentItem can veto the change. An empty message means the method stops
                // without telling the cashier.
                if (!CommonSales.CheckCurrentItem(out strQtyTipInfo, sdm, "数量", BtnOperateType.Quatity))
                {
                    if (!string.IsNullOrEmpty(strQtyTipInfo))
                    {
                        DrasaRiaMessageBox.ShowMsg(strQtyTipInfo);
                    }

                    return;
                }
                #endregion

                // 动态条码扫描数据只允许更改重量，如果更改的是数量，不继续进行
                if (!String.IsNullOrEmpty(sdm.stkmapCode) && (sdm.stkmapCode.Equals("1") && (sdm.mapCodeQty ?? 0) == 0 || sdm.stkmapCode.Equals("2")))
                {
                    // This is reached when stkmapCode is "2", or is "1" with a null or zero
                    // mapCodeQty, because && binds tighter than ||. Such lines are left unchanged.
                    this.txtKeyword.Focus();
                    return;
                }

                // 这一段代码限制调秤标签生成的商品，不能改重量和数量
                if (sdm.FreeGoods && !String.IsNullOrEmpty(sdm.GroupId))
                {
                    // Free-goods lines that carry a GroupId stop here without any message or focus
                    // change.
                    return;
                }

                #region 20140709 确认重量后改为update 方式修改重量
                // Both codes are coalesced to empty strings so the Equals calls below cannot hit a
                // null.
                string mapcode = sdm.mapCode ?? "";
                string stkmapCode = sdm.stkmapCode ?? "";
                // This weighed branch is taken for MeasureFlag "Z" lines that have no mapCode or
                // have stkmapCode "0". It always returns at its end, so the dialog path below only
                // sees other lines.
                if (sdm.MeasureFlag.Equals("Z") && (string.IsNullOrEmpty(mapcode) || stkmapCode.Equals("0")))
                {
                    decimal sumSalesQty = 0;
                    decimal qty = 0;
                    decimal price = 0;
                    qty = sdm.SalesQty;
                    price = sdm.ShopSalesPrice;

                    // Builds the weight already on the sale from the other "Z" lines and passes it
                    // to RunWeightTaking. With only one "Z" line the total stays 0.
                    List<SalesDetailMaster> lstSDmall = G_SaleHGridInfo.SalesItemList.FindAll(p => p.MeasureFlag.Equals("Z"));

                    if (lstSDmall.Count > 1)
                    {
                        lstSDmall.ForEach(p => { sumSalesQty += p.SalesQty + p.VirtualTare; });
                        sumSalesQty -= qty;
                    }
                    else
                    {
                        sumSalesQty = 0;
                    }

                    TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，原重量为：{2},原来的价格为{3}", base.StaffCode, sdm.ItemName, qty, price));

                    ItemMaster item = null;
                    // GetItemWriteBack fills item through the ref argument. A null result ends the
                    // action silently, before any log is written.
                    CommonSales.GetItemWriteBack(ref item, sdm, true);

                    if (item == null)
                    {
                        return;
                    }

                    // When weighing returns false, this block is skipped, but the logs, overlay
                    // and promotion refresh after it still run.
                    if (RunWeightTaking(item, sdm, true, sumSalesQty))
                    {
                        string tipInfo;
                        if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            // The stock limit applies to stock-tracked lines, ItemType "G" lines,
                            // and lines with stkmapCode "1" that have a mapCode and a positive
                            // mapCodeQty. The same condition is used on the dialog path and in
                            // PusByItem.
                            if (sdm.IsStock == 1 || sdm.ItemType.Equals("G") ||
                                   (!String.IsNullOrEmpty(sdm.stkmapCode) &&
                                   (sdm.stkmapCode ?? "").Equals("1") && !String.IsNullOrEmpty(sdm.mapCode) && sdm.mapCodeQty > 0)
                                )
                            {
                                // The check runs on a clone of the list, which already carries the
                                // new weight. On failure the old weight qty is written back to the
                                // live line.
                                if (!CommonSales.CompareAllQty(CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(G_SaleHGridInfo.SalesItemList), SalesMode, out tipInfo))
                                {
                                    sdm.SalesQty = qty;
                                    if (!String.IsNullOrEmpty(tipInfo))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(tipInfo);
                                    }

                                    this.txtKeyword.Focus();
                                    return;
                                }
                            }
                        }

                        // Reselects the row, pushes the quantity to the second screen and logs old
                        // and new weight.
                        RefreshSsWeightView(sdm, qty, sdm.SalesQty, nRowIndex);

                        decimal current = sdm.ShopSalesPrice;
                        decimal newqty = sdm.SalesQty;

                        // In return mode the new quantity is passed negated. For example, 0.75
                        // becomes −0.75.
                        if (!SalesMode)
                        {
                            newqty = -newqty;
                        }

                        // ChangeCurrentSales receives the old price and quantity and the new ones.
                        // When it returns false, batches are refreshed and promotions recomputed,
                        // and the method returns without writing the change logs.
                        if (!CommonSales.ChangeCurrentSales(sdm, price, qty, current, newqty, false))
                        {
                            // Batch recalculation is flagged only when the line has more than one
                            // batch.
                            sdm.AginCalcBatch = (null != sdm.LstBatchs && sdm.LstBatchs.Count > 1) ? true : false;
                            CommonSales.RereshBatchs(sdm);
                            CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.Quatity);
                            this.txtKeyword.Focus();
                            return;

                        }

                        sdm.AginCalcBatch = (null != sdm.LstBatchs && sdm.LstBatchs.Count > 1) ? true : false;
                        CommonSales.RereshBatchs(sdm);
                        // ResetBindings(false) repaints the grid values without rebuilding its
                        // columns.
                        bsSalesDetail.ResetBindings(false);
                    }

                    TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，更改后重量为：{2},后价格为：{3},",
                         base.StaffCode, sdm.ItemName, sdm.SalesQty, sdm.ShopSalesPrice));
                    // The operation log takes the pending authorizer name. The name is cleared
                    // next so the following operation does not reuse it.
                    DailyOperateLog.SaveOpeLog("3", String.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                        sdm.ItemName, sdm.ItemCode, price, sdm.ShopSalesPrice, qty, sdm.SalesQty, sdm.LineNo), null, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = string.Empty;
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdm, "8");
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Quatity);
                    this.txtKeyword.Focus();
                    return;
                }

                #endregion

                    #region 电子标签商品更改数量控制

                // Electronic-barcode lines whose MeasureFlag is neither "Z" nor "S" cannot be
                // changed through the dialog.
                if (sdm.ElecBar && !sdm.MeasureFlag.Equals("Z") && !sdm.MeasureFlag.Equals("S"))
                {
                    return;
                }

                #endregion

                // 更改数量权限
                List<DictionaryEntry> lstAuth = CommonSales.GetAuthority(base.StaffCode, "Qty", false);
                // A null or empty authority list means the staff member may not change quantities,
                // so the method stops silently.
                if (lstAuth == null || lstAuth.Count <= 0)
                {
                    return;
                }

                // 初始化数量改价对话框参数
                string strTPwd = "修改商品数量，单价-" + sdm.ItemName;
                decimal dcTPrice = 0.00M;
                // The dialog's starting total uses OrgSalesAmt for electronic-barcode items with a
                // non-zero amount, and price × quantity otherwise. For example, 3.50 × 4 gives
                // 14.00.
                if (sdm.ElecBarItem && sdm.OrgSalesAmt != decimal.Zero)
                {
                    dcTPrice = sdm.OrgSalesAmt;
                }
                else
                {
                    dcTPrice = sdm.ShopSalesPrice * sdm.SalesQty;
                }

                // The pre-edit price and quantity are captured before the dialog, which receives
                // sdm itself. ChangeCurrentSales and the logs compare against these captured
                // values.
                decimal dcOrgPrice = sdm.ShopSalesPrice;
                decimal dcOrgSalesQty = sdm.SalesQty;

                // The reference is kept so the check after the dialog can tell whether the dialog
                // handed back a different list instance.
                List<StoreDictItemMaster> lstOrgDicItem = sdm.LstDicItem;

                using (FrmDiscountDetail frm = new FrmDiscountDetail(strTPwd, sdm.RetailPrice, sdm.ShopSalesPrice, dcTPrice, sdm.SalesQty, true, sdm, lstAuth))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    // The dialog is given the live sales list, not a clone.
                    frm.LstSales = G_SaleHGridInfo.SalesItemList;
                    frm.ShowDialog();

                    // If the dialog is cancelled, control skips to the overlay and promotion
                    // refresh at the end and changes nothing.
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        decimal newamount = frm.ReturnPrice;
                        decimal newqty = frm.ReturnQty;
                        bool figprice = frm.ReturnUpdatePrice;
                        string tipInfo;

                        // The stock check on this path runs only in sale mode. It uses a clone in
                        // which this line, found by id, carries the still-positive new quantity.
                        if (SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            if (sdm.IsStock == 1 || sdm.ItemType.Equals("G") ||
                                    (!String.IsNullOrEmpty(sdm.stkmapCode) &&
                                    (sdm.stkmapCode ?? "").Equals("1") && !String.IsNullOrEmpty(sdm.mapCode) && sdm.mapCodeQty > 0)  
                            )
                            {
                                List<SalesDetailMaster> newLstSales = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(G_SaleHGridInfo.SalesItemList);
                                newLstSales.Find(p => p.id.Equals(sdm.id)).SalesQty = newqty;
                                if (!CommonSales.CompareAllQty(newLstSales, SalesMode, out tipInfo))
                                {
                                    if (!String.IsNullOrEmpty(tipInfo))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(tipInfo);
                                    }

                                    this.txtKeyword.Focus();
                                    return;
                                }
                            }
                        }

                        // The quantity is negated only after the stock check, so the check always
                        // sees the positive amount.
                        if (!SalesMode)
                        {
                            newqty = -newqty;
                        }

                        // Define5 is rebuilt only when attributes were returned. Otherwise it
                        // keeps its earlier value.
                        sdm.Define3 = frm.ReturnReMark;
                        sdm.DynamicAttrList = frm.ReturnDynamicAttrList;
                        if (frm.ReturnDynamicAttrList != null && frm.ReturnDynamicAttrList.Count > 0)
                        {
                            sdm.Define5 = CommonSales.GetDynamicAttr(null, frm.ReturnDynamicAttrList);
                        }

                        sdm.LstDicItem = frm.TransDicItem;
                        // The comparison is by reference. Only a different list object, not edited
                        // contents in the same object, triggers dictionary-item recalculation.
                        sdm.AginCalcDicItem = !object.ReferenceEquals(lstOrgDicItem, sdm.LstDicItem) ? true : false;

                        // For the travel-agency trade type, the bonus is cleared and then
                        // recomputed once for each salesman chosen in the dialog.
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Travelagency &&
                             null != frm.LstSalesman && frm.LstSalesman.Count > 0)
                        {
                            sdm.TsBonus = null;
                            frm.LstSalesman.ForEach(p => CommonSales.CalcTravelagencyBonus(sdm, p.Id));
                        }

                        // When the change is refused, lines with any batch are flagged and
                        // promotions recomputed. The grid is repainted and the method returns
                        // before the logs and the final overlay.
                        if (!CommonSales.ChangeCurrentSales(sdm, dcOrgPrice, dcOrgSalesQty, newamount, newqty, figprice))
                        {
                            if (null != sdm.LstBatchs && sdm.LstBatchs.Count > 0)
                            {
                                sdm.AginCalcBatch = true;
                                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Quatity);
                            }

                            this.bsSalesDetail.ResetBindings(false);
                            this.txtKeyword.Focus();
                            return;
                        }

                        // A successful change on a batched line also returns here, after the
                        // promotion refresh. This skips the logs and the overlay below.
                        if (null != sdm.LstBatchs && sdm.LstBatchs.Count > 0)
                        {
                            sdm.AginCalcBatch = true;
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Quatity);
                            this.txtKeyword.Focus();
                            return;
                        }

                        // The nullable comparison lets a null mapCodeQty through, and the ?? then
                        // yields 0. For example, newqty 3 with mapCodeQty 6 sets minPgQty to 18.
                        if (sdm.mapCodeQty != 0 && stkmapCode.Equals("1"))
                        {
                            sdm.minPgQty = newqty * (sdm.mapCodeQty ?? 0);
                        }

                        // Restores OldSalesQty to the quantity captured before the dialog opened.
                        sdm.OldSalesQty = dcOrgSalesQty;

                        #region 日志记录

                        TLog.Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.",
                         base.StaffCode, sdm.ItemName, sdm.ItemCode, dcOrgSalesQty, dcOrgPrice, sdm.SalesQty, sdm.ShopSalesPrice));
                        DailyOperateLog.SaveOpeLog("3", String.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                            sdm.ItemName, sdm.ItemCode, dcOrgPrice, sdm.ShopSalesPrice, dcOrgSalesQty, sdm.SalesQty, sdm.LineNo), null, BaseForm.strauthorizer);
                        BaseForm.strauthorizer = string.Empty;

                        #endregion
                    }
                }

                // This runs both after an accepted change and after a cancelled dialog.
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdm, "8");
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Quatity);

                this.txtKeyword.Focus();
            }

            return;
        }

        /// <summary>
        /// 改数量
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="oldSalesQty"></param>
        /// <param name="newQty"></param>
        /// <param name="nRowIndex"></param>
        private void RefreshSsWeightView(SalesDetailMaster obj, decimal oldSalesQty, decimal newQty, int nRowIndex)
        {
            // The line is written only when the quantity really changed.
            if (oldSalesQty != newQty)
            {
                obj.SalesQty = newQty;
            }

            // Reselects the edited row and shows the quantity on the second screen with zeroed
            // transfer amounts.
            dgvSales.Rows[nRowIndex].Selected = true;
            CommonSales.RefreshSecondScreen(G_SaleHGridInfo, obj.SalesQty.ToString(), 0, CashType.Money,
                CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.Shop, 0.00m, this.SelectedCustomer, "0.000"));

            // N2 formats with two decimals and group separators. Under an en-US culture, 1234.5
            // prints as 1,234.50.
            TLog.Log.SaveLogByBusiness(string.Format("改数量 操作人员:{0}; 商品:{1}数量:{2}改数量后:{3}.",
                base.StaffCode, obj.ItemCode, oldSalesQty.ToString("N2"), newQty.ToString("N2")));

            this.txtKeyword.Focus();
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        private void DeleteByItem()
        {
            // 输入焦点控制
            this.txtKeyword.Focus();
            // Deletion runs only when the data source is a list. The emptiness check after this
            // block runs either way.
            List<SalesDetailMaster> lstSales = this.bsSalesDetail.DataSource as List<SalesDetailMaster>;
            if (lstSales != null)
            {
                if (this.dgvSales.SelectedRows.Count <= 0)
                {
                    return;
                }

                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    DrasaRia.Common.Voice.DelectVoice();
                }

                int nPos = dgvSales.SelectedRows[0].Index;
                if (nPos >= 0)
                {
                    SalesDetailMaster sdm = lstSales[nPos];

                    #region 重新判断条码商品删除权限

                    // When the staff's CutQuantity flag is set, the delEditItem rule must also
                    // pass, or nothing is deleted.
                    if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.delEditItem, base.StaffCode))
                    {
                        return;
                    }

                    #endregion

                    // The confirmation prompt appears only when IsDelSalesItem is configured.
                    if (SysConfig.GetInstance().SysINIData.IsDelSalesItem)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除?", "删除提示") == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // DelFlag stays true through the removal, promotion refresh, logging and
                    // reselection. It is cleared at the end.
                    DelFlag = true;

                    // Removes the line object from the live list by reference, then reorders the
                    // remaining lines.
                    lstSales.Remove(sdm);
                    // 软件删除商品时按键顺序重新排序
                    if (nPos >= 0)
                    {
                        CommonFormSet.GridItemSort(lstSales);
                    }

                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Del);

                    TLog.Log.SaveLogByBusiness(string.Format("删除商品 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.",
                         base.StaffCode, sdm.ItemCode, sdm.ItemName, sdm.RetailPrice, sdm.LineNo));
                    DailyOperateLog.SaveOpeLog("1", String.Format("商品:{0}[{1}],零售价格:{2},数量:{3},行号:{4}",
                        sdm.ItemName, sdm.ItemCode, sdm.RetailPrice, sdm.SalesQty, sdm.LineNo), null, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = string.Empty;
                    // SelectCurrentRow clamps the old index. For example, deleting the last of
                    // five lines at index 4 selects index 3.
                    SelectCurrentRow(lstSales, nPos);

                    // The overlay is still given the removed line object.
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdm, "1");

                    DelFlag = false;
                }
            }

            // This is reached when the data source is not a list, or when the last line was just
            // removed. In both cases the cached item stock is cleared and the sale is reset.
            if (lstSales == null || lstSales.Count <= 0)
            {
                CommonSales.GetInstance().LstItemStock.Clear();
                SalesCompleteByClear(false);
            }

            return;
        }

        /// <summary>
        /// 增加商品
        /// </summary>
        private void PusByItem()
        {
            // This value is passed unchanged to ScanSKUByBase on both rescan paths.
            int gmflag = 1;

            List<SalesDetailMaster> lstSales = this.bsSalesDetail.DataSource as List<SalesDetailMaster>;
            if (lstSales == null)
            {
                return;
            }

            if (this.dgvSales.SelectedRows.Count <= 0)
            {
                return;
            }

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.AddVoice();
            }

            // Holds the quantity before the change, for the operation logs.
            decimal saleCount = 1;

            int nRowIndex = this.dgvSales.SelectedRows[0].Index;

            if (nRowIndex >= 0)
            {
                SalesDetailMaster sdm = lstSales[nRowIndex];
                saleCount = sdm.SalesQty;

                #region 20160324 添加商品验证
                string strQtyTipInfo;
                if (!CommonSales.CheckCurrentItem(out strQtyTipInfo, sdm, "数量", BtnOperateType.Add))
                {
                    if (!string.IsNullOrEmpty(strQtyTipInfo))
                    {
                        DrasaRiaMessageBox.ShowMsg(strQtyTipInfo);
                    }

                    return;
                }
                #endregion

                #region 电子标签商品更改数量控制

                // No electronic-barcode line can be incremented, whatever its MeasureFlag.
                if (sdm.ElecBar)
                {
                    return;
                }

                #endregion

                #region 电子标签商品更改数量控制

                if (sdm.ElecBar && !sdm.MeasureFlag.Equals("Z") && !sdm.MeasureFlag.Equals("S"))
                {
                    return;
                }

                #endregion

                if (sdm.IsLimitItem)
                {
                    DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示", new int[] { });
                    this.txtKeyword.Focus();
                    return;
                }

                bool notflag = false;
                if (SalesMode)
                {
                    #region 20150817 更新新的库存判断算法

                    // Models one more unit as an extra cloned line with quantity 1 appended to a
                    // cloned list. CompareStockQty then judges the whole list.
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                    {
                        if (sdm.IsStock == 1 || sdm.ItemType.Equals("G") ||
                                (!String.IsNullOrEmpty(sdm.stkmapCode) &&
                                (sdm.stkmapCode ?? "").Equals("1") && !String.IsNullOrEmpty(sdm.mapCode) && sdm.mapCodeQty > 0)
                        )
                        {
                            List<SalesDetailMaster> newLstSales = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(G_SaleHGridInfo.SalesItemList);
                            SalesDetailMaster tempSdm = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sdm);
                            tempSdm.SalesQty = 1;
                            newLstSales.Add(tempSdm);

                            string tipInfo;
                            if (!CommonSales.CompareStockQty(newLstSales, SalesMode, out tipInfo))
                            {
                                if (!string.IsNullOrEmpty(tipInfo))
                                {
                                    DrasaRiaMessageBox.ShowMsg(tipInfo);
                                }

                                this.txtKeyword.Focus();
                                return;
                            }
                        }
                    }

                    #endregion

                    // Promoted lines whose discount, discount amount, group or fixed full price
                    // prevents an in-place change are reloaded by ItemId and rescanned through
                    // ScanSKUByBase. The method returns without its own logs.
                    if (!string.IsNullOrEmpty(sdm.PromCode) && (
                            (sdm.IsDiscount && !sdm.AllowChangeQtyAmt) || sdm.IsDiscountAmount
                                || !string.IsNullOrEmpty(sdm.GroupId) || sdm.FixedFullOrgPrice
                        ))
                    {
                        string condition = " and id = @id ";
                        // If no item row is found, control falls through to the recalculation
                        // below with the quantity unchanged.
                        List<ItemMaster> itemList = ItemBLL.getInstance().GetModelList(condition, new SQLiteParameter[] { new SQLiteParameter("@id", sdm.ItemId) });
                        if (itemList != null && itemList.Count > 0)
                        {
                            ItemMaster itemData = itemList[0];
                            ScanSKUByBase(itemData, false, 0, gmflag, 0);
                            return;
                        }
                    }
                    else
                    {
                        // Only the code "999999999" is incremented in place. Every other code is
                        // rescanned from its item record.
                        if (sdm.ItemCode.Equals("999999999"))
                        {
                            sdm.SalesQty = sdm.SalesQty + 1;
                        }
                        else
                        {
                            string condition = " and id = @id ";
                            List<ItemMaster> itemList = ItemBLL.getInstance().GetModelList(condition, new SQLiteParameter[] { new SQLiteParameter("@id", sdm.ItemId) });
                            if (itemList != null && itemList.Count > 0)
                            {
                                #region 日志记录

                                // The operation log here is written before the rescan. The rescan
                                // is then left to add the unit.
                                DailyOperateLog.SaveOpeLog("3", String.Format("商品:{0}[{1}],价格:{2},原数量:{3},行号:{4}",
                            sdm.ItemName, sdm.ItemCode, sdm.RetailPrice, saleCount, sdm.LineNo), null, BaseForm.strauthorizer);
                                BaseForm.strauthorizer = string.Empty;
                                ItemMaster itemData = itemList[0];
                                ScanSKUByBase(itemData, false, 0, gmflag, 0);
                                return;
                                #endregion
                            }
                        }
                    }
                }
                else
                {
                    // In return mode the quantity moves one further from zero. For example, −2
                    // becomes −3.
                    sdm.SalesQty = sdm.SalesQty - 1;
                }


                // Recalculates this line first, then promotions across the whole sale.
                CommonSales.RecalculationSales(sdm);
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Add);

                #region 日志记录
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdm, "10");
                TLog.Log.SaveLogByBusiness(string.Format("增加商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.",
                    base.StaffCode, sdm.ItemCode, sdm.ItemName, sdm.RetailPrice, sdm.LineNo));
                DailyOperateLog.SaveOpeLog("3", String.Format("商品:{0}[{1}],价格:{2},原数量:{3},行号:{4}",
                    sdm.ItemName, sdm.ItemCode, sdm.RetailPrice, saleCount, sdm.LineNo), null, BaseForm.strauthorizer);
                BaseForm.strauthorizer = string.Empty;
                #endregion

                if (notflag)
                {
                    nRowIndex = 0;
                }

                // Reselects the same row index after the grid is refreshed.
                dgvSales.Rows[nRowIndex].Selected = true;
            }

            this.txtKeyword.Focus();
            return;
        }

        /// <summary>
        /// 减少商品
        /// </summary>
        private void MinusByItem()
        {
            List<SalesDetailMaster> lstSales = this.bsSalesDetail.DataSource as List<SalesDetailMaster>;
            if (lstSales == null)
            {
                return;
            }

            if (this.dgvSales.SelectedRows.Count <= 0)
            {
                return;
            }

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.LessVoice();
            }

            int nRowIndex = this.dgvSales.SelectedRows[0].Index;

            if (nRowIndex >= 0)
            {
                // 获取当前选中行商品对象
                SalesDetailMaster sdm = lstSales[nRowIndex];
                decimal batchTtlQty = 0.000M;
                // Lines with batches cannot be reduced below the summed batch quantity.
                if (null != sdm.LstBatchs && sdm.LstBatchs.Count > 0)
                {
                    sdm.LstBatchs.ForEach(p =>
                        {
                            batchTtlQty += (p.Value as BatchDetailMaster).BatchQty;
                        });

                    // Absolute values make the check work in return mode too. For example, a
                    // quantity of 5 (or −5) with batches totalling 5 gives 4 < 5, which is
                    // refused.
                    if (Math.Abs(sdm.SalesQty) - 1 < Math.Abs(batchTtlQty))
                    {
                        DrasaRiaMessageBox.ShowMsg("商品数量不能少于批次数量", "数量");
                        return;
                    }
                }

                #region 20160324 添加商品验证
                string strQtyTipInfo;
                // The same item check as the other buttons, tagged as a decrease.
                if (!CommonSales.CheckCurrentItem(out strQtyTipInfo, sdm, "数量", BtnOperateType.Less))
                {
                    if (!string.IsNullOrEmpty(strQtyTipInfo))
                    {
                        DrasaRiaMessageBox.ShowMsg(strQtyTipInfo);
                    }

                    return;
                }
                #endregion

                #region 电子标签商品减少数量控制

                // No electronic-barcode line can be decreased.
                if (sdm.ElecBar)
                {
                    return;
                }

                #endregion

                if (sdm.IsLimitItem)
                {
                    DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示", new int[] { });
                    this.txtKeyword.Focus();
                    return;
                }

                #region 电子标签商品更改数量控制

                if (sdm.ElecBar && !sdm.MeasureFlag.Equals("Z") && !sdm.MeasureFlag.Equals("S"))
                {
                    return;
                }

                #endregion

                #region

                // Unless the staff's AbridgedQuantity flag is set, the ReduceItem rule must pass.
                if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity && !GetStaffRule(Authorize.ReduceItem, base.StaffCode))
                {
                    return;
                }

                #endregion

                decimal nBuforesaleCount = 1; //变更前销售数量，做删除操作时进行日志记录

                nBuforesaleCount = sdm.SalesQty;
                // A line with an absolute quantity of at most 1 is removed, under the same delete
                // permission as DeleteByItem. A weighed 0.5, or −1 in return mode, is therefore
                // deleted outright.
                if (Math.Abs(sdm.SalesQty) <= 1)
                {
                    if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.delEditItem, base.StaffCode))
                    {
                        return;
                    }

                    DelFlag = true;
                    lstSales.Remove(sdm);
                }
                else
                {
                    DelFlag = true;
                    // Otherwise SpecialLimit is cleared and the quantity moves one step toward
                    // zero. For example, 4 becomes 3 in sale mode and −4 becomes −3 in return
                    // mode.
                    sdm.SpecialLimit = false;
                    if (SalesMode)
                    {
                        sdm.SalesQty = sdm.SalesQty - 1;
                    }
                    else
                    {
                        sdm.SalesQty = sdm.SalesQty + 1;
                    }

                    CommonSales.RecalculationSales(sdm);
                }

                // The advance order is cleared once the sale's item list is empty.
                if (this.G_SaleHGridInfo.SalesItemList == null || this.G_SaleHGridInfo.SalesItemList.Count == 0)
                {
                    CommonSales.AdvanceOrder.Clear();
                }

                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Less);

                // The old index is clamped in case the last row was removed.
                SelectCurrentRow(lstSales, nRowIndex);

                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdm, "11");

                TLog.Log.SaveLogByBusiness(string.Format("减少商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.",
                    base.StaffCode, sdm.ItemCode, sdm.ItemName, sdm.RetailPrice, sdm.LineNo));

                DelFlag = false;

                // Logs the quantity as it was before the decrease.
                DailyOperateLog.SaveOpeLog("3", String.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},行号:{4}",
                    sdm.ItemName, sdm.ItemCode, sdm.RetailPrice, nBuforesaleCount, sdm.LineNo), null, BaseForm.strauthorizer);
                BaseForm.strauthorizer = string.Empty;
            }
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="nRowIndex"></param>
        private int SelectCurrentRow(List<SalesDetailMaster> lstSales, int nRowIndex)
        {
            // Returns 0 and leaves the grid untouched when the list is null or empty or the index
            // is negative.
            int nPos = 0;
            if (lstSales != null && lstSales.Count > 0 && nRowIndex >= 0)
            {
                // Clamps to the last row. For example, index 7 with 5 rows selects row 4, which
                // then becomes the current cell and is scrolled to the top.
                int nMax = lstSales.Count - 1;
                if (nRowIndex <= nMax)
                {
                    nPos = nRowIndex;
                }
                else
                {
                    nPos = nMax;
                }

                this.dgvSales.CurrentCell = this.dgvSales.Rows[nPos].Cells[0];
                this.dgvSales.FirstDisplayedScrollingRowIndex = nPos;
            }

            return nPos;
        }

        /// <summary>
        /// 弹出钱箱
        /// </summary>
        private void OpenMoneyBox()
        {
            //弹出钱箱
            CommonFormSet.OpenBox(base.StaffCode);
            // Focus moves to the payment control here, not to the keyword box.
            this.picPay.Focus();
        }

        #region 退货

        /// <summary>
        /// 任意退
        /// </summary>
        /// <returns></returns>
        public bool SetReturnItem()
        {
            // 播报语音
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.NoOrdersReturnVoice();
            }

            // With items on the sale, the mode is never toggled. Sale and wholesale statuses are
            // refused, and any other status returns true unchanged.
            if (this.G_SaleHGridInfo.SalesItemList != null && this.G_SaleHGridInfo.SalesItemList.Count > 0)
            {
                if (base.SalesStatus == SalesStatusEnum.Sales)
                {
                    DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "退货");
                    return false;
                }

                if (base.SalesStatus == SalesStatusEnum.Wholesale)
                {
                    DrasaRiaMessageBox.ShowMsg("当前批发单未完成，不允许操作.", "退货");
                    return false;
                }
                else
                {
                    return true;
                }
            }

            // Switching into return mode needs the staff's NoTicketReturn flag or the
            // NoOrderGoodsReturn rule. Switching back to sale mode needs neither.
            if (SalesMode)
            {
                //退货权限
                if (!SysConfig.GetInstance().G_LoginStaff.NoTicketReturn && !GetStaffRule(Authorize.NoOrderGoodsReturn, base.StaffCode))
                {
                    return false;
                }
            }

            // The toggle happens only on an empty sale, and the label is refreshed right after.
            SalesMode = !SalesMode;

            BindTTLSales();
            // The message's wording comes from the global G_SalesStatusEnum, while the label uses
            // the form's SalesStatus.
            string strSalesType = SysConfig.GetInstance().G_SalesStatusEnum
                == SalesStatusEnum.Sales ? "销售" : "批发";

            if (!SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("当前为 " + strSalesType + "【退货】状态！");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("当前为 " + strSalesType + " 模式！");
            }

            return true;
        }

        /// <summary>
        /// 绑定
        /// </summary>
        private void BindTTLSales()
        {
            // In sale mode the label follows the status, and statuses other than sale or wholesale
            // leave it unchanged. Return mode always shows the refund caption.
            if (SalesMode)
            {
                if (base.SalesStatus == SalesStatusEnum.Sales)
                {
                    this.labelSalesType.Text = "收款";
                }
                else
                {
                    if (base.SalesStatus == SalesStatusEnum.Wholesale)
                    {
                        this.labelSalesType.Text = "批发";
                    }
                }
            }
            else
            {
                this.labelSalesType.Text = "退款";
            }
        }


        #endregion

        #endregion // 方法
    }
}
