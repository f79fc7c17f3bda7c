/*
 * Handles voucher and coupon redemption on a payment form: it turns scanned codes into a coupon
 * type, checks coupons against the current sale, and maps form keys and clicks to the form's
 * buttons. XuanCouponType sorts a typed code into a PayType and passes it to ShownCoupon.
 * ZiDongUser confirms automatically when exactly one usable coupon is ticked and the auto-use box
 * is on. DTihuodeductionAmt checks a pickup coupon against lstSalesDetail, lstDYActivity and
 * lstThisTicket, which the form shares with its other handlers, and can split a multi-use coupon
 * into per-use copies. getTimesToSales and getExcludePromItems build or filter sales-line lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Pay;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.CustManage.Entity;
using Newtonsoft.Json;
namespace DrasaRia
{
    public partial class FrmDJQNew : BaseForm
    {
        /// <summary>
        /// 次数项目转销售明细
        /// </summary>
        /// <param name="lstInItemTimes"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> getTimesToSales(List<ItemTimesMaster> lstInItemTimes)
        {
            // An empty list is returned, not null, when the input is null or empty, so callers can
            // iterate the result directly.
            List<SalesDetailMaster> lstSalesItems = new List<SalesDetailMaster>();
            if (lstInItemTimes != null && lstInItemTimes.Count > 0)
            {
                foreach (var item in lstInItemTimes)
                {
                    SalesDetailMaster detail = new SalesDetailMaster();
                    detail.ItemCode = item.timesCode;
                    detail.ItemName = item.timesName;
                    // Each line is built from one times-item: its code, name and purchased count
                    // become the item code, name and sold quantity.
                    detail.SalesQty = DataParse.GetDecimal(item.purchNmber);
                    detail.SalesPrice = item.timesRetailPrice;
                    // The item's total discount is spread over the units. For example, retail 30,
                    // quantity 2 and discountAmt 10 give SellingPrice 30 - 10/2 = 25.
                    detail.SellingPrice = item.timesRetailPrice - (DataParse.GetDecimal(item.discountAmt) / detail.SalesQty);
                    // "P" is one of the MeasureFlag values that DTihuodeductionAmt treats as
                    // eligible for activity deduction.
                    detail.MeasureFlag = "P";
                    lstSalesItems.Add(detail);
                }
            }
            return lstSalesItems;

        }

        #region Event
        private void FrmDJQNew_KeyDown(object sender, KeyEventArgs e)
        {
            // The code is read before the key is checked so that Enter can decide between
            // searching and confirming.
            string couponCode = txtCouponCode.Text.Trim();
            if (e.KeyCode == Keys.Enter)
            {
                // Enter does one of three things in priority order: search when a code is typed,
                // confirm when coupons are listed and the paid amount is above zero, and otherwise
                // prompt for a code and move focus back to the code box.
                if (couponCode != "" && !string.IsNullOrEmpty(couponCode))
                {
                    btnSearch.PerformClick();
                }
                else if (dgvCoupon.RowCount > 0 && DataParse.GetDecimal(lblpaidAmt.Text.Trim()) > 0)
                {
                    btnOk.PerformClick();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入券码查询", "代金券");
                    txtCouponCode.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the cancel button, so it runs the same path as clicking it.
                btnCancel.PerformClick();
            }

            if (e.KeyCode == Keys.F2)
            {
                // F2 to F4 open the coupon view for the type held in each picture box's Tag. F5
                // passes the fixed "DQ" type, as DanQuanClick does.
                ShownCoupon(ptbDY.Tag.ToString());
            }
            if (e.KeyCode == Keys.F3)
            {
                ShownCoupon(ptbMT.Tag.ToString());
            }
            if (e.KeyCode == Keys.F4)
            {
                ShownCoupon(ptbMTLS.Tag.ToString());
            }
            if (e.KeyCode == Keys.F5)
            {
                ShownCoupon("DQ");
            }
        }
        #endregion

        /// <summary>
        /// Handling this event, even with an empty body, stops DataGridView from showing its
        /// default error dialog when a cell value fails to format or parse.
        /// </summary>
        private void dgvCoupon_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void DanQuanClick(object sender, EventArgs e)
        {
            ShownCoupon("DQ");
        }
        /// <summary>
        /// 自动选券
        /// </summary>
       public void ZiDongUser()
       {
           // Nothing happens unless the auto-use checkbox is ticked. The ticked coupons are then
           // counted, and OK is clicked only when exactly one remains.
           if (chbUser.Checked)
           {
               if (string.Compare(PayType, "D", true) == 0)
               {
                   // For type "D", every ticked coupon counts.
                   var couponLst = lstThisTicket.FindAll(p => p.check == true).ToList();
                   if (couponLst != null && couponLst.Count == 1)
                   {
                       closeTicket = true;
                       btnOk.PerformClick();
                   }
               }
               else if (string.Compare(PayType, "M", true) == 0)
               {
                   // For "M" and "MLS", coupons flagged ChildCoupon are left out of the count, so
                   // a parent with ticked children can still auto-confirm.
                   var couponLst = lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon == false).ToList();
                   if (couponLst != null && couponLst.Count == 1)
                   {
                       closeTicket = true;
                       btnOk.PerformClick();
                   }
               }
               else if (string.Compare(PayType, "MLS", true) == 0)
               {
                   var couponLst = lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon == false);
                   if (couponLst != null && couponLst.Count == 1)
                   {
                       closeTicket = true;
                       btnOk.PerformClick();
                   }
               }

           }
       }
       private void chbUser_Click(object sender, EventArgs e)
       {
           string checks;
           // Both branches write the checkbox state as "1" or "0", first to the "POS" section of
           // the INI file and then to the in-memory SysINIData. This keeps the persisted setting
           // and the running setting the same.
           if (chbUser.Checked)
           {
               checks = chbUser.Checked ? "1" : "0";
               INIFile.GetInstance().IniWriteValue("POS", INIType.ziDongUserTicket, checks);
               SysConfig.GetInstance().SysINIData.ziDongUserTicket = checks;
           }
           else
           {
               string autoUseTicket = chbUser.Checked ? "1" : "0";
               INIFile.GetInstance().IniWriteValue("POS", INIType.ziDongUserTicket, autoUseTicket);
               SysConfig.GetInstance().SysINIData.ziDongUserTicket = autoUseTicket;
           }
       }
       /// <summary>
       /// 排除优惠
       /// </summary>
       /// <param name="lstSalesItems"></param>
       /// <returns></returns>
       public List<SalesDetailMaster> getExcludePromItems(List<SalesDetailMaster> lstSalesItems)
       {
           // A new list is built so that removals below do not change the caller's list. The line
           // objects themselves are shared.
           List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>(lstSalesItems);
           // A line is excluded when its PromType is one of the listed category, amount or
           // discount promotion kinds, or when it has a promotion code and FixedFullOrgPrice is
           // set.
           List<SalesDetailMaster> exclude = lstSalesDetail.Where(p => p.PromType == PromTypeEnum.PromCateRate ||
            p.PromType == PromTypeEnum.PromCateDiscountPrice || p.PromType == PromTypeEnum.PromAmountRate ||
             p.PromType == PromTypeEnum.Dis_Product || p.PromType == PromTypeEnum.Dis_Amount || p.PromType == PromTypeEnum.Dis_ProPrice || p.PromType == PromTypeEnum.Dis_DisCountRate ||
               (!string.IsNullOrEmpty(p.PromCode) && p.FixedFullOrgPrice)).ToList();
           if (exclude != null && exclude.Count > 0)
           {
               // Matches are collected first and removed afterwards, because removing from
               // lstSalesDetail while the Where query enumerates it would throw.
               exclude.ForEach(p => { lstSalesDetail.Remove(p); });
           }
           return lstSalesDetail;
       }
       public bool DTihuodeductionAmt(CouponMaster coupon)
       {
           List<CouponMaster> duoCoupon = new List<CouponMaster>();
           // The coupon's use count comes as text. It is kept for messages and parsed into an int
           // for the checks.
           string maxConsumeText = coupon.oriMaxConsume_second;
           int oriMaxConsume_second = DataParse.GetInt(DataParse.ToDBC(maxConsumeText));
           bool ret = false;
           // Only activities with couponItemType "2" decide whether the activity path runs.
           // Without any, the method falls back to a plain SKU match.
           var dyActivity = lstDYActivity == null || lstDYActivity.Count <= 0 ? null : lstDYActivity.FindAll(p => p.couponItemType == "2").ToList();
           if (dyActivity != null && dyActivity.Count > 0)
           {
               string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
               // The coupon's activity id is matched by name against the trimmed ActivityName of
               // each loaded activity. Only the first match is used.
               var activity = lstDYActivity.FindAll(p => p.ActivityName.Trim() == couponActivity);
               if (activity != null && activity.Count > 0)
               {
                   bool exists = false;
                   var act = activity[0];
                   for (int j = 0; act.lstActivityCategory != null && j < act.lstActivityCategory.Count; j++)
                   {
                       var activityItem = act.lstActivityCategory[j];
                       // A sale line is eligible when its MeasureFlag is P, S or J, or Z with
                       // stkmapCode "2", and its item code equals one of the activity's category
                       // codes.
                       var ydetail = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == activityItem.CateCode);
                       if (ydetail != null && ydetail.Count > 0)
                       {
                           exists = true;
                           break;
                       }
                   }
                   if (exists)
                   {
                       // This counts coupons of the same activity that are already ticked, so the
                       // limits below include earlier selections.
                       var thisTicket = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check).ToList();
                       decimal unpaidAmt = DataParse.GetDecimal(lblunpaidAmt.Text);
                       // The minimum-spend check uses the unpaid amount shown on the form, not the
                       // sale total.
                       if (act.OpenMinConsumer && act.BaseAmount > unpaidAmt)
                       {
                           DrasaRiaMessageBox.ShowMsg("该券不满足优惠活动最低消费金额:" + act.BaseAmount + "元", "抖音券-提货券");
                           return ret = false;
                       }
                       bool withinLimit = true;
                       if (act.OpenMinConsumer)
                       {
                           decimal baseAmount = act.BaseAmount;
                           // The number of tickets allowed is floor(unpaid / BaseAmount). For
                           // example, unpaid 250 and base 100 allow 2.
                           int maxOfThisTicket = DataParse.GetInt(Math.Floor(unpaidAmt / baseAmount));
                           int thisTicketAmt = thisTicket.Count;
                           int nextTicketAmt = oriMaxConsume_second;
                           // Rejected when the tickets already ticked reach the allowance.
                           // Otherwise rejected when adding this coupon's uses would exceed it.
                           // For example, an allowance of 2, 0 ticked and 3 uses is rejected
                           // because 2 < 0 + 3.
                           if (maxOfThisTicket <= thisTicketAmt)
                           {
                               DrasaRiaMessageBox.ShowMsg(string.Format("该券优惠活动内只允许使用{0}张,未到达最大可用张{1}", maxOfThisTicket, maxConsumeText), "抖音券-提货券");
                               withinLimit = ret = false;
                           }
                           else if (maxOfThisTicket < thisTicketAmt + nextTicketAmt)
                           {
                               DrasaRiaMessageBox.ShowMsg(string.Format("该券优惠活动内只允许使用{0}张,未到达最大可用张数{1}", maxOfThisTicket, maxConsumeText), "抖音券-提货券");
                               withinLimit = ret = false;
                           }
                           else
                           {
                               withinLimit = ret = true;
                           }
                       }
                       // A coupon worth more than one use is checked use by use. A single-use
                       // coupon, or one with no minimum spend, passes once an eligible item
                       // exists.
                       if (oriMaxConsume_second > 1 && withinLimit)
                       {
                           // All eligible sale lines of the activity are collected first, so each
                           // later per-use pass reads from the same fixed set.
                           List<SalesDetailMaster> actDetail = new List<SalesDetailMaster>();
                           for (int j = 0; act.lstActivityCategory != null && j < act.lstActivityCategory.Count; j++)
                           {
                               var activityItem = act.lstActivityCategory[j];
                               var ydetail = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" ||
                                   (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == activityItem.CateCode);
                               if (ydetail != null && ydetail.Count > 0)
                               {
                                   foreach (var salesLine in ydetail)
                                   {
                                       actDetail.Add(salesLine);
                                   }
                               }
                           }
                           // lstDYVoute keeps one running record per item code across all uses.
                           // lstDYVouteClient holds what the current use has claimed and is
                           // cleared for each use.
                           List<DYvoucherMaster> lstDYVoute = new List<DYvoucherMaster>();
                           List<DYvoucherMaster> lstDYVouteClient = new List<DYvoucherMaster>();
                           for (int i = 0; i < oriMaxConsume_second; i++)
                           {
                               CouponMaster Dcoupon = new CouponMaster();
                               // The JSON round trip gives each use its own CouponMaster instance
                               // with seq 1 to n, so setting check on one copy leaves the others
                               // unchanged.
                               Dcoupon = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(coupon));
                               Dcoupon.seq = i + 1;
                               Dcoupon.check = true;
                               duoCoupon.Add(Dcoupon);
                           }
                           string deductType = act.deductType;//0标准 1品项
                           for (int i = 0; i < duoCoupon.Count; i++)
                           {
                               var item = duoCoupon[i];
                               lstDYVouteClient.Clear();
                               // ActivityAmt, as an int, is the per-use cap. In mode "0" it caps
                               // how many item lines one use may claim. In mode "1" it caps the
                               // total quantity one use may claim.
                               int DeuctAmt = DataParse.GetInt(act.ActivityAmt);
                               bool flags = false;
                               for (int j = 0; act.lstActivityCategory != null && j < act.lstActivityCategory.Count; j++)
                               {
                                   var currItem = act.lstActivityCategory[j];
                                   var currDeatil = actDetail.FindAll(p => p.ItemCode == currItem.CateCode);
                                   var dydetail = lstDYVoute.Find(p => p.ItemCode == currItem.CateCode);
                                   if (string.Compare(deductType, "0", true) == 0)
                                   {
                                       // Standard mode stops this use once it has claimed as many
                                       // lines as the cap allows.
                                       if (DataParse.GetDecimal(lstDYVouteClient.Count) >= DataParse.GetDecimal(DeuctAmt))
                                       {
                                           break;
                                       }
                                       if (currDeatil != null && currDeatil.Count > 0)
                                       {
                                           decimal ItemQty = currDeatil.Sum(p => p.SalesQty);
                                           // If the item already has a running record with
                                           // quantity left, this use adds at most the category
                                           // quantity to it, or whatever is left if that is less.
                                           // The amount grows by SellingPrice times the units
                                           // added.
                                           if (dydetail != null && !string.IsNullOrEmpty(dydetail.ItemCode) && dydetail.SalesQty < ItemQty)
                                           {
                                               flags = true;
                                               if (currItem.qty > ItemQty - dydetail.SalesQty)
                                               {
                                                   dydetail.DeductedAmt += (currDeatil[0].SellingPrice * (ItemQty - dydetail.SalesQty));
                                                   dydetail.SalesQty += (ItemQty - dydetail.SalesQty);
                                               }
                                               else
                                               {
                                                   dydetail.DeductedAmt += (currDeatil[0].SellingPrice * currItem.qty);
                                                   dydetail.SalesQty += (currItem.qty);
                                               }
                                               // DuctedStatus becomes "1" only when the deducted
                                               // quantity equals the total sold quantity of that
                                               // item.
                                               dydetail.DuctedStatus = dydetail.SalesQty == ItemQty ? "1" : "0";
                                               lstDYVouteClient.Add(dydetail);
                                           }
                                           else if ((dydetail == null ? 0 : dydetail.SalesQty) < ItemQty)
                                           {
                                               flags = true;
                                               DYvoucherMaster voucher = new DYvoucherMaster();
                                               voucher.ItemCode = currDeatil[0].ItemCode;
                                               voucher.SalesQty = currItem.qty >= ItemQty ? ItemQty : currItem.qty < ItemQty ? currItem.qty : 1;
                                               voucher.SellingPrice = currDeatil[0].SellingPrice;
                                               voucher.DuctedStatus = ItemQty == voucher.SalesQty ? "1" : "0";
                                               voucher.DeductedAmt = voucher.SalesQty * (currDeatil[0].SellingPrice);
                                               voucher.DeductedTotal = ItemQty;
                                               voucher.ActivityName = couponActivity;
                                               lstDYVoute.Add(voucher);
                                               lstDYVouteClient.Add(voucher);
                                           }
                                       }
                                   }
                                   else
                                   {
                                       // Item mode measures this use by the summed quantity it has
                                       // claimed and works out how much of the cap is still open.
                                       decimal sumDeductQty = lstDYVouteClient.Sum(p => p.SalesQty);
                                       if (sumDeductQty >= DeuctAmt)
                                       {
                                           break;
                                       }
                                       decimal unDeductQty = DeuctAmt - sumDeductQty;
                                       if (currDeatil != null && currDeatil.Count > 0)
                                       {
                                           decimal ItemQty = currDeatil.Sum(p => p.SalesQty);
                                           if (dydetail != null && !string.IsNullOrEmpty(dydetail.ItemCode) && dydetail.SalesQty < ItemQty)
                                           {
                                               // A separate voucher records only this use's share
                                               // in its own list. The running record in lstDYVoute
                                               // is updated directly so it stays the one tally per
                                               // item.
                                               DYvoucherMaster voucher = new DYvoucherMaster();
                                               voucher.ItemCode = currDeatil[0].ItemCode;
                                               flags = true;
                                               // The use takes the open cap or the item's remaining
                                               // quantity, whichever is smaller. For example, cap 3
                                               // with 2 of 5 units already deducted takes the full
                                               // 3.
                                               if (unDeductQty > ItemQty - dydetail.SalesQty)
                                               {
                                                   voucher.SalesQty = ItemQty - dydetail.SalesQty;
                                                   dydetail.DeductedAmt += (currDeatil[0].SellingPrice * (ItemQty - dydetail.SalesQty));
                                                   dydetail.SalesQty += (ItemQty - dydetail.SalesQty);
                                               }
                                               else
                                               {
                                                   voucher.SalesQty = unDeductQty;
                                                   dydetail.DeductedAmt += (currDeatil[0].SellingPrice * (unDeductQty));
                                                   dydetail.SalesQty += (unDeductQty);
                                               }
                                               dydetail.DuctedStatus = dydetail.SalesQty == ItemQty ? "1" : "0";
                                               lstDYVouteClient.Add(voucher);
                                           }
                                           else if ((dydetail == null ? 0 : dydetail.SalesQty) < ItemQty)
                                           {
                                               flags = true;
                                               DYvoucherMaster voucher = new DYvoucherMaster();
                                               voucher.ItemCode = currDeatil[0].ItemCode;
                                               // The first claim takes the open cap limited by the
                                               // sold quantity. For example, cap 2 with 5 sold
                                               // takes 2 and sets status "0".
                                               voucher.SalesQty = unDeductQty >= ItemQty ? ItemQty : unDeductQty < ItemQty ? unDeductQty : 1;
                                               voucher.SellingPrice = currDeatil[0].SellingPrice;
                                               voucher.DuctedStatus = ItemQty == voucher.SalesQty ? "1" : "0";
                                               voucher.DeductedAmt = voucher.SalesQty * (currDeatil[0].SellingPrice);
                                               voucher.DeductedTotal = ItemQty;
                                               voucher.ActivityName = couponActivity;
                                               lstDYVoute.Add(voucher);
                                               lstDYVouteClient.Add(voucher);
                                           }
                                       }

                                   }
                               }
                               // A use stays ticked only if it claimed at least one unit in this
                               // pass. Once earlier uses have taken every eligible unit, later
                               // copies end up unticked.
                               var queryCoupon = duoCoupon.Find(p => p.seq == item.seq);
                               queryCoupon.check = flags;
                           }
                           // Worked case: one category with qty 1, 2 units sold and 3 uses gives
                           // two claiming copies. Since 3 > 2, the coupon is rejected with the
                           // usable count.
                           int amt = duoCoupon.FindAll(p => p.check).Count();
                           if (oriMaxConsume_second > amt)
                           {
                               DrasaRiaMessageBox.ShowMsg(string.Format("该券优惠活动内可使用{0}张,未达到最大可用张数{1}", amt, maxConsumeText), "抖音券-提货券");
                               ret = false;
                           }
                           else
                           {
                               ret = true;
                           }
                       }
                       else
                       {
                           ret = true;
                       }

                   }
                   else
                   {
                       DrasaRiaMessageBox.ShowMsg("该券不存在优惠活动内抵扣的商品", "抖音券");
                       ret = false;
                   }
               }
               else
               {
                   // When no activity name matches the coupon, the coupon is accepted if any sale
                   // line's item code equals its ItemSKU.
                   var detail = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                   if (detail != null && detail.Count > 0)
                   {
                       ret = true;
                   }
                   else
                   {
                       DrasaRiaMessageBox.ShowMsg("该券不存在抵扣的商品", "抖音券");
                       ret = false;
                   }
               }
           }
           else
           {
               // This is the same SKU fallback, used when there are no type "2" activities at all.
               var detail = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
               if (detail != null && detail.Count > 0)
               {
                   ret = true;
               }
               else
               {
                   DrasaRiaMessageBox.ShowMsg("该券不存在抵扣的商品", "抖音券");
                   ret = false;
               }
           }
           return ret;

       }

       /// <summary>
       /// 券种判断
       /// </summary>
       public void XuanCouponType()
       {
           // Classification runs only while PayType is still empty and the code is longer than
           // five characters, so the Substring calls below always have enough characters.
           var code = txtCouponCode.Text.Trim();

           if (PayType.Length <= 0 && !string.IsNullOrEmpty(code) && code.Length > 5)
           {
               string firstFive = code.Substring(0, 5);
               string firstFour = code.Substring(0, 4);
               // "https" is tested before "http" because every https code also starts with "http".
               // A code is typed "KS" or "D" only if it parses as an absolute URI with the
               // matching host. Otherwise PayType stays empty.
               if (firstFive.Equals("https"))
               {
                   Uri uri;
                   if (Uri.TryCreate(code, UriKind.Absolute, out uri) && uri.Host == "ksurl.cn")
                   {
                       PayType = "KS";
                   }
               }    
               else if (firstFour.Equals("http"))
               {
                   Uri uri;
                   if (Uri.TryCreate(code, UriKind.Absolute, out uri) && uri.Host == "v.douyin.com")
                   {
                       PayType = "D";
                   }
               }
               else if (code.Length >= 12 && code.Length <= 14)
               {
                   PayType = "M";
               }
               else if (code.Length == 10)
               {
                   PayType = "MLS";
               }
               // ShownCoupon is called even when no branch matched, and then it gets the empty
               // PayType.
               ShownCoupon(PayType);
           }
       }

       protected override void Dispose(bool disposing)
       {
           // Designer components are disposed only on an explicit dispose, not during
           // finalization. The base form then releases its own resources.
           if (disposing && components != null)
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }
    }
}
