/*
 * Works out promotional unit prices for sales lines and writes the results onto them.
 * GetPromDiscountBySKU applies item or multi-buy promotions to one line. GetPromDiscountByTotal
 * applies a spend-threshold reduction and spreads it across the qualifying lines.
 * RecoverBySecondProm and RecoverProm turn a multi-buy promo line back into a regular line once
 * its condition no longer holds. Both pricing methods read promotions from SysConfig, stop at the
 * first one that applies, and record it by appending a SalesPromMaster to objDetail's
 * SalesPromList. Lines with AllowChangeQtyAmt false count as promo lines in the multi-buy quantity
 * checks.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu {
    /// <summary>
    /// SKU优惠计算
    /// </summary>
    public class PromCalcItem {
        /// <summary>
        /// SKU优惠计算
        /// </summary>
        /// <param name="SKUId"></param>
        /// <param name="StoreCode"></param>
        /// <param name="objCust"></param>
        /// <param name="objDetail"></param>
        /// <param name="lstSalesDetail"></param>
        /// <returns></returns>
        public static ResultModel<decimal> GetPromDiscountBySKU(string SKUId, string StoreCode, CustMaster objCust, ref SalesDetailMaster objDetail, List<SalesDetailMaster> lstSalesDetail) {
            // rm.Data ends up as the promotional unit price, not the amount off; rm is returned
            // untouched when no promotion applies.
            var rm = new ResultModel<decimal>();
            var discount = 0.00M;
            if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0) {
                // Only Item and Package promotions are considered, tried in descending PromType
                // order and then descending PromCode. The first one that lists the SKU (compared
                // case-insensitively), passes the date check and, for Package, meets the quantity
                // rule wins.
                var lstProms = SysConfig.GetInstance().PromHList.FindAll(p => p.PromTypeE == PromTypeEnum.Item || p.PromTypeE == PromTypeEnum.Package).OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
                if (lstProms == null || lstProms.Count == 0) {
                    return rm;
                }
                var prometionDate = DateTime.Today;
                // The current time is cut to the minute by formatting and re-parsing, so 14:37:52
                // becomes 14:37 for the time-window check.
                var prometionTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                var dayOfWeek = DateTime.Today.DayOfWeek;
                foreach (var pp in lstProms) {
                    var promItem = pp.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, SKUId, true) == 0);
                    if (promItem == null) {
                        continue;
                    }
                    // The date, time and weekday rules are checked in
                    // CommonSales.ValidatorPromDateTime, which also receives the customer.
                    var isValidDate = CommonSales.ValidatorPromDateTime(pp, objCust, prometionDate, prometionTime, dayOfWeek);
                    if (!isValidDate) {
                        continue;
                    }
                    var objItem = pp.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, SKUId, true) == 0);
                    if (objItem == null) {
                        continue;
                    }
                    // For an Item promotion, ItemValue is the promo price and DiscountByOne is the
                    // per-unit saving. For example, RetailPrice 10.00 and ItemValue 8.50 give
                    // 1.50.
                    if (pp.PromTypeE == PromTypeEnum.Item) {
                        discount = ConvertData.GetDecimalValue(objItem.ItemValue);
                        rm.Data = discount;
                        rm.IsSuccess = true;

                        objDetail.DiscountByOne = Math.Round(objDetail.RetailPrice - discount, 2);

                        // The record gets the next line number in this line's SalesPromList. It
                        // copies the customer's id, code and name, or empty strings when no
                        // customer is given.
                        var objProm = new SalesPromMaster() {
                            campaignCode = pp.PromCode,
                            campaignId = pp.Id,
                            campaignName = pp.PromName,
                            salesDate = objDetail.SalesDate,
                            discountAmt = objDetail.DiscountByOne,
                            limitDateRange = pp.limitDateRange,
                            limitCustQty = objItem.limitCustQty,
                            custId = objCust != null ? objCust.id : "",
                            custCode = objCust != null ? objCust.custCode : "",
                            custName = objCust != null ? objCust.custName : "",
                            lineNo = objDetail.SalesPromList.Count + 1,
                        };
                        objDetail.SalesPromList.Add(objProm);

                        return rm;
                    } else if (pp.PromTypeE == PromTypeEnum.Package && lstSalesDetail != null && lstSalesDetail.Count > 0) {
                        //多件
                        var lsts = lstSalesDetail.FindAll(p => p.AllowChangeQtyAmt && string.Compare(p.ItemCode, SKUId, true) == 0);
                        // For a Package promotion, lines of this SKU that still allow quantity or
                        // amount changes count as regular units, and lines with the flag off count
                        // as units already sold at the promo price.
                        var lstProm = lstSalesDetail.FindAll(p => !p.AllowChangeQtyAmt && string.Compare(p.ItemCode, SKUId, true) == 0);
                        int salesQty = 0, promQty = 0;
                        if (lsts != null && lsts.Count > 0) {
                            // Quantities are summed and cast to int, so fractional quantities are
                            // truncated.
                            salesQty = (int)lsts.Sum(p => p.SalesQty);
                            if (lstProm != null && lstProm.Count > 0) {
                                promQty = (int)lstProm.Sum(p => p.SalesQty);
                            }

                            //如果优惠行数量没有超过多少件，则当前优惠行优惠
                            if (promQty < salesQty) {
                                // A promo unit is granted only while promo units are fewer than
                                // regular ones. With 2 regular and 1 promo the line gets the
                                // price; with 2 and 2 it does not, and the loop moves on to the
                                // next promotion.
                                discount = ConvertData.GetDecimalValue(objItem.ItemValue);
                                rm.Data = discount;
                                rm.IsSuccess = true;

                                objDetail.DiscountByOne = Math.Round(objDetail.RetailPrice - discount, 2);
                                // Turning AllowChangeQtyAmt off marks this line as a promo line,
                                // so later counts here and in RecoverBySecondProm place it on the
                                // promo side.
                                objDetail.AllowChangeQtyAmt = false; //优惠行在此处的含义不是可以修改价格或者数量了

                                var objProm = new SalesPromMaster() {
                                    campaignCode = pp.PromCode,
                                    campaignId = pp.Id,
                                    campaignName = pp.PromName,
                                    salesDate = objDetail.SalesDate,
                                    discountAmt = objDetail.DiscountByOne,
                                    limitDateRange = pp.limitDateRange,
                                    limitCustQty = objItem.limitCustQty,
                                    custId = objCust != null ? objCust.id : "",
                                    custCode = objCust != null ? objCust.custCode : "",
                                    custName = objCust != null ? objCust.custName : "",
                                    lineNo = objDetail.SalesPromList.Count + 1,
                                };
                                objDetail.SalesPromList.Add(objProm);
                                return rm;
                            }
                        }
                    }
                }
            }
            return rm;
        }


        /// <summary>
        /// 满减优惠计算
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="lstSalesDetail"></param>
        /// <param name="objDetail"></param>
        /// <returns></returns>
        public static ResultModel<decimal> GetPromDiscountByTotal(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, ref SalesDetailMaster objDetail) {
            // As in the SKU method, rm.Data is a unit price, here the price allocated to
            // objDetail; rm is returned untouched when no promotion's threshold is reached.
            var rm = new ResultModel<decimal>();
            decimal discount = 0.00M;

            if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0) {
                var prometionDate = DateTime.Today;
                var prometionTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                var dayOfWeek = DateTime.Today.DayOfWeek;
                // Only type "F" promotions are considered, highest FullAmount first, so the
                // largest threshold the lines reach is the one applied; a missing FullAmount sorts
                // as 0.
                foreach (var pp in SysConfig.GetInstance().PromHList.FindAll(p => string.Compare(p.PromType, "F", true) == 0).OrderByDescending(p => p.FullAmount.GetValueOrDefault())) {
                    #region 是否符合用户的等级
                    // An empty PromGradeId skips the promotion, "NONE" admits everyone, "NOVIP"
                    // admits only sales with no customer, and "VIP" admits any customer. Any other
                    // value admits only a customer whose gradeId matches. All comparisons ignore
                    // case.
                    if (!string.IsNullOrEmpty(pp.PromGradeId)) {
                        if (string.Compare(pp.PromGradeId, "NONE", true) != 0) {
                            if (string.Compare(pp.PromGradeId, "NOVIP", true) == 0) {
                                if (objCust != null) {
                                    continue;
                                }
                            } else if (string.Compare(pp.PromGradeId, "VIP", true) == 0) {
                                if (objCust == null) {
                                    continue;
                                }
                            } else {
                                if (objCust == null || string.Compare(pp.PromGradeId, objCust.gradeId, true) != 0) {
                                    continue;
                                }
                            }
                        }
                    } else {
                        continue;
                    }
                    #endregion

                    // The date range includes both the start day and the end day.
                    if (pp.PromEndDate < prometionDate || pp.PromStartDate > prometionDate) {
                        continue;
                    }
                    // Start and end times are stored as strings and joined to today's date. They
                    // are then compared with the minute-truncated current time, inclusive at both
                    // ends.
                    var promStartTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + pp.PromStartTime);
                    var promEndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + pp.PromEndTime);
                    if (promEndTime < prometionTime || promStartTime > prometionTime) {
                        continue;
                    }
                    // Each EF flag set to 1 enables the promotion on that weekday.
                    if ((DayOfWeek.Saturday == dayOfWeek && pp.EFSat == 1) || (DayOfWeek.Friday == dayOfWeek && pp.EFFri == 1)
                        || (DayOfWeek.Monday == dayOfWeek && pp.EFMon == 1) || (DayOfWeek.Sunday == dayOfWeek && pp.EFSun == 1) || (DayOfWeek.Thursday == dayOfWeek && pp.EFThu == 1)
                        || (DayOfWeek.Tuesday == dayOfWeek && pp.EFTue == 1) || (DayOfWeek.Wednesday == dayOfWeek && pp.EFWed == 1)) {
                        var lstDetail = new List<SalesDetailMaster>();
                        // ALL uses every sales line. SKU, BRAND and CATEGORY collect the lines
                        // whose ItemId, BrandId or CategoryId matches one of the promotion items'
                        // ItemId values.
                        if (string.Compare(pp.ReductItemType, "ALL", true) == 0) {
                            lstDetail = lstSalesDetail;
                        } else {
                            foreach (var objItem in pp.lstPromItem) {
                                if (string.Compare(pp.ReductItemType, "SKU", true) == 0) {
                                    lstDetail.AddRange(lstSalesDetail.FindAll(p => string.Compare(p.ItemId, objItem.ItemId, true) == 0));
                                } else if (string.Compare(pp.ReductItemType, "BRAND", true) == 0) {
                                    lstDetail.AddRange(lstSalesDetail.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
                                } else if (string.Compare(pp.ReductItemType, "CATEGORY", true) == 0) {
                                    lstDetail.AddRange(lstSalesDetail.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                                }
                            }
                        }
                        if (lstDetail != null && lstDetail.Count > 0) {
                            #region SalesHelper.GetPromTotal
                            var totalDiscount = 0.00M;
                            var actualDiscount = 0.00M;
                            // The qualifying total is taken at retail price and rounded to cents.
                            var lineSum = decimal.Round(lstDetail.Sum(p => p.SalesQty * p.RetailPrice), 2);
                            if (lineSum >= pp.FullAmount && pp.FullAmount > 0) {
                                // ReduceMultiple 1 applies ReduceAmount once, and 0 applies it
                                // once per full FullAmount. For example, FullAmount 100,
                                // ReduceAmount 10 and a total of 250 give 10 or 20. Any other
                                // value leaves the reduction at 0.
                                if (pp.ReduceMultiple.GetValueOrDefault() == 1) {
                                    actualDiscount = pp.ReduceAmount.GetValueOrDefault();
                                } else if (pp.ReduceMultiple.GetValueOrDefault() == 0) {
                                    actualDiscount = Math.Floor(lineSum / pp.FullAmount.GetValueOrDefault()) * pp.ReduceAmount.GetValueOrDefault();
                                }
                                // Starts at objDetail's retail price and is replaced only if
                                // objDetail is one of the lines being priced.
                                discount = objDetail.RetailPrice;
                                //计算训行满减金额比例
                                for (int i = 0; i < lstDetail.Count; i++) {
                                    decimal finalDisAmt = 0.00M;
                                    var item = lstDetail[i];
                                    var iDiscount = item.RetailPrice * item.SalesQty;
                                    // Each line but the last gets its share of the reduction
                                    // rounded to cents, and the last line gets the remainder so
                                    // the shares add up exactly. For example, 20 off across lines
                                    // worth 150 and 100 gives 12.00 and 8.00.
                                    if (i == lstDetail.Count - 1) {
                                        finalDisAmt = actualDiscount - totalDiscount;
                                    } else {
                                        finalDisAmt = Math.Round(actualDiscount * (iDiscount / lineSum), 2);
                                    }

                                    // A line's share is spread over its quantity, so 3 units at 50
                                    // with 12.00 off become 46.00 each. Lines with zero quantity
                                    // keep their prices but still add to FullMarkdownAmt.
                                    if (item.SalesQty != 0) {
                                        item.SalesPrice = Math.Round(item.RetailPrice - ((finalDisAmt) / item.SalesQty), 2);
                                        item.SellingPrice = item.SalesPrice;
                                        // This is an identity check, so only the exact objDetail
                                        // instance sets the returned price.
                                        if (ReferenceEquals(item, objDetail)) {
                                            discount = item.SalesPrice;
                                        }
                                    }
                                    // The share is added to any full-reduction amount the line
                                    // already carries.
                                    item.FullMarkdownAmt = item.FullMarkdownAmt + finalDisAmt;
                                    item.IncludeFullPrice = item.SellingPrice;
                                    //SingleDiscAmt 此字段弃用，即不保留FullMarkdown 和 SingleMarkdown共存情况
                                    totalDiscount += finalDisAmt;
                                }
                                #endregion

                                // discount holds the unit price set for objDetail itself (its
                                // retail price when it got none), and DiscountByOne for objDetail
                                // is worked out from that.
                                discount = ConvertData.GetDecimalValue(discount);
                                rm.Data = discount;
                                rm.IsSuccess = true;

                                objDetail.DiscountByOne = Math.Round(objDetail.RetailPrice - discount, 2);

                                // A single promotion record is added, to objDetail only, even
                                // though every line in lstDetail was repriced.
                                var newProm = new SalesPromMaster();
                                newProm.campaignCode = pp.PromCode;
                                newProm.campaignId = pp.Id;
                                newProm.campaignName = pp.PromName;
                                newProm.discountAmt = objDetail.DiscountByOne;
                                newProm.lineNo = objDetail.SalesPromList.Count + 1;
                                objDetail.SalesPromList.Add(newProm);

                                // Returning here means at most one spend-threshold promotion
                                // applies per call; a promotion whose threshold is not reached
                                // lets the loop try the next, lower one.
                                return rm;
                            }
                        }
                    }
                }
            }
            return rm;
        }

        /// <summary>
        /// 放弃优惠
        /// </summary>
        /// <param name="SKUId"></param>
        /// <param name="lstSalesDetail"></param>
        public static bool RecoverBySecondProm(string SKUId, List<SalesDetailMaster> lstSalesDetail) {
            // Returns true when a promo line of this SKU was turned back into a regular line.
            bool isRemovePro = false;
            if (lstSalesDetail != null && lstSalesDetail.Count > 0) {
                var lsts = lstSalesDetail.FindAll(p => p.AllowChangeQtyAmt && string.Compare(p.ItemCode, SKUId, true) == 0);
                var lstProm = lstSalesDetail.FindAll(p => !p.AllowChangeQtyAmt && string.Compare(p.ItemCode, SKUId, true) == 0);
                if (lsts != null && lstProm != null && lstProm.Count > 0) {
                    var salesQty = (int)lsts.Sum(p => p.SalesQty);
                    var promQty = (int)lstProm.Sum(p => p.SalesQty);
                    // A promo line is reverted once promo units are not fewer than regular ones,
                    // unless exactly one regular unit exists. For example, 2 regular and 2 promo
                    // reverts, while 1 and 1 does not.
                    if (promQty >= salesQty && salesQty != 1) {
                        //表示已经优惠条件不存在：去除优惠，去除结算中的VIP列表
                        RecoverProm(lstProm[lstProm.Count - 1]);
                        // Only the last promo line in list order is reverted per call.
                        isRemovePro = true;
                    }
                }
            }
            return isRemovePro;
        }

        /// <summary>
        /// Acts only on promo lines, those with AllowChangeQtyAmt false. It resets every price
        /// field to RetailPrice and clears the discount values and flags, so the line counts as a
        /// regular unit again. A line already marked regular is left unchanged.
        /// </summary>
        public static void RecoverProm(SalesDetailMaster obj) {
            if (!obj.AllowChangeQtyAmt) {
                obj.AllowChangeQtyAmt = true;
                obj.SalesPrice = obj.RetailPrice;
                obj.SellingPrice = obj.RetailPrice;
                obj.OrgSalesPrice = obj.RetailPrice;
                obj.ShopSalesPrice = obj.RetailPrice;

                obj.SingleDiscPrice = 0.00M;
                obj.SingleDiscAmt = 0.00M;
                obj.IsDiscount = false;
                obj.IsVIPDiscount = false;
                obj.DiscountByOne = 0.00M;
            }
        }
    }
}
