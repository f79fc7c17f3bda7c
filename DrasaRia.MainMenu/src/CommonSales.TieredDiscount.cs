/*
 * Applies quantity-based discount promotions to sales lines that have no promotion yet. Units are
 * taken in alternating blocks: one block stays at full price and the next block is priced at the
 * promotion's item value, until too few eligible units remain. CalcLimitDisByTheSame works per
 * item code, with block sizes from the promotion's FullAmount and ReduceAmount. CalcLimitDisCouple
 * pools all promoted codes with blocks of one unit, taking the full-price unit from the highest
 * retail price and the discounted unit from the lowest. Both split a line that straddles a block
 * boundary by deep-cloning the leftover units into a new line, which is added to resultLstSales.
 * ExecuteCurDisCouple rewrites one line's prices, cost and promotion record.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 顾客单商品阶梯折扣算法
        /// <summary>
        /// 顾客单商品阶梯折扣算法
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="LstSalesDetail"></param>
        /// <param name="objProm"></param>
        /// <param name="resultLstSales"></param>
        private static void CalcLimitDisByTheSame(CustMaster objCust, List<SalesDetailMaster> LstSalesDetail, PromHMaster objProm, ref List<SalesDetailMaster> resultLstSales)
        {
            // A missing or non-positive FullAmount falls back to a block of one unit, and
            // ReduceAmount below does the same. Example: FullAmount null and ReduceAmount 3 give 1
            // and 3, which the next check rejects.
            decimal upperAmount = objProm.FullAmount ?? 0;
            if (upperAmount <= 0)
            {
                upperAmount = 1;
            }

            decimal ReduceAmount = objProm.ReduceAmount ?? 0;
            if (ReduceAmount <= 0)
            {
                ReduceAmount = 1;
            }

            // The full-price block must be at least as large as the discounted block; otherwise
            // the promotion is not applied at all.
            if (upperAmount < ReduceAmount)
            {
                return;
            }

            // A line is eligible when it has no promotion code, is of Sale or Gift type, has no
            // single-item discount price, is not free, not TimesDK and not a special limit, and is
            // not of the ErrorPoints or SingleSale no-discount types. Every later filter repeats
            // this test, and the in-loop filters also require AllowChangeQtyAmt.
            var lstTempSales = LstSalesDetail.FindAll(p =>
            {
                if (string.IsNullOrEmpty(p.PromCode))
                {
                    if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                    {
                        if (p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                            && !p.SpecialLimit
                            && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                            && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                        {
                            return true;
                        }
                    }
                }
                return false;
            });

            if (lstTempSales == null || lstTempSales.Count == 0)
            {
                return;
            }

            // Collects the codes of eligible lines that the promotion lists, with a case-sensitive
            // match, unlike the lookup in ExecuteCurDisCouple. The list stays null when nothing
            // matches, so the method can return early.
            List<string> lstCode = null;
            foreach (SalesDetailMaster objSale in lstTempSales)
            {
                if (objProm.lstPromItem.Find(p => p.ItemCode.Equals(objSale.ItemCode)) != null)
                {
                    if (lstCode == null)
                    {
                        lstCode = new List<string>();
                    }

                    lstCode.Add(objSale.ItemCode);
                }
            }

            if (lstCode == null)
            {
                return;
            }

            // Without this, a code found on several lines would be processed once per line.
            lstCode = lstCode.Distinct().ToList();

            foreach (string objCode in lstCode)
            {
                List<SalesDetailMaster> objSales = lstTempSales.FindAll(p =>
                {
                    if (string.IsNullOrEmpty(p.PromCode))
                    {
                        if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                        {
                            if (objCode.Equals(p.ItemCode) && p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                                && !p.SpecialLimit
                                && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                                && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                });

                // An item needs more units than one full-price block before any discount applies;
                // with FullAmount 2, at least three units are required.
                if (objSales.Sum(p => p.SalesQty) <= upperAmount)
                {
                    continue;
                }

                // Runs before any split, so the clones created below are deep copies that carry
                // whatever it sets on these lines.
                RefreshCustPrice(objSales, objCust);

                if (resultLstSales == null)
                {
                    resultLstSales = new List<SalesDetailMaster>();
                }

                bool bContinue = true;
                bool isFirstComparePrice = true;
                // Example with FullAmount 2, ReduceAmount 1 and one line of 7 units. Pass one
                // gives 2 units at full price, 1 discounted and 4 left. Pass two gives 2 at full
                // price, 1 discounted and 1 left. Pass three stops because 1 <= 2.
                while (bContinue)
                {
                    // The first pass reuses the list built above. Later passes rebuild it from
                    // lstTempSales, which also holds the clones, and drop lines already consumed
                    // (AllowChangeQtyAmt false).
                    if (isFirstComparePrice == false)
                    {
                        objSales = lstTempSales.FindAll(p =>
                        {
                            if (p.AllowChangeQtyAmt && string.IsNullOrEmpty(p.PromCode))
                            {
                                if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                                {
                                    if (objCode.Equals(p.ItemCode) && p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                                        && !p.SpecialLimit
                                        && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                                        && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                                    {
                                        return true;
                                    }
                                }
                            }
                            return false;
                        });
                    }

                    if (objSales == null || objSales.Count == 0)
                    {
                        bContinue = false; //没有数据退出循环
                        break;
                    }

                    // The loop ends when the remaining changeable units no longer exceed one
                    // full-price block; those units stay untouched.
                    if (objSales.Sum(p => p.SalesQty) <= upperAmount)
                    {
                        break;
                    }

                    isFirstComparePrice = false;

                    // Full-price block: whole lines are consumed while they fit within
                    // upperAmount, and the line that would overflow is split, so exactly
                    // upperAmount units are marked.
                    decimal qtyUsed = 0;
                    foreach (SalesDetailMaster objDetail in objSales)
                    {
                        if (qtyUsed >= upperAmount)
                        {
                            break;
                        }

                        decimal objQty = objDetail.SalesQty;
                        decimal temp = 0;
                        if (objQty + qtyUsed <= upperAmount)
                        {
                            temp = objQty;
                            objDetail.AllowChangeQtyAmt = false;
                            objDetail.PromType = PromTypeEnum.TheSale;
                        }
                        else
                        {
                            temp = upperAmount - qtyUsed;
                            // Subtracting before the clone gives the clone the leftover quantity,
                            // and the original is then reset to the consumed part. Example:
                            // quantity 7, 0 used and a block of 2 give the original 2 units and a
                            // clone of 5. The clone is made before AllowChangeQtyAmt is cleared,
                            // so it stays eligible for the discount step.
                            objDetail.SalesQty -= temp;

                            SalesDetailMaster objNew = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            objDetail.SalesQty = temp;
                            objDetail.AllowChangeQtyAmt = false;
                            objDetail.PromType = PromTypeEnum.TheSale;

                            objNew.id = Utils.GuidToStringID();
                            objNew.IsJoinPoint = objProm.IsJoinPoint;
                            // Adding to lstTempSales lets the next filter see the new line, and
                            // adding to resultLstSales hands it back to the caller.
                            lstTempSales.Add(objNew);
                            resultLstSales.Add(objNew);
                            break;
                        }

                        qtyUsed += temp;
                    }

                    qtyUsed = 0;
                    // Rebuilt after the full-price step so that consumed lines are excluded and
                    // the leftover clone can be picked for the discount block.
                    objSales = lstTempSales.FindAll(p =>
                    {
                        if (p.AllowChangeQtyAmt && string.IsNullOrEmpty(p.PromCode))
                        {
                            if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                            {
                                if (objCode.Equals(p.ItemCode) && p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                                    && !p.SpecialLimit
                                    && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                                    && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                                {
                                    return true;
                                }
                            }
                        }
                        return false;
                    });

                    if (objSales == null || objSales.Count == 0)
                    {
                        bContinue = false; //没有数据退出循环
                        break;
                    }

                    // Discount block: the same splitting as above with ReduceAmount units, and
                    // each consumed part is priced by ExecuteCurDisCouple. Its return value is not
                    // checked, and the line is already marked unchangeable before the call, so it
                    // leaves later passes whether or not a discount was applied.
                    foreach (SalesDetailMaster objDetail in objSales)
                    {
                        if (qtyUsed >= ReduceAmount)
                        {
                            break;
                        }

                        decimal objQty = objDetail.SalesQty;
                        decimal temp = 0;
                        if (objQty + qtyUsed <= ReduceAmount)
                        {
                            temp = objQty;
                            objDetail.AllowChangeQtyAmt = false;
                            ExecuteCurDisCouple(objCust, objDetail, objProm);
                        }
                        else
                        {
                            temp = ReduceAmount - qtyUsed;
                            objDetail.SalesQty -= temp;

                            // The clone is taken before ExecuteCurDisCouple runs, so the leftover
                            // keeps its original price and has no promotion code.
                            SalesDetailMaster objNew = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            objDetail.SalesQty = temp;
                            objDetail.AllowChangeQtyAmt = false;
                            ExecuteCurDisCouple(objCust, objDetail, objProm);

                            objNew.id = Utils.GuidToStringID();
                            objNew.IsJoinPoint = objProm.IsJoinPoint;
                            lstTempSales.Add(objNew);
                            resultLstSales.Add(objNew);
                            break;
                        }

                        qtyUsed += temp;
                    }
                }
            }
        }
        #endregion

        #region 顾客单商品阶梯折扣算法
        /// <summary>
        /// 顾客单商品阶梯折扣算法
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="LstSalesDetail"></param>
        /// <param name="objProm"></param>
        /// <param name="resultLstSales"></param>
        private static void CalcLimitDisCouple(CustMaster objCust, List<SalesDetailMaster> LstSalesDetail, PromHMaster objProm, ref List<SalesDetailMaster> resultLstSales)
        {
            // Codes are taken from every input line the promotion lists, before any eligibility
            // test; ineligible lines are filtered out below.
            List<string> lstCode = null;
            foreach (SalesDetailMaster objSale in LstSalesDetail)
            {
                if (objProm.lstPromItem.Find(p => p.ItemCode.Equals(objSale.ItemCode)) != null)
                {
                    if (lstCode == null)
                    {
                        lstCode = new List<string>();
                    }

                    lstCode.Add(objSale.ItemCode);
                }
            }

            if (lstCode == null)
            {
                return;
            }

            lstCode = lstCode.Distinct().ToList();
            // Wrapping the codes in commas makes Contains match whole codes only: ",A1,B2,"
            // contains ",A1," but not ",A,".
            string codes = "," + string.Join(",", lstCode) + ",";
            // Both blocks are fixed at one unit, so the promotion's FullAmount and ReduceAmount
            // are not read here.
            decimal upperAmount = 1; //现价上限
            decimal ReduceAmount = 1; //折扣上限

            // Sorted by highest retail price first, so the full-price unit comes from the dearest
            // eligible line.
            List<SalesDetailMaster> objSales0 = LstSalesDetail.FindAll(p =>
            {
                if (string.IsNullOrEmpty(p.PromCode))
                {
                    if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                    {
                        if (codes.Contains("," + p.ItemCode + ",") && p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                            && !p.SpecialLimit
                            && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                            && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }).OrderByDescending(p => p.RetailPrice).ToList();

            // At least two eligible units across all promoted codes are needed.
            if (objSales0.Sum(p => p.SalesQty) <= upperAmount)
            {
                return;
            }

            RefreshCustPrice(objSales0, objCust);

            if (resultLstSales == null)
            {
                resultLstSales = new List<SalesDetailMaster>();
            }

            bool bContinue = true;
            bool isFirstComparePrice = true;
            // Example: item X at 100 with 1 unit and item Y at 60 with 2 units. Pass one keeps X
            // at full price, splits Y and discounts one Y unit. Pass two finds a single Y unit
            // left and stops.
            while (bContinue)
            {
                if (isFirstComparePrice == false)
                {
                    // Later passes filter the working list itself rather than LstSalesDetail;
                    // clones are added only to objSales0, so this keeps them in play.
                    objSales0 = objSales0.FindAll(p =>
                    {
                        if (p.AllowChangeQtyAmt && string.IsNullOrEmpty(p.PromCode))
                        {
                            if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                            {
                                if (codes.Contains("," + p.ItemCode + ",") && p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                                    && !p.SpecialLimit
                                    && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                                    && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                                {
                                    return true;
                                }
                            }
                        }
                        return false;
                    }).OrderByDescending(p => p.RetailPrice).ToList();
                }

                if (objSales0 == null || objSales0.Count == 0)
                {
                    bContinue = false; //没有数据退出循环
                    break;
                }

                isFirstComparePrice = false;

                if (objSales0.Sum(p => p.SalesQty) <= upperAmount)
                {
                    break;
                }

                decimal qtyUsed = 0;
                foreach (SalesDetailMaster objDetail in objSales0)
                {
                    if (qtyUsed >= upperAmount)
                    {
                        break;
                    }

                    decimal objQty = objDetail.SalesQty;
                    decimal temp = 0;
                    if (objQty + qtyUsed <= upperAmount)
                    {
                        temp = objQty;
                        objDetail.AllowChangeQtyAmt = false;
                        objDetail.PromType = PromTypeEnum.TheSale;
                    }
                    else
                    {
                        // Splitting works as in the per-code method: the clone keeps the leftover
                        // units and goes into objSales0 and resultLstSales, but not into
                        // LstSalesDetail.
                        temp = upperAmount - qtyUsed;
                        objDetail.SalesQty -= temp;

                        SalesDetailMaster objNew = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                        objDetail.SalesQty = temp;
                        objDetail.AllowChangeQtyAmt = false;
                        objDetail.PromType = PromTypeEnum.TheSale;

                        objNew.id = Utils.GuidToStringID();
                        objNew.IsJoinPoint = objProm.IsJoinPoint;
                        objSales0.Add(objNew);
                        resultLstSales.Add(objNew);
                        break;
                    }

                    qtyUsed += temp;
                }

                qtyUsed = 0;
                // Re-sorted in ascending order so that the discounted unit comes from the cheapest
                // remaining line.
                objSales0 = objSales0.FindAll(p =>
                {
                    if (p.AllowChangeQtyAmt && string.IsNullOrEmpty(p.PromCode))
                    {
                        if (p.ItemTypeE == ItemsType.Sale || p.ItemTypeE == ItemsType.Gift)
                        {
                            if (codes.Contains("," + p.ItemCode + ",") && p.SingleDiscPrice == 0 && !p.FreeGoods && !p.TimesDKGoods
                                && !p.SpecialLimit
                                && p.NoVNDisType != BaseNoVNDisType.ErrorPoints
                                && p.NoVNDisType != BaseNoVNDisType.SingleSale)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }).OrderBy(p => p.RetailPrice).ToList();

                if (objSales0 == null || objSales0.Count == 0)
                {
                    bContinue = false; //没有数据退出循环
                    break;
                }

                foreach (SalesDetailMaster objDetail in objSales0)
                {
                    if (qtyUsed >= ReduceAmount)
                    {
                        break;
                    }

                    decimal objQty = objDetail.SalesQty;
                    decimal temp = 0;
                    if (objQty + qtyUsed <= ReduceAmount)
                    {
                        temp = objQty;
                        objDetail.AllowChangeQtyAmt = false;
                        ExecuteCurDisCouple(objCust, objDetail, objProm);
                    }
                    else
                    {
                        temp = ReduceAmount - qtyUsed;
                        objDetail.SalesQty -= temp;

                        SalesDetailMaster objNew = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                        objDetail.SalesQty = temp;
                        objDetail.AllowChangeQtyAmt = false;
                        ExecuteCurDisCouple(objCust, objDetail, objProm);

                        objNew.id = Utils.GuidToStringID();
                        objNew.IsJoinPoint = objProm.IsJoinPoint;
                        objSales0.Add(objNew);
                        resultLstSales.Add(objNew);
                        break;
                    }

                    qtyUsed += temp;
                }
            }
        }
        #endregion

        #region 执行折扣优惠券
        /// <summary>
        /// 执行折扣优惠券
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="objProm"></param>
        /// <returns></returns>
        private static bool ExecuteCurDisCouple(CustMaster objCust, SalesDetailMaster objDetail, PromHMaster objProm)
        {
            // Matches the item code case-insensitively, and returns false without touching the
            // line when the promotion does not list it.
            PromItemMaster objPromItem = objProm.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
            if (objPromItem == null)
            {
                return false;
            }

            decimal promPurPrice = objPromItem.PurchasePrice ?? 0;
            decimal lyRate = objPromItem.shoppeFixedRate;

            decimal itemValue = ConvertData.GetDecimalValue(objPromItem.ItemValue);
            // ComparePrice's result, not the raw ItemValue, becomes the new unit price.
            itemValue = ComparePrice(objCust, objDetail, itemValue);
            // The per-unit discount is rounded to two places with decimal.Round's default banker's
            // rounding: retail 50 and an item value of 35.555 give 14.44, while SalesPrice below
            // keeps 35.555 unrounded.
            objDetail.DiscountByOne = decimal.Round(objDetail.RetailPrice - itemValue, 2);

            // On this false path DiscountByOne has already been written; no other field of the
            // line has changed yet.
            if (objDetail.DiscountByOne <= 0) //自身原价低于折扣价则不让参加
            {
                return false;
            }

            objDetail.AllowChangeQtyAmt = false;

            // GetSalesProm builds the promotion record under the PromLimitDis type, and its
            // discount amount is set to the per-unit DiscountByOne.
            SalesPromMaster objSalesProm = GetSalesProm(objDetail, objProm, objCust, FreeGoodsType.PromLimitDis, objPromItem);
            objSalesProm.discountAmt = objDetail.DiscountByOne;

            // Clearing first leaves exactly one promotion entry on the line.
            objDetail.SalesPromList.Clear();
            objDetail.SalesPromList.Add(objSalesProm);

            objDetail.PromType = PromTypeEnum.TheSale;
            // A non-empty PromCode removes the line from every eligibility filter in this class,
            // since all of them require an empty code.
            objDetail.PromCode = objProm.PromCode;
            objDetail.IsJoinPoint = objProm.IsJoinPoint;
            objDetail.IsDiscount = true;

            // All four price fields take the same item value.
            objDetail.SalesPrice = itemValue;
            objDetail.SellingPrice = objDetail.SalesPrice;

            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;

            // A positive promotion purchase price replaces the cost, and the previous CostPrice is
            // kept in itemPurPrice.
            if (promPurPrice > 0)
            {
                objDetail.promPurPrice = promPurPrice;
                objDetail.itemPurPrice = objDetail.CostPrice;
                objDetail.CostPrice = promPurPrice;
            }

            // Only a rate strictly between 0 and 100 is copied; otherwise lyRate keeps its
            // existing value.
            if (lyRate > 0 && lyRate < 100)
            {
                objDetail.lyRate = lyRate;
            }

            return true;
        }
        #endregion
    }
}
