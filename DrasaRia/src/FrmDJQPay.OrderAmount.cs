/*
 * Works out how far the ticked vouchers on a ticket cover its sale lines, and shows the result on
 * a Windows Forms pay form. CalculateOrderAmt first splits on PayType ("D" or any other), then on
 * whether lstDYActivity holds activities of that type. Each path runs item-voucher stages that
 * turn ticked vouchers into per-item entries in lstDYvoucher. A cash-voucher stage follows, which
 * spends voucher amounts either over activity categories or over the unpaid rest of orderTotalAmt.
 * Each stage reads the entries the earlier stages left, so the stage order decides which voucher
 * claims an item. The method reads and writes form fields and labels, so it belongs on the form's
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
namespace DrasaRia
{
    public partial class FrmDJQPay : BaseForm
    {
        #region 计算应付金额及可用的代金券数量
        /// <summary>
        /// Recomputes the voucher deductions for the whole ticket from the currently ticked
        /// vouchers. It clears and rebuilds lstDYvoucher, and it can untick vouchers in
        /// lstThisTicket that end up deducting nothing. It then writes the paid amount, the amount
        /// still owed and the ticked-voucher count to the labels. Every branch ends in an explicit
        /// return after updating the labels.
        /// </summary>
        public void CalculateOrderAmt()
        {

            // The PayType test ignores case, so "d" takes this branch too. Any other PayType goes
            // to the else branch, which has no couponTypeExend "3" stage.
            if (string.Compare(PayType, "D", true) == 0)
            {
                // Collects the cash vouchers that deducted nothing. Only the category-based cash
                // stage fills it, and every voucher in it is unticked in lstThisTicket, by
                // couponCode plus ChildSeq, just before the labels are written.
                List<CouponMaster> bugouXuanVoucher = new List<CouponMaster>();
                // dueAmt is used only for the unpaid label. Every "is anything left to pay" test
                // below measures against the orderTotalAmt field instead, so the two totals come
                // from different sources.
                decimal dueAmt = DataParse.GetDecimal(lbldueAmt.Text);
                // After each item stage this total is re-summed from lstDYvoucher rather than
                // added to. Only the simple fill loops raise it directly, by the amount each cash
                // voucher covers.
                decimal alreadyVoucherAmt = 0;
                // Only activities whose ActivityType equals PayType take part. With no list, or no
                // match, this is null and the simpler per-SKU branch below is used instead.
                List<ActivityMaster> lstActivity = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayType).ToList() : null;
                if (lstActivity != null && lstActivity.Count > 0)
                {
                    // Both working lists are shared form state. They must be emptied first, or
                    // deductions from an earlier run would be counted again.
                    lstDYvoucher.Clear();
                    // lstDYcategory has three uses in this branch. It holds contested-category
                    // counts for type "3" vouchers, is cleared and refilled with counts for type
                    // "1" vouchers, and is cleared again to map categories to cash-voucher
                    // activities.
                    lstDYcategory.Clear();
                    // Only ticked vouchers with couponTypeExend "3" are handled in this stage.
                    // They are taken in ChildCoupon order, so earlier child coupons claim items
                    // first.
                    List<CouponMaster> lstVoucher = lstThisTicket.FindAll(p => p.check).FindAll(p => p.couponTypeExend == "3").OrderBy(p=>p.ChildCoupon).ToList();
                    // Type "3" vouchers are matched only against activities with couponItemType
                    // "2".
                    List<ActivityMaster> lstCategoryActivity = lstActivity.FindAll(p => p.couponItemType == "2");
                    // With no ticked type "3" voucher this whole stage is skipped. lstDYvoucher
                    // then stays empty, so the type "1" stage starts with no entries to extend.
                    if (lstVoucher != null && lstVoucher.Count > 0)
                    {
                        // This counting pass runs only when more than one voucher is ticked. It
                        // records, per category code, how many of the vouchers' activities include
                        // that category. With a single voucher, lstDYcategory stays empty, so the
                        // shared-category ordering below is never used.
                        for (int i = 0; lstVoucher.Count > 1 && i < lstVoucher.Count; i++)
                        {
                            CouponMaster VoucherItem = lstVoucher[i];
                            // string.Format turns a null coponActivityId into an empty string and
                            // any other value into its text. The voucher is therefore tied to an
                            // activity by comparing text, not by an id field.
                            string activName = string.Format("{0}", VoucherItem.coponActivityId).Trim();
                            // An activity is found by comparing its trimmed ActivityName with the
                            // voucher's coponActivityId as text. Only the first match,
                            // lstItemAct[0], is used.
                            List<ActivityMaster> lstItemAct = lstCategoryActivity.FindAll(p => p.ActivityName.Trim().Trim() == activName);
                            // A voucher whose activity is not found adds nothing to the counts, so
                            // its categories can never make another voucher's categories
                            // contested.
                            if (lstItemAct != null && lstItemAct.Count > 0)
                            {
                                // Example: V1's activity lists X and Y, and V2's lists Y and Z.
                                // The counts become X 1, Y 2, Z 1, so only Y is contested. Two
                                // vouchers of the same activity count each of its categories
                                // twice, which makes all of them contested.
                                foreach (CategoryMaster prom in lstItemAct[0].lstActivityCategory)
                                {
                                    List<DYvoucherCategoryMaster> temp = lstDYcategory.FindAll(p => p.VoucherCateCode == prom.CateCode);
                                    if (temp != null && temp.Count > 0)
                                    {
                                        // lstDYcategory keeps one row per category code, so the
                                        // first match is the only one and is incremented in place.
                                        temp[0].VoucherCount = temp[0].VoucherCount + 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster newCateItem = new DYvoucherCategoryMaster();
                                        newCateItem.VoucherCateCode = prom.CateCode;
                                        newCateItem.VoucherCount = 1;
                                        lstDYcategory.Add(newCateItem);

                                    }
                                }

                            }
                        }
                        // Vouchers are handled one after another against the shared lstDYvoucher.
                        // A voucher later in ChildCoupon order sees, and may extend, the entries
                        // that earlier vouchers made.
                        for (int i = 0; i < lstVoucher.Count; i++)
                        {
                            CouponMaster item = lstVoucher[i];
                            string activName = string.Format("{0}", item.coponActivityId).Trim();
                            List<ActivityMaster> lstItemAct = lstCategoryActivity.FindAll(p => p.ActivityName.Trim() == activName);
                            if (lstItemAct != null && lstItemAct.Count > 0)
                            {
                                // These are the categories claimed by more than one selected
                                // voucher. Sale lines in these categories are contested between
                                // vouchers.
                                List<DYvoucherCategoryMaster> lstVoucherCate = lstDYcategory != null && lstDYcategory.Count > 0 ? lstDYcategory.FindAll(p => p.VoucherCount > 1).ToList() : null;
                                // This list is created anew for each voucher, so each voucher's
                                // ActivityAmt limit is counted from zero and never includes
                                // another voucher's entries.
                                List<DYvoucherMaster> LstDyVoucherMst = new List<DYvoucherMaster>();
                                // Only the first activity whose trimmed name matches is used, even
                                // if several activities share the name.
                                ActivityMaster currAct = lstItemAct[0];
                                bool hasSharedCategory = false;
                                List<CategoryMaster> selectCategory = new List<CategoryMaster>();
                                // lstVoucherCate is null when only one voucher is ticked, because
                                // the counting pass did not run. hasSharedCategory then stays
                                // false, and only the qty-based ordering can apply.
                                if (lstVoucherCate != null && lstVoucherCate.Count > 0)
                                {
                                    foreach (CategoryMaster items in currAct.lstActivityCategory)
                                    {
                                        DYvoucherCategoryMaster temp = lstVoucherCate.Find(c => c.VoucherCateCode == items.CateCode);
                                        if (temp != null && temp.VoucherCount > 1)
                                        {
                                            // These categories belong to the current activity and
                                            // are also claimed by another voucher. They get the
                                            // contested sort keys below.
                                            selectCategory.Add(items);
                                            hasSharedCategory = true;
                                        }

                                    }

                                }
                                // deductType is compared with "0" further down. A null deductType
                                // does not equal "0", so such an activity takes the quantity-limit
                                // path.
                                string SaleType = currAct.deductType;
                                // Only sale lines with MeasureFlag P, S or J can be deducted. They
                                // are sorted by ascending SellingAmt, so matchCategory[0] and
                                // lstItem[0] are always the cheapest matching line. Its
                                // SellingPrice is the price used for the whole item.
                                List<SalesDetailMaster> lstSaleDitail = lstSalesDetail.FindAll(p => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J").OrderBy(p => p.SellingAmt).ToList();
                                List<CategoryMaster> actItmeList = new List<CategoryMaster>();
                                // This is the default order, largest qty first. It is kept when no
                                // category is contested and the activity's qty values differ.
                                actItmeList = currAct.lstActivityCategory.OrderByDescending(p => p.qty).ToList();

                                // Max and Min throw InvalidOperationException if the activity has
                                // no categories. An activity must therefore list at least one
                                // category.
                                decimal maxqty = actItmeList.Max(p => p.qty);
                                decimal Minqty = actItmeList.Min(p => p.qty);

                                // When some categories are contested, the price field of the
                                // activity's own CategoryMaster objects is overwritten with a sort
                                // key, not a price. The objects are shared with currAct, so the
                                // keys remain on them after this call.
                                if (hasSharedCategory)
                                {
                                    actItmeList.Clear();
                                    foreach (CategoryMaster currItem in currAct.lstActivityCategory)
                                    {
                                        // tempObItem is non-null only for categories collected
                                        // into selectCategory above, that is, ones this activity
                                        // shares with another ticked voucher.
                                        CategoryMaster tempObItem = selectCategory.Find(t => t.CateCode == currItem.CateCode);
                                        // Sale lines are matched on ItemCode against the
                                        // category's CateCode. In these item-voucher stages a
                                        // CateCode therefore names an item code, not a sale line's
                                        // cateCode.
                                        List<SalesDetailMaster> matchCategory = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                        // lstTemp finds a code already added to the rebuilt list.
                                        // If an activity lists the same CateCode twice, only its
                                        // first CategoryMaster is kept and the second is dropped
                                        // from the order.
                                        List<CategoryMaster> lstTemp = actItmeList.FindAll(p => p.CateCode == currItem.CateCode);
                                        if (tempObItem != null && tempObItem.CateCode != null && tempObItem.CateCode != "" && !String.IsNullOrEmpty(tempObItem.CateCode.ToString()))
                                        {
                                            if (matchCategory != null && matchCategory.Count > 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    // This sort key puts contested categories last.
                                                    // Example: qty 2 and cheapest SellingAmt 30 give
                                                    // 99999999 - 30*10*2 = 99999399. With qty 1 and
                                                    // SellingAmt 30 the key is 30 + 99999999 + 1 =
                                                    // 100000030. So among contested categories, those
                                                    // with qty above 1 and a higher amount times qty
                                                    // come first, and qty 1 categories come last.
                                                    currItem.price = currItem.qty > 1 ? 99999999 - matchCategory[0].SellingAmt * 10 * currItem.qty : matchCategory[0].SellingAmt + 99999999 + currItem.qty;
                                                    actItmeList.Add(currItem);
                                                }
                                            }
                                            else if (matchCategory == null || matchCategory.Count <= 0 && (lstTemp == null || lstTemp.Count <= 0))
                                            {
                                                // A contested category with nothing on the sale
                                                // sorts after the uncontested unmatched ones
                                                // (9999998) and before contested matched ones.
                                                currItem.price = 9999999;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            if (matchCategory != null && matchCategory.Count > 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    // An uncontested category that is on the sale is
                                                    // keyed by its cheapest amount plus qty. Example: 30
                                                    // + 2 = 32. These come first, so vouchers take
                                                    // uncontested items before contested ones.
                                                    currItem.price = matchCategory[0].SellingAmt + currItem.qty;
                                                    actItmeList.Add(currItem);
                                                }
                                            }
                                            else if (matchCategory == null || matchCategory.Count <= 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    // An uncontested category not on the sale sorts just
                                                    // ahead of the contested unmatched ones. It still
                                                    // yields no entry, because the loop below needs sale
                                                    // lines.
                                                    currItem.price = 9999998;
                                                    actItmeList.Add(currItem);
                                                }
                                            }


                                        }
                                    }
                                    // Ascending sort on the keys. The resulting order is:
                                    // uncontested items on the sale, cheapest first; then
                                    // unmatched categories; then contested items.
                                    actItmeList = actItmeList.OrderBy(p => p.price).ToList();
                                }
                                else if (maxqty == Minqty)
                                {
                                    // Every category asks for the same qty, so qty cannot order
                                    // them. The list is rebuilt on each category's cheapest
                                    // matching SellingAmt instead. Example: X at 20, Y at 8 and Z
                                    // absent from the sale give keys 20, 8 and 9999999, so the
                                    // order is Y, X, Z.
                                    actItmeList.Clear();
                                    foreach (CategoryMaster currItem in currAct.lstActivityCategory)
                                    {

                                        // As in the contested rebuild, the match is on ItemCode,
                                        // and lstSaleDitail is sorted ascending, so
                                        // matchCategory[0] carries the lowest SellingAmt for the
                                        // item.
                                        List<SalesDetailMaster> matchCategory = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                        List<CategoryMaster> lstTemp = actItmeList.FindAll(p => p.CateCode == currItem.CateCode);
                                        if (matchCategory != null && matchCategory.Count > 0)
                                        {
                                            if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                currItem.price = matchCategory[0].SellingAmt;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                        else if (matchCategory == null || matchCategory.Count <= 0)
                                        {
                                            if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                currItem.price = 9999999;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                    }
                                    // OrderBy is a stable sort, so categories with equal keys keep
                                    // the order they have in lstActivityCategory.
                                    actItmeList = actItmeList.OrderBy(p => p.price).ToList();
                                }
                                // ActivityAmt is this activity's limit. With deductType "0" it
                                // caps the number of deduction entries for this voucher. With any
                                // other deductType it caps the total quantity deducted.
                                int ActCount = DataParse.GetInt(currAct.ActivityAmt);
                                // addFlag becomes true only when this voucher creates or extends
                                // at least one entry. If ActCount is 0 or less, the first limit
                                // check breaks at once and the voucher is unticked below.
                                bool addFlag = false;
                                // LstDyVoucherMst holds only this voucher's entries and enforces
                                // its limit. lstDYvoucher holds the entries for all vouchers
                                // together.
                                for (int r = 0; actItmeList != null && r < actItmeList.Count; r++)
                                {
                                    CategoryMaster currItem = actItmeList[r];
                                    // lstItem holds every deductible line of this item code,
                                    // cheapest first. An empty list means the category is not on
                                    // the sale, and the loop moves to the next category without
                                    // using any of the limit.
                                    List<SalesDetailMaster> lstItem = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                    // An earlier voucher may already have an entry for this item
                                    // code. If so, it is extended instead of a second entry being
                                    // added, so the item's units are never deducted twice.
                                    DYvoucherMaster acvitivItem = lstDYvoucher.Find(p => p.ItemCode == currItem.CateCode);
                                    // This deductType comparison is case-sensitive.
                                    if (string.Compare(SaleType, "0") == 0)
                                    {
                                        // Under deductType "0", one entry is counted per item,
                                        // whatever its quantity.
                                        if (LstDyVoucherMst.Count >= ActCount)
                                            break;
                                        // Under deductType "0", a category absent from the sale
                                        // creates no entry and so does not count toward the entry
                                        // limit. The limit is spent only on items that are
                                        // present.
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            // All deductible lines of one item are pooled.
                                            // Example: lines of 1 and 2 units of the same code
                                            // give saleQty 3, so one entry can cover units from
                                            // both lines.
                                            decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                            // The item already has a partial entry from an earlier
                                            // voucher. Only the units still uncovered (saleQty
                                            // minus SalesQty) can be added.
                                            if (acvitivItem != null && !string.IsNullOrEmpty(acvitivItem.ItemCode) && acvitivItem.SalesQty < saleQty)
                                            {
                                                addFlag = true;
                                                // At most the category qty is added. Example:
                                                // saleQty 5, already covered 3, qty 4. Then 2 units
                                                // are added, at SellingPrice 2.
                                                if (currItem.qty > saleQty - acvitivItem.SalesQty)
                                                {

                                                    // The units added are priced at
                                                    // lstItem[0].SellingPrice, the cheapest line's
                                                    // price. Example: saleQty 4, 1 unit covered and qty
                                                    // 5. Since 5 > 3, all 3 remaining units are added
                                                    // and the entry reaches 4, status "1".
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * (saleQty - acvitivItem.SalesQty);
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + (saleQty - acvitivItem.SalesQty);
                                                }
                                                else
                                                {
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * currItem.qty;
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + currItem.qty;

                                                }
                                                // DuctedStatus "1" means every sold unit of the item
                                                // is covered. "0" means units remain, and later
                                                // stages may add to the entry.
                                                acvitivItem.DuctedStatus = acvitivItem.SalesQty == saleQty ? "1" : "0";
                                                // The shared entry object itself is added, so it
                                                // counts toward this voucher's limit.
                                                LstDyVoucherMst.Add(acvitivItem);
                                            }
                                            else if ((acvitivItem != null ? acvitivItem.SalesQty : 0) < saleQty)
                                            {
                                                // Reached when no entry exists for the item. A found
                                                // entry whose SalesQty already equals saleQty fails
                                                // both tests, so a fully covered item is skipped and
                                                // counts for nothing.
                                                addFlag = true;
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // The new entry takes the smaller of the category
                                                // qty and the quantity sold. Example: qty 3 and
                                                // saleQty 2 give SalesQty 2, status "1".
                                                dyVoucher.SalesQty = currItem.qty >= saleQty ? saleQty : currItem.qty < saleQty ? currItem.qty : 1;
                                                dyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                                dyVoucher.DuctedStatus = saleQty == dyVoucher.SalesQty ? "1" : "0";
                                                // The deducted amount is not rounded. The cash stage
                                                // later treats an entry as partial when DeductedAmt
                                                // differs from SalesQty * SellingPrice rounded to 2
                                                // places, so an entry made here passes that test
                                                // whenever the product has at most two decimal
                                                // places.
                                                dyVoucher.DeductedAmt = dyVoucher.SalesQty * lstItem[0].SellingPrice;
                                                // DeductedTotal records the item's full sold
                                                // quantity, not the amount deducted.
                                                dyVoucher.DeductedTotal = saleQty;
                                                // ActivityName keeps the voucher's activity text on
                                                // the entry. The per-SKU fallback paths below set it
                                                // to null instead.
                                                dyVoucher.ActivityName = activName;
                                                // The same object goes into both lists. When a later
                                                // voucher extends it through lstDYvoucher, this
                                                // voucher's own list sees the change too.
                                                lstDYvoucher.Add(dyVoucher);
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Under other deduct types, the limit is in units. The
                                        // units already taken by this voucher are summed each time
                                        // through the loop.
                                        decimal selectQty = LstDyVoucherMst.Sum(p => p.SalesQty);
                                        // The limit is checked before each category, so a voucher
                                        // stops as soon as its units reach ActCount, even if more
                                        // categories follow.
                                        if (selectQty >= ActCount)
                                            break;
                                        // These are the units still allowed. Example: ActCount 3
                                        // with 1 unit taken gives 2.
                                        decimal diffNum = ActCount - selectQty;
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            // saleQty pools every deductible line of the item, as
                                            // in the entry-count path.
                                            decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                            if (acvitivItem != null && !string.IsNullOrEmpty(acvitivItem.ItemCode) && acvitivItem.SalesQty < saleQty)
                                            {
                                                // This entry only tallies units toward this
                                                // voucher's limit. The money is added to the shared
                                                // acvitivItem, and this entry is never put in
                                                // lstDYvoucher.
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // addFlag is set even though this entry only tallies
                                                // units. Extending an earlier voucher's entry is
                                                // enough to keep this voucher ticked.
                                                addFlag = true;
                                                // The units taken are whichever is smaller, the
                                                // allowance left or the units still uncovered.
                                                // Example: diffNum 2, saleQty 5, covered 4. Then 1
                                                // unit is taken.
                                                if (diffNum > saleQty - acvitivItem.SalesQty)
                                                {
                                                    dyVoucher.SalesQty = saleQty - acvitivItem.SalesQty;
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * (saleQty - acvitivItem.SalesQty);
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + (saleQty - acvitivItem.SalesQty);
                                                }
                                                else
                                                {
                                                    dyVoucher.SalesQty = diffNum;
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * diffNum;
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + diffNum;

                                                }
                                                acvitivItem.DuctedStatus = acvitivItem.SalesQty == saleQty ? "1" : "0";
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                            else if ((acvitivItem != null ? acvitivItem.SalesQty : 0) < saleQty)
                                            {
                                                // Example under the quantity limit: ActCount 3, with
                                                // category X sold 2 and Y sold 5 in that order. X
                                                // gets an entry of 2 units, diffNum drops to 1, and
                                                // Y gets an entry of 1 unit with status "0". The
                                                // next pass sees 3 units and breaks.
                                                addFlag = true;
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // The new entry takes the smaller of the remaining
                                                // allowance and the quantity sold.
                                                dyVoucher.SalesQty = diffNum >= saleQty ? saleQty : diffNum < saleQty ? diffNum : 1;
                                                dyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                                dyVoucher.DuctedStatus = saleQty == dyVoucher.SalesQty ? "1" : "0";
                                                dyVoucher.DeductedAmt = dyVoucher.SalesQty * lstItem[0].SellingPrice; ;
                                                dyVoucher.DeductedTotal = saleQty;
                                                dyVoucher.ActivityName = activName;
                                                lstDYvoucher.Add(dyVoucher);
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                        }
                                    }
                                }
                                // A voucher that produced or extended no entry is unticked. The
                                // ticket row is found by couponCode plus ChildSeq, so split child
                                // vouchers are told apart. The row must exist, or Find returns
                                // null and the assignment throws.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = addFlag;
                            }
                            else
                            {
                                // A voucher whose activity is not a couponItemType "2" activity
                                // deducts exactly one unit of its own ItemSKU at the cheapest
                                // line's SellingPrice.
                                List<SalesDetailMaster> lstItem = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.ItemSKU);
                                // The lookup by ItemSKU finds any entry for that code, including
                                // one made through an activity. A voucher without an activity can
                                // therefore add a unit to an activity voucher's entry.
                                DYvoucherMaster dyVoucher = lstDYvoucher.Find(p => p.ItemCode == item.ItemSKU);
                                if (lstItem != null && lstItem.Count > 0)
                                {
                                    decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                    if (dyVoucher != null && !string.IsNullOrEmpty(dyVoucher.ItemCode) && dyVoucher.SalesQty < saleQty)
                                    {
                                        // Each such voucher adds one unit to the item's shared
                                        // entry. So three vouchers on the same SKU cover three
                                        // units, up to the quantity sold.
                                        dyVoucher.SalesQty = dyVoucher.SalesQty + 1;
                                        // lstItem here is taken from lstSalesDetail without
                                        // sorting, so lstItem[0] is the first matching line in
                                        // sale order, and its SellingPrice is what gets added.
                                        dyVoucher.DeductedAmt = dyVoucher.DeductedAmt + lstItem[0].SellingPrice;
                                        dyVoucher.DuctedStatus = dyVoucher.SalesQty == saleQty ? "1" : "0";
                                    }
                                    else if ((dyVoucher != null ? dyVoucher.SalesQty : 0) < saleQty)
                                    {
                                        // A new per-SKU entry starts at one unit. DeductedTotal is
                                        // left unassigned on entries made here.
                                        DYvoucherMaster newDyVoucher = new DYvoucherMaster();
                                        newDyVoucher.ItemCode = lstItem[0].ItemCode;
                                        newDyVoucher.SalesQty = 1;
                                        newDyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                        newDyVoucher.DuctedStatus = saleQty == newDyVoucher.SalesQty ? "1" : "0";
                                        newDyVoucher.DeductedAmt = lstItem[0].SellingPrice;
                                        // A null ActivityName is what sets these per-SKU entries
                                        // apart from activity-based ones in lstDYvoucher.
                                        newDyVoucher.ActivityName = null;
                                        lstDYvoucher.Add(newDyVoucher);
                                    }
                                    else
                                    {
                                        // Every sold unit is already covered, so this voucher has
                                        // nothing to deduct and is unticked.
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                    }
                                }
                                else
                                {
                                    // Its SKU is not among the deductible sale lines, so it is
                                    // unticked.
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }

                            }
                        }
                    }
                    // This is the running total of everything deducted so far. The next stages
                    // compare it against orderTotalAmt.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);
                    // This ends up as the AlreadyDeduction shown for type "1" vouchers. It stays 1
                    // if the quantity-limit branch never runs for a voucher.
                    int count = 1;
                    // The contested-category counts are rebuilt for the type "1" vouchers, so the
                    // type "3" counts must not carry over.
                    lstDYcategory.Clear();

                    // This is a snapshot of the tickets still ticked after the type "3" stage. The
                    // type "1" and type "2" stages below both read it. Vouchers unticked later are
                    // still in this list.
                    List<CouponMaster> lstThisTicketNew = lstThisTicket.FindAll(p => p.check);
                    // Unlike the type "3" list, these vouchers are not sorted by ChildCoupon. They
                    // follow their order in lstThisTicket.
                    List<CouponMaster> lstType1Voucher = lstThisTicketNew.FindAll(p => p.couponTypeExend == "1");
                    // Type "1" vouchers are matched against activities with couponItemType "1".
                    // Otherwise they follow the same rules as the type "3" stage above.
                    List<ActivityMaster> lstType1Activity = lstActivity.FindAll(p => p.couponItemType == "1");
                    if (lstType1Voucher != null && lstType1Voucher.Count > 0)
                    {
                        // As above, contested categories are counted only when more than one
                        // voucher is ticked.
                        for (int i = 0; lstType1Voucher.Count > 1 && i < lstType1Voucher.Count; i++)
                        {
                            CouponMaster VoucherItem = lstType1Voucher[i];
                            string activName = string.Format("{0}", VoucherItem.coponActivityId).Trim();
                            List<ActivityMaster> lstItemAct = lstType1Activity.FindAll(p => p.ActivityName.Trim() == activName);
                            if (lstItemAct != null && lstItemAct.Count > 0)
                            {
                                // The counts start from the list cleared above. A category claimed
                                // by one type "3" voucher and one type "1" voucher therefore
                                // counts 1 here and is not treated as contested.
                                foreach (CategoryMaster prom in lstItemAct[0].lstActivityCategory)
                                {
                                    List<DYvoucherCategoryMaster> temp = lstDYcategory.FindAll(p => p.VoucherCateCode == prom.CateCode);
                                    if (temp != null && temp.Count > 0)
                                    {
                                        temp[0].VoucherCount = temp[0].VoucherCount + 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster newCateItem = new DYvoucherCategoryMaster();
                                        newCateItem.VoucherCateCode = prom.CateCode;
                                        newCateItem.VoucherCount = 1;
                                        lstDYcategory.Add(newCateItem);
                                    }
                                }

                            }
                        }
                        // Entries from the type "3" stage are still in lstDYvoucher. A type "1"
                        // voucher extends an item those vouchers only partly covered, and skips an
                        // item they fully covered.
                        for (int chi = 0; chi < lstType1Voucher.Count; chi++)
                        {
                            CouponMaster item = lstType1Voucher[chi];
                            string activName = string.Format("{0}", item.coponActivityId).Trim();
                            List<ActivityMaster> lstItemAct = lstType1Activity.FindAll(p => p.ActivityName.Trim() == activName);
                            if (lstItemAct != null && lstItemAct.Count > 0)
                            {

                                // lstDYcategory holds only the type "1" counts at this point, so
                                // contested means shared among type "1" vouchers alone.
                                List<DYvoucherCategoryMaster> lstVoucherCate = lstDYcategory != null && lstDYcategory.Count > 0 ? lstDYcategory.FindAll(p => p.VoucherCount > 1).ToList() : null;
                                // Each type "1" voucher gets a fresh list, so its ActivityAmt
                                // limit and the count recorded as AlreadyDeduction are measured
                                // only over its own entries.
                                List<DYvoucherMaster> LstDyVoucherMst = new List<DYvoucherMaster>();
                                ActivityMaster currAct = lstItemAct[0];
                                bool hasSharedCategory = false;
                                List<CategoryMaster> selectCategory = new List<CategoryMaster>();
                                if (lstVoucherCate != null && lstVoucherCate.Count > 0)
                                {
                                    foreach (CategoryMaster items in currAct.lstActivityCategory)
                                    {
                                        DYvoucherCategoryMaster temp = lstVoucherCate.Find(c => c.VoucherCateCode == items.CateCode);
                                        if (temp != null && temp.VoucherCount > 1)
                                        {
                                            selectCategory.Add(items);
                                            hasSharedCategory = true;
                                        }

                                    }

                                }
                                string SaleType = currAct.deductType;
                                // This sorted list is rebuilt for every voucher from the same sale
                                // lines, so each voucher sees identical lines, cheapest SellingAmt
                                // first.
                                List<SalesDetailMaster> lstSaleDitail = lstSalesDetail.FindAll(p => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J").OrderBy(p => p.SellingAmt).ToList();
                                List<CategoryMaster> actItmeList = new List<CategoryMaster>();
                                actItmeList = currAct.lstActivityCategory.OrderByDescending(p => p.qty).ToList();

                                decimal maxqty = actItmeList.Max(p => p.qty);
                                decimal Minqty = actItmeList.Min(p => p.qty);

                                // Example with two contested categories, both on the sale: P has
                                // qty 3 and cheapest SellingAmt 40, Q has qty 2 and cheapest
                                // SellingAmt 50. The keys are 99999999 - 1200 = 99998799 and
                                // 99999999 - 1000 = 99998999, so P is tried before Q.
                                if (hasSharedCategory)
                                {
                                    actItmeList.Clear();
                                    foreach (CategoryMaster currItem in currAct.lstActivityCategory)
                                    {
                                        CategoryMaster tempObItem = selectCategory.Find(t => t.CateCode == currItem.CateCode);
                                        List<SalesDetailMaster> matchCategory = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                        List<CategoryMaster> lstTemp = actItmeList.FindAll(p => p.CateCode == currItem.CateCode);
                                        if (tempObItem != null && tempObItem.CateCode != null && tempObItem.CateCode != "" && !String.IsNullOrEmpty(tempObItem.CateCode.ToString()))
                                        {
                                            if (matchCategory != null && matchCategory.Count > 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    currItem.price = currItem.qty > 1 ? 99999999 - matchCategory[0].SellingAmt * 10 * currItem.qty : matchCategory[0].SellingAmt + 99999999 + currItem.qty;
                                                    actItmeList.Add(currItem);
                                                }
                                            }
                                            else if (matchCategory == null || matchCategory.Count <= 0 && (lstTemp == null || lstTemp.Count <= 0))
                                            {
                                                currItem.price = 9999999;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            if (matchCategory != null && matchCategory.Count > 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    currItem.price = matchCategory[0].SellingAmt + currItem.qty;
                                                    actItmeList.Add(currItem);
                                                }
                                            }
                                            else if (matchCategory == null || matchCategory.Count <= 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    // A category that is neither contested nor on the
                                                    // sale is keyed 9999998. It sorts ahead of the
                                                    // contested ones but yields no entry, since it has
                                                    // no sale lines.
                                                    currItem.price = 9999998;
                                                    actItmeList.Add(currItem);
                                                }
                                            }


                                        }
                                    }
                                    actItmeList = actItmeList.OrderBy(p => p.price).ToList();
                                }
                                else if (maxqty == Minqty)
                                {
                                    // With equal qty values and nothing contested, categories are
                                    // ordered by their cheapest line's SellingAmt, and absent ones
                                    // go last with 9999999. These keys stay in the shared
                                    // CategoryMaster price fields after the call.
                                    actItmeList.Clear();
                                    foreach (CategoryMaster currItem in currAct.lstActivityCategory)
                                    {

                                        List<SalesDetailMaster> matchCategory = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                        List<CategoryMaster> lstTemp = actItmeList.FindAll(p => p.CateCode == currItem.CateCode);
                                        if (matchCategory != null && matchCategory.Count > 0)
                                        {
                                            if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                currItem.price = matchCategory[0].SellingAmt;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                        else if (matchCategory == null || matchCategory.Count <= 0)
                                        {
                                            if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                currItem.price = 9999999;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                    }
                                    actItmeList = actItmeList.OrderBy(p => p.price).ToList();
                                }
                                // ActCount serves both as the limit and, through MaxDeduction
                                // below, as the figure stored on the ticket row. A limit of 0 or
                                // less stops the loop before any entry.
                                int ActCount = DataParse.GetInt(currAct.ActivityAmt);
                                // ticketApplied plays the role addFlag plays in the type "3"
                                // stage. It becomes true once this voucher creates or extends an
                                // entry.
                                bool ticketApplied = false;
                                for (int r = 0; actItmeList != null && r < actItmeList.Count; r++)
                                {
                                    CategoryMaster currItem = actItmeList[r];
                                    List<SalesDetailMaster> lstItem = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                    // acvitivItem may come from a type "3" voucher, an earlier
                                    // type "1" voucher, or a per-SKU fallback, since all of them
                                    // share lstDYvoucher.
                                    DYvoucherMaster acvitivItem = lstDYvoucher.Find(p => p.ItemCode == currItem.CateCode);
                                    if (string.Compare(SaleType, "0") == 0)
                                    {
                                        // Entries are counted here, not units. Example: ActCount 2
                                        // lets the voucher touch two items, however many units
                                        // each one takes.
                                        if (LstDyVoucherMst.Count >= ActCount)
                                            break;
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            // The quantity sold is the total across all deductible
                                            // lines of the item code.
                                            decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                            if (acvitivItem != null && !string.IsNullOrEmpty(acvitivItem.ItemCode) && acvitivItem.SalesQty < saleQty)
                                            {
                                                ticketApplied = true;
                                                // At most the category's qty is added to an existing
                                                // entry. Example: saleQty 6, 2 covered and qty 3.
                                                // Since 3 is not above 4, exactly 3 units are added
                                                // and the entry reaches 5, status "0".
                                                if (currItem.qty > saleQty - acvitivItem.SalesQty)
                                                {

                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * (saleQty - acvitivItem.SalesQty);
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + (saleQty - acvitivItem.SalesQty);
                                                }
                                                else
                                                {
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * currItem.qty;
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + currItem.qty;

                                                }
                                                acvitivItem.DuctedStatus = acvitivItem.SalesQty == saleQty ? "1" : "0";
                                                // The shared entry is added to this voucher's list,
                                                // so it counts as one of the voucher's ActCount
                                                // entries while its money stays on the single shared
                                                // object.
                                                LstDyVoucherMst.Add(acvitivItem);
                                            }
                                            else if ((acvitivItem != null ? acvitivItem.SalesQty : 0) < saleQty)
                                            {
                                                ticketApplied = true;
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // The new entry takes the smaller of the category
                                                // qty and the units sold. Example: qty 2 and saleQty
                                                // 5 give 2 units, status "0".
                                                dyVoucher.SalesQty = currItem.qty >= saleQty ? saleQty : currItem.qty < saleQty ? currItem.qty : 1;
                                                dyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                                dyVoucher.DuctedStatus = saleQty == dyVoucher.SalesQty ? "1" : "0";
                                                dyVoucher.DeductedAmt = dyVoucher.SalesQty * lstItem[0].SellingPrice;
                                                // As in the type "3" stage, DeductedTotal records
                                                // the item's pooled quantity sold.
                                                dyVoucher.DeductedTotal = saleQty;
                                                dyVoucher.ActivityName = activName;
                                                lstDYvoucher.Add(dyVoucher);
                                                // Adding to both lists keeps lstDYvoucher complete
                                                // for later stages and lets this voucher's own limit
                                                // see the entry.
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        decimal selectQty = LstDyVoucherMst.Sum(p => p.SalesQty);
                                        // count keeps the units this voucher has taken so far. It
                                        // is recorded below as AlreadyDeduction.
                                        count = DataParse.GetInt(selectQty);
                                        if (selectQty >= ActCount)
                                            break;
                                        // diffNum is what the voucher may still take. Example:
                                        // ActCount 4 with 1 unit taken leaves 3.
                                        decimal diffNum = ActCount - selectQty;
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                            if (acvitivItem != null && !string.IsNullOrEmpty(acvitivItem.ItemCode) && acvitivItem.SalesQty < saleQty)
                                            {
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                ticketApplied = true;
                                                // Example: diffNum 3, saleQty 6, 2 units covered.
                                                // Since 3 is not above 4, 3 units are taken, the
                                                // shared entry reaches 5 units, and this tally entry
                                                // records 3.
                                                if (diffNum > saleQty - acvitivItem.SalesQty)
                                                {
                                                    dyVoucher.SalesQty = saleQty - acvitivItem.SalesQty;
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * (saleQty - acvitivItem.SalesQty);
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + (saleQty - acvitivItem.SalesQty);
                                                }
                                                else
                                                {
                                                    dyVoucher.SalesQty = diffNum;
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * diffNum;
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + diffNum;

                                                }
                                                acvitivItem.DuctedStatus = acvitivItem.SalesQty == saleQty ? "1" : "0";
                                                LstDyVoucherMst.Add(dyVoucher);
                                                // count tracks the running unit total for
                                                // AlreadyDeduction. Example: ActCount 4, 1 unit
                                                // taken from the first item and then 3 from the
                                                // second, so count ends at 4.
                                                count = DataParse.GetInt(LstDyVoucherMst.Sum(p => p.SalesQty));
                                            }
                                            else if ((acvitivItem != null ? acvitivItem.SalesQty : 0) < saleQty)
                                            {
                                                // Reached when no entry exists for the item. A found
                                                // entry that already covers every unit fails both
                                                // tests and is skipped.
                                                ticketApplied = true;
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // The new entry takes the smaller of the allowance
                                                // and the units sold. Example: diffNum 3, saleQty 2,
                                                // so 2 units with status "1".
                                                dyVoucher.SalesQty = diffNum >= saleQty ? saleQty : diffNum < saleQty ? diffNum : 1;
                                                dyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                                dyVoucher.DuctedStatus = saleQty == dyVoucher.SalesQty ? "1" : "0";
                                                dyVoucher.DeductedAmt = dyVoucher.SalesQty * lstItem[0].SellingPrice; ;
                                                dyVoucher.DeductedTotal = saleQty;
                                                dyVoucher.ActivityName = activName;
                                                lstDYvoucher.Add(dyVoucher);
                                                LstDyVoucherMst.Add(dyVoucher);
                                                // count is recomputed from this voucher's own list,
                                                // so the units other vouchers put on shared entries
                                                // are not included.
                                                count = DataParse.GetInt(LstDyVoucherMst.Sum(p => p.SalesQty));
                                            }
                                        }

                                    }
                                }
                                // This stage finds the ticket row by couponCode plus ChildSeq, so
                                // each child voucher is updated on its own. MaxDeduction and
                                // AlreadyDeduction record the activity's limit and the units used.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = ticketApplied;
                                // MaxDeduction stores the activity's limit as an integer whichever
                                // deduct type applies. Under deductType "0" it is an entry count,
                                // not a unit count.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).MaxDeduction = ActCount;
                                // count is declared outside the voucher loop and is not reset. A
                                // deductType "0" voucher, which never updates count, is therefore
                                // given whatever the previous voucher left, and 1 for the first
                                // voucher.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).AlreadyDeduction = count;
                            }
                            else
                            {
                                // Type "1" vouchers without a matching activity deduct one unit of
                                // their ItemSKU, as in the type "3" stage.
                                List<SalesDetailMaster> lstItem = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.ItemSKU);
                                // The entry is found by ItemSKU, so a type "1" voucher without an
                                // activity can add a unit to an item that a type "3" voucher
                                // already partly covered.
                                DYvoucherMaster dyVoucher = lstDYvoucher.Find(p => p.ItemCode == item.ItemSKU);
                                if (lstItem != null && lstItem.Count > 0)
                                {
                                    decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                    // Example: three units sold and one covered by a type "3"
                                    // voucher. This voucher adds a second unit at
                                    // lstItem[0].SellingPrice and leaves status "0".
                                    if (dyVoucher != null && !string.IsNullOrEmpty(dyVoucher.ItemCode) && dyVoucher.SalesQty < saleQty)
                                    {
                                        dyVoucher.SalesQty = dyVoucher.SalesQty + 1;
                                        dyVoucher.DeductedAmt = dyVoucher.DeductedAmt + lstItem[0].SellingPrice;
                                        dyVoucher.DuctedStatus = dyVoucher.SalesQty == saleQty ? "1" : "0";
                                    }
                                    else if ((dyVoucher != null ? dyVoucher.SalesQty : 0) < saleQty)
                                    {
                                        // A new one-unit entry with no activity. Its status is "1"
                                        // only when exactly one unit was sold.
                                        DYvoucherMaster newDyVoucher = new DYvoucherMaster();
                                        newDyVoucher.ItemCode = lstItem[0].ItemCode;
                                        newDyVoucher.SalesQty = 1;
                                        newDyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                        newDyVoucher.DuctedStatus = saleQty == newDyVoucher.SalesQty ? "1" : "0";
                                        newDyVoucher.DeductedAmt = lstItem[0].SellingPrice;
                                        newDyVoucher.ActivityName = null;
                                        lstDYvoucher.Add(newDyVoucher);
                                    }
                                    else
                                    {
                                        // The match here is by couponCode plus ChildSeq.
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                    }
                                }
                                else
                                {
                                    // No deductible line carries this voucher's ItemSKU, so it
                                    // deducts nothing and is unticked by couponCode plus ChildSeq.
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }

                            }
                        }
                    }
                    // Refreshed so the cash-voucher stage sees what the item vouchers have already
                    // covered.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);

                    // Activities with couponItemType "0" define which categories a type "2"
                    // voucher may be spent on. A type "2" voucher spends a money amount, not
                    // units.
                    List<ActivityMaster> lstType2Activity = lstActivity.FindAll(p => p.couponItemType == "0");

                    // When at least one couponItemType "0" activity exists, the category-based
                    // cash stage runs and the method returns at its end. Otherwise control falls
                    // through to the simple fill below.
                    if (lstType2Activity != null && lstType2Activity.Count > 0)
                    {

                        // In this branch the cash vouchers keep the snapshot's order from
                        // lstThisTicket, without the ChildCoupon sort used in the other PayType
                        // branch.
                        List<CouponMaster> currVoucherList = lstThisTicketNew.FindAll(p => p.couponTypeExend == "2");
                        decimal voucherAmount = currVoucherList.Sum(p => DataParse.GetDecimal(p.discount));
                        // With no ticked cash voucher, nothing is spent or queued, but the labels
                        // below are still refreshed with the item-voucher totals.
                        if (currVoucherList != null && currVoucherList.Count > 0)
                        {
                            // Cash vouchers are spread over categories only while the item
                            // vouchers leave part of orderTotalAmt uncovered. Otherwise every cash
                            // voucher is unticked below.
                            if (orderTotalAmt - alreadyVoucherAmt > 0)
                            {
                                #region 重新匹配活动
                                // lstDYcategory is reused here to map each category code to the
                                // cash-voucher activities that claim it.
                                lstDYcategory.Clear();
                                // The first pass only registers which categories each cash-voucher
                                // activity claims. No money is spent until the pools are built.
                                foreach (CouponMaster currVoucher in currVoucherList)
                                {
                                    string activName = string.Format("{0}", currVoucher.coponActivityId).Trim();
                                    bool isActiTem = false;
                                    // An activity already registered by an earlier voucher is
                                    // skipped. This way several vouchers of one activity raise no
                                    // category's count above one.
                                    for (int h = 0; lstDYcategory != null && h < lstDYcategory.Count; h++)
                                    {
                                        // An activity already found in any category's activity
                                        // list counts as registered. A second voucher of that
                                        // activity still reaches its categories later, because
                                        // spending looks categories up by activity name.
                                        List<DYvoucherData> lstActivName = lstDYcategory[h].lstActivityData.FindAll(p => p.ActivityName.Trim() == activName);
                                        if (lstActivName != null && lstActivName.Count > 0)
                                        {
                                            isActiTem = true;
                                            break;
                                        }

                                    }
                                    if (!isActiTem)
                                    {
                                        // Every ticked type "2" voucher must name a couponItemType
                                        // "0" activity. Otherwise Find returns null, and
                                        // enumerating its categories throws.
                                        foreach (CategoryMaster activCate in lstType2Activity.Find(p => p.ActivityName.Trim() == activName).lstActivityCategory)
                                        {
                                            // A fresh DYvoucherData is made for each category, so
                                            // activity entries are never shared between category
                                            // rows.
                                            DYvoucherData LstDyVoucherData = new DYvoucherData();
                                            DYvoucherCategoryMaster temp = lstDYcategory.Find(p => p.VoucherCateCode == activCate.CateCode);
                                            // If one activity lists the same CateCode twice, the
                                            // second pass lands here and raises the count to 2.
                                            // That category is then treated as contested, although
                                            // only one activity claims it.
                                            if (temp != null && !string.IsNullOrEmpty(temp.VoucherCateCode))
                                            {
                                                temp.VoucherCount = temp.VoucherCount + 1;
                                                LstDyVoucherData.ActivityName = activName;
                                                // The newest claiming activity goes to the front of
                                                // the category's activity list.
                                                temp.lstActivityData.Insert(0, LstDyVoucherData);
                                            }
                                            else
                                            {
                                                // A code seen for the first time starts a row with
                                                // count 1 and a one-item activity list.
                                                DYvoucherCategoryMaster newCateItem = new DYvoucherCategoryMaster();
                                                newCateItem.VoucherCateCode = activCate.CateCode;
                                                newCateItem.VoucherCount = 1;
                                                // isDaType marks codes of at most two characters.
                                                // Sale lines are also matched by the first two
                                                // characters of their own category code.
                                                newCateItem.isDaType = activCate.CateCode.Length > 2 ? false : true;
                                                LstDyVoucherData.ActivityName = activName;
                                                List<DYvoucherData> lstData = new List<DYvoucherData>();
                                                lstData.Add(LstDyVoucherData);
                                                newCateItem.lstActivityData = lstData;
                                                lstDYcategory.Add(newCateItem);
                                            }
                                        }
                                    }
                                }

                                // Categories claimed by exactly one activity are served first.
                                // Categories claimed by several activities get only what is left
                                // of a voucher.
                                List<DYvoucherCategoryMaster> lstSiglerCate = lstDYcategory.FindAll(p => p.VoucherCount == 1);
                                // lstSalesSite is the single pool: sale lines whose category only
                                // one activity claims. lstSalesMulSite below is the pool for
                                // contested categories.
                                List<SalesDetailMaster> lstSalesSite = new List<SalesDetailMaster>();
                                List<DYvoucherCategoryMaster> lstMulCate = lstDYcategory.FindAll(p => p.VoucherCount > 1);
                                List<SalesDetailMaster> lstSalesMulSite = new List<SalesDetailMaster>();
                                // Both pools are built once, from every sale line and without the
                                // P, S or J filter used for item vouchers, before any cash voucher
                                // spends.
                                foreach (SalesDetailMaster item in lstSalesDetail)
                                {
                                    // addFlag here only marks whether the line joined the single
                                    // pool, so a line is never placed in both pools.
                                    bool addFlag = false;
                                    // Item codes whose entries have a partial deduction are kept
                                    // out of both pools. A deduction is partial when DeductedAmt
                                    // differs from SalesQty * SellingPrice rounded to 2 places.
                                    // Example: qty 2 at 9.99 is 19.98, so 10.00 deducted is
                                    // partial. Items with no entry, or only fully deducted
                                    // entries, stay in.
                                    List<DYvoucherMaster> lstSingerItem = lstDYvoucher.FindAll(p => p.ItemCode == item.ItemCode&&p.DeductedAmt!=decimal.Round(p.SalesQty*p.SellingPrice,2));
                                    List<SalesDetailMaster> lstSiDe = lstSalesSite.FindAll(p => p.ItemCode == item.ItemCode);
                                    if (lstSingerItem == null || lstSingerItem.Count <= 0)
                                    {
                                        // A sale line joins the single pool if its exact cateCode
                                        // is a single-claimed category, or failing that, if its
                                        // first two characters are. The single pool can hold
                                        // several lines of the same item code.
                                        List<DYvoucherCategoryMaster> temp = lstSiglerCate.FindAll(l => l.VoucherCateCode == item.cateCode);
                                        // Example: activity A claims AB and CD, activity B claims
                                        // CD. AB is single-claimed and CD contested, so a line
                                        // whose cateCode is ABX1 misses the exact test and joins
                                        // the single pool by its prefix AB.
                                        if (temp != null && temp.Count > 0)
                                        {
                                            addFlag = true;
                                            lstSalesSite.Add(item);
                                  
                                        }
                                        else
                                        {
                                            // Substring(0, 2) needs every sale line's cateCode to
                                            // have at least two characters, or it throws.
                                            string daType = item.cateCode.Substring(0, 2);
                                            // Only two-character codes can match here, since
                                            // daType is always the line's first two characters.
                                            List<DYvoucherCategoryMaster> lstPrefixCate = lstSiglerCate.FindAll(l => l.VoucherCateCode == daType);
                                            if (lstPrefixCate != null && lstPrefixCate.Count > 0)
                                            {
                                                addFlag = true;
                                                lstSalesSite.Add(item);
                                       
                                            }
                                        }
                                    }
                                    // A line that is not in the single pool may join the multi
                                    // pool. Only the first line of each item code is kept there.
                                    if (!addFlag)
                                    {
                                        List<SalesDetailMaster> lstMulSiDe = lstSalesMulSite.FindAll(p => p.ItemCode == item.ItemCode);
                                        // The partial-deduction exclusion applies to the multi
                                        // pool too. A line whose item has a partially deducted
                                        // entry joins neither pool.
                                        if (lstSingerItem == null || lstSingerItem.Count <= 0)
                                        {
                                            // Continuing the earlier example, a line with cateCode
                                            // CD matches the contested code exactly and goes to
                                            // the multi pool, unless a line of the same item code
                                            // is already there.
                                            List<DYvoucherCategoryMaster> temp = lstMulCate.FindAll(l => l.VoucherCateCode == item.cateCode);
                                            if (temp != null && temp.Count > 0)
                                            {
                                                if (lstMulSiDe == null || lstMulSiDe.Count <= 0)
                                                    lstSalesMulSite.Add(item);
                                            }
                                            else
                                            {
                                                string daType = item.cateCode.Substring(0, 2);
                                                List<DYvoucherCategoryMaster> lstPrefixCate = lstMulCate.FindAll(l => l.VoucherCateCode == daType);
                                                if (lstPrefixCate != null && lstPrefixCate.Count > 0)
                                                {
                                                    if (lstMulSiDe == null || lstMulSiDe.Count <= 0)
                                                        lstSalesMulSite.Add(item);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Each cash voucher spends from its own face value, and only on
                                // categories its activity claims. Lines are reached in the order
                                // the category codes and pool lines are listed.
                                foreach (CouponMaster currVoucher in currVoucherList)
                                {
                                    // discrount is what is left of this voucher. bugouXuan keeps
                                    // its face value, so the code can tell whether the voucher was
                                    // used at all.
                                    decimal discrount = DataParse.GetDecimal(currVoucher.discount);
                                    decimal bugouXuan = DataParse.GetDecimal(currVoucher.discount);
                                    string activName = string.Format("{0}", currVoucher.coponActivityId).Trim();
                                    // lstActCode lists the single-claimed categories that belong
                                    // to this voucher's activity, found by trimmed activity name.
                                    List<string> lstActCode = new List<string>();
                                    // These are the single-claimed categories owned by this
                                    // voucher's activity.
                                    for (int y = 0; lstSiglerCate != null && y < lstSiglerCate.Count; y++)
                                    {
                                        List<DYvoucherData> lstActivName = lstSiglerCate[y].lstActivityData.FindAll(p => p.ActivityName.Trim() == activName);
                                        if (lstActivName != null && lstActivName.Count > 0)
                                        {
                                            string cateCode = lstSiglerCate[y].VoucherCateCode;
                                            lstActCode.Add(cateCode);
                                        }

                                    }

                                    // lstMatch collects the single-pool lines of those categories,
                                    // grouped by category code. It may hold several lines of one
                                    // item code.
                                    List<SalesDetailMaster> lstMatch = new List<SalesDetailMaster>();
                                    for (int i = 0; lstActCode != null && i < lstActCode.Count; i++)
                                    {
                                        string cateCode = lstActCode[i];
                                        List<SalesDetailMaster> currItems = lstSalesSite.FindAll(p => p.cateCode == cateCode);
                                        for (int j = 0; currItems != null && j < currItems.Count; j++)
                                        {
                                            lstMatch.Add(currItems[j]);
                                        }
                                    }
                                    // The walk ends when the lines run out or when a branch below
                                    // breaks after the voucher is used up.
                                    for (int i = 0; lstMatch != null && i < lstMatch.Count; i++)
                                    {
                                        SalesDetailMaster currItmes = lstMatch[i];
                                        if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                        {
                                            // An item with an entry still marked "0" is topped up
                                            // first, before any new entry is made for it.
                                            List<DYvoucherMaster> myVouvher = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList();
                                            // The pools were built before any cash voucher spent,
                                            // so an item an earlier cash voucher only partly
                                            // covered is still here and is topped up first.
                                            // Example: A left 15.00 on a 24.00 line. B with 30.00
                                            // adds 9.00, closes the entry and keeps 21.00.
                                            for (int d = 0; myVouvher != null && d < myVouvher.Count; d++)
                                            {
                                                DYvoucherMaster discounteItem = myVouvher[d];
                                                // freeNum is the part of the line's amount not yet
                                                // deducted. Example: price 12.50, qty 2 gives 25.00.
                                                // With 10.00 already deducted, freeNum is 15.00.
                                                decimal freeNum = decimal.Round(discounteItem.SellingPrice * currItmes.SalesQty, 2) - discounteItem.DeductedAmt;
                                                // The voucher covers the gap with money to spare.
                                                // The gap is added, the entry is closed, and the
                                                // loop over this item's open entries stops.
                                                if (discrount > freeNum && discrount > 0)
                                                {
                                                    discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                    discounteItem.DuctedStatus = "1";
                                                    discrount = discrount - freeNum;
                                                    // After a top-up the entry is marked complete. Its
                                                    // SalesQty rises by one unless it already equals the
                                                    // line quantity.
                                                    discounteItem.SalesQty = currItmes.SalesQty == discounteItem.SalesQty ? discounteItem.SalesQty : discounteItem.SalesQty + 1;
                                                    break;

                                                }
                                                else if (discrount < freeNum && discrount > 0)
                                                {
                                                    discounteItem.DeductedAmt = discounteItem.DeductedAmt + discrount;
                                                    // Subtracting freeNum leaves discrount zero or
                                                    // below. Every later branch needs discrount > 0, so
                                                    // this voucher allocates nothing further.
                                                    discrount = discrount - freeNum;
                                                }
                                                else if (discrount == freeNum && discrount > 0)
                                                {
                                                    discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                    discounteItem.DuctedStatus = "1";
                                                    discounteItem.SalesQty = currItmes.SalesQty;
                                                    discrount = discrount - freeNum;
                                                    break;
                                                }

                                            }
                                        }
                                        // discountNeed is the full value of all lines for the item
                                        // code. SalesAmt is what has been deducted for it so far.
                                        // A new entry is made only while part of that value is
                                        // uncovered.
                                        decimal discountNeed = lstSalesDetail.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                        // SalesAmt already includes any top-up just made, so a
                                        // line whose item the top-up fully covered gets no second
                                        // entry. In the example above, 24.00 needed and 24.00
                                        // deducted leave nothing, and the walk moves on.
                                        decimal SalesAmt = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                        // itemAmt is this line's value rounded to 2 places. It
                                        // decides whether the voucher can take the whole line.
                                        decimal itemAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);

                                        // The voucher is larger than the line, so the whole line
                                        // is deducted and the remainder moves on to the next line.
                                        if (discrount > itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                        {
                                            // Example: 50.00 left with lines of 12.00 and 30.00 in
                                            // order. The first line gets an entry of 12.00 (38.00
                                            // left), the second one of 30.00 (8.00 left), and the
                                            // 8.00 goes on to contested categories.
                                            DYvoucherMaster newEntry = new DYvoucherMaster();
                                            newEntry.ItemCode = currItmes.ItemCode;
                                            newEntry.SalesQty = currItmes.SalesQty;
                                            newEntry.SellingPrice = currItmes.SellingPrice;
                                            newEntry.DuctedStatus = "1";
                                            newEntry.DeductedAmt = itemAmt;
                                            newEntry.ActivityName = activName;
                                            discrount = discrount - newEntry.DeductedAmt;
                                            lstDYvoucher.Add(newEntry);
                                        }
                                        else if (discrount < itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                        {
                                            // The voucher is smaller than the line, so its whole
                                            // remainder becomes a status "0" entry and the walk
                                            // ends. Example: 15.00 left and a line of 3 × 8.00 =
                                            // 24.00 give an entry of 15.00.
                                            DYvoucherMaster newEntry = new DYvoucherMaster();
                                            newEntry.ItemCode = currItmes.ItemCode;
                                            newEntry.SalesQty = currItmes.SalesQty;
                                            newEntry.SellingPrice = currItmes.SellingPrice;
                                            newEntry.DuctedStatus = "0";
                                            newEntry.DeductedAmt = discrount;
                                            newEntry.ActivityName = activName;
                                            discrount = discrount - newEntry.DeductedAmt;
                                            lstDYvoucher.Add(newEntry);
                                            break;
                                        }
                                        else if (discrount == itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                        {
                                            // The remainder exactly pays the line. The entry is
                                            // complete, the remainder becomes zero, and the walk
                                            // ends.
                                            DYvoucherMaster newEntry = new DYvoucherMaster();
                                            newEntry.ItemCode = currItmes.ItemCode;
                                            newEntry.SalesQty = currItmes.SalesQty;
                                            newEntry.SellingPrice = currItmes.SellingPrice;
                                            newEntry.DuctedStatus = "1";
                                            newEntry.DeductedAmt = discrount;
                                            newEntry.ActivityName = activName;
                                            discrount = discrount - newEntry.DeductedAmt;
                                            lstDYvoucher.Add(newEntry);
                                            break;
                                        }

                                    }
                                    // Only an amount left after the single-claimed categories is
                                    // spent on contested categories.
                                    if (discrount > 0)
                                    {
                                        // A voucher fully spent on single-claimed categories skips
                                        // this block. It is never tested for unticking below, so
                                        // it stays ticked.
                                        List<string> lstMulActCode = new List<string>();
                                        for (int y = 0; lstMulCate != null && y < lstMulCate.Count; y++)
                                        {
                                            // Unlike the other activity lookups, this comparison
                                            // does not trim ActivityName.
                                            List<DYvoucherData> lstActivName = lstMulCate[y].lstActivityData.FindAll(p => p.ActivityName == activName);
                                            if (lstActivName != null && lstActivName.Count > 0)
                                            {
                                                string cateCode = lstMulCate[y].VoucherCateCode;
                                                // A category code is listed once even if this
                                                // activity appears twice in its activity list, as
                                                // happens when an activity names the same code
                                                // twice.
                                                List<string> code = lstMulActCode.FindAll(p => p == cateCode);
                                                if (code == null || code.Count <= 0)
                                                {
                                                    lstMulActCode.Add(cateCode);
                                                }
                                            }
                                        }

                                        // lstMulMatch keeps one line per item code across all of
                                        // the voucher's contested categories. The first category
                                        // in lstMulActCode that reaches an item decides which line
                                        // represents it.
                                        List<SalesDetailMaster> lstMulMatch = new List<SalesDetailMaster>();
                                        for (int i = 0; lstMulActCode != null && i < lstMulActCode.Count; i++)
                                        {
                                            string cateCode = lstMulActCode[i];
                                            List<SalesDetailMaster> currItems = lstSalesMulSite.FindAll(p => p.cateCode == cateCode);
                                            for (int j = 0; currItems != null && j < currItems.Count; j++)
                                            {
                                                SalesDetailMaster item = currItems[j];
                                                // The item codes in the multi pool's match list are
                                                // kept unique.
                                                List<SalesDetailMaster> currItmes = lstMulMatch.FindAll(p => p.ItemCode == item.ItemCode);
                                                if (currItmes == null || currItmes.Count <= 0)
                                                {
                                                    lstMulMatch.Add(item);
                                                }
                                            }
                                        }
                                        // Contested lines are spent exactly like single-pool
                                        // lines: open entries are topped up first, then new
                                        // entries are made while value remains.
                                        for (int i = 0; lstMulMatch != null && i < lstMulMatch.Count; i++)
                                        {
                                            SalesDetailMaster currItmes = lstMulMatch[i];
                                            if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                            {
                                                // Open entries here may come from the item-voucher
                                                // stages or from any earlier cash voucher in this
                                                // loop.
                                                List<DYvoucherMaster> myVouvher = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList();
                                                for (int d = 0; myVouvher != null && d < myVouvher.Count; d++)
                                                {
                                                    DYvoucherMaster discounteItem = myVouvher[d];
                                                    // The gap is measured on the representative line's
                                                    // quantity. With several lines of one item, only
                                                    // this line's units enter the calculation.
                                                    decimal freeNum = decimal.Round(discounteItem.SellingPrice * currItmes.SalesQty, 2) - discounteItem.DeductedAmt;
                                                    if (discrount > freeNum && discrount > 0)
                                                    {
                                                        discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                        discounteItem.DuctedStatus = "1";
                                                        discrount = discrount - freeNum;
                                                        discounteItem.SalesQty = currItmes.SalesQty == discounteItem.SalesQty ? discounteItem.SalesQty : discounteItem.SalesQty + 1;
                                                        break;

                                                    }
                                                    else if (discrount < freeNum && discrount > 0)
                                                    {
                                                        discounteItem.DeductedAmt = discounteItem.DeductedAmt + discrount;
                                                        discrount = discrount - freeNum;
                                                    }
                                                    else if (discrount == freeNum && discrount > 0)
                                                    {

                                                        discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                        discounteItem.DuctedStatus = "1";
                                                        discounteItem.SalesQty = currItmes.SalesQty;
                                                        discrount = discrount - freeNum;
                                                        break;
                                                    }

                                                }

                                            }
                                            // discountNeed still spans every line of the item code
                                            // in lstSalesDetail, including lines that are not in
                                            // the multi pool.
                                            decimal discountNeed = lstSalesDetail.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                            decimal SalesAmt = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                            decimal itemAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);

                                            // The whole line is taken and the remainder moves to
                                            // the next contested item. There is no break, so one
                                            // voucher can cover several contested items.
                                            if (discrount > itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                            {
                                                DYvoucherMaster newEntry = new DYvoucherMaster();
                                                newEntry.ItemCode = currItmes.ItemCode;
                                                newEntry.SalesQty = currItmes.SalesQty;
                                                newEntry.SellingPrice = currItmes.SellingPrice;
                                                newEntry.DuctedStatus = "1";
                                                newEntry.DeductedAmt = itemAmt;
                                                newEntry.ActivityName = activName;
                                                discrount = discrount - newEntry.DeductedAmt;
                                                lstDYvoucher.Add(newEntry);
                                            }
                                            else if (discrount < itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                            {
                                                // The last of the voucher goes into a status "0"
                                                // entry, which a later cash voucher can top up when
                                                // it reaches the same item.
                                                DYvoucherMaster newEntry = new DYvoucherMaster();
                                                newEntry.ItemCode = currItmes.ItemCode;
                                                newEntry.SalesQty = currItmes.SalesQty;
                                                newEntry.SellingPrice = currItmes.SellingPrice;
                                                newEntry.DuctedStatus = "0";
                                                newEntry.DeductedAmt = discrount;
                                                newEntry.ActivityName = activName;
                                                discrount = discrount - newEntry.DeductedAmt;
                                                lstDYvoucher.Add(newEntry);
                                                break;
                                            }
                                            else if (discrount == itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                            {
                                                // Exact fit on a contested line: the voucher is used
                                                // up and the walk ends.
                                                DYvoucherMaster newEntry = new DYvoucherMaster();
                                                newEntry.ItemCode = currItmes.ItemCode;
                                                newEntry.SalesQty = currItmes.SalesQty;
                                                newEntry.SellingPrice = currItmes.SellingPrice;
                                                newEntry.DuctedStatus = "1";
                                                newEntry.DeductedAmt = discrount;
                                                newEntry.ActivityName = activName;
                                                discrount = discrount - newEntry.DeductedAmt;
                                                lstDYvoucher.Add(newEntry);
                                                break;
                                            }

                                        }
                                        // If the voucher's remaining amount still equals its face
                                        // value, it deducted nothing. It is queued for unticking,
                                        // and the loop moves on to the next cash voucher in the
                                        // list.
                                        if (bugouXuan == discrount)
                                        {
                                            // continue skips the test below, so a voucher that
                                            // deducted nothing is queued only once.
                                            bugouXuanVoucher.Add(currVoucher);
                                            continue;
                                        }

                                        else if (lstMulMatch == null || lstMulMatch.Count <= 0)
                                        {
                                            if (lstMatch == null || lstMatch.Count <= 0)
                                            {
                                                bugouXuanVoucher.Add(currVoucher);
                                            }
                                        }

                                    }
                                }
                                #endregion
                                // The total now includes the cash-voucher deductions.
                                alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);


                            }
                            else
                            {
                                // Nothing is left to pay, so every cash voucher is queued for
                                // unticking.
                                foreach (CouponMaster currVoucher in currVoucherList)
                                {
                                    // Because orderTotalAmt is already covered, every cash voucher
                                    // from the snapshot is queued, whatever its category.
                                    bugouXuanVoucher.Add(currVoucher);
                                }
                            }



                        }
                        // Unticking happens only after every cash voucher has been tried, so the
                        // ticked state of one cash voucher never affects another within this pass.
                        if (bugouXuanVoucher != null && bugouXuanVoucher.Count > 0)
                        {
                            foreach (CouponMaster bugouXuanCoupon in bugouXuanVoucher)
                            {
                                // Cash vouchers are unticked by couponCode plus ChildSeq.
                                lstThisTicket.Find(p => p.couponCode == bugouXuanCoupon.couponCode && p.ChildSeq == bugouXuanCoupon.ChildSeq).check = false;
                            }

                        }
                        // "N2" formats with the current culture's group separator and two
                        // decimals. Under en-US, 1234.5 shows as 1,234.50.
                        lblpaidAmt.Text = alreadyVoucherAmt.ToString("N2");
                        // The amount still owed is the label's due amount minus all deductions,
                        // and it can be negative.
                        lblunpaidAmt.Text = (dueAmt - alreadyVoucherAmt).ToString("N2");
                        // The count includes every ticked voucher of every type after the
                        // unticking above.
                        lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count().ToString();
                        return;
                    }

                    #region 重新匹配活动
                    // Without couponItemType "0" activities, cash vouchers ignore categories. They
                    // fill the uncovered part of orderTotalAmt in list order.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);
                    // Read from the snapshot, so a cash voucher unticked by an earlier calculation
                    // is absent and cannot be ticked again here.
                    List<CouponMaster> uncategorizedVoucherList = lstThisTicketNew.FindAll(p => p.couponTypeExend == "2");

                    if (uncategorizedVoucherList != null && uncategorizedVoucherList.Count > 0)
                    {
                        // diffrentAmt is what orderTotalAmt still needs after the item vouchers.
                        // The fill loop below lowers it as vouchers are used.
                        decimal diffrentAmt = orderTotalAmt - alreadyVoucherAmt;
                        if (diffrentAmt > 0)
                        {
                            for (int r = 0; r < uncategorizedVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = uncategorizedVoucherList[r];
                                // All cash vouchers are unticked first, so only those reached by
                                // the filling loop end up ticked.
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            // Vouchers are used in list order until the remainder is met. Any
                            // voucher after the stopping point stays unticked from the pass above.
                            for (int r = 0; r < uncategorizedVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = uncategorizedVoucherList[r];
                                decimal discrount = DataParse.GetDecimal(currVoucher.discount, 2);
                                // This voucher exceeds the remainder, so only the remainder is
                                // counted and filling stops. Example: 50 owed with vouchers of 30
                                // and 40. The 30 is used in full, leaving 20. The 40 then adds 20.
                                // Both stay ticked, and the paid amount rises by 50.
                                if (discrount > diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + diffrentAmt;
                                    break;
                                }
                                else if (discrount < diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    diffrentAmt = diffrentAmt - discrount;
                                }
                                else if (discrount == diffrentAmt && diffrentAmt > 0)
                                {
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Nothing is left to cover, so no cash voucher stays ticked.
                            for (int r = 0; r < uncategorizedVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = uncategorizedVoucherList[r];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }



                    // The paid label holds item-voucher deductions plus whatever the fill loop
                    // counted. Cash vouchers in this path make no entries in lstDYvoucher.
                    lblpaidAmt.Text = alreadyVoucherAmt.ToString("N2");
                    lblunpaidAmt.Text = (dueAmt - alreadyVoucherAmt).ToString("N2");
                    // Each ticked row of lstThisTicket counts once, so split child vouchers
                    // sharing a couponCode count separately.
                    lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count().ToString();
                    return;
                    #endregion
                }
                else
                {
                    // With no activities for this PayType, each type "3" and type "1" voucher
                    // deducts one unit of its ItemSKU. Cash vouchers then fill the rest.
                    lstDYvoucher.Clear();
                    // The result is ordered by ChildCoupon before and after the type filter. The
                    // final order decides which vouchers claim units first.
                    List<CouponMaster> lstVoucher = lstThisTicket.FindAll(p => p.check).OrderBy(p => p.ChildCoupon).ToList().FindAll(p => p.couponTypeExend == "3").OrderBy(p => p.ChildCoupon).ToList();
                    // Every type "3" voucher here takes exactly one unit of its ItemSKU, with no
                    // activity limit or category ordering.
                    if (lstVoucher != null && lstVoucher.Count > 0)
                    {
                        for (int i = 0; i < lstVoucher.Count; i++)
                        {
                            CouponMaster item = lstVoucher[i];
                            // The lines come from lstSalesDetail in sale order, unsorted, so the
                            // price used is the first matching line's SellingPrice.
                            List<SalesDetailMaster> lstItem = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.ItemSKU);
                            // The shared lstDYvoucher is keyed by item code, so several type "3"
                            // vouchers on one SKU build up a single entry unit by unit.
                            DYvoucherMaster dyVoucher = lstDYvoucher.Find(p => p.ItemCode == item.ItemSKU);
                            if (lstItem != null && lstItem.Count > 0)
                            {
                                decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                // Example: four units sold and two vouchers for the SKU. The first
                                // voucher creates a one-unit entry, and the second raises it to 2
                                // units with status "0".
                                if (dyVoucher != null && !string.IsNullOrEmpty(dyVoucher.ItemCode) && dyVoucher.SalesQty < saleQty)
                                {
                                    dyVoucher.SalesQty = dyVoucher.SalesQty + 1;
                                    dyVoucher.DeductedAmt = dyVoucher.DeductedAmt + lstItem[0].SellingPrice;
                                    dyVoucher.DuctedStatus = dyVoucher.SalesQty == saleQty ? "1" : "0";
                                }
                                else if ((dyVoucher != null ? dyVoucher.SalesQty : 0) < saleQty)
                                {
                                    DYvoucherMaster newDyVoucher = new DYvoucherMaster();
                                    newDyVoucher.ItemCode = lstItem[0].ItemCode;
                                    newDyVoucher.SalesQty = 1;
                                    newDyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                    newDyVoucher.DuctedStatus = saleQty == newDyVoucher.SalesQty ? "1" : "0";
                                    newDyVoucher.DeductedAmt = lstItem[0].SellingPrice;
                                    newDyVoucher.ActivityName = null;
                                    lstDYvoucher.Add(newDyVoucher);
                                }
                                else
                                {
                                    // The entry already covers every unit sold, so this voucher
                                    // has nothing left to take and is unticked.
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                            }
                            else
                            {
                                // The SKU is not among the P, S or J lines, so the voucher deducts
                                // nothing.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }
                        }
                    }
                    // This total is the starting point for the type "1" pass. It is summed again
                    // after that pass.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);

                    // This snapshot is taken after the type "3" pass, so vouchers unticked there
                    // are excluded here.
                    List<CouponMaster> lstThisTicketNew = lstThisTicket.FindAll(p => p.check);
                    // These vouchers keep lstThisTicket's order. Type "3" vouchers, handled first,
                    // claim shared SKUs before any type "1" voucher.
                    List<CouponMaster> lstType1Voucher = lstThisTicketNew.FindAll(p => p.couponTypeExend == "1");
                    if (lstType1Voucher != null && lstType1Voucher.Count > 0)
                    {
                        // Type "1" vouchers may extend the entries type "3" vouchers made for the
                        // same SKU, one unit each, up to the quantity sold.
                        for (int i = 0; i < lstType1Voucher.Count; i++)
                        {
                            CouponMaster item = lstType1Voucher[i];
                            List<SalesDetailMaster> lstItem = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.ItemSKU);
                            DYvoucherMaster dyVoucher = lstDYvoucher.Find(p => p.ItemCode == item.ItemSKU);
                            if (lstItem != null && lstItem.Count > 0)
                            {
                                // saleQty pools every deductible line of the SKU, so units sold on
                                // separate lines count toward one limit.
                                decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                if (dyVoucher != null && !string.IsNullOrEmpty(dyVoucher.ItemCode) && dyVoucher.SalesQty < saleQty)
                                {
                                    dyVoucher.SalesQty = dyVoucher.SalesQty + 1;
                                    dyVoucher.DeductedAmt = dyVoucher.DeductedAmt + lstItem[0].SellingPrice;
                                    dyVoucher.DuctedStatus = dyVoucher.SalesQty == saleQty ? "1" : "0";
                                }
                                else if ((dyVoucher != null ? dyVoucher.SalesQty : 0) < saleQty)
                                {
                                    DYvoucherMaster newDyVoucher = new DYvoucherMaster();
                                    newDyVoucher.ItemCode = lstItem[0].ItemCode;
                                    newDyVoucher.SalesQty = 1;
                                    newDyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                    newDyVoucher.DuctedStatus = saleQty == newDyVoucher.SalesQty ? "1" : "0";
                                    newDyVoucher.DeductedAmt = lstItem[0].SellingPrice;
                                    newDyVoucher.ActivityName = null;
                                    lstDYvoucher.Add(newDyVoucher);
                                }
                                else
                                {
                                    // The SKU's units are already all covered by earlier vouchers,
                                    // so this one is unticked.
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                            }
                            else
                            {
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }
                        }
                    }
                    // This is the total the cash fill loop compares with orderTotalAmt.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);

                    // This list is built from the snapshot, so a cash voucher is in it only if it
                    // was ticked before the item-voucher passes.
                    List<CouponMaster> currVoucherList = lstThisTicketNew.FindAll(p => p.couponTypeExend == "2");
                    if (currVoucherList != null && currVoucherList.Count > 0)
                    {
                        // Only the part of orderTotalAmt the item vouchers left uncovered can be
                        // filled. At zero or below, every cash voucher is unticked in the else
                        // part.
                        decimal diffrentAmt = orderTotalAmt - alreadyVoucherAmt;
                        if (diffrentAmt > 0)
                        {
                            for (int r = 0; r < currVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = currVoucherList[r];
                                // Cash vouchers are all unticked before the fill, so a voucher the
                                // loop never reaches ends up unticked.
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            // Filling follows the snapshot's order in lstThisTicket, since this
                            // list is not sorted.
                            for (int r = 0; r < currVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = currVoucherList[r];
                                decimal discrount = DataParse.GetDecimal(currVoucher.discount, 2);
                                // Example: 35 left with vouchers of 20 and 40. The 20 is used in
                                // full, leaving 15. The 40 then adds 15 and stops the loop.
                                if (discrount > diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + diffrentAmt;
                                    break;
                                }
                                else if (discrount < diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    diffrentAmt = diffrentAmt - discrount;
                                }
                                else if (discrount == diffrentAmt && diffrentAmt > 0)
                                {
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int r = 0; r < currVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = currVoucherList[r];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }

                    // The unpaid figure is dueAmt minus this total, while the fill above measured
                    // against orderTotalAmt.
                    lblpaidAmt.Text = alreadyVoucherAmt.ToString("N2");
                    lblunpaidAmt.Text = (dueAmt - alreadyVoucherAmt).ToString("N2");
                    lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count().ToString();

                    return;
                }

            }
            else
            {
                // For any PayType other than "D", there is no type "3" stage. Type "1" vouchers
                // use couponItemType "1" activities, and cash vouchers follow as in the "D"
                // branch.
                List<CouponMaster> bugouXuanVoucher = new List<CouponMaster>();
                // As in the "D" branch, dueAmt is used only for the unpaid label.
                decimal dueAmt = DataParse.GetDecimal(lbldueAmt.Text);
                decimal alreadyVoucherAmt = 0;
                // Activities are filtered on ActivityType equal to PayType exactly, without the
                // case-insensitive match used to choose this branch.
                List<ActivityMaster> lstActivity = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayType).ToList() : null;
                if (lstActivity != null && lstActivity.Count > 0)
                {
                    lstDYvoucher.Clear();
                    lstDYcategory.Clear();
                    // This snapshot is taken before any voucher is processed here. The "D" branch
                    // takes its snapshot after the type "3" stage.
                    List<CouponMaster> lstThisTicketNew = lstThisTicket.FindAll(p => p.check);
                    // Ticked type "1" vouchers, in ChildCoupon order, so earlier child coupons
                    // claim items first.
                    List<CouponMaster> lstVoucher = lstThisTicketNew.FindAll(p => p.couponTypeExend == "1").OrderBy(p => p.ChildCoupon).ToList();
                    // Type "1" vouchers are matched only against couponItemType "1" activities, as
                    // in the "D" branch.
                    List<ActivityMaster> lstCategoryActivity = lstActivity.FindAll(p => p.couponItemType == "1");
                    if (lstVoucher != null && lstVoucher.Count > 0)
                    {
                        // Counting runs only when more than one type "1" voucher is ticked. The
                        // counts start from the list cleared above.
                        for (int i = 0; lstVoucher.Count > 1 && i < lstVoucher.Count; i++)
                        {
                            CouponMaster VoucherItem = lstVoucher[i];
                            string activName = string.Format("{0}", VoucherItem.coponActivityId).Trim();
                            List<ActivityMaster> lstItemAct = lstCategoryActivity.FindAll(p => p.ActivityName.Trim().Trim() == activName);
                            if (lstItemAct != null && lstItemAct.Count > 0)
                            {
                                // Each matched voucher adds 1 to every category of its activity.
                                // Two vouchers of one activity therefore make all of its
                                // categories contested.
                                foreach (CategoryMaster prom in lstItemAct[0].lstActivityCategory)
                                {
                                    List<DYvoucherCategoryMaster> temp = lstDYcategory.FindAll(p => p.VoucherCateCode == prom.CateCode);
                                    if (temp != null && temp.Count > 0)
                                    {
                                        temp[0].VoucherCount = temp[0].VoucherCount + 1;
                                    }
                                    else
                                    {
                                        DYvoucherCategoryMaster newCateItem = new DYvoucherCategoryMaster();
                                        newCateItem.VoucherCateCode = prom.CateCode;
                                        newCateItem.VoucherCount = 1;
                                        lstDYcategory.Add(newCateItem);
                                    }
                                }
                            }
                        }
                        // Vouchers run in ChildCoupon order against the shared lstDYvoucher, so
                        // earlier child coupons claim items first.
                        for (int i = 0; i < lstVoucher.Count; i++)
                        {
                            CouponMaster item = lstVoucher[i];
                            string activName = string.Format("{0}", item.coponActivityId).Trim();
                            List<ActivityMaster> lstItemAct = lstCategoryActivity.FindAll(p => p.ActivityName.Trim() == activName);
                            if (lstItemAct != null && lstItemAct.Count > 0)
                            {
                                // Categories with a count above 1 are the ones two or more ticked
                                // type "1" vouchers compete for.
                                List<DYvoucherCategoryMaster> lstVoucherCate = lstDYcategory != null && lstDYcategory.Count > 0 ? lstDYcategory.FindAll(p => p.VoucherCount > 1).ToList() : null;
                                // A new per-voucher list, so each voucher's limit starts from
                                // zero.
                                List<DYvoucherMaster> LstDyVoucherMst = new List<DYvoucherMaster>();
                                ActivityMaster currAct = lstItemAct[0];
                                bool hasSharedCategory = false;
                                List<CategoryMaster> selectCategory = new List<CategoryMaster>();
                                if (lstVoucherCate != null && lstVoucherCate.Count > 0)
                                {
                                    foreach (CategoryMaster items in currAct.lstActivityCategory)
                                    {
                                        DYvoucherCategoryMaster temp = lstVoucherCate.Find(c => c.VoucherCateCode == items.CateCode);
                                        if (temp != null && temp.VoucherCount > 1)
                                        {
                                            selectCategory.Add(items);
                                            hasSharedCategory = true;
                                        }
                                    }
                                }
                                string SaleType = currAct.deductType;
                                // Only P, S and J lines, sorted by ascending SellingAmt, so index
                                // 0 is always the cheapest line of a matched item.
                                List<SalesDetailMaster> lstSaleDitail = lstSalesDetail.FindAll(p => p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J").OrderBy(p => p.SellingAmt).ToList();
                                List<CategoryMaster> actItmeList = new List<CategoryMaster>();
                                actItmeList = currAct.lstActivityCategory.OrderByDescending(p => p.qty).ToList();

                                // Max and Min need at least one category on the activity, or they
                                // throw.
                                decimal maxqty = actItmeList.Max(p => p.qty);
                                decimal Minqty = actItmeList.Min(p => p.qty);

                                // Contested categories get the high sort keys and uncontested ones
                                // on the sale get low keys, so uncontested items are claimed
                                // first.
                                if (hasSharedCategory)
                                {
                                    actItmeList.Clear();
                                    foreach (CategoryMaster currItem in currAct.lstActivityCategory)
                                    {
                                        CategoryMaster tempObItem = selectCategory.Find(t => t.CateCode == currItem.CateCode);
                                        List<SalesDetailMaster> matchCategory = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                        List<CategoryMaster> lstTemp = actItmeList.FindAll(p => p.CateCode == currItem.CateCode);
                                        // The same contested-category sort keys as above. Here an
                                        // unmatched category is added whenever it is not already
                                        // listed.
                                        if (tempObItem != null && tempObItem.CateCode != "" && !String.IsNullOrEmpty(tempObItem.CateCode))
                                        {
                                            if (matchCategory != null && matchCategory.Count > 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    // Example: contested, qty 1, cheapest SellingAmt 15,
                                                    // giving 15 + 99999999 + 1 = 100000015. That sorts
                                                    // after every contested category with qty above 1
                                                    // and a positive amount.
                                                    currItem.price = currItem.qty > 1 ? 99999999 - matchCategory[0].SellingAmt * 10 * currItem.qty : matchCategory[0].SellingAmt + 99999999 + currItem.qty;
                                                    actItmeList.Add(currItem);
                                                }
                                            }
                                            else if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                currItem.price = 9999999;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                        else
                                        {
                                            if (matchCategory != null && matchCategory.Count > 0)
                                            {
                                                if (lstTemp == null || lstTemp.Count <= 0)
                                                {
                                                    // Example: uncontested, cheapest SellingAmt 12, qty
                                                    // 3, giving key 15. Such categories are tried in
                                                    // ascending order of amount plus qty.
                                                    currItem.price = matchCategory[0].SellingAmt + currItem.qty;
                                                    actItmeList.Add(currItem);
                                                }
                                            }
                                            else if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                // An uncontested category absent from the sale is
                                                // keyed 9999998 and adds no entry in the loop below.
                                                currItem.price = 9999998;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                    }
                                    // Ascending order of the keys. CategoryMaster price fields
                                    // keep the keys after this call.
                                    actItmeList = actItmeList.OrderBy(p => p.price).ToList();
                                }
                                else if (maxqty == Minqty)
                                {
                                    // With equal qty and nothing contested, categories are ordered
                                    // by their cheapest line's SellingAmt.
                                    actItmeList.Clear();
                                    foreach (CategoryMaster currItem in currAct.lstActivityCategory)
                                    {
                                        List<SalesDetailMaster> matchCategory = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                        List<CategoryMaster> lstTemp = actItmeList.FindAll(p => p.CateCode == currItem.CateCode);
                                        if (matchCategory != null && matchCategory.Count > 0)
                                        {
                                            if (lstTemp == null || lstTemp.Count <= 0)
                                            {
                                                currItem.price = matchCategory[0].SellingAmt;
                                                actItmeList.Add(currItem);
                                            }
                                        }
                                        else if (lstTemp == null || lstTemp.Count <= 0)
                                        {
                                            // An absent category is keyed 9999999 and goes last.
                                            currItem.price = 9999999;
                                            actItmeList.Add(currItem);
                                        }
                                    }
                                    actItmeList = actItmeList.OrderBy(p => p.price).ToList();
                                }
                                // ActCount caps entries under deductType "0" and units otherwise.
                                // At 0 or less, nothing is taken and the voucher is unticked.
                                int ActCount = DataParse.GetInt(currAct.ActivityAmt);
                                bool addFlag = false;
                                for (int r = 0; actItmeList != null && r < actItmeList.Count; r++)
                                {
                                    CategoryMaster currItem = actItmeList[r];
                                    List<SalesDetailMaster> lstItem = lstSaleDitail.FindAll(p => p.ItemCode == currItem.CateCode);
                                    // This entry may come from an earlier voucher in this same
                                    // stage, so vouchers can share an item's units without
                                    // covering any unit twice.
                                    DYvoucherMaster acvitivItem = lstDYvoucher.Find(p => p.ItemCode == currItem.CateCode);
                                    // This deductType comparison ignores case, unlike the "D"
                                    // branch.
                                    if (string.Compare(SaleType, "0", true) == 0)
                                    {
                                        // Counts entries, not units. Example: ActCount 1 lets the
                                        // voucher touch only the first item in the order.
                                        if (LstDyVoucherMst.Count >= ActCount)
                                            break;
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            // saleQty pools all deductible lines of the item.
                                            decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                            if (acvitivItem != null && !string.IsNullOrEmpty(acvitivItem.ItemCode) && acvitivItem.SalesQty < saleQty)
                                            {
                                                addFlag = true;
                                                // Example: saleQty 3, 1 covered, qty 4. Since 4 > 2,
                                                // the 2 remaining units are added and the entry is
                                                // closed with status "1".
                                                if (currItem.qty > saleQty - acvitivItem.SalesQty)
                                                {
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * (saleQty - acvitivItem.SalesQty);
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + (saleQty - acvitivItem.SalesQty);
                                                }
                                                else
                                                {
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * currItem.qty;
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + currItem.qty;
                                                }
                                                acvitivItem.DuctedStatus = acvitivItem.SalesQty == saleQty ? "1" : "0";
                                                // The shared entry counts as one entry toward this
                                                // voucher's limit.
                                                LstDyVoucherMst.Add(acvitivItem);
                                            }
                                            else if ((acvitivItem != null ? acvitivItem.SalesQty : 0) < saleQty)
                                            {
                                                addFlag = true;
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // The smaller of the category qty and the units
                                                // sold. Example: qty 1 and saleQty 3 give 1 unit,
                                                // status "0".
                                                dyVoucher.SalesQty = currItem.qty >= saleQty ? saleQty : currItem.qty < saleQty ? currItem.qty : 1;
                                                dyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                                dyVoucher.DuctedStatus = saleQty == dyVoucher.SalesQty ? "1" : "0";
                                                dyVoucher.DeductedAmt = dyVoucher.SalesQty * lstItem[0].SellingPrice;
                                                dyVoucher.DeductedTotal = saleQty;
                                                dyVoucher.ActivityName = activName;
                                                lstDYvoucher.Add(dyVoucher);
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Units this voucher has taken so far, including those it
                                        // added to other vouchers' entries.
                                        decimal selectQty = LstDyVoucherMst.Sum(p => p.SalesQty);
                                        if (selectQty >= ActCount)
                                            break;
                                        // Example: ActCount 5 with 2 units taken leaves diffNum 3.
                                        decimal diffNum = ActCount - selectQty;
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                            if (acvitivItem != null && !string.IsNullOrEmpty(acvitivItem.ItemCode) && acvitivItem.SalesQty < saleQty)
                                            {
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                addFlag = true;
                                                // Example: diffNum 3, saleQty 4, 3 covered. Since 3
                                                // > 1, one unit is taken and the shared entry is
                                                // closed.
                                                if (diffNum > saleQty - acvitivItem.SalesQty)
                                                {
                                                    dyVoucher.SalesQty = saleQty - acvitivItem.SalesQty;
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * (saleQty - acvitivItem.SalesQty);
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + (saleQty - acvitivItem.SalesQty);
                                                }
                                                else
                                                {
                                                    dyVoucher.SalesQty = diffNum;
                                                    acvitivItem.DeductedAmt = acvitivItem.DeductedAmt + lstItem[0].SellingPrice * diffNum;
                                                    acvitivItem.SalesQty = acvitivItem.SalesQty + diffNum;
                                                }
                                                acvitivItem.DuctedStatus = acvitivItem.SalesQty == saleQty ? "1" : "0";
                                                // Only the tally entry joins this voucher's list.
                                                // The money stays on the shared entry in
                                                // lstDYvoucher.
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                            else if ((acvitivItem != null ? acvitivItem.SalesQty : 0) < saleQty)
                                            {
                                                addFlag = true;
                                                DYvoucherMaster dyVoucher = new DYvoucherMaster();
                                                dyVoucher.ItemCode = lstItem[0].ItemCode;
                                                // The smaller of the allowance and the units sold.
                                                // Example: diffNum 5 and saleQty 2 give 2 units,
                                                // status "1".
                                                dyVoucher.SalesQty = diffNum >= saleQty ? saleQty : diffNum < saleQty ? diffNum : 1;
                                                dyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                                dyVoucher.DuctedStatus = saleQty == dyVoucher.SalesQty ? "1" : "0";
                                                dyVoucher.DeductedAmt = dyVoucher.SalesQty * lstItem[0].SellingPrice;
                                                dyVoucher.DeductedTotal = saleQty;
                                                dyVoucher.ActivityName = activName;
                                                lstDYvoucher.Add(dyVoucher);
                                                LstDyVoucherMst.Add(dyVoucher);
                                            }
                                        }
                                    }
                                }
                                // The match is by couponCode plus ChildSeq, so each child voucher
                                // is ticked or unticked on its own.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = addFlag;
                            }
                            else
                            {
                                // A voucher whose activity is not a couponItemType "1" activity
                                // takes one unit of its ItemSKU. The lines are in sale order,
                                // unsorted.
                                List<SalesDetailMaster> lstItem = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.ItemSKU);
                                // Found by ItemSKU in the shared list, so such a voucher can add
                                // to an activity voucher's entry for the same code.
                                DYvoucherMaster dyVoucher = lstDYvoucher.Find(p => p.ItemCode == item.ItemSKU);
                                if (lstItem != null && lstItem.Count > 0)
                                {
                                    decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                    if (dyVoucher != null && !string.IsNullOrEmpty(dyVoucher.ItemCode) && dyVoucher.SalesQty < saleQty)
                                    {
                                        // One unit is added at the first matching line's
                                        // SellingPrice, and the entry closes when it reaches the
                                        // quantity sold.
                                        dyVoucher.SalesQty = dyVoucher.SalesQty + 1;
                                        dyVoucher.DeductedAmt = dyVoucher.DeductedAmt + lstItem[0].SellingPrice;
                                        dyVoucher.DuctedStatus = dyVoucher.SalesQty == saleQty ? "1" : "0";
                                    }
                                    else if ((dyVoucher != null ? dyVoucher.SalesQty : 0) < saleQty)
                                    {
                                        // A new one-unit entry without an activity name.
                                        DYvoucherMaster newDyVoucher = new DYvoucherMaster();
                                        newDyVoucher.ItemCode = lstItem[0].ItemCode;
                                        newDyVoucher.SalesQty = 1;
                                        newDyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                        newDyVoucher.DuctedStatus = saleQty == newDyVoucher.SalesQty ? "1" : "0";
                                        newDyVoucher.DeductedAmt = lstItem[0].SellingPrice;
                                        newDyVoucher.ActivityName = null;
                                        lstDYvoucher.Add(newDyVoucher);
                                    }
                                    else
                                    {
                                        // Every unit is already covered, so the voucher is
                                        // unticked.
                                        lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                    }
                                }
                                else
                                {
                                    // The SKU has no P, S or J line, so the voucher is unticked.
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                            }
                        }
                    }
                    // This sum is what the cash stages compare with orderTotalAmt.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);

                    // couponItemType "0" activities give the categories cash vouchers can be spent
                    // on. With none, the simple fill below is used.
                    List<ActivityMaster> lstType2Activity = lstActivity.FindAll(p => p.couponItemType == "0");

                    if (lstType2Activity != null && lstType2Activity.Count > 0)
                    {
                        // In this branch, cash vouchers are spread in ChildCoupon order.
                        List<CouponMaster> currVoucherList = lstThisTicketNew.FindAll(p => p.couponTypeExend == "2").OrderBy(p => p.ChildCoupon).ToList();
                        // This total is computed but never used in the allocation below.
                        decimal voucherAmount = currVoucherList.Sum(p => DataParse.GetDecimal(p.discount));
                        if (currVoucherList != null && currVoucherList.Count > 0)
                        {
                            // Cash vouchers are spread only if orderTotalAmt is not yet covered.
                            // Otherwise every one is queued for unticking.
                            if (orderTotalAmt - alreadyVoucherAmt > 0)
                            {
                                #region 重新匹配活动
                                // lstDYcategory is cleared once more and refilled with
                                // category-to-activity data for the cash vouchers.
                                lstDYcategory.Clear();
                                // Each voucher's activity is registered once, in ChildCoupon order
                                // of the vouchers.
                                foreach (CouponMaster currVoucher in currVoucherList)
                                {
                                    string activName = string.Format("{0}", currVoucher.coponActivityId).Trim();
                                    bool isActiTem = false;
                                    // A search of every category's activity list, by trimmed name,
                                    // tells whether this activity has already been registered.
                                    for (int h = 0; lstDYcategory != null && h < lstDYcategory.Count; h++)
                                    {
                                        List<DYvoucherData> lstActivName = lstDYcategory[h].lstActivityData.FindAll(p => p.ActivityName.Trim() == activName);
                                        if (lstActivName != null && lstActivName.Count > 0)
                                        {
                                            isActiTem = true;
                                            break;
                                        }
                                    }
                                    if (!isActiTem)
                                    {
                                        // Each ticked type "2" voucher needs a couponItemType "0"
                                        // activity of the same trimmed name, or Find returns null
                                        // and this loop throws.
                                        foreach (CategoryMaster activCate in lstType2Activity.Find(p => p.ActivityName.Trim() == activName).lstActivityCategory)
                                        {
                                            DYvoucherData LstDyVoucherData = new DYvoucherData();
                                            // The category row for this code, if an earlier
                                            // activity created one.
                                            DYvoucherCategoryMaster temp = lstDYcategory.Find(p => p.VoucherCateCode == activCate.CateCode);
                                            if (temp != null && !string.IsNullOrEmpty(temp.VoucherCateCode))
                                            {
                                                // Another activity claims this code, so it becomes
                                                // contested and the new activity goes to the front
                                                // of its list.
                                                temp.VoucherCount = temp.VoucherCount + 1;
                                                LstDyVoucherData.ActivityName = activName;
                                                temp.lstActivityData.Insert(0, LstDyVoucherData);
                                            }
                                            else
                                            {
                                                DYvoucherCategoryMaster newCateItem = new DYvoucherCategoryMaster();
                                                newCateItem.VoucherCateCode = activCate.CateCode;
                                                newCateItem.VoucherCount = 1;
                                                // Codes of two characters or fewer are flagged. Sale
                                                // lines are also matched on their first two
                                                // characters below.
                                                newCateItem.isDaType = activCate.CateCode.Length > 2 ? false : true;
                                                LstDyVoucherData.ActivityName = activName;
                                                List<DYvoucherData> lstData = new List<DYvoucherData>();
                                                lstData.Add(LstDyVoucherData);
                                                newCateItem.lstActivityData = lstData;
                                                lstDYcategory.Add(newCateItem);
                                            }
                                        }
                                    }
                                }

                                // Single-claimed categories are spent first. Contested ones get
                                // only what remains of a voucher.
                                List<DYvoucherCategoryMaster> lstSiglerCate = lstDYcategory.FindAll(p => p.VoucherCount == 1);
                                List<SalesDetailMaster> lstSalesSite = new List<SalesDetailMaster>();
                                List<DYvoucherCategoryMaster> lstMulCate = lstDYcategory.FindAll(p => p.VoucherCount > 1);
                                List<SalesDetailMaster> lstSalesMulSite = new List<SalesDetailMaster>();
                                // Every sale line is considered, whatever its MeasureFlag.
                                foreach (SalesDetailMaster item in lstSalesDetail)
                                {
                                    bool addFlag = false;
                                    // The same partial-deduction exclusion as in the "D" branch.
                                    // Item codes with any partially deducted entry get nothing
                                    // more from cash vouchers.
                                    List<DYvoucherMaster> lstSingerItem = lstDYvoucher.FindAll(p => p.ItemCode == item.ItemCode && p.DeductedAmt != decimal.Round(p.SalesQty * p.SellingPrice, 2));
                                    // A line joins a pool only if no entry for its item is partly
                                    // deducted.
                                    if (lstSingerItem == null || lstSingerItem.Count <= 0)
                                    {
                                        List<DYvoucherCategoryMaster> temp = lstSiglerCate.FindAll(l => l.VoucherCateCode == item.cateCode);
                                        if (temp != null && temp.Count > 0)
                                        {
                                            addFlag = true;
                                            lstSalesSite.Add(item);
                                        }
                                        else
                                        {
                                            // Every sale line's cateCode must have at least two
                                            // characters, or Substring throws.
                                            string daType = item.cateCode.Substring(0, 2);
                                            List<DYvoucherCategoryMaster> lstPrefixCate = lstSiglerCate.FindAll(l => l.VoucherCateCode == daType);
                                            if (lstPrefixCate != null && lstPrefixCate.Count > 0)
                                            {
                                                addFlag = true;
                                                lstSalesSite.Add(item);
                                            }
                                        }
                                    }
                                    // A line not taken by the single pool may join the multi pool,
                                    // keeping one line per item code.
                                    if (!addFlag)
                                    {
                                        List<SalesDetailMaster> lstMulSiDe = lstSalesMulSite.FindAll(p => p.ItemCode == item.ItemCode);
                                        if (lstSingerItem == null || lstSingerItem.Count <= 0)
                                        {
                                            List<DYvoucherCategoryMaster> temp = lstMulCate.FindAll(l => l.VoucherCateCode == item.cateCode);
                                            if (temp != null && temp.Count > 0)
                                            {
                                                if (lstMulSiDe == null || lstMulSiDe.Count <= 0)
                                                    lstSalesMulSite.Add(item);
                                            }
                                            else
                                            {
                                                // Prefix match against contested codes, under the
                                                // same two-character precondition.
                                                string daType = item.cateCode.Substring(0, 2);
                                                List<DYvoucherCategoryMaster> lstPrefixCate = lstMulCate.FindAll(l => l.VoucherCateCode == daType);
                                                if (lstPrefixCate != null && lstPrefixCate.Count > 0)
                                                {
                                                    if (lstMulSiDe == null || lstMulSiDe.Count <= 0)
                                                        lstSalesMulSite.Add(item);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Cash vouchers spend in ChildCoupon order, so earlier child
                                // coupons take the cheaper-to-reach lines first.
                                foreach (CouponMaster currVoucher in currVoucherList)
                                {
                                    // discrount is the amount the voucher has left. bugouXuan
                                    // keeps the face value for the "used at all" test.
                                    decimal discrount = DataParse.GetDecimal(currVoucher.discount);
                                    decimal bugouXuan = DataParse.GetDecimal(currVoucher.discount);
                                    string activName = string.Format("{0}", currVoucher.coponActivityId).Trim();
                                    List<string> lstActCode = new List<string>();
                                    // Collects this voucher's activity's single-claimed categories
                                    // by trimmed name.
                                    for (int y = 0; lstSiglerCate != null && y < lstSiglerCate.Count; y++)
                                    {
                                        List<DYvoucherData> lstActivName = lstSiglerCate[y].lstActivityData.FindAll(p => p.ActivityName.Trim() == activName);
                                        if (lstActivName != null && lstActivName.Count > 0)
                                        {
                                            string cateCode = lstSiglerCate[y].VoucherCateCode;
                                            lstActCode.Add(cateCode);
                                        }
                                    }

                                    // The single-pool lines of those categories, grouped by code.
                                    List<SalesDetailMaster> lstMatch = new List<SalesDetailMaster>();
                                    for (int i = 0; lstActCode != null && i < lstActCode.Count; i++)
                                    {
                                        string cateCode = lstActCode[i];
                                        List<SalesDetailMaster> currItems = lstSalesSite.FindAll(p => p.cateCode == cateCode);
                                        for (int j = 0; currItems != null && j < currItems.Count; j++)
                                        {
                                            lstMatch.Add(currItems[j]);
                                        }
                                    }
                                    // Walks the lines until the voucher is used up or the lines
                                    // run out.
                                    for (int i = 0; lstMatch != null && i < lstMatch.Count; i++)
                                    {
                                        SalesDetailMaster currItmes = lstMatch[i];
                                        if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                        {
                                            // Open entries for this item, whether from item
                                            // vouchers or from earlier cash vouchers, are topped
                                            // up before any new entry.
                                            List<DYvoucherMaster> myVouvher = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList();
                                            for (int d = 0; myVouvher != null && d < myVouvher.Count; d++)
                                            {
                                                DYvoucherMaster discounteItem = myVouvher[d];
                                                // Example: price 6.00, line qty 3, 8.00 deducted.
                                                // The gap is 18.00 - 8.00 = 10.00.
                                                decimal freeNum = decimal.Round(discounteItem.SellingPrice * currItmes.SalesQty, 2) - discounteItem.DeductedAmt;
                                                // Larger voucher: the gap is filled, the entry is
                                                // closed, and the remainder goes on.
                                                if (discrount > freeNum && discrount > 0)
                                                {
                                                    discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                    discounteItem.DuctedStatus = "1";
                                                    discrount = discrount - freeNum;
                                                    discounteItem.SalesQty = currItmes.SalesQty == discounteItem.SalesQty ? discounteItem.SalesQty : discounteItem.SalesQty + 1;
                                                    break;
                                                }
                                                else if (discrount < freeNum && discrount > 0)
                                                {
                                                    // Smaller voucher: all of it goes into the entry,
                                                    // and the remainder falls to zero or below, so
                                                    // nothing more is spent.
                                                    discounteItem.DeductedAmt = discounteItem.DeductedAmt + discrount;
                                                    discrount = discrount - freeNum;
                                                }
                                                else if (discrount == freeNum && discrount > 0)
                                                {
                                                    discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                    discounteItem.DuctedStatus = "1";
                                                    discounteItem.SalesQty = currItmes.SalesQty;
                                                    discrount = discrount - freeNum;
                                                    break;
                                                }
                                            }
                                        }
                                        // The full value of the item's lines and what has been
                                        // deducted for it decide whether a new entry is still
                                        // needed.
                                        decimal discountNeed = lstSalesDetail.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                        decimal SalesAmt = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                        decimal itemAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);

                                        // The whole line is covered and the walk goes on to the
                                        // next line.
                                        if (discrount > itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                        {
                                            DYvoucherMaster newEntry = new DYvoucherMaster();
                                            newEntry.ItemCode = currItmes.ItemCode;
                                            newEntry.SalesQty = currItmes.SalesQty;
                                            newEntry.SellingPrice = currItmes.SellingPrice;
                                            newEntry.DuctedStatus = "1";
                                            newEntry.DeductedAmt = itemAmt;
                                            newEntry.ActivityName = activName;
                                            discrount = discrount - newEntry.DeductedAmt;
                                            lstDYvoucher.Add(newEntry);
                                        }
                                        else if (discrount < itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                        {
                                            // The remainder goes into a partial entry and the walk
                                            // stops.
                                            DYvoucherMaster newEntry = new DYvoucherMaster();
                                            newEntry.ItemCode = currItmes.ItemCode;
                                            newEntry.SalesQty = currItmes.SalesQty;
                                            newEntry.SellingPrice = currItmes.SellingPrice;
                                            newEntry.DuctedStatus = "0";
                                            newEntry.DeductedAmt = discrount;
                                            newEntry.ActivityName = activName;
                                            discrount = discrount - newEntry.DeductedAmt;
                                            lstDYvoucher.Add(newEntry);
                                            break;
                                        }
                                        else if (discrount == itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                        {
                                            DYvoucherMaster newEntry = new DYvoucherMaster();
                                            newEntry.ItemCode = currItmes.ItemCode;
                                            newEntry.SalesQty = currItmes.SalesQty;
                                            newEntry.SellingPrice = currItmes.SellingPrice;
                                            newEntry.DuctedStatus = "1";
                                            newEntry.DeductedAmt = discrount;
                                            newEntry.ActivityName = activName;
                                            discrount = discrount - newEntry.DeductedAmt;
                                            lstDYvoucher.Add(newEntry);
                                            break;
                                        }
                                    }
                                    // Any amount left after the single-claimed categories is spent
                                    // on contested ones.
                                    if (discrount > 0)
                                    {
                                        List<string> lstMulActCode = new List<string>();
                                        for (int y = 0; lstMulCate != null && y < lstMulCate.Count; y++)
                                        {
                                            // This lookup compares ActivityName without trimming
                                            // it.
                                            List<DYvoucherData> lstActivName = lstMulCate[y].lstActivityData.FindAll(p => p.ActivityName == activName);
                                            if (lstActivName != null && lstActivName.Count > 0)
                                            {
                                                string cateCode = lstMulCate[y].VoucherCateCode;
                                                List<string> code = lstMulActCode.FindAll(p => p == cateCode);
                                                if (code == null || code.Count <= 0)
                                                {
                                                    lstMulActCode.Add(cateCode);
                                                }
                                            }
                                        }

                                        // One line per item code across the voucher's contested
                                        // categories.
                                        List<SalesDetailMaster> lstMulMatch = new List<SalesDetailMaster>();
                                        for (int i = 0; lstMulActCode != null && i < lstMulActCode.Count; i++)
                                        {
                                            string cateCode = lstMulActCode[i];
                                            List<SalesDetailMaster> currItems = lstSalesMulSite.FindAll(p => p.cateCode == cateCode);
                                            for (int j = 0; currItems != null && j < currItems.Count; j++)
                                            {
                                                SalesDetailMaster item = currItems[j];
                                                // An item already in the match list is not added
                                                // again from another category.
                                                List<SalesDetailMaster> currItmes = lstMulMatch.FindAll(p => p.ItemCode == item.ItemCode);
                                                if (currItmes == null || currItmes.Count <= 0)
                                                {
                                                    lstMulMatch.Add(item);
                                                }
                                            }
                                        }
                                        // Contested lines are spent with the same
                                        // top-up-then-new-entry order.
                                        for (int i = 0; lstMulMatch != null && i < lstMulMatch.Count; i++)
                                        {
                                            SalesDetailMaster currItmes = lstMulMatch[i];
                                            if (lstDYvoucher != null && lstDYvoucher.Count > 0)
                                            {
                                                // Open entries for the item are topped up first.
                                                List<DYvoucherMaster> myVouvher = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode && p.DuctedStatus == "0").ToList();
                                                for (int d = 0; myVouvher != null && d < myVouvher.Count; d++)
                                                {
                                                    DYvoucherMaster discounteItem = myVouvher[d];
                                                    // The gap uses the representative line's quantity
                                                    // times the entry's price.
                                                    decimal freeNum = decimal.Round(discounteItem.SellingPrice * currItmes.SalesQty, 2) - discounteItem.DeductedAmt;
                                                    if (discrount > freeNum && discrount > 0)
                                                    {
                                                        discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                        discounteItem.DuctedStatus = "1";
                                                        discrount = discrount - freeNum;
                                                        discounteItem.SalesQty = currItmes.SalesQty == discounteItem.SalesQty ? discounteItem.SalesQty : discounteItem.SalesQty + 1;
                                                        break;
                                                    }
                                                    else if (discrount < freeNum && discrount > 0)
                                                    {
                                                        discounteItem.DeductedAmt = discounteItem.DeductedAmt + discrount;
                                                        discrount = discrount - freeNum;
                                                    }
                                                    else if (discrount == freeNum && discrount > 0)
                                                    {
                                                        discounteItem.DeductedAmt = discounteItem.DeductedAmt + freeNum;
                                                        discounteItem.DuctedStatus = "1";
                                                        discounteItem.SalesQty = currItmes.SalesQty;
                                                        discrount = discrount - freeNum;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Covers every line of the item code in
                                            // lstSalesDetail.
                                            decimal discountNeed = lstSalesDetail.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(l => decimal.Round(l.SellingPrice * l.SalesQty, 2));
                                            decimal SalesAmt = lstDYvoucher.FindAll(p => p.ItemCode == currItmes.ItemCode).ToList().Sum(c => c.DeductedAmt);
                                            decimal itemAmt = decimal.Round(currItmes.SellingPrice * currItmes.SalesQty, 2);

                                            // The whole line is taken and the walk goes on.
                                            if (discrount > itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                            {
                                                DYvoucherMaster newEntry = new DYvoucherMaster();
                                                newEntry.ItemCode = currItmes.ItemCode;
                                                newEntry.SalesQty = currItmes.SalesQty;
                                                newEntry.SellingPrice = currItmes.SellingPrice;
                                                newEntry.DuctedStatus = "1";
                                                newEntry.DeductedAmt = itemAmt;
                                                newEntry.ActivityName = activName;
                                                discrount = discrount - newEntry.DeductedAmt;
                                                lstDYvoucher.Add(newEntry);
                                            }
                                            else if (discrount < itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                            {
                                                // The remainder becomes a partial entry that a later
                                                // voucher can top up.
                                                DYvoucherMaster newEntry = new DYvoucherMaster();
                                                newEntry.ItemCode = currItmes.ItemCode;
                                                newEntry.SalesQty = currItmes.SalesQty;
                                                newEntry.SellingPrice = currItmes.SellingPrice;
                                                newEntry.DuctedStatus = "0";
                                                newEntry.DeductedAmt = discrount;
                                                newEntry.ActivityName = activName;
                                                discrount = discrount - newEntry.DeductedAmt;
                                                lstDYvoucher.Add(newEntry);
                                                break;
                                            }
                                            else if (discrount == itemAmt && discrount > 0 && discountNeed - SalesAmt > 0)
                                            {
                                                DYvoucherMaster newEntry = new DYvoucherMaster();
                                                newEntry.ItemCode = currItmes.ItemCode;
                                                newEntry.SalesQty = currItmes.SalesQty;
                                                newEntry.SellingPrice = currItmes.SellingPrice;
                                                newEntry.DuctedStatus = "1";
                                                newEntry.DeductedAmt = discrount;
                                                newEntry.ActivityName = activName;
                                                discrount = discrount - newEntry.DeductedAmt;
                                                lstDYvoucher.Add(newEntry);
                                                break;
                                            }
                                        }
                                        // A cash voucher that deducted nothing is unticked, and
                                        // the remaining cash vouchers are still tried.
                                        if (bugouXuan == discrount)
                                        {
                                            // The voucher deducted nothing in either pool and is
                                            // queued for unticking.
                                            bugouXuanVoucher.Add(currVoucher);
                                            continue;
                                        }
                                        else if (lstMulMatch == null || lstMulMatch.Count <= 0)
                                        {
                                            // Checked only when the voucher spent something yet
                                            // matched no lines in either pool.
                                            if (lstMatch == null || lstMatch.Count <= 0)
                                            {
                                                bugouXuanVoucher.Add(currVoucher);
                                            }
                                        }
                                    }
                                }
                                #endregion
                                // The total now includes every cash-voucher entry from this stage.
                                alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);
                            }
                            else
                            {
                                // orderTotalAmt is already covered, so every cash voucher is
                                // queued.
                                foreach (CouponMaster currVoucher in currVoucherList)
                                {
                                    bugouXuanVoucher.Add(currVoucher);
                                }
                            }
                        }
                        // The queued vouchers are unticked only now, after all the spending is
                        // done.
                        if (bugouXuanVoucher != null && bugouXuanVoucher.Count > 0)
                        {
                            foreach (CouponMaster bugouXuanCoupon in bugouXuanVoucher)
                            {
                                // As in the "D" branch, unticking here matches ChildSeq as well
                                // as couponCode.
                                lstThisTicket.Find(p => p.couponCode == bugouXuanCoupon.couponCode && p.ChildSeq == bugouXuanCoupon.ChildSeq).check = false;
                            }
                        }
                        // Paid is the sum of all entries. Unpaid is dueAmt minus that sum and may
                        // be negative.
                        lblpaidAmt.Text = alreadyVoucherAmt.ToString("N2");
                        lblunpaidAmt.Text = (dueAmt - alreadyVoucherAmt).ToString("N2");
                        lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count().ToString();
                        return;
                    }

                    // Reached only when no couponItemType "0" activity exists. Cash vouchers then
                    // ignore categories.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);
                    // Cash vouchers fill the remainder in ChildCoupon order.
                    List<CouponMaster> uncategorizedVoucherList = lstThisTicketNew.FindAll(p => p.couponTypeExend == "2").OrderBy(p => p.ChildCoupon).ToList();
                    if (uncategorizedVoucherList != null && uncategorizedVoucherList.Count > 0)
                    {
                        // What orderTotalAmt still needs after the type "1" vouchers.
                        decimal diffrentAmt = orderTotalAmt - alreadyVoucherAmt;
                        if (diffrentAmt > 0)
                        {
                            // All cash vouchers are unticked before filling starts.
                            for (int r = 0; r < uncategorizedVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = uncategorizedVoucherList[r];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            // Filling runs in ChildCoupon order until the remainder is met.
                            for (int r = 0; r < uncategorizedVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = uncategorizedVoucherList[r];
                                // The voucher's face value, as returned by DataParse.GetDecimal
                                // with argument 2.
                                decimal discrount = DataParse.GetDecimal(currVoucher.discount, 2);
                                // Larger voucher: only the remainder is counted and filling stops.
                                // Example: 12 owed, voucher 20, so 12 is added.
                                if (discrount > diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + diffrentAmt;
                                    break;
                                }
                                else if (discrount < diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    diffrentAmt = diffrentAmt - discrount;
                                }
                                else if (discrount == diffrentAmt && diffrentAmt > 0)
                                {
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    // This case matches by ChildSeq as well, like the other two
                                    // cases.
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Nothing is owed, so no cash voucher stays ticked.
                            for (int r = 0; r < uncategorizedVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = uncategorizedVoucherList[r];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }

                    // The labels show the item deductions plus the amount the cash vouchers
                    // filled.
                    lblpaidAmt.Text = alreadyVoucherAmt.ToString("N2");
                    lblunpaidAmt.Text = (dueAmt - alreadyVoucherAmt).ToString("N2");
                    lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count().ToString();
                    return;
                }
                else
                {
                    // With no activities, type "1" vouchers each deduct one unit of their ItemSKU,
                    // then cash vouchers fill the rest of orderTotalAmt.
                    lstDYvoucher.Clear();
                    // A snapshot of ticked rows in ChildCoupon order, taken before the type "1"
                    // pass unticks any voucher.
                    List<CouponMaster> lstThisTicketNew = lstThisTicket.FindAll(p => p.check).OrderBy(p => p.ChildCoupon).ToList();
                    // Type "1" vouchers in ChildCoupon order, so earlier child coupons claim an
                    // SKU's units first.
                    List<CouponMaster> lstNewOther = lstThisTicketNew.FindAll(p => p.couponTypeExend == "1").OrderBy(p=>p.ChildCoupon).ToList();
                    if (lstNewOther != null && lstNewOther.Count > 0)
                    {
                        // Each voucher takes one unit of its ItemSKU, up to the quantity sold.
                        for (int i = 0; i < lstNewOther.Count; i++)
                        {
                            CouponMaster item = lstNewOther[i];
                            // Only P, S and J lines in sale order. lstItem[0] is the first
                            // matching line.
                            List<SalesDetailMaster> lstItem = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.ItemSKU);
                            DYvoucherMaster dyVoucher = lstDYvoucher.Find(p => p.ItemCode == item.ItemSKU);
                            // A voucher whose SKU has no deductible line is unticked in the else
                            // part.
                            if (lstItem != null && lstItem.Count > 0)
                            {
                                decimal saleQty = lstItem.Sum(p => p.SalesQty);
                                // Example: two units sold and an entry of 1. This voucher adds the
                                // second unit and closes the entry.
                                if (dyVoucher != null && !string.IsNullOrEmpty(dyVoucher.ItemCode) && dyVoucher.SalesQty < saleQty)
                                {
                                    dyVoucher.SalesQty = dyVoucher.SalesQty + 1;
                                    dyVoucher.DeductedAmt = dyVoucher.DeductedAmt + lstItem[0].SellingPrice;
                                    dyVoucher.DuctedStatus = dyVoucher.SalesQty == saleQty ? "1" : "0";
                                }
                                else if ((dyVoucher != null ? dyVoucher.SalesQty : 0) < saleQty)
                                {
                                    DYvoucherMaster newDyVoucher = new DYvoucherMaster();
                                    newDyVoucher.ItemCode = lstItem[0].ItemCode;
                                    newDyVoucher.SalesQty = 1;
                                    newDyVoucher.SellingPrice = lstItem[0].SellingPrice;
                                    newDyVoucher.DuctedStatus = saleQty == newDyVoucher.SalesQty ? "1" : "0";
                                    newDyVoucher.DeductedAmt = lstItem[0].SellingPrice;
                                    newDyVoucher.ActivityName = null;
                                    lstDYvoucher.Add(newDyVoucher);
                                }
                                else
                                {
                                    // Every unit is already covered, so this voucher is unticked.
                                    lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                                }
                            }
                            else
                            {
                                // The SKU is not on the sale's deductible lines, so the voucher is
                                // unticked.
                                lstThisTicket.Find(p => p.couponCode == item.couponCode && p.ChildSeq == item.ChildSeq).check = false;
                            }

                        }
                    }
                    // What the type "1" pass deducted, to be compared with orderTotalAmt.
                    alreadyVoucherAmt = lstDYvoucher.Sum(p => p.DeductedAmt);
                    // This list comes from the snapshot taken before the type "1" pass, ordered by
                    // ChildCoupon.
                    List<CouponMaster> currVoucherList = lstThisTicketNew.FindAll(p => p.couponTypeExend == "2").OrderBy(p => p.ChildCoupon).ToList();
                    if (currVoucherList != null && currVoucherList.Count > 0)
                    {
                        // The uncovered part of orderTotalAmt. Cash vouchers are ticked only while
                        // it is positive.
                        decimal diffrentAmt = orderTotalAmt - alreadyVoucherAmt;
                        if (diffrentAmt > 0)
                        {
                            for (int r = 0; r < currVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = currVoucherList[r];
                                // All cash vouchers are unticked first. Only those the loop
                                // reaches are ticked again.
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                            // Example: 18 owed with vouchers 5, 5 and 10. After 5 and 5, 8 is
                            // left, and the 10 adds 8 and stops the loop.
                            for (int r = 0; r < currVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = currVoucherList[r];
                                // The face value parsed from discount.
                                decimal discrount = DataParse.GetDecimal(currVoucher.discount, 2);
                                // Only the remainder is counted, and later vouchers stay unticked.
                                if (discrount > diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + diffrentAmt;
                                    break;
                                }
                                else if (discrount < diffrentAmt && diffrentAmt > 0)
                                {
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    diffrentAmt = diffrentAmt - discrount;
                                }
                                else if (discrount == diffrentAmt && diffrentAmt > 0)
                                {
                                    alreadyVoucherAmt = alreadyVoucherAmt + discrount;
                                    lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Nothing is left to pay, so every cash voucher is unticked.
                            for (int r = 0; r < currVoucherList.Count; r++)
                            {
                                CouponMaster currVoucher = currVoucherList[r];
                                lstThisTicket.Find(p => p.couponCode == currVoucher.couponCode && p.ChildSeq == currVoucher.ChildSeq).check = false;
                            }
                        }
                    }
                    // The labels show the per-SKU deductions plus the cash fill.
                    lblpaidAmt.Text = alreadyVoucherAmt.ToString("N2");
                    lblunpaidAmt.Text = (dueAmt - alreadyVoucherAmt).ToString("N2");
                    lblNumber.Text = lstThisTicket.FindAll(p => p.check).ToList().Count().ToString();
                    return;
                }
            }

        }
        #endregion
    }
}
