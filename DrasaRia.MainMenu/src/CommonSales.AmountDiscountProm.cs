/*
 * Recalculates the store's amount-threshold discount ("full amount" promotions of type MultDisAmt)
 * over the current sale lines and records the order-level total in the shared
 * FullOrderDiscountAmt. RefreshShopByDisAmtProm filters the lines that may take the discount and
 * picks the lines each promotion covers. It clears their earlier promotion pricing, checks the
 * promotion's threshold and works out the discount amount. ShareShopDiscountAmt then spreads that
 * amount over the covered lines and rewrites their prices and promotion records. Lines used by one
 * promotion are removed from the candidate list, so a later promotion in lstProm cannot discount
 * them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;


namespace DrasaRia.MainMenu
{
    /// <summary>
    /// DM_SALE_DETAIL行操作类
    /// </summary>
    public partial class CommonSales
    {
        /// <summary>
        /// 重新计算门店折扣（满金额折扣）
        /// </summary>
        public static void RefreshShopByDisAmtProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, List<PromHMaster> lstProm, SalesDetailMaster objDetail = null)
        {

            // Reset first, so every early return below leaves the order-level discount at zero
            // rather than at a stale value.
            GetInstance().FullOrderDiscountAmt = 0M;
            if (lstSalesDetail == null || lstSalesDetail.Count == 0)
                return;

            List<SalesDetailMaster> LstSales = null;
            if(SysConfig.ElecIsDiscount)
            {
                // With ElecIsDiscount on, electronic-barcode lines pass without any extra
                // condition; the other eligibility tests are the same in both branches.
                LstSales = lstSalesDetail.FindAll(p => p.EnjoyVIPPrice && !p.IsDiscount && p.PromType != PromTypeEnum.BuyGift && p.SingleDiscPrice == 0M
                    && !p.SpecialLimit && p.NoVNDisType != BaseNoVNDisType.SPERATECOUPONS && p.NoVNDisType != BaseNoVNDisType.OFFMEMBER &&
                    p.NoVNDisType != BaseNoVNDisType.OFFMEMBERANDFIXPRICE && !p.IsLimitItem).OrderBy(p => p.LineNo).ToList();
            }
            else
            {
                // Here an electronic-barcode line qualifies only if its original amount is
                // positive, electronic customer pricing is active and a customer is present.
                LstSales = lstSalesDetail.FindAll(p => p.EnjoyVIPPrice && !p.IsDiscount && p.PromType != PromTypeEnum.BuyGift && p.SingleDiscPrice == 0M
                    && (!p.ElecBar || (p.ElecBar && p.ElecBarOrgSalesAmt > 0 && IsElecCustPrice && objCust != null))
                    && !p.SpecialLimit && p.NoVNDisType != BaseNoVNDisType.SPERATECOUPONS && p.NoVNDisType != BaseNoVNDisType.OFFMEMBER &&
                    p.NoVNDisType != BaseNoVNDisType.OFFMEMBERANDFIXPRICE && !p.IsLimitItem).OrderBy(p => p.LineNo).ToList();
            }

            if (LstSales == null || LstSales.Count == 0)
                return;

            // Promotions are looked up only when the caller passes none; a still-empty list means
            // nothing applies.
            if (lstProm == null || lstProm.Count == 0)
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.MultDisAmt);
            if (lstProm == null || lstProm.Count == 0)
                return;

            // Free goods and TimesDK goods are dropped only when they have no GroupId.
            LstSales.RemoveAll(p => p.FreeGoods && string.IsNullOrEmpty(p.GroupId));
            LstSales.RemoveAll(p => p.TimesDKGoods && string.IsNullOrEmpty(p.GroupId));
            if (objDetail != null)
            {
                // The extra line is appended after the eligibility filter, so it joins without
                // being tested here; it is tested only if the member-mode branch below refilters.
                LstSales.Add(objDetail);
            }

            if (LstSales == null || LstSales.Count == 0)
                return;

            BaseNoVNDisType disType = SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType;

            // In these member modes the whole order's retail value is compared with the customer's
            // usable recharge.
            if (disType == BaseNoVNDisType.MEMBERANDCOUPONS || disType == BaseNoVNDisType.OFFMEMBER
                || disType == BaseNoVNDisType.OFFMEMBERANDFIXPRICE)
            {
                // Sums every line of lstSalesDetail, eligible or not; for example, 10.000 × 3 plus
                // 5.000 × 2 gives 40.000.
                decimal curentMoney = decimal.Round(lstSalesDetail.Sum(p => p.RetailPrice * p.SalesQty), 3);
                if (objDetail != null)
                    curentMoney += decimal.Round(objDetail.RetailPrice * objDetail.SalesQty, 3);
                if (objCust != null && curentMoney > objCust.ttlUseRecharge)
                {
                    // When the order exceeds the recharge, every candidate loses its promotion
                    // pricing; in the two OFFMEMBER modes it is also tagged with that mode, so the
                    // refilter below drops it.
                    LstSales.ForEach(p => { ClearSalesByProm(p); if (disType == BaseNoVNDisType.OFFMEMBER || disType == BaseNoVNDisType.OFFMEMBERANDFIXPRICE) p.NoVNDisType = disType; });
                }

                if (SysConfig.ElecIsDiscount)
                {
                    LstSales = LstSales.FindAll(p => p.EnjoyVIPPrice && !p.IsDiscount && p.PromType != PromTypeEnum.BuyGift && p.SingleDiscPrice == 0M
                    && !p.SpecialLimit && p.NoVNDisType != BaseNoVNDisType.SPERATECOUPONS && p.NoVNDisType != BaseNoVNDisType.OFFMEMBER &&
                    p.NoVNDisType != BaseNoVNDisType.OFFMEMBERANDFIXPRICE).OrderBy(p => p.LineNo).ToList();
                }
                else
                {
                    LstSales = LstSales.FindAll(p => p.EnjoyVIPPrice && !p.IsDiscount && p.PromType != PromTypeEnum.BuyGift && p.SingleDiscPrice == 0M
                    && (!p.ElecBar || (p.ElecBar && p.ElecBarOrgSalesAmt > 0 && IsElecCustPrice && objCust != null))
                    && !p.SpecialLimit && p.NoVNDisType != BaseNoVNDisType.SPERATECOUPONS && p.NoVNDisType != BaseNoVNDisType.OFFMEMBER &&
                    p.NoVNDisType != BaseNoVNDisType.OFFMEMBERANDFIXPRICE).OrderBy(p => p.LineNo).ToList();
                }
            }

            if (LstSales == null || LstSales.Count == 0)
                return;

            // Running total of discount over all promotions that apply; it becomes
            // FullOrderDiscountAmt at the end.
            decimal nOrderDiscount = 0.00M;
            foreach (PromHMaster item in lstProm)
            {
                List<SalesDetailMaster> lstSd = new List<SalesDetailMaster>();
                if (string.Compare(item.ReductItemType, "ALL", true) == 0)
                {
                    // Shares the same list object as LstSales.
                    lstSd = LstSales;
                }
                else
                {
                    foreach (PromItemMaster objItem in item.lstPromItem)
                    {
                        if (string.Compare(item.ReductItemType, "SKU", true) == 0)
                        {
                            // SKU matches by item code, ignoring case.
                            lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
                        }
                        else if (string.Compare(item.ReductItemType, "BRAND", true) == 0)
                        {
                            // With a parent store, brand, category and vendor rules match the
                            // line's name against the rule's ItemCode. Otherwise they match the
                            // line's id against the rule's ItemId.
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
                            else
                                lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
                        }
                        else if (string.Compare(item.ReductItemType, "CATEGORY", true) == 0)
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
                            else
                                lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                        }
                        else if (string.Compare(item.ReductItemType, "VENDOR", true) == 0)
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.VendorName, objItem.ItemCode, true) == 0));
                            else
                                lstSd.AddRange(LstSales.FindAll(p => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
                        }
                    }
                }
                if (lstSd != null && lstSd.Count > 0)
                {
                    // A line matched by several promotion items would be added more than once, so
                    // duplicates are removed before the promotion's own selection is applied.
                    lstSd = lstSd.Distinct().ToList();
                    List<SalesDetailMaster> Curset = GetLstSalesByProm(lstSd, item);
                    if (Curset != null && Curset.Count > 0)
                    {
                        bool isDisPrice = false;
                        // With CustLapDisc and a customer, lines are cleared through the
                        // customer-aware overload, and isDisPrice repeats that choice for the
                        // lines modified below.
                        if (item.CustLapDisc && objCust != null)
                        {
                            isDisPrice = true;
                            Curset.ForEach(p =>
                            {
                                ClearSalesByProm(p, 0, objCust);
                                if (p.ElecBar && p.ElecBarOrgSalesAmt > 0 && IsElecCustPrice && objCust != null)
                                {
                                    AgainCalcBarPrice(objCust, p);
                                }
                            });
                        }
                        else
                        {
                            Curset.ForEach(p =>
                            {
                                ClearSalesByProm(p);
                                if (p.ElecBar && p.ElecBarOrgSalesAmt > 0 && IsElecCustPrice && objCust != null)
                                {
                                    AgainCalcBarPrice(objCust, p);
                                }
                            });
                        }

                        // The subtotal includes rounding amounts, the same base
                        // ShareShopDiscountAmt uses for its proportions.
                        decimal nSubAmt = Curset.Sum(p => p.ShopSalesAmt) + Curset.Sum(p => p.RoundAmt);
                        decimal fullAmt = item.FullAmount ?? 0.00M;
                        decimal reduceAmt = item.ReduceAmount ?? 0.00M;
                        decimal nConAmt = 0.00M;
                        // ReduceAmount is a percentage kept by the customer; nConAmt is the
                        // discount. A zero ReduceAmount makes the whole subtotal the discount, and
                        // a zero FullAmount means no threshold.
                        if (fullAmt == 0)
                        {
                            if (reduceAmt == 0)
                            {
                                nConAmt = nSubAmt;
                            }
                            else
                            {
                                // For example, a subtotal of 200.00 with ReduceAmount 80 gives
                                // 200.00 × 20 / 100 = 40.00 off.
                                nConAmt = decimal.Round(nSubAmt * ((100 - reduceAmt) / 100), 2);
                            }
                        }
                        else
                        {
                            if (reduceAmt == 0)
                            {
                                // Below the threshold, the promotion is skipped, but its lines
                                // have already had earlier promotion pricing cleared above.
                                if (nSubAmt < item.FullAmount.GetValueOrDefault())
                                    continue;
                                nConAmt = nSubAmt;
                            }
                            else
                            {
                                if (nSubAmt < item.FullAmount.GetValueOrDefault())
                                    continue;
                                nConAmt = decimal.Round(nSubAmt * ((100 - reduceAmt) / 100), 2);
                            }
                        }

                        // A zero or negative discount adds nothing and modifies no lines.
                        if (nConAmt <= 0)
                            continue;
                        else
                            nOrderDiscount += nConAmt;

                        List<SalesDetailMaster> lstModifyDetail = new List<SalesDetailMaster>();
                        foreach (SalesDetailMaster objDetailL in lstSd)
                        {
                            // Only lstSd lines that the promotion's selection kept (matched by id)
                            // are cleared again and passed on for the discount.
                            SalesDetailMaster objDetailR = Curset.Find(newItem => newItem.id.Equals(objDetailL.id));
                            if (objDetailR != null)
                            {
                                if (isDisPrice)
                                {
                                    ClearSalesByProm(objDetailL, 0, objCust);
                                }
                                else
                                {
                                    ClearSalesByProm(objDetailL);
                                }
                                if (objDetailR.ElecBar && objDetailR.ElecBarOrgSalesAmt > 0 && IsElecCustPrice && objCust != null)
                                {
                                    AgainCalcBarPrice(objCust, objDetailL);
                                }
                                lstModifyDetail.Add(objDetailL);
                            }
                        }
                        // The percentage is passed on so per-unit prices can be set from it.
                        ShareShopDiscountAmt(lstModifyDetail, nConAmt, item, objCust, reduceAmt);
                        // Lines used here leave the candidate pool, so later promotions in lstProm
                        // cannot discount them again.
                        lstModifyDetail.ForEach(p => LstSales.RemoveAll(pp => pp.id.Equals(p.id)));

                        if (string.Compare(item.ReductItemType, "ALL", true) == 0)
                        {
                            //整单级促销只能单次执行，否则优惠金额计算不正确
                            break;
                        }
                    }
                }
            }
            // Written once after all promotions, as the sum of every applied discount.
            GetInstance().FullOrderDiscountAmt = nOrderDiscount;

        }

        /// <summary>
        /// 将订单金额折让进行摊分到每个商品上
        /// </summary>
        /// <param name="lstSd">参与折扣商品</param>
        /// <param name="nOrderDiscount">折扣总额</param>
        /// <param name="objProm">促销活动</param>
        /// <param name="objCust">会员</param>
        private static void ShareShopDiscountAmt(List<SalesDetailMaster> lstSd, decimal nOrderDiscount, PromHMaster objProm, CustMaster objCust, decimal nReduceRadio)
        {
            // The proportion base is the same amount the caller used for the subtotal, so the
            // shares sum to nOrderDiscount.
            decimal nTotalAmt = lstSd.Sum(p => p.ShopSalesAmt + p.RoundAmt);
            decimal nDisAmt = nOrderDiscount;

            decimal nConDiscount = 0.00M;
            for (int i = 0; i < lstSd.Count; i++)
            {
                decimal nCon = 0.00M;
                SalesDetailMaster rst = lstSd[i];

                decimal nConAmt = rst.ShopSalesAmt + rst.RoundAmt;
                // The last line takes the remainder, so rounding never makes the total drift. For
                // example, 10.00 over three lines of 10.00 gives 3.33, 3.33 and 3.34.
                if (i == lstSd.Count - 1)
                {
                    nCon = nDisAmt - nConDiscount;
                }
                else
                {
                    // Proportional share rounded to cents; for example, 10.00 over lines of 30.00
                    // and 70.00 gives 3.00 here and 7.00 as the remainder.
                    nCon = decimal.Round(nDisAmt * nConAmt / nTotalAmt, 2);
                }

                // A zero-quantity or zero-share line keeps its prices, though its share still goes
                // into DiscountAmount and the running total.
                if (rst.SalesQty != 0 && nCon != 0)
                {
                    rst.SellingAmt = decimal.Round(nConAmt - nCon, 2);
                    rst.OrgSalesAmt = rst.SellingAmt;
                    if (nReduceRadio == 0)
                    {
                        // A zero percentage means the whole amount was discounted, so the unit
                        // price becomes zero.
                        rst.ShopSalesPrice = 0.000M;
                    }
                    else if (nReduceRadio > 0 && nReduceRadio < 100)
                    {
                        // For example, a retail price of 50.00 at 80 gives 40.00; with a customer
                        // lap discount the price is instead taken from the discounted amount
                        // divided by quantity.
                        rst.ShopSalesPrice = decimal.Round(rst.RetailPrice * (nReduceRadio / 100), 2);
                        if (objProm.CustLapDisc && objCust != null)
                            rst.ShopSalesPrice = decimal.Round(rst.SellingAmt / rst.SalesQty, 2);
                    }
                    else
                        rst.ShopSalesPrice = rst.ShopSalesPrice;
                    // Sale, selling and shop prices are kept equal after the discount.
                    rst.SalesPrice = rst.ShopSalesPrice;
                    rst.SellingPrice = rst.ShopSalesPrice;

                    rst.IsDiscountAmount = true;
                    rst.PromCode = objProm.PromCode;
                    rst.PromType = PromTypeEnum.MultDisAmt;
                    rst.IsJoinPoint = objProm.IsJoinPoint;

                    // Earlier promotion records are replaced by a single record for this
                    // promotion.
                    rst.SalesPromList.Clear();
                    SalesPromMaster objSale = GetSalesProm(rst, objProm, objCust, Common.FreeGoodsType.NoneFree);
                    // The record holds the per-unit discount; for example, 7.00 over 2 units gives
                    // 3.50.
                    objSale.discountAmt = decimal.Round(nCon / rst.SalesQty, 2);

                    rst.SalesPromList.Add(objSale);
                }

                // Adds to, rather than replaces, any discount the line already carried.
                rst.DiscountAmount = rst.DiscountAmount + nCon;
                nConDiscount += nCon;
            }
        }
    }
}
