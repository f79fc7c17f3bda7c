/*
 * Whole-order promotions ("TD" tiers) are applied to sales detail lines here.
 * GetSalesItemsByTdPromType first folds the lines into per-item totals of quantity or amount, and
 * those totals are summed to test each tier's condition. One of the Share* methods then rewrites
 * the prices, amounts, promotion records and TdDiscountAmt of the matching lines for the first
 * tier that is met. Lines already flagged IsPromTd are skipped, and every Share* method sets
 * isBreak when a tier was applied. The group-price method can split a line, and it appends the
 * split-off remainder to the caller's resultLstSales.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 整单打折
        /// <summary>
        /// Builds the per-item totals whose ItemValue sum is compared with each tier's condition by
        /// the Share* methods.
        /// </summary>
        private static List<TdSales> GetSalesItemsByTdPromType(TdPromType promType, List<SalesDetailMaster> lstSales)
        {
            // Stays null for a null or empty lstSales, and also when promType is none of the three
            // handled kinds.
            List<TdSales> listTdSales = null;
            if (lstSales != null && lstSales.Count > 0)
            {
                //1.按商品（1件同类商品相加）
                if (promType == TdPromType.Quantity)
                {
                    // Per ItemId, ItemValue is the total quantity, so two lines of the same item
                    // with 2 and 3 units give one entry with 5.
                    listTdSales = lstSales.GroupBy(p => p.ItemId).Select(p => new TdSales
                    {
                        ItemId = p.Key,
                        ItemValue = p.Sum(x => x.SalesQty)
                    }).ToList();
                }
                //2.按商品总额（1件同类商品相加）
                else if (promType == TdPromType.Amount)
                {
                    // ItemValue is the line amount including rounding (ShopSalesAmt + RoundAmt),
                    // summed per item.
                    listTdSales = lstSales.GroupBy(p => p.ItemId).Select(p => new TdSales
                    {
                        ItemId = p.Key,
                        ItemValue = p.Sum(x => x.ShopSalesAmt + x.RoundAmt)//零售价总额
                    }).ToList();
                }
                //3.按商品零售价（零售价1样的商品 相加）
                else if (promType == TdPromType.Price)
                {
                    // An item sold at two retail prices gives two entries with the same ItemId,
                    // each carrying its price in GroupValue.
                    listTdSales = lstSales.GroupBy(p => new { p.ItemId, p.RetailPrice }).Select(p => new TdSales
                    {
                        ItemId = p.Key.ItemId,
                        ItemValue = p.Sum(x => x.SalesQty),
                        GroupValue = p.Key.RetailPrice
                    }).ToList();
                }
            }
            return listTdSales;
        }
        #endregion

        #region 重算商品促销价格
        /// <summary>
        /// 商品零售价整单打折
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="tds"></param>
        /// <param name="tdSales"></param>
        /// <param name="objProm"></param>
        /// <param name="objCust"></param>
        /// <returns></returns>
        private static void ShareShopTdDiscout(List<SalesDetailMaster> lstSales, List<TdList> tds, List<TdSales> tdSales, PromHMaster objProm, CustMaster objCust, ref bool isBreak)
        {
            //1.从大到小排列，只取到1个满足的，判断后跳出
            Decimal totalNum = tdSales.Sum(p => p.ItemValue);
            // Candidate lines are every sales line whose ItemId appears in tdSales, so the
            // discount covers all lines of the counted items.
            List<SalesDetailMaster> tmpList = new List<SalesDetailMaster>();
            tdSales.ForEach(tdSale =>
            {
                tmpList.AddRange(lstSales.FindAll(p => p.ItemId.Equals(tdSale.ItemId)));
            });

            foreach (var td in tds)
            {
                // Lines already discounted by a tier drop out here; after one tier has run, all
                // candidates are flagged and the next pass returns early. The first tier in tds
                // order whose condition is met therefore wins, so tds must run from the largest
                // condition down.
                tmpList.RemoveAll(p => p.IsPromTd);
                if (tmpList == null)
                {
                    break;
                }

                if (tmpList.Count == 0)
                {
                    return;
                }

                // totalNum is fixed before the loop, so every tier is tested against the same
                // total.
                if (totalNum >= td.conditon)
                {
                    Decimal foldingSale = td.tdresult;
                    //根据此结果 分摊到每个商品上 进行重新计算
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        SalesDetailMaster detail = tmpList[i];

                        //清除上一个满足的整单折扣
                        ClearSalesByProm(detail);

                        //整单满足的数额为0,变成0元
                        if (foldingSale == 0)
                        {
                            detail.ShopSalesPrice = 0.000M;
                        }
                        //大于0且小于100%的折扣
                        else if (foldingSale > 0 && foldingSale < 100)
                        {
                            // tdresult is a percentage of the retail price, for example
                            // RetailPrice 25.99 at 85 gives 22.0915, rounded to 22.09.
                            detail.ShopSalesPrice = decimal.Round(detail.RetailPrice * (foldingSale / 100), 2);
                        }
                        //原价
                        else
                        {
                            // A value of 100 or more, or below 0, leaves the current shop price,
                            // and the line is still recalculated and marked as promoted.
                            detail.ShopSalesPrice = detail.ShopSalesPrice;
                        }
                        // The line amount is recomputed from the rounded unit price, so 22.09 × 3
                        // gives 66.27.
                        detail.SellingAmt = decimal.Round(detail.ShopSalesPrice * detail.SalesQty, 2);    //重新计算后的行应收
                        detail.OrgSalesAmt = detail.SellingAmt;                                    //重新计算后的行小计
                        detail.SalesPrice = detail.ShopSalesPrice;
                        detail.SellingPrice = detail.ShopSalesPrice;
                        detail.IsPromTd = true;
                        detail.PromCode = objProm.PromCode;
                        detail.PromType = PromTypeEnum.TD;
                        detail.IsJoinPoint = objProm.IsJoinPoint;
                        //清空其他商品促销
                        detail.SalesPromList.Clear();
                        //重新记录整单折扣的折扣记录
                        SalesPromMaster mas = GetSalesProm(detail, objProm, objCust);
                        // The recorded discount per unit is measured from the retail price, not
                        // from any earlier promoted price.
                        mas.discountAmt = detail.RetailPrice - detail.ShopSalesPrice;
                        //每个商品促销折扣的金额
                        detail.SalesPromList.Add(mas);
                        //记录整单打折每个商品的折扣金额
                        detail.TdDiscountAmt = (detail.RetailPrice - detail.ShopSalesPrice) * detail.SalesQty;
                    }
                    // Tells the caller that a tier took effect on these lines.
                    isBreak = true;
                }
            }
        }

        /// <summary>
        /// 商品折上减
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="tds"></param>
        /// <param name="tdSales"></param>
        /// <param name="objProm"></param>
        /// <param name="objCust"></param>
        /// <param name="isBreak"></param>
        private static void ShareShopTdReduction(List<SalesDetailMaster> lstSales, List<TdList> tds, List<TdSales> tdSales, PromHMaster objProm, CustMaster objCust, ref bool isBreak)
        {
            #region 分摊到普通商品
            //1.从大到小排列，只取到1个满足的，判断后跳出
            Decimal totalNum = tdSales.Sum(p => p.ItemValue);
            // Unlike the percentage method, each sales line is collected once, even when several
            // tdSales entries share its ItemId.
            List<SalesDetailMaster> tmpList = new List<SalesDetailMaster>();
            tdSales.ForEach(tdSale =>
            {
                // The Contains check sees lines collected for earlier tdSales entries, which stops
                // duplicates when the Price grouping gives one item several entries.
                tmpList.AddRange(lstSales.FindAll(p => p.ItemId.Equals(tdSale.ItemId) && !tmpList.Contains(p)));
            });

            foreach (var td in tds)
            {
                tmpList.RemoveAll(p => p.IsPromTd);
                if (tmpList == null)
                {
                    break;
                }

                if (tmpList.Count == 0)
                {
                    return;
                }

                if (totalNum >= td.conditon)
                {
                    Decimal foldingSale = td.tdresult;
                    //根据此结果 分摊到每个商品上 进行重新计算
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        SalesDetailMaster detail = tmpList[i];

                        // tdresult is a per-unit reduction taken off the line's current amount,
                        // for example qty 3 at 2 off gives 6, and 30 + 0 − 6 leaves 24.
                        decimal folingPrice = decimal.Round(foldingSale * detail.SalesQty, 2);   //折减的总金额
                        decimal totalPrice = decimal.Round(detail.ShopSalesAmt + detail.RoundAmt - folingPrice, 2);    //折减后的总金额
                        // A reduction larger than the line amount sets the line to 0 rather than a
                        // negative amount.
                        if (totalPrice <= 0)
                        {
                            detail.SellingAmt = 0.000M;
                        }
                        else
                        {
                            detail.SellingAmt = totalPrice;
                        }
                        // The unit price is then derived as amount ÷ quantity, rounded to 2
                        // places, so 10 over 3 units gives 3.33 while SellingAmt stays 10.
                        detail.OrgSalesAmt = detail.SellingAmt;
                        detail.IsPromTd = true;
                        detail.PromCode = objProm.PromCode;
                        detail.PromType = PromTypeEnum.TD;
                        detail.IsJoinPoint = objProm.IsJoinPoint;
                        //求整单折减后每个商品的销售价
                        detail.ShopSalesPrice = decimal.Round(detail.SellingAmt / detail.SalesQty, 2);
                        detail.SalesPrice = detail.ShopSalesPrice;
                        detail.SellingPrice = detail.ShopSalesPrice;
                        //清空其他商品促销
                        detail.SalesPromList.Clear();
                        //记录商品折上减的折扣记录
                        SalesPromMaster mas = GetSalesProm(detail, objProm, objCust);
                        // The discount record compares retail price with the derived unit price,
                        // so it includes any markdown the line already had.
                        mas.discountAmt = detail.RetailPrice - detail.ShopSalesPrice;
                        //每个商品促销折扣的金额
                        detail.SalesPromList.Add(mas);
                        //记录整单打折每个商品的折扣金额
                        detail.TdDiscountAmt = (detail.RetailPrice - detail.ShopSalesPrice) * detail.SalesQty;
                    }
                    isBreak = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// 商品特价
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="tds"></param>
        /// <param name="tdSales"></param>
        /// <param name="objProm"></param>
        /// <param name="objCust"></param>
        /// <param name="isBreak"></param>
        private static void ShareShopTdSpecial(List<SalesDetailMaster> lstSales, List<TdList> tds, List<TdSales> tdSales, PromHMaster objProm, CustMaster objCust, ref bool isBreak)
        {
            #region 分摊到每个商品
            //1.从大到小排列，只取到1个满足的，判断后跳出
            Decimal totalNum = tdSales.Sum(p => p.ItemValue);
            // Lines are collected per tdSales entry without a duplicate check, as in the
            // percentage method.
            List<SalesDetailMaster> tmpList = new List<SalesDetailMaster>();
            tdSales.ForEach(tdSale =>
            {
                tmpList.AddRange(lstSales.FindAll(p => p.ItemId.Equals(tdSale.ItemId)));
            });

            foreach (var td in tds)
            {
                // Only lines the special price actually lowered are flagged, so lines it did not
                // beat stay here and are tried again against the next tier whose condition is met.
                tmpList.RemoveAll(p => p.IsPromTd);
                if (tmpList == null)
                {
                    break;
                }

                if (tmpList.Count == 0)
                {
                    return;
                }

                if (totalNum >= td.conditon)
                {
                    Decimal foldingSale = td.tdresult;
                    //根据此结果 分摊到每个商品上 进行重新计算
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        SalesDetailMaster detail = tmpList[i];

                        //如果此次特价小于商品原价，则为有效的折扣
                        if (foldingSale < detail.ShopSalesPrice)
                        {
                            // tdresult is a unit price, so qty 4 at 9.90 gives a line amount of
                            // 39.60; the line changes only when that price is below its current
                            // shop price.
                            detail.SellingAmt = decimal.Round(foldingSale * detail.SalesQty, 2); ;    //重新计算后的行实收
                            detail.OrgSalesAmt = detail.SellingAmt;                                   //重新计算后的行小计
                            detail.IsPromTd = true;
                            detail.PromCode = objProm.PromCode;
                            detail.PromType = PromTypeEnum.TD;
                            detail.IsJoinPoint = objProm.IsJoinPoint;
                            detail.ShopSalesPrice = foldingSale;
                            detail.SalesPrice = detail.ShopSalesPrice;
                            detail.SellingPrice = detail.ShopSalesPrice;
                            //清空其他商品促销
                            detail.SalesPromList.Clear();
                            //记录商品折上减的折扣记录
                            SalesPromMaster mas = GetSalesProm(detail, objProm, objCust);
                            // Here the record holds the special price itself, unlike the other
                            // methods, which store a per-unit difference.
                            mas.discountAmt = foldingSale;
                            //每个商品促销折扣的金额
                            detail.SalesPromList.Add(mas);
                            //记录整单打折每个商品的折扣金额
                            detail.TdDiscountAmt = (detail.RetailPrice - detail.ShopSalesPrice) * detail.SalesQty;
                        }
                    }
                    // Set when the condition is met, even if no line was cheaper.
                    isBreak = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// 商品组合价
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="tds"></param>
        /// <param name="tdSales"></param>
        /// <param name="objProm"></param>
        /// <param name="objCust"></param>
        /// <param name="isBreak"></param>
        private static void ShareShopTdGroupPrice(List<SalesDetailMaster> lstSales, List<TdList> tds, List<TdSales> tdSales, PromHMaster objProm,
                                                  CustMaster objCust, ref bool isBreak, List<SalesDetailMaster> resultLstSales)
        {

            //1.从大到小排列，只取到1个满足的，判断后跳出
            Decimal totalNum = tdSales.Sum(p => p.ItemValue);
            // Each line is collected once, as in the reduction method; lines split off later are
            // appended to this same list.
            List<SalesDetailMaster> lstDetail = new List<SalesDetailMaster>();
            tdSales.ForEach(tdSale =>
            {
                lstDetail.AddRange(lstSales.FindAll(p => p.ItemId.Equals(tdSale.ItemId) && !lstDetail.Contains(p)));
            });

            foreach (var td in tds)
            {
                // Lines bundled under an earlier tier are excluded before this tier is checked.
                lstDetail.RemoveAll(p => p.IsPromTd);
                if (lstDetail == null)
                {
                    break;
                }

                if (lstDetail.Count == 0)
                {
                    return;
                }

                // totalNum is taken as a unit count, and each bundle consumes conditionNum units
                // of it.
                Decimal conditionNum = td.conditon;         //条件值,如买满n件
                if (totalNum >= conditionNum)
                {
                    // Each pass forms one bundle of conditionNum units and prices it; passes
                    // repeat until fewer than conditionNum units remain.
                    while (true)
                    {
                        decimal ttlQty = 0.00M;
                        // Drops the lines bundled in the previous pass, so each bundle is built
                        // only from unused lines and split-off remainders.
                        lstDetail.RemoveAll(p => p.IsPromTd);
                        if (totalNum < conditionNum)
                        {
                            break;
                        }

                        // tdresult is the fixed total price of one bundle.
                        Decimal result = td.tdresult;               //结果值，如满n件，折n元，这里的值为n

                        //当判断的件数满足时,先按价格排序,价高的依次向下分摊
                        List<SalesDetailMaster> itemLst = lstDetail.OrderByDescending(p => p.RetailPrice).ToList();
                        // Lines are taken from highest retail price down, so the dearest units go
                        // into the bundle first.
                        bool isContinue = false;

                        foreach (var item in itemLst)
                        {
                            //每次循环都会产销售数量、重新赋值组合价格
                            if (ttlQty >= conditionNum)
                            {
                                // The bundle is full, so it is priced now and the rest of itemLst
                                // is left for the next pass.
                                ShareTdGroupValue(objProm, objCust, ref isBreak, ref totalNum, lstDetail, ref ttlQty, result);
                                isContinue = true;
                                break;
                            }

                            decimal qty = item.SalesQty;            //商品的数量
                            decimal tempQty = 0.00M;

                            // A line that fits completely joins the bundle unchanged.
                            if (qty + ttlQty <= conditionNum)
                            {
                                tempQty = qty;
                                item.PromCode = objProm.PromCode;
                                item.PromType = PromTypeEnum.TD;
                                item.IsPromTd = true;
                                item.IsJoinPoint = objProm.IsJoinPoint;
                            }
                            else
                            {
                                // For example, with condition 3, ttlQty 2 and a line of qty 2,
                                // tempQty is 1: the line keeps 1 unit in the bundle, and a clone
                                // carries the other 1.
                                tempQty = conditionNum - ttlQty;
                                // The quantity is lowered before cloning, so the clone gets the
                                // remainder and is still unflagged, because this line came from
                                // lstDetail after flagged lines were removed.
                                item.SalesQty -= tempQty;
                                //分剩下的数量
                                SalesDetailMaster newItem = ObjClone<SalesDetailMaster>.DeepClone(item);
                                item.SalesQty = tempQty;
                                item.PromCode = objProm.PromCode;
                                item.PromType = PromTypeEnum.TD;
                                item.IsPromTd = true;
                                item.IsJoinPoint = objProm.IsJoinPoint;
                                // The remainder gets a new id, so it is a separate sales line.
                                newItem.id = Utils.GuidToStringID();
                                newItem.IsJoinPoint = objProm.IsJoinPoint;          //是否允许参与积分
                                // Adding it to lstDetail makes it available to later bundles;
                                // adding it to resultLstSales hands it back to the caller as a new
                                // line.
                                lstDetail.Add(newItem);
                                resultLstSales.Add(newItem);
                            }
                            ttlQty += tempQty;
                        }

                        // Covers the case where the last line in price order fills the bundle
                        // exactly, so the in-loop check never fired.
                        if (!isContinue)
                        {
                            ShareTdGroupValue(objProm, objCust, ref isBreak, ref totalNum, lstDetail, ref ttlQty, result);
                        }

                        // Set after every pass, even the last one before the loop exits.
                        isBreak = true;
                    }
                }
            }
        }
        /// <summary>
        /// Apportions fixedPrice over the lines just flagged IsPromTd, in proportion to their
        /// current amounts, then deducts the bundled units from the running total.
        /// </summary>
        private static void ShareTdGroupValue(PromHMaster objProm, CustMaster objCust, ref bool isBreak,
         ref decimal nTotalNum, List<SalesDetailMaster> lstDetail, ref decimal nTtlQty, decimal fixedPrice)
        {
            decimal dttlPrice = 0.00M;
            decimal tdPrice = 0.00M;

            // Because the caller removes previously bundled lines before each pass, only lines
            // marked in this pass are found here.
            List<SalesDetailMaster> tds = lstDetail.FindAll(p => p.IsPromTd);
            if (tds != null && tds.Count > 0)
            {
                // The share weights are each line's ShopSalesAmt + RoundAmt over their sum.
                var totalKeyAmt = tds.Sum(p => p.ShopSalesAmt + p.RoundAmt);
                for (int i = 0; i < tds.Count; i++)
                {
                    SalesDetailMaster item = tds[i];
                    decimal tempPrice = item.ShopSalesAmt + item.RoundAmt;
                    if (i == tds.Count - 1)
                    {
                        // The last line takes whatever is left, so the shares add up exactly to
                        // fixedPrice despite rounding; with 50 over amounts 60 and 40, the first
                        // line gets 30.00 and the last gets 20.
                        tdPrice = fixedPrice - dttlPrice;
                    }
                    else
                    {
                        // The share is rounded to 2 places.
                        tdPrice = decimal.Round(fixedPrice * tempPrice / totalKeyAmt, 2);
                    }

                    //根据此结果 分摊到每个商品上 进行重新计算
                    if (item.SalesQty != 0)
                    {
                        // A zero-quantity line skips this repricing but still counts toward
                        // dttlPrice and has TdDiscountAmt recomputed.
                        item.SellingAmt = tdPrice;
                        item.OrgSalesAmt = item.SellingAmt;                                   //重新计算后的行小计
                        //求整单折减后每个商品的销售价
                        item.ShopSalesPrice = decimal.Round(item.SellingAmt / item.SalesQty, 2);
                        item.SalesPrice = item.ShopSalesPrice;
                        item.SellingPrice = item.ShopSalesPrice;
                        item.IsTdGroup = true;
                        item.SalesPromList.Clear();
                        //记录商品折上减的折扣记录
                        SalesPromMaster mas = GetSalesProm(item, objProm, objCust);
                        mas.discountAmt = item.ShopSalesPrice;
                        //每个商品促销折扣的金额
                        item.SalesPromList.Add(mas);
                    }
                    //记录整单打折每个商品的折扣金额
                    item.TdDiscountAmt = item.RetailPrice * item.SalesQty - item.OrgSalesAmt;

                    // Running total of the shares given out so far, used for the last line's
                    // remainder.
                    dttlPrice += tdPrice;
                }
                isBreak = true;
            }
            // The units placed in this bundle are deducted, so the caller's while loop stops once
            // fewer than conditionNum remain; ttlQty is reset for the next bundle.
            nTotalNum = nTotalNum - nTtlQty;
            nTtlQty = 0.00M;
        }
        #endregion
    }
}
