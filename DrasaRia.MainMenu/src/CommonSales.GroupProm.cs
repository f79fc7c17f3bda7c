/*
 * Applies bundle and recommended-item promotions to the lines of a sale, rewriting their prices
 * and tagging them in place. RefreshShopByGroupProm filters eligible lines and works through each
 * promotion group. On each pass it carves out the exact quantity every item needs, splitting a
 * line into a cloned remainder if required, and hands the finished bundle to ShareGroupAmt.
 * ShareGroupAmt spreads the gap between the lines' amount and the bundle amount across them.
 * RefreshShopByTdProm filters lines in a similar way, matches them to each promotion by SKU,
 * brand, category, vendor or all, and dispatches to a discount, reduction, fixed-price or
 * combination routine. ShareDzSales and RemoveDupSales are standalone helpers for discount-gift
 * pricing and id-based merging.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using FrmHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 去重促销商品
        /// <summary>
        /// 去重促销商品
        /// </summary>
        /// <param name="tmpList"></param>
        /// <param name="tmpSales"></param>
        private static void RemoveDupSales(List<SalesDetailMaster> tmpList, List<SalesDetailMaster> tmpSales)
        {
            // A null or empty tmpSales leaves tmpList unchanged; tmpList itself must not be null.
            if (tmpSales != null && tmpSales.Count > 0)
            {
                tmpSales.ForEach(p =>
                {
                    // The id check runs against tmpList as it grows, so a line is added only if no
                    // line with that id is present, including one added earlier in this loop; the
                    // first of several same-id entries wins.
                    List<SalesDetailMaster> tmpSaleList = tmpList.FindAll(nItem => nItem.id.Equals(p.id));
                    if (tmpSaleList == null || tmpSaleList.Count == 0)
                    {
                        tmpList.Add(p);
                    }
                });
            }
        }
        #endregion 去重促销商品

        #region 均摊搭赠折扣金额
        /// <summary>
        /// 均摊搭赠折扣金额(搭赠折扣)
        /// </summary>
        private static void ShareDzSales(SalesDetailMaster objSale, PromHMaster objProm, decimal discRateValue, CashType cashType)
        {
            //处理单品促销
            ClearSalesByProm(objSale);
            // Only Bd_Cash marks the display name, and the suffix is built from OrgItemName rather
            // than ItemName, so repeated calls do not stack it.
            if (cashType == CashType.Bd_Cash)
            {
                //新加商品名称标识
                objSale.ItemName = objSale.OrgItemName + "-(搭赠折扣)";
            }

            //是否搭赠折扣
            objSale.IsPromDzDis = true;
            //单品搭赠折扣价格
            objSale.SalesPrice = Math.Round(objSale.RetailPrice * discRateValue / 100, 2);
            //单品原始售价
            objSale.ShopSalesPrice = objSale.SalesPrice;
            //搭赠折扣金
            objSale.DzDiscountAmt = Math.Round(objSale.RetailPrice * discRateValue * objSale.SalesQty / 100, 2);

            //促销代号
            objSale.PromCode = objProm.PromCode;
            //组号
            objSale.GroupId = objProm.PromCode;
            //促销类型
            objSale.PromType = PromTypeEnum.PromDPTH;
            //搭赠折扣标示
            objSale.IsPromDz = true;
            objSale.IsJoinPoint = objProm.IsJoinPoint;


            // With RetailPrice 12.50 and discRateValue 80, SalesPrice above is 10.00 and
            // DzDiscountAmt for 3 units is 30.00; Math.Round uses banker's rounding at midpoints.
            // The promo record is built without a customer.
            SalesPromMaster promModel = GetSalesProm(objSale, objProm, null);
            // Clearing first leaves exactly one promotion record on the line.
            objSale.SalesPromList.Clear();
            // discountAmt is per unit, the gap between retail and discounted price: 12.50 − 10.00
            // = 2.50.
            promModel.discountAmt = objSale.RetailPrice - objSale.SalesPrice;
            objSale.SalesPromList.Add(promModel);
        }
        #endregion

        #region 刷新缓存满折)
        /// <summary>
        /// 刷新缓存满折
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="lstSalesDetail"></param>
        /// <param name="resultLstSales"></param>
        /// <param name="lstProm"></param>
        public static void RefreshShopByGroupProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, ref List<SalesDetailMaster> resultLstSales, List<PromHMaster> lstProm)
        {
            // No lines means nothing to bundle, and resultLstSales is left as the caller passed
            // it.
            if (lstSalesDetail == null || lstSalesDetail.Count == 0)
            {
                return;
            }

            // A null or empty lstProm makes the method load the verified PromMJAH promotions for
            // this customer instead.
            if (lstProm == null || lstProm.Count == 0)
            {
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.PromMJAH);
            }

            if (lstProm == null || lstProm.Count == 0)
            {
                return;
            }

            bool allowVip = false;
            // allowVip lifts the EnjoyVIPPrice requirement in the filter below only for the store
            // whose ParentId equals this fixed identifier; a null ParentId is treated as empty.
            string parentId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            //如果是会员商品
            if (!string.IsNullOrEmpty(parentId) && parentId.Equals("p2344592432047324507715246015011"))
            {
                allowVip = true;
            }

            //去掉没有参加促销活动的商品
            List<SalesDetailMaster> lstNewSalesDetail = lstSalesDetail.FindAll(p => (
                (allowVip || p.EnjoyVIPPrice) && !p.IsDiscount && !p.SpecialLimit && !p.IsDiscountAmount &&
                (p.FlagType == MeasureFlagType.Porportion || p.FlagType == MeasureFlagType.FixBoth) &&
                p.SingleDiscPrice == 0 && !p.IsPromDz && p.NoVNDisType != BaseNoVNDisType.tjfl && p.NoVNDisType != BaseNoVNDisType.dzfl && !p.IsLimitItem)).OrderBy(p => p.LineNo).ToList();
            if (lstNewSalesDetail == null || lstNewSalesDetail.Count == 0)
            {
                return;
            }
            // Replaced only once there is something to process. It collects the remainder lines
            // cloned off during splitting. Those clones are not added to lstSalesDetail, so the
            // caller has to merge them. The filtered list holds the caller's own line objects, so
            // every other change below is visible through lstSalesDetail.
            resultLstSales = new List<SalesDetailMaster>();

            //移除赠送
            lstNewSalesDetail.RemoveAll(p => (p.FreeGoods || p.TimesDKGoods) && string.IsNullOrEmpty(p.GroupId));

            // Lines already in a bundle or priced at FixedFullOrgPrice are reset through
            // ClearSalesByProm so that grouping is redone from scratch on each refresh.
            lstNewSalesDetail.ForEach(p =>
            {
                if (((!string.IsNullOrEmpty(p.PromCode) && !string.IsNullOrEmpty(p.GroupId)) || p.FixedFullOrgPrice))
                {
                    ClearSalesByProm(p, 0, objCust);
                }
            });

            // Reassigned for each promo item in the allocation loop; only the per-item lists
            // stored in lstPerDicItem are used afterwards.
            List<SalesDetailMaster> lstNewPromSales = null;
            foreach (PromHMaster objProm in lstProm)
            {
                // Promo items are grouped by GroupId, PromCode and OtherAmtQty. Groups needing the
                // most total units are tried first, with a null ItemValue counting as 0, so larger
                // bundles claim lines before smaller ones. OtherAmtQty is the amount the bundle's
                // lines are brought to in ShareGroupAmt.
                foreach (var gProm in objProm.lstPromItem.GroupBy(p => new { p.GroupId, p.PromCode, p.OtherAmtQty }).Select(p => new { p.Key.GroupId, p.Key.PromCode, p.Key.OtherAmtQty, ItemValue = p.Sum(b => b.ItemValue ?? 0) }).OrderByDescending(p => p.ItemValue).ToList())
                {
                    // The items of one group are selected by GroupId alone.
                    List<PromItemMaster> lstPromItem = objProm.lstPromItem.Where(p => p.GroupId == gProm.GroupId).ToList();

                    Dictionary<int, List<SalesDetailMaster>> lstPerDicItem = null;
                    bool bgroupBingo = true;
                    // Each pass forms at most one bundle. Bundled lines leave the free pool, so
                    // the loop ends once any item's free quantity falls short.
                    while (bgroupBingo)
                    {
                        // step ends up as the index of the promo item, so lstPerDicItem[i] pairs
                        // with lstPromItem[i] in the check below.
                        int step = 0;
                        lstPerDicItem = new Dictionary<int, List<SalesDetailMaster>>();
                        foreach (PromItemMaster gItem in lstPromItem)
                        {
                            // The cast truncates, so an ItemValue of 2.5 asks for 2 units. Free
                            // quantity counts only lines with no PromCode and no GroupId whose
                            // ItemCode matches ignoring case.
                            int nQty = (int)gItem.ItemValue.Value;
                            decimal nItemQty = lstNewSalesDetail.FindAll(p => string.IsNullOrEmpty(p.PromCode) && string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, gItem.ItemCode, true) == 0).ToList().Sum(p => p.SalesQty);
                            // A non-positive requirement, or too little free stock for any item,
                            // ends the group before any line is touched.
                            if (nQty <= 0)
                            {
                                bgroupBingo = false;
                                break;
                            }
                            if (nItemQty < nQty)
                            {
                                bgroupBingo = false;
                                break;
                            }
                        }
                        if (!bgroupBingo) break;

                        foreach (PromItemMaster gItem in lstPromItem)
                        {
                            lstNewPromSales = new List<SalesDetailMaster>();

                            int nQty = (int)gItem.ItemValue.Value;
                            int nQty2 = 0;
                            // Candidates are ordered by LineNo, then by larger quantity first.
                            List<SalesDetailMaster> lstTmpSales2 = lstNewSalesDetail.FindAll(p => string.IsNullOrEmpty(p.PromCode) && string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, gItem.ItemCode, true) == 0).OrderBy(p => p.LineNo).ThenByDescending(p => p.SalesQty).ToList();

                            // A line holding exactly the required quantity is taken whole, so no
                            // split is needed.
                            SalesDetailMaster exactlySales = lstTmpSales2.FirstOrDefault(p => p.SalesQty == nQty);
                            if (exactlySales != null)
                            {
                                lstNewPromSales.Add(exactlySales);
                                lstPerDicItem[step] = lstNewPromSales;
                                step++;
                            }
                            else
                            {
                                // Otherwise whole lines are taken in order while they fit, and the
                                // first line that would overshoot is split.
                                foreach (SalesDetailMaster item in lstTmpSales2)
                                {
                                    if (nQty2 >= nQty)
                                    {
                                        break;
                                    }

                                    // Quantities are truncated to whole units here.
                                    int nOldCurQty = (int)item.SalesQty;
                                    int nThisCurQty = 0;
                                    if ((nOldCurQty + nQty2) <= nQty)
                                    {
                                        nThisCurQty = nOldCurQty;
                                        lstNewPromSales.Add(item);
                                    }
                                    else
                                    {
                                        // Worked case: need 3, with lines of 2 and 4. The 2 is
                                        // taken whole, so nQty2 is 2. For the 4, nThisCurQty is 1:
                                        // the line is cut to 3, cloned, then set to 1. The clone
                                        // keeps 3 units and joins the free pool and
                                        // resultLstSales. The original line, now 1 unit, enters
                                        // the bundle.
                                        nThisCurQty = nQty - nQty2;
                                        item.SalesQty -= nThisCurQty;

                                        SalesDetailMaster newSales = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                                        item.SalesQty = nThisCurQty;

                                        // A fresh id keeps the clone distinct from the original in
                                        // id-based lookups such as RemoveDupSales.
                                        newSales.id = Utils.GuidToStringID();
                                        lstNewSalesDetail.Add(newSales);
                                        resultLstSales.Add(newSales);
                                        lstNewPromSales.Add(item);
                                        break;
                                    }
                                    nQty2 += nThisCurQty;
                                }
                                lstPerDicItem[step] = lstNewPromSales;
                                step++;
                            }
                        }

                        // The check compares against the untruncated ItemValue, so a requirement
                        // of 2.5 never matches the 2 units allocated and ends the group. Splits
                        // already made stay in place.
                        bool bCheckQty = true;
                        for (int i = 0; i < lstPromItem.Count; i++)
                        {
                            if (lstPromItem[i].ItemValue.GetValueOrDefault() != lstPerDicItem[i].Sum(p => p.SalesQty))
                            {
                                bCheckQty = false;
                                bgroupBingo = false;
                                break;
                            }
                        }
                        // The bundle lines only leave the free pool once ShareGroupAmt gives them
                        // a PromCode and GroupId; every line of the bundle is tagged, even one
                        // whose share is zero.
                        if (bCheckQty)
                        {
                            // Lines are flattened in promo-item order, which decides which line is
                            // last and so absorbs the rounding remainder in ShareGroupAmt.
                            List<SalesDetailMaster> lstGroupSales = new List<SalesDetailMaster>();

                            foreach (var gItem in lstPerDicItem)
                            {
                                gItem.Value.ForEach(p => lstGroupSales.Add(p));
                            }

                            //组分摊金额
                            ShareGroupAmt(lstGroupSales, gProm.OtherAmtQty, objProm, gProm.GroupId, objCust);
                        }
                    }
                }
            }
        }

        #endregion

        #region 均摊满减金额
        /// <summary>
        /// 均摊满减金额
        /// </summary>
        /// <param name="lstGroup"></param>
        /// <param name="nGroupAmt"></param>
        /// <param name="objProm"></param>
        /// <param name="groupId"></param>
        /// <param name="objCust"></param>
        public static void ShareGroupAmt(List<SalesDetailMaster> lstGroup, decimal nGroupAmt, PromHMaster objProm, string groupId, CustMaster objCust)
        {
            // tmpAmt2 is how much must come off the lines' current OrgSalesAmt for them to total
            // nGroupAmt.
            decimal totalAmt = lstGroup.Sum(p => p.OrgSalesAmt);

            decimal tmpAmt2 = totalAmt - nGroupAmt;

            // If the lines already sum below the target, each is reset, tagged and restored to
            // ShopSalesAmt. The reduction is then recomputed from those amounts.
            if (tmpAmt2 < 0)
            {
                lstGroup.ForEach(p =>
                {
                    ClearSalesByProm(p, 0, null, objProm.IsJoinPoint);
                    p.PromCode = objProm.PromCode;
                    p.GroupId = groupId;
                    p.PromType = PromTypeEnum.PromMJAH;
                    p.OrgSalesAmt = p.ShopSalesAmt;
                    p.IsPromGroup = true;
                    p.IsJoinPoint = objProm.IsJoinPoint;
                });
                totalAmt = lstGroup.Sum(p => p.OrgSalesAmt);
                tmpAmt2 = totalAmt - nGroupAmt;
            }

            decimal tmpAmt = 0;
            // Shares are proportional to each line's amount and rounded by GetRoundValue; the last
            // line takes the remainder, so the shares add up to tmpAmt2 exactly. Example: amounts
            // 60 and 40 with a target of 80 give tmpAmt2 = 20, a first share of 20 × 60 / 100 = 12
            // and a last share of 20 − 12 = 8. With more than one line, totalAmt must be non-zero,
            // since decimal division by zero throws.
            for (int i = 0; i < lstGroup.Count; i++)
            {
                SalesDetailMaster item = lstGroup[i];
                decimal result = 0;
                decimal itemAmt = item.OrgSalesAmt;
                if (i == lstGroup.Count - 1)
                {
                    result = tmpAmt2 - tmpAmt;
                }
                else
                {
                    result = GetRoundValue(tmpAmt2 * itemAmt / totalAmt);
                }
                // IsPromGroup also keeps these lines out of RefreshShopByTdProm, whose filter
                // rejects it.
                item.PromCode = objProm.PromCode;
                item.GroupId = groupId;
                item.PromType = PromTypeEnum.PromMJAH;
                item.IsPromGroup = true;
                item.IsJoinPoint = objProm.IsJoinPoint;
                // A line with zero quantity or zero share keeps its prices. Its share is not added
                // to tmpAmt, so a middle line's unapplied share falls to the last line.
                if (item.SalesQty != 0 && result != 0)
                {
                    item.OrgSalesAmt = item.OrgSalesAmt - result;
                    // The unit price is floored to cents: 48 over 3 units gives 16.00, but 50 over
                    // 3 gives 16.66, so price × quantity can fall below OrgSalesAmt.
                    item.ShopSalesPrice = Math.Floor((item.OrgSalesAmt / item.SalesQty) * 100) / 100;//原价
                    item.SalesPrice = item.ShopSalesPrice; //减价后的售价
                    item.GroupDiscountAmt += result;
                    tmpAmt += result;

                    item.SalesPromList.Clear();
                    SalesPromMaster promModel = GetSalesProm(item, objProm, objCust);
                    // The promo record holds the per-unit discount: a share of 12 over 3 units is
                    // 4.00.
                    promModel.discountAmt = Math.Round(result / item.SalesQty, 2);
                    item.SalesPromList.Add(promModel);
                }
            }
        }

        #endregion

        #region 刷新缓存特定推介促销
        /// <summary>
        /// 刷新缓存特定推介
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="lstSalesDetail"></param>
        /// <param name="lstProm"></param>
        /// <param name="resultLstSales"></param>
        public static void RefreshShopByTdProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, List<PromHMaster> lstProm, ref List<SalesDetailMaster> resultLstSales)
        {
            if (lstSalesDetail == null || lstSalesDetail.Count == 0)
            {
                return;
            }

            // As in the group refresh, a null or empty lstProm loads the verified promotions, here
            // of type PromTD.
            if (lstProm == null || lstProm.Count == 0)
            {
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.PromTD);
            }

            if (lstProm == null || lstProm.Count == 0)
            {
                return;
            }

            bool allowVip = false;
            string parentId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            //如果是会员商品
            if (!string.IsNullOrEmpty(parentId) && parentId.Equals("p2344592432047324507715246015011"))
            {
                allowVip = true;
            }

            //去掉没有参加促销活动的商品
            List<SalesDetailMaster> lstNewSalesDetail = lstSalesDetail.FindAll(p => (
                (allowVip || p.EnjoyVIPPrice) && !p.IsDiscount && !p.SpecialLimit && !p.IsDiscountAmount &&
                (p.MeasureFlag.Equals("P") || p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S")) &&
                p.SingleDiscPrice == 0 && !p.IsPromDz && !p.IsPromGroup && p.NoVNDisType != BaseNoVNDisType.tjfl && p.NoVNDisType != BaseNoVNDisType.dzfl && !p.IsLimitItem)).OrderBy(p => p.LineNo).ToList();
            // Unlike the group filter, this one accepts MeasureFlag P, Z or S and rejects
            // IsPromGroup lines, so lines bundled by ShareGroupAmt are not re-priced here.
            if (lstNewSalesDetail == null || lstNewSalesDetail.Count == 0)
            {
                return;
            }
            // Replaced with an empty list only when eligible lines exist; ShareShopTdGroupPrice is
            // the only routine here that receives it.
            resultLstSales = new List<SalesDetailMaster>();

            //移除赠送
            lstNewSalesDetail.RemoveAll(p => (p.FreeGoods || p.TimesDKGoods) && string.IsNullOrEmpty(p.GroupId));

            // Lines carrying a td promotion or FixedFullOrgPrice are reset before matching starts.
            lstNewSalesDetail.ForEach(p =>
            {
                if (((!string.IsNullOrEmpty(p.PromCode) && p.IsPromTd) || p.FixedFullOrgPrice))
                {
                    ClearSalesByProm(p, 0, objCust);
                }
            });

            foreach (PromHMaster objProm in lstProm)
            {
                // This removal runs at the start of every promotion. If a pricing routine below
                // flags a line IsPromTd, later promotions in this loop will not see that line.
                lstNewSalesDetail.RemoveAll(p => p.IsPromTd);//去除特定促销的商品
                List<SalesDetailMaster> lstTmpSales = new List<SalesDetailMaster>();
                // ALL makes lstTmpSales the pool itself; the Distinct call below then copies it
                // into a new list.
                if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)//全部商品
                {
                    lstTmpSales = lstNewSalesDetail;
                }
                else
                {
                    foreach (PromItemMaster objItem in objProm.lstPromItem)
                    {
                        // ReductItemType is compared ignoring case. A value other than ALL, SKU,
                        // BRAND, CATEGORY or VENDOR matches nothing, so the promotion is skipped.
                        if (string.Compare(objProm.ReductItemType, "SKU", true) == 0)//单品指定
                        {
                            lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
                        }
                        else if (string.Compare(objProm.ReductItemType, "BRAND", true) == 0)//品牌指定
                        {
                            // With a ParentId set, brand, category and vendor are matched by name
                            // against the promo item's ItemCode; otherwise they are matched by id
                            // against its ItemId.
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))//平台
                            {
                                lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
                            }
                            else
                            {
                                lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
                            }
                        }
                        else if (string.Compare(objProm.ReductItemType, "CATEGORY", true) == 0)//品类指定
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))//平台
                            {
                                lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
                            }
                            else
                            {
                                lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                            }
                        }
                        else if (string.Compare(objProm.ReductItemType, "VENDOR", true) == 0)//供应商指定
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))//平台
                            {
                                lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.VendorName, objItem.ItemCode, true) == 0));
                            }
                            else
                            {
                                lstTmpSales.AddRange(lstNewSalesDetail.FindAll(p => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
                            }
                        }
                    }
                }

                if (lstTmpSales != null && lstTmpSales.Count > 0)
                {
                    // Distinct collapses repeats when a line matches several promo items;
                    // GetLstSalesByProm then narrows the candidates for this promotion.
                    lstTmpSales = lstTmpSales.Distinct().ToList();
                    List<SalesDetailMaster> lstSalesPromItem = GetLstSalesByProm(lstTmpSales, objProm);
                    if (lstSalesPromItem != null && lstSalesPromItem.Count > 0)
                    {
                        TdItem objItem = objProm.TdItems;
                        if (objItem != null)
                        {
                            List<TdSales> lstSales = GetSalesItemsByTdPromType(objItem.PromType, lstSalesPromItem);
                            if (lstSales != null && lstSales.Count > 0)
                            {
                                List<TdList> lstTdList = objItem.tdList;
                                if (lstTdList != null && lstTdList.Count > 0)
                                {
                                    // Tiers are handed to the pricing routines from the largest
                                    // conditon down.
                                    List<TdList> lstNewTdList = lstTdList.OrderByDescending(p => p.conditon).ToList();

                                    bool bBingo = false;
                                    List<SalesDetailMaster> lstGroupSales = new List<SalesDetailMaster>();
                                    // lstGroupSales keeps lstTmpSales order but holds only the
                                    // lines GetLstSalesByProm returned, matched by id.
                                    foreach (SalesDetailMaster item in lstTmpSales)
                                    {
                                        if (lstSalesPromItem.Find(newItem => newItem.id.Equals(item.id)) != null)
                                        {
                                            lstGroupSales.Add(item);
                                        }
                                    }

                                    // Type_T is the combination price. Every other type is
                                    // dispatched by DisType to discount (D), amount reduction (Q)
                                    // or fixed price (F); any other DisType applies nothing.
                                    if (objItem.PromType != TdPromType.Type_T)
                                    {
                                        if (objItem.DisType == TdDisType.Type_D) //打折
                                        {
                                            ShareShopTdDiscout(lstGroupSales, lstNewTdList, lstSales, objProm, objCust, ref bBingo);
                                        }
                                        if (objItem.DisType == TdDisType.Type_Q)//减金额
                                        {
                                            ShareShopTdReduction(lstGroupSales, lstNewTdList, lstSales, objProm, objCust, ref bBingo);
                                        }
                                        if (objItem.DisType == TdDisType.Type_F)//固定价格
                                        {
                                            ShareShopTdSpecial(lstGroupSales, lstNewTdList, lstSales, objProm, objCust, ref bBingo);
                                        }
                                    }
                                    else
                                    {
                                        //组合价格
                                        //商品先恢复原价 再组合

                                        lstGroupSales.ForEach(p =>
                                        {
                                            ClearSalesByProm(p, 0, objCust);
                                        });
                                        ShareShopTdGroupPrice(lstGroupSales, lstNewTdList, lstSales, objProm, objCust, ref bBingo, resultLstSales);
                                    }

                                    // The pricing routine sets bBingo through ref. When an ALL
                                    // promotion hits, the method returns and no later promotion in
                                    // lstProm is tried.
                                    if (bBingo && string.Compare(objProm.ReductItemType, "ALL", true) == 0)//全部商品 只取一次
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

    }
}
