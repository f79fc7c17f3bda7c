/*
 * Re-prices the lines of a sales basket under special-price (SALE) promotions and hands
 * buy-give-discount promotions to their own calculators. A working list of eligible lines is
 * filtered from the basket, its stale promotion state is cleared, and customer prices can be
 * re-applied before any promotion runs. Each SALE promotion then gives its price through
 * CalcSalesBySpecial, under a minimum total quantity (DAY), a per-item unit cap (TIMES/YF) or no
 * condition. When a cap splits a line, the leftover part is returned in resultLstSales. Lines in
 * the working list are the same objects as in lstSalesDetail, so every change lands on the basket.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TLog.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// objDetail is treated as a line outside lstSalesDetail: it is appended to the working
        /// list and its amount is added to the retail total. SALE promotions are applied only when
        /// objDetail is null. calcAgain decides whether buy-give-discount lines are cleared and
        /// recalculated and whether customer prices are refreshed first.
        /// </summary>
        public static void RefreshSingleSkuProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, List<PromHMaster> lstProm, ref List<SalesDetailMaster> resultLstSales, SalesDetailMaster objDetail = null, bool calcAgain = true)
        {
            List<SalesDetailMaster> LstSalesDetail = null;
            // The two filters share most exclusions: lines with a single discount price, free
            // goods, special-limit, limit-by-amount-time and limit items. With ElecIsDiscount on
            // they also drop TimesDKGoods and IsUseBarAmt lines; with it off they drop ElecBar and
            // IsUseAmtQty lines instead. Ordering by LineNo makes quantity caps go to lines in
            // basket order.
            if (SysConfig.ElecIsDiscount)
            {
                LstSalesDetail = lstSalesDetail.FindAll((SalesDetailMaster p) => p.SingleDiscPrice == 0m && !p.FreeGoods && !p.TimesDKGoods && !p.SpecialLimit && !p.IsUseBarAmt && p.NoVNDisType != BaseNoVNDisType.LimitByAmtTime && !p.IsLimitItem).OrderBy((SalesDetailMaster p) => p.LineNo).ToList();
            }
            else
            {
                LstSalesDetail = lstSalesDetail.FindAll((SalesDetailMaster p) => p.SingleDiscPrice == 0m && !p.FreeGoods && !p.ElecBar && !p.IsUseAmtQty && !p.SpecialLimit && p.NoVNDisType != BaseNoVNDisType.LimitByAmtTime && !p.IsLimitItem).OrderBy((SalesDetailMaster p) => p.LineNo).ToList();
            }
            // With no promotions passed in, the customer's verified BASE promotions are loaded,
            // and nothing is changed if there are none.
            if (lstProm == null)
            {
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.BASE);
                if (lstProm == null || lstProm.Count == 0)
                {
                    return;
                }
            }
            // When objDetail's item already sits in the basket under a SALE promotion covering it,
            // those lines are cleared and the method returns without pricing anything else. The
            // item match is case-insensitive against the promotion but exact against the lines.
            if (objDetail != null)
            {
                bool found = false;
                foreach (PromHMaster objProm in lstProm)
                {
                    if (objProm.PromTypeE == PromTypeEnum.SALE && objProm.lstPromItem.FirstOrDefault((PromItemMaster p) => string.Compare(p.ItemCode, objDetail.ItemCode, ignoreCase: true) == 0) != null && LstSalesDetail != null && LstSalesDetail.Count > 0)
                    {
                        LstSalesDetail.ForEach(delegate (SalesDetailMaster p)
                        {
                            if (p.PromType == PromTypeEnum.SALE && p.ItemCode == objDetail.ItemCode && p.PromCode.Equals(objProm.PromCode))
                            {
                                ClearSalesByProm(p);
                                found = true;
                            }
                        });
                    }
                }
                if (found)
                {
                    return;
                }
            }
            // Records that objDetail was already appended in the calcAgain branch, so the check
            // further down does not add it twice.
            bool needAddDetail = false;
            if (LstSalesDetail != null && LstSalesDetail.Count > 0)
            {
                LstSalesDetail.ForEach(delegate (SalesDetailMaster p)
                {
                    // Because && binds tighter than ||, calcAgain only qualifies BUY_GIVE_DISCOUNT
                    // lines. The other listed promotion types, and any promoted line with
                    // FixedFullOrgPrice, are always cleared, so each SALE promotion below starts
                    // from unpromoted lines.
                    if (p.PromType == PromTypeEnum.SALE || p.PromType == PromTypeEnum.BUY_GIVE_DISCOUNT && calcAgain || p.PromType == PromTypeEnum.PRICE || p.PromType == PromTypeEnum.COST || p.PromType == PromTypeEnum.COST_RESERVE || p.PromType == PromTypeEnum.JEAT || p.PromType == PromTypeEnum.FULL_CUT || (!string.IsNullOrEmpty(p.PromCode) && p.FixedFullOrgPrice))
                    {
                        ClearSalesByProm(p);
                    }
                });
                if (calcAgain)
                {
                    if (objDetail != null)
                    {
                        LstSalesDetail.Add(objDetail);
                        needAddDetail = true;
                    }
                    // Customer prices are restored on the whole working list, objDetail included,
                    // before special prices are compared against them.
                    RefreshCustPrice(LstSalesDetail, objCust);
                }
            }
            // Covers an empty working list or calcAgain off, so objDetail is still evaluated by
            // the buy-give-discount calculators.
            if (objDetail != null && !needAddDetail)
            {
                LstSalesDetail.Add(objDetail);
            }
            if (LstSalesDetail == null || LstSalesDetail.Count == 0)
            {
                return;
            }
            // Free-goods and TimesDKGoods lines that belong to no group are taken out of the
            // working list, so the promotion loop never prices them.
            LstSalesDetail.RemoveAll((SalesDetailMaster p) => (p.FreeGoods || p.TimesDKGoods) && string.IsNullOrEmpty(p.GroupId));
            decimal ttlRetailAmt = decimal.Round(lstSalesDetail.Sum((SalesDetailMaster p) => p.RetailPrice * p.SalesQty), 3);
            if (objDetail != null)
            {
                ttlRetailAmt += decimal.Round(objDetail.RetailPrice * objDetail.SalesQty, 3);
            }
            // SALE promotions are handled inline. BUY_GIVE_DISCOUNT is delegated only when
            // calcAgain is set, and every other type is skipped.
            foreach (PromHMaster objProm2 in lstProm)
            {
                if (objProm2.PromTypeE == PromTypeEnum.SALE)
                {
                    if (objDetail == null)
                    {
                        // Collects the distinct basket item codes this promotion covers, with a
                        // case-sensitive match. A promotion covering nothing in the basket is
                        // skipped.
                        List<string> lstItems = null;
                        foreach (SalesDetailMaster objSale in LstSalesDetail)
                        {
                            if (objProm2.lstPromItem.Find((PromItemMaster p) => p.ItemCode.Equals(objSale.ItemCode)) != null)
                            {
                                if (lstItems == null)
                                {
                                    lstItems = new List<string>();
                                }
                                lstItems.Add(objSale.ItemCode);
                            }
                        }
                        if (lstItems == null || lstItems.Count == 0)
                        {
                            continue;
                        }
                        lstItems = lstItems.Distinct().ToList();
                        List<SalesDetailMaster> lstSales = new List<SalesDetailMaster>();
                        lstItems.ForEach(delegate (string itemCode)
                        {
                            // Only lines with no promotion type and no code qualify, so a line
                            // priced by an earlier SALE promotion in this loop is not taken again
                            // by a later one.
                            List<SalesDetailMaster> list = LstSalesDetail.FindAll((SalesDetailMaster sale) => sale.ItemCode.Equals(itemCode) && sale.PromType == PromTypeEnum.NONE && string.IsNullOrEmpty(sale.PromCode));
                            if (list != null && list.Count > 0)
                            {
                                lstSales.AddRange(list);
                            }
                        });
                        foreach (SalesDetailMaster sale2 in lstSales)
                        {
                            PromItemMaster objItem = objProm2.lstPromItem.FirstOrDefault((PromItemMaster p) => string.Compare(p.ItemCode, sale2.ItemCode, ignoreCase: true) == 0);
                            if (objItem == null)
                            {
                                continue;
                            }
                            // ttlQty counts the units already given the special price under the
                            // TIMES/YF cap and restarts for each candidate line.
                            decimal ttlQty = 0.0m;
                            decimal fullQty;
                            // For DAY promotions with a positive FullAmount, that value is a
                            // minimum total quantity across all of the promotion's items in the
                            // basket. It is captured into fullQty inside the condition.
                            if (objProm2.DateRangeType == LimitDateRangeType.DAY && (fullQty = objProm2.FullAmount.GetValueOrDefault()) > 0m)
                            {
                                List<string> lstCodes = new List<string>();
                                objProm2.lstPromItem.ForEach(delegate (PromItemMaster p)
                                {
                                    lstCodes.Add(p.ItemCode);
                                });
                                // Wrapping the codes in commas makes the Contains check below
                                // match whole codes only: ",A1,B2," contains ",A1," but not ",A,".
                                string strCodes = "," + string.Join(",", lstCodes) + ",";
                                // Lines already priced on SALE in earlier passes of this loop
                                // count toward the threshold together with the still-unpromoted
                                // ones, as long as item type, measure flag and the free/limit
                                // flags allow it.
                                List<SalesDetailMaster> items2 = lstSales.FindAll((SalesDetailMaster p) => ((string.IsNullOrEmpty(p.PromCode) && !p.IsDiscount) || (!string.IsNullOrEmpty(p.PromCode) && p.IsDiscount && p.PromType == PromTypeEnum.SALE)) && strCodes.Contains("," + p.ItemCode + ",") && (p.ItemTypeE == ItemsType.NORMAL || p.ItemTypeE == ItemsType.DISCOUNT) && (p.FlagType == MeasureFlagType.RULE || p.FlagType == MeasureFlagType.NOT_DISCOUNT
                                    || p.FlagType == MeasureFlagType.ONLY_DISCOUNT) && p.SingleDiscPrice == 0m && !p.FreeGoods && !p.TimesDKGoods && !p.SpecialLimit);
                                if (items2 != null && items2.Count > 0)
                                {
                                    // Example: FullAmount 3 with candidate quantities 1 and 2 sums
                                    // to 3, so the unpromoted lines get the special price. With
                                    // quantities summing to 2, every candidate is cleared and
                                    // returned to customer price.
                                    if (items2.Sum((SalesDetailMaster p) => p.SalesQty) >= fullQty)
                                    {
                                        List<SalesDetailMaster> lstSalesTemp = items2.FindAll((SalesDetailMaster p) => string.IsNullOrEmpty(p.PromCode) && !p.IsDiscount && (p.ItemTypeE == ItemsType.NORMAL || p.ItemTypeE == ItemsType.DISCOUNT) && strCodes.Contains(p.ItemCode) && (p.FlagType == MeasureFlagType.RULE || p.FlagType == MeasureFlagType.NOT_DISCOUNT || p.FlagType == MeasureFlagType.ONLY_DISCOUNT) && p.SingleDiscPrice == 0m && !p.FreeGoods && !p.TimesDKGoods && !p.SpecialLimit);
                                        if (lstSalesTemp != null && lstSalesTemp.Count != 0)
                                        {
                                            lstSalesTemp.ForEach(delegate (SalesDetailMaster p)
                                            {
                                                PromItemMaster promItemMaster = objProm2.lstPromItem.FirstOrDefault((PromItemMaster pItem) => string.Compare(pItem.ItemCode, p.ItemCode, ignoreCase: true) == 0);
                                                if (promItemMaster != null)
                                                {
                                                    // Old promotion records are dropped before the line
                                                    // is re-priced.
                                                    if (p.SalesPromList != null)
                                                    {
                                                        p.SalesPromList.Clear();
                                                    }
                                                    CalcSalesBySpecial(objProm2, promItemMaster, p, objCust, lstSales, ttlRetailAmt);
                                                }
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Below the threshold, lines priced by an earlier pass
                                        // lose the special price again, so a partial quantity
                                        // never keeps it.
                                        items2.ForEach(delegate (SalesDetailMaster p)
                                        {
                                            ClearSalesByProm(p);
                                        });
                                        RefreshCustPrice(items2, objCust);
                                    }
                                }
                            }
                            else if (objProm2.DateRangeType == LimitDateRangeType.TIMES || objProm2.DateRangeType == LimitDateRangeType.YF)
                            {
                                // limitCustQty caps how many units of this item get the special
                                // price. Zero or less means no cap, and the single line is priced
                                // directly.
                                decimal limitCustQty = objItem.limitCustQty;
                                if (limitCustQty > 0m)
                                {
                                    // items3 holds this item's lines already on the SALE price.
                                    // Once their quantity reaches the cap, the remaining
                                    // unpromoted lines of the item are cleared through the
                                    // customer overload.
                                    List<SalesDetailMaster> items3 = lstSales.FindAll((SalesDetailMaster p) => p.ItemCode.Equals(objItem.ItemCode) && p.PromType == PromTypeEnum.SALE && !string.IsNullOrEmpty(p.PromCode) && p.IsDiscount && p.SingleDiscPrice == 0m);
                                    if (items3.Sum((SalesDetailMaster p) => p.SalesQty) >= limitCustQty)
                                    {
                                        List<SalesDetailMaster> salesTemp = lstSales.FindAll((SalesDetailMaster p) => p.ItemCode.Equals(objItem.ItemCode) && p.PromType != PromTypeEnum.SALE && string.IsNullOrEmpty(p.PromCode) && p.SingleDiscPrice == 0m && !p.IsDiscount);
                                        if (salesTemp != null)
                                        {
                                            salesTemp.ForEach(delegate (SalesDetailMaster p)
                                            {
                                                ClearSalesByProm(p, 0m, objCust);
                                            });
                                        }
                                    }
                                    else
                                    {
                                        List<SalesDetailMaster> items4 = lstSales.FindAll((SalesDetailMaster p) => p.ItemCode.Equals(objItem.ItemCode) && p.PromType != PromTypeEnum.SALE && string.IsNullOrEmpty(p.PromCode) && p.SingleDiscPrice == 0m && !p.IsDiscount);
                                        // An unpromoted line whose quantity equals the cap exactly
                                        // takes the whole allowance, and the item's promoted lines
                                        // are cleared so the cap is not spread over lines.
                                        // Example: cap 2, promoted line qty 1, unpromoted line qty
                                        // 2 → the qty 1 line is cleared and the qty 2 line gets
                                        // the special price.
                                        SalesDetailMaster objSales = items4.FirstOrDefault((SalesDetailMaster p) => p.SalesQty == limitCustQty);
                                        if (objSales != null)
                                        {
                                            items3.ForEach(delegate (SalesDetailMaster p)
                                            {
                                                ClearSalesByProm(p, 0m, objCust);
                                            });
                                            CalcSalesBySpecial(objProm2, objItem, objSales, objCust, lstSales, ttlRetailAmt);
                                        }
                                        else
                                        {
                                            // Lines are granted in LineNo order until the cap is
                                            // used. Example: cap 5, lines qty 2 and 4 → the first
                                            // line is priced whole (ttlQty 2), and the second is
                                            // split into 3 promoted units and a clone of 1.
                                            foreach (SalesDetailMaster sales in items4)
                                            {
                                                if (ttlQty >= limitCustQty)
                                                {
                                                    break;
                                                }
                                                decimal total = sales.SalesQty;
                                                decimal used;
                                                if (total + ttlQty <= limitCustQty)
                                                {
                                                    used = total;
                                                    CalcSalesBySpecial(objProm2, objItem, sales, objCust, lstSales, ttlRetailAmt);
                                                }
                                                else
                                                {
                                                    used = limitCustQty - ttlQty;
                                                    // The subtraction must come before the clone so that
                                                    // the clone carries the remainder (total − used).
                                                    // The line is then reset to the capped quantity.
                                                    sales.SalesQty -= used;
                                                    SalesDetailMaster objOld = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sales);
                                                    sales.SalesQty = used;
                                                    CalcSalesBySpecial(objProm2, objItem, sales, objCust, lstSales, ttlRetailAmt);
                                                    // The clone goes back to non-promotional pricing,
                                                    // gets a new id and the SpecialReforms mark, and is
                                                    // handed to the caller through resultLstSales, since
                                                    // it is in none of the lists here.
                                                    ClearSalesByProm(objOld, 0m, objCust);
                                                    objOld.id = Utils.GuidToStringID();
                                                    objOld.IsJoinPoint = objProm2.IsJoinPoint;
                                                    objOld.SpecialReforms = true;
                                                    if (resultLstSales == null)
                                                    {
                                                        resultLstSales = new List<SalesDetailMaster>();
                                                    }
                                                    resultLstSales.Add(objOld);
                                                    // The cap is now exhausted, so no later line of this
                                                    // item is priced.
                                                    break;
                                                }
                                                ttlQty += used;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    CalcSalesBySpecial(objProm2, objItem, sale2, objCust, lstSales, ttlRetailAmt);
                                }
                            }
                            else
                            {
                                // Other date-range types have no quantity rule: the line is
                                // cleared and then given the special price.
                                ClearSalesByProm(sale2);
                                CalcSalesBySpecial(objProm2, objItem, sale2, objCust, lstSales, ttlRetailAmt);
                            }
                        }
                    }
                }
                else
                {
                    if (objProm2.PromTypeE != PromTypeEnum.BUY_GIVE_DISCOUNT || !calcAgain)
                    {
                        continue;
                    }
                    // IsLimitDisCouple selects CalcLimitDisByTheSame, and otherwise
                    // CalcLimitDisCouple runs. Both get the working list and resultLstSales for
                    // any lines they create.
                    if (objProm2.IsLimitDisCouple)
                    {
                        CalcLimitDisByTheSame(objCust, LstSalesDetail, objProm2, ref resultLstSales);
                    }
                    else
                    {
                        CalcLimitDisCouple(objCust, LstSalesDetail, objProm2, ref resultLstSales);
                    }
                }
            }
        }

        /// <summary>
        /// Gives one line a promotion's special price. The promotion's ItemValue goes through
        /// ComparePrice, which also sees the customer, the basket and the retail total, so the
        /// final price can differ from the promotion value. Every price field gets that price and
        /// the line is locked against quantity or amount changes. DiscountByOne is retail minus
        /// price, rounded to 2 places: retail 12.50 and price 9.99 give 2.51.
        /// </summary>
        private static void CalcSalesBySpecial(PromHMaster objProm, PromItemMaster objItem, SalesDetailMaster objDetail, CustMaster objCust, List<SalesDetailMaster> lstSales, decimal ttlRetailAmt)
        {
            decimal promPurPrice = objItem.PurchasePrice.GetValueOrDefault();
            decimal lyRate = objItem.shoppeFixedRate;
            decimal itemPrice = ConvertData.GetDecimalValue(objItem.ItemValue);
            itemPrice = ComparePrice(objCust, objDetail, itemPrice, lstSales, ttlRetailAmt);
            objDetail.SalesPrice = itemPrice;
            objDetail.PromType = PromTypeEnum.SALE;
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            objDetail.DiscountByOne = decimal.Round(objDetail.RetailPrice - itemPrice, 2);
            objDetail.AllowChangeQtyAmt = false;
            objDetail.IsDiscount = true;
            objDetail.PromCode = objProm.PromCode;
            objDetail.IsJoinPoint = objProm.IsJoinPoint;
            // A positive promotional purchase price replaces CostPrice, and the previous cost is
            // kept in itemPurPrice.
            if (promPurPrice > 0m)
            {
                objDetail.promPurPrice = promPurPrice;
                objDetail.itemPurPrice = objDetail.CostPrice;
                objDetail.CostPrice = promPurPrice;
            }
            // The rate is stored only when it is strictly between 0 and 100. Otherwise the line
            // keeps its existing lyRate.
            if (lyRate > 0m && lyRate < 100m)
            {
                objDetail.lyRate = lyRate;
            }
            // The promotion record carries the per-unit discount and replaces any existing
            // records, so the line holds only this SALE entry. SalesPromList must be non-null at
            // this point.
            SalesPromMaster objSalesProm = GetSalesProm(objDetail, objProm, objCust, FreeGoodsType.NONE, objItem);
            objSalesProm.discountAmt = objDetail.DiscountByOne;
            objDetail.SalesPromList.Clear();
            objDetail.SalesPromList.Add(objSalesProm);
        }
    }
}
