/*
 * Adds a scanned sales line to the current sale's item list, either as a new row or by raising the
 * quantity of a row already in the list. AddSalesItem picks the path from several inputs:
 * configuration (merge mode, merge item type, grid sort order), the item's measure flag and price
 * quantity type, and its promotion and discount fields. MergeSales then adjusts the matched row's
 * SalesQty, and AddSecondScreenSalesItem forwards newly inserted rows to the configured customer
 * display. All three work on G_SaleHGridInfo.SalesItemList, whose order depends on IsGridItemSort.
 * Merged items are not inserted and not sent to the second screen from here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : DrasaRia.BaseForm
    {
        #region 调用方法

        /// <summary>
        /// 添加商品信息
        /// </summary>
        /// <param name="objDetail"></param>
        private void AddSalesItem(SalesDetailMaster objDetail, bool IsMerge = true)
        {
            // IsGridItemSort decides row placement for every insert below: false puts the newest
            // row at index 0, true appends it.
            bool blnSortGrid = SysConfig.GetInstance().G_uiConfig.IsGridItemSort;

            //不合并单据或存在免费商品时，直接加入明细
            if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NoMerge
                || objDetail.FreeGoods || !IsMerge || string.Compare(objDetail.MeasureFlag, "Z", true) == 0
                || string.Compare(objDetail.MeasureFlag, "J", true) == 0)//非合并方式，直接加入
            {
                // In the non-merging branch, a delete flag, restarted electronic accumulation, a J
                // flag or a limited item always produce a new row, before any merge-type check.
                if (DelFlag || SysConfig.GetInstance().SysINIData.IsRestartElecAccum || string.Compare(objDetail.MeasureFlag, "J", true) == 0 || objDetail.IsLimitItem) //变动处理
                {
                    // LineNo comes from the count before insertion, so with 3 rows the new one
                    // gets 4, whether it is inserted at index 0 or appended.
                    objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;

                    if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                    else G_SaleHGridInfo.SalesItemList.Add(objDetail);

                    // Only inserted rows reach the second screen; merged items return earlier
                    // through MergeSales.
                    AddSecondScreenSalesItem(objDetail);
                    return;
                }

                // From here only Z items under merge item type "1" can still merge; every other
                // item in this branch becomes a new row.
                if (SysConfig.GetInstance().SysINIData.MergeItemType == "1")//不单品合并
                {
                    // string.Compare with ignoreCase accepts "Z" or "z", while the match filters
                    // below compare flags with case-sensitive Equals.
                    if (string.Compare(objDetail.MeasureFlag, "Z", true) == 0)//唯一码逻辑
                    {
                        List<SalesDetailMaster> mergeSaleList = new List<SalesDetailMaster>();
                        // If MergeSales is neither NoMerge nor MergeByCode, neither branch
                        // returns, and the item is added by the fall-through insert at the end of
                        // the method.
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NoMerge)
                        {
                            objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                            if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                            else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                            AddSecondScreenSalesItem(objDetail);
                            return;
                        }
                        else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.MergeByCode)//合并
                        {
                            // Rows with this literal code also need the same ItemName, and both
                            // rows must carry MeasureFlag "P".
                            if (objDetail.ItemCode.Equals("999999999")) //没码商品
                            {
                                mergeSaleList = G_SaleHGridInfo.SalesItemList.FindAll(x =>
                                {
                                    // Only rows whose quantity or amount may be changed are
                                    // candidates; a row with AllowChangeQtyAmt false is never
                                    // merged into.
                                    if (x.AllowChangeQtyAmt && x.ItemCode.Equals(objDetail.ItemCode)) //只允许合并修改数量或金额商品
                                    {
                                        if (x.SalesPrice.Equals(objDetail.SalesPrice) && x.ItemName.Equals(objDetail.ItemName) && x.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P")) //去掉书本类流水号逻辑
                                        {
                                            // A candidate with an amount discount, a group id or a
                                            // fixed full original price merges only when both rows
                                            // are discountable and changeable, or when neither row
                                            // has a PromCode; a candidate without these merges at
                                            // once.
                                            if (x.IsDiscountAmount || !string.IsNullOrEmpty(x.GroupId) || x.FixedFullOrgPrice)
                                            {
                                                if (!(x.IsDiscount && x.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt))
                                                {
                                                    return string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(x.PromCode);
                                                }
                                            }
                                            return true;
                                        }
                                    }

                                    return false;
                                });
                            }
                            else //一般商品
                            {
                                mergeSaleList = G_SaleHGridInfo.SalesItemList.FindAll(x =>
                                {
                                    if (x.AllowChangeQtyAmt && x.ItemCode.Equals(objDetail.ItemCode)) //只允许合并修改数量或金额商品
                                    {
                                        // Besides code and price, both rows need MeasureFlag
                                        // exactly "Z", and the incoming item must not be an
                                        // ElecBar item.
                                        if (x.SalesPrice.Equals(objDetail.SalesPrice) && x.MeasureFlag.Equals("Z") && objDetail.MeasureFlag.Equals("Z") && !objDetail.ElecBar)
                                        {
                                            // lyRate equality is required in effect: when the
                                            // rates differ, the negated inner test is true and the
                                            // returned expression is false. Example: candidate
                                            // lyRate 0.5, incoming 1.0, outer test true, inner
                                            // negation true, result false.
                                            if (x.IsDiscountAmount || !string.IsNullOrEmpty(x.GroupId) || x.FixedFullOrgPrice || x.lyRate != objDetail.lyRate)
                                            {
                                                if (!(x.IsDiscount && x.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && x.lyRate == objDetail.lyRate))
                                                {
                                                    return string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(x.PromCode) && x.lyRate == objDetail.lyRate;
                                                }
                                            }
                                            return true; 
                                        }
                                    }

                                    return false;
                                });
                            }

                            // FindAll keeps list order, so the first match is the row nearest
                            // index 0. That is the newest matching row when IsGridItemSort is off
                            // and the oldest when it is on.
                            if (mergeSaleList != null && mergeSaleList.Count > 0)
                            {
                                // A non-empty stkmapCode other than "0" blocks merging even when a
                                // candidate was found, and the item becomes its own row.
                                if (string.IsNullOrEmpty(objDetail.stkmapCode) || (!string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("0")))
                                {
                                    MergeSales(objDetail, mergeSaleList[0]);
                                    return;
                                }
                            }

                            // Reached when no candidate matched or when stkmapCode blocked the
                            // merge.
                            objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                            if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                            else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                            AddSecondScreenSalesItem(objDetail);
                            return;

                        }
                    }
                    else //做普通商品逻辑
                    {
                        // Non-Z items under merge item type "1" are not merged in this branch.
                        objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                        if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                        else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                        AddSecondScreenSalesItem(objDetail);
                        return;
                    }
                }
                else
                {
                    // Any merge item type other than "1" adds the item as a new row.
                    objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                    if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                    else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                    AddSecondScreenSalesItem(objDetail);
                    return;
                }
            }

            //称重销售不合并，或单位数量商品合并、不合并
            else if (objDetail.PriceQtyType == UnPriceQtyType.BaseUnit)
            {
                // Flags are compared case-sensitively here. Other flags skip to the final insert
                // at the end of the method, as does any item whose PriceQtyType is not BaseUnit.
                if (objDetail.MeasureFlag.Equals("P") || objDetail.MeasureFlag.Equals("S")) //加入普通商品和散装商品逻辑
                {
                    // An empty list always yields a new row, because there is nothing to merge
                    // into.
                    if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0)
                    {
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NoMerge)
                        {
                            objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                            if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                            else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                            AddSecondScreenSalesItem(objDetail);
                            return;
                        }
                        else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.MergeByCode)//合并
                        {
                            //合并商品
                            List<SalesDetailMaster> mergeSaleList = new List<SalesDetailMaster>();

                            if (objDetail.ItemCode.Equals("999999999")) //没码商品
                            {
                                // Code-less items merge only when IsNoCodeMerger is set; otherwise
                                // mergeSaleList stays empty and a new row is added.
                                if (SysConfig.GetInstance().SysINIData.IsNoCodeMerger)
                                {
                                    mergeSaleList = G_SaleHGridInfo.SalesItemList.FindAll(x =>
                                    {
                                        if (x.AllowChangeQtyAmt && x.ItemCode.Equals(objDetail.ItemCode)) //只允许合并修改数量或金额商品
                                        {
                                            if (x.SalesPrice.Equals(objDetail.SalesPrice) && x.ItemName.Equals(objDetail.ItemName) && x.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P")) //去掉书本类流水号逻辑
                                            {
                                                if (x.IsDiscountAmount || !string.IsNullOrEmpty(x.GroupId) || x.FixedFullOrgPrice)
                                                {
                                                    if (!(x.IsDiscount && x.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt))
                                                    {
                                                        return string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(x.PromCode);
                                                    }
                                                }
                                                return true;
                                            }
                                        }

                                        return false;
                                    });
                                }
                            }
                            else //一般商品
                            {
                                mergeSaleList = G_SaleHGridInfo.SalesItemList.FindAll(x =>
                                {
                                    if (x.AllowChangeQtyAmt && x.ItemCode.Equals(objDetail.ItemCode)) //只允许合并修改数量或金额商品
                                    {
                                        // && binds tighter than ||, so the !x.ElecBar check
                                        // applies only to the S/S pairing; two P rows match
                                        // whatever the candidate's ElecBar value.
                                        if (x.SalesPrice.Equals(objDetail.SalesPrice)
                                        && ((x.MeasureFlag.Equals("P") && objDetail.MeasureFlag.Equals("P")) || (x.MeasureFlag.Equals("S") && objDetail.MeasureFlag.Equals("S")) && !x.ElecBar))
                                        {
                                            // An incoming ElecBar item matches no candidate in
                                            // this branch.
                                            if (!objDetail.ElecBar)
                                            {
                                                // Same promotion, discount and lyRate rules as in
                                                // the Z search above.
                                                if (x.IsDiscountAmount || !string.IsNullOrEmpty(x.GroupId) || x.FixedFullOrgPrice || x.lyRate != objDetail.lyRate)
                                                {
                                                    if (!(x.IsDiscount && x.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && x.lyRate == objDetail.lyRate))
                                                    {
                                                        return string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(x.PromCode) && x.lyRate == objDetail.lyRate;
                                                    }
                                                }
                                                return true;
                                            }

                                        }
                                    }

                                    return false;
                                });
                            }

                            if (mergeSaleList != null && mergeSaleList.Count > 0)
                            {
                                if (string.IsNullOrEmpty(objDetail.stkmapCode) || (!string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("0")))
                                {
                                    MergeSales(objDetail, mergeSaleList[0]);
                                    return;
                                }
                            }

                            objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                            if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                            else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                            AddSecondScreenSalesItem(objDetail);
                            return;

                        }
                        else
                        {
                            // For any other merge mode only the row at index 0 is checked. That is
                            // the most recently inserted row when IsGridItemSort is off and the
                            // first row when it is on.
                            SalesDetailMaster lastSalesDetail = G_SaleHGridInfo.SalesItemList[0]; //加载最后一条记录
                            // Item codes compare case-insensitively, prices exactly.
                            if ((string.Compare(lastSalesDetail.ItemCode, objDetail.ItemCode, true) == 0) && lastSalesDetail.SalesPrice == objDetail.SalesPrice)
                            {
                                // Because && binds tighter than ||, this merges in three cases:
                                // the row has no amount discount, group or fixed full price; both
                                // rows are discountable and changeable; or neither has a PromCode.
                                // Unlike the MergeByCode search, lyRate and stkmapCode are not
                                // checked.
                                if (!lastSalesDetail.IsDiscountAmount && string.IsNullOrEmpty(lastSalesDetail.GroupId) && !lastSalesDetail.FixedFullOrgPrice
                                    || (lastSalesDetail.IsDiscount && lastSalesDetail.AllowChangeQtyAmt && objDetail.IsDiscount && objDetail.AllowChangeQtyAmt)
                                    || (string.IsNullOrEmpty(objDetail.PromCode) && string.IsNullOrEmpty(lastSalesDetail.PromCode)))
                                {
                                    MergeSales(objDetail, lastSalesDetail);
                                    return;
                                }
                            }

                            objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                            if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                            else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                            AddSecondScreenSalesItem(objDetail);
                            return;
                        }
                    }
                    else
                    {
                        // Reached when the list is empty.
                        objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
                        if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
                        else G_SaleHGridInfo.SalesItemList.Add(objDetail);
                        AddSecondScreenSalesItem(objDetail);
                        return;
                    }
                }
            }

            // Fall-through insert for items outside both branches: non-BaseUnit items, BaseUnit
            // items with flags other than P or S, and Z items under a merge mode other than
            // NoMerge or MergeByCode.
            objDetail.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
            if (!blnSortGrid) G_SaleHGridInfo.SalesItemList.Insert(0, objDetail);
            else G_SaleHGridInfo.SalesItemList.Add(objDetail);
            AddSecondScreenSalesItem(objDetail);
        }

        /// <summary>
        /// 合并单据销售明细,将新获取对象合并到商品单据中
        /// </summary>
        /// <param name="objDetail"></param>
        private void MergeSales(SalesDetailMaster objDetail, SalesDetailMaster salesDetail)
        {
            //合并单据
            if (SalesMode)
            {
                //特殊改价，直接累加数量
                if (objDetail.SpecialReforms)
                {
                    // With SalesMode on, specially repriced items add the incoming SalesQty to the
                    // target row, e.g. 2 plus 3 gives 5.
                    salesDetail.SalesQty += objDetail.SalesQty;
                    return;
                }

                // Z target rows under merge item type "1" also add the full incoming quantity.
                if (SysConfig.GetInstance().SysINIData.MergeItemType == "1" && salesDetail.MeasureFlag.Equals("Z"))
                {
                    salesDetail.SalesQty += objDetail.SalesQty;
                    return;
                }

                // P target rows add the incoming quantity only when IsItemSelectUpdateQty is set.
                if (SysConfig.GetInstance().SysINIData.IsItemSelectUpdateQty && salesDetail.MeasureFlag.Equals("P")) //合并数量
                {
                    salesDetail.SalesQty += objDetail.SalesQty;
                    return;
                }

                // In every other case the target grows by exactly one, whatever the incoming
                // SalesQty. When SalesMode is off, the target instead drops by one.
                salesDetail.SalesQty += 1;
            }
            else salesDetail.SalesQty -= 1;
        }

        /// <summary>
        /// Pushes an inserted row to the customer display only when a second-screen config exists
        /// and IsOenScreen is true. The NotOpen type returns early, and VideoScreen and WLedScreen
        /// each go to a different form.
        /// </summary>
        private void AddSecondScreenSalesItem(SalesDetailMaster objDetail)
        {
            //当前第二屏不为空
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                //不显示屏幕不执行
                if (SysConfig.SecondType == ScreenType.NotOpen) return;

                //走写屏方式
                if (SysConfig.SecondType == ScreenType.VideoScreen)
                {
                    // The display form receives the whole list, the new row, the page size, the
                    // line number and the running total, always tagged CashType.Sales.
                    SysConfig.GetInstance().G_frmSecondScreen.AddItem(G_SaleHGridInfo.SalesItemList, objDetail, GetPageSize(), GetLineNo(), G_SaleHGridInfo.ShopTTLSalesAmt, CashType.Sales);

                }

                //走接收屏方式
                if (SysConfig.SecondType == ScreenType.WLedScreen)
                {
                    // The same arguments go to the WLedScreen form; any other screen type gets
                    // nothing.
                    SysConfig.G_frmSecondaryScreenNew.AddItem(G_SaleHGridInfo.SalesItemList, objDetail, GetPageSize(), GetLineNo(), G_SaleHGridInfo.ShopTTLSalesAmt, CashType.Sales);
                }

            }
        }


        #endregion
    }
}
