/*
 * Applies one bundle promotion to a sale's detail lines: once qualifying lines reach a threshold
 * quantity, a set quantity of the promotion's Must items is marked free (rate 0) or discounted.
 * CalcDzOptional first validates the promotion, collects matching lines into lstMatch, obtains
 * lstNew from GetLstSalesByProm, and keeps in lstDetail the lstMatch lines whose id also appears
 * in lstNew. Each round then selects threshold lines and giveaway lines twice by the same rules:
 * first on lstNew, where it only sets flags, then on lstDetail, where GetFreeItem or ShareDzSales
 * do the pricing. A line is split when its quantity overshoots what is needed. Clones split off
 * during the lstDetail pass are appended to resultLstSales for the caller.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 捆捆打折活动计算
        /// <summary>
        /// 捆捆打折活动计算(买指定金额商品可以免指定某一个或几个商品包装单位相同（可按折扣或免单）凑单)
        /// </summary>
        /// <param name="objProm">促销活动</param>
        /// <param name="lstSales">单品列表</param>
        private static void CalcDzOptional(PromHMaster objProm, List<SalesDetailMaster> lstSales, List<SalesDetailMaster> resultLstSales, CashType cashType)
        {
            // An empty sale means there is nothing to do. The lines of lstSales are later changed
            // in place, because lstMatch and lstDetail hold the same objects that FindAll returned
            // from it.
            if (lstSales.Count <= 0)
            {
                return;
            }
            // A discRateValue of 0 makes the giveaway free, and 1 to 99 sends it to ShareDzSales
            // as a discount rate; any value outside 0..99 skips the promotion.
            if (objProm.discRateValue < 0 || objProm.discRateValue > 99)
            {
                return;
            }
            // ReduceMultiple caps how many giveaway rounds may be granted; null or 0 leaves the
            // count uncapped, and a negative value skips the promotion.
            int nMultiple = objProm.ReduceMultiple ?? 0;

            if (nMultiple < 0)
                return;

            // FullAmount is compared against summed SalesQty, so it works as a threshold number of
            // qualifying units rather than money; it must be positive.
            decimal nFullQty = objProm.FullAmount ?? 0;

            if (nFullQty <= 0)
            {
                return;
            }
            // ReduceAmount is the giveaway quantity granted per round. It must be positive and no
            // larger than the threshold: with FullAmount 3, ReduceAmount 1 is accepted and 4 is
            // rejected.
            decimal nQty = objProm.ReduceAmount ?? 0;
            if (nQty <= 0 || nQty > nFullQty)
                return;

            // Giveaway candidates are the Must-type promotion items, grouped so each distinct item
            // appears once and ordered by ItemValue ascending; that order decides which giveaway
            // item is drawn first in every round.
            var lstPromItem = objProm.lstPromItem.FindAll(p => p.excludeType == ExcludeType.Must).GroupBy(p => new { p.ItemId, p.ItemCode, p.ItemValue }).ToList().OrderBy(p => p.Key.ItemValue).ToList();
            if (lstPromItem == null || lstPromItem.Count == 0)
            {
                return;
            }
            List<SalesDetailMaster> lstMatch = new List<SalesDetailMaster>();
            // ReductItemType, compared ignoring case, decides which sale lines qualify. For ALL,
            // lstMatch is the caller's list itself until the Distinct call further down builds a
            // new list.
            if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)//全部
            {
                lstMatch = lstSales;
            }
            else
            {
                // Every promotion item is matched against the sale, whatever its excludeType, and
                // the hits accumulate in lstMatch across items.
                foreach (PromItemMaster objItem in objProm.lstPromItem)
                {
                    List<SalesDetailMaster> lstMatchSub = new List<SalesDetailMaster>();
                    if (string.Compare(objProm.ReductItemType, "SKU", true) == 0)//单品
                    {
                        lstMatch.AddRange(lstSales.FindAll(p => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
                    }
                    else if (string.Compare(objProm.ReductItemType, "BRAND", true) == 0)//品牌
                    {
                        // When the store info has a ParentId, lines are matched by brand name or
                        // exact item code into lstMatchSub, which is then only handed to
                        // RemoveDupSales; otherwise lines are matched by brand id straight into
                        // lstMatch.
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                        {
                            lstMatchSub = lstSales.FindAll(p => string.Compare(p.BrandName, objItem.ItemCode, true) == 0 || p.ItemCode.Equals(objItem.ItemCode));
                        }
                        else
                        {
                            lstMatch.AddRange(lstSales.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
                        }
                    }
                    else if (string.Compare(objProm.ReductItemType, "CATEGORY", true) == 0)//类目
                    {
                        // Same ParentId rule as for brands, using category name or item code
                        // versus category id.
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                        {
                            lstMatchSub = lstSales.FindAll(p => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0 || p.ItemCode.Equals(objItem.ItemCode));
                        }
                        else
                        {
                            lstMatch.AddRange(lstSales.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                        }
                    }
                    else if (string.Compare(objProm.ReductItemType, "VENDOR", true) == 0)//供应商
                    {
                        // Same ParentId rule again, using vendor name or item code versus vendor
                        // id.
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                        {
                            lstMatchSub = lstSales.FindAll(p => string.Compare(p.VendorName, objItem.ItemCode, true) == 0 || p.ItemCode.Equals(objItem.ItemCode));
                        }
                        else
                        {
                            lstMatch.AddRange(lstSales.FindAll(p => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
                        }
                    }

                    // Runs once per promotion item with the running lstMatch and this item's
                    // lstMatchSub, which stays empty for SKU and for stores without a ParentId.
                    // Distinct then drops repeats by the type's equality, so a line hit by two
                    // items is not listed twice.
                    RemoveDupSales(lstMatch, lstMatchSub);
                    lstMatch = lstMatch.Distinct().ToList();
                }
            }
            // No qualifying line means the promotion does not apply.
            if (lstMatch == null || lstMatch.Count <= 0)
            {
                return;
            }
            // The ALL path skipped the per-item Distinct, so it runs here for both paths.
            lstMatch = lstMatch.Distinct().ToList();
            //复制选中的销售明细
            List<SalesDetailMaster> lstNew = GetLstSalesByProm(lstMatch, objProm);
            // lstNew is the working list for the first pass of every round; it receives the flags
            // and splits used to decide whether a round can be completed.
            if (lstNew == null || lstNew.Count <= 0)
            {
                return;
            }

            // lstDetail keeps the original lstMatch objects whose id also appears in lstNew. The
            // second pass of each round tags and prices these lines, and any clones it splits off
            // are added both here and to resultLstSales.
            List<SalesDetailMaster> lstDetail = new List<SalesDetailMaster>();
            foreach (SalesDetailMaster item in lstMatch)
            {
                if (lstNew.Find(newItem => newItem.id.Equals(item.id)) != null)
                {
                    lstDetail.Add(item);
                }
            }
            if (lstDetail == null || lstDetail.Count <= 0)
            {
                return;
            }

            // dCount is reused as the running quantity in each selection loop below, and is reset
            // before each one.
            decimal dCount = 0;
            // Early exit when all lstNew lines together cannot reach the threshold, for example
            // FullAmount 5 against lines of 2 and 2 units.
            if (lstNew.Sum(p => p.SalesQty) < nFullQty)//不满足条件满减条件
            {
                return;
            }

            bool moreRounds = true;
            // Each round tags one threshold of bought units plus up to ReduceAmount giveaway
            // units. Lines tagged in earlier rounds carry a PromCode and are skipped by every
            // selection, so the rounds use up the sale until one of the stop conditions below
            // holds.
            while (moreRounds)
            {
                List<SalesDetailMaster> lstPromDetail = new List<SalesDetailMaster>();
                // ReductTypeS picks the lines that may count toward the threshold, always from
                // lstNew lines that have no PromCode yet; ALL takes every such line, most
                // expensive first.
                if (objProm.ReductTypeS == ReductType.ALL)//所有商品
                {
                    lstPromDetail = lstNew.FindAll(p => string.IsNullOrEmpty(p.PromCode)).OrderByDescending(p => p.RetailPrice).ToList();
                }
                else if (objProm.ReductTypeS == ReductType.SKU)//按商品
                {
                    // For SKU, threshold lines are those matching promotion items of excludeType
                    // Not by exact item code, while the Must items serve as giveaways.
                    objProm.lstPromItem.ForEach(p => lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.ItemCode.Equals(p.ItemCode) && p.excludeType == ExcludeType.Not)));
                }
                else if (objProm.ReductTypeS == ReductType.BRAND)//按品牌
                {
                    objProm.lstPromItem.FindAll(p => p.ItemTypeS == PromItemType.Brand).ForEach(objBrand =>
                    {
                        // Brand, category and supplier matching compare names against ItemCode
                        // only when the store has a ParentId and includeMainStore is set;
                        // otherwise ids are compared against ItemId. These comparisons use Equals,
                        // so they are case-sensitive, unlike the Compare calls used for lstMatch.
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                        {
                            lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.BrandName.Equals(objBrand.ItemCode)));
                        }
                        else
                        {
                            lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.BrandId.Equals(objBrand.ItemId)));
                        }
                    });
                }
                else if (objProm.ReductTypeS == ReductType.Class)//按品类
                {
                    objProm.lstPromItem.FindAll(p => p.ItemTypeS == PromItemType.Category).ForEach(objCategory =>
                    {
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                        {
                            lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.CategoryName.Equals(objCategory.ItemCode)));
                        }
                        else
                        {
                            lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.CategoryId.Equals(objCategory.ItemId)));
                        }
                    });
                }
                else if (objProm.ReductTypeS == ReductType.Supplier)//按供应商
                {
                    objProm.lstPromItem.FindAll(p => p.ItemTypeS == PromItemType.Supplier).ForEach(objSupplier =>
                    {
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                        {
                            lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.VendorName.Equals(objSupplier.ItemCode)));
                        }
                        else
                        {
                            lstPromDetail.AddRange(lstNew.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.VendorId.Equals(objSupplier.ItemId)));
                        }
                    });
                }

                // The round loop ends when no untagged qualifying line remains.
                if (lstPromDetail == null || lstPromDetail.Count == 0)
                {
                    moreRounds = false;
                    break;
                }

                // It also ends when the untagged qualifying lines no longer add up to the
                // threshold, for example FullAmount 3 with only 2 units left.
                if (lstPromDetail.Sum(p => p.SalesQty) < nFullQty)
                {
                    moreRounds = false;
                    break;
                }

                // Qualifying lines that are themselves giveaway items are moved to the end, so the
                // threshold is filled from other goods first, and each part is sorted by
                // RetailPrice descending. Example: lines A at 10, B at 30 and giveaway G at 50 end
                // up ordered B, A, G.
                List<SalesDetailMaster> lstOtherPromDetail = new List<SalesDetailMaster>();
                foreach (var item in lstPromItem)
                {
                    List<SalesDetailMaster> lstTemp = lstPromDetail.FindAll(p => string.IsNullOrEmpty(p.PromCode) && p.ItemCode.Equals(item.Key.ItemCode));
                    lstOtherPromDetail.AddRange(lstTemp);
                    if (lstOtherPromDetail != null && lstOtherPromDetail.Count > 0)
                    {
                        // Removing the whole accumulated list on every pass is harmless for lines
                        // already removed, because List.Remove only returns false when the item is
                        // absent.
                        lstOtherPromDetail.ForEach(p => lstPromDetail.Remove(p));
                    }
                }
                lstOtherPromDetail = lstOtherPromDetail.OrderByDescending(p => p.RetailPrice).ToList();
                lstPromDetail = lstPromDetail.OrderByDescending(p => p.RetailPrice).ToList();
                lstPromDetail.AddRange(lstOtherPromDetail);

                // A round needs at least one untagged lstNew line of a giveaway item with positive
                // quantity; without one, the loop ends before any threshold line is tagged.
                bool hasGiveawayLeft = false;
                foreach (var item in lstPromItem)
                {
                    List<SalesDetailMaster> lstTemp = lstNew.FindAll(p => string.IsNullOrEmpty(p.PromCode) && p.ItemCode.Equals(item.Key.ItemCode));
                    if (lstTemp != null && lstTemp.Count > 0 && lstTemp.Sum(p => p.SalesQty) > decimal.Zero)
                    {
                        hasGiveawayLeft = true;
                        break;
                    }
                }
                if (!hasGiveawayLeft)
                {
                    break;
                }

                // Counts the units on lstNew lines that already carry a PromCode, have IsPromDz
                // set, and have FreeGoods or IsPromDzDis set. With ReduceAmount 1 and
                // ReduceMultiple 2, two such units give Math.Floor(2 / 1) = 2, which stops any
                // further round.
                decimal dDzQty = lstNew.FindAll(p => !string.IsNullOrEmpty(p.PromCode) && p.IsPromDz && (p.FreeGoods || p.IsPromDzDis)).Sum(p => p.SalesQty);
                if (nMultiple > 0 && Math.Floor(dDzQty / nQty) >= nMultiple)
                {
                    moreRounds = false;
                    break;
                }
                else if (!moreRounds)
                {
                    break;
                }

                // First pass, threshold: walks lstPromDetail in order and tags lines until their
                // quantity reaches FullAmount.
                dCount = 0.00m;
                foreach (SalesDetailMaster item in lstPromDetail)
                {
                    if (dCount >= nFullQty)
                    {
                        break;
                    }
                    decimal nSaleQty = item.SalesQty;
                    decimal nQtyCan = 0.00m;
                    if (nSaleQty + dCount <= nFullQty)//够满足
                    {
                        // A line that fits whole is tagged with the promotion code, grouped under
                        // it, and counted in full.
                        nQtyCan = nSaleQty;
                        item.PromCode = objProm.PromCode;
                        item.GroupId = objProm.PromCode;
                        item.PromType = PromTypeEnum.PromRule;
                        item.IsPromDz = true;
                        item.IsJoinPoint = objProm.IsJoinPoint;
                    }
                    else//不满足
                    {//分单,第二条不设置促销规则,恢复为普通商品
                        nQtyCan = nFullQty - dCount;//需要的促销的数量
                        item.SalesQty = item.SalesQty - nQtyCan;//需要恢复为普通商品的数量=原数量-需要做促销的数量
                        // The clone is made while the line holds the remainder and before any tag
                        // is set. Example: with FullAmount 3, dCount 2 and a line of 4, nQtyCan is
                        // 1, so the clone is an untagged line of 3 units, and the original is then
                        // reset to 1 unit and tagged.
                        SalesDetailMaster objDetail = ObjClone<SalesDetailMaster>.DeepClone(item);
                        item.SalesQty = nQtyCan;
                        item.PromCode = objProm.PromCode;
                        item.GroupId = objProm.PromCode;
                        item.PromType = PromTypeEnum.PromRule;
                        item.IsPromDz = true;
                        item.IsJoinPoint = objProm.IsJoinPoint;
                        objDetail.id = Utils.GuidToStringID();
                        objDetail.IsJoinPoint = objProm.IsJoinPoint;
                        // The clone gets a fresh id and joins lstNew so later rounds can use it.
                        // The loop stops because the threshold is now met exactly.
                        lstNew.Add(objDetail);
                        break;
                    }
                    dCount += nQtyCan;
                }
                // First pass, giveaways: the while body runs once, ending at its trailing break.
                // It takes up to ReduceAmount units from untagged lines of each giveaway item, in
                // ItemValue order.
                bool pickingGiveaways = true;
                nQty = objProm.ReduceAmount ?? 0;
                dCount = 0.00m;
                while (pickingGiveaways)
                {
                    foreach (var freeItem in lstPromItem)
                    {
                        // Lines are drawn from lstNew rather than lstPromDetail, cheapest first,
                        // so any giveaway line the threshold fill left untagged is still available
                        // here.
                        List<SalesDetailMaster> lstFreeDetail = lstNew.FindAll(p => p.ItemCode.Equals(freeItem.Key.ItemCode) && string.IsNullOrEmpty(p.PromCode)).OrderBy(p => p.RetailPrice).ToList();
                        if (lstFreeDetail == null || lstFreeDetail.Count == 0)
                        {
                            continue;
                        }
                        if (dCount >= nQty)
                        {
                            break;
                        }
                        // A single line whose quantity equals the remaining need is preferred
                        // because it avoids a split, and taking it ends the search over all
                        // giveaway items. Example: with a need of 2 and lines of 1 and 2 units,
                        // the 2-unit line is taken whole.
                        SalesDetailMaster objSales = lstFreeDetail.FirstOrDefault(p => p.SalesQty == nQty - dCount);
                        if (objSales != null)
                        {
                            objSales.PromCode = objProm.PromCode;
                            objSales.GroupId = objProm.PromCode;
                            objSales.PromType = PromTypeEnum.PromRule;
                            objSales.IsPromDz = true;
                            objSales.IsJoinPoint = objProm.IsJoinPoint;
                            // Rate 0 marks the line free by setting IsFree to "1"; any other rate
                            // marks it IsPromDzDis so it is treated as discounted.
                            if (objProm.discRateValue == 0)
                            {
                                objSales.IsFree = "1";
                            }
                            else
                            {
                                objSales.IsPromDzDis = true;
                            }
                            break;//已满足条件，跳出
                        }

                        // Otherwise the lines are taken cheapest first, whole while they fit, and
                        // the line that overshoots is split in the same way as for the threshold.
                        foreach (SalesDetailMaster detailItem in lstFreeDetail)
                        {
                            if (dCount >= nQty)
                            {
                                break;
                            }
                            decimal nSaleQty = detailItem.SalesQty;
                            decimal nQtyCan = 0.00m;
                            if (nSaleQty + dCount <= nQty)//够满足
                            {
                                nQtyCan = nSaleQty;
                                detailItem.PromCode = objProm.PromCode;
                                detailItem.GroupId = objProm.PromCode;
                                detailItem.PromType = PromTypeEnum.PromRule;
                                detailItem.IsPromDz = true;
                                detailItem.IsJoinPoint = objProm.IsJoinPoint;
                                if (objProm.discRateValue == 0)
                                {
                                    detailItem.IsFree = "1";
                                }
                                else
                                {
                                    detailItem.IsPromDzDis = true;
                                }
                            }
                            else//不满足
                            {//分单,第二条不设置促销规则,恢复为普通商品

                                nQtyCan = nQty - dCount;//需要的促销的数量
                                detailItem.SalesQty = detailItem.SalesQty - nQtyCan;//需要恢复为普通商品的数量=原数量-需要做促销的数量
                                SalesDetailMaster objDetail = ObjClone<SalesDetailMaster>.DeepClone(detailItem);
                                detailItem.SalesQty = nQtyCan;
                                detailItem.PromCode = objProm.PromCode;
                                detailItem.GroupId = objProm.PromCode;
                                detailItem.PromType = PromTypeEnum.PromRule;
                                detailItem.IsPromDz = true;
                                detailItem.IsJoinPoint = objProm.IsJoinPoint;
                                if (objProm.discRateValue == 0)
                                {
                                    detailItem.IsFree = "1";
                                }
                                else
                                {
                                    detailItem.IsPromDzDis = true;
                                }
                                objDetail.id = Utils.GuidToStringID();
                                objDetail.IsJoinPoint = objProm.IsJoinPoint;
                                // dCount is raised here because the break skips the increment at
                                // the end of the loop; the next giveaway item then finds the need
                                // met and stops the outer loop.
                                dCount += nQtyCan;
                                lstNew.Add(objDetail);
                                break;
                            }
                            dCount += nQtyCan;
                        }
                    }
                    break;
                }
                if (!pickingGiveaways)
                {
                    moreRounds = false;
                    break;
                }

                // The second pass runs only if some lstNew line has IsPromDz set, from this round
                // or an earlier one. The checks above run on lstNew, while the changes below land
                // on lstDetail.
                List<SalesDetailMaster> lstNoStock = lstNew.FindAll(p => p.IsPromDz);
                if (lstNoStock != null && lstNoStock.Count > 0)
                {
                    //已满足条件
                    dCount = 0.00m;
                    List<SalesDetailMaster> buyLst = new List<SalesDetailMaster>();
                    if (objProm.ReductTypeS == ReductType.ALL)//所有商品
                    {
                        // Threshold lines are chosen from untagged lstDetail lines by the same
                        // ReductTypeS rules that built lstPromDetail.
                        buyLst = lstDetail.FindAll(p => string.IsNullOrEmpty(p.PromCode)).OrderByDescending(p => p.RetailPrice).ToList();
                    }
                    else if (objProm.ReductTypeS == ReductType.SKU)//按商品
                    {
                        objProm.lstPromItem.ForEach(p => buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.ItemCode.Equals(p.ItemCode) && p.excludeType == ExcludeType.Not)));
                    }
                    else if (objProm.ReductTypeS == ReductType.BRAND)//按品牌
                    {
                        objProm.lstPromItem.FindAll(p => p.ItemTypeS == PromItemType.Brand).ForEach(objBrand =>
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                            {
                                buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.BrandName.Equals(objBrand.ItemCode)));
                            }
                            else
                            {
                                buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.BrandId.Equals(objBrand.ItemId)));
                            }
                        });
                    }
                    else if (objProm.ReductTypeS == ReductType.Class)//按品类
                    {
                        objProm.lstPromItem.FindAll(p => p.ItemTypeS == PromItemType.Category).ForEach(objCategory =>
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                            {
                                buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.CategoryName.Equals(objCategory.ItemCode)));
                            }
                            else
                            {
                                buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.CategoryId.Equals(objCategory.ItemId)));
                            }
                        });
                    }
                    else if (objProm.ReductTypeS == ReductType.Supplier)//按供应商
                    {
                        objProm.lstPromItem.FindAll(p => p.ItemTypeS == PromItemType.Supplier).ForEach(objSupplier =>
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                            {
                                buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.VendorName.Equals(objSupplier.ItemCode)));
                            }
                            else
                            {
                                buyLst.AddRange(lstDetail.FindAll(nItem => string.IsNullOrEmpty(nItem.PromCode) && nItem.VendorId.Equals(objSupplier.ItemId)));
                            }
                        });
                    }

                    // Same ordering as in the first pass: non-giveaway lines by price descending,
                    // followed by the giveaway-item lines, also by price descending.
                    buyLst = buyLst.OrderByDescending(p => p.RetailPrice).ToList();
                    List<SalesDetailMaster> otherLst = new List<SalesDetailMaster>();
                    foreach (var item in lstPromItem)
                    {
                        List<SalesDetailMaster> lstTemp = buyLst.FindAll(p => string.IsNullOrEmpty(p.PromCode) && p.ItemCode.Equals(item.Key.ItemCode));
                        otherLst.AddRange(lstTemp);
                        if (otherLst != null && otherLst.Count > 0)
                        {
                            otherLst.ForEach(p => buyLst.Remove(p));
                        }
                    }
                    otherLst = otherLst.OrderByDescending(p => p.RetailPrice).ToList();
                    buyLst = buyLst.OrderByDescending(p => p.RetailPrice).ToList();
                    buyLst.AddRange(otherLst);
                    // Threshold fill on lstDetail. A line that overshoots is split, and its
                    // untagged remainder is added to both lstDetail and resultLstSales, so the
                    // caller's result list gains that line.
                    foreach (SalesDetailMaster item in buyLst)
                    {
                        if (dCount >= nFullQty)
                        {
                            break;
                        }
                        decimal nSaleQty = item.SalesQty;
                        decimal nQtyCan = 0.00m;
                        if (nSaleQty + dCount <= nFullQty)//够满足
                        {
                            nQtyCan = nSaleQty;
                            item.PromCode = objProm.PromCode;
                            item.GroupId = objProm.PromCode;
                            item.PromType = PromTypeEnum.PromRule;
                            item.IsPromDz = true;
                            item.IsJoinPoint = objProm.IsJoinPoint;
                        }
                        else//不满足
                        {//分单,第二条不设置促销规则,恢复为普通商品
                            nQtyCan = nFullQty - dCount;//需要的促销的数量
                            item.SalesQty = item.SalesQty - nQtyCan;//需要恢复为普通商品的数量=原数量-需要做促销的数量
                            SalesDetailMaster objDetail = ObjClone<SalesDetailMaster>.DeepClone(item);
                            item.SalesQty = nQtyCan;
                            item.PromCode = objProm.PromCode;
                            item.GroupId = objProm.PromCode;
                            item.PromType = PromTypeEnum.PromRule;
                            item.IsPromDz = true;
                            item.IsJoinPoint = objProm.IsJoinPoint;
                            objDetail.id = Utils.GuidToStringID();
                            objDetail.IsJoinPoint = objProm.IsJoinPoint;

                            lstDetail.Add(objDetail);
                            resultLstSales.Add(objDetail);
                            break;
                        }
                        dCount += nQtyCan;
                    }

                    // Second pass, giveaways: same item order and exact-quantity preference as the
                    // first pass, but here the lines are priced. Rate 0 calls GetFreeItem with
                    // FreeGoodsType.Dz, passing cashType only for CashType.Crowded, and then tags
                    // the line; any other rate hands the line to ShareDzSales along with
                    // discRateValue and cashType.
                    bool pickingRealGiveaways = true;
                    nQty = objProm.ReduceAmount ?? 0;
                    dCount = 0.00m;
                    while (pickingRealGiveaways)
                    {
                        foreach (var freeItem in lstPromItem)
                        {
                            // Same source rule as the first pass, applied to lstDetail: untagged
                            // lines of the giveaway item, cheapest first.
                            List<SalesDetailMaster> lstFreeDetail = lstDetail.FindAll(p => p.ItemCode.Equals(freeItem.Key.ItemCode) && string.IsNullOrEmpty(p.PromCode)).OrderBy(p => p.RetailPrice).ToList();
                            if (lstFreeDetail == null || lstFreeDetail.Count == 0)
                            {
                                continue;
                            }
                            if (dCount >= nQty)
                            {
                                break;
                            }
                            SalesDetailMaster objSales = lstFreeDetail.FirstOrDefault(p => p.SalesQty == nQty - dCount);
                            if (objSales != null)
                            {
                                if (objProm.discRateValue == 0)
                                {
                                    if (cashType == CashType.Crowded)
                                    {
                                        GetFreeItem(objSales, objProm, FreeGoodsType.Dz, cashType);
                                    }
                                    else
                                    {
                                        GetFreeItem(objSales, objProm, FreeGoodsType.Dz);
                                    }
                                    objSales.PromCode = objProm.PromCode;
                                    objSales.GroupId = objProm.PromCode;
                                    objSales.PromType = PromTypeEnum.PromRule;
                                    objSales.IsPromDz = true;
                                    objSales.IsJoinPoint = objProm.IsJoinPoint;
                                }
                                else
                                {
                                    // For a nonzero rate, this code sets none of the line's
                                    // promotion fields itself; they are left to ShareDzSales.
                                    ShareDzSales(objSales, objProm, objProm.discRateValue, cashType);
                                }
                                break;//已满足条件，跳出
                            }
                            foreach (SalesDetailMaster detailItem in lstFreeDetail)
                            {
                                if (dCount >= nQty)
                                {
                                    break;
                                }
                                decimal nSaleQty = detailItem.SalesQty;
                                decimal nQtyCan = 0.00m;
                                if (nSaleQty + dCount <= nQty)//够满足
                                {
                                    nQtyCan = nSaleQty;
                                    if (objProm.discRateValue == 0)
                                    {
                                        if (cashType == CashType.Crowded)
                                        {
                                            GetFreeItem(detailItem, objProm, FreeGoodsType.Dz, cashType);
                                        }
                                        else
                                        {
                                            GetFreeItem(detailItem, objProm, FreeGoodsType.Dz);
                                        }
                                        detailItem.PromCode = objProm.PromCode;
                                        detailItem.GroupId = objProm.PromCode;
                                        detailItem.PromType = PromTypeEnum.PromRule;
                                        detailItem.IsPromDz = true;
                                        detailItem.IsJoinPoint = objProm.IsJoinPoint;
                                    }
                                    else
                                    {
                                        ShareDzSales(detailItem, objProm, objProm.discRateValue, cashType);
                                    }
                                }
                                else//不满足
                                {//分单,第二条不设置促销规则,恢复为普通商品
                                    // The split happens before pricing: detailItem keeps nQtyCan
                                    // units and the clone keeps the rest, and the clone is added
                                    // to lstDetail and resultLstSales. GetFreeItem or ShareDzSales
                                    // therefore act only on the granted quantity. Example: a need
                                    // of 1 from a 3-unit line leaves a 2-unit clone.
                                    nQtyCan = nQty - dCount;//需要的促销的数量
                                    detailItem.SalesQty = detailItem.SalesQty - nQtyCan;//需要恢复为普通商品的数量=原数量-需要做促销的数量
                                    SalesDetailMaster objDetail = ObjClone<SalesDetailMaster>.DeepClone(detailItem);
                                    detailItem.SalesQty = nQtyCan;
                                    dCount += nQtyCan;
                                    objDetail.id = Utils.GuidToStringID();
                                    objDetail.IsJoinPoint = objProm.IsJoinPoint;
                                    lstDetail.Add(objDetail);
                                    resultLstSales.Add(objDetail);
                                    if (objProm.discRateValue == 0)
                                    {
                                        if (cashType == CashType.Crowded)
                                        {
                                            GetFreeItem(detailItem, objProm, FreeGoodsType.Dz, cashType);
                                        }
                                        else
                                        {
                                            GetFreeItem(detailItem, objProm, FreeGoodsType.Dz);
                                        }
                                        detailItem.PromCode = objProm.PromCode;
                                        detailItem.GroupId = objProm.PromCode;
                                        detailItem.PromType = PromTypeEnum.PromRule;
                                        detailItem.IsPromDz = true;
                                        detailItem.IsJoinPoint = objProm.IsJoinPoint;
                                        break;
                                    }
                                    else
                                    {
                                        ShareDzSales(detailItem, objProm, objProm.discRateValue, cashType);
                                        break;
                                    }
                                }
                                dCount += nQtyCan;
                            }
                        }
                        // The giveaway search runs once per round. Control then returns to the
                        // round loop, which rebuilds lstPromDetail from the lines that are still
                        // untagged.
                        break;
                    }
                }
            }
        }
        #endregion

    }
}
