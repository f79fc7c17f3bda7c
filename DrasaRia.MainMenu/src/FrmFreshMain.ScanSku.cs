/*
 * Turns one scanned item master into a cart line for the fresh-goods sales screen and keeps the
 * visible cart list in step. ScanSKUByBase builds a SalesDetailMaster through CommonSales, settles
 * its quantity and price from scale-barcode data, the scan parameters or dialogs, and applies
 * promotion and customer pricing. It then adds one or more rows through AddUCSalesRow, refreshes
 * cart-wide promotions, and handles voice, logging and label printing. AddUCSalesRow either
 * appends a new row or hands the detail to MergeSales, depending on the MergeSales setting and the
 * row's flags. The methods share UcFreshSalesRowList.SalesItemList, CurrentSalesRow,
 * SelectedCustomer and BaseForm.SalesMode, where false means return mode and quantities are kept
 * negative.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    partial class FrmFreshMain
    {
        /// <summary>
        /// 根据基础条码扫描添加Sku
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="param"></param>
        private void ScanSKUByBase(ItemMaster itemMaster, TransferParam param)
        {
            // The cart, the scanned item and the customer are stored on param first, because
            // CommonSales.GetDataBaseByDetail below builds the detail from param.
            param.SalesItemList = UcFreshSalesRowList.SalesItemList;
            param.CurrentItem = itemMaster;
            param.SelectedCustomer = SelectedCustomer;

            // When the retail-versus-purchase price check returns false, the scan ends here,
            // before the visible list is touched or any row is built.
            if (!CommonSales.SalesPriceIsLowCostPrice(itemMaster.RetailPrice, itemMaster.PurchasePrice))
            {
                return;
            }
            // Run before the new row is added, so that the visible rows are the ones at the end of
            // the cart.
            CheckSalesLastRow();

            SalesDetailMaster objDetail = CommonSales.GetDataBaseByDetail(itemMaster, param);

            // tempQty keeps the quantity computed by GetDataBaseByDetail. For a non-scale detail,
            // the next line replaces it with param.SalesQty, and tempQty is the fallback.
            decimal tempQty = objDetail.SalesQty;
            objDetail.SalesQty = objDetail.ElecBar ? objDetail.SalesQty : param.SalesQty;
            // The parameters can mark a scale barcode while the detail does not. If param.SalesQty
            // is then zero or less, the computed quantity is restored. For example, param 0 and
            // computed 0.35 gives 0.35. If both are zero or less, the scan is refused.
            if (!objDetail.ElecBar && param.ElecBar && objDetail.SalesQty <= 0)
            {
                objDetail.SalesQty = tempQty;
                if (objDetail.SalesQty <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!");
                    return;
                }
            }
            // A scale-barcode detail must carry a positive weight, or nothing is added.
            if (objDetail.ElecBar && objDetail.SalesQty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!");
                return;
            }
            decimal? ttlAmt;
            // In sale mode, a scale item with no price is rejected when its flag is
            // Price_Not_Weight. Otherwise the price is taken from param.TtlAmt (null gives 0) and
            // copied into the sales, shop and selling prices.
            if (BaseForm.SalesMode && objDetail.ElecBar)
            {
                if (objDetail.SalesPrice <= 0 || objDetail.ShopSalesPrice <= 0)
                {
                    if (objDetail.FlagType == MeasureFlagType.Price_Not_Weight)
                    {
                        //表示条码秤 重量
                        Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,请更新价格后再次尝试", itemMaster.ItemName + "(" + itemMaster.ItemCode));
                        DrasaRiaMessageBox.ShowMsg("商品零售价格为零,请更新价格后再次尝试!");
                        return;
                    }
                    ttlAmt = param.TtlAmt;
                    objDetail.SalesPrice = ttlAmt.GetValueOrDefault();
                    objDetail.ShopSalesPrice = objDetail.SalesPrice;
                    objDetail.SellingPrice = objDetail.SalesPrice;
                }
            }
            // For ordinary, non-free scans, the size of param.TtlQty replaces the quantity. For
            // example, TtlQty -3 gives 3. If TtlQty is absent or zero and the quantity is still 0,
            // it becomes 1. The return-mode step below restores the sign.
            if (!param.ElecBar && !objDetail.FreeGoods)
            {
                decimal absTtlqty;
                ttlAmt = param.TtlQty;
                decimal absQty = Math.Abs(ttlAmt.GetValueOrDefault());
                absTtlqty = absQty;
                if (absTtlqty > 0)
                {
                    objDetail.SalesQty = absTtlqty;
                }
                else if (objDetail.SalesQty == 0)
                {
                    objDetail.SalesQty = 1;
                }
            }
            objDetail.isSaleDicount = itemMaster.IsDiscount;
            // A non-empty returnCancel makes the item master's own SalesQty win over every earlier
            // quantity rule.
            if (!string.IsNullOrEmpty(itemMaster.returnCancel))
            {
                objDetail.SalesQty = itemMaster.SalesQty;
            }

            // In return mode, the quantity is forced negative whatever its sign: 2 becomes -2, and
            // -2 stays -2. For scale-barcode parameters, the original amount is negated as well.
            if (!BaseForm.SalesMode)
            {
                objDetail.SalesQty = -Math.Abs(objDetail.SalesQty);
                if (param.ElecBar)
                {
                    objDetail.OrgSalesAmt = -Math.Abs(objDetail.OrgSalesAmt);
                }
            }
            // For free goods, only a positive TtlQty replaces the quantity. The sign is not
            // changed here.
            if (objDetail.FreeGoods)
            {
                ttlAmt = param.TtlQty;
                if (ttlAmt.GetValueOrDefault() > 0 && ttlAmt.HasValue)
                {
                    objDetail.SalesQty = param.TtlQty.GetValueOrDefault();
                }
            }
            else if (itemMaster.FlagType != MeasureFlagType.Price_Not_Weight)
            {
                // Only items with neither scale flag reach this point. If their PriceQtyType is
                // one of the three entry types, the quantity is taken from FrmUnPriceQuantity.
                if (itemMaster.FlagType != MeasureFlagType.Weight_Not_Price)
                {
                    //如果不是条码秤商品，但是可能存在商品属性为不定价或者不定量的 这时弹出价格数量输入框
                    if (itemMaster.PriceQtyType == UnPriceQtyType.UnPriceAndQty || itemMaster.PriceQtyType == UnPriceQtyType.UnPriceQty
                            || itemMaster.PriceQtyType == UnPriceQtyType.UnQtyPrice)
                    {
                        // The title is filled with the item name, the price formatted to two
                        // decimals, and the unit name.
                        string unPriceQuantity = "商品:{0} 销售价格:{1}/{2} ";

                        string strTitle = string.Format(unPriceQuantity, itemMaster.ItemName, objDetail.SalesPrice.ToString("N2"), itemMaster.UnitName);

                        using (FrmUnPriceQuantity frmUnPrice = new FrmUnPriceQuantity(objDetail.SalesPrice, strTitle, objDetail, itemMaster))
                        {
                            frmUnPrice.StartPosition = FormStartPosition.CenterScreen;
                            frmUnPrice.ShowDialog();
                            if (frmUnPrice.DialogResult == DialogResult.OK)
                            {
                                // The entered quantity is rounded to the configured number of
                                // quantity decimals. With QtyNumber 2, an entry of 0.004 rounds to
                                // 0.00 and is refused.
                                if (decimal.Round(frmUnPrice.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg("数量不允许为零,请检查参数设置中数量小数位数!");
                                    return;
                                }

                                // The dialog quantity is used as entered in sale mode, and as a
                                // negative magnitude in return mode.
                                if (!BaseForm.SalesMode)
                                {
                                    objDetail.SalesQty = -Math.Abs(frmUnPrice.SalesQty);
                                }
                                else
                                {
                                    objDetail.SalesQty = frmUnPrice.SalesQty;
                                }

                                // In the log text, {2} receives the quantity and {3} the price
                                // formatted to two decimals.
                                Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", itemMaster.ItemCode, itemMaster.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2")));
                            }
                            else
                            {
                                // When the dialog is cancelled, focus goes back to the keyword box
                                // and no row is added.
                                txtKeyWord.Focus();
                                return;
                            }
                        }
                    }
                }
                // A Weight_Not_Price item with a non-zero grossWeight is weighed in
                // FrmTransWeight. Only a positive weight is accepted. A cancelled dialog or a
                // weight of zero or less ends the scan without moving focus.
                if (itemMaster.FlagType == MeasureFlagType.Weight_Not_Price && itemMaster.grossWeight.GetValueOrDefault() != 0)
                {
                    //如果是表示称重商品，那么弹出称重称                  
                    using (FrmTransWeight frmTransWeight = new FrmTransWeight(objDetail, UcFreshSalesRowList.SalesItemList, false, 0, itemMaster))
                    {
                        frmTransWeight.WindowState = FormWindowState.Normal;
                        frmTransWeight.StartPosition = FormStartPosition.CenterScreen;
                        frmTransWeight.ShowDialog();
                        if (frmTransWeight.DialogResult == DialogResult.OK)
                        {
                            if (frmTransWeight.SalesQty > 0)
                            {
                                // The weight is stored as a magnitude, then negated in return
                                // mode.
                                objDetail.SalesQty = Math.Abs(frmTransWeight.SalesQty);

                                if (!BaseForm.SalesMode)
                                {
                                    objDetail.SalesQty = -objDetail.SalesQty;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else if (!BaseForm.SalesMode)
                {
                    // Items that did not go through the weighing dialog, including
                    // Weight_Not_Price items with a zero grossWeight, get -1 in return mode when
                    // the quantity is 0. Any other quantity is made negative.
                    if (Math.Abs(objDetail.SalesQty) == 0)
                    {
                        objDetail.SalesQty = -1;
                    }
                    else
                    {
                        objDetail.SalesQty = -Math.Abs(objDetail.SalesQty);
                    }
                }
                else
                {
                    // In sale mode, a zero quantity defaults to 1.
                    if (Math.Abs(objDetail.SalesQty) == 0)
                    {
                        objDetail.SalesQty = 1;
                    }
                    else
                    {
                        objDetail.SalesQty = objDetail.SalesQty;
                    }
                }

            }

            //打印柜相关处理
            objDetail.PrintKitSeting = itemMaster.printKitSeting;
            // The print settings, creation time and initial stock of the item master travel with
            // the cart row.
            objDetail.PrintLabSeting = itemMaster.printLabSeting;
            objDetail.ItemCreatedTime = itemMaster.CreatedTime;
            objDetail.ItemInitStock = itemMaster.InitStock;

            // An exact zero quantity at this point ends the scan silently, with focus back on the
            // keyword box.
            if (objDetail.SalesQty == 0)
            {
                txtKeyWord.Focus();
                return;
            }
            // A non-zero quantity that rounds to zero at QtyNumber decimals is refused with a
            // logged message, for example 0.004 at 2 decimals. Free goods and returnCancel lines
            // skip this check.
            if (!objDetail.FreeGoods && string.IsNullOrEmpty(itemMaster.returnCancel) && decimal.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
            {
                string logValue = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", objDetail.ItemName, objDetail.ItemCode);
                Log.SaveLogByBusiness(logValue);
                DrasaRiaMessageBox.ShowMsg(logValue);
                return;
            }
            // orgPrice stays 0 except for Weight_Not_Price items. For those it keeps the item's
            // retail price before the count dialog can overwrite the detail prices, and it is
            // handed to FirstPrint later.
            decimal orgPrice = 0.00M;
            if (itemMaster.FlagType == MeasureFlagType.Weight_Not_Price)
            {
                orgPrice = itemMaster.RetailPrice;
                // When CountItemFrame is "1" and the scan came from touch input, FrmWeightSetCount
                // sets the price, print count and quantity. OK overwrites all five price fields
                // with ReturnRetailPrice. Cancel ends the scan.
                if (SysConfig.GetInstance().SysINIData.CountItemFrame == "1" && param != null && param.IsTouch)
                {
                    using (FrmWeightSetCount frmWeightSetCount = new FrmWeightSetCount(itemMaster, OtherType.YunCloud))
                    {
                        frmWeightSetCount.StartPosition = FormStartPosition.CenterScreen;//窗体居中显示
                        frmWeightSetCount.NumkeyType = 1;//1表示数量
                        frmWeightSetCount.ShowDialog();
                        if (frmWeightSetCount.DialogResult == DialogResult.OK)
                        {
                            objDetail.RetailPrice = frmWeightSetCount.ReturnRetailPrice;
                            objDetail.SalesPrice = objDetail.RetailPrice;
                            objDetail.ShopPrice = objDetail.RetailPrice;
                            objDetail.SellingPrice = objDetail.RetailPrice;
                            objDetail.ShopSalesPrice = objDetail.RetailPrice;
                            itemMaster.printNum = frmWeightSetCount.PrintNum.ToString();
                            if (BaseForm.SalesMode)
                            {
                                objDetail.SalesQty = frmWeightSetCount.ReturnQty;
                            }
                            else
                            {
                                objDetail.SalesQty = -Math.Abs(frmWeightSetCount.ReturnQty);
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }

            // The stock lookup runs only in sale mode with IsShowStock set.
            if (BaseForm.SalesMode && SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                CommonSales.GetStockByItem(objDetail);
            }
            // Promotion, member-price and customer-price adjustments happen only while the sale is
            // in the SalesLoading state.
            if (SalesStatus == SalesStatusEnum.SalesLoading)
            {
                List<SalesDetailMaster> ResultSales = null;
                bool byPromFlag = false;
                #region 判断是否有促销
                // Single-SKU promotions are checked only when promotion headers are loaded, the
                // retail price is positive and the line is not free. RefreshSingleSkuProm returns
                // its extra rows through the ref list.
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && !objDetail.FreeGoods)
                {

                    CommonSales.RefreshSingleSkuProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList, null, ref ResultSales, objDetail, true);

                    // Any promotion result sets byPromFlag, and that flag later suppresses
                    // customer pricing for this line.
                    if (ResultSales != null && ResultSales.Count > 0)
                    {
                        byPromFlag = true;

                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.SPromSalesMerge)
                        {

                            // Distinct on the anonymous type compares ItemCode and price by value,
                            // giving one entry per code and price pair. For example, results A at
                            // 5.00 with quantity 1 and A at 5.00 with quantity 2 form one group,
                            // and that group's quantity is 3.
                            var promskus = ResultSales.Select(p => new { ItemCode = p.ItemCode, price = p.SalesPrice }).ToList().Distinct().ToList();
                            promskus.ForEach(item =>
                            {
                                var skus = ResultSales.FindAll(p => p.ItemCode == item.ItemCode && p.SalesPrice == item.price);
                                decimal qty = skus.Sum(sale => sale.SalesQty);
                                // An existing row is reused only if it has the same code and
                                // price, is a promotion-added SingPrice or CNYBuyEachGoods row,
                                // and has the same cut-price settings as the group's first result.
                                var currentSku = UcFreshSalesRowList.SalesItemList.Find(p => p.ItemCode == item.ItemCode &&
                                p.SalesPrice == item.price && (p.PromType == PromTypeEnum.SingPrice || p.PromType == PromTypeEnum.CNYBuyEachGoods) && p.IsPromAdd == true
                                && p.IsPromCutPrice == skus[0].IsPromCutPrice
                                 && ((p.IsPromCutPrice == true && p.CutPriceType == skus[0].CutPriceType && p.DiscountRate == skus[0].DiscountRate && p.CutPriceValue == skus[0].CutPriceValue) || p.IsPromCutPrice != true)
                                );
                                if (currentSku != null)
                                {
                                    // The group quantity is added to the existing row, and the
                                    // first promotion record's salesQty and itemQty are set to the
                                    // row's new total, so both stay equal to it.
                                    currentSku.SalesQty += qty;
                                    if (currentSku.SalesPromList != null && currentSku.SalesPromList.Count > 0)
                                    {
                                        currentSku.SalesPromList[0].salesQty = currentSku.SalesPromList[0].itemQty = currentSku.SalesQty;
                                    }
                                }
                                else
                                {
                                    // With no matching row, the first result of the group is
                                    // deep-cloned, given the next line number and the summed
                                    // quantity, and added through AddNewUCSalesRow, which skips
                                    // the merge rules.
                                    SalesDetailMaster newSales = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(skus[0]);
                                    newSales.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                                    newSales.SalesQty = qty;
                                    if (newSales.SalesPromList != null && newSales.SalesPromList.Count > 0)
                                    {
                                        newSales.SalesPromList[0].salesQty = newSales.SalesPromList[0].itemQty = newSales.SalesQty;
                                    }
                                    AddNewUCSalesRow(newSales, true);
                                }
                            });
                        }
                        else
                        {
                            // Without promotion merging, each result goes through the normal merge
                            // rules. Its line number is computed from the cart count at the moment
                            // it is added.
                            ResultSales.ForEach(p =>
                            {
                                p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                                AddUCSalesRow(p, true, false);
                            }
                            );
                        }
                    }
                }
                #endregion

                #region 非单品促销的情况下 ，要对特价会员进行判断
                // Member-price promotions are applied only in sale mode, with promotion headers
                // loaded, a positive retail price and EnjoyVIPPrice set, and only for lines that
                // are neither free nor IsDiscount.
                if (BaseForm.SalesMode && SysConfig.GetInstance().PromHList != null
                    && SysConfig.GetInstance().PromHList.Count > 0
                    && objDetail.RetailPrice > 0
                    && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods
                    && !objDetail.IsDiscount
                    )
                {
                    CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList
                        , CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.MemberPrice), objDetail);
                }
                #endregion

                #region 根据客户进行判断,在非促销情况下进行客户是否是特价客户判断
                // The filter keeps only rows that themselves allow quantity and amount changes.
                // RefreshCustPrice runs only without
                // a promotion result.
                var saledetailsTemp = UcFreshSalesRowList.SalesItemList.FindAll(p => BaseForm.SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != PromTypeEnum.ReturnWeight);
                // Besides having no promotion result, the scanned line must itself pass the
                // filter's tests and also have a positive retail price, EnjoyVIPPrice set and not
                // be free. In return mode the filtered list is empty, because the predicate tests
                // SalesMode.
                if (BaseForm.SalesMode && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount && objDetail.AllowChangeQtyAmt
                    && objDetail.PromType != PromTypeEnum.ReturnWeight && !byPromFlag)
                {
                    CommonSales.RefreshCustPrice(saledetailsTemp, SelectedCustomer, objDetail);
                }

                #endregion

            }

            // Whatever pricing ran above, the selling, original and shop prices are realigned to
            // the final SalesPrice here.
            objDetail.SellingPrice = objDetail.SalesPrice;//实际价格
            objDetail.OrgSalesPrice = objDetail.SalesPrice;//原价
            objDetail.ShopSalesPrice = objDetail.SalesPrice;//客户价格
            // The line number is one past the current cart count, or 1 when the cart list is null.
            if (UcFreshSalesRowList.SalesItemList != null)
            {
                objDetail.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
            }
            else
            {
                objDetail.LineNo = 1;
            }

            string[] arrSuperviseCode = null;
            // SpecialControls items need supervise codes from FrmSuperviseCode. The combined
            // ReturnValue, when not empty, goes into Define5, and arrReturnValue may hold several
            // codes.
            if (itemMaster.FlagType == MeasureFlagType.SpecialControls)
            {
                using (FrmSuperviseCode frmSuperviseCode = new FrmSuperviseCode())
                {
                    frmSuperviseCode.StartPosition = FormStartPosition.CenterParent;
                    frmSuperviseCode.ShowInTaskbar = false;
                    frmSuperviseCode.ShowDialog();
                    if (frmSuperviseCode.DialogResult == DialogResult.OK)
                    {
                        arrSuperviseCode = frmSuperviseCode.arrReturnValue;
                        String retu = frmSuperviseCode.ReturnValue;
                        if (!string.IsNullOrEmpty(retu))
                        {
                            objDetail.Define5 = retu;
                        }
                    }
                    else
                    {
                        // When code entry is cancelled, cart promotions are refreshed with the
                        // personal-limit flag taken from this line, and nothing is added.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, objDetail.DateRangeType == LimitDateRangeType.PersonalLimit, BtnOperateType.AddSalesDetail, true);
                        return;
                    }
                }
            }
            objDetail.strIsDiscount = itemMaster.IsDiscount;
            // A free line has all its prices and amounts set to zero, takes freeRemark as Define4,
            // and gets its own promotion record. The new GUID gives each free line a distinct
            // campaign, with discountAmt equal to the retail price.
            if (objDetail.FreeGoods)
            {
                objDetail.SellingPrice = 0;
                objDetail.SalesPrice = 0;
                objDetail.OrgSalesPrice = 0;
                objDetail.ShopSalesPrice = 0;
                objDetail.SellingAmt = 0;
                objDetail.OrgSalesAmt = 0;
                objDetail.Define4 = freeRemark;
                //赠送隔离到对应的促销
                string promCode = Guid.NewGuid().ToString();
                SalesPromMaster giveAway = new SalesPromMaster()
                {
                    campaignCode = "M" + promCode,
                    campaignId = promCode,
                    campaignName = "手动赠送" + freeRemark,
                    salesDate = objDetail.SalesDate,
                    discountAmt = objDetail.RetailPrice,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    lineNo = objDetail.SalesPromList.Count + 1,
                };
                objDetail.SalesPromList.Add(giveAway);
                // With more than one supervise code, one row is added per code. The first code
                // stays on objDetail itself, and each later code gets a deep clone with a new id,
                // its own Define5 and the next line number. Three codes give three rows. Free rows
                // never merge.
                if (arrSuperviseCode != null && arrSuperviseCode.Length > 1)
                {
                    for (int i = 0; i < arrSuperviseCode.Length; i++)
                    {
                        if (i > 0)
                        {
                            SalesDetailMaster detail = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            detail.Define5 = arrSuperviseCode[i];
                            detail.id = Utils.GuidToStringID();
                            detail.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(detail, true, true);
                        }
                        else
                        {
                            objDetail.Define5 = arrSuperviseCode[i];
                            AddUCSalesRow(objDetail, true, true);
                        }
                    }
                }
                else
                {
                    AddUCSalesRow(objDetail, true, true);
                }
            }
            else
            {
                // Non-free lines with several codes are split the same way, and those rows skip
                // merging too.
                if (arrSuperviseCode != null && arrSuperviseCode.Length > 1)
                {
                    for (int i = 0; i < arrSuperviseCode.Length; i++)
                    {
                        if (i > 0)
                        {
                            SalesDetailMaster detail = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            detail.Define5 = arrSuperviseCode[i];
                            detail.id = Utils.GuidToStringID();
                            detail.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(detail, true, true);
                        }
                        else
                        {
                            objDetail.Define5 = arrSuperviseCode[i];
                            AddUCSalesRow(objDetail, true, true);
                        }
                    }
                }
                else
                {
                    // Only a non-free line with at most one supervise code is offered to the merge
                    // logic.
                    AddUCSalesRow(objDetail, true, false);
                }
            }

            // Cart-wide promotions are re-evaluated after the add, except for returnCancel lines.
            // The operation type is AddSalesDetail only when param.IsFree is set.
            if (string.IsNullOrEmpty(itemMaster.returnCancel))
            {
                BtnOperateType btnOperateType = BtnOperateType.AddSalesDetail;
                if (!param.IsFree)
                {
                    btnOperateType = BtnOperateType.NONE;
                }

                CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, btnOperateType, true);

            }

            // The scan-success sound plays only when OpenScanSuccessVoice is "1" and FreshSItem is
            // "1".
            if (SysConfig.GetInstance().SysINITwoData.OpenScanSuccessVoice == "1" && param.FreshSItem=="1")
            {
                DrasaRia.Common.Voice.ScancodeSuccessfully();
            }

            // With CloseScodeBVoice "0", the item is always announced. With any other value, it is
            // announced only when FreshSItem is not "1".
            if (SysConfig.GetInstance().SysINIData.CloseScodeBVoice == "0")
            {
                CommonVoice.AiVoiceOther(objDetail.ItemName, objDetail.UnitName, objDetail.SalesQty, objDetail.RetailPrice);
            }
            else
            {
                if (param.FreshSItem != "1")
                {
                    CommonVoice.AiVoiceOther(objDetail.ItemName, objDetail.UnitName, objDetail.SalesQty, objDetail.RetailPrice);
                }
            }

            Log.SaveLogByBusiness(string.Format("用户{0}添加商品{1}条码{2}数量{3}价格{4}到购物车.", StaffCode, objDetail.ItemName, objDetail.ItemCode, objDetail.SalesQty, objDetail.ShopSalesPrice));

            if (SysConfig.GetInstance().IsAiLog)
            {
                Log.SaveLogByBusiness("标签打印不打印预包装状态:" + param.FreshSItem);
            }
            // Label printing and image learning apply only to Weight_Not_Price items whose
            // FreshSItem is not "1". Printing also needs prepackaging printing enabled, a non-zero
            // isNeedTagPrint and no returnCancel.
            if (itemMaster.FlagType == MeasureFlagType.Weight_Not_Price && param.FreshSItem != "1")
            {
                //进行标签打印
                if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1"
                    && SysConfig.GetInstance().SysINIData.isNeedTagPrint != 0
                        && string.IsNullOrEmpty(itemMaster.returnCancel))
                {
                    // The item master's SalesQty is set to 1 before printing, and it stays 1 after
                    // the call. orgPrice carries the retail price captured before any count-dialog
                    // change.
                    itemMaster.SalesQty = 1;
                    CommonSales.SalesPrint sParam = new CommonSales.SalesPrint()
                    {
                        intel = false,
                        detail = objDetail,
                        item = itemMaster,
                        orgPrice = orgPrice
                    };
                    FirstPrint(sParam);
                }
                // AiIsImgStudy runs unless CloseAiStudy is "1".
                if (SysConfig.GetInstance().SysINIData.CloseAiStudy != "1")
                {
                    AiIsImgStudy(itemMaster);
                }
            }

            txtKeyWord.Focus();
        }


        /// <summary>
        /// 检查商品SKU是否在最后一条记录
        /// </summary>
        private void CheckSalesLastRow()
        {
            if (UcFreshSalesRowList != null)
            {
                int pagesize = GetPageSize();
                List<SalesDetailMaster> records = UcFreshSalesRowList.SalesItemList;
                if (UcFreshSalesRowList.CurrentSalesItem != null
                    && records != null)
                {
                    int ttlrow = records.Count;
                    int row = UcFreshSalesRowList.CurrentSalesItem.LineNo;
                    if (UcFreshSalesRowList.CurrentSalesItem.LineNo != ttlrow && row < ttlrow - pagesize)//表示加减数量
                    {
                        //先清空
                        UcFreshSalesRowList.Controls.Clear();
                        // 进行产看当前的Sku
                        List<SalesDetailMaster> skus = records.FindAll(p => p.LineNo > ttlrow - pagesize);

                        if (skus != null)
                        {
                            foreach (SalesDetailMaster sku in skus.OrderBy(p => p.LineNo))
                            {
                                // AddValue false skips the secondary rows, and IgnoreMerge true
                                // forces new rows, so rebuilding the display never changes
                                // quantities.
                                AddUCSalesRow(sku, false, true);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The page size is how many whole rows fit in the list height, using integer division. For
        /// example, height 400 with a row height of 80 gives 5. When the list control is null, the
        /// page size is 1.
        /// </summary>
        private int GetPageSize()
        {
            int pagesize = 1;
            if (UcFreshSalesRowList != null)
            {
                pagesize = UcFreshSalesRowList.Height / nSalesItemHight;
            }
            return pagesize;
        }

        /// <summary>
        /// 添加购物车的商品
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        /// <param name="IgnoreMerge"></param>
        /// <param name="sku"></param>
        private void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue = true, bool IgnoreMerge = false, params object[] sku)
        {
            //由于合并购物车没有办法进行商品状态调整 那么在条码商品(SKU商品是条码商品) 非平常交易 比如赠送商品 退货商品 特殊改制商品等合并销售的情况下显示为合并购物车
            //这样情况下 就不进行合并购物车操作了
            if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NotMerge
                || IgnoreMerge
                || (string.Compare(objDetail.MeasureFlag, "Z", true) == 0)
                || (string.Compare(objDetail.MeasureFlag, "S", true) == 0 && objDetail.ElecBar)
                || (string.Compare(objDetail.MeasureFlag, "J", true) == 0)
                || objDetail.IsLimitItem)
            {
                // A new row is forced when merging is off or ignored by the caller, when
                // MeasureFlag is Z or J (case-insensitive), when MeasureFlag is S and the line is
                // a scale barcode, or when the line is a limit item.
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NotMerge)
            {
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.ScanMerge)
            {
                // ScanMerge compares only against the last control in the visible list, and only
                // when a current row exists. Same code (case-insensitive), same price, flag P or
                // S, not a scale barcode, equal Define5, a passing discount test and a passing
                // combo check lead to a merge. Anything else adds a new row.
                if (CurrentSalesRow != null)
                {
                    UCFreshSalesRow uc = (UCFreshSalesRow)UcFreshSalesRowList.Controls[UcFreshSalesRowList.Controls.Count - 1];
                    if (uc != null)
                    {
                        SalesDetailMaster salesDetail = uc.SalesItem;
                        if (string.Compare(salesDetail.ItemCode, objDetail.ItemCode, true) == 0
                            && salesDetail.SalesPrice == objDetail.SalesPrice)
                        {
                            if (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S"))
                            {
                                if (!objDetail.ElecBar && objDetail.Define5 == salesDetail.Define5
                                    )
                                {
                                    if ((!salesDetail.IsDiscountAmount && string.IsNullOrEmpty(salesDetail.GroupId) && !salesDetail.FixedFullOrgPrice)
                                        || (salesDetail.IsDiscount && salesDetail.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt
                                        || string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(salesDetail.PromCode)))
                                    {
                                        //检查是否为combo商品记录 如果当前记录已经是Combo记录 那么不能进行合并
                                        if (CommonSales.VerifyComboItem(salesDetail, objDetail))
                                        {
                                            MergeSales(objDetail, salesDetail, sku);
                                        }
                                        else
                                        {
                                            AddNewUCSalesRow(objDetail, AddValue);
                                        }
                                    }
                                    else
                                    {
                                        AddNewUCSalesRow(objDetail, AddValue);
                                    }
                                }
                                else
                                {
                                    AddNewUCSalesRow(objDetail, AddValue);
                                }
                            }
                            else
                            {
                                AddNewUCSalesRow(objDetail, AddValue);
                            }
                        }
                        else
                        {
                            AddNewUCSalesRow(objDetail, AddValue);
                        }
                    }
                }
                else
                {
                    AddNewUCSalesRow(objDetail, AddValue);
                }
            }
            else
            {
                // Any other merge setting searches the whole cart, and the first matching row in
                // list order takes the merge.
                List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>();
                // For this item code, rows merge only when IsNoCodeMerger is on, and they must
                // also share the name and MeasureFlag along with the code and price.
                if (objDetail.ItemCode.Equals("999999999"))
                {
                    //用以满足从重量合并条件
                    if (SysConfig.GetInstance().SysINIData.IsNoCodeMerger)
                    {
                        lstSalesDetail = UcFreshSalesRowList.SalesItemList.FindAll(
                        p => p.AllowChangeQtyAmt && p.ItemCode.Equals(objDetail.ItemCode)
                            && p.SalesPrice.Equals(objDetail.SalesPrice) && p.ItemName.Equals(objDetail.ItemName)
                            && p.MeasureFlag.Equals(objDetail.MeasureFlag)
                            && ((!p.IsDiscountAmount && string.IsNullOrEmpty(p.GroupId) && !p.FixedFullOrgPrice)
                                   || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt
                                   || string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode)))
                        );
                    }
                }
                else
                {
                    // When CheckSalesByProm reports an X-quantity price, an X-quantity CNY or a
                    // member-price promotion, isMerge alone satisfies the discount group of the
                    // match. The code, price, P or S flag and non-scale tests must still hold.
                    bool isMerge = false;
                    PromTypeEnum promType = CommonSales.CheckSalesByProm(objDetail, SelectedCustomer);
                    //当当前停靠为x件y折,和买 n件商品 享受商品 m 折扣时 可以合并
                    if (promType == PromTypeEnum.PromBuyGoodsXQtyCNY || promType == PromTypeEnum.PromBuyGoodsXQtyPrice || promType == PromTypeEnum.MemberPrice)
                    {
                        isMerge = true;
                    }

                    lstSalesDetail = UcFreshSalesRowList.SalesItemList.FindAll(
                        p => p.AllowChangeQtyAmt && p.ItemCode.Equals(objDetail.ItemCode) && p.SalesPrice.Equals(objDetail.SalesPrice)

                            && ((p.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P"))
                            || (p.MeasureFlag.Equals("S") && objDetail.MeasureFlag.Equals("S") && !p.ElecBar))
                            && !objDetail.ElecBar
                            && ((!p.IsDiscountAmount && string.IsNullOrEmpty(p.GroupId) && !p.FixedFullOrgPrice
                                && p.lyRate == objDetail.lyRate)
                                   || (p.IsDiscount && p.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt
                                    && p.lyRate == objDetail.lyRate
                                   || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(p.PromCode) && p.lyRate == objDetail.lyRate))
                                    || isMerge)
                        );
                }

                // The first matching row absorbs the quantity. Without a match, a new row is
                // added.
                if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                {
                    MergeSales(objDetail, lstSalesDetail[0], sku);
                }
                else
                {
                    AddNewUCSalesRow(objDetail, AddValue);
                }
            }

            #region 添加附属购物车品记录
            // Secondary cart records are added after either a merge or a new row, but only when
            // AddValue is true.
            if (AddValue)
            {
                AddSecondary(objDetail);
            }
            #endregion

            // The overlay step runs for every line passed in, whether it was merged or added as a
            // new row.
            ComPrintDjStrOverlay dj = SysConfig.GetInstance().ComPrintDjStr;
            dj.DjStrOverlay(objDetail, "0", null, null);
        }


        private void MergeSales(SalesDetailMaster objDetail, SalesDetailMaster salesDetail, params object[] sku)
        {
            // In sale mode a merge adds the full scanned quantity for special-reform items and for
            // price or quantity entry items, and adds the scanned quantity for all others. In
            // return mode a merge subtracts the size of the scanned quantity.
            if (BaseForm.SalesMode)
            {
                if (objDetail.SpecialReforms)
                {
                    salesDetail.SalesQty += objDetail.SalesQty;
                }
                else
                {
                    if (objDetail.PriceQtyType == UnPriceQtyType.UnPriceAndQty || objDetail.PriceQtyType == UnPriceQtyType.UnPriceQty || objDetail.PriceQtyType == UnPriceQtyType.UnQtyPrice)
                    {
                        salesDetail.SalesQty += objDetail.SalesQty;
                    }
                    else
                    {
                        salesDetail.SalesQty += objDetail.SalesQty;
                    }
                }
            }
            else
            {
                // In return mode the magnitude is subtracted, so a row at -2 and a scan of -1 give
                // -3. In sale mode, 2 plus 1 gives 3.
                salesDetail.SalesQty -= Math.Abs(objDetail.SalesQty);
            }
            // When the params array is empty (or null), the whole list is refreshed and the merged
            // row becomes the current row. When extra sku arguments are passed, no refresh happens
            // here.
            if (sku == null || sku.Count() == 0)
            {
                UcFreshSalesRowList.RefreashAllData();
                UcFreshSalesRowList.GetCurrentSalesRow(salesDetail);
                CurrentSalesRow = UcFreshSalesRowList.CurrentSalesRow;
            }


        }
    }
}
