/*
 * Validates scanned coupons against the promotions in lstDYActivity, and handles lookup,
 * selection, redemption and cancellation of DY coupons and lookup of MT coupons. Each of the three
 * validators picks the activities for the current PayType and one couponItemType, finds the one
 * whose ActivityName equals the coupon's coponActivityId, and checks that the sale lines contain a
 * matching category or item. The minimum spend and the per-activity coupon count are then checked
 * against the amount in lbldueAmt. On rejection a validator shows a message box, focuses
 * txtCouponCode and returns false. The select methods query through commCouponPay inside
 * FrmWaiting and hand results to addTicket or a selection dialog, working on the shared
 * queryCoupon, lstCurrenTicket and lstThisTicket. UseDYTicket consumes coupons and stores the
 * returned verify_id and certificate_id, which CancelDYCoupon needs later to reverse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;

namespace DrasaRia
{
    /// <summary>
    /// 通用代金券
    /// 京东代金券(卡类4)
    /// 商户卡/门店激活卡
    /// 优惠券(卡类9)
    /// 代金券(卡类10)
    /// 菜品折扣券(卡类15)
    /// </summary>
    public partial class FrmDJQNew : BaseForm
    {
        #region 促销活动计算

        /// <summary>
        ///  满减赠
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool CalculateVoucher(CouponMaster coupon)
        {
            bool Isvalid = false;
            // The MLS pay type is matched against activities of type M, so both pay types share
            // one activity set.
            string PayTypeExend = PayType == "MLS" ? "M" : PayType;
            // Only activities with couponItemType "0" apply here. When lstDYActivity is null or
            // empty this stays null and the coupon is accepted at the end without any checks.
            var lstDJQActivity = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayTypeExend && p.couponItemType == "0").ToList() : null;
            if (lstDJQActivity != null && lstDJQActivity.Count > 0)
            {
                // string.Format turns a null coponActivityId into an empty string, so Trim cannot
                // throw here.
                var couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
                // When several activities share a name, only the first one is used.
                var CurActivity = lstDJQActivity.FirstOrDefault<ActivityMaster>(p => p.ActivityName.Trim() == (couponActivity));
                if (CurActivity != null && CurActivity.ActivityName != "")
                {
                    // When isExcludePromItems is "1", the category test runs on the lines returned
                    // by getExcludePromItems instead of the full sales list.
                    var lstCurrentSales = CurActivity.isExcludePromItems == "1" ? getExcludePromItems(lstSalesDetail) : lstSalesDetail;
                    bool isvalidSales = false;
                    // The loop ends at the first category that hits any sale line. A null category
                    // list leaves isvalidSales false, and the coupon is rejected below.
                    for (int j = 0; CurActivity.lstActivityCategory != null && j < CurActivity.lstActivityCategory.Count; j++)
                    {
                        var CateCode = CurActivity.lstActivityCategory[j].CateCode;
                        // The exact cateCode match is tried first. The looser matches below are
                        // used only when it finds nothing.
                        var lstProduct = (lstCurrentSales != null && lstCurrentSales.Count > 0) ? lstCurrentSales.FindAll(p => p.cateCode == CateCode) : null;
                        if (lstProduct != null && lstProduct.Count > 0)
                        {
                            isvalidSales = true;
                            break;
                        }
                        else
                        {
                            // A category code may match a sale line's full cateCode, its first two
                            // characters, or its start. Any one hit is enough for the
                            // coupon to be valid. Substring(0, 2) needs every sale line's cateCode
                            // to be at least two characters long.
                            var lst = (lstCurrentSales != null && lstCurrentSales.Count > 0) ? lstCurrentSales.FindAll(p => p.cateCode.Substring(0, 2) == CateCode) : null;
                            // The prefix test covers category codes of any length. For example,
                            // CateCode "0102" matches a line whose cateCode is "010203".
                            var islst = (lstCurrentSales != null && lstCurrentSales.Count > 0) ? lstCurrentSales.OfType<SalesDetailMaster>().Any(s => s.cateCode.StartsWith(CateCode, StringComparison.Ordinal)) : false;
                            if (lst != null && lst.Count > 0)
                            {
                                isvalidSales = true;
                                break;
                            }
                            else
                            { if (islst) { isvalidSales = true; break; } }
                        }
                    }
                    if (isvalidSales)
                    {
                        // These are the coupons of the same activity already checked on this
                        // ticket. They are counted against the allowance below.
                        var curTitle = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check == true);
                        // The due amount is parsed back from the label text, so the thresholds
                        // follow whatever lbldueAmt shows at this moment.
                        decimal sunAmount = DataParse.GetDecimal(lbldueAmt.Text);
                        // This is the minimum spend rule. For example, BaseAmount 100 with 80 due
                        // rejects the coupon.
                        if (CurActivity.OpenMinConsumer == true && CurActivity.BaseAmount > sunAmount)
                        {
                            DrasaRiaMessageBox.ShowMsg("该代金券不满足优惠活动最低消费金额:" + CurActivity.BaseAmount + "元", PayTypeName + "券");
                            this.txtCouponCode.Focus();
                            Isvalid = false;
                        }

                        else if (CurActivity.OpenMinConsumer == true && CurActivity.BaseAmount != 0)
                        {

                            // This branch is reached only when the due amount is at least
                            // BaseAmount, so a positive BaseAmount gives c of at least 1.
                            decimal baseamount = CurActivity.BaseAmount;
                            // Number of coupons of this activity the order total allows, e.g.
                            // total 250 with BaseAmount 100 gives c = 2. A BaseAmount of 0 never
                            // reaches this division.
                            int c = (DataParse.GetInt(Math.Floor(sunAmount / baseamount)));  //当前剩余金额，可以 使用次优惠券次数
                            // The coupon is refused once the checked coupons fill the allowance.
                            // For example, c = 2 with two already checked refuses a third. With
                            // none checked the coupon passes whatever c is.
                            if (curTitle != null && curTitle.Count > 0 && (curTitle.Count) >= c)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该代金券优惠活动内只允许使用{0}张", c), PayTypeName + "券");
                                this.txtCouponCode.Focus();
                                Isvalid = false;
                            }
                            else
                            {
                                Isvalid = true;
                            }
                        }
                        else
                        {
                            // An activity without OpenMinConsumer, or with BaseAmount 0, accepts
                            // any number of coupons once a sale line matches.
                            Isvalid = true;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该代金券不存在优惠活动内抵扣的商品", PayTypeName + "券");
                        this.txtCouponCode.Focus();
                        Isvalid = false;
                    }
                }
                else
                {
                    // Activities of this type exist, but none is named after the coupon's
                    // activity, so the coupon is refused.
                    DrasaRiaMessageBox.ShowMsg("该代金券不在优惠活动内,不允许使用,当前券活动:[" + couponActivity + "]", PayTypeName + "券");
                    this.txtCouponCode.Focus();
                    Isvalid = false;
                }

            }
            else
            {
                // No activity of this pay type and item type is configured, so the coupon is
                // accepted as is.
                Isvalid = true;
            }
            return Isvalid;
        }

        /// <summary>
        ///  团购券(卡类2)
        /// </summary>
        /// <returns></returns>
        public bool deductionAmt(CouponMaster coupon)
        {
            bool Isvalid = false;
            string PayTypeExend = PayType == "MLS" ? "M" : PayType;

            // Group-purchase coupons use the activities with couponItemType "1".
            var lstDYActivity1 = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayTypeExend && p.couponItemType == "1").ToList() : null;
            if (lstDYActivity1 != null && lstDYActivity1.Count > 0)
            {
                var couponActivity = coupon.coponActivityId;
                // Here the coupon's activity id is not trimmed, so it must equal the trimmed
                // ActivityName exactly. A null id matches nothing and leads to the ItemSKU check
                // below.
                var CurActivity = lstDYActivity1.FindAll(p => p.ActivityName.Trim() == (couponActivity));
                if (CurActivity != null && CurActivity.Count > 0)
                {
                    bool Isvalidskus = false;
                    // Only the first activity with that name is examined.
                    var Cur = CurActivity[0];
                    for (int j = 0; Cur.lstActivityCategory != null && j < Cur.lstActivityCategory.Count; j++)
                    {
                        var item = Cur.lstActivityCategory[j];
                        // Here a category entry holds an item code compared with ItemCode. Only
                        // lines with MeasureFlag P, S or J, or Z with stkmapCode "2", count.
                        var lstItem1 = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == item.CateCode);
                        if (lstItem1 != null && lstItem1.Count > 0)
                        {
                            Isvalidskus = true;
                            break;
                        }
                    }
                    if (Isvalidskus)
                    {
                        // These are the checked coupons of this activity, counted against the
                        // allowance c below.
                        var curTitle = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check == true);
                        decimal sunAmount = DataParse.GetDecimal(lbldueAmt.Text);
                        var lstAct = CurActivity[0];
                        // The minimum spend and count rules are the same as in CalculateVoucher,
                        // using the first matching activity.
                        if (lstAct.OpenMinConsumer == true && lstAct.BaseAmount > sunAmount)
                        {
                            DrasaRiaMessageBox.ShowMsg("该团购券不满足优惠活动最低消费金额:" + lstAct.BaseAmount + "元", PayTypeName + "券");
                            this.txtCouponCode.Focus();
                            Isvalid = false;
                        }
                        else if (lstAct.OpenMinConsumer == true && lstAct.BaseAmount != 0)
                        {
                            decimal baseamount = lstAct.BaseAmount;
                            // For example, 250 due with BaseAmount 100 gives c = 2, so a third
                            // checked coupon of this activity is refused.
                            int c = (DataParse.GetInt(Math.Floor(sunAmount / baseamount)));  //当前剩余金额，可以 使用次优惠券次数
                            if (curTitle != null && curTitle.Count > 0 && (curTitle.Count) >= c)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该团购券优惠活动内只允许使用{0}张", c), PayTypeName + "券");
                                this.txtCouponCode.Focus();
                                Isvalid = false;
                            }
                            else
                            {
                                Isvalid = true;
                            }
                        }
                        else
                        {
                            // There is no minimum spend or a BaseAmount of 0, so a matching sale
                            // line is enough.
                            Isvalid = true;
                        }
                    }

                    else
                    {
                        // No qualifying sale line holds any of the activity's item codes.
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在优惠活动内抵扣的商品,当前券活动:[" + couponActivity + "]", PayTypeName + "券");
                        this.txtCouponCode.Focus();
                        Isvalid = false;
                    }
                }
                else
                {
                    // The coupon's activity is not configured. It is accepted only if some sale
                    // line's ItemCode equals its ItemSKU, whatever that line's MeasureFlag.
                    var lstItem1 = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (lstItem1 != null && lstItem1.Count > 0)
                    {
                        this.txtCouponCode.Focus();
                        Isvalid = true;
                    }

                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", PayTypeName + "券");
                        this.txtCouponCode.Focus();
                        Isvalid = false;
                    }
                }
            }
            else
            {
                // No type "1" activity exists for this pay type, so the same ItemSKU fallback
                // decides alone.
                var lstItem1 = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (lstItem1 != null && lstItem1.Count > 0)
                {
                    this.txtCouponCode.Focus();
                    Isvalid = true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", PayTypeName + "券");
                    this.txtCouponCode.Focus();
                    Isvalid = false;
                }
            }
            // Every branch above sets Isvalid. Only the paths that return false show a message.
            return Isvalid;
        }



        /// <summary>
        ///  次卡  储值卡
        /// </summary>
        /// <returns></returns>
        public bool DYCiKadeductionAmt(CouponMaster coupon)
        {
            bool Isvalid = false;
            // Counted-card coupons use couponItemType "2", filtered on PayType directly without
            // the MLS-to-M mapping used by the other two validators.
            var lstDYActivity1 = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayType && p.couponItemType == "2").ToList() : null;
            if (lstDYActivity1 != null && lstDYActivity1.Count > 0)
            {
                var couponActivity = coupon.coponActivityId;
                // Apart from the item type filter and the message wording, the steps below mirror
                // deductionAmt: exact activity name, first activity only, item codes on qualifying
                // lines.
                var CurActivity = lstDYActivity1.FindAll(p => p.ActivityName.Trim() == (couponActivity));
                if (CurActivity != null && CurActivity.Count > 0)
                {
                    bool Isvalidskus = false;
                    var Cur = CurActivity[0];
                    for (int j = 0; (Cur.lstActivityCategory != null && j < Cur.lstActivityCategory.Count); j++)
                    {
                        var item = Cur.lstActivityCategory[j];
                        // Only lines with MeasureFlag P, S or J, or Z with stkmapCode "2", can
                        // satisfy an activity item code.
                        var lstItem1 = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == item.CateCode);
                        if (lstItem1 != null && lstItem1.Count > 0)
                        {
                            Isvalidskus = true;
                            break;
                        }
                    }
                    if (Isvalidskus)
                    {
                        var curTitle = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check == true);
                        decimal sunAmount = DataParse.GetDecimal(lbldueAmt.Text);
                        var lstAct = CurActivity[0];
                        // The coupon is refused when the due amount is below the activity's
                        // BaseAmount while the minimum spend is on.
                        if (lstAct.OpenMinConsumer == true && lstAct.BaseAmount > sunAmount)
                        {

                            DrasaRiaMessageBox.ShowMsg("该次卡券不满足优惠活动最低消费金额:" + lstAct.BaseAmount + "元", PayTypeName + "券");
                            this.txtCouponCode.Focus();
                            Isvalid = false;
                        }

                        else if (lstAct.OpenMinConsumer == true && lstAct.BaseAmount != 0)
                        {
                            decimal baseamount = lstAct.BaseAmount;
                            // The allowance is the number of whole BaseAmount units in the due
                            // amount. For example, 199 due with BaseAmount 100 gives c = 1.
                            int c = (DataParse.GetInt(Math.Floor(sunAmount / baseamount)));  //当前剩余金额，可以 使用次优惠券次数
                            if (curTitle != null && curTitle.Count > 0 && (curTitle.Count) >= c)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该次卡券优惠活动内只允许使用{0}张", c), PayTypeName + "券");
                                this.txtCouponCode.Focus();
                                Isvalid = false;
                            }
                            else
                            {
                                Isvalid = true;
                            }
                        }
                        else
                        {
                            Isvalid = true;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该次卡券不存在优惠活动内抵扣的商品,当前券活动:[" + couponActivity + "]", PayTypeName + "券");
                        this.txtCouponCode.Focus();
                        Isvalid = false;
                    }
                }
                else
                {
                    // The coupon's activity is not among the type "2" activities, so it is
                    // accepted only if a sale line has its ItemSKU.
                    var lstItem1 = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (lstItem1 != null && lstItem1.Count > 0)
                    {
                        this.txtCouponCode.Focus();
                        Isvalid = true;
                    }

                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该次卡券不存在抵扣的商品", PayTypeName + "券");
                        this.txtCouponCode.Focus();
                        Isvalid = false;
                    }
                }
            }
            else
            {
                // Without any type "2" activity, the ItemSKU match is the only test.
                var lstItem1 = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (lstItem1 != null && lstItem1.Count > 0)
                {
                    this.txtCouponCode.Focus();
                    Isvalid = true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该次卡券不存在抵扣的商品", PayTypeName + "券");
                    this.txtCouponCode.Focus();
                    Isvalid = false;
                }
            }
            return Isvalid;
        }

        #endregion

        #region 抖音


        /// <summary>
        /// 选择抖音券
        /// </summary>
        /// <returns></returns>
        public void SelectDYTicket()
        {
            // This is cleared before validating, so a rejected scan leaves lstCurrenTicket empty.
            lstCurrenTicket.Clear();
            var strCouponId = this.txtCouponCode.Text.Trim();
            if (strCouponId.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "抖音");
                this.txtCouponCode.Focus();
                return;
            }
            // Both auth fields of the shared queryCoupon are reset so that a value from an earlier
            // scan is not sent with this one.
            queryCoupon.PayAuthNo = string.Empty;
            queryCoupon.PayAuthNoUrl = string.Empty;
            // Input whose first four characters equal "http" in any letter case is sent as
            // PayAuthNoUrl. Anything else, including input shorter than four characters, is sent
            // as PayAuthNo.
            if (strCouponId.Length >= 4 && string.Compare(strCouponId.Substring(0, 4), "http", true) == 0)
            {
                queryCoupon.PayAuthNoUrl = strCouponId;
            }
            else
            {
                queryCoupon.PayAuthNo = strCouponId;
            }
            queryCoupon.PayWay = "DY";
            var tickNewMaster = new QueryCouponReturnMaster();

            // The query runs inside FrmWaiting. tickNewMaster is assigned by the callback and read
            // only after ShowDialog returns.
            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                tickNewMaster = commCouponPay.CommQueryCoupon(queryCoupon);
            }, 40, "正在获取券信息，请稍等...", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);

            // A non-empty frm.Message is shown first, and the result check below still runs.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }

            if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0)
            {
                if (tickNewMaster.lstcoupon.Count == 1)
                {
                    string strCouponName = string.Empty;
                    // With a single coupon, its type is checked and then it goes through addTicket
                    // with lstCurrenTicket holding just that coupon.
                    bool admit = this.iSuserTicket(tickNewMaster.lstcoupon[0], out strCouponName);
                    if (!admit)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("不支持该类型券核销:[{0}]", strCouponName), "抖音券");
                        return;
                    }

                    lstCurrenTicket.Add(tickNewMaster.lstcoupon[0]);
                    this.addTicket();
                }
                else if (tickNewMaster.lstcoupon.Count > 1)
                {
                    string strCouponName = string.Empty;
                    // Only the first coupon's type is checked before the whole list is offered in
                    // the selection dialog.
                    bool admit = this.iSuserTicket(tickNewMaster.lstcoupon[0], out strCouponName);
                    if (!admit)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("不支持该类型券核销:[{0}]", strCouponName), "抖音券");
                        return;
                    }
                    FrmDJQSelect frmDJQSelect = new FrmDJQSelect(tickNewMaster.lstcoupon, lstSalesDetail, DataParse.GetDecimal(lblunpaidAmt.Text), lstThisTicket, lstDYActivity, DataParse.GetDecimal(this.lbldueAmt.Text), "D");
                    frmDJQSelect.StartPosition = FormStartPosition.CenterParent;
                    frmDJQSelect.ShowDialog();
                    if (frmDJQSelect.DialogResult == DialogResult.OK)
                    {
                        if (frmDJQSelect.lstSelectedCoupon != null && frmDJQSelect.lstSelectedCoupon.Count > 0)
                        {
                            var lstSelectCoupon = frmDJQSelect.lstSelectedCoupon;
                            // Coupons already on the ticket from the first selected coupon's
                            // order_id are removed first. Reselecting from the same order
                            // therefore replaces the earlier picks instead of adding to them.
                            lstThisTicket.RemoveAll(p => p.order_id == lstSelectCoupon[0].order_id);
                            foreach (var coupon in lstSelectCoupon)
                            {
                                // A selected coupon whose couponCode is already on the ticket is
                                // not added again.
                                var lst = lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode);
                                if (lst == null || lst.Count <= 0)
                                {
                                    this.lstThisTicket.Add(coupon);
                                }
                            }

                            // lstThisTicket must be final before the order amount is recalculated
                            // and the coupon grid is rebound from it.
                            this.CalculateOrderAmt();
                            this.couponBind(lstThisTicket);
                            this.dgvCoupon.Refresh();
                            this.lstCurrenTicket.Clear();
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                        }
                    }
                }

            }
            else
            {
                // The service's msg is shown unless it is empty or equals 操作成功 in any case.
                // Otherwise the generic prompt for a valid code is shown.
                DrasaRiaMessageBox.ShowMsg((tickNewMaster != null && tickNewMaster.msg != null && !string.IsNullOrEmpty(tickNewMaster.msg) && string.Compare(tickNewMaster.msg, "操作成功", true) != 0) ? tickNewMaster.msg : "请输入有效券码", "抖音券");
            }
            // Both endings run after every path except the two early returns on an empty code or
            // an unsupported type.
            this.txtCouponCode.Focus();
            this.txtCouponCode.SelectAll();
        }

        /// <summary>
        /// true 允许，false ：不允许
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool iSuserTicket(CouponMaster coupon, out string strCouponName)
        {
            string CouponName = string.Empty;
            bool isUser = false;
            // Only couponTypeExend "1", "2" and "3" are allowed. "4" to "6" get a name but are
            // refused, and any other value is refused with an empty name.
            switch (coupon.couponTypeExend)
            {
                case "1":
                    CouponName = "团购券";
                    isUser = true;
                    break;
                case "2":
                    CouponName = "代金券";
                    isUser = true;
                    break;
                case "3":
                    CouponName = "次卡";
                    isUser = true;
                    break;
                case "4":
                    CouponName = "储值卡";
                    isUser = false;
                    break;
                case "5":
                    CouponName = "预约品";
                    isUser = false;
                    break;
                case "6":
                    CouponName = "周期卡";
                    isUser = false;
                    break;
                default:
                    isUser = false;
                    break;
            }
            strCouponName = CouponName;
            return isUser;
        }


        /// <summary>
        /// 使用DY优惠券
        /// </summary>
        /// <param name="lstInpTicket"></param>
        /// <returns></returns>
        public bool UseDYTicket(List<CouponMaster> lstInpTicket)
        {
            bool Iscomp = false;
            try
            {
                List<QueryPayMaster> lstUseQueryPayMaster = new List<QueryPayMaster>();
                // These are verify_token values shared by two or more input coupons. Each such
                // group becomes one consume request carrying several codes.
                List<string> lstEqualTicket = lstInpTicket.GroupBy(x => x.verify_token).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                for (int i = 0; lstEqualTicket != null && i < lstEqualTicket.Count; i++)
                {
                    var lstdy = lstInpTicket.FindAll(p => p.verify_token == lstEqualTicket[i]);
                    if (lstdy != null && lstdy.Count > 0)
                    {
                        QueryPayMaster queryEqualPayMaster = new QueryPayMaster();
                        queryEqualPayMaster.Define1 = StaffId;
                        queryEqualPayMaster.DeviceNo = StaffName;
                        queryEqualPayMaster.PayWay = "DY";
                        queryEqualPayMaster.StoreId = StoreId;
                        queryEqualPayMaster.Define2 = lstEqualTicket[i];
                        var lstPayAuthNo = new List<string>();
                        // Codes are added in list order, and the loop stops right after the first
                        // coupon with originalCouponType 7. For example, A, B (type 7), C yields a
                        // request for A and B only.
                        foreach(CouponMaster dy in lstdy){
                            lstPayAuthNo.Add(dy.couponCode);
                            if(dy.originalCouponType==7){
                                break;
                            }
                            
                        }
                        queryEqualPayMaster.lstPayAuthNo = lstPayAuthNo;
                        lstUseQueryPayMaster.Add(queryEqualPayMaster);

                    }
                }
                for (int i = 0; i < lstInpTicket.Count; i++)
                {
                    CouponMaster coupon = lstInpTicket[i];

                    // A coupon whose verify_token already has a grouped request is skipped. Every
                    // other coupon gets its own single-code request.
                    var lstpaymater = lstUseQueryPayMaster.FindAll(p => p.Define2 == coupon.verify_token);

                    if (lstpaymater == null || lstpaymater.Count <= 0)
                    {
                        QueryPayMaster queryPayMaster = new QueryPayMaster();
                        queryPayMaster.Define1 = StaffId;
                        queryPayMaster.DeviceNo = StaffName;
                        queryPayMaster.StoreId = StoreId;
                        queryPayMaster.Define2 = coupon.verify_token;
                        queryPayMaster.PayWay = "DY";  //固定值DY
                        List<string> lstPayAuthNo = new List<string>();
                        lstPayAuthNo.Add(coupon.couponCode);
                        queryPayMaster.lstPayAuthNo = lstPayAuthNo;
                        lstUseQueryPayMaster.Add(queryPayMaster);
                    }

                }
                // Requests are sent in order. The first reply without a verify_id on its first
                // coupon ends the loop with false, while coupons from earlier replies stay in
                // lstSuccedTicket.
                for (int i = 0; lstUseQueryPayMaster != null && i < lstUseQueryPayMaster.Count; i++)
                {
                    QueryPayMaster coupon = lstUseQueryPayMaster[i];
                    var returnmaster = commCouponPay.CommConsumeCoupon(coupon);
                    if (returnmaster != null && returnmaster.lstcoupon != null && returnmaster.lstcoupon.Count > 0
                        && returnmaster.lstcoupon[0].verify_id != null && !string.IsNullOrEmpty(returnmaster.lstcoupon[0].verify_id))
                    {
                        foreach (CouponMaster returnCoupon in returnmaster.lstcoupon)
                        {
                            // Reply coupons are matched to input coupons by comparing the input
                            // couponCode with the reply's Define1. Only the first match is updated
                            // and recorded.
                            var lstCur = lstInpTicket.FindAll(p => p.couponCode == returnCoupon.Define1);
                            if (lstCur != null && lstCur.Count >= 1)
                            {
                                lstCur[0].verify_id = returnCoupon.verify_id;
                                lstCur[0].certificate_id = returnCoupon.certificate_id;
                                // couponCode is replaced by the returned value, so later lookups
                                // by the submitted code no longer find this coupon.
                                lstCur[0].couponCode = returnCoupon.couponCode;
                                lstSuccedTicket.Add(lstCur[0]);
                            }
                        }
                        Iscomp = true;
                    }
                    else
                    {
                        Iscomp = false;
                        break;
                    }
                }
                // An empty input list gives no requests and returns false, because Iscomp starts
                // false.
                return Iscomp;
            }
            catch (Exception ex)
            {
                // Any exception during grouping or consuming is logged and turned into false.
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("核销失败,错误描述:{0}", ex.ToString()));
                return false;
            }

        }

        /// <summary>
        /// Cancels each coupon in turn using the verify_id and certificate_id stored by
        /// UseDYTicket. It stops with false at the first reply whose code or result is not "0". An
        /// empty list returns false.
        /// </summary>
        public bool CancelDYCoupon(List<CouponMaster> lstInpTicket)
        {
            bool Iscomp = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster coupon = lstInpTicket[i];
                // The form-wide queryCoupon is reused, so these Define fields and QueryOrderId
                // stay set after the call.
                queryCoupon.PayWay = "DY";
                queryCoupon.Define2 = coupon.certificate_id;
                queryCoupon.Define1 = coupon.verify_id;
                queryCoupon.QueryOrderId = coupon.couponCode;
                var returnmaster = commCouponPay.CommCancelCoupon(queryCoupon);
                if (returnmaster != null && string.Compare(returnmaster.code, "0", true) == 0 && string.Compare(returnmaster.result, "0", true) == 0)
                {
                    this.txtCouponCode.Focus();
                    this.dgvCoupon.Refresh();
                    Iscomp = true;
                }
                else
                {
                    Iscomp = false;
                    break;
                }
            }
            return Iscomp;
        }

        #endregion
        #region  ////////////////////////////////////美团部分//////////////////////////////////////////////


        /// <summary>
        /// 美团券抵金额
        /// </summary>
        /// <returns></returns>

        public bool MTDeductonAmt(CouponMaster coupon)
        {
            bool accepted = false;
            // The discount arrives as a string and is parsed with DataParse like the other
            // amounts.
            decimal discount = DataParse.GetDecimal(coupon.discount);
            decimal dueamt = DataParse.GetDecimal(lbldueAmt.Text);
            // This is the total discount of every checked coupon on the ticket, parsed the same
            // way.
            decimal sunDiscount = this.lstThisTicket.FindAll(p => p.check == true).Sum(p => DataParse.GetDecimal(p.discount));
            // The coupon is accepted when it fits in the remaining amount. Otherwise it is
            // accepted only while some amount was still uncovered. For example, due 100, checked
            // 90, discount 20 gives an overshoot of 10 < 20 and is accepted. Due 100, checked 100,
            // discount 20 gives an overshoot of 20 and is rejected.
            if (dueamt - sunDiscount - discount >= 0)
            { accepted = true; }
            else if (dueamt - sunDiscount - discount < 0)
            {
                decimal disamt = Math.Abs(dueamt - sunDiscount - discount);
                if (disamt >= discount)
                {
                    DrasaRiaMessageBox.ShowMsg("该订单金额已到达最高抵扣金额,无需使用券抵扣", "美团券");
                    this.txtCouponCode.Focus();
                    accepted = false;
                }
                else if (disamt < discount)
                {
                    accepted = true;
                }
                else { accepted = false; }
            }

            return accepted;

        }

        /// <summary>
        /// 选择美团券
        /// </summary>
        /// <returns></returns>
        public void SelectMTTicket()
        {
            string CouponID = this.txtCouponCode.Text.Trim();
            if (CouponID == null || string.IsNullOrEmpty(CouponID))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "美团券");
                this.txtCouponCode.Focus();
                return;
            }
            // The code always goes to PayAuthNo. There is no URL handling as in SelectDYTicket.
            queryCoupon.PayAuthNo = CouponID;
            queryCoupon.PayWay = "MT";
            var tickNewMaster = new QueryCouponReturnMaster();

            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                tickNewMaster = commCouponPay.CommQueryCoupon(queryCoupon);
            }, 40, "正在获取券信息，请稍等...", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);

            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }

            if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0)
            {
                // Only the first returned coupon is used. There is no type check or selection
                // dialog as on the DY path, and addTicket receives it through lstCurrenTicket.
                lstCurrenTicket.Clear();
                var coupon = tickNewMaster.lstcoupon[0];
                lstCurrenTicket.Add(coupon);
                this.addTicket();

            }
            else
            {
                // The same rule as for DY applies: the service's msg is shown unless it is empty
                // or 操作成功, otherwise the generic prompt.
                DrasaRiaMessageBox.ShowMsg((tickNewMaster != null && tickNewMaster.msg != null && !string.IsNullOrEmpty(tickNewMaster.msg) && string.Compare(tickNewMaster.msg, "操作成功", true) != 0) ? tickNewMaster.msg : "请输入有效券码", "美团券");
            }
            this.txtCouponCode.Focus();
            this.txtCouponCode.SelectAll();

        }
        #endregion
    }
}
