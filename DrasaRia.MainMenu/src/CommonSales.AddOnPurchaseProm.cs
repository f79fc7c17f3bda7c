/*
 * Applies a store's buy-and-gift promotions to the detail lines of a sale. The method first
 * filters the lines down to those a gift promotion may touch and clears any earlier gift or
 * redemption marks. It then walks each promotion and collects the lines it covers by its item
 * type: all, SKU, brand, category or vendor. Lines of the promotion's excluded ("last item")
 * products are flagged with HgFlag, and the qualifying purchase lines are flagged with PromFlag.
 * After GetLstSalesByProm narrows the candidates, up to the promotion's multiple of excluded units
 * are marked as gifts, and a line is split by cloning when only part of its quantity fits. When
 * the purchase lines reach the full amount, the gifts are marked again, ShareHgAmt spreads the
 * gift amount, and the other covered lines become redemptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {

        /// <summary>
        /// 刷新门店买赠促销
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="lstSalesDetail"></param>
        /// <param name="resultLstSales"></param>
        /// <param name="lstProm"></param>
        public static void RefreshShopByHgProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, ref List<SalesDetailMaster> resultLstSales, List<PromHMaster> lstProm)
        {
            // With no lines there is nothing to do, and resultLstSales is left exactly as the
            // caller passed it, because it is only replaced further down.
            if (lstSalesDetail == null || lstSalesDetail.Count == 0)
            {
                return;
            }
            // When the caller passes no promotions, the gift promotions verified for this customer
            // are loaded through GetVerifyLstProm; if that also yields none, the method returns.
            if (lstProm == null || lstProm.Count == 0)
            {
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.Gift);
            }
            if (lstProm == null || lstProm.Count == 0)
            {
                return;
            }
            bool allowVip = false; //享受会员价
            // A null parent id is treated as empty. allowVip becomes true only when the store's
            // parent id equals one fixed value.
            string parentstoreId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            if (!String.IsNullOrEmpty(parentstoreId) && parentstoreId.Equals("p2344592432047324507715246015011"))
            {
                allowVip = true;
            }
            // The first condition keeps a line only when allowVip is on or the line itself enjoys
            // the VIP price. Lines with any other discount, special limit, single discount price,
            // DZ/group/TD promotion, redemption or point use, or item limit are dropped.
            // MeasureFlag must be P, Z or S and must not be null, since Equals is called on it.
            // Sorting by LineNo makes every later gift pick follow the order of the sale.
            List<SalesDetailMaster> tmpSalesDetail = lstSalesDetail
                .FindAll(p =>
                    ((allowVip == false && p.EnjoyVIPPrice == false) == false)
                    && p.IsDiscount == false
                    && p.SpecialLimit == false
                    && (p.MeasureFlag.Equals("P") || p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))
                    && (p.SingleDiscPrice == decimal.Zero
                    && p.IsPromDz == false
                    && p.IsPromGroup == false
                    && p.IsPromTd == false
                    && p.PromType != PromTypeEnum.Redemption
                    && p.NoVNDisType != BaseNoVNDisType.Redemption
                    && p.NoVNDisType != BaseNoVNDisType.Point
                    && p.IsLimitItem == false)
                ).OrderBy(p => p.LineNo).ToList();
            if (tmpSalesDetail == null || tmpSalesDetail.Count == 0)
            {
                return;
            }

            // Lines that already carry a promotion code with a discount amount are dropped, except
            // for lines of three fixed store ids. The gift-group filters below repeat the same
            // three-store exception, so those lines stay eligible as gifts.
            tmpSalesDetail.RemoveAll(p => !string.IsNullOrEmpty(p.PromCode) && p.IsDiscountAmount && !p.StoreId.Equals("a861f7b963a013efe91c9daf4bca07b8") && !p.StoreId.Equals("7ae152b12e0fc6ebc432fc8823d96551") && !p.StoreId.Equals("340e1bffd08c6e93cd8d908ed833ec6f"));
            if (tmpSalesDetail == null || tmpSalesDetail.Count == 0)
            {
                return;
            }

            // Free goods and times-DK goods are dropped only when they belong to no group; grouped
            // ones stay eligible.
            tmpSalesDetail.RemoveAll(p => p.FreeGoods && string.IsNullOrEmpty(p.GroupId));
            tmpSalesDetail.RemoveAll(p => p.TimesDKGoods && string.IsNullOrEmpty(p.GroupId));

            // Every line is reset before recalculation. Lines left over from an earlier gift,
            // redemption or fixed-full-original-price pass go through ClearSalesByProm with a zero
            // amount and no extra arguments, and PromFlag is cleared on all lines.
            tmpSalesDetail.ForEach(p =>
            {
                if (p.IsPromHg || p.IsRedemption || p.FixedFullOrgPrice)
                {
                    ClearSalesByProm(p, decimal.Zero, objCust, new object[0]);
                }
                p.PromFlag = false;
            });

            // resultLstSales is replaced only after every early return. Later, it only receives
            // the lines split off during the second marking pass below.
            resultLstSales = new List<SalesDetailMaster>();
            foreach (PromHMaster prom in lstProm)
            {
                // Lines that an earlier promotion in this loop marked as gift or redemption are
                // removed first, so each line is taken by at most one promotion, and HgFlag is
                // reset before the new promotion flags its own gift candidates.
                tmpSalesDetail.RemoveAll(p => p.IsPromHg || p.IsRedemption);
                tmpSalesDetail.ForEach(p =>
                {
                    p.HgFlag = false;
                });
                // ReduceMultiple is the number of gift units the promotion can give, parsed from
                // its string form. When it is null, the count is zero and the promotion is
                // skipped.
                int ttlHgNum = prom.ReduceMultiple == null ? 0 : int.Parse(prom.ReduceMultiple + "");

                if (ttlHgNum > 0)
                {
                    //多件尾价：分组促销明细项中ExcludeType为Exclude的组
                    var lstExcludeItems
                        = prom.lstPromItem.FindAll(p => p.excludeType == ExcludeType.Exclude).
                            GroupBy(p => new { p.ItemId, p.ItemCode, p.ItemValue }).ToList().OrderBy(p => p.Key.ItemValue).ToList();
                    // A promotion with no Exclude items has no gift products and changes nothing
                    // here.
                    if (lstExcludeItems != null && lstExcludeItems.Count > 0)
                    {
                        List<SalesDetailMaster> tmpList = new List<SalesDetailMaster>();
                        // For ALL, tmpList is the same list object as tmpSalesDetail. Every
                        // eligible line is therefore covered: lines of an excluded product get
                        // HgFlag and all others get PromFlag.
                        if (string.Compare(prom.ReductItemType, "ALL", true) == 0)
                        {
                            tmpList = tmpSalesDetail;
                            foreach (var item in lstExcludeItems)
                            {//多件尾价组
                                List<SalesDetailMaster> tmpSales = tmpSalesDetail.FindAll(p => p.ItemCode.Equals(item.Key.ItemCode));
                                if (tmpSales != null && tmpSales.Count() > 0)
                                {
                                    tmpSales.ForEach(p =>
                                    {
                                        // Because tmpList and tmpSalesDetail are the same list
                                        // here, Contains is true for every matched line; the
                                        // HgFlag check only skips lines already flagged.
                                        if (tmpList.Contains(p) == true && p.HgFlag == false)
                                        {
                                            p.HgFlag = true;
                                        }
                                    });
                                }
                            }
                            tmpList.ForEach(p => { if (p.HgFlag == false) { p.PromFlag = true; } });
                        }
                        else
                        {
                            // For the other types, each promotion item adds matching lines to
                            // tmpList. Flags build up item by item, so one line can be matched by
                            // several promotion items.
                            foreach (PromItemMaster objItem in prom.lstPromItem)
                            {
                                if (string.Compare(prom.ReductItemType, "SKU", true) == 0)
                                {
                                    // SKU matches the item code case-insensitively. A matching
                                    // line is added to tmpList only once, but its flag is set on
                                    // every match: HgFlag for Exclude items and PromFlag
                                    // otherwise, so one line can end up with both flags.
                                    List<SalesDetailMaster> tmpSales = tmpSalesDetail.FindAll(p => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0);
                                    if (tmpSales != null && tmpSales.Count > 0)
                                    {
                                        tmpSales.ForEach(item =>
                                        {
                                            if (tmpList.Contains(item) == false)
                                            {
                                                if (objItem.excludeType == ExcludeType.Exclude)
                                                {
                                                    item.HgFlag = true;
                                                }
                                                else
                                                {
                                                    item.PromFlag = true;
                                                }
                                                tmpList.Add(item);
                                            }
                                            else
                                            {
                                                if (objItem.excludeType == ExcludeType.Exclude)
                                                {
                                                    item.HgFlag = true;
                                                }
                                                else
                                                {
                                                    item.PromFlag = true;
                                                }
                                            }
                                        });
                                    }
                                    // If every line collected so far is a gift candidate, the
                                    // lines of this item's code are removed again. For example,
                                    // when the first promotion item is an excluded product X,
                                    // tmpList holds only X lines with HgFlag and is emptied; X
                                    // lines stay only once a purchase line has been collected
                                    // before them.
                                    if (tmpList != null && tmpList.Count > 0)
                                    {
                                        List<SalesDetailMaster> tmpHgSales = tmpList.FindAll(p => p.HgFlag == false);
                                        if (tmpHgSales == null || tmpHgSales.Count <= 0)
                                        {
                                            tmpList.RemoveAll(p => p.ItemCode.Equals(objItem.ItemCode));
                                        }
                                    }
                                }
                                else if (string.Compare(prom.ReductItemType, "BRAND", true) == 0)
                                {
                                    // When the store has a parent id, BRAND matches lines whose
                                    // brand name equals the item code, or whose item code equals
                                    // it, and flags no gift candidates here. Otherwise it matches
                                    // BrandId against ItemId and then adds the lines of one
                                    // excluded product as gift candidates.
                                    if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                    {
                                        tmpList.AddRange(tmpSalesDetail.FindAll(p => string.Compare(p.BrandName, objItem.ItemCode, true) == 0 || p.ItemCode.Equals(objItem.ItemCode)));
                                    }
                                    else
                                    {
                                        tmpList.AddRange(tmpSalesDetail.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));

                                        foreach (var item in lstExcludeItems)
                                        {//多件尾价组
                                            List<SalesDetailMaster> tmpSales = tmpSalesDetail.FindAll(p => p.ItemCode.Equals(item.Key.ItemCode));
                                            if (tmpSales != null && tmpSales.Count() > 0)
                                            {
                                                tmpSales.ForEach(p =>
                                                {
                                                    p.HgFlag = true;
                                                });
                                                tmpList.AddRange(tmpSales);
                                                // This break stops at the first excluded product, in
                                                // ItemValue order, that has lines in the sale. Only
                                                // that product's lines join as gifts for this
                                                // promotion item.
                                                break;
                                            }
                                        }
                                    }
                                    // Every collected line that is not a gift candidate becomes a
                                    // purchase line. This runs after each promotion item, over
                                    // everything collected so far.
                                    tmpList.ForEach(p => { if (p.HgFlag == false) { p.PromFlag = true; } });
                                }
                                else if (string.Compare(prom.ReductItemType, "CATEGORY", true) == 0)
                                {
                                    // CATEGORY follows the BRAND pattern, matching category name
                                    // or item code with a parent store, and CategoryId against
                                    // ItemId otherwise.
                                    if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                    {
                                        tmpList.AddRange(tmpSalesDetail.FindAll(p => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0 || p.ItemCode.Equals(objItem.ItemCode)));
                                    }
                                    else
                                    {
                                        tmpList.AddRange(tmpSalesDetail.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                                        foreach (var item in lstExcludeItems)
                                        {//多件尾价组
                                            List<SalesDetailMaster> tmpSales = tmpSalesDetail.FindAll(p => p.ItemCode.Equals(item.Key.ItemCode));
                                            if (tmpSales != null && tmpSales.Count() > 0)
                                            {
                                                tmpSales.ForEach(p =>
                                                {
                                                    p.HgFlag = true;
                                                });
                                                tmpList.AddRange(tmpSales);
                                                break;
                                            }
                                        }
                                    }
                                    tmpList.ForEach(p => { if (p.HgFlag == false) { p.PromFlag = true; } });
                                }
                                else if (string.Compare(prom.ReductItemType, "VENDOR", true) == 0)
                                {
                                    // VENDOR follows the same pattern, matching vendor name or
                                    // item code with a parent store, and VendorId against ItemId
                                    // otherwise.
                                    if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                    {
                                        tmpList.AddRange(tmpSalesDetail.FindAll(p => string.Compare(p.VendorName, objItem.ItemCode, true) == 0 || p.ItemCode.Equals(objItem.ItemCode)));
                                    }
                                    else
                                    {
                                        tmpList.AddRange(tmpSalesDetail.FindAll(p => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
                                        foreach (var item in lstExcludeItems)
                                        {//多件尾价组
                                            List<SalesDetailMaster> tmpSales = tmpSalesDetail.FindAll(p => p.ItemCode.Equals(item.Key.ItemCode));
                                            if (tmpSales != null && tmpSales.Count() > 0)
                                            {
                                                tmpSales.ForEach(p =>
                                                {
                                                    p.HgFlag = true;
                                                });
                                                tmpList.AddRange(tmpSales);
                                                break;
                                            }
                                        }
                                    }
                                    tmpList.ForEach(p => { if (p.HgFlag == false) { p.PromFlag = true; } });
                                }
                            }
                        }
                        if (tmpList != null && tmpList.Count > 0)
                        {
                            // The brand, category and vendor branches can add one line several
                            // times, once per matching promotion item. Distinct keeps one entry
                            // per line under the type's default equality.
                            tmpList = tmpList.Distinct().ToList();
                            // GetLstSalesByProm returns the lines the promotion applies to.
                            // newList keeps only the candidates whose id appears in that result,
                            // so ids must be non-null on the returned lines.
                            List<SalesDetailMaster> newSales = GetLstSalesByProm(tmpList, prom);
                            if (newSales != null && newSales.Count > 0)
                            {
                                List<SalesDetailMaster> newList = new List<SalesDetailMaster>();
                                foreach (SalesDetailMaster item in tmpList)
                                {
                                    if (newSales.Find(newItem => newItem.id.Equals(item.id)) != null)
                                    {
                                        newList.Add(item);
                                    }
                                }
                                if (newList != null && newList.Count > 0)
                                {
                                    // retriveNum counts the gift units handed out so far for this
                                    // promotion and never goes past ttlHgNum.
                                    int retriveNum = 0;
                                    int nTtlHgNum = ttlHgNum;
                                    // Excluded products are visited in ascending ItemValue, the
                                    // order built when lstExcludeItems was grouped, so lower
                                    // values are filled with gift units first.
                                    foreach (var item in lstExcludeItems)
                                    {
                                        // Gift candidates of one product must still carry HgFlag
                                        // and have no promotion code, apart from the same
                                        // three-store discount-amount exception used when
                                        // filtering. They are taken by line number, and by larger
                                        // quantity first when line numbers tie.
                                        var salesgroup = newSales.FindAll(p => p.ItemCode.Equals(item.Key.ItemCode) &&
                                                (string.IsNullOrEmpty(p.PromCode) || !string.IsNullOrEmpty(p.PromCode) && p.IsDiscountAmount && (p.StoreId.Equals("a861f7b963a013efe91c9daf4bca07b8") || p.StoreId.Equals("7ae152b12e0fc6ebc432fc8823d96551") || p.StoreId.Equals("340e1bffd08c6e93cd8d908ed833ec6f"))) && p.HgFlag).OrderBy(p => p.LineNo).ThenByDescending(p => p.SalesQty);
                                        if (salesgroup == null || salesgroup.Count() == 0)
                                        {
                                            continue;
                                        }

                                        nTtlHgNum = ttlHgNum - retriveNum;
                                        // Before splitting anything, a line whose quantity exactly
                                        // equals the remaining allowance is marked whole and ends
                                        // the search. nTtlHgNum is recomputed from ttlHgNum and
                                        // retriveNum on every group, so it holds the allowance
                                        // still remaining.
                                        SalesDetailMaster singleStock = salesgroup.FirstOrDefault(p => p.SalesQty == nTtlHgNum);
                                        // The exact-match line is only marked, not counted in
                                        // retriveNum, and the break also ends the loop over the
                                        // remaining excluded products.
                                        if (singleStock != null)
                                        {
                                            singleStock.PromCode = prom.PromCode;
                                            singleStock.PromType = PromTypeEnum.Gift;
                                            singleStock.IsPromHg = true;
                                            singleStock.IsJoinPoint = prom.IsJoinPoint;
                                            break;
                                        }

                                        // Without an exact match, lines are filled greedily until
                                        // the allowance is used up.
                                        foreach (SalesDetailMaster info in salesgroup)
                                        {
                                            if (retriveNum >= ttlHgNum)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // The cast to int drops any fractional part of the
                                                // quantity before it is compared with the allowance.
                                                int tmpNum = (int)info.SalesQty;
                                                int tmpSalesQty = 0;
                                                // A line that fits entirely within the remaining
                                                // allowance becomes a gift line as a whole.
                                                if (tmpNum + retriveNum <= ttlHgNum)
                                                {
                                                    tmpSalesQty = tmpNum;
                                                    info.PromCode = prom.PromCode;
                                                    info.PromType = PromTypeEnum.Gift;
                                                    info.IsPromHg = true;
                                                    info.IsJoinPoint = prom.IsJoinPoint;
                                                }
                                                else
                                                {
                                                    // Example: with ttlHgNum 3, retriveNum 1 and a line
                                                    // of quantity 5, tmpSalesQty is 2. The line drops to
                                                    // 3, is cloned, then is set to 2 and marked as a
                                                    // gift, and retriveNum reaches 3.
                                                    tmpSalesQty = ttlHgNum - retriveNum;
                                                    info.SalesQty -= tmpSalesQty;
                                                    // The clone is taken before the line is cut to the
                                                    // gift quantity and before its gift fields are
                                                    // written, so it carries the leftover quantity.
                                                    SalesDetailMaster atNewItem = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(info);
                                                    info.SalesQty = tmpSalesQty;
                                                    info.PromCode = prom.PromCode;
                                                    info.PromType = PromTypeEnum.Gift;
                                                    info.IsPromHg = true;
                                                    info.IsJoinPoint = prom.IsJoinPoint;
                                                    // The clone gets a fresh id so the id matching above
                                                    // never pairs it with the original line. It is added
                                                    // to newSales, not to resultLstSales.
                                                    atNewItem.id = Utils.GuidToStringID();
                                                    atNewItem.IsJoinPoint = prom.IsJoinPoint;
                                                    newSales.Add(atNewItem);
                                                    retriveNum += tmpSalesQty;
                                                    // A split always uses up the whole remaining
                                                    // allowance, so the loop ends here.
                                                    break;
                                                }
                                                retriveNum += tmpSalesQty;
                                            }
                                        }
                                    }

                                    // The second stage runs only when the first pass produced at
                                    // least one gift line in newSales.
                                    List<SalesDetailMaster> newSalesPromHg = newSales.FindAll(p => p.IsPromHg);
                                    if (newSalesPromHg != null && newSalesPromHg.Count > 0)
                                    {
                                        // At least one non-gift purchase line carrying PromFlag
                                        // must also be present.
                                        List<SalesDetailMaster> tmpSalesDetails = newSales.FindAll(p => !p.IsPromHg && p.PromFlag);
                                        if (tmpSalesDetails != null && tmpSalesDetails.Count > 0)
                                        {
                                            // FullAmount must be above zero, and the shop amount
                                            // of all non-gift lines must reach it. For example,
                                            // with FullAmount 100, purchase lines of 60 and 50
                                            // total 110 and qualify, while 60 and 30 total 90 and
                                            // stop here.
                                            if (prom.FullAmount.GetValueOrDefault() > 0 && newSales.FindAll(p => !p.IsPromHg).Sum(p => p.ShopSalesAmt) >= prom.FullAmount.GetValueOrDefault())
                                            {
                                                // The counters are reset and the marking is repeated
                                                // over newList. Here, split-off clones go to
                                                // resultLstSales, so the caller receives them as
                                                // extra lines.
                                                retriveNum = 0;
                                                nTtlHgNum = ttlHgNum;
                                                foreach (var item in lstExcludeItems)
                                                {
                                                    var salesgroup = newList.FindAll(p => p.ItemCode.Equals(item.Key.ItemCode) &&
                                                (string.IsNullOrEmpty(p.PromCode) || !string.IsNullOrEmpty(p.PromCode) && p.IsDiscountAmount && (p.StoreId.Equals("a861f7b963a013efe91c9daf4bca07b8") || p.StoreId.Equals("7ae152b12e0fc6ebc432fc8823d96551") || p.StoreId.Equals("340e1bffd08c6e93cd8d908ed833ec6f"))) && p.HgFlag).OrderBy(p => p.LineNo).ThenByDescending(p => p.SalesQty);

                                                    // The exact-quantity shortcut and greedy fill below
                                                    // follow the same rules as the first pass, but they
                                                    // read and update the lines of newList.
                                                    nTtlHgNum = ttlHgNum - retriveNum;
                                                    SalesDetailMaster singleStock = salesgroup.FirstOrDefault(p => p.SalesQty == nTtlHgNum);
                                                    if (singleStock != null)
                                                    {
                                                        singleStock.PromCode = prom.PromCode;
                                                        singleStock.PromType = PromTypeEnum.Gift;
                                                        singleStock.IsPromHg = true;
                                                        singleStock.IsJoinPoint = prom.IsJoinPoint;
                                                        break;
                                                    }

                                                    foreach (SalesDetailMaster info in salesgroup)
                                                    {
                                                        if (retriveNum >= ttlHgNum)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            int tmpNum = (int)info.SalesQty;
                                                            int tmpSalesQty = 0;
                                                            if (tmpNum + retriveNum <= ttlHgNum)
                                                            {
                                                                tmpSalesQty = tmpNum;
                                                                info.PromCode = prom.PromCode;
                                                                info.PromType = PromTypeEnum.Gift;
                                                                info.IsPromHg = true;
                                                                info.IsJoinPoint = prom.IsJoinPoint;
                                                            }
                                                            else
                                                            {
                                                                tmpSalesQty = ttlHgNum - retriveNum;
                                                                info.SalesQty -= tmpSalesQty;
                                                                SalesDetailMaster atNewItem = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(info);
                                                                info.SalesQty = tmpSalesQty;
                                                                info.PromCode = prom.PromCode;
                                                                info.PromType = PromTypeEnum.Gift;
                                                                info.IsPromHg = true;
                                                                info.IsJoinPoint = prom.IsJoinPoint;
                                                                atNewItem.id = Utils.GuidToStringID();
                                                                atNewItem.IsJoinPoint = prom.IsJoinPoint;
                                                                resultLstSales.Add(atNewItem);
                                                                retriveNum += tmpSalesQty;
                                                                break;
                                                            }
                                                            retriveNum += tmpSalesQty;
                                                        }
                                                    }
                                                }

                                                bool hgflag = false;
                                                List<SalesDetailMaster> newListPromHg = newList.FindAll(p => p.IsPromHg);
                                                if (newListPromHg != null && newListPromHg.Count > 0)
                                                {
                                                    // ShareHgAmt spreads the gift amount over the gift
                                                    // lines of newList for this promotion and customer;
                                                    // hgflag records that this happened.
                                                    ShareHgAmt(newListPromHg, prom, objCust);
                                                    hgflag = true;
                                                }

                                                if (hgflag)
                                                {
                                                    // The other covered lines become redemption lines,
                                                    // the purchase side of the gift. Because of this
                                                    // mark, the next promotion removes them from
                                                    // tmpSalesDetail at the start of its turn.
                                                    newList.ForEach(p =>
                                                    {
                                                        if (!p.IsPromHg)
                                                        {
                                                            p.IsRedemption = true;
                                                        }
                                                    });
                                                    // An ALL promotion covers every eligible line, so
                                                    // once it has applied, no later promotion in the
                                                    // list is tried.
                                                    if (string.Compare(prom.ReductItemType, "ALL", true) == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
