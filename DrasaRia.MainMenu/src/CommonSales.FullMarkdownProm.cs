/*
 * Applies promotions to sale lines. It spreads an add-on purchase (HG) amount and full-reduction
 * (满减) discounts across the lines, builds the promotion records attached to each line, and resets
 * a line back to its base price. RefreshByFullMarkdownProm picks the eligible lines and walks the
 * promotions in list order. It passes each qualifying group to ShareFullMarkdownAmt, which
 * rewrites prices and appends a record made by GetSalesProm. ShareHgAmt first runs each line
 * through GetFreeItem, which zeroes prices and calls GetBatch, and then rebuilds the line's price
 * from its share. ClearSalesByProm and RefreshByFullMarkdownProm both write the order-level totals
 * held on the shared GetInstance() object, and both share routines give the last line the
 * remainder so the shares sum to the whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManage;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        ///<summary>
        ///分摊加价购
        ///</summary> 
        ///<param name="lstSalesHg">加价购明细</param>
        ///<param name="objProm">加价购活动</param>
        ///<param name="objCust">当前会员</param>
        private static void ShareHgAmt(List<SalesDetailMaster> lstSalesHg, PromHMaster objProm, CustMaster objCust)
        {
            if (lstSalesHg != null && lstSalesHg.Count > 0)
            {
                // ReduceAmount is treated here as the combined amount to charge for all HG lines,
                // split across them in proportion to their retail value.
                decimal promAmt = objProm.ReduceAmount.GetValueOrDefault();

                //指定门店自动跳过一分钱时的分摊，直接按商品原价售卖
                if (objProm.StoreId.Equals("p3125487071492247709095434798720") && promAmt == 0.01M)
                {
                    // With promAmt at zero, the proportional split and the remainder for the last
                    // line both compute to zero.
                    promAmt = decimal.Zero;
                }

                decimal sharedHgItemAmt = 0.00M;
                // The retail value of all HG lines, rounded to cents; it is the denominator for
                // each proportional share.
                decimal sumAmt = DataParse.GetDecimalByDigit(lstSalesHg.Sum(p => p.RetailPrice * p.SalesQty), 2);

                for (int i = 0; i < lstSalesHg.Count; i++)
                {
                    SalesDetailMaster p = lstSalesHg[i];
                    // GetFreeItem zeroes the line's prices, sets the HG flags and the single
                    // batch, and adds an HG record. The price fields are rebuilt below, and that
                    // record is cleared at the SalesPromList reset.
                    GetFreeItem(p, objProm, FreeGoodsType.HgGoods);

                    decimal discountItemAmt = 0.00M;
                    decimal itemAmount = DataParse.GetDecimalByDigit((p.RetailPrice * p.SalesQty), 2);
                    if (i == lstSalesHg.Count - 1)
                    {
                        // The last line takes whatever is left after the earlier shares, so the
                        // shares add up exactly to promAmt. sharedHgItemAmt holds the sum of the
                        // earlier shares.
                        discountItemAmt = promAmt - sharedHgItemAmt;
                    }
                    else
                    {
                        // Example: lines of 30.00 and 10.00 with promAmt 4.00 give sumAmt 40.00,
                        // so the first line gets 4×30/40 = 3.00 and the last line gets 4.00 − 3.00
                        // = 1.00.
                        discountItemAmt = DataParse.GetDecimalByDigit((promAmt * itemAmount / sumAmt), 2);
                    }

                    p.OrgSalesAmt = discountItemAmt;
                    // The unit price is truncated down to cents, while OrgSalesAmt keeps the exact
                    // share; for example, a share of 10.00 over quantity 3 gives 3.33.
                    p.ShopSalesPrice = Math.Floor(p.OrgSalesAmt / p.SalesQty * 100) / 100;
                    p.SalesPrice = p.ShopSalesPrice;
                    // This subtracts this line's share discountItemAmt from the line's own
                    // amount.
                    p.HgDiscountAmt = itemAmount - discountItemAmt;
                    // This overrides the "1" written by GetFreeItem, because the line is charged
                    // its share.
                    p.IsFree = "0";

                    sharedHgItemAmt += discountItemAmt;
                    // This drops the record GetFreeItem just added, so the list ends up holding
                    // only the record built next, whose lineNo computes to 1.
                    p.SalesPromList.Clear();
                    SalesPromMaster salesProm = GetSalesProm(p, objProm, objCust, FreeGoodsType.NotFreeGoods);
                    // The recorded discount is the line's price reduction per unit, rounded to
                    // cents.
                    salesProm.discountAmt = Math.Round((itemAmount - discountItemAmt) / p.SalesQty, 2);
                    p.SalesPromList.Add(salesProm);
                }
            }
        }

        /// <summary>
        /// 按优先级从大到小使用满减活动,前项活动有商品进入满减，后项活动不再包含已进入满减的商品
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="lstSalesDetail"></param>
        /// <param name="lstProm"></param>
        public static void RefreshByFullMarkdownProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, List<PromHMaster> lstProm)
        {
            // The totals are cleared first so that any early return below leaves no stale
            // full-markdown totals from a previous run.
            GetInstance().FullMarkdownAmt = 0.00M;
            GetInstance().FullMarkDownName = "";
            GetInstance().FullMarkDownNo = "";
            bool bUsingFullMark = false;
            decimal ffullMarkdownAmt = 0.00M;
            string fullMarkDownName = string.Empty;
            string fullMarkDownNo = string.Empty;
            if (lstSalesDetail == null || lstSalesDetail.Count == 0)
            {
                return;
            }
            if (lstProm == null || lstProm.Count == 0)
            {
                // When the caller passes no promotions, they are fetched for this customer through
                // GetVerifyLstProm.
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.FullMarkdownProm);
            }
            if (lstProm == null || lstProm.Count == 0)
            {
                return;
            }
            bool allowVip = false;
            var parentId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            // For this one parent store id, lines join even when they do not enjoy the VIP price.
            if (!string.IsNullOrEmpty(parentId) && parentId.Equals("p2344592432047324507715246015011"))
            {
                allowVip = true;
            }

            // Eligible lines are VIP-price lines (unless allowVip is set) that are not free, not
            // TimesDK, not limit items and not of NoVNDisType NotName or VipToFree. They are
            // ordered by LineNo, so the shares and the remainder land on a fixed line order.
            List<SalesDetailMaster> lstSd = lstSalesDetail
                .FindAll(p => (allowVip || p.EnjoyVIPPrice) && !p.FreeGoods && !p.TimesDKGoods
                                                            && p.NoVNDisType != BaseNoVNDisType.NotName
                                                            && p.NoVNDisType != BaseNoVNDisType.VipToFree
                                                            && !p.IsLimitItem)
                .OrderBy(p => p.LineNo).ToList();
            if (lstSd == null || lstSd.Count == 0)
            {
                return;
            }
            lstSd.ForEach(p =>
            {
                // Marks left by an earlier run are removed here; without this, the RemoveAll at
                // the start of the loop would drop those lines before any promotion sees them.
                if (!string.IsNullOrEmpty(p.PromCode) && p.FixedFullOrgPrice)
                {
                    p.FullMarkdownAmt = 0.00M;
                    p.FixedFullOrgPrice = false;
                    p.PromCode = "";
                }
            });
            // allTtlAmt is computed once and only skips promotions whose threshold exceeds it. It
            // is not recomputed as lines are claimed, so each promotion re-tests its own lines
            // further down.
            decimal allTtlAmt = lstSd.Sum(p => p.ShopSalesAmt);
            foreach (PromHMaster objProm in lstProm.FindAll(p => p.FullAmount.GetValueOrDefault() <= allTtlAmt))
            {
                // Lines marked by an earlier promotion in this loop are removed, so they cannot
                // join a later promotion in the same call.
                lstSd.RemoveAll(p => p.FixedFullOrgPrice);
                if (lstSd.Count <= 0)
                {
                    break;
                }

                List<SalesDetailMaster> lstSalesPro = new List<SalesDetailMaster>();
                // The comparison ignores case. ALL uses the whole remaining list; the other types
                // collect the lines that match any item of the promotion.
                if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
                {
                    lstSalesPro = lstSd;
                }
                else
                {
                    foreach (PromItemMaster objItem in objProm.lstPromItem)
                    {
                        if (string.Compare(objProm.ReductItemType, "SKU", true) == 0)
                        {
                            // In SKU mode, lines are matched case-insensitively on ItemCode.
                            lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
                        }
                        else if (string.Compare(objProm.ReductItemType, "BRAND", true) == 0)
                        {
                            // When the store has a ParentId, the line's brand name is matched
                            // against the promotion item's ItemCode; otherwise the brand id is
                            // matched against ItemId.
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                            {
                                lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
                            }
                            else
                            {
                                lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
                            }
                        }
                        else if (string.Compare(objProm.ReductItemType, "CATEGORY", true) == 0)
                        {
                            // Category follows the same name-versus-id rule as brand, depending on
                            // whether a ParentId is set.
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                            {
                                lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
                            }
                            else
                            {
                                lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                            }
                        }
                        else if (string.Compare(objProm.ReductItemType, "VENDOR", true) == 0)
                        {
                            // Vendor follows the same name-versus-id rule as brand and category.
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                            {
                                lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.VendorName, objItem.ItemCode, true) == 0));
                            }
                            else
                            {
                                lstSalesPro.AddRange(lstSd.FindAll(p => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
                            }
                        }
                    }
                }
                if (lstSalesPro != null && lstSalesPro.Count > 0)
                {
                    // Distinct drops a line that was collected more than once because it matched
                    // several promotion items.
                    lstSalesPro = lstSalesPro.Distinct().ToList();
                    // The line set is narrowed further by GetLstSalesByProm; only the lines it
                    // returns count toward the threshold.
                    List<SalesDetailMaster> lstSalesValid = GetLstSalesByProm(lstSalesPro, objProm);
                    if (lstSalesValid != null && lstSalesValid.Count > 0)
                    {
                        decimal fullMarkAmt = 0.00M;
                        decimal sumAmt = lstSalesValid.Sum(p => p.ShopSalesAmt);
                        // The threshold is checked against these lines' ShopSalesAmt, and a
                        // FullAmount of zero or less never qualifies, which also keeps the
                        // division below away from zero.
                        if (sumAmt >= objProm.FullAmount.GetValueOrDefault() && !(objProm.FullAmount.GetValueOrDefault() <= 0))
                        {
                            if (objProm.ReduceMultiple.GetValueOrDefault() == 1)
                            {
                                // ReduceMultiple 1 grants the reduction once, however far the
                                // threshold is exceeded.
                                fullMarkAmt = objProm.ReduceAmount.GetValueOrDefault();
                            }
                            else if (objProm.ReduceMultiple.GetValueOrDefault() == 0)
                            {
                                // Example: sumAmt 250, FullAmount 100 and ReduceAmount 20 give
                                // Floor(2.5) = 2, so the discount is 40. Any other ReduceMultiple
                                // value leaves fullMarkAmt at 0, yet the lines are still marked
                                // and named below.
                                fullMarkAmt = Math.Floor(sumAmt / objProm.FullAmount.GetValueOrDefault()) * objProm.ReduceAmount.GetValueOrDefault();
                            }
                            List<SalesDetailMaster> lstSalesResult = new List<SalesDetailMaster>();
                            // This keeps the order of lstSalesPro, limited by id to the lines
                            // GetLstSalesByProm returned.
                            foreach (SalesDetailMaster item in lstSalesPro)
                            {
                                if (lstSalesValid.Find(newItem => newItem.id.Equals(item.id)) != null)
                                {
                                    lstSalesResult.Add(item);
                                }
                            }
                            lstSalesResult.ForEach(p =>
                            {
                                // Zero-quantity lines are not marked, so they stay in lstSd and
                                // remain available to later promotions.
                                if (p.SalesQty != 0)
                                {
                                    p.FixedFullOrgPrice = true;
                                    p.PromCode = objProm.PromCode;
                                    p.IsJoinPoint = objProm.IsJoinPoint;
                                }
                            });

                            // The amount is truncated to cents before being passed to
                            // GetRoundValue.
                            fullMarkAmt = GetRoundValue(Math.Floor(fullMarkAmt * 100) / 100);
                            bUsingFullMark = true;
                            ffullMarkdownAmt += fullMarkAmt;
                            // Names and codes gain a leading ';' that is trimmed off when the
                            // totals are written at the end.
                            fullMarkDownName = fullMarkDownName + ";" + objProm.PromName;
                            fullMarkDownNo = fullMarkDownNo + ";" + objProm.PromCode;
                            ShareFullMarkdownAmt(lstSalesResult, fullMarkAmt, objProm, objCust);

                            if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
                            {
                                // An ALL promotion has already covered every remaining line, so no
                                // later promotion is tried.
                                break;
                            }
                        }
                    }
                }
            }
            // The totals are written only after the loop; the joined names and codes are kept only
            // if at least one promotion applied.
            GetInstance().FullMarkDownName = bUsingFullMark ? fullMarkDownName.Trim(';') : "";
            GetInstance().FullMarkDownNo = bUsingFullMark ? fullMarkDownNo.Trim(';') : "";
            GetInstance().FullMarkdownAmt = ffullMarkdownAmt;
        }

        ///<summary>
        ///商品满减分摊
        ///</summary> 
        ///<param name="lstSd">商品列表</param>
        ///<param name="nMarkAmt">按商品的整单折扣额</param>
        ///<param name="objProm">满减活动</param>
        ///<param name="objCust">当前会员</param>
        private static void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd, decimal nMarkAmt, PromHMaster objProm, CustMaster objCust)
        {
            // The discount is spread by each line's ShopSalesAmt share of this sum, rounded to
            // cents, and the last line takes the remainder.
            decimal sumShopAmt = lstSd.Sum(p => p.ShopSalesAmt);
            decimal tmpMarkAmt = 0.00M;
            for (int i = 0; i < lstSd.Count; i++)
            {
                decimal fullMarkAmt = 0.00M;
                SalesDetailMaster item = lstSd[i];
                var itemAmt = item.ShopSalesAmt;
                if (i == lstSd.Count - 1)
                {
                    // tmpMarkAmt holds the sum of the earlier shares, so the parts add up exactly
                    // to nMarkAmt.
                    fullMarkAmt = nMarkAmt - tmpMarkAmt;
                }
                else
                {
                    fullMarkAmt = Math.Round(nMarkAmt * (itemAmt / sumShopAmt), 2);
                }
                // Lines with zero quantity or a zero share keep their prices and get no record,
                // but their share still counts toward FullMarkdownAmt and tmpMarkAmt.
                if (item.SalesQty != 0 && fullMarkAmt != 0)
                {
                    // The unit price after the discount is truncated to thousandths; for example,
                    // (60.00 − 12.00) / 3 = 16.000.
                    item.SalesPrice = Math.Floor((item.ShopSalesAmt - fullMarkAmt) / item.SalesQty * 1000) / 1000;
                    item.SellingPrice = item.SalesPrice;
                    item.SellingAmt = (item.ShopSalesAmt - fullMarkAmt);
                    SalesPromMaster salesProm = GetSalesProm(item, objProm, objCust, FreeGoodsType.NotFreeGoods);
                    // The per-unit discount is added to whatever discountAmt the new record starts
                    // with. The record is appended without clearing, so records from other
                    // promotions stay on the line.
                    salesProm.discountAmt = salesProm.discountAmt + Math.Round((fullMarkAmt / item.SalesQty), 2);
                    item.SalesPromList.Add(salesProm);
                }
                // This adds to the existing value, which RefreshByFullMarkdownProm zeroes only for
                // lines that carried an earlier mark.
                item.FullMarkdownAmt = item.FullMarkdownAmt + fullMarkAmt;
                tmpMarkAmt += fullMarkAmt;
            }
        }

        ///<summary>
        ///得到当前活动
        ///</summary> 
        ///<param name="objDetail">商品信息</param>
        ///<param name="objProm">销售活动</param>
        ///<param name="objCust">当前会员</param>
        ///<param name="freeType">允许免费造明细的操作</param>
        public static SalesPromMaster GetSalesProm(SalesDetailMaster objDetail, PromHMaster objProm = null, CustMaster objCust = null, FreeGoodsType freeType = FreeGoodsType.NotFreeGoods, PromItemMaster promItem = null)
        {
            // objDetail and its SalesPromList must be non-null. lineNo is the current record count
            // plus one, so the record must be built before it is added to the list. The promotion
            // and customer fields fall back to empty or zero when those arguments are null.
            SalesPromMaster salesProm = new SalesPromMaster()
            {
                campaignId = objProm != null ? objProm.Id : "",//活动ID
                campaignCode = objProm != null ? objProm.PromCode : "",//活动编号
                campaignName = objProm != null ? objProm.PromName : "",//活动名称
                limitDateRange = objProm != null ? objProm.limitDateRange : 0,//限购周期类型
                limitCustQty = promItem != null ? promItem.limitCustQty : 0,//限购会员周期数量
                limitTtlQty = promItem != null ? promItem.limitTtlQty : 0,//限购总量
                campaignType = objProm != null ? objProm.PromType : "",//活动类型
                salesDetailId = objDetail.id,//销售单ID
                salesDate = objDetail.SalesDate,//销售日期
                salesQty = objDetail.SalesQty,//销售数量
                itemQty = objDetail.SalesQty,
                itemId = objDetail.ItemId ?? "",//商品ID
                itemCode = objDetail.ItemCode ?? "",//商品编号
                itemName = objDetail.ItemName ?? "",//商品名称
                custId = objCust != null ? objCust.id : "",//会员ID 
                custCode = objCust != null ? objCust.custCode : "",//会员编号
                custName = objCust != null ? objCust.custName : "",//会员名称
                vendorFixedRebate = promItem != null ? promItem.vendorFixedRebate : 0,
                lineNo = objDetail.SalesPromList.Count + 1//行号
            };
            // For promotions with no date-range limit, the record is not tied to a customer.
            if (objProm != null && objProm.DateRangeType == LimitDateRangeType.NoLimitDate)
            {
                salesProm.custId = "";
                salesProm.custCode = "";
                salesProm.custName = "";
            }
            // The record is returned without being added; the caller appends it to the line.
            return salesProm;
        }

        ///<summary>
        ///赠送明细
        ///</summary> 
        ///<param name="p">销售明细</param>
        ///<param name="objProm">销售活动</param>
        ///<param name="freeType">免费类型</param>
        ///<param name="cashType">现金</param>
        public static void GetFreeItem(SalesDetailMaster p, PromHMaster objProm, FreeGoodsType freeType, params object[] cashType)
        {
            // Every price and discount field and every promotion flag is reset, so the line is
            // sold at zero until a caller rewrites its prices.
            p.SellingPrice = 0.00M;
            p.OrgSalesPrice = 0.00M;
            p.ShopSalesPrice = 0.00M;
            p.SalesPrice = 0.00M;
            p.OrgSalesAmt = 0.00M;
            p.ElecBarOrgSalesAmt = 0.00M;
            p.SingleDiscAmt = 0.00M;
            p.SingleDiscPrice = 0.00M;
            p.ElecBarItem = false;
            p.IsVIPDiscount = false;
            p.VIPDiscAmt = 0.00M;
            p.IsFree = "1";
            p.IsDiscount = false;
            p.SpecialLimit = false;
            p.DiscountByOne = 0.00M;
            p.IsDiscountAmount = false;
            p.IsPromDz = false;
            p.IsPromGroup = false;
            p.FixedFullOrgPrice = false;
            // The line is reduced to one batch carrying the whole quantity.
            GetBatch(p);
            // When any extra argument is passed, the gift suffix is appended to OrgItemName;
            // otherwise ItemName is left as it was.
            if (cashType != null && cashType.Count() > 0)
            {
                p.ItemName = p.OrgItemName + "-(赠)";
            }
            if (p.SalesPromList != null)
            {
                p.SalesPromList.Clear();
            }
            // sp stays null unless one of the three freeType branches below matches.
            SalesPromMaster sp = null;
            if (freeType == FreeGoodsType.OtherGoods)//手动赠送
            {
                // A manual gift has no promotion, so a fresh Guid acts as its campaign id, and the
                // code is that Guid prefixed with "M". After the clear above, lineNo computes to
                // 1.
                string tmpPromCode = Guid.NewGuid().ToString();
                p.SellingAmt = 0.00M;
                sp = new SalesPromMaster()
                {
                    campaignId = tmpPromCode,
                    campaignCode = "M" + tmpPromCode,
                    campaignName = "手动赠送",
                    limitDateRange = 0,
                    limitCustQty = 0,
                    campaignType = "",
                    salesDate = p.SalesDate,
                    salesQty = p.SalesQty,
                    itemId = p.ItemId,
                    itemCode = p.ItemCode,
                    itemName = p.ItemName,
                    discountAmt = p.RetailPrice,
                    lineNo = p.SalesPromList.Count + 1
                };
            }
            // The buy-and-gift (Dz) and HG branches read objProm, so a promotion must be passed
            // for these types. Each of the three branches records the full RetailPrice as the unit
            // discount.
            if (freeType == FreeGoodsType.DzGoods)//买赠
            {
                p.Define4 = string.Format("搭赠-赠送商品({0})", objProm.PromCode ?? "");
                p.IsPromDz = true;
                p.SellingAmt = 0.00M;

                sp = new SalesPromMaster()
                {
                    campaignId = objProm.Id,
                    campaignCode = objProm.PromCode,
                    campaignName = objProm.PromName,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    campaignType = "DZ",
                    salesDate = p.SalesDate,
                    salesQty = p.SalesQty,
                    itemId = p.ItemId,
                    itemCode = p.ItemCode,
                    itemName = p.ItemName,
                    discountAmt = p.RetailPrice,
                    lineNo = p.SalesPromList.Count + 1
                };
            }
            // Unlike the other two branches, HG does not zero SellingAmt here.
            if (freeType == FreeGoodsType.HgGoods)//加价购
            {
                p.Define4 = string.Format("换购-商品({0})", objProm.PromCode ?? "");
                p.IsPromHg = true;
                sp = new SalesPromMaster()
                {
                    campaignId = objProm.Id,
                    campaignCode = objProm.PromCode,
                    campaignName = objProm.PromName,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    campaignType = "HG",
                    salesDate = p.SalesDate,
                    salesQty = p.SalesQty,
                    itemId = p.ItemId,
                    itemCode = p.ItemCode,
                    itemName = p.ItemName,
                    discountAmt = p.RetailPrice,
                    lineNo = p.SalesPromList.Count + 1
                };
            }
            p.SalesPromList.Add(sp);
        }

        /// <summary>
        /// 不管有没有批号都要添加一个批号
        /// </summary>
        /// <param name="p"></param>
        public static void GetBatch(SalesDetailMaster p)
        {
            // When the line has no batches, nothing changes.
            if (p.LstBatchs != null && p.LstBatchs.Count > 0)
            {
                // Only the first batch entry is kept; its quantity is set to the line's full
                // SalesQty.
                BatchDetailMaster objBatchDetail = p.LstBatchs[0].Value as BatchDetailMaster;
                objBatchDetail.BatchQty = p.SalesQty;
                // Both LstBatchs and DicBatchs are replaced by new collections holding just that
                // one batch.
                p.LstBatchs = new List<System.Collections.DictionaryEntry>();
                System.Collections.DictionaryEntry bd = new System.Collections.DictionaryEntry
                {
                    Key = objBatchDetail.batchNo,
                    Value = objBatchDetail
                };
                p.LstBatchs.Add(bd);


                p.DicBatchs = new Dictionary<string, string>();
                p.DicBatchs.Add(objBatchDetail.batchNo, objBatchDetail.id);
                p.StrBatchCode = objBatchDetail.batchNo;
                p.returnReason = objBatchDetail.batchNo;
                // AginCalcBatch is set to false, so the single batch set here is recorded as
                // final.
                p.AginCalcBatch = false;
                //多批次分摊门店进出价差价处理，获取批号后再赋供应商编码供应商名称
                p.VendorId = objBatchDetail.batchMaster.vendorId;
                p.VendorName = objBatchDetail.batchMaster.vendorName;
            }
        }

        /// <summary>
        /// VIP默认销售，不用问是否能参加VIP活动，
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="salesPrice"></param>
        /// <param name="objCust"></param>
        /// <param name="isJoinPoint"></param>
        public static void ClearSalesByProm(SalesDetailMaster objDetail, decimal salesPrice = 0, CustMaster objCust = null, params object[] isJoinPoint)
        {
            // This resets one line to its unpromoted price and clears the line's promotion state.
            objDetail.IsVIPDiscount = false;
            objDetail.VIPDiscAmt = 0.00M;
            objDetail.IsDiscount = false;
            objDetail.SpecialLimit = false;
            objDetail.DiscountByOne = 0.00M;
            // Price precedence runs from low to high: RetailPrice, then a nonzero salesPrice, then
            // the limit-item price, and finally the VIP price whenever a customer is given.
            decimal price = objDetail.RetailPrice;
            if (salesPrice != 0)
            {
                price = salesPrice;
            }

            //限时限购商品，直接以销售活动设置的售价销售，不走促销活动
            if (objDetail.IsLimitItem)
            {
                // Limit items use discSalesPrice, or limitSalesPrice when pType is set, replacing
                // any salesPrice passed in.
                price = objDetail.discSalesPrice;
                if (objDetail.pType)
                {
                    price = objDetail.limitSalesPrice;
                }
            }

            if (objCust != null)
            {
                price = GetVipPrice(objCust, objDetail, null);
                //只要没有取零售价即为VIP折扣
                objDetail.IsVIPDiscount = objDetail.RetailPrice == price ? false : true;
                // Example: RetailPrice 10.00 with a VIP price of 9.00 sets IsVIPDiscount to true
                // and VIPDiscAmt to 1.00.
                objDetail.VIPDiscAmt = objDetail.RetailPrice - price;
            }
            objDetail.SalesPrice = price;
            objDetail.SellingPrice = price;
            objDetail.OrgSalesPrice = price;
            objDetail.ShopSalesPrice = price;
            objDetail.CostPrice = objDetail.PurchasePrice <= 0 ? objDetail.CostPrice : objDetail.PurchasePrice; //成本价格取采购价格，如果采购价小于等于0则取成本价格
            objDetail.ItemName = objDetail.OrgItemName;
            // The scale-barcode branch applies only when the line still has a barcode amount, no
            // single discount, and a quantity equal to the barcode quantity.
            if ((objDetail.ElecBarItem == true) && (objDetail.OrgSalesAmt != 0) && (objDetail.SingleDiscPrice == 0) && objDetail.SalesQty == objDetail.ElecBarQty)
            {
                // MarkOfPrice is read here before it is reset further down. For a Z or S measure
                // flag, the four prices go back to RetailPrice, replacing the price chosen above.
                if ((objDetail.MeasureFlag.Equals("Z") || objDetail.MeasureFlag.Equals("S")) && objDetail.MarkOfPrice == false)
                {
                    objDetail.SalesPrice = objDetail.RetailPrice;
                    objDetail.SellingPrice = objDetail.RetailPrice;
                    objDetail.OrgSalesPrice = objDetail.RetailPrice;
                    objDetail.ShopSalesPrice = objDetail.RetailPrice;
                    //如果当前商品存在特价，并且开启了IsUseBarAmt参数
                    if (objDetail.IsSpecialPrice && objDetail.SpecialPrice != objDetail.RetailPrice && CommonSales.IsUseBarAmt)
                    {
                        // The special price replaces the retail price only when it differs from it
                        // and the IsUseBarAmt setting is on; the difference is recorded in
                        // DiscountByOne.
                        objDetail.SalesPrice = objDetail.SpecialPrice;
                        objDetail.SellingPrice = objDetail.SpecialPrice;
                        objDetail.OrgSalesPrice = objDetail.SpecialPrice;
                        objDetail.ShopSalesPrice = objDetail.SpecialPrice;
                        objDetail.DiscountByOne = objDetail.RetailPrice - objDetail.SalesPrice;
                    }
                    // The line amount is taken from the barcode amount rather than from price
                    // times quantity.
                    objDetail.OrgSalesAmt = objDetail.ElecBarOrgSalesAmt;
                    objDetail.SellingAmt = objDetail.ElecBarOrgSalesAmt;
                    objDetail.ElecBar = true;
                    objDetail.IsUseBarAmt = CommonSales.IsUseBarAmt;
                    objDetail.IsUseAmtQty = CommonSales.IsUseAmtQty;
                    //此处有对电子称商品处理
                }
                else
                {
                    // Otherwise the scale-barcode state is dropped and the line is priced as an
                    // ordinary item.
                    objDetail.OrgSalesAmt = 0;
                    objDetail.ElecBarOrgSalesAmt = 0;
                    objDetail.SellingAmt = 0;
                    objDetail.ElecBarItem = false;
                    objDetail.ElecBar = false;
                    objDetail.IsUseBarAmt = false;
                    objDetail.IsUseAmtQty = false;
                }
            }
            else
            {
                // Lines that fail the scale-barcode test lose any barcode amount and flags.
                objDetail.OrgSalesAmt = 0;
                objDetail.ElecBarOrgSalesAmt = 0;
                objDetail.SellingAmt = 0;
                objDetail.ElecBarItem = false;
                objDetail.ElecBar = false;
                objDetail.IsUseBarAmt = false;
                objDetail.IsUseAmtQty = false;
            }

            // The discount amounts and promotion flags from every promotion type are zeroed, so
            // the promotion passes can apply again from a clean line.
            objDetail.AllowChangeQtyAmt = true;
            objDetail.GroupDiscountAmt = 0.00M;
            objDetail.FullMarkdownAmt = 0.00M;
            objDetail.DiscountAmount = 0.00M;
            objDetail.TdDiscountAmt = 0.00M;
            objDetail.HgDiscountAmt = 0.00M;
            objDetail.DzDiscountAmt = 0.00M;
            objDetail.IsPromDz = false;
            objDetail.IsPromGroup = false;
            objDetail.FixedFullOrgPrice = false;
            objDetail.IsDiscountAmount = false;
            objDetail.GroupId = "";
            objDetail.PromCode = "";
            objDetail.IsFree = "0";
            objDetail.Define4 = "";
            objDetail.PromType = PromTypeEnum.Null;
            objDetail.SingleDiscAmt = 0.00M;

            // These totals belong to the whole order on the shared instance, so clearing any
            // single line also clears them.
            CommonSales.GetInstance().FullOrderDiscountAmt = CommonSales.GetInstance().FullMarkdownAmt = 0.00M;
            CommonSales.GetInstance().FullOrderDiscountNo = CommonSales.GetInstance().FullMarkDownNo = CommonSales.GetInstance().FullMarkDownName = CommonSales.GetInstance().FullOrderDiscountName = "";
            // The first extra argument, when present, must be a bool and sets IsJoinPoint;
            // otherwise IsJoinPoint defaults to true.
            objDetail.IsJoinPoint = (isJoinPoint != null && isJoinPoint.Count() > 0) ? (bool)isJoinPoint[0] : true;
            objDetail.IsPromTd = false;
            objDetail.IsTdGroup = false;
            objDetail.IsPromHg = false;
            objDetail.IsRedemption = false;
            objDetail.SpecialReforms = false;
            objDetail.IsPromDzDis = false;
            objDetail.MarkOfPrice = false;
            objDetail.IsDiscPrice = false;
            objDetail.NoVNDisType = BaseNoVNDisType.NoType;
            // The line's promotion records are cleared last, after all its price fields have been
            // reset.
            if ((objDetail.SalesPromList) != null && objDetail.SalesPromList.Count > 0)
            {
                objDetail.SalesPromList.Clear();
            }
        }

        ///<summary>
        ///修改销售界面商品信息
        ///<param name="custMaster">当前会员</param>
        ///<param name="calcAgaina">重新计算</param>
        ///<param name="operateType">操作类型</param>
        ///<param name="isRefreshGuestShow">刷新客显小屏</param>
        ///</summary> 
        public static void RefreshAllSalesByProm(CustMaster custMaster, bool calcAgaina, BtnOperateType operateType, bool isRefreshGuestShow = false)
        {
            // This only raises RefreshSalesByPromEvent with the arguments; when there are no
            // subscribers, nothing happens.
            RefreshSalesByPromEvent?.Invoke(custMaster, calcAgaina, operateType, isRefreshGuestShow);
        }
    }
}
