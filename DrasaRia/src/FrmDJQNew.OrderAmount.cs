/*
 * Works out which coupons checked on this form still apply to the current order, records the value
 * each one takes from each item in lstDYvoucher, and shows the paid amount, the unpaid amount and
 * the number of checked coupons on three labels. CalculateOrderAmt reads lbldueAmt, orderTotalAmt,
 * payActAmt, lstSalesDetail and the activities in lstDYActivity. It writes back each coupon's
 * check flag, and for some coupons MaxDeduction and AlreadyDeduction as well. Unit-based coupons
 * are handled first and leave their entries in lstDYvoucher. Cash-value coupons then cover what
 * those entries leave open. Every path ends by setting the three labels.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Sockets;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 券列表窗体
    /// </summary>
    public partial class FrmDJQNew : BaseForm
    {
        /// <summary>
        /// Recomputes, from the coupons checked in lstThisTicket and the order lines in
        /// lstSalesDetail, which coupons still apply and how much they cover. It then writes
        /// lblpaidAmt, lblunpaidAmt and lblNumber. PayType chooses the branch and is compared
        /// case-insensitively: "D" and "KS" share one scheme, "DQ" only sums face values, and every
        /// other type uses a third scheme. Within a branch, coupons are handled by couponTypeExend
        /// in a fixed order: "3", then "1", then "2". Each pass reads the deductions the previous
        /// pass left in lstDYvoucher and the check flags it may have cleared, so reordering the
        /// passes changes the result. Apart from DQ, every run clears lstDYvoucher before
        /// rebuilding it, so repeated calls do not accumulate. A coupon unchecked by one call is
        /// missing from the lists of the next call.
        /// </summary>
        public void CalculateOrderAmt()
        {
            // Branch for PayType "D" in any case. dPromList3 collects type-2 coupons to unselect
            // at the end. dueAmt3 is the amount due, read back from its label, and is used only
            // for the unpaid figure.
            if (string.Compare(this.PayType, "D", true) == 0)
            {
                // Filled only inside the category-voucher path below, with type-2 coupons that
                // took nothing or were not needed; the loop just before the labels are set then
                // unchecks each of them. The one-unit path and the plain-cash path uncheck coupons
                // directly and never touch this list.
                List<DrasaRia.Pay.CommBLL.CouponMaster> dPromList3 = new List<DrasaRia.Pay.CommBLL.CouponMaster>();
                // lbldueAmt must already show the amount due when this runs, because the label
                // text is parsed here. The value only feeds the unpaid figure. Whether any type-2
                // coupon is needed is judged against orderTotalAmt, a separate field, so the two
                // figures are not compared with each other anywhere in this method.
                decimal dueAmt3 = DataParse.GetDecimal(this.lbldueAmt.Text, new int[0]);
                // Reassigned from the sum of lstDYvoucher after each pass. In the plain-cash loops
                // it instead grows by the cash taken from each coupon, and that cash is never
                // written to lstDYvoucher, so the label total can exceed the sum of the entries.
                decimal totalAmt3 = default(decimal);
                // Only activities whose ActivityType equals PayType count. When there are none,
                // the branch drops to the one-unit-per-coupon path further down.
                List<ActivityMaster> activityList3 = this.lstDYActivity != null && this.lstDYActivity.Count > 0 ? this.lstDYActivity.FindAll((ActivityMaster a) => a.ActivityType == this.PayType).ToList<ActivityMaster>() : null;
                // activityList3 is null when lstDYActivity is null or empty, and empty when no
                // activity has this ActivityType; both take the one-unit path after this block.
                // ActivityType is compared to PayType with ==, which is case-sensitive, so PayType
                // "d" passes the branch test above but finds only activities typed "d".
                if (activityList3 != null && activityList3.Count > 0)
                {
                    // Both lists are rebuilt from scratch from the coupons currently checked.
                    this.lstDYvoucher.Clear();
                    // lstDYcategory is reused in this path for three different counts: type-3
                    // claims, then type-1 claims, then category-voucher claims. Each use starts
                    // from an empty list, so counts from one pass never leak into the next.
                    this.lstDYcategory.Clear();
                    // Checked type-3 coupons ordered by ChildCoupon, so lower child numbers claim
                    // units first.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList3 = (from p in this.lstThisTicket.FindAll((DrasaRia.Pay.CommBLL.CouponMaster p) => p.check).FindAll((DrasaRia.Pay.CommBLL.CouponMaster p) => p.couponTypeExend == "3")
                                                                                 orderby p.ChildCoupon
                                                                                 select p).ToList<DrasaRia.Pay.CommBLL.CouponMaster>();
                    // Type-3 coupons are matched against couponItemType "2" activities, by
                    // ActivityName against the coupon's coponActivityId.
                    List<ActivityMaster> List_DrasaRia = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "2");

                    // With no checked type-3 coupons both type-3 passes are skipped, so the type-1
                    // pass starts from an empty lstDYvoucher and totalAmt3 is 0 after this block.
                    if (lsVoucherTicketList3 != null && lsVoucherTicketList3.Count > 0)
                    {
                        // Counting pass: for each category, how many selected type-3 coupons with
                        // a matching activity list it. The Count > 1 test skips the pass for a
                        // single coupon, so lstDYcategory stays empty and no category is treated
                        // as contested. Example: coupons X and Y whose activities both list "A100"
                        // give "A100" a VoucherCount of 2.
                        for (int int_DrasaRia = 0; lsVoucherTicketList3.Count > 1 && int_DrasaRia < lsVoucherTicketList3.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster currVoucher = lsVoucherTicketList3[int_DrasaRia];
                            // string.Format with "{0}" turns a null coponActivityId into an empty
                            // string, so couponActivity is never null. Trim with an empty
                            // character array removes white space, the same as Trim() with no
                            // arguments.
                            string couponActivity = string.Format("{0}", currVoucher.coponActivityId).Trim(new Char[0]);
                            // The lambda trims ActivityName, so every couponItemType "2" activity
                            // needs a non-null ActivityName, or this line throws
                            // NullReferenceException for the whole calculation.
                            List<ActivityMaster> list_DrasaRia1 = List_DrasaRia.FindAll((ActivityMaster p) => p.ActivityName.Trim().Trim() == couponActivity).ToList<ActivityMaster>();
                            // When several activities share the name, only the first in
                            // List_DrasaRia supplies categories; the others are ignored by the
                            // count.
                            if (list_DrasaRia1 != null && list_DrasaRia1.Count > 0)
                            {
                                // Every listed entry counts, so a code listed twice in one
                                // activity's list also reaches a count of 2.
                                foreach (var prom in list_DrasaRia1[0].lstActivityCategory)
                                {
                                    // At most one record exists per code, because a record is
                                    // added only when this lookup finds none; the lookup is by
                                    // exact code, so "01" and "0102" are counted separately.
                                    var tLsDb = this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCateCode == prom.CateCode);
                                    if (tLsDb != null && tLsDb.Count > 0)
                                    {
                                        // tLsDb[0] is the only record for the code. Incrementing
                                        // it updates the record held in lstDYcategory, which the
                                        // deduction pass reads next.
                                        tLsDb[0].VoucherCount += 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster db = new DYvoucherCategoryMaster();
                                        db.VoucherCateCode = prom.CateCode;
                                        db.VoucherCount = 1;
                                        // A code first seen here starts at 1. It becomes contested
                                        // only if another coupon's activity lists it as well, or
                                        // if the same activity lists it twice.
                                        this.lstDYcategory.Add(db);
                                    }
                                }
                            }
                        }

                        // Deduction pass, one coupon at a time in ChildCoupon order. Units taken
                        // by earlier coupons stay in lstDYvoucher and reduce what later coupons
                        // can take.
                        for (int int_DrasaRia = 0; int_DrasaRia < lsVoucherTicketList3.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster item = lsVoucherTicketList3[int_DrasaRia];
                            string couponActivity = string.Format("{0}", item.coponActivityId).Trim(new Char[0]);
                            // Type-3 coupons whose coponActivityId names no couponItemType "2"
                            // activity take the one-unit path in the else branch further down.
                            List<ActivityMaster> list_DrasaRia1 = List_DrasaRia.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (list_DrasaRia1 != null && list_DrasaRia1.Count > 0)
                            {
                                // Contested categories are those claimed by two or more selected
                                // coupons. The list is null when the counting pass did not run.
                                var tLsCateSMT = this.lstDYcategory != null && this.lstDYcategory.Count > 0 ? this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCount > 1).ToList<DYvoucherCategoryMaster>() : null;
                                // Collects what this coupon alone has taken: shared entries it
                                // topped up, entries it created, and under the unit cap the share
                                // records for units it added to shared entries. Its Count is the
                                // category-cap measure and its SalesQty sum is the unit-cap
                                // measure.
                                List<DYvoucherMaster> tLsDYvoucherMaster = new List<DYvoucherMaster>();
                                // As in the counting pass, the first matching activity decides;
                                // its deductType, ActivityAmt and lstActivityCategory govern
                                // everything this coupon may take.
                                ActivityMaster tActivityMaster = list_DrasaRia1[0];
                                // Becomes true when any of this activity's codes is contested. It
                                // selects the rebuild with price keys instead of the qty order or
                                // the amount order.
                                bool include = false;
                                // Holds the contested CategoryMaster entries of this activity
                                // only. The rebuild looks each code up in it, so it decides which
                                // of the four sort keys an entry receives.
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> newCategoryMasterList = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                // tLsCateSMT is null when lstDYcategory is empty, which happens
                                // for a single type-3 coupon since the counting pass is skipped;
                                // include then stays false and no code is treated as contested.
                                if (tLsCateSMT != null && tLsCateSMT.Count > 0)
                                {
                                    foreach (var items in tActivityMaster.lstActivityCategory)
                                    {
                                        // Find returns null for codes only this coupon's activity
                                        // claims, which leaves them out of newCategoryMasterList
                                        // and keys them as uncontested.
                                        DYvoucherCategoryMaster tDYvoucherCategoryMaster = tLsCateSMT.Find((DYvoucherCategoryMaster c) => c.VoucherCateCode == items.CateCode);
                                        if (tDYvoucherCategoryMaster != null && tDYvoucherCategoryMaster.VoucherCount > 1)
                                        {
                                            // newCategoryMasterList holds this activity's
                                            // contested entries, looked up by CateCode when the
                                            // list is rebuilt.
                                            newCategoryMasterList.Add(items);
                                            include = true;
                                        }
                                    }
                                }
                                // deductType "0" caps the number of categories the coupon may
                                // touch. Any other value caps the total number of units.
                                string deductType = tActivityMaster.deductType;
                                // && binds tighter than ||, so stkmapCode "2" is required only for
                                // flag "Z"; flags "P", "S" and "J" qualify on their own. The list
                                // is sorted by SellingAmt, so the first line found for any item
                                // code has its lowest amount.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesDetailsFZT = (from p in this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2")
                                                                                                       orderby p.SellingAmt
                                                                                                       select p).ToList<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> tLsActivityCategory = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                // Default order used when neither re-sort below runs: qty
                                // descending, so entries that allow more units are reached first
                                // under the coupon's cap. OrderBy is stable, so entries with equal
                                // qty keep their order in lstActivityCategory.
                                tLsActivityCategory = (from p in tActivityMaster.lstActivityCategory
                                                       orderby p.qty descending
                                                       select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                // Max and Min throw InvalidOperationException on an empty
                                // sequence, so every matched activity must list at least one
                                // category.
                                decimal actMaxQty = tLsActivityCategory.Max((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                // Equal maximum and minimum mean every category allows the same
                                // qty; only then, and only when include is false, is the list
                                // re-sorted by amount. Example: qty values 2, 2 and 2 allow the
                                // re-sort, while 3, 2 and 2 keep the qty-descending order.
                                decimal actMinQty = tLsActivityCategory.Min((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                // include is true when at least one of this activity's categories
                                // is also claimed by another selected coupon. In that case the
                                // list is rebuilt so that the contested categories come last.
                                if (include)
                                {
                                    // The rebuild walks lstActivityCategory in its own order, so
                                    // the qty-descending order just computed is replaced entirely
                                    // by the price keys set below.
                                    tLsActivityCategory.Clear();
                                    foreach (var cate in tActivityMaster.lstActivityCategory)
                                    {
                                        var currItem = cate;
                                        // Non-null when this code is claimed by the activities of
                                        // two or more selected type-3 coupons.
                                        var newCategoryMaster = newCategoryMasterList.Find((DrasaRia.ItemManage.Entity.CategoryMaster t) => t.CateCode == currItem.CateCode);
                                        // Sales lines whose ItemCode equals this entry's CateCode.
                                        // The list is null when the order has no qualifying lines,
                                        // and the tests below treat null and empty alike.
                                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                        // tCateList detects a CateCode already placed in the
                                        // rebuilt list, so that only the first entry per code is
                                        // kept.
                                        var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                        // A match here means this code is contested.
                                        if (newCategoryMaster != null && newCategoryMaster.CateCode != "" && !string.IsNullOrEmpty(newCategoryMaster.CateCode))
                                        {
                                            // A code on the order that is already in the rebuilt
                                            // list fails both tests below and is not added again,
                                            // which is how repeated codes are dropped.
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Sort key for a contested category that is on the
                                                    // order. lsSalesDetailFZT[0] is the line with the
                                                    // lowest SellingAmt for this code, because
                                                    // lstSalesDetailsFZT is sorted by SellingAmt. With
                                                    // qty above 1, the key is 99999999 minus ten times
                                                    // SellingAmt times qty, so a larger qty or amount
                                                    // sorts earlier. With qty of 1 or less, the key is
                                                    // SellingAmt plus 99999999 plus qty, so cheaper
                                                    // lines sort earlier. Example: SellingAmt 12.50 with
                                                    // qty 2 gives 99999749, and with qty 1 gives
                                                    // 100000012.50. Both keys are above 9999999, so
                                                    // contested categories on the order come after every
                                                    // other entry and are deducted last.
                                                    currItem.price = currItem.qty > 1 ? 99999999 - lsSalesDetailFZT[0].SellingAmt * 10 * currItem.qty : lsSalesDetailFZT[0].SellingAmt + 99999999 + currItem.qty;
                                                    // The key is written to the entry's price field,
                                                    // which the sort below reads. It stays above 9999999
                                                    // only while SellingAmt times qty is below 9000000,
                                                    // because ten times that product is subtracted from
                                                    // 99999999.
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if ((lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0) && (tCateList == null || tCateList.Count <= 0))
                                            {
                                                // Contested category with no qualifying line on the
                                                // order. 9999999 places it after the uncontested
                                                // placeholder 9999998 and before contested
                                                // categories that are on the order. The deduction
                                                // loop finds no sales line for it, so it only holds
                                                // a place in the sequence.
                                                currItem.price = 9999999;
                                                tLsActivityCategory.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            // Uncontested codes go through the same steps with
                                            // smaller keys, so every code this coupon alone claims
                                            // is deducted before any code it shares with another
                                            // coupon.
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Uncontested category on the order. The key is the
                                                    // lowest SellingAmt plus qty; for example, 8.00 with
                                                    // qty 1 gives 9.00. These keys stay far below the
                                                    // placeholders, so these entries come first and
                                                    // their cheapest items are deducted before anything
                                                    // else.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt + currItem.qty;
                                                    // This key stays below the 9999998 placeholder only
                                                    // while SellingAmt plus qty stays below it. Example:
                                                    // 120.00 with qty 3 gives 123.00 and sorts ahead of
                                                    // every placeholder and every contested key.
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Uncontested category with no qualifying line.
                                                    // 9999998 sits one below the contested placeholder,
                                                    // so among absent entries the uncontested ones sort
                                                    // first.
                                                    currItem.price = 9999998;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                    }
                                    // Ascending by the keys set above. A CateCode that appears
                                    // again in lstActivityCategory is never added a second time,
                                    // so each code is deducted at most once per coupon.
                                    tLsActivityCategory = (from p in tLsActivityCategory
                                                           orderby p.price
                                                           select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                }
                                else
                                {
                                    // Only when every entry has the same qty is the list re-sorted
                                    // by the order's lowest line amount. Otherwise it keeps the
                                    // qty-descending order. Example: three entries with qty 2
                                    // whose amounts are 30, 10 and absent are taken as 10, then
                                    // 30, then the absent one at 9999999.
                                    if (actMaxQty == actMinQty)
                                    {
                                        // Reached only when no code of this activity is contested.
                                        // The amount order replaces the qty order, which tells
                                        // nothing apart when every qty is equal.
                                        tLsActivityCategory.Clear();
                                        foreach (var cate in tActivityMaster.lstActivityCategory)
                                        {
                                            var currItem = cate;
                                            // lstSalesDetailsFZT comes from ToList and is never
                                            // null, so FindAll is called on it directly; with no
                                            // qualifying lines at all, every entry gets the
                                            // 9999999 placeholder.
                                            List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode);
                                            // A code already placed in the rebuilt list fails both
                                            // tests below, so only the first entry per code takes
                                            // part in the deductions.
                                            var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // No qty is added to the key here, because all qty
                                                    // values are equal in this path and would shift
                                                    // every key by the same amount.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Every absent entry takes the same placeholder, and
                                                    // the stable sort keeps them in their listed order
                                                    // behind all entries that are on the order.
                                                    currItem.price = 9999999;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                        tLsActivityCategory = (from p in tLsActivityCategory
                                                               orderby p.price
                                                               select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                    }
                                }
                                // Cap taken from ActivityAmt as a whole number. Example:
                                // ActivityAmt "3" allows three categories under deductType "0", or
                                // three units in total otherwise.
                                int MaxDeductionNumber3 = DataParse.GetInt(tActivityMaster.ActivityAmt);
                                // Stays false unless this coupon takes at least one unit. It
                                // becomes the coupon's check flag after the loop.
                                bool packageCoupons3 = false;
                                // Entries with no qualifying line change nothing and add nothing
                                // to tLsDYvoucherMaster, so they never count toward either cap;
                                // only entries that create or top up a deduction do.
                                for (int int_DrasaRia2 = 0; tLsActivityCategory != null && int_DrasaRia2 < tLsActivityCategory.Count; int_DrasaRia2++)
                                {
                                    var currItem = tLsActivityCategory[int_DrasaRia2];
                                    // Sales lines for this entry's code, lowest SellingAmt first.
                                    // The first line supplies the unit price.
                                    List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT2 = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                    // The shared deduction entry for this item, if an earlier
                                    // coupon or pass made one. Find returns the first entry with
                                    // that ItemCode.
                                    DYvoucherMaster catVoucher = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == currItem.CateCode);
                                    // deductType "0", compared case-insensitively: the cap counts
                                    // categories, and each category may take up to its own qty in
                                    // units.
                                    if (string.Compare(deductType, "0", true) == 0)
                                    {
                                        // tLsDYvoucherMaster gets one entry for each category this
                                        // coupon touched, so the loop stops after
                                        // MaxDeductionNumber3 categories. Example: with a cap of 2
                                        // and three categories on the order, the first two in sort
                                        // order are deducted and the third is left for other
                                        // coupons.
                                        if ((decimal)tLsDYvoucherMaster.Count >= MaxDeductionNumber3)
                                        {
                                            // The test runs at the top of each step, so the coupon
                                            // stops on the step after its last allowed category. A
                                            // cap of 0 or less stops it before the first entry; it
                                            // then takes nothing and is unchecked after the loop.
                                            break;
                                        }
                                        // Entries whose code has no qualifying line on the order
                                        // take nothing and do not count toward the category cap,
                                        // so the loop moves on to the next category.
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            // Total units of this item on the order, across all
                                            // its qualifying lines.
                                            decimal hasSalesQty = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            // The item is already partly taken. It is topped up by
                                            // at most qty units and never past the units on the
                                            // order.
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty)
                                            {
                                                // Set before units are added. Reaching this branch
                                                // means room is left on the item, so the coupon
                                                // takes units unless the category's qty is 0.
                                                packageCoupons3 = true;
                                                // Example: 5 units on the order, 3 taken and qty 4.
                                                // Only 2 remain, so 2 are added and SalesQty reaches
                                                // 5.
                                                if (currItem.qty > hasSalesQty - catVoucher.SalesQty)
                                                {
                                                    // DeductedAmt grows by the unit price times the
                                                    // units added, using the SellingPrice of the
                                                    // lowest-amount line.
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty - catVoucher.SalesQty);
                                                    // SalesQty is raised only after DeductedAmt, because
                                                    // both read hasSalesQty minus SalesQty; swapping the
                                                    // two lines would make the amount step add zero.
                                                    catVoucher.SalesQty += hasSalesQty - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * currItem.qty;
                                                    catVoucher.SalesQty += currItem.qty;
                                                }
                                                // DuctedStatus "1" marks an entry that covers every
                                                // unit of the item on the order, and "0" marks a
                                                // partial one. The type-2 pass only tops up "0"
                                                // entries.
                                                catVoucher.DuctedStatus = (catVoucher.SalesQty == hasSalesQty ? "1" : "0");
                                                // The shared entry is added to this coupon's list so
                                                // that it counts once toward the category cap.
                                                tLsDYvoucherMaster.Add(catVoucher);
                                            }
                                            else
                                            {
                                                // Reached when no entry exists yet, when the
                                                // existing one has an empty ItemCode, or when it
                                                // already covers every unit. In the last case the
                                                // test fails and nothing is taken.
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty)
                                                {
                                                    packageCoupons3 = true;
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    // The sales lines were filtered on ItemCode equal to
                                                    // CateCode, so this ItemCode is the category code
                                                    // itself, and later lookups by currItem.CateCode
                                                    // find this entry.
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    // This works out to the smaller of qty and the units
                                                    // on the order. Example: qty 2 with 5 on the order
                                                    // gives 2, and qty 6 gives 5.
                                                    cat.SalesQty = currItem.qty >= hasSalesQty ? hasSalesQty : (currItem.qty < hasSalesQty ? currItem.qty : 1);
                                                    // SellingPrice is stored on the entry because the
                                                    // category-voucher steps later price the remaining
                                                    // gap of a partial entry from it.
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    // Example: 2 units taken of an item with 2 on the
                                                    // order give "1"; with 5 on the order they give "0",
                                                    // and the item stays open to later coupons and
                                                    // passes.
                                                    cat.DuctedStatus = (hasSalesQty == cat.SalesQty ? "1" : "0");
                                                    // Computed from the SalesQty set just above, so
                                                    // those two assignments must keep their order.
                                                    // Example: 2 units at 4.50 give 9.00.
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    // DeductedTotal records the units that were on the
                                                    // order when the entry was made.
                                                    cat.DeductedTotal = hasSalesQty;
                                                    // ActivityName ties the entry to this coupon's
                                                    // activity id.
                                                    cat.ActivityName = couponActivity;
                                                    // The entry goes into both lists: lstDYvoucher for
                                                    // the order-wide total and the passes that follow,
                                                    // and tLsDYvoucherMaster for this coupon's own cap.
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other deductType caps units. hasSalesQty is the
                                        // number of units this coupon has already taken, and
                                        // reaching the cap ends the loop.
                                        decimal hasSalesQty = tLsDYvoucherMaster.Sum((DYvoucherMaster p) => p.SalesQty);
                                        // Under the unit cap the category's own qty is never read,
                                        // so one category may take every unit still allowed.
                                        // Example: cap 3 and a category with qty 1 whose item has
                                        // 5 units on the order take 3 units.
                                        if (hasSalesQty >= MaxDeductionNumber3)
                                        {
                                            break;
                                        }
                                        // Units this coupon may still take. Example: a cap of 3
                                        // with 1 already taken leaves 2.
                                        decimal hasSalesQty1 = (MaxDeductionNumber3) - hasSalesQty;
                                        // Codes with no qualifying line are passed over, and the
                                        // next entry is tried with the same allowance.
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            // All units of this item on the order, summed over its
                                            // qualifying lines; this is the ceiling for the shared
                                            // entry.
                                            decimal hasSalesQty2 = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            // The item is partly taken by an earlier coupon. The
                                            // shared entry grows, while catVoucherNew records only
                                            // this coupon's share for the cap count; catVoucherNew
                                            // is never added to lstDYvoucher.
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty2)
                                            {
                                                // catVoucherNew exists only to carry this coupon's
                                                // units into tLsDYvoucherMaster; it gets an ItemCode
                                                // and SalesQty but no amount or status.
                                                DYvoucherMaster catVoucherNew = new DYvoucherMaster();
                                                catVoucherNew.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                packageCoupons3 = true;
                                                // Example: 4 units on the order, 1 taken and 2 still
                                                // allowed. 2 is not above 3, so 2 units are added,
                                                // the entry reaches 3 and stays "0".
                                                if (hasSalesQty1 > hasSalesQty2 - catVoucher.SalesQty)
                                                {
                                                    // catVoucherNew takes the room left before the
                                                    // shared entry changes. The SalesQty update on the
                                                    // shared entry comes last, because the two lines
                                                    // before it read hasSalesQty2 minus SalesQty.
                                                    catVoucherNew.SalesQty = hasSalesQty2 - catVoucher.SalesQty;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty2 - catVoucher.SalesQty);
                                                    catVoucher.SalesQty += hasSalesQty2 - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    // Here the allowance is the smaller figure, so this
                                                    // coupon adds exactly what it may still take and
                                                    // reaches its cap; the next step then ends the loop.
                                                    catVoucherNew.SalesQty = hasSalesQty1;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * hasSalesQty1;
                                                    catVoucher.SalesQty += hasSalesQty1;
                                                }
                                                // Status is recomputed from the units on the order
                                                // and becomes "1" only once the shared entry covers
                                                // all of them.
                                                catVoucher.DuctedStatus = catVoucher.SalesQty == hasSalesQty2 ? "1" : "0";
                                                // Example: the shared entry already holds 1 unit
                                                // from another coupon and this coupon adds 2; this
                                                // coupon's unit sum grows by 2, not by the shared
                                                // entry's 3.
                                                tLsDYvoucherMaster.Add(catVoucherNew);
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty2)
                                                {
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    packageCoupons3 = true;
                                                    // The smaller of the units still allowed and the
                                                    // units on the order. Example: 2 allowed with 5 on
                                                    // the order gives 2.
                                                    cat.SalesQty = hasSalesQty1 >= hasSalesQty2 ? hasSalesQty2 : (hasSalesQty1 < hasSalesQty2 ? hasSalesQty1 : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = hasSalesQty2 == cat.SalesQty ? "1" : "0";
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    // DeductedTotal keeps the units on the order at the
                                                    // moment of creation; later top-ups change SalesQty
                                                    // and DeductedAmt but never this field.
                                                    cat.DeductedTotal = hasSalesQty2;
                                                    // Entries made under either cap carry the coupon's
                                                    // activity id, while entries made by coupons without
                                                    // an activity carry null.
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                }
                                            }
                                        }
                                    }
                                }
                                // A type-3 coupon stays selected only if it took at least one
                                // unit. It is looked up by couponCode and ChildSeq together.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = packageCoupons3;
                            }
                            else
                            {
                                // No activity matches this coupon, so it takes exactly one unit of
                                // its ItemSKU. The parentheses make the ItemCode test apply to all
                                // four flags. Example: with three units on the order, three such
                                // coupons apply; a fourth finds the entry full and is unselected.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail3 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                                // Entries made by activity coupons for this item are found too, so
                                // a coupon without an activity can add a unit to an item that an
                                // activity coupon left partly open.
                                DYvoucherMaster catVoucher3 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                                if (lsSalesDetail3 != null && lsSalesDetail3.Count > 0)
                                {
                                    // Example: two qualifying lines of the item with 1 and 2 units
                                    // give 3, so three one-unit coupons fit.
                                    decimal HasSalesQty = lsSalesDetail3.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                    if (catVoucher3 != null && !string.IsNullOrEmpty(catVoucher3.ItemCode) && catVoucher3.SalesQty < HasSalesQty)
                                    {
                                        // One more unit at the SellingPrice of the first matching
                                        // line. This list is not sorted by amount.
                                        catVoucher3.SalesQty += 1;
                                        catVoucher3.DeductedAmt += lsSalesDetail3[0].SellingPrice;
                                        catVoucher3.DuctedStatus = catVoucher3.SalesQty == HasSalesQty ? "1" : "0";
                                    }
                                    else if ((catVoucher3 != null ? catVoucher3.SalesQty : 0) < HasSalesQty)
                                    {
                                        DYvoucherMaster catNew = new DYvoucherMaster();
                                        catNew.ItemCode = lsSalesDetail3[0].ItemCode;
                                        catNew.SalesQty = 1;
                                        catNew.SellingPrice = lsSalesDetail3[0].SellingPrice;
                                        // Status is "1" at once when the order holds a single unit
                                        // of the item, and the next coupon for it is unchecked.
                                        catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                        catNew.DeductedAmt = lsSalesDetail3[0].SellingPrice;
                                        // A null ActivityName marks a deduction made without an
                                        // activity.
                                        catNew.ActivityName = null;
                                        // DeductedTotal is not set on one-unit entries; only
                                        // entries created by activity coupons record it.
                                        this.lstDYvoucher.Add(catNew);
                                    }
                                    else
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                                else
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }
                        }
                    }
                    // Total after the type-3 pass. It is recomputed after each later pass.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                    // Starts at 1 and is not reset for each coupon. A coupon whose loop never
                    // updates it stores the value left by an earlier coupon, or 1.
                    int alreadyDeductionNumber = 1;
                    // Counts are rebuilt so that the type-1 pass sees only type-1 coupons as
                    // contesting categories.
                    this.lstDYcategory.Clear();
                    // Read after the type-3 pass, so type-3 coupons that pass unselected are left
                    // out of the lists below.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> dtListChekVoucher2 = lstThisTicket.FindAll(p => p.check);
                    // Type-1 coupons keep their lstThisTicket order here. Unlike type-3 coupons
                    // they are not sorted by ChildCoupon, so list order decides which coupon
                    // claims shared units first.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList1 = dtListChekVoucher2.FindAll(p => p.couponTypeExend == "1");
                    // Type-1 coupons are matched against couponItemType "1" activities.
                    List<ActivityMaster> lstItemActivity = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "1");
                    // With no checked type-1 coupons both type-1 passes are skipped, and the total
                    // below covers the type-3 entries alone.
                    if (lsVoucherTicketList1 != null && lsVoucherTicketList1.Count > 0)
                    {
                        // Same counting pass as for type-3 coupons, and likewise skipped for a
                        // single coupon.
                        for (int int_DrasaRia = 0; lsVoucherTicketList1.Count > 1 && int_DrasaRia < lsVoucherTicketList1.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster currVoucher = lsVoucherTicketList1[int_DrasaRia];
                            string couponActivity = string.Format("{0}", currVoucher.coponActivityId).Trim(new Char[0]);
                            // ActivityName is trimmed, so couponItemType "1" activities need a
                            // non-null ActivityName.
                            List<ActivityMaster> lstMatchActivity = lstItemActivity.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (lstMatchActivity != null && lstMatchActivity.Count > 0)
                            {
                                // Only the first matching activity's categories are counted, as in
                                // the type-3 counting pass.
                                foreach (var prom in lstMatchActivity[0].lstActivityCategory)
                                {
                                    var tLsDb = this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCateCode == prom.CateCode);
                                    if (tLsDb != null && tLsDb.Count > 0)
                                    {
                                        // Example: three type-1 coupons whose activities all list
                                        // "B2" leave its count at 3, so every one of them treats
                                        // "B2" as contested.
                                        tLsDb[0].VoucherCount += 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster db = new DYvoucherCategoryMaster();
                                        db.VoucherCateCode = prom.CateCode;
                                        db.VoucherCount = 1;
                                        this.lstDYcategory.Add(db);
                                    }
                                }
                            }
                        }

                        // Type-1 deduction pass. lstDYvoucher still holds the type-3 deductions,
                        // so units already taken there are not taken again.
                        for (int int_DrasaRia = 0; int_DrasaRia < lsVoucherTicketList1.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster item = lsVoucherTicketList1[int_DrasaRia];
                            string couponActivity = string.Format("{0}", item.coponActivityId).Trim(new Char[0]);
                            // Coupons naming no couponItemType "1" activity fall to the one-unit
                            // path in the else branch.
                            List<ActivityMaster> lstMatchActivity = lstItemActivity.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (lstMatchActivity != null && lstMatchActivity.Count > 0)
                            {
                                // These counts come from the type-1 counting pass only. Codes
                                // claimed by type-3 coupons do not make a category contested here,
                                // though the units they took are already in lstDYvoucher and limit
                                // what is left.
                                var tLsCateSMT = this.lstDYcategory != null && this.lstDYcategory.Count > 0 ? this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCount > 1).ToList<DYvoucherCategoryMaster>() : null;
                                // This coupon's own deductions: its Count is the category-cap
                                // measure and its SalesQty sum gives the value stored as
                                // AlreadyDeduction.
                                List<DYvoucherMaster> tLsDYvoucherMaster = new List<DYvoucherMaster>();
                                ActivityMaster tActivityMaster = lstMatchActivity[0];
                                bool include = false;
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> newCategoryMasterList = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                // Null when the counting pass did not run, which happens with a
                                // single type-1 coupon; include then stays false.
                                if (tLsCateSMT != null && tLsCateSMT.Count > 0)
                                {
                                    foreach (var items in tActivityMaster.lstActivityCategory)
                                    {
                                        DYvoucherCategoryMaster tDYvoucherCategoryMaster = tLsCateSMT.Find((DYvoucherCategoryMaster c) => c.VoucherCateCode == items.CateCode);
                                        if (tDYvoucherCategoryMaster != null && tDYvoucherCategoryMaster.VoucherCount > 1)
                                        {
                                            newCategoryMasterList.Add(items);
                                            include = true;
                                        }
                                    }
                                }
                                // deductType is compared case-insensitively below. A null value
                                // fails the "0" test, because string.Compare of null and "0" is
                                // negative, so it takes the unit cap.
                                string deductType = tActivityMaster.deductType;
                                // Recomputed for each coupon from lstSalesDetail. Units already
                                // taken are tracked through lstDYvoucher, not by removing lines
                                // from this list.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesDetailsFZT = (from p in this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2")
                                                                                                       orderby p.SellingAmt
                                                                                                       select p).ToList<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> tLsActivityCategory = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                tLsActivityCategory = (from p in tActivityMaster.lstActivityCategory
                                                       orderby p.qty descending
                                                       select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                decimal actMaxQty = tLsActivityCategory.Max((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                decimal actMinQty = tLsActivityCategory.Min((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                // Contested codes here are those shared by the activities of two
                                // or more checked type-1 coupons.
                                if (include)
                                {
                                    tLsActivityCategory.Clear();
                                    foreach (var cate in tActivityMaster.lstActivityCategory)
                                    {
                                        var currItem = cate;
                                        var newCategoryMaster = newCategoryMasterList.Find((DrasaRia.ItemManage.Entity.CategoryMaster t) => t.CateCode == currItem.CateCode);
                                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                        var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                        // These tests reject an empty CateCode, so an activity
                                        // entry with an empty code is keyed as uncontested.
                                        if (newCategoryMaster != null && newCategoryMaster.CateCode != "" && !string.IsNullOrEmpty(newCategoryMaster.CateCode))
                                        {
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Example: SellingAmt 5.00 with qty 3 gives 99999999
                                                    // minus 150, that is 99999849; with qty 1 it gives
                                                    // 100000005.00. Among contested codes on the order,
                                                    // larger products come first when qty is above 1.
                                                    currItem.price = currItem.qty > 1 ? 99999999 - lsSalesDetailFZT[0].SellingAmt * 10 * currItem.qty : lsSalesDetailFZT[0].SellingAmt + 99999999 + currItem.qty;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if ((lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0) && (tCateList == null || tCateList.Count <= 0))
                                            {
                                                currItem.price = 9999999;
                                                tLsActivityCategory.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Example: lowest SellingAmt 6.00 with qty 2 gives
                                                    // 8.00; a second uncontested code at 3.00 with qty 1
                                                    // gives 4.00 and is deducted first.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt + currItem.qty;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    currItem.price = 9999998;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                    }
                                    // OrderBy is stable, so entries with equal keys, such as
                                    // several 9999998 placeholders, keep the order of
                                    // lstActivityCategory.
                                    tLsActivityCategory = (from p in tLsActivityCategory
                                                           orderby p.price
                                                           select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                }
                                else
                                {
                                    // Entries with different qty values keep the qty-descending
                                    // order from above, so categories that allow more units are
                                    // reached first under the cap.
                                    if (actMaxQty == actMinQty)
                                    {
                                        tLsActivityCategory.Clear();
                                        foreach (var cate in tActivityMaster.lstActivityCategory)
                                        {
                                            var currItem = cate;
                                            List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                            var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    currItem.price = 9999999;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                        tLsActivityCategory = (from p in tLsActivityCategory
                                                               orderby p.price
                                                               select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                    }
                                }
                                // The same cap value is stored as this coupon's MaxDeduction after
                                // the loop, whichever cap type it stands for.
                                int MaxDeductionNumber3 = DataParse.GetInt(tActivityMaster.ActivityAmt);
                                bool packageCoupons3 = false;
                                for (int int_DrasaRia2 = 0; tLsActivityCategory != null && int_DrasaRia2 < tLsActivityCategory.Count; int_DrasaRia2++)
                                {
                                    var currItem = tLsActivityCategory[int_DrasaRia2];
                                    List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT2 = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                    // Finds entries from the type-3 pass as well as from earlier
                                    // type-1 coupons.
                                    DYvoucherMaster catVoucher = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == currItem.CateCode);
                                    // Only "0", in any case, selects the category cap; any other
                                    // text, or null, selects the unit cap.
                                    if (string.Compare(deductType, "0", true) == 0)
                                    {
                                        if ((decimal)tLsDYvoucherMaster.Count >= MaxDeductionNumber3)
                                        {
                                            // Under deductType "0", AlreadyDeduction is set only
                                            // when the category cap is hit, to the units taken. If
                                            // the loop ends first, the earlier value stays.
                                            alreadyDeductionNumber = DataParse.GetInt(tLsDYvoucherMaster.Sum((DYvoucherMaster p) => p.SalesQty));
                                            // The sum includes the full SalesQty of shared entries
                                            // this coupon topped up. Example: a shared entry with
                                            // 1 unit from a type-3 coupon, topped up by 2 here,
                                            // adds 3 to the sum.
                                            break;
                                        }
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            decimal hasSalesQty = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            // A shared entry found here may come from the type-3
                                            // pass, so type-1 coupons fill only what type-3
                                            // coupons left of an item.
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty)
                                            {
                                                packageCoupons3 = true;
                                                // Example: 4 units on the order, 1 taken by a type-3
                                                // coupon, qty 2: the room is 3, so 2 are added and
                                                // the entry reaches 3 with status "0".
                                                if (currItem.qty > hasSalesQty - catVoucher.SalesQty)
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty - catVoucher.SalesQty);
                                                    catVoucher.SalesQty += hasSalesQty - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * currItem.qty;
                                                    catVoucher.SalesQty += currItem.qty;
                                                }
                                                catVoucher.DuctedStatus = (catVoucher.SalesQty == hasSalesQty ? "1" : "0");
                                                tLsDYvoucherMaster.Add(catVoucher);
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty)
                                                {
                                                    packageCoupons3 = true;
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    cat.SalesQty = currItem.qty >= hasSalesQty ? hasSalesQty : (currItem.qty < hasSalesQty ? currItem.qty : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = (hasSalesQty == cat.SalesQty ? "1" : "0");
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DeductedTotal = hasSalesQty;
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        decimal hasSalesQty = tLsDYvoucherMaster.Sum((DYvoucherMaster p) => p.SalesQty);
                                        // Units taken so far. The value is refreshed on every
                                        // step, so it is current when the loop ends.
                                        alreadyDeductionNumber = DataParse.GetInt(hasSalesQty);
                                        if (hasSalesQty >= MaxDeductionNumber3)
                                        {
                                            // Reached when the sum already meets the cap;
                                            // alreadyDeductionNumber was set to that sum just
                                            // above.
                                            break;
                                        }
                                        // Example: a cap of 4 with 3 taken leaves 1, so the next
                                        // item gives this coupon at most one unit.
                                        decimal hasSalesQty1 = (MaxDeductionNumber3) - hasSalesQty;
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            decimal hasSalesQty2 = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty2)
                                            {
                                                DYvoucherMaster catVoucherNew = new DYvoucherMaster();
                                                catVoucherNew.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                packageCoupons3 = true;
                                                if (hasSalesQty1 > hasSalesQty2 - catVoucher.SalesQty)
                                                {
                                                    catVoucherNew.SalesQty = hasSalesQty2 - catVoucher.SalesQty;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty2 - catVoucher.SalesQty);
                                                    catVoucher.SalesQty += hasSalesQty2 - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucherNew.SalesQty = hasSalesQty1;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * hasSalesQty1;
                                                    catVoucher.SalesQty += hasSalesQty1;
                                                }
                                                catVoucher.DuctedStatus = catVoucher.SalesQty == hasSalesQty2 ? "1" : "0";
                                                tLsDYvoucherMaster.Add(catVoucherNew);
                                                // Refreshed here as well as at the top of the loop,
                                                // so the stored value includes these units even when
                                                // no further entry follows and the loop simply ends.
                                                alreadyDeductionNumber = DataParse.GetInt(tLsDYvoucherMaster.Sum(p => p.SalesQty));
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty2)
                                                {
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    packageCoupons3 = true;
                                                    // Example: 1 unit still allowed with 3 on the order
                                                    // gives SalesQty 1 and status "0".
                                                    cat.SalesQty = hasSalesQty1 >= hasSalesQty2 ? hasSalesQty2 : (hasSalesQty1 < hasSalesQty2 ? hasSalesQty1 : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = hasSalesQty2 == cat.SalesQty ? "1" : "0";
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DeductedTotal = hasSalesQty2;
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                    // Refreshed after the new entry for the same reason:
                                                    // the loop may end without another pass through its
                                                    // top.
                                                    alreadyDeductionNumber = DataParse.GetInt(tLsDYvoucherMaster.Sum(p => p.SalesQty));
                                                }
                                            }
                                        }
                                    }
                                }
                                // Type-1 coupons are looked up by couponCode and ChildSeq
                                // together. MaxDeduction and
                                // AlreadyDeduction record the cap and the units taken for that
                                // entry.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = packageCoupons3;
                                // MaxDeduction receives the raw cap, which counts categories under
                                // deductType "0" and units otherwise; anything reading it must
                                // know the activity's deductType.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).MaxDeduction = MaxDeductionNumber3;
                                // Example: coupon A ends with 3 units; coupon B under deductType
                                // "0" runs out of categories before reaching its cap, so its loop
                                // never assigns the value and B also stores 3.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).AlreadyDeduction = alreadyDeductionNumber;
                            }
                            else
                            {
                                // No matching activity: the coupon takes one unit of its ItemSKU,
                                // as in the type-3 pass, and is unselected by couponCode and
                                // ChildSeq when nothing is left.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail3 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                                // Entries from the type-3 pass are found here too, so type-3 and
                                // type-1 one-unit coupons share the units of each ItemSKU.
                                DYvoucherMaster catVoucher3 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                                if (lsSalesDetail3 != null && lsSalesDetail3.Count > 0)
                                {
                                    decimal HasSalesQty = lsSalesDetail3.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                    if (catVoucher3 != null && !string.IsNullOrEmpty(catVoucher3.ItemCode) && catVoucher3.SalesQty < HasSalesQty)
                                    {
                                        catVoucher3.SalesQty += 1;
                                        // The unit is priced from the first line with this
                                        // ItemSKU, in lstSalesDetail order, not the cheapest one.
                                        catVoucher3.DeductedAmt += lsSalesDetail3[0].SellingPrice;
                                        catVoucher3.DuctedStatus = catVoucher3.SalesQty == HasSalesQty ? "1" : "0";
                                    }
                                    else if ((catVoucher3 != null ? catVoucher3.SalesQty : 0) < HasSalesQty)
                                    {
                                        DYvoucherMaster catNew = new DYvoucherMaster();
                                        catNew.ItemCode = lsSalesDetail3[0].ItemCode;
                                        catNew.SalesQty = 1;
                                        catNew.SellingPrice = lsSalesDetail3[0].SellingPrice;
                                        catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                        catNew.DeductedAmt = lsSalesDetail3[0].SellingPrice;
                                        catNew.ActivityName = null;
                                        this.lstDYvoucher.Add(catNew);
                                    }
                                    else
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                                else
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }
                        }
                    }
                    // Total after the type-1 deductions. It is the starting point for the category
                    // cash vouchers.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                    // Category cash vouchers are couponItemType "0" activities and are matched by
                    // type-2 coupons.
                    var cateVoucherTickets3 = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "0");
                    // With no couponItemType "0" activity, control falls through to the plain-cash
                    // path further down, where type-2 coupons are used as cash against the
                    // remaining total.
                    if (cateVoucherTickets3 != null && cateVoucherTickets3.Count > 0)
                    {
                        // Type-2 coupons in lstThisTicket order, from the snapshot made after the
                        // type-3 pass; the type-1 pass never changes type-2 flags, so the snapshot
                        // is still current for them.
                        var tLsSameCoupons = dtListChekVoucher2.FindAll((DrasaRia.Pay.CommBLL.CouponMaster p) => p.couponTypeExend == "2");
                        decimal discountAmount = tLsSameCoupons.Sum((DrasaRia.Pay.CommBLL.CouponMaster p) => DataParse.GetDecimal(p.discount));
                        // With no checked type-2 coupons nothing is allocated, dPromList3 stays
                        // empty, and the labels show the unit deductions alone.
                        if (tLsSameCoupons != null && tLsSameCoupons.Count > 0)
                        {
                            // Nothing is allocated when the earlier passes already cover
                            // orderTotalAmt; in that case every type-2 coupon is unselected.
                            if (this.orderTotalAmt - totalAmt3 > new decimal(0))
                            {
                                // lstDYcategory now records, for each category, how many distinct
                                // activities claim it, with their names in lstActivityData.
                                lstDYcategory.Clear();
                                foreach (var voucher in tLsSameCoupons)
                                {
                                    string couponActivity = string.Format("{0}", voucher.coponActivityId).Trim(new Char[0]);
                                    // Two coupons of the same activity count once, because an
                                    // activity already recorded is skipped. Example: coupons of
                                    // activities A, A and B, where A lists "01" and "0203" and B
                                    // lists "01", give "01" a count of 2 and "0203" a count of 1.
                                    bool isExitsAct = false;
                                    // lstDYcategory is empty for the first coupon, so its activity
                                    // is always recorded; later coupons of the same activity are
                                    // skipped.
                                    for (int j = 0; lstDYcategory != null && j < lstDYcategory.Count; j++)
                                    {
                                        // ActivityName on these records always comes from a
                                        // trimmed couponActivity, so it is never null here.
                                        List<DYvoucherData> activity = lstDYcategory[j].lstActivityData.FindAll(p => p.ActivityName.Trim() == couponActivity);
                                        if (activity != null && activity.Count > 0)
                                        {
                                            isExitsAct = true;
                                            break;
                                        }
                                    }
                                    if (!isExitsAct)
                                    {
                                        // Find returns null when no category activity carries this
                                        // coupon's activity name, and the foreach then throws
                                        // NullReferenceException. Every selected type-2 coupon
                                        // therefore needs a couponItemType "0" activity with that
                                        // name.
                                        foreach (var activCate in cateVoucherTickets3.Find(p => p.ActivityName.Trim() == couponActivity).lstActivityCategory)
                                        {
                                            // A new DYvoucherData is made for each category, so
                                            // each category record holds its own entry naming the
                                            // activity.
                                            DYvoucherData dYvoucherData = new DYvoucherData();
                                            // Looked up by exact code, so "01" and "0102" stay
                                            // separate records; their overlap is handled later
                                            // when sales lines are matched by prefix.
                                            var currItem = lstDYcategory.Find(p => p.VoucherCateCode == activCate.CateCode);
                                            if (currItem != null && !string.IsNullOrEmpty(currItem.VoucherCateCode))
                                            {
                                                // Example: a second activity listing "01" raises its
                                                // count from 1 to 2, and "01" becomes contested for
                                                // both activities.
                                                currItem.VoucherCount = currItem.VoucherCount + 1;
                                                dYvoucherData.ActivityName = couponActivity;
                                                // Inserting at position 0 keeps the latest activity
                                                // first.
                                                currItem.lstActivityData.Insert(0, dYvoucherData);
                                            }
                                            else
                                            {
                                                DYvoucherCategoryMaster newCategory = new DYvoucherCategoryMaster();
                                                newCategory.VoucherCateCode = activCate.CateCode;
                                                newCategory.VoucherCount = 1;
                                                // isDaType is true for codes of at most two
                                                // characters.
                                                newCategory.isDaType = activCate.CateCode.Length <= 2 ? true : false;
                                                dYvoucherData.ActivityName = couponActivity;
                                                newCategory.lstActivityData = new List<DYvoucherData>() { dYvoucherData };
                                                // A record created here starts with this one
                                                // activity, so a category that no other activity
                                                // lists stays single-claim.
                                                lstDYcategory.Add(newCategory);
                                            }
                                        }
                                    }
                                }
                                // Categories claimed by a single activity feed lstCates and are
                                // filled first. Contested categories feed dPromCates and only take
                                // what a coupon has left over.
                                var lstCateSingle3 = lstDYcategory.FindAll(p => p.VoucherCount == 1);
                                // lstCates collects the sales lines that fall under some
                                // single-claim category; each coupon later picks its own lines
                                // from it by code.
                                var lstCates = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                // Contested records. Their lines go to dPromCates and are used
                                // only for value a coupon still has after its own single-claim
                                // lines.
                                var lstCateSMT = lstDYcategory.FindAll(p => p.VoucherCount > 1);
                                var dPromCates = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();

                                // Each sales line is placed in at most one candidate list: a
                                // single-claim match first, then a contested match.
                                foreach (var item in lstSalesDetail)
                                {
                                    // include marks a line placed in lstCates, which keeps it out
                                    // of the contested tests below.
                                    bool include = false;
                                    // Entries for this item whose DeductedAmt differs from
                                    // SalesQty times SellingPrice, rounded to two places, are
                                    // part-amount deductions. An item with such an entry is kept
                                    // out of both candidate lists. Example: SalesQty 2,
                                    // SellingPrice 9.90 and DeductedAmt 15.00 against 19.80
                                    // exclude the item. Whole-unit entries from the earlier passes
                                    // compare equal as long as the product has at most two decimal
                                    // places.
                                    var lstVocherMaster = lstDYvoucher.FindAll(p => p.ItemCode == item.ItemCode && p.DeductedAmt != decimal.Round(p.SalesQty * p.SellingPrice, 2));
                                    var catMaster = lstCates.FindAll(p => p.ItemCode == item.ItemCode);
                                    // Lines of an item with a part-amount entry fail this test and
                                    // the same test further down, so they land in neither
                                    // candidate list.
                                    if (lstVocherMaster == null || lstVocherMaster.Count <= 0)
                                    {
                                        // Exact cateCode match.
                                        var iscate2 = lstCateSingle3.FindAll(l => l.VoucherCateCode == item.cateCode);
                                        // Exact match first; a line whose cateCode equals a
                                        // single-claim code needs no prefix test.
                                        if (iscate2 != null && iscate2.Count > 0)
                                        {
                                            include = true;
                                            lstCates.Add(item);
                                        }
                                        else
                                        {
                                            // Next, the first two characters are compared.
                                            // Substring throws ArgumentOutOfRangeException when
                                            // cateCode is shorter than two characters, so cateCode
                                            // must have at least two characters once the exact
                                            // match fails.
                                            var daType = item.cateCode.Substring(0, 2);
                                            // Example: cateCode "0105" matches a single-claim
                                            // record "01" here after the exact test fails.
                                            var iscate1 = lstCateSingle3.FindAll(l => l.VoucherCateCode == daType);
                                            if (iscate1 != null && iscate1.Count > 0)
                                            {
                                                include = true;
                                                lstCates.Add(item);
                                            }
                                            else
                                            {
                                                // Last, a prefix of each claimed code's length is
                                                // compared. Example: item cateCode "010203" and
                                                // claimed code "0102" match on the first four
                                                // characters.
                                                foreach (var single in lstCateSingle3)
                                                {
                                                    // Each single-claim code's length is used as a
                                                    // prefix length to cut from cateCode. Codes as long
                                                    // as cateCode or longer are skipped, since equality
                                                    // was already tested.
                                                    int int_A = single.VoucherCateCode.Length;
                                                    int int_A1 = item.cateCode.Length;
                                                    if (int_A < int_A1)
                                                    {
                                                        // Any single-claim code of this length may match,
                                                        // not only the current one, because the lookup is by
                                                        // the cut prefix. Example: codes "0102" and "0307"
                                                        // both have length 4, so cateCode "030799" matches
                                                        // "0307" on the step for "0102".
                                                        daType = item.cateCode.Substring(0, int_A);
                                                        var catList = lstCateSingle3.FindAll(l => l.VoucherCateCode == daType);
                                                        if (catList != null && catList.Count > 0)
                                                        {
                                                            include = true;
                                                            lstCates.Add(item);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Lines not placed above are tried against contested
                                    // categories using the same three steps. The first two steps
                                    // skip an item code already in dPromCates.
                                    if (!include)
                                    {
                                        // Lines already queued for this ItemCode are checked only
                                        // in the first two steps below. Lines added again by the
                                        // prefix-length step are collapsed later, since lstApply
                                        // keeps one line per ItemCode.
                                        var catMasterMMT = dPromCates.FindAll(p => p.ItemCode == item.ItemCode);
                                        if (lstVocherMaster == null || lstVocherMaster.Count <= 0)
                                        {
                                            var iscate2 = lstCateSMT.FindAll(l => l.VoucherCateCode == item.cateCode);
                                            if (iscate2 != null && iscate2.Count > 0)
                                            {
                                                if (catMasterMMT == null || catMasterMMT.Count <= 0)
                                                {
                                                    dPromCates.Add(item);
                                                    // continue ends work on this line; without it the
                                                    // two-character test below could queue the same line
                                                    // a second time, since catMasterMMT was read before
                                                    // the Add.
                                                    continue;
                                                }
                                            }
                                            // cateCode needs at least two characters here too, or
                                            // Substring throws ArgumentOutOfRangeException.
                                            var daType = item.cateCode.Substring(0, 2);
                                            var iscate1 = lstCateSMT.FindAll(l => l.VoucherCateCode == daType);
                                            if (iscate1 != null && iscate1.Count > 0)
                                            {
                                                if (catMasterMMT == null || catMasterMMT.Count <= 0)
                                                {
                                                    dPromCates.Add(item);
                                                    // continue skips the prefix-length loop, which could
                                                    // otherwise add the line again.
                                                    continue;
                                                }
                                            }
                                            foreach (var items in lstCateSMT)
                                            {
                                                int int_A = items.VoucherCateCode.Length;
                                                int int_A1 = item.cateCode.Length;
                                                if (int_A < int_A1)
                                                {
                                                    daType = item.cateCode.Substring(0, int_A);
                                                    var catList = lstCateSMT.FindAll(l => l.VoucherCateCode == daType);
                                                    if (catList != null && catList.Count > 0)
                                                    {
                                                        dPromCates.Add(item);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Type-2 coupons in list order, each spending the face value in
                                // discount.
                                foreach (var voucher in tLsSameCoupons)
                                {
                                    // tempDuctAmt is what remains of this coupon. disAmt keeps the
                                    // face value so that a coupon that covered nothing can be
                                    // detected.
                                    decimal tempDuctAmt = DataParse.GetDecimal(voucher.discount);
                                    decimal disAmt = DataParse.GetDecimal(voucher.discount);
                                    // The candidate lists were built once, before any type-2
                                    // coupon spends. A partial entry made by one coupon therefore
                                    // does not remove its item from later coupons' candidates;
                                    // those coupons top the entry up instead.
                                    string couponActivity = string.Format("{0}", voucher.coponActivityId).Trim(new Char[0]);
                                    // Find returns the first category activity with this name, or
                                    // null, which leaves both candidate lists as they are.
                                    var currProm = cateVoucherTickets3.Find(p => p.ActivityName.Trim() == couponActivity);
                                    // When the activity excludes promotion items, both candidate
                                    // lists are filtered. The filtered lists replace the
                                    // originals, so later coupons in this loop also see them
                                    // filtered.
                                    if (currProm != null && currProm.isExcludePromItems == "1")
                                    {
                                        // The lists returned by getExcludePromItems are used for
                                        // this coupon's candidates and for every later coupon,
                                        // including coupons whose activity does not ask for the
                                        // exclusion.
                                        lstCates = getExcludePromItems(lstCates);
                                        dPromCates = getExcludePromItems(dPromCates);
                                    }
                                    // Codes of single-claim categories whose one activity is this
                                    // coupon's; coupons of other activities never see these codes.
                                    var lstCategorys = new List<string>();
                                    // Single-claim categories that belong to this coupon's
                                    // activity.
                                    for (int i = 0; lstCateSingle3 != null && i < lstCateSingle3.Count; i++)
                                    {
                                        var cateCodes = lstCateSingle3[i].lstActivityData.FindAll(p => p.ActivityName.Trim() == couponActivity);
                                        if (cateCodes != null && cateCodes.Count > 0)
                                        {
                                            var cateCode = lstCateSingle3[i].VoucherCateCode;
                                            lstCategorys.Add(cateCode);
                                        }
                                    }
                                    // One candidate line per ItemCode, in the order of
                                    // lstCategorys and then lstCates.
                                    var lstCategoriesMT = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                    for (int x = 0; lstCategorys != null && x < lstCategorys.Count; x++)
                                    {
                                        string cateCode = lstCategorys[x];
                                        // StartsWith finds the code only at the start of the
                                        // item's cateCode. "01" matches "0102", but not
                                        // "1012".
                                        var tempList = (from s in lstCates.OfType<DrasaRia.ItemManage.Entity.SalesDetailMaster>()
                                                        where s.cateCode.StartsWith(cateCode, StringComparison.Ordinal)
                                                        select s).ToList();
                                        foreach (var item in tempList)
                                        {
                                            // One line per ItemCode; the first one found is kept.
                                            if (lstCategoriesMT.FindAll(p => p.ItemCode == item.ItemCode).Count == 0)
                                            {
                                                lstCategoriesMT.Add(item);
                                            }
                                        }
                                    }

                                    // For each candidate item, an existing partial entry is topped
                                    // up first, and then a new entry is opened.
                                    for (int i = 0; lstCategoriesMT != null && i < lstCategoriesMT.Count; i++)
                                    {
                                        var currItmes = lstCategoriesMT[i];
                                        // With an empty lstDYvoucher the top-up step is skipped
                                        // and the item goes straight to the new-entry tests.
                                        if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                        {
                                            // Only partial entries, those with status "0", are
                                            // topped up.
                                            var tLsDYvoucherMaster = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList<DYvoucherMaster>();
                                            for (int j = 0; tLsDYvoucherMaster != null && j < tLsDYvoucherMaster.Count; j++)
                                            {
                                                // Example: coupon A of 20.00 leaves a partial entry
                                                // of 20.00 on a 25.00 line; coupon B of 10.00 from
                                                // the same activity finds a gap of 5.00, closes it,
                                                // keeps 5.00, and finds H equal to hay, so the rest
                                                // goes to the next item.
                                                var catVoucher = tLsDYvoucherMaster[j];
                                                // The gap left on the entry: its SellingPrice times
                                                // this line's SalesQty, rounded to two places, minus
                                                // what is already deducted. Example: 9.90 times 2 is
                                                // 19.80; less 5.00 already deducted, this leaves
                                                // 14.80.
                                                decimal sumDeductVal = (decimal.Round(catVoucher.SellingPrice * currItmes.SalesQty, 2) - catVoucher.DeductedAmt);
                                                // The coupon exceeds the gap, so the gap is closed,
                                                // the entry is marked full and the rest of the
                                                // coupon moves on. SalesQty grows by one unless it
                                                // already equals the line's SalesQty.
                                                if (tempDuctAmt > sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    // Example: a 30.00 line of 3 units with 10.00 taken
                                                    // by a unit pass leaves a gap of 20.00; a 25.00
                                                    // coupon closes it and keeps 5.00, and the entry's
                                                    // SalesQty goes from 1 to 2.
                                                    catVoucher.DeductedAmt += sumDeductVal;
                                                    catVoucher.DuctedStatus = "1";
                                                    tempDuctAmt -= sumDeductVal;
                                                    catVoucher.SalesQty = currItmes.SalesQty == catVoucher.SalesQty ? catVoucher.SalesQty : catVoucher.SalesQty + 1;
                                                    // break leaves the partial entries; the item then
                                                    // reaches the new-entry tests with the rest of the
                                                    // coupon, and gets nothing more once H equals hay.
                                                    break;
                                                }
                                                // Coupon value smaller than the gap. The whole
                                                // remaining value goes onto this entry, but
                                                // tempDuctAmt drops by the full gap and turns
                                                // negative. Example: 10.00 left against a gap of
                                                // 14.80 adds 10.00 and leaves -4.80. Every later
                                                // test needs tempDuctAmt above zero, so this coupon
                                                // deducts nothing more and does not spill over into
                                                // contested categories.
                                                if (tempDuctAmt < sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt = catVoucher.DeductedAmt + tempDuctAmt;
                                                    tempDuctAmt -= sumDeductVal;
                                                }
                                                else if (tempDuctAmt == sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    // Exact fit: the entry is closed and the coupon is
                                                    // spent.
                                                    catVoucher.DeductedAmt += sumDeductVal;
                                                    catVoucher.DuctedStatus = "1";
                                                    // Here SalesQty is set to the line's quantity, while
                                                    // the larger-coupon case above adds one unit.
                                                    catVoucher.SalesQty = currItmes.SalesQty;
                                                    tempDuctAmt -= sumDeductVal;
                                                    break;
                                                }
                                            }
                                        }
                                        // H is the value of every line for this item, and hay is
                                        // what all its entries already deduct. A new entry is made
                                        // only while H exceeds hay. Example: H 30.00 and hay 30.00
                                        // leave nothing to cover.
                                        decimal H = lstSalesDetail.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                        // hay sums every entry for the item, whichever pass or
                                        // coupon made it, so value already taken by unit passes or
                                        // by other coupons counts against H.
                                        decimal hay = lstDYvoucher.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                        // A new entry covers at most the value of this one line.
                                        decimal salesDetailAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);
                                        // The coupon exceeds the line, so the line is covered in
                                        // full and the rest goes to the next item.
                                        if (tempDuctAmt > salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            // Example: 50.00 left against an uncovered 30.00 line
                                            // gives a full entry of 30.00 and carries 20.00 on.
                                            // The test only asks that H exceed hay; the entry
                                            // still takes the whole line value.
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "1";
                                            catVoucher.DeductedAmt = salesDetailAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            continue;
                                        }
                                        // The coupon is smaller than the line, so the rest goes
                                        // here as a partial entry and the coupon is spent.
                                        // Example: 20.00 left against a 25.00 line gives
                                        // DeductedAmt 20.00 with status "0".
                                        if (tempDuctAmt < salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "0";
                                            // The entry holds the coupon's remaining value, not
                                            // the line value, so its amount differs from SalesQty
                                            // times SellingPrice and later coupons may top it up.
                                            catVoucher.DeductedAmt = tempDuctAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            // tempDuctAmt becomes exactly zero, so the leftover
                                            // step below is skipped and the coupon stays checked.
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            break;
                                        }
                                        // Exact fit ends this coupon.
                                        if (tempDuctAmt == salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            // Example: 25.00 left against a 25.00 line gives a
                                            // full entry of 25.00 and ends the coupon at zero.
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "1";
                                            catVoucher.DeductedAmt = tempDuctAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            break;
                                        }
                                    }
                                    // What remains goes to this activity's contested categories.
                                    // Here ActivityName is compared without trimming.
                                    if (tempDuctAmt > 0)//卡券支付金额有剩余
                                    {
                                        // Only coupons with value still above zero get here. A
                                        // coupon spent exactly, or driven below zero by a top-up,
                                        // skips this block and stays checked.
                                        var lstApplyCategorys = new List<string>();
                                        // Contested codes that list this coupon's activity, each
                                        // added once.
                                        for (int i = 0; lstCateSMT != null && i < lstCateSMT.Count; i++)
                                        {
                                            // Records are created from trimmed names, so this
                                            // untrimmed comparison matches the same records the
                                            // trimmed comparison would.
                                            var cateCodes = lstCateSMT[i].lstActivityData.FindAll(p => p.ActivityName == couponActivity);
                                            if (cateCodes != null && cateCodes.Count > 0)
                                            {
                                                var cateCode = lstCateSMT[i].VoucherCateCode;
                                                var lstCate4 = lstApplyCategorys.FindAll(p => p == cateCode);
                                                if (lstCate4 == null || lstCate4.Count <= 0)
                                                {
                                                    lstApplyCategorys.Add(cateCode);
                                                }
                                            }
                                        }
                                        // Contested candidate lines, matched at the start of
                                        // cateCode as above, one line per ItemCode.
                                        var lstApply = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                        for (int x = 0; lstApplyCategorys != null && x < lstApplyCategorys.Count; x++)
                                        {
                                            string cateCode = lstApplyCategorys[x];
                                            // StartsWith requires a non-null cateCode on every
                                            // line in dPromCates, or it throws
                                            // NullReferenceException.
                                            var tempList = (from s in dPromCates.OfType<DrasaRia.ItemManage.Entity.SalesDetailMaster>()
                                                            where s.cateCode.StartsWith(cateCode, StringComparison.Ordinal)
                                                            select s).ToList();
                                            foreach (var item in tempList)
                                            {
                                                var dblist4 = lstApply.FindAll(p => p.ItemCode == item.ItemCode);
                                                if (dblist4 == null || dblist4.Count <= 0)
                                                {
                                                    lstApply.Add(item);
                                                }
                                            }
                                        }
                                        // The same top-up and new-entry steps as for single-claim
                                        // items.
                                        for (int i = 0; lstApply != null && i < lstApply.Count; i++)
                                        {
                                            // Top-ups here reach partial entries left by this or
                                            // an earlier coupon, including ones made in the
                                            // single-claim step just above.
                                            var currItmes = lstApply[i];
                                            if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                            {
                                                var dYvouchers = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList<DYvoucherMaster>();
                                                for (int j = 0; dYvouchers != null && j < dYvouchers.Count; j++)
                                                {
                                                    var catVoucher = dYvouchers[j];
                                                    // decimal.Round uses banker's rounding by default,
                                                    // so a product of 2.345 rounds to 2.34 and 2.355 to
                                                    // 2.36.
                                                    decimal sumDeductVal = decimal.Round(catVoucher.SellingPrice * currItmes.SalesQty, 2) - catVoucher.DeductedAmt;
                                                    if (tempDuctAmt > sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt += sumDeductVal;
                                                        catVoucher.DuctedStatus = "1";
                                                        tempDuctAmt -= sumDeductVal;
                                                        catVoucher.SalesQty = currItmes.SalesQty == catVoucher.SalesQty ? catVoucher.SalesQty : catVoucher.SalesQty + 1;
                                                        break;
                                                    }
                                                    if (tempDuctAmt < sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt = catVoucher.DeductedAmt + tempDuctAmt;
                                                        tempDuctAmt -= sumDeductVal;
                                                    }
                                                    else if (tempDuctAmt == sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt += sumDeductVal;
                                                        catVoucher.DuctedStatus = "1";
                                                        catVoucher.SalesQty = currItmes.SalesQty;
                                                        tempDuctAmt -= sumDeductVal;
                                                        break;
                                                    }
                                                }
                                            }

                                            decimal H = lstSalesDetail.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                            // Computed after the top-ups, so hay already includes
                                            // what this coupon just added to partial entries of
                                            // the item.
                                            decimal hay = lstDYvoucher.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                            decimal salesDetailAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);
                                            if (tempDuctAmt > salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "1";
                                                catVoucher.DeductedAmt = salesDetailAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                continue;
                                            }

                                            if (tempDuctAmt < salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "0";
                                                catVoucher.DeductedAmt = tempDuctAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                break;
                                            }
                                            if (tempDuctAmt == salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "1";
                                                catVoucher.DeductedAmt = tempDuctAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                break;
                                            }
                                        }
                                        // A coupon that deducted nothing is queued, and the loop
                                        // moves on to the next coupon in tLsSameCoupons.
                                        if (disAmt == tempDuctAmt)//卡券里面折扣没有使用过
                                        {
                                            // Example: a 20.00 coupon whose categories have no
                                            // open lines reaches this point still holding 20.00,
                                            // is queued, and is unchecked below.
                                            dPromList3.Add(voucher);
                                            continue;
                                        }
                                        if (lstApply == null || lstApply.Count <= 0)
                                        {
                                            if (lstCategoriesMT == null || lstCategoriesMT.Count <= 0)
                                            {
                                                dPromList3.Add(voucher);
                                            }
                                        }
                                    }
                                }
                                // The total now includes the type-2 amounts.
                                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                            }
                            else
                            {
                                // The order is already covered, so every type-2 coupon is
                                // unselected.
                                foreach (var item in tLsSameCoupons)
                                {
                                    // Example: orderTotalAmt 100.00 already met by 100.00 of unit
                                    // deductions leaves a gap of 0, so every type-2 coupon goes
                                    // into dPromList3.
                                    dPromList3.Add(item);
                                }
                            }
                        }
                        // Unselected by couponCode and ChildSeq together.
                        if (dPromList3 != null && dPromList3.Count > 0)
                        {
                            // Each queued coupon is looked up again in lstThisTicket; a couponCode
                            // and ChildSeq pair held by two coupons would update only the first.
                            foreach (DrasaRia.Pay.CommBLL.CouponMaster bugouXuanCoupon in dPromList3)
                            {
                                lstThisTicket.Find(p => p.couponCode == bugouXuanCoupon.couponCode && p.ChildSeq == bugouXuanCoupon.ChildSeq).check = false;
                            }
                        }
                        // Paid is the sum of all entries. Unpaid is dueAmt3 minus that sum and is
                        // negative when the entries exceed the amount due. "N2" formats with group
                        // separators and two decimals in the current culture.
                        this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                        // dueAmt3 comes from lbldueAmt while the type-2 gate used orderTotalAmt,
                        // so unpaid is measured against the label's figure.
                        this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                        // Counts the coupons still checked after all passes.
                        this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                        // Returning here keeps the plain-cash path below from treating the same
                        // type-2 coupons as cash a second time.
                        return;
                    }

                    // No category activity: type-2 coupons act as plain cash against what is left
                    // of orderTotalAmt, and no entries are added to lstDYvoucher.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                    // Type-2 coupons in lstThisTicket order; that order decides which ones stay
                    // checked when the gap is smaller than their total.
                    var tLsSameCoupons3 = dtListChekVoucher2.FindAll(p => p.couponTypeExend == "2");
                    if (tLsSameCoupons3 != null && tLsSameCoupons3.Count > 0)
                    {
                        // The gap is orderTotalAmt less all unit deductions. Example: 120.00 less
                        // 45.00 leaves 75.00 for cash coupons.
                        decimal diffAmt = this.orderTotalAmt - totalAmt3;
                        if (diffAmt > 0)
                        {
                            // All are unselected first and then reselected in order until the gap
                            // is closed. Coupons that are not needed stay unselected.
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                // Every type-2 coupon is unchecked first, so only those the loop
                                // below reaches end up counted.
                                var currVoucher = tLsSameCoupons3[j];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                decimal tempDuctAmt = DataParse.GetDecimal(currVoucher.discount, 2);
                                // Example: a gap of 80 with three coupons of 50. The first is
                                // checked and adds 50, leaving 30. The second is checked, adds
                                // only 30 and ends the loop. The third stays unchecked, and the
                                // total rises by exactly 80.
                                if (tempDuctAmt > diffAmt && diffAmt > 0)
                                {
                                    // A coupon larger than the gap is checked but adds only the
                                    // gap, so totalAmt3 ends exactly at orderTotalAmt.
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    totalAmt3 += diffAmt;
                                    break;
                                }
                                // A face value of zero passes this test, so such a coupon is
                                // checked while adding nothing and leaving the gap unchanged.
                                if (tempDuctAmt < diffAmt && diffAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    totalAmt3 += tempDuctAmt;
                                    // Only this case lets the loop go on, with a smaller gap for
                                    // the next coupon.
                                    diffAmt -= tempDuctAmt;
                                }
                                else if (tempDuctAmt == diffAmt && diffAmt > 0)
                                {
                                    totalAmt3 += tempDuctAmt;
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The gap is zero or less, so no type-2 coupon applies.
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }
                    this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                    this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                    // Counts every checked coupon, including any whose couponTypeExend is none of
                    // "1", "2" or "3", since no pass unchecks those.
                    this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                    return;

                }
                // No activity for this pay type. Type-3 and type-1 coupons take one unit of their
                // ItemSKU each, and type-2 coupons act as cash.
                this.lstDYvoucher.Clear();

                // Checked type-3 coupons in ChildCoupon order.
                List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList4 = lstThisTicket.FindAll(p => p.check).OrderBy(p => p.ChildCoupon).ToList().FindAll(p => p.couponTypeExend == "3").OrderBy(p => p.ChildCoupon).ToList();
                if (lsVoucherTicketList4 != null && lsVoucherTicketList4.Count > 0)
                {
                    for (int k = 0; k < lsVoucherTicketList4.Count; k++)
                    {
                        var item = lsVoucherTicketList4[k];
                        // Same flag filter as above: stkmapCode matters only for "Z".
                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail4 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                        // lstDYvoucher was just cleared, so the first coupon for an ItemSKU finds
                        // nothing and creates the entry.
                        DYvoucherMaster catVoucher4 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                        // An ItemSKU with no qualifying line unchecks the coupon; lines flagged
                        // "Z" need stkmapCode "2" to qualify.
                        if (lsSalesDetail4 != null && lsSalesDetail4.Count > 0)
                        {
                            decimal HasSalesQty = lsSalesDetail4.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                            if (catVoucher4 != null && !string.IsNullOrEmpty(catVoucher4.ItemCode) && catVoucher4.SalesQty < HasSalesQty)
                            {
                                // One more unit at the first matching line's price. The entry
                                // becomes full when it reaches the units on the order.
                                catVoucher4.SalesQty += 1;
                                catVoucher4.DeductedAmt += lsSalesDetail4[0].SellingPrice;
                                catVoucher4.DuctedStatus = catVoucher4.SalesQty == HasSalesQty ? "1" : "0";
                            }
                            else if ((catVoucher4 != null ? catVoucher4.SalesQty : 0) < HasSalesQty)
                            {
                                DYvoucherMaster catNew = new DYvoucherMaster();
                                catNew.ItemCode = lsSalesDetail4[0].ItemCode;
                                catNew.SalesQty = 1;
                                catNew.SellingPrice = lsSalesDetail4[0].SellingPrice;
                                catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                catNew.DeductedAmt = lsSalesDetail4[0].SellingPrice;
                                catNew.ActivityName = null;
                                this.lstDYvoucher.Add(catNew);
                            }
                            else
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                        }
                        else
                            lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                    }
                }
                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                // Read again after the type-3 pass, so type-3 coupons it unselected are excluded.
                var lstCheckVoucher4 = lstThisTicket.FindAll(p => p.check);
                // Type-1 coupons keep lstThisTicket order; no ChildCoupon sort is applied to them
                // in this path.
                var lsVoucherTicketList5 = lstCheckVoucher4.FindAll(p => p.couponTypeExend == "1");
                if (lsVoucherTicketList5 != null && lsVoucherTicketList5.Count > 0)
                {
                    for (int k = 0; k < lsVoucherTicketList5.Count; k++)
                    {
                        var item = lsVoucherTicketList5[k];
                        // Type-1 coupons here also take one unit of ItemSKU each, continuing from
                        // the type-3 entries in lstDYvoucher.
                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail5 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                        // Entries made by type-3 coupons are found too. Example: 2 units on the
                        // order, one taken by a type-3 coupon; the first type-1 coupon takes the
                        // second unit, and a further type-1 coupon is unchecked.
                        DYvoucherMaster catVoucher5 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                        if (lsSalesDetail5 != null && lsSalesDetail5.Count > 0)
                        {
                            decimal HasSalesQty = lsSalesDetail5.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                            if (catVoucher5 != null && !string.IsNullOrEmpty(catVoucher5.ItemCode) && catVoucher5.SalesQty < HasSalesQty)
                            {
                                catVoucher5.SalesQty += 1;
                                catVoucher5.DeductedAmt += lsSalesDetail5[0].SellingPrice;
                                catVoucher5.DuctedStatus = catVoucher5.SalesQty == HasSalesQty ? "1" : "0";
                            }
                            else if ((catVoucher5 != null ? catVoucher5.SalesQty : 0) < HasSalesQty)
                            {
                                DYvoucherMaster catNew = new DYvoucherMaster();
                                catNew.ItemCode = lsSalesDetail5[0].ItemCode;
                                catNew.SalesQty = 1;
                                catNew.SellingPrice = lsSalesDetail5[0].SellingPrice;
                                catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                catNew.DeductedAmt = lsSalesDetail5[0].SellingPrice;
                                catNew.ActivityName = null;
                                this.lstDYvoucher.Add(catNew);
                            }
                            else
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                        }
                        else
                            lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                    }
                }
                // The gap below is measured from this total of type-3 and type-1 units.
                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                // Taken from the snapshot made before the type-1 pass; type-2 flags change only in
                // the loops below.
                var tLsSameCoupons4 = lstCheckVoucher4.FindAll(p => p.couponTypeExend == "2");
                if (tLsSameCoupons4 != null && tLsSameCoupons4.Count > 0)
                {
                    // The gap between the order total and the unit deductions decides whether any
                    // type-2 coupon applies.
                    decimal diffAmt = this.orderTotalAmt - totalAmt3;
                    if (diffAmt > 0)
                    {
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                        }
                        // Reselection in order until the gap is closed, as in the activity path.
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            decimal tempDuctAmt = DataParse.GetDecimal(currVoucher.discount, 2);
                            // Example: gap 25.00 and coupons of 10.00 and 20.00: the first is
                            // checked and leaves 15.00, the second is checked and adds 15.00, and
                            // the loop ends.
                            if (tempDuctAmt > diffAmt && diffAmt > 0)
                            {
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                totalAmt3 += diffAmt;
                                break;
                            }
                            if (tempDuctAmt < diffAmt && diffAmt > 0)
                            {
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                totalAmt3 += tempDuctAmt;
                                diffAmt -= tempDuctAmt;
                            }
                            else if (tempDuctAmt == diffAmt && diffAmt > 0)
                            {
                                totalAmt3 += tempDuctAmt;
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                        }
                    }
                }
                // Same label rules as above: unpaid may be negative, and the count is taken after
                // all unselecting.
                this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                return;
            }
            // "KS" uses the D scheme, except that when activities exist no type-3 deductions are
            // made before the type-1 pass.
            if (string.Compare(this.PayType, "KS", true) == 0)
            {
                // As in the D branch, this list is used only by the category-voucher path, which
                // unchecks its coupons at the end.
                List<DrasaRia.Pay.CommBLL.CouponMaster> dPromList3 = new List<DrasaRia.Pay.CommBLL.CouponMaster>();
                // Parsed from the due-amount label; it feeds only the unpaid figure.
                decimal dueAmt3 = DrasaRia.TData.DataParse.GetDecimal(this.lbldueAmt.Text, new int[0]);
                decimal totalAmt3 = default(decimal);
                // ActivityType must equal PayType exactly, including case, even though the branch
                // test above ignores case.
                List<ActivityMaster> activityList3 = this.lstDYActivity != null && this.lstDYActivity.Count > 0 ? this.lstDYActivity.FindAll((ActivityMaster a) => a.ActivityType == this.PayType).ToList<ActivityMaster>() : null;
                if (activityList3 != null && activityList3.Count > 0)
                {
                    // Cleared before the type-1 pass, so the totals below contain only type-1 and
                    // type-2 deductions.
                    this.lstDYvoucher.Clear();
                    this.lstDYcategory.Clear();
                    List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList3 = (from p in this.lstThisTicket.FindAll((DrasaRia.Pay.CommBLL.CouponMaster p) => p.check).FindAll((DrasaRia.Pay.CommBLL.CouponMaster p) => p.couponTypeExend == "3")
                                                                                 orderby p.ChildCoupon
                                                                                 select p).ToList<DrasaRia.Pay.CommBLL.CouponMaster>();
                    List<ActivityMaster> List_DrasaRia = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "2");

                    // lstDYvoucher was just cleared, so this is 0 and the type-1 pass starts from
                    // no deductions.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                    int alreadyDeductionNumber = 1;
                    this.lstDYcategory.Clear();
                    // Checked type-3 coupons are in this snapshot, but no step below reads them,
                    // so they keep their check flag and are counted in lblNumber.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> dtListChekVoucher2 = lstThisTicket.FindAll(p => p.check);
                    // Type-1 coupons in lstThisTicket order, unsorted, so list order decides who
                    // claims shared units first.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList1 = dtListChekVoucher2.FindAll(p => p.couponTypeExend == "1");
                    List<ActivityMaster> lstItemActivity = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "1");
                    if (lsVoucherTicketList1 != null && lsVoucherTicketList1.Count > 0)
                    {
                        // Counting pass for contested categories among type-1 coupons, skipped for
                        // a single coupon.
                        for (int int_DrasaRia = 0; lsVoucherTicketList1.Count > 1 && int_DrasaRia < lsVoucherTicketList1.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster currVoucher = lsVoucherTicketList1[int_DrasaRia];
                            string couponActivity = string.Format("{0}", currVoucher.coponActivityId).Trim(new Char[0]);
                            List<ActivityMaster> lstMatchActivity = lstItemActivity.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (lstMatchActivity != null && lstMatchActivity.Count > 0)
                            {
                                // Only the first matching activity's categories are counted toward
                                // contested codes.
                                foreach (var prom in lstMatchActivity[0].lstActivityCategory)
                                {
                                    var tLsDb = this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCateCode == prom.CateCode);
                                    if (tLsDb != null && tLsDb.Count > 0)
                                    {
                                        tLsDb[0].VoucherCount += 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster db = new DYvoucherCategoryMaster();
                                        db.VoucherCateCode = prom.CateCode;
                                        db.VoucherCount = 1;
                                        this.lstDYcategory.Add(db);
                                    }
                                }
                            }
                        }

                        // Type-1 deduction pass in list order, with units from earlier coupons
                        // kept in lstDYvoucher.
                        for (int int_DrasaRia = 0; int_DrasaRia < lsVoucherTicketList1.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster item = lsVoucherTicketList1[int_DrasaRia];
                            string couponActivity = string.Format("{0}", item.coponActivityId).Trim(new Char[0]);
                            List<ActivityMaster> lstMatchActivity = lstItemActivity.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (lstMatchActivity != null && lstMatchActivity.Count > 0)
                            {
                                // Contested means claimed by two or more checked type-1 coupons;
                                // no other coupon type feeds these counts in this branch.
                                var tLsCateSMT = this.lstDYcategory != null && this.lstDYcategory.Count > 0 ? this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCount > 1).ToList<DYvoucherCategoryMaster>() : null;
                                // This coupon's own deductions; its Count drives the category cap
                                // and its SalesQty sum drives the unit cap and AlreadyDeduction.
                                List<DYvoucherMaster> tLsDYvoucherMaster = new List<DYvoucherMaster>();
                                // The first activity with a matching name supplies deductType,
                                // ActivityAmt and the categories.
                                ActivityMaster tActivityMaster = lstMatchActivity[0];
                                bool include = false;
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> newCategoryMasterList = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                if (tLsCateSMT != null && tLsCateSMT.Count > 0)
                                {
                                    foreach (var items in tActivityMaster.lstActivityCategory)
                                    {
                                        DYvoucherCategoryMaster tDYvoucherCategoryMaster = tLsCateSMT.Find((DYvoucherCategoryMaster c) => c.VoucherCateCode == items.CateCode);
                                        if (tDYvoucherCategoryMaster != null && tDYvoucherCategoryMaster.VoucherCount > 1)
                                        {
                                            newCategoryMasterList.Add(items);
                                            include = true;
                                        }
                                    }
                                }
                                // A null deductType takes the unit cap, since string.Compare of
                                // null and "0" is not zero.
                                string deductType = tActivityMaster.deductType;
                                // && binds tighter than ||: stkmapCode "2" is required only for
                                // flag "Z". The list is sorted by SellingAmt, so the first match
                                // per item has its lowest amount.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesDetailsFZT = (from p in this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2")
                                                                                                       orderby p.SellingAmt
                                                                                                       select p).ToList<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> tLsActivityCategory = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                tLsActivityCategory = (from p in tActivityMaster.lstActivityCategory
                                                       orderby p.qty descending
                                                       select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                // lstActivityCategory must not be empty: Max and Min throw
                                // InvalidOperationException on an empty sequence.
                                decimal actMaxQty = tLsActivityCategory.Max((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                // Equal maximum and minimum qty enable the amount re-sort below
                                // when no code is contested.
                                decimal actMinQty = tLsActivityCategory.Min((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                // When a category is contested, the list is rebuilt so contested
                                // categories come last, using the same keys as in the D branch.
                                if (include)
                                {
                                    // The rebuild discards the qty-descending order and walks
                                    // lstActivityCategory in its own order.
                                    tLsActivityCategory.Clear();
                                    foreach (var cate in tActivityMaster.lstActivityCategory)
                                    {
                                        var currItem = cate;
                                        var newCategoryMaster = newCategoryMasterList.Find((DrasaRia.ItemManage.Entity.CategoryMaster t) => t.CateCode == currItem.CateCode);
                                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                        var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                        if (newCategoryMaster != null && newCategoryMaster.CateCode != "" && !string.IsNullOrEmpty(newCategoryMaster.CateCode))
                                        {
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Contested and on the order: the key is 99999999
                                                    // minus ten times SellingAmt times qty when qty is
                                                    // above 1, otherwise SellingAmt plus 99999999 plus
                                                    // qty. Either way it lands after every other entry.
                                                    currItem.price = currItem.qty > 1 ? 99999999 - lsSalesDetailFZT[0].SellingAmt * 10 * currItem.qty : lsSalesDetailFZT[0].SellingAmt + 99999999 + currItem.qty;
                                                    // Example: SellingAmt 4.00 with qty 2 gives
                                                    // 99999919; the same amount with qty 1 gives
                                                    // 100000004.00, which sorts later still.
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if ((lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0) && (tCateList == null || tCateList.Count <= 0))
                                            {
                                                // Contested and absent from the order: 9999999,
                                                // which sorts after uncontested absent entries.
                                                currItem.price = 9999999;
                                                tLsActivityCategory.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Uncontested and on the order: the lowest
                                                    // SellingAmt plus qty, so these are deducted first.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt + currItem.qty;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Uncontested and absent: 9999998.
                                                    currItem.price = 9999998;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                    }
                                    // OrderBy is stable, so equal keys keep the order of
                                    // lstActivityCategory.
                                    tLsActivityCategory = (from p in tLsActivityCategory
                                                           orderby p.price
                                                           select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                }
                                else
                                {
                                    // Re-sorted by lowest line amount only when every entry has
                                    // the same qty. Otherwise the qty-descending order stays.
                                    if (actMaxQty == actMinQty)
                                    {
                                        tLsActivityCategory.Clear();
                                        foreach (var cate in tActivityMaster.lstActivityCategory)
                                        {
                                            var currItem = cate;
                                            List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                            var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // No qty is added, since every qty is equal here.
                                                    // Example: lowest amounts 12.00 and 8.00 are taken
                                                    // 8.00 first.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Absent entries all get 9999999 and stay behind
                                                    // every entry on the order.
                                                    currItem.price = 9999999;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                        tLsActivityCategory = (from p in tLsActivityCategory
                                                               orderby p.price
                                                               select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                    }
                                }
                                // Cap from ActivityAmt: categories under deductType "0", units
                                // otherwise.
                                int MaxDeductionNumber3 = DataParse.GetInt(tActivityMaster.ActivityAmt);
                                bool packageCoupons3 = false;
                                // Placeholders and absent codes add nothing to tLsDYvoucherMaster,
                                // so they never use up the cap.
                                for (int int_DrasaRia2 = 0; tLsActivityCategory != null && int_DrasaRia2 < tLsActivityCategory.Count; int_DrasaRia2++)
                                {
                                    var currItem = tLsActivityCategory[int_DrasaRia2];
                                    List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT2 = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                    // Finds entries made by earlier type-1 coupons in this call
                                    // only, since lstDYvoucher was cleared before this pass.
                                    DYvoucherMaster catVoucher = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == currItem.CateCode);
                                    if (string.Compare(deductType, "0", true) == 0)
                                    {
                                        // Stops once this coupon has touched MaxDeductionNumber3
                                        // categories, and records the units taken.
                                        if ((decimal)tLsDYvoucherMaster.Count >= MaxDeductionNumber3)
                                        {
                                            // The stored sum includes the full SalesQty of shared
                                            // entries this coupon topped up, not only its own
                                            // units.
                                            alreadyDeductionNumber = DataParse.GetInt(tLsDYvoucherMaster.Sum((DYvoucherMaster p) => p.SalesQty));
                                            break;
                                        }
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            decimal hasSalesQty = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty)
                                            {
                                                packageCoupons3 = true;
                                                // Adds at most the units still on the order.
                                                // Example: 5 on the order, 3 taken and qty 4 add 2.
                                                if (currItem.qty > hasSalesQty - catVoucher.SalesQty)
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty - catVoucher.SalesQty);
                                                    // SalesQty changes after DeductedAmt, because both
                                                    // read the same room figure; the amount line must
                                                    // stay first.
                                                    catVoucher.SalesQty += hasSalesQty - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * currItem.qty;
                                                    catVoucher.SalesQty += currItem.qty;
                                                }
                                                // "1" when every unit of the item is covered, "0"
                                                // when the entry is partial.
                                                catVoucher.DuctedStatus = (catVoucher.SalesQty == hasSalesQty ? "1" : "0");
                                                // The shared entry counts once toward this coupon's
                                                // category cap, whatever it held before.
                                                tLsDYvoucherMaster.Add(catVoucher);
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty)
                                                {
                                                    packageCoupons3 = true;
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    // The smaller of qty and the units on the order.
                                                    cat.SalesQty = currItem.qty >= hasSalesQty ? hasSalesQty : (currItem.qty < hasSalesQty ? currItem.qty : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = (hasSalesQty == cat.SalesQty ? "1" : "0");
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    // DeductedTotal keeps the units on the order when
                                                    // the entry is made; later top-ups do not change it.
                                                    cat.DeductedTotal = hasSalesQty;
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unit cap: hasSalesQty is the number of units this coupon
                                        // has taken so far.
                                        decimal hasSalesQty = tLsDYvoucherMaster.Sum((DYvoucherMaster p) => p.SalesQty);
                                        // Set on every step, so a coupon that stops at the cap
                                        // stores the units it took at that point.
                                        alreadyDeductionNumber = DataParse.GetInt(hasSalesQty);
                                        if (hasSalesQty >= MaxDeductionNumber3)
                                        {
                                            break;
                                        }
                                        // Example: a cap of 5 with 2 taken leaves 3 units for the
                                        // remaining categories.
                                        decimal hasSalesQty1 = (MaxDeductionNumber3) - hasSalesQty;
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            decimal hasSalesQty2 = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            // The shared entry grows, while catVoucherNew records
                                            // this coupon's share for the cap only and is not
                                            // added to lstDYvoucher.
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty2)
                                            {
                                                DYvoucherMaster catVoucherNew = new DYvoucherMaster();
                                                catVoucherNew.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                packageCoupons3 = true;
                                                // Example: 3 still allowed, 6 on the order and 5
                                                // taken: the room of 1 is smaller, so 1 unit is
                                                // added and the entry becomes "1".
                                                if (hasSalesQty1 > hasSalesQty2 - catVoucher.SalesQty)
                                                {
                                                    catVoucherNew.SalesQty = hasSalesQty2 - catVoucher.SalesQty;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty2 - catVoucher.SalesQty);
                                                    catVoucher.SalesQty += hasSalesQty2 - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucherNew.SalesQty = hasSalesQty1;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * hasSalesQty1;
                                                    catVoucher.SalesQty += hasSalesQty1;
                                                }
                                                catVoucher.DuctedStatus = catVoucher.SalesQty == hasSalesQty2 ? "1" : "0";
                                                // Only the share record is added here, so the cap
                                                // sum counts this coupon's own units.
                                                tLsDYvoucherMaster.Add(catVoucherNew);
                                                // Refreshed after the share record, so the stored
                                                // value is current if the loop ends after this
                                                // entry.
                                                alreadyDeductionNumber = DataParse.GetInt(tLsDYvoucherMaster.Sum(p => p.SalesQty));
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty2)
                                                {
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    packageCoupons3 = true;
                                                    // The smaller of the units still allowed and the
                                                    // units on the order.
                                                    cat.SalesQty = hasSalesQty1 >= hasSalesQty2 ? hasSalesQty2 : (hasSalesQty1 < hasSalesQty2 ? hasSalesQty1 : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = hasSalesQty2 == cat.SalesQty ? "1" : "0";
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DeductedTotal = hasSalesQty2;
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                    alreadyDeductionNumber = DataParse.GetInt(tLsDYvoucherMaster.Sum(p => p.SalesQty));
                                                }
                                            }
                                        }
                                    }
                                }
                                // Looked up by couponCode and ChildSeq together.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = packageCoupons3;
                                // MaxDeduction stores the cap, counting categories or units
                                // according to deductType.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).MaxDeduction = MaxDeductionNumber3;
                                // alreadyDeductionNumber carries over from earlier coupons in this
                                // call when this coupon never assigned it.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).AlreadyDeduction = alreadyDeductionNumber;
                            }
                            else
                            {
                                // No matching activity: the coupon takes one unit of its ItemSKU,
                                // and is unselected when none is left.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail3 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                                // Type-1 coupons without an activity take one unit each and share
                                // entries with activity coupons of this pass.
                                DYvoucherMaster catVoucher3 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                                if (lsSalesDetail3 != null && lsSalesDetail3.Count > 0)
                                {
                                    decimal HasSalesQty = lsSalesDetail3.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                    // Example: 3 units on the order and an entry at 2: one more
                                    // unit brings it to 3 with status "1".
                                    if (catVoucher3 != null && !string.IsNullOrEmpty(catVoucher3.ItemCode) && catVoucher3.SalesQty < HasSalesQty)
                                    {
                                        catVoucher3.SalesQty += 1;
                                        catVoucher3.DeductedAmt += lsSalesDetail3[0].SellingPrice;
                                        catVoucher3.DuctedStatus = catVoucher3.SalesQty == HasSalesQty ? "1" : "0";
                                    }
                                    else if ((catVoucher3 != null ? catVoucher3.SalesQty : 0) < HasSalesQty)
                                    {
                                        DYvoucherMaster catNew = new DYvoucherMaster();
                                        catNew.ItemCode = lsSalesDetail3[0].ItemCode;
                                        catNew.SalesQty = 1;
                                        catNew.SellingPrice = lsSalesDetail3[0].SellingPrice;
                                        catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                        catNew.DeductedAmt = lsSalesDetail3[0].SellingPrice;
                                        catNew.ActivityName = null;
                                        this.lstDYvoucher.Add(catNew);
                                    }
                                    else
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                                else
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }
                        }
                    }
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                    //大类卡券处理
                    List<ActivityMaster> List_DrasaRia2 = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "0");
                    // Category cash vouchers, handled as in the D branch, including the
                    // promotion-item exclusion and the substring matching.
                    if (List_DrasaRia2 != null && List_DrasaRia2.Count > 0)
                    {
                        // Type-2 coupons in lstThisTicket order from the snapshot; this branch
                        // does not sort them by ChildCoupon.
                        var tLsSameCoupons = dtListChekVoucher2.FindAll(p => p.couponTypeExend == "2");
                        decimal discountAmount = tLsSameCoupons.Sum(p => DataParse.GetDecimal(p.discount));
                        if (tLsSameCoupons != null && tLsSameCoupons.Count > 0)
                        {
                            // The gate compares orderTotalAmt with the type-1 total, not with
                            // lbldueAmt.
                            if (this.orderTotalAmt - totalAmt3 > new decimal(0))
                            {
                                lstDYcategory.Clear();
                                // Each activity is recorded once per category, however many of its
                                // coupons are selected.
                                foreach (var voucher in tLsSameCoupons)
                                {
                                    string couponActivity = string.Format("{0}", voucher.coponActivityId).Trim(new Char[0]);
                                    bool isExitsAct = false;
                                    for (int j = 0; lstDYcategory != null && j < lstDYcategory.Count; j++)
                                    {
                                        List<DYvoucherData> activity = lstDYcategory[j].lstActivityData.FindAll(p => p.ActivityName.Trim() == couponActivity);
                                        if (activity != null && activity.Count > 0)
                                        {
                                            isExitsAct = true;
                                            break;
                                        }
                                    }
                                    if (!isExitsAct)
                                    {
                                        // Every selected type-2 coupon needs a matching
                                        // couponItemType "0" activity; otherwise Find returns null
                                        // and the foreach throws.
                                        foreach (var activCate in List_DrasaRia2.Find(p => p.ActivityName.Trim() == couponActivity).lstActivityCategory)
                                        {
                                            DYvoucherData dYvoucherData = new DYvoucherData();

                                            var currItem = lstDYcategory.Find(p => p.VoucherCateCode == activCate.CateCode);
                                            if (currItem != null && !string.IsNullOrEmpty(currItem.VoucherCateCode))
                                            {
                                                currItem.VoucherCount = currItem.VoucherCount + 1;
                                                dYvoucherData.ActivityName = couponActivity;
                                                currItem.lstActivityData.Insert(0, dYvoucherData);
                                            }
                                            else
                                            {
                                                DYvoucherCategoryMaster newCategory = new DYvoucherCategoryMaster();
                                                newCategory.VoucherCateCode = activCate.CateCode;
                                                newCategory.VoucherCount = 1;
                                                newCategory.isDaType = activCate.CateCode.Length <= 2 ? true : false;
                                                dYvoucherData.ActivityName = couponActivity;
                                                newCategory.lstActivityData = new List<DYvoucherData>() { dYvoucherData };
                                                lstDYcategory.Add(newCategory);
                                            }
                                        }
                                    }
                                }
                                // Single-claim categories are filled first, and contested ones
                                // take only what is left.
                                var lstCateSingle3 = lstDYcategory.FindAll(p => p.VoucherCount == 1);
                                var lstCates = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                var lstCateSMT = lstDYcategory.FindAll(p => p.VoucherCount > 1);
                                var dPromCates = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();

                                // Each sales line is tested once, before any type-2 coupon spends.
                                foreach (var item in lstSalesDetail)
                                {
                                    bool include = false;
                                    // Items with a part-amount entry are kept out of both
                                    // candidate lists.
                                    var lstVocherMaster = lstDYvoucher.FindAll(p => p.ItemCode == item.ItemCode && p.DeductedAmt != decimal.Round(p.SalesQty * p.SellingPrice, 2));
                                    var catMaster = lstCates.FindAll(p => p.ItemCode == item.ItemCode);
                                    if (lstVocherMaster == null || lstVocherMaster.Count <= 0)
                                    {
                                        // Exact code first, then the two-character prefix, then a
                                        // prefix of each single-claim code's length.
                                        var iscate2 = lstCateSingle3.FindAll(l => l.VoucherCateCode == item.cateCode);
                                        if (iscate2 != null && iscate2.Count > 0)
                                        {
                                            include = true;
                                            lstCates.Add(item);
                                        }
                                        else
                                        {
                                            // Requires at least two characters in cateCode once
                                            // the exact match fails; Substring throws otherwise.
                                            var daType = item.cateCode.Substring(0, 2);
                                            var iscate1 = lstCateSingle3.FindAll(l => l.VoucherCateCode == daType);
                                            if (iscate1 != null && iscate1.Count > 0)
                                            {
                                                include = true;
                                                lstCates.Add(item);
                                            }
                                            else
                                            {
                                                // Prefix of each claimed code's length, so "0102"
                                                // matches "010203".
                                                foreach (var single in lstCateSingle3)
                                                {
                                                    int int_A = single.VoucherCateCode.Length;
                                                    int int_A1 = item.cateCode.Length;
                                                    if (int_A < int_A1)
                                                    {
                                                        daType = item.cateCode.Substring(0, int_A);
                                                        var catList = lstCateSingle3.FindAll(l => l.VoucherCateCode == daType);
                                                        if (catList != null && catList.Count > 0)
                                                        {
                                                            include = true;
                                                            lstCates.Add(item);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Unplaced lines are tried against contested categories.
                                    if (!include)
                                    {
                                        var catMasterMMT = dPromCates.FindAll(p => p.ItemCode == item.ItemCode);
                                        if (lstVocherMaster == null || lstVocherMaster.Count <= 0)
                                        {
                                            var iscate2 = lstCateSMT.FindAll(l => l.VoucherCateCode == item.cateCode);
                                            if (iscate2 != null && iscate2.Count > 0)
                                            {
                                                if (catMasterMMT == null || catMasterMMT.Count <= 0)
                                                {
                                                    dPromCates.Add(item);
                                                    // continue stops the two-character test from queuing
                                                    // the same line a second time.
                                                    continue;
                                                }
                                            }
                                            var daType = item.cateCode.Substring(0, 2);
                                            var iscate1 = lstCateSMT.FindAll(l => l.VoucherCateCode == daType);
                                            if (iscate1 != null && iscate1.Count > 0)
                                            {
                                                if (catMasterMMT == null || catMasterMMT.Count <= 0)
                                                {
                                                    dPromCates.Add(item);
                                                    continue;
                                                }
                                            }
                                            foreach (var items in lstCateSMT)
                                            {
                                                int int_A = items.VoucherCateCode.Length;
                                                int int_A1 = item.cateCode.Length;
                                                if (int_A < int_A1)
                                                {
                                                    daType = item.cateCode.Substring(0, int_A);
                                                    var catList = lstCateSMT.FindAll(l => l.VoucherCateCode == daType);
                                                    if (catList != null && catList.Count > 0)
                                                    {
                                                        dPromCates.Add(item);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Each coupon spends its face value in list order.
                                foreach (var voucher in tLsSameCoupons)
                                {
                                    decimal tempDuctAmt = DataParse.GetDecimal(voucher.discount);
                                    decimal disAmt = DataParse.GetDecimal(voucher.discount);
                                    string couponActivity = string.Format("{0}", voucher.coponActivityId).Trim(new Char[0]);

                                    // The filtered lists replace the originals, so later coupons
                                    // also see them filtered.
                                    var currProm = List_DrasaRia2.Find(p => p.ActivityName.Trim() == couponActivity);
                                    if (currProm != null && currProm.isExcludePromItems == "1")
                                    {
                                        lstCates = getExcludePromItems(lstCates);
                                        dPromCates = getExcludePromItems(dPromCates);
                                    }

                                    var lstCategorys = new List<string>();
                                    for (int i = 0; lstCateSingle3 != null && i < lstCateSingle3.Count; i++)
                                    {
                                        var cateCodes = lstCateSingle3[i].lstActivityData.FindAll(p => p.ActivityName.Trim() == couponActivity);
                                        if (cateCodes != null && cateCodes.Count > 0)
                                        {
                                            var cateCode = lstCateSingle3[i].VoucherCateCode;
                                            lstCategorys.Add(cateCode);
                                        }
                                    }
                                    var lstCategoriesMT = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                    for (int x = 0; lstCategorys != null && x < lstCategorys.Count; x++)
                                    {
                                        string cateCode = lstCategorys[x];
                                        // Match at the start of cateCode.
                                        var tempList = (from s in lstCates.OfType<DrasaRia.ItemManage.Entity.SalesDetailMaster>()
                                                        where s.cateCode.StartsWith(cateCode, StringComparison.Ordinal)
                                                        select s).ToList();
                                        foreach (var item in tempList)
                                        {
                                            if (lstCategoriesMT.FindAll(p => p.ItemCode == item.ItemCode).Count == 0)
                                            {
                                                lstCategoriesMT.Add(item);
                                            }
                                        }
                                    }

                                    for (int i = 0; lstCategoriesMT != null && i < lstCategoriesMT.Count; i++)
                                    {
                                        var currItmes = lstCategoriesMT[i];
                                        if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                        {
                                            // Partial entries of this item, whichever coupon made
                                            // them.
                                            var tLsDYvoucherMaster = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList<DYvoucherMaster>();
                                            for (int j = 0; tLsDYvoucherMaster != null && j < tLsDYvoucherMaster.Count; j++)
                                            {
                                                var catVoucher = tLsDYvoucherMaster[j];
                                                // The gap left on a partial entry, priced at this
                                                // line's SalesQty and rounded to two places.
                                                decimal sumDeductVal = (decimal.Round(catVoucher.SellingPrice * currItmes.SalesQty, 2) - catVoucher.DeductedAmt);
                                                // Example: a gap of 6.00 and a 15.00 coupon: the
                                                // entry is closed and 9.00 goes on to the next item.
                                                if (tempDuctAmt > sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt += sumDeductVal;
                                                    catVoucher.DuctedStatus = "1";
                                                    tempDuctAmt -= sumDeductVal;
                                                    catVoucher.SalesQty = currItmes.SalesQty == catVoucher.SalesQty ? catVoucher.SalesQty : catVoucher.SalesQty + 1;
                                                    break;
                                                }
                                                // A smaller coupon value goes in whole, and
                                                // tempDuctAmt turns negative, which ends this
                                                // coupon's allocation.
                                                if (tempDuctAmt < sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt = catVoucher.DeductedAmt + tempDuctAmt;
                                                    tempDuctAmt -= sumDeductVal;
                                                }
                                                else if (tempDuctAmt == sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt += sumDeductVal;
                                                    catVoucher.DuctedStatus = "1";
                                                    catVoucher.SalesQty = currItmes.SalesQty;
                                                    tempDuctAmt -= sumDeductVal;
                                                    break;
                                                }
                                            }
                                        }
                                        // A new entry is made only while the item's line value
                                        // exceeds what its entries already deduct.
                                        decimal H = lstSalesDetail.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                        // hay includes every entry for the item, including top-ups
                                        // made just above.
                                        decimal hay = lstDYvoucher.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                        decimal salesDetailAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);
                                        // Example: 40.00 left against an uncovered 18.00 line
                                        // gives a full entry and carries 22.00 on.
                                        if (tempDuctAmt > salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "1";
                                            catVoucher.DeductedAmt = salesDetailAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            continue;
                                        }
                                        // A partial entry takes the rest, and the coupon is spent.
                                        if (tempDuctAmt < salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "0";
                                            catVoucher.DeductedAmt = tempDuctAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            // tempDuctAmt becomes zero here, so the coupon skips
                                            // the leftover step and stays checked.
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            break;
                                        }
                                        if (tempDuctAmt == salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "1";
                                            catVoucher.DeductedAmt = tempDuctAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            break;
                                        }
                                    }
                                    // Leftover value goes to contested categories, matched on
                                    // ActivityName without trimming.
                                    if (tempDuctAmt > 0)//卡券支付金额有剩余
                                    {
                                        var lstApplyCategorys = new List<string>();
                                        // Contested codes listing this coupon's activity, each
                                        // added once.
                                        for (int i = 0; lstCateSMT != null && i < lstCateSMT.Count; i++)
                                        {
                                            var cateCodes = lstCateSMT[i].lstActivityData.FindAll(p => p.ActivityName == couponActivity);
                                            if (cateCodes != null && cateCodes.Count > 0)
                                            {
                                                var cateCode = lstCateSMT[i].VoucherCateCode;
                                                var lstCate4 = lstApplyCategorys.FindAll(p => p == cateCode);
                                                if (lstCate4 == null || lstCate4.Count <= 0)
                                                {
                                                    lstApplyCategorys.Add(cateCode);
                                                }
                                            }
                                        }
                                        var lstApply = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                        for (int x = 0; lstApplyCategorys != null && x < lstApplyCategorys.Count; x++)
                                        {
                                            string cateCode = lstApplyCategorys[x];
                                            var tempList = (from s in dPromCates.OfType<DrasaRia.ItemManage.Entity.SalesDetailMaster>()
                                                            where s.cateCode.StartsWith(cateCode, StringComparison.Ordinal)
                                                            select s).ToList();
                                            foreach (var item in tempList)
                                            {
                                                var dblist4 = lstApply.FindAll(p => p.ItemCode == item.ItemCode);
                                                if (dblist4 == null || dblist4.Count <= 0)
                                                {
                                                    lstApply.Add(item);
                                                }
                                            }
                                        }
                                        // Top-ups and new entries follow the same rules as for
                                        // single-claim lines.
                                        for (int i = 0; lstApply != null && i < lstApply.Count; i++)
                                        {
                                            var currItmes = lstApply[i];
                                            if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                            {
                                                var dYvouchers = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList<DYvoucherMaster>();
                                                for (int j = 0; dYvouchers != null && j < dYvouchers.Count; j++)
                                                {
                                                    var catVoucher = dYvouchers[j];
                                                    decimal sumDeductVal = decimal.Round(catVoucher.SellingPrice * currItmes.SalesQty, 2) - catVoucher.DeductedAmt;
                                                    // Example: a gap of 3.00 and 5.00 left closes the
                                                    // entry and carries 2.00 to the next contested item.
                                                    if (tempDuctAmt > sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt += sumDeductVal;
                                                        catVoucher.DuctedStatus = "1";
                                                        tempDuctAmt -= sumDeductVal;
                                                        catVoucher.SalesQty = currItmes.SalesQty == catVoucher.SalesQty ? catVoucher.SalesQty : catVoucher.SalesQty + 1;
                                                        break;
                                                    }
                                                    if (tempDuctAmt < sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt = catVoucher.DeductedAmt + tempDuctAmt;
                                                        tempDuctAmt -= sumDeductVal;
                                                    }
                                                    else if (tempDuctAmt == sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt += sumDeductVal;
                                                        catVoucher.DuctedStatus = "1";
                                                        catVoucher.SalesQty = currItmes.SalesQty;
                                                        tempDuctAmt -= sumDeductVal;
                                                        break;
                                                    }
                                                }
                                            }

                                            decimal H = lstSalesDetail.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                            decimal hay = lstDYvoucher.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                            decimal salesDetailAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);
                                            if (tempDuctAmt > salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "1";
                                                catVoucher.DeductedAmt = salesDetailAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                continue;
                                            }

                                            if (tempDuctAmt < salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "0";
                                                catVoucher.DeductedAmt = tempDuctAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                break;
                                            }
                                            if (tempDuctAmt == salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "1";
                                                catVoucher.DeductedAmt = tempDuctAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                break;
                                            }
                                        }
                                        // A coupon that deducted nothing is queued, and the loop
                                        // moves on to the next coupon.
                                        if (disAmt == tempDuctAmt)//卡券里面折扣没有使用过
                                        {
                                            // Example: a 15.00 coupon with no open lines in its
                                            // categories still holds 15.00 and is queued here.
                                            dPromList3.Add(voucher);
                                            continue;
                                        }
                                        if (lstApply == null || lstApply.Count <= 0)
                                        {
                                            if (lstCategoriesMT == null || lstCategoriesMT.Count <= 0)
                                            {
                                                dPromList3.Add(voucher);
                                            }
                                        }
                                    }
                                }
                                // The total now includes the type-2 amounts.
                                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                            }
                            else
                            {
                                // The gap is zero or less, so none of these coupons is needed and
                                // all are queued.
                                foreach (var item in tLsSameCoupons)
                                {
                                    dPromList3.Add(item);
                                }
                            }
                        }
                        if (dPromList3 != null && dPromList3.Count > 0)
                        {
                            // A couponCode and ChildSeq pair held by two coupons would update only
                            // the first in lstThisTicket.
                            foreach (DrasaRia.Pay.CommBLL.CouponMaster bugouXuanCoupon in dPromList3)
                            {
                                lstThisTicket.Find(p => p.couponCode == bugouXuanCoupon.couponCode && p.ChildSeq == bugouXuanCoupon.ChildSeq).check = false;
                            }
                        }
                        // Unpaid is negative when the entries exceed the amount due.
                        this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                        // Unpaid uses dueAmt3 from the label, while the gate used orderTotalAmt.
                        this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                        // Type-3 coupons are never unchecked in this path, so any that are checked
                        // are counted here.
                        this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                        return;
                    }

                    // No category activity: type-2 coupons act as cash against the remaining order
                    // total.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                    // Type-2 coupons in lstThisTicket order; the first ones reached are the ones
                    // kept checked.
                    var tLsSameCoupons3 = dtListChekVoucher2.FindAll(p => p.couponTypeExend == "2");
                    if (tLsSameCoupons3 != null && tLsSameCoupons3.Count > 0)
                    {
                        // Example: orderTotalAmt 60.00 and type-1 entries of 20.00 leave a gap of
                        // 40.00.
                        decimal diffAmt = this.orderTotalAmt - totalAmt3;
                        if (diffAmt > 0)
                        {
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                decimal tempDuctAmt = DataParse.GetDecimal(currVoucher.discount, 2);
                                if (tempDuctAmt > diffAmt && diffAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    totalAmt3 += diffAmt;
                                    break;
                                }
                                // A zero face value passes this test too, so such a coupon is
                                // checked and adds nothing.
                                if (tempDuctAmt < diffAmt && diffAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    totalAmt3 += tempDuctAmt;
                                    diffAmt -= tempDuctAmt;
                                }
                                else if (tempDuctAmt == diffAmt && diffAmt > 0)
                                {
                                    totalAmt3 += tempDuctAmt;
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }
                    // Paid includes the cash taken from type-2 coupons, which has no entry in
                    // lstDYvoucher.
                    this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                    this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                    this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                    return;

                }
                // No activity for "KS": same one-unit-per-coupon path as in the D branch.
                this.lstDYvoucher.Clear();

                // Checked type-3 coupons in ChildCoupon order.
                List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList4 = lstThisTicket.FindAll(p => p.check).OrderBy(p => p.ChildCoupon).ToList().FindAll(p => p.couponTypeExend == "3").OrderBy(p => p.ChildCoupon).ToList();
                if (lsVoucherTicketList4 != null && lsVoucherTicketList4.Count > 0)
                {
                    for (int k = 0; k < lsVoucherTicketList4.Count; k++)
                    {
                        var item = lsVoucherTicketList4[k];
                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail4 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                        // lstDYvoucher was just cleared, so entries here come only from earlier
                        // coupons of this path.
                        DYvoucherMaster catVoucher4 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                        if (lsSalesDetail4 != null && lsSalesDetail4.Count > 0)
                        {
                            decimal HasSalesQty = lsSalesDetail4.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                            if (catVoucher4 != null && !string.IsNullOrEmpty(catVoucher4.ItemCode) && catVoucher4.SalesQty < HasSalesQty)
                            {
                                catVoucher4.SalesQty += 1;
                                catVoucher4.DeductedAmt += lsSalesDetail4[0].SellingPrice;
                                catVoucher4.DuctedStatus = catVoucher4.SalesQty == HasSalesQty ? "1" : "0";
                            }
                            else if ((catVoucher4 != null ? catVoucher4.SalesQty : 0) < HasSalesQty)
                            {
                                DYvoucherMaster catNew = new DYvoucherMaster();
                                catNew.ItemCode = lsSalesDetail4[0].ItemCode;
                                catNew.SalesQty = 1;
                                catNew.SellingPrice = lsSalesDetail4[0].SellingPrice;
                                catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                catNew.DeductedAmt = lsSalesDetail4[0].SellingPrice;
                                catNew.ActivityName = null;
                                this.lstDYvoucher.Add(catNew);
                            }
                            else
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                        }
                        else
                            lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                    }
                }
                // Total after the type-3 units; the type-1 pass continues from these entries.
                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                // Read after the type-3 pass, so type-3 coupons it unselected are excluded.
                var lstCheckVoucher4 = lstThisTicket.FindAll(p => p.check);
                // Type-1 coupons in lstThisTicket order, unsorted.
                var lsVoucherTicketList5 = lstCheckVoucher4.FindAll(p => p.couponTypeExend == "1");
                if (lsVoucherTicketList5 != null && lsVoucherTicketList5.Count > 0)
                {
                    for (int k = 0; k < lsVoucherTicketList5.Count; k++)
                    {
                        var item = lsVoucherTicketList5[k];
                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail5 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                        // Entries made by type-3 coupons are found, so both types draw on one
                        // count of units per ItemSKU.
                        DYvoucherMaster catVoucher5 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                        if (lsSalesDetail5 != null && lsSalesDetail5.Count > 0)
                        {
                            decimal HasSalesQty = lsSalesDetail5.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                            if (catVoucher5 != null && !string.IsNullOrEmpty(catVoucher5.ItemCode) && catVoucher5.SalesQty < HasSalesQty)
                            {
                                catVoucher5.SalesQty += 1;
                                catVoucher5.DeductedAmt += lsSalesDetail5[0].SellingPrice;
                                catVoucher5.DuctedStatus = catVoucher5.SalesQty == HasSalesQty ? "1" : "0";
                            }
                            else if ((catVoucher5 != null ? catVoucher5.SalesQty : 0) < HasSalesQty)
                            {
                                DYvoucherMaster catNew = new DYvoucherMaster();
                                catNew.ItemCode = lsSalesDetail5[0].ItemCode;
                                catNew.SalesQty = 1;
                                catNew.SellingPrice = lsSalesDetail5[0].SellingPrice;
                                catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                catNew.DeductedAmt = lsSalesDetail5[0].SellingPrice;
                                catNew.ActivityName = null;
                                this.lstDYvoucher.Add(catNew);
                            }
                            else
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                        }
                        else
                            lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                    }
                }
                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                // Taken from the snapshot made before the type-1 pass; only the loops below change
                // these flags.
                var tLsSameCoupons4 = lstCheckVoucher4.FindAll(p => p.couponTypeExend == "2");
                if (tLsSameCoupons4 != null && tLsSameCoupons4.Count > 0)
                {
                    // Type-2 coupons apply only while the unit deductions leave part of
                    // orderTotalAmt uncovered.
                    decimal diffAmt = this.orderTotalAmt - totalAmt3;
                    // A gap of zero or less unchecks every type-2 coupon in the else branch.
                    if (diffAmt > 0)
                    {
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                        }
                        // Checked again in order until the gap is closed; the rest stay
                        // unselected.
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            decimal tempDuctAmt = DataParse.GetDecimal(currVoucher.discount, 2);
                            // Example: gap 30.00 and coupons of 30.00 and 10.00: the first fits
                            // exactly, is checked and ends the loop, and the second stays
                            // unchecked.
                            if (tempDuctAmt > diffAmt && diffAmt > 0)
                            {
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                totalAmt3 += diffAmt;
                                break;
                            }
                            if (tempDuctAmt < diffAmt && diffAmt > 0)
                            {
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                totalAmt3 += tempDuctAmt;
                                diffAmt -= tempDuctAmt;
                            }
                            else if (tempDuctAmt == diffAmt && diffAmt > 0)
                            {
                                totalAmt3 += tempDuctAmt;
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                        }
                    }
                }
                this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                // Unpaid is negative when the unit deductions and cash exceed the amount on
                // lbldueAmt.
                this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                // Type-3 and type-1 coupons unchecked above, and type-2 coupons left unchecked,
                // are excluded from this count.
                this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                return;
            }
            // "DQ" uses no activities. The selected coupons' face values are summed and capped at
            // payActAmt. Example: payActAmt 100 with coupons of 30 and 50 gives paid 80 and unpaid
            // 20; with 120 selected, paid is 100 and unpaid is 0.
            if (string.Compare(this.PayType, "DQ", true) == 0)
            {
                // Shown when no coupon is checked. The method then ends without changing these
                // values.
                this.lblunpaidAmt.Text = this.payActAmt.ToString();
                this.lblpaidAmt.Text = "0";
                this.lblNumber.Text = "0";
                // Every checked coupon counts, whatever its couponTypeExend; no activity, unit or
                // category rule is applied in DQ.
                var lstChareCoupons = lstThisTicket.FindAll(p => p.check);
                if (lstChareCoupons != null && lstChareCoupons.Count > 0)
                {
                    // decimal.Parse reads discount with the current culture. It throws
                    // FormatException when the text is not a number and ArgumentNullException when
                    // it is null.
                    decimal varDiscnt = lstChareCoupons.Sum(p => decimal.Parse(p.discount));
                    // No coupon is unchecked in DQ, so this count includes coupons whose value
                    // exceeds what is left to pay.
                    this.lblNumber.Text = lstChareCoupons.Count.ToString();
                    // new decimal(0, 0, 0, false, 1) is zero with one decimal place. One of the
                    // two branches below always replaces it, because inPutVal is either at least
                    // zero or below zero.
                    decimal paidAmt = new decimal(0, 0, 0, false, 01);
                    // Example: payActAmt 50 and coupons of 20 and 10 give inPutVal 20, so paid is
                    // 30 and unpaid is 20.
                    decimal inPutVal = this.payActAmt - varDiscnt;
                    if (inPutVal >= 0)
                    {
                        paidAmt = varDiscnt;
                    }
                    if (inPutVal < 0)
                    {
                        paidAmt = this.payActAmt;
                    }
                    // paid never exceeds payActAmt, so what is left to pay is never below zero.
                    inPutVal = this.payActAmt - paidAmt;
                    if (inPutVal >= 0)
                    {
                        // The default decimal ToString uses the current culture and the value's
                        // own scale, unlike the N2 format of the other branches.
                        this.lblunpaidAmt.Text = inPutVal.ToString();
                    }
                    if (inPutVal < 0)
                    {
                        this.lblunpaidAmt.Text = "0";
                    }
                    // This equals paid. The labels in this branch use the default ToString, not
                    // "N2".
                    this.lblpaidAmt.Text = (this.payActAmt - inPutVal).ToString();
                    return;
                }
            }
            else
            {
                // All other pay types. Compared with D, there is no type-3 pass, and type-2
                // coupons are ordered by ChildCoupon. There is also no promotion-item exclusion, and category matching is
                // limited to the exact code and the two-character prefix.
                List<DrasaRia.Pay.CommBLL.CouponMaster> dPromList3 = new List<DrasaRia.Pay.CommBLL.CouponMaster>();
                // Parsed from the label; only the unpaid figure uses it.
                decimal dueAmt3 = DataParse.GetDecimal(this.lbldueAmt.Text, new int[0]);
                decimal totalAmt3 = default(decimal);
                // "MLS" coupons are matched against activities of type "M"; every other pay type
                // uses its own code.
                var PayTypeExend = PayType == "MLS" ? "M" : PayType;
                // The "MLS" test is case-sensitive, unlike the branch tests, so "mls" looks for
                // activities typed "mls". A null PayType reaches this branch without throwing and
                // then matches only activities whose ActivityType is null.
                List<ActivityMaster> activityList3 = this.lstDYActivity != null && this.lstDYActivity.Count > 0 ? this.lstDYActivity.FindAll((ActivityMaster a) => a.ActivityType == PayTypeExend).ToList<ActivityMaster>() : null;
                if (activityList3 != null && activityList3.Count > 0)
                {
                    // There is no type-3 pass in this branch, so type-1 coupons start from no
                    // deductions.
                    this.lstDYvoucher.Clear();
                    this.lstDYcategory.Clear();
                    // One snapshot serves the type-1 and type-2 lists, taken before any flag
                    // changes; type-3 coupons in it are never read and keep their flags.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> dtListChekVoucher2 = lstThisTicket.FindAll(p => p.check);
                    // Checked type-1 coupons in ChildCoupon order.
                    List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList3 = (from p in dtListChekVoucher2.FindAll(p => p.couponTypeExend == "1")
                                                                                 orderby p.ChildCoupon
                                                                                 select p).ToList<DrasaRia.Pay.CommBLL.CouponMaster>();
                    // Type-1 coupons are matched against couponItemType "1" activities.
                    List<ActivityMaster> List_DrasaRia = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "1");

                    if (lsVoucherTicketList3 != null && lsVoucherTicketList3.Count > 0)
                    {
                        // Counting pass for contested categories, skipped for a single coupon.
                        for (int int_DrasaRia = 0; lsVoucherTicketList3.Count > 1 && int_DrasaRia < lsVoucherTicketList3.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster currVoucher = lsVoucherTicketList3[int_DrasaRia];
                            string couponActivity = string.Format("{0}", currVoucher.coponActivityId).Trim(new Char[0]);
                            // ActivityName is trimmed, so a null name on any couponItemType "1"
                            // activity throws here.
                            List<ActivityMaster> list_DrasaRia1 = List_DrasaRia.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (list_DrasaRia1 != null && list_DrasaRia1.Count > 0)
                            {
                                foreach (var prom in list_DrasaRia1[0].lstActivityCategory)
                                {
                                    var tLsDb = this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCateCode == prom.CateCode);
                                    if (tLsDb != null && tLsDb.Count > 0)
                                    {
                                        // Example: two type-1 coupons whose activities both list
                                        // "C3" raise it to 2, making it contested for both.
                                        tLsDb[0].VoucherCount += 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster db = new DYvoucherCategoryMaster();
                                        db.VoucherCateCode = prom.CateCode;
                                        db.VoucherCount = 1;
                                        this.lstDYcategory.Add(db);
                                    }
                                }
                            }
                        }

                        // Deduction pass. Units taken by earlier coupons stay in lstDYvoucher.
                        for (int int_DrasaRia = 0; int_DrasaRia < lsVoucherTicketList3.Count; int_DrasaRia++)
                        {
                            DrasaRia.Pay.CommBLL.CouponMaster item = lsVoucherTicketList3[int_DrasaRia];
                            string couponActivity = string.Format("{0}", item.coponActivityId).Trim(new Char[0]);
                            List<ActivityMaster> list_DrasaRia1 = List_DrasaRia.FindAll((ActivityMaster p) => p.ActivityName.Trim() == couponActivity).ToList<ActivityMaster>();
                            if (list_DrasaRia1 != null && list_DrasaRia1.Count > 0)
                            {
                                // With a single type-1 coupon the counting pass is skipped, this
                                // is null, and every code is treated as the coupon's alone.
                                var tLsCateSMT = this.lstDYcategory != null && this.lstDYcategory.Count > 0 ? this.lstDYcategory.FindAll((DYvoucherCategoryMaster p) => p.VoucherCount > 1).ToList<DYvoucherCategoryMaster>() : null;
                                List<DYvoucherMaster> tLsDYvoucherMaster = new List<DYvoucherMaster>();
                                // The first matching activity supplies deductType, ActivityAmt and
                                // the categories.
                                ActivityMaster tActivityMaster = list_DrasaRia1[0];
                                bool include = false;
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> newCategoryMasterList = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                if (tLsCateSMT != null && tLsCateSMT.Count > 0)
                                {
                                    foreach (var items in tActivityMaster.lstActivityCategory)
                                    {
                                        DYvoucherCategoryMaster tDYvoucherCategoryMaster = tLsCateSMT.Find((DYvoucherCategoryMaster c) => c.VoucherCateCode == items.CateCode);
                                        if (tDYvoucherCategoryMaster != null && tDYvoucherCategoryMaster.VoucherCount > 1)
                                        {
                                            newCategoryMasterList.Add(items);
                                            include = true;
                                        }
                                    }
                                }
                                // Null or any text other than "0" selects the unit cap below.
                                string deductType = tActivityMaster.deductType;
                                // && binds tighter than ||, so stkmapCode matters only for flag
                                // "Z". The list is sorted by SellingAmt.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesDetailsFZT = (from p in this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2")
                                                                                                       orderby p.SellingAmt
                                                                                                       select p).ToList<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                List<DrasaRia.ItemManage.Entity.CategoryMaster> tLsActivityCategory = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                tLsActivityCategory = (from p in tActivityMaster.lstActivityCategory
                                                       orderby p.qty descending
                                                       select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                // Max and Min throw on an empty lstActivityCategory.
                                decimal actMaxQty = tLsActivityCategory.Max((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                decimal actMinQty = tLsActivityCategory.Min((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.qty);
                                // When true, contested codes are pushed to the end using the same
                                // keys as in the D branch.
                                if (include)
                                {
                                    tLsActivityCategory.Clear();
                                    foreach (var cate in tActivityMaster.lstActivityCategory)
                                    {
                                        var currItem = cate;
                                        var newCategoryMaster = newCategoryMasterList.Find((DrasaRia.ItemManage.Entity.CategoryMaster t) => t.CateCode == currItem.CateCode);
                                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                        var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                        // An empty CateCode fails these tests and is keyed as
                                        // uncontested.
                                        if (newCategoryMaster != null && newCategoryMaster.CateCode != "" && !string.IsNullOrEmpty(newCategoryMaster.CateCode))
                                        {
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Contested and on the order: the key lands above
                                                    // 9999999, so these are deducted last.
                                                    currItem.price = currItem.qty > 1 ? 99999999 - lsSalesDetailFZT[0].SellingAmt * 10 * currItem.qty : lsSalesDetailFZT[0].SellingAmt + 99999999 + currItem.qty;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if ((lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0) && (tCateList == null || tCateList.Count <= 0))
                                            {
                                                // Contested and absent from the order: 9999999.
                                                currItem.price = 9999999;
                                                tLsActivityCategory.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Uncontested and on the order: the lowest
                                                    // SellingAmt plus qty, taken first.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt + currItem.qty;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Uncontested and absent: 9999998.
                                                    currItem.price = 9999998;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                    }
                                    tLsActivityCategory = (from p in tLsActivityCategory
                                                           orderby p.price
                                                           select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                }
                                else
                                {
                                    // All entries share one qty: ordered by lowest line amount;
                                    // otherwise qty descending.
                                    if (actMaxQty == actMinQty)
                                    {
                                        // Reached only when no code is contested and every qty is
                                        // equal; the list is rebuilt in lstActivityCategory order.
                                        tLsActivityCategory.Clear();
                                        foreach (var cate in tActivityMaster.lstActivityCategory)
                                        {
                                            var currItem = cate;
                                            var tCateList = tLsActivityCategory.FindAll((DrasaRia.ItemManage.Entity.CategoryMaster p) => p.CateCode == currItem.CateCode);
                                            List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                            if (lsSalesDetailFZT != null && lsSalesDetailFZT.Count > 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    // Example: lowest amounts 7.00 and 4.00 put the 4.00
                                                    // category first.
                                                    currItem.price = lsSalesDetailFZT[0].SellingAmt;
                                                    tLsActivityCategory.Add(currItem);
                                                    continue;
                                                }
                                            }
                                            if (lsSalesDetailFZT == null || lsSalesDetailFZT.Count <= 0)
                                            {
                                                if (tCateList == null || tCateList.Count <= 0)
                                                {
                                                    currItem.price = 9999999;
                                                    tLsActivityCategory.Add(currItem);
                                                }
                                            }
                                        }
                                        tLsActivityCategory = (from p in tLsActivityCategory
                                                               orderby p.price
                                                               select p).ToList<DrasaRia.ItemManage.Entity.CategoryMaster>();
                                    }
                                }
                                // Cap from ActivityAmt: categories under deductType "0", units
                                // otherwise.
                                int MaxDeductionNumber3 = DataParse.GetInt(tActivityMaster.ActivityAmt);
                                // The check flag is the only result written back for this coupon
                                // in this branch; MaxDeduction and AlreadyDeduction keep whatever
                                // values they had.
                                bool packageCoupons3 = false;
                                for (int int_DrasaRia2 = 0; tLsActivityCategory != null && int_DrasaRia2 < tLsActivityCategory.Count; int_DrasaRia2++)
                                {
                                    var currItem = tLsActivityCategory[int_DrasaRia2];
                                    List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetailFZT2 = lstSalesDetailsFZT != null && lstSalesDetailsFZT.Count > 0 ? lstSalesDetailsFZT.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.ItemCode == currItem.CateCode) : null;
                                    // Finds entries made by earlier type-1 coupons in this call
                                    // only, since lstDYvoucher was cleared.
                                    DYvoucherMaster catVoucher = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == currItem.CateCode);
                                    if (string.Compare(deductType, "0", true) == 0)
                                    {
                                        // Stops after MaxDeductionNumber3 categories.
                                        if ((decimal)tLsDYvoucherMaster.Count >= MaxDeductionNumber3)
                                        {
                                            // Reached on the step after the last allowed category,
                                            // or at once with a cap of 0 or less, which leaves the
                                            // coupon unchecked.
                                            break;
                                        }
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            decimal hasSalesQty = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty)
                                            {
                                                packageCoupons3 = true;
                                                // Example: 6 on the order, 5 taken, qty 3: only 1
                                                // unit is left, so 1 is added and the entry becomes
                                                // "1".
                                                if (currItem.qty > hasSalesQty - catVoucher.SalesQty)
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty - catVoucher.SalesQty);
                                                    catVoucher.SalesQty += hasSalesQty - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * currItem.qty;
                                                    catVoucher.SalesQty += currItem.qty;
                                                }
                                                catVoucher.DuctedStatus = (catVoucher.SalesQty == hasSalesQty ? "1" : "0");
                                                // The shared entry counts once toward this coupon's
                                                // category cap.
                                                tLsDYvoucherMaster.Add(catVoucher);
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty)
                                                {
                                                    packageCoupons3 = true;
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    // Example: qty 3 with 2 units on the order gives 2
                                                    // and status "1".
                                                    cat.SalesQty = currItem.qty >= hasSalesQty ? hasSalesQty : (currItem.qty < hasSalesQty ? currItem.qty : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = (hasSalesQty == cat.SalesQty ? "1" : "0");
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DeductedTotal = hasSalesQty;
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unit cap. Example: a cap of 3 with 1 taken leaves 2.
                                        decimal hasSalesQty = tLsDYvoucherMaster.Sum((DYvoucherMaster p) => p.SalesQty);
                                        // The sum counts this coupon's own units, through its new
                                        // entries and share records.
                                        if (hasSalesQty >= MaxDeductionNumber3)
                                        {
                                            break;
                                        }
                                        decimal hasSalesQty1 = (MaxDeductionNumber3) - hasSalesQty;
                                        if (lsSalesDetailFZT2 != null && lsSalesDetailFZT2.Count > 0)
                                        {
                                            decimal hasSalesQty2 = lsSalesDetailFZT2.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                            // The shared entry grows, and catVoucherNew counts
                                            // this coupon's share toward its cap only.
                                            if (catVoucher != null && !string.IsNullOrEmpty(catVoucher.ItemCode) && catVoucher.SalesQty < hasSalesQty2)
                                            {
                                                DYvoucherMaster catVoucherNew = new DYvoucherMaster();
                                                catVoucherNew.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                packageCoupons3 = true;
                                                // Example: 3 allowed, 5 on the order, 4 taken: the
                                                // room of 1 is added and the entry becomes "1".
                                                if (hasSalesQty1 > hasSalesQty2 - catVoucher.SalesQty)
                                                {
                                                    catVoucherNew.SalesQty = hasSalesQty2 - catVoucher.SalesQty;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * (hasSalesQty2 - catVoucher.SalesQty);
                                                    catVoucher.SalesQty += hasSalesQty2 - catVoucher.SalesQty;
                                                }
                                                else
                                                {
                                                    catVoucherNew.SalesQty = hasSalesQty1;
                                                    catVoucher.DeductedAmt += lsSalesDetailFZT2[0].SellingPrice * hasSalesQty1;
                                                    catVoucher.SalesQty += hasSalesQty1;
                                                }
                                                catVoucher.DuctedStatus = catVoucher.SalesQty == hasSalesQty2 ? "1" : "0";
                                                tLsDYvoucherMaster.Add(catVoucherNew);
                                            }
                                            else
                                            {
                                                if ((catVoucher != null ? catVoucher.SalesQty : 0) < hasSalesQty2)
                                                {
                                                    DYvoucherMaster cat = new DYvoucherMaster();
                                                    cat.ItemCode = lsSalesDetailFZT2[0].ItemCode;
                                                    packageCoupons3 = true;
                                                    // The smaller of the units still allowed and the
                                                    // units on the order.
                                                    cat.SalesQty = hasSalesQty1 >= hasSalesQty2 ? hasSalesQty2 : (hasSalesQty1 < hasSalesQty2 ? hasSalesQty1 : 1);
                                                    cat.SellingPrice = lsSalesDetailFZT2[0].SellingPrice;
                                                    cat.DuctedStatus = hasSalesQty2 == cat.SalesQty ? "1" : "0";
                                                    cat.DeductedAmt = cat.SalesQty * lsSalesDetailFZT2[0].SellingPrice;
                                                    // DeductedTotal records the units on the order at
                                                    // creation.
                                                    cat.DeductedTotal = hasSalesQty2;
                                                    cat.ActivityName = couponActivity;
                                                    this.lstDYvoucher.Add(cat);
                                                    tLsDYvoucherMaster.Add(cat);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Stays selected only if it took a unit. It is looked up by
                                // couponCode and ChildSeq together.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = packageCoupons3;
                            }
                            else
                            {
                                // No matching activity: one unit of ItemSKU, unselected when none
                                // is left.
                                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail3 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                                // One-unit coupons share ItemSKU entries with activity coupons of
                                // this pass.
                                DYvoucherMaster catVoucher3 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                                if (lsSalesDetail3 != null && lsSalesDetail3.Count > 0)
                                {
                                    decimal HasSalesQty = lsSalesDetail3.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                                    if (catVoucher3 != null && !string.IsNullOrEmpty(catVoucher3.ItemCode) && catVoucher3.SalesQty < HasSalesQty)
                                    {
                                        catVoucher3.SalesQty += 1;
                                        catVoucher3.DeductedAmt += lsSalesDetail3[0].SellingPrice;
                                        catVoucher3.DuctedStatus = catVoucher3.SalesQty == HasSalesQty ? "1" : "0";
                                    }
                                    else if ((catVoucher3 != null ? catVoucher3.SalesQty : 0) < HasSalesQty)
                                    {
                                        DYvoucherMaster catNew = new DYvoucherMaster();
                                        catNew.ItemCode = lsSalesDetail3[0].ItemCode;
                                        catNew.SalesQty = 1;
                                        catNew.SellingPrice = lsSalesDetail3[0].SellingPrice;
                                        catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                        catNew.DeductedAmt = lsSalesDetail3[0].SellingPrice;
                                        catNew.ActivityName = null;
                                        this.lstDYvoucher.Add(catNew);
                                    }
                                    else
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                                else
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }
                        }
                    }
                    // The type-2 gate below compares orderTotalAmt with this type-1 total.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                    // Category cash vouchers are couponItemType "0" activities.
                    var cateVoucherTickets3 = activityList3.FindAll((ActivityMaster p) => p.couponItemType == "0");
                    if (cateVoucherTickets3 != null && cateVoucherTickets3.Count > 0)
                    {
                        // Type-2 coupons ordered by ChildCoupon, so lower child numbers spend
                        // first.
                        var tLsSameCoupons = (from p in dtListChekVoucher2.FindAll(p => p.couponTypeExend == "2")
                                              orderby p.ChildCoupon
                                              select p).ToList<DrasaRia.Pay.CommBLL.CouponMaster>();
                        decimal discountAmount = tLsSameCoupons.Sum(p => DataParse.GetDecimal(p.discount));
                        if (tLsSameCoupons != null && tLsSameCoupons.Count > 0)
                        {
                            // A gap of zero or less sends every type-2 coupon to dPromList3 in the
                            // else branch.
                            if (this.orderTotalAmt - totalAmt3 > new decimal(0))
                            {
                                lstDYcategory.Clear();
                                // Each activity is recorded once per category.
                                foreach (var voucher in tLsSameCoupons)
                                {
                                    string couponActivity = string.Format("{0}", voucher.coponActivityId).Trim(new Char[0]);
                                    bool isExitsAct = false;
                                    // The first coupon of each activity records it; later coupons
                                    // of the same activity are skipped.
                                    for (int j = 0; lstDYcategory != null && j < lstDYcategory.Count; j++)
                                    {
                                        List<DYvoucherData> activity = lstDYcategory[j].lstActivityData.FindAll(p => p.ActivityName.Trim() == couponActivity);
                                        if (activity != null && activity.Count > 0)
                                        {
                                            isExitsAct = true;
                                            break;
                                        }
                                    }
                                    if (!isExitsAct)
                                    {
                                        // Needs a couponItemType "0" activity with this name;
                                        // otherwise Find returns null and the foreach throws.
                                        foreach (var activCate in cateVoucherTickets3.Find(p => p.ActivityName.Trim() == couponActivity).lstActivityCategory)
                                        {
                                            DYvoucherData dYvoucherData = new DYvoucherData();
                                            var currItem = lstDYcategory.Find(p => p.VoucherCateCode == activCate.CateCode);
                                            if (currItem != null && !string.IsNullOrEmpty(currItem.VoucherCateCode))
                                            {
                                                currItem.VoucherCount = currItem.VoucherCount + 1;
                                                dYvoucherData.ActivityName = couponActivity;
                                                currItem.lstActivityData.Insert(0, dYvoucherData);
                                            }
                                            else
                                            {
                                                DYvoucherCategoryMaster newCategory = new DYvoucherCategoryMaster();
                                                newCategory.VoucherCateCode = activCate.CateCode;
                                                newCategory.VoucherCount = 1;
                                                newCategory.isDaType = activCate.CateCode.Length <= 2 ? true : false;
                                                dYvoucherData.ActivityName = couponActivity;
                                                newCategory.lstActivityData = new List<DYvoucherData>() { dYvoucherData };
                                                lstDYcategory.Add(newCategory);
                                            }
                                        }
                                    }
                                }
                                // Single-claim categories are filled first, and contested ones get
                                // what is left.
                                var lstCateSingle3 = lstDYcategory.FindAll(p => p.VoucherCount == 1);
                                var lstCates = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                // Contested records; their lines only receive value a coupon has
                                // left after its single-claim lines.
                                var lstCateSMT = lstDYcategory.FindAll(p => p.VoucherCount > 1);
                                var dPromCates = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();

                                foreach (var item in lstSalesDetail)
                                {
                                    bool include = false;
                                    // Items with a part-amount entry are left out of both
                                    // candidate lists.
                                    var lstVocherMaster = lstDYvoucher.FindAll(p => p.ItemCode == item.ItemCode && p.DeductedAmt != decimal.Round(p.SalesQty * p.SellingPrice, 2));
                                    var catMaster = lstCates.FindAll(p => p.ItemCode == item.ItemCode);
                                    // This branch matches single-claim codes by equality and by
                                    // the two-character prefix only; longer prefixes such as
                                    // "0102" against "010203" are not tried.
                                    if (lstVocherMaster == null || lstVocherMaster.Count <= 0)
                                    {
                                        var iscate2 = lstCateSingle3.FindAll(l => l.VoucherCateCode == item.cateCode);
                                        if (iscate2 != null && iscate2.Count > 0)
                                        {
                                            include = true;
                                            lstCates.Add(item);
                                        }
                                        else
                                        {
                                            // Requires at least two characters in cateCode once
                                            // the exact match fails.
                                            var daType = item.cateCode.Substring(0, 2);
                                            var iscate1 = lstCateSingle3.FindAll(l => l.VoucherCateCode == daType);
                                            // Example: cateCode "0411" joins lstCates through a
                                            // single-claim code "04".
                                            if (iscate1 != null && iscate1.Count > 0)
                                            {
                                                include = true;
                                                lstCates.Add(item);
                                            }
                                        }
                                    }
                                    if (!include)
                                    {
                                        var catMasterMMT = dPromCates.FindAll(p => p.ItemCode == item.ItemCode);
                                        if (lstVocherMaster == null || lstVocherMaster.Count <= 0)
                                        {
                                            var iscate2 = lstCateSMT.FindAll(l => l.VoucherCateCode == item.cateCode);
                                            if (iscate2 != null && iscate2.Count > 0)
                                            {
                                                if (catMasterMMT == null || catMasterMMT.Count <= 0)
                                                {
                                                    dPromCates.Add(item);
                                                    // continue keeps the two-character test from queuing
                                                    // the line again.
                                                    continue;
                                                }
                                            }
                                            // Two-character prefix against contested categories.
                                            // Only these two steps are used in this branch.
                                            var daType = item.cateCode.Substring(0, 2);
                                            var iscate1 = lstCateSMT.FindAll(l => l.VoucherCateCode == daType);
                                            if (iscate1 != null && iscate1.Count > 0)
                                            {
                                                if (catMasterMMT == null || catMasterMMT.Count <= 0)
                                                {
                                                    dPromCates.Add(item);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Each coupon spends its face value in ChildCoupon order. No
                                // promotion-item exclusion is applied here.
                                foreach (var voucher in tLsSameCoupons)
                                {
                                    decimal tempDuctAmt = DataParse.GetDecimal(voucher.discount);
                                    decimal disAmt = DataParse.GetDecimal(voucher.discount);
                                    string couponActivity = string.Format("{0}", voucher.coponActivityId).Trim(new Char[0]);
                                    // Codes of single-claim categories whose only activity is this
                                    // coupon's.
                                    var lstCategorys = new List<string>();
                                    for (int i = 0; lstCateSingle3 != null && i < lstCateSingle3.Count; i++)
                                    {
                                        var cateCodes = lstCateSingle3[i].lstActivityData.FindAll(p => p.ActivityName.Trim() == couponActivity);
                                        if (cateCodes != null && cateCodes.Count > 0)
                                        {
                                            var cateCode = lstCateSingle3[i].VoucherCateCode;
                                            lstCategorys.Add(cateCode);
                                        }
                                    }
                                    // Unlike the D and KS branches, lines are not reduced to one
                                    // per ItemCode here, so two lines of one item can both be
                                    // candidates.
                                    var lstCategoriesMT = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                    for (int x = 0; lstCategorys != null && x < lstCategorys.Count; x++)
                                    {
                                        string cateCode = lstCategorys[x];
                                        // Unlike the D and KS branches, the code must equal the
                                        // item's cateCode exactly. Lines placed in lstCates by the
                                        // two-character prefix match are not picked up here unless
                                        // their full code is claimed.
                                        var tempList = lstCates.FindAll(p => p.cateCode == cateCode);
                                        for (int y = 0; tempList != null && y < tempList.Count; y++)
                                        {
                                            lstCategoriesMT.Add(tempList[y]);
                                        }
                                    }

                                    for (int i = 0; lstCategoriesMT != null && i < lstCategoriesMT.Count; i++)
                                    {
                                        var currItmes = lstCategoriesMT[i];
                                        if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                        {
                                            var tLsDYvoucherMaster = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList<DYvoucherMaster>();
                                            for (int j = 0; tLsDYvoucherMaster != null && j < tLsDYvoucherMaster.Count; j++)
                                            {
                                                var catVoucher = tLsDYvoucherMaster[j];
                                                // The gap left on a partial entry, priced at this
                                                // line's SalesQty and rounded to two places.
                                                decimal sumDeductVal = (decimal.Round(catVoucher.SellingPrice * currItmes.SalesQty, 2) - catVoucher.DeductedAmt);
                                                // Example: a gap of 4.00 and 10.00 left closes the
                                                // entry and carries 6.00 on.
                                                if (tempDuctAmt > sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt += sumDeductVal;
                                                    catVoucher.DuctedStatus = "1";
                                                    tempDuctAmt -= sumDeductVal;
                                                    catVoucher.SalesQty = currItmes.SalesQty == catVoucher.SalesQty ? catVoucher.SalesQty : catVoucher.SalesQty + 1;
                                                    break;
                                                }
                                                // A smaller coupon value goes in whole, and
                                                // tempDuctAmt turns negative, which ends this
                                                // coupon's allocation.
                                                if (tempDuctAmt < sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt = catVoucher.DeductedAmt + tempDuctAmt;
                                                    tempDuctAmt -= sumDeductVal;
                                                }
                                                else if (tempDuctAmt == sumDeductVal && tempDuctAmt > 0)
                                                {
                                                    catVoucher.DeductedAmt += sumDeductVal;
                                                    catVoucher.DuctedStatus = "1";
                                                    catVoucher.SalesQty = currItmes.SalesQty;
                                                    tempDuctAmt -= sumDeductVal;
                                                    break;
                                                }
                                            }
                                        }
                                        // A new entry is made only while the item's line value
                                        // exceeds what its entries already deduct.
                                        decimal H = lstSalesDetail.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                        // When two lines of one item are candidates, the second
                                        // sees the first's new entry in hay and gets an entry only
                                        // while H is still larger.
                                        decimal hay = lstDYvoucher.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                        decimal salesDetailAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);
                                        // Example: 15.00 left against an uncovered 12.00 line
                                        // gives a full entry and carries 3.00 on.
                                        if (tempDuctAmt > salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "1";
                                            catVoucher.DeductedAmt = salesDetailAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            continue;
                                        }
                                        // A partial entry takes the rest, and the coupon is spent.
                                        if (tempDuctAmt < salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "0";
                                            catVoucher.DeductedAmt = tempDuctAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            break;
                                        }
                                        if (tempDuctAmt == salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                        {
                                            DYvoucherMaster catVoucher = new DYvoucherMaster();
                                            catVoucher.ItemCode = currItmes.ItemCode;
                                            catVoucher.SalesQty = currItmes.SalesQty;
                                            catVoucher.SellingPrice = currItmes.SellingPrice;
                                            catVoucher.DuctedStatus = "1";
                                            catVoucher.DeductedAmt = tempDuctAmt;
                                            catVoucher.ActivityName = couponActivity;
                                            tempDuctAmt -= catVoucher.DeductedAmt;
                                            lstDYvoucher.Add(catVoucher);
                                            break;
                                        }
                                    }
                                    // Leftover value goes to contested categories of this
                                    // activity.
                                    if (tempDuctAmt > 0)
                                    {
                                        var lstApplyCategorys = new List<string>();
                                        // Contested codes naming this coupon's activity, each
                                        // added once.
                                        for (int i = 0; lstCateSMT != null && i < lstCateSMT.Count; i++)
                                        {
                                            // ActivityName is compared without trimming.
                                            var cateCodes = lstCateSMT[i].lstActivityData.FindAll(p => p.ActivityName == couponActivity);
                                            if (cateCodes != null && cateCodes.Count > 0)
                                            {
                                                var cateCode = lstCateSMT[i].VoucherCateCode;
                                                var lstCate4 = lstApplyCategorys.FindAll(p => p == cateCode);
                                                if (lstCate4 == null || lstCate4.Count <= 0)
                                                {
                                                    lstApplyCategorys.Add(cateCode);
                                                }
                                            }
                                        }
                                        var lstApply = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();
                                        for (int x = 0; lstApplyCategorys != null && x < lstApplyCategorys.Count; x++)
                                        {
                                            string cateCode = lstApplyCategorys[x];
                                            // Exact cateCode equality, one line per ItemCode.
                                            var tempList = dPromCates.FindAll(p => p.cateCode == cateCode);
                                            for (int y = 0; tempList != null && y < tempList.Count; y++)
                                            {
                                                var currSales = tempList[y];
                                                var dblist4 = lstApply.FindAll(p => p.ItemCode == currSales.ItemCode);
                                                if (dblist4 == null || dblist4.Count <= 0)
                                                {
                                                    lstApply.Add(currSales);
                                                }
                                            }
                                        }
                                        // Top-ups and new entries follow the same rules as for the
                                        // single-claim lines.
                                        for (int i = 0; lstApply != null && i < lstApply.Count; i++)
                                        {
                                            var currItmes = lstApply[i];
                                            if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                            {
                                                var dYvouchers = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList<DYvoucherMaster>();
                                                for (int j = 0; dYvouchers != null && j < dYvouchers.Count; j++)
                                                {
                                                    var catVoucher = dYvouchers[j];
                                                    decimal sumDeductVal = decimal.Round(catVoucher.SellingPrice * currItmes.SalesQty, 2) - catVoucher.DeductedAmt;
                                                    if (tempDuctAmt > sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt += sumDeductVal;
                                                        catVoucher.DuctedStatus = "1";
                                                        tempDuctAmt -= sumDeductVal;
                                                        catVoucher.SalesQty = currItmes.SalesQty == catVoucher.SalesQty ? catVoucher.SalesQty : catVoucher.SalesQty + 1;
                                                        break;
                                                    }
                                                    if (tempDuctAmt < sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt = catVoucher.DeductedAmt + tempDuctAmt;
                                                        tempDuctAmt -= sumDeductVal;
                                                    }
                                                    else if (tempDuctAmt == sumDeductVal && tempDuctAmt > 0)
                                                    {
                                                        catVoucher.DeductedAmt += sumDeductVal;
                                                        catVoucher.DuctedStatus = "1";
                                                        catVoucher.SalesQty = currItmes.SalesQty;
                                                        tempDuctAmt -= sumDeductVal;
                                                        break;
                                                    }
                                                }
                                            }

                                            decimal H = lstSalesDetail.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                            decimal hay = lstDYvoucher.Where(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                            decimal salesDetailAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);
                                            if (tempDuctAmt > salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "1";
                                                catVoucher.DeductedAmt = salesDetailAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                continue;
                                            }

                                            if (tempDuctAmt < salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "0";
                                                catVoucher.DeductedAmt = tempDuctAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                break;
                                            }
                                            if (tempDuctAmt == salesDetailAmt && tempDuctAmt > 0 && H - hay > 0)
                                            {
                                                DYvoucherMaster catVoucher = new DYvoucherMaster();
                                                catVoucher.ItemCode = currItmes.ItemCode;
                                                catVoucher.SalesQty = currItmes.SalesQty;
                                                catVoucher.SellingPrice = currItmes.SellingPrice;
                                                catVoucher.DuctedStatus = "1";
                                                catVoucher.DeductedAmt = tempDuctAmt;
                                                catVoucher.ActivityName = couponActivity;
                                                tempDuctAmt -= catVoucher.DeductedAmt;
                                                lstDYvoucher.Add(catVoucher);
                                                break;
                                            }
                                        }
                                        // A coupon that deducted nothing is queued, and the loop
                                        // moves on to the next coupon.
                                        if (disAmt == tempDuctAmt)//卡券里面折扣没有使用过
                                        {
                                            // Example: a 10.00 coupon with no open lines still
                                            // holds 10.00 here and is queued.
                                            dPromList3.Add(voucher);
                                            continue;
                                        }
                                        if (lstApply == null || lstApply.Count <= 0)
                                        {
                                            if (lstCategoriesMT == null || lstCategoriesMT.Count <= 0)
                                            {
                                                dPromList3.Add(voucher);
                                            }
                                        }
                                    }
                                }
                                // Total of type-1 entries and type-2 amounts.
                                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                            }
                            else
                            {
                                foreach (var item in tLsSameCoupons)
                                {
                                    dPromList3.Add(item);
                                }
                            }
                        }
                        if (dPromList3 != null && dPromList3.Count > 0)
                        {
                            foreach (DrasaRia.Pay.CommBLL.CouponMaster bugouXuanCoupon in dPromList3)
                            {
                                // Unselected by couponCode and ChildSeq together.
                                lstThisTicket.Find(p => p.couponCode == bugouXuanCoupon.couponCode && p.ChildSeq == bugouXuanCoupon.ChildSeq).check = false;
                            }
                        }
                        // Unpaid is negative when the entries exceed the amount due.
                        this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                        this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                        // Type-3 coupons are never unchecked in this branch, so any that are
                        // checked count here.
                        this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                        return;
                    }

                    // Recomputed from type-1 entries; the plain-cash loops add to it without
                    // making entries.
                    totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);
                    // No category activity: type-2 coupons in ChildCoupon order act as cash
                    // against the remaining order total.
                    var tLsSameCoupons3 = (from p in dtListChekVoucher2.FindAll(p => p.couponTypeExend == "2")
                                           orderby p.ChildCoupon
                                           select p).ToList<DrasaRia.Pay.CommBLL.CouponMaster>();
                    if (tLsSameCoupons3 != null && tLsSameCoupons3.Count > 0)
                    {
                        // Nothing applies when the unit deductions already cover orderTotalAmt.
                        decimal diffAmt = this.orderTotalAmt - totalAmt3;
                        if (diffAmt > 0)
                        {
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            // Checked again in order until the gap is closed; a coupon larger than
                            // the gap adds only the gap.
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                decimal tempDuctAmt = DataParse.GetDecimal(currVoucher.discount, 2);
                                // Example: gap 40.00 and two 25.00 coupons in ChildCoupon order:
                                // the first is checked and leaves 15.00, the second is checked and
                                // adds 15.00.
                                if (tempDuctAmt > diffAmt && diffAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    totalAmt3 += diffAmt;
                                    break;
                                }
                                if (tempDuctAmt < diffAmt && diffAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    totalAmt3 += tempDuctAmt;
                                    diffAmt -= tempDuctAmt;
                                }
                                else if (tempDuctAmt == diffAmt && diffAmt > 0)
                                {
                                    totalAmt3 += tempDuctAmt;
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tLsSameCoupons3.Count; j++)
                            {
                                var currVoucher = tLsSameCoupons3[j];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }
                    this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                    this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                    this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                    return;

                }
                // No activity for this pay type: only type-1 coupons take units here, one unit of
                // ItemSKU each.
                this.lstDYvoucher.Clear();

                // Checked coupons in ChildCoupon order. The type-2 list below is taken from this
                // snapshot.
                List<DrasaRia.Pay.CommBLL.CouponMaster> lstCheckVoucher4 = lstThisTicket.FindAll(p => p.check).OrderBy(p => p.ChildCoupon).ToList();
                // Type-1 coupons in ChildCoupon order; lower child numbers claim units first.
                List<DrasaRia.Pay.CommBLL.CouponMaster> lsVoucherTicketList4 = lstCheckVoucher4.FindAll(p => p.couponTypeExend == "1").OrderBy(p => p.ChildCoupon).ToList();
                // Type-3 coupons take no units in this path and keep their flags.
                if (lsVoucherTicketList4 != null && lsVoucherTicketList4.Count > 0)
                {
                    for (int k = 0; k < lsVoucherTicketList4.Count; k++)
                    {
                        var item = lsVoucherTicketList4[k];
                        List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lsSalesDetail4 = this.lstSalesDetail.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || p.MeasureFlag == "Z" && p.stkmapCode == "2") && p.ItemCode == item.ItemSKU);
                        // lstDYvoucher was just cleared, so entries here come only from earlier
                        // type-1 coupons of this loop.
                        DYvoucherMaster catVoucher4 = this.lstDYvoucher.Find((DYvoucherMaster p) => p.ItemCode == item.ItemSKU);
                        if (lsSalesDetail4 != null && lsSalesDetail4.Count > 0)
                        {
                            decimal HasSalesQty = lsSalesDetail4.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SalesQty);
                            if (catVoucher4 != null && !string.IsNullOrEmpty(catVoucher4.ItemCode) && catVoucher4.SalesQty < HasSalesQty)
                            {
                                catVoucher4.SalesQty += 1;
                                catVoucher4.DeductedAmt += lsSalesDetail4[0].SellingPrice;
                                catVoucher4.DuctedStatus = catVoucher4.SalesQty == HasSalesQty ? "1" : "0";
                            }
                            else if ((catVoucher4 != null ? catVoucher4.SalesQty : 0) < HasSalesQty)
                            {
                                DYvoucherMaster catNew = new DYvoucherMaster();
                                catNew.ItemCode = lsSalesDetail4[0].ItemCode;
                                catNew.SalesQty = 1;
                                catNew.SellingPrice = lsSalesDetail4[0].SellingPrice;
                                catNew.DuctedStatus = HasSalesQty == catNew.SalesQty ? "1" : "0";
                                catNew.DeductedAmt = lsSalesDetail4[0].SellingPrice;
                                catNew.ActivityName = null;
                                this.lstDYvoucher.Add(catNew);
                            }
                            else
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                        }
                        else
                            lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                    }
                }
                totalAmt3 = this.lstDYvoucher.Sum((DYvoucherMaster p) => p.DeductedAmt);

                // Type-2 coupons act as cash in ChildCoupon order.
                var tLsSameCoupons4 = lstCheckVoucher4.FindAll(p => p.couponTypeExend == "2").OrderBy(p => p.ChildCoupon).ToList();
                if (tLsSameCoupons4 != null && tLsSameCoupons4.Count > 0)
                {
                    // Example: orderTotalAmt 80.00 and type-1 units of 30.00 leave 50.00 for cash
                    // coupons.
                    decimal diffAmt = this.orderTotalAmt - totalAmt3;
                    if (diffAmt > 0)
                    {
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            // Unselecting here matches couponCode and ChildSeq together.
                            lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                        }
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            decimal tempDuctAmt = DataParse.GetDecimal(currVoucher.discount, 2);
                            if (tempDuctAmt > diffAmt && diffAmt > 0)
                            {
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                totalAmt3 += diffAmt;
                                break;
                            }
                            // A zero face value passes this test, so such a coupon is checked and
                            // adds nothing.
                            if (tempDuctAmt < diffAmt && diffAmt > 0)
                            {
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                totalAmt3 += tempDuctAmt;
                                diffAmt -= tempDuctAmt;
                            }
                            else if (tempDuctAmt == diffAmt && diffAmt > 0)
                            {
                                totalAmt3 += tempDuctAmt;
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < tLsSameCoupons4.Count; j++)
                        {
                            var currVoucher = tLsSameCoupons4[j];
                            lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                        }
                    }
                }
                // Paid is the unit deductions plus the cash taken from type-2 coupons, and unpaid
                // may be negative.
                this.lblpaidAmt.Text = totalAmt3.ToString("N2");
                this.lblunpaidAmt.Text = (dueAmt3 - totalAmt3).ToString("N2");
                // Type-3 coupons kept their flags in this path and are included in this count.
                this.lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count.ToString();
                return;
            }
        }
    }
}
