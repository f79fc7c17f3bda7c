/*
 * Asks for how many units of one coupon to apply, checks that count, and on success leaves it in
 * ReturnQty with DialogResult.OK for the caller to read. The first constructor serves the payment
 * flow: it keeps the unpaid and order amounts, the sale lines, the coupons already selected and
 * the activities that match the pay type. The second constructor serves receipt reprinting and
 * keeps only the coupon, pay type and Type. btnOk_Click rejects an empty count or one above
 * MaxAmount. In the payment flow it then sends the coupon, by couponTypeExend, to
 * MCalculateVoucher, MdeductionAmt or DdeductionAmt, which match its activity against the sale
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using System.Drawing;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using Newtonsoft.Json;
namespace DrasaRia
{
    public partial class FrmDJQCount : BaseForm
    {
        /// <summary>
        /// Upper limit for the entered count, parsed from the coupon's maxConsume_second; shown in
        /// lblName and checked on every path of btnOk_Click.
        /// </summary>
        public decimal MaxAmount { get; set; }
        /// <summary>
        /// Result for the caller; set only just before DialogResult becomes OK, so it stays 0 (or
        /// unset in the reprint constructor) when the dialog is cancelled or rejected.
        /// </summary>
        public decimal ReturnQty { get; set; }
        /// <summary>
        /// Compared case-insensitively: "D" picks the use-count wording and the DdeductionAmt path
        /// in the payment flow, "DY" does the same in the reprint flow, and "MLS" is read as "M"
        /// when filtering activities.
        /// </summary>
        public String PayType { get; set; }
        /// <summary>
        /// Only the reprint constructor sets this; when it equals "XT" (any case), btnOk_Click runs
        /// only the empty and maximum checks. In the payment constructor it stays null, and
        /// string.Compare(null, "XT") is non-zero, so that branch is skipped.
        /// </summary>
        public String Type { get; set; }
        /// <summary>
        /// 优惠活动
        /// </summary>
        public List<ActivityMaster> lstDYActivity { get; set; } 
        /// <summary>
        /// Sale lines of the current order, matched against activity category codes and coupon SKUs
        /// by the three validators.
        /// </summary>
        public List<SalesDetailMaster> lstJsales { get; set; }
        /// <summary>
        /// Coupons already chosen in this order; the validators count those with the same activity
        /// id and check set to true toward the per-order cap.
        /// </summary>
        public List<CouponMaster> lstYiXuanZhongcoupon { get; set; }
        /// <summary>
        /// Filled by MdeductionAmt and DdeductionAmt with one copy of the coupon per entered unit,
        /// each marked by whether the allocation simulation found goods for it.
        /// </summary>
        public List<CouponMaster> lstSelectedCoupon { get; set; }
        /// <summary>
        /// The coupon being counted; its name, maximum, type, activity id and SKU drive every check
        /// in the form.
        /// </summary>
        public CouponMaster coupon { get; set; }
        /// <summary>
        /// Unpaid amount of the order; the payment flow rejects any count while this is zero or
        /// less.
        /// </summary>
        public decimal payAmt = 0;
        /// <summary>
        /// Compared with an activity's BaseAmount for the minimum spend and divided by it to get
        /// how many coupons the order may use.
        /// </summary>
        public decimal OrdarAmt = 0;//订单金额
        /// <summary>
        /// Payment-flow constructor: stores the inputs, filters activities by pay type and sets the
        /// label text, so it must run before any validator that reads these lists.
        /// </summary>
        public FrmDJQCount(List<CouponMaster> lstInpYiXuanZhongcoupon,List<ActivityMaster> lstInpDYActivity, List<SalesDetailMaster> lstSales, CouponMaster Inpcoupon, decimal noPayAmt, decimal InpOrdarAmt, string strPayType)
        {
            InitializeComponent();
          
            // These new lists are replaced below by the caller's own list instances, so only
            // lstSelectedCoupon keeps the empty list made here.
            lstDYActivity = new List<ActivityMaster>();
            lstJsales = new List<SalesDetailMaster>();
            lstYiXuanZhongcoupon = new List<CouponMaster>();
            lstSelectedCoupon = new List<CouponMaster>();
            coupon = new CouponMaster();
            this.PayType = strPayType;
            this.coupon = Inpcoupon;
            this.ReturnQty = 0;
            this.payAmt = noPayAmt;
            this.OrdarAmt = InpOrdarAmt;
            // Plain reference assignments: the validators read lstJsales and lstYiXuanZhongcoupon
            // from the caller's lists and do not change them.
            lstJsales = lstSales;
            lstYiXuanZhongcoupon = lstInpYiXuanZhongcoupon;
            // The pay type used for activity matching; for example PayType "MLS" keeps activities
            // whose ActivityType is "M", while any other value is matched as-is.
            string PayTypeExend = PayType == "MLS" ? "M" : PayType;
            // Null when no activities were passed in; every validator tests for null before it
            // filters again by couponItemType.
            lstDYActivity = lstInpDYActivity != null && lstInpDYActivity.Count > 0 ? lstInpDYActivity.FindAll(p => p.ActivityType == PayTypeExend).ToList() : null;
            // The label and every count check compare against this parsed value; for example
            // maxConsume_second "3" allows at most 3.
            this.MaxAmount = DataParse.GetDecimal(coupon.maxConsume_second);
            // Names longer than 12 characters are cut to their first 12 so the label fits on one
            // line.
            var couponName = coupon.couponName.Length > 12 ? coupon.couponName.Substring(0, 12) : coupon.couponName;
            // Pay type "D" (any case) switches the title and label to the use-count wording; all
            // others show the sheet-count wording.
            if (string.Compare(PayType, "D", true) == 0)
            {
                lblTitle.Text = "输入券使用次数";
                lblName.Text = string.Format("券名称:{0},次数:{1}", couponName,MaxAmount);
            }
            else
            {
                lblName.Text = string.Format("券名称:{0},张数:{1}", couponName,MaxAmount);
            }
            // Load repeats this focus request once the form is shown.
            txtNumber.Focus();
            // The title bar colour is taken from GetColor rather than the designer colour.
            pnlTitle.BackColor = GetColor();

        }
        /// <summary>
        ///  小票重打
        /// </summary>
        /// <param name="Inpcoupon"></param>
        /// <param name="strPayType"></param>
        /// <param name="strType"></param>
        public FrmDJQCount(CouponMaster Inpcoupon, string strPayType, string strType)
        {
            // Reprint constructor: leaves the sale lines, activities and amounts unset, which is
            // fine only because the "XT" branch of btnOk_Click returns before any validator reads
            // them.
            InitializeComponent();
            Type = strType;
            this.PayType = strPayType;
            this.coupon = Inpcoupon;
            this.MaxAmount = DataParse.GetDecimal(coupon.maxConsume_second);
            var couponName = coupon.couponName.Length > 12 ? coupon.couponName.Substring(0, 12) : coupon.couponName;
            // Unlike the payment constructor, this one tests for "DY" rather than "D" when
            // choosing the use-count wording.
            if (string.Compare(PayType, "DY", true) == 0)
            {
                lblTitle.Text = "输入券使用次数";
                lblName.Text = string.Format("券名称:{0},次数:{1}", couponName, MaxAmount);
            }
            else
            {
                lblName.Text = string.Format("券名称:{0},张数:{1}", couponName, MaxAmount);
            }
            txtNumber.Focus();
            pnlTitle.BackColor = GetColor();
        }

        /// <summary>
        /// Validates the entered count and closes with OK only when every check for the current
        /// path passes; each failure shows a message, refocuses the text box and returns with the
        /// dialog still open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The trimmed text is kept for the emptiness test; the parsed value below is used for
            // the maximum test.
            string strNumber = txtNumber.Text.Trim();
            // This local shadows the ReturnQty property, so the property changes only at the two
            // explicit this.ReturnQty assignments.
            decimal ReturnQty = DataParse.GetDecimal(DataParse.ToDBC(strNumber));
            //小票重打
            if (string.Compare(Type, "XT", true) == 0)
            {
                // The reprint path has two near-identical branches that differ only in their
                // message text; neither checks amounts or activities.
                if (string.Compare(PayType, "DY", true) == 0)
                {
                   
                    // The box starts at "0", so this fires only when the cashier has cleared it or
                    // typed only spaces.
                    if (string.IsNullOrEmpty(strNumber))
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入使用券次数", "抖音券");
                        txtNumber.Focus();
                        return;
                    }
                    // For example, with MaxAmount 3, an entry of 4 is rejected and the text
                    // selected for retyping, while 3 passes.
                    if (MaxAmount < ReturnQty)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("已超过最大使用券次数:[{0}]", MaxAmount), "抖音券");
                        txtNumber.Focus();
                        txtNumber.SelectAll();
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(strNumber))
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入使用券张数", "美团券");
                        txtNumber.Focus();
                        return;
                    }
                    if (MaxAmount < ReturnQty)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("已超过最大使用券张数:[{0}]", MaxAmount), "美团券");
                        txtNumber.Focus();
                        txtNumber.SelectAll();
                        return;
                    }
                }
                // Writes the property the caller reads; setting DialogResult on a modal form
                // closes it.
                this.ReturnQty = ReturnQty;
                DialogResult = DialogResult.OK;

                return;
            }
            // Payment flow: "D" types get the use-count checks and only couponTypeExend "3"
            // reaches DdeductionAmt; any other pay type goes to the else branch.
            if (string.Compare(PayType, "D", true) == 0)
            {
                if (string.IsNullOrEmpty(strNumber))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入使用券次数", "抖音券");
                    txtNumber.Focus();
                    return;
                }
                if (MaxAmount < ReturnQty)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("已超过最大使用券次数:[{0}]", MaxAmount), "抖音券");
                    txtNumber.Focus();
                    txtNumber.SelectAll();
                    return;
                }
                // Coupons of other types pass with only the empty and maximum checks, provided
                // there is still an unpaid amount.
                if (payAmt > 0)
                {

                    if (coupon.couponTypeExend == "3")
                    {
                        if (!DdeductionAmt(coupon))
                        {
                            txtNumber.Focus();
                            txtNumber.SelectAll();
                            return;
                        }

                    }
                }
                else
                {
                    // Reached when payAmt is zero or negative, whatever count was entered.
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "抖音券");
                    txtNumber.Focus();
                    txtNumber.SelectAll();
                    return;
                }
            }
            else
            {
                // Non-"D" pay types: the same two input checks, then couponTypeExend "2" goes to
                // MCalculateVoucher and "1" to MdeductionAmt.
                if (string.IsNullOrEmpty(strNumber))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入使用券张数", "美团券");
                    txtNumber.Focus();
                    return;
                }
                if (MaxAmount < ReturnQty)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("已超过最大使用券张数:[{0}]", MaxAmount), "美团券");
                    txtNumber.Focus();
                    txtNumber.SelectAll();
                    return;
                }
                if (payAmt > 0)
                {

                    if (coupon.couponTypeExend == "2")
                    {
                        if (!MCalculateVoucher(coupon))
                        {
                            txtNumber.Focus();
                            txtNumber.SelectAll();
                            return;
                        }
                    }
                    else if (coupon.couponTypeExend =="1")
                    {
                        // Any couponTypeExend other than "1" or "2" is accepted here without an
                        // activity check.
                        if (!MdeductionAmt(coupon))
                        {
                            txtNumber.Focus();
                            txtNumber.SelectAll();
                            return;
                        }
                    }
                    
                }
                else
                {
                    // Same zero-amount refusal as the "D" branch, with this branch's caption.
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "美团券");
                    txtNumber.Focus();
                    txtNumber.SelectAll();
                    return;
                }
            }


            // Reached only after every check on the payment path has passed.
            this.ReturnQty = ReturnQty;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without setting DialogResult or ReturnQty; for a modal form Close leaves
        /// DialogResult as Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hooks the on-screen keypad only after the form exists, so each keypad press can send
        /// focus back to the count box.
        /// </summary>
        private void FrmDJQCount_Load(object sender, EventArgs e)
        {
            txtNumber.Focus();
            // Subscribed on each Load; the handler only refocuses the text box, so the count shown
            // in it is what btnOk_Click reads.
            NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
        }
        /// <summary>
        /// Keeps the count box focused so the keypad's output lands in it.
        /// </summary>
        private void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            txtNumber.Focus();
        }

        /// <summary>
        /// Draws a 1-pixel grey border on all four sides of the borderless form; any drawing
        /// exception is swallowed so painting never fails.
        /// </summary>
        private void FrmDJQCount_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// tabHome is docked to fill the form, so the form's ClientRectangle matches the panel's
        /// area and the same border lands on the panel's edge.
        /// </summary>
        private void tabHome_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Enter (character 13) in the count box moves focus to the next control in tab order
        /// instead of inserting a character.
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar ==13)
            {
                this.SelectNextControl(ActiveControl, true, false, true, true);
            }
        }


        /// <summary>
        /// 代金券校验
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool MCalculateVoucher(CouponMaster coupon)
        {
           
            // Checks a voucher-type coupon (couponTypeExend "2") against activities with
            // couponItemType "0": the coupon's activity must exist, some sale line must fall in
            // one of its categories, and any minimum-spend cap must allow the entered count. With
            // no such activities it accepts without further checks.
            bool accepted = false;
            // The count is parsed again as an integer from the text box, not taken from the
            // decimal parsed in btnOk_Click.
            int Qty = DataParse.GetInt(DataParse.ToDBC(txtNumber.Text.Trim()));

            // btnOk_Click has already tested this, so the else branch here only matters when the
            // method is called from elsewhere.
            if (payAmt > 0)
            {
                // Narrows the pay-type activities to those of item type "0"; null or empty means
                // no activity rules apply.
                List<ActivityMaster> lstDyactivity = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.couponItemType == "0").ToList() : null;

                // An empty result falls through to acceptance, so a coupon is limited only when
                // such activities exist.
                if (lstDyactivity != null && lstDyactivity.Count > 0)
                {
                    //当前代金券对应的优惠活动
                    string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();

                    // The coupon's activity id is matched against each activity's trimmed
                    // ActivityName; the first match wins.
                    ActivityMaster currActivity = lstDyactivity.Find(p => p.ActivityName.Trim() == couponActivity);

                    // A coupon whose activity id matches none of these activities is refused
                    // outright.
                    if (currActivity != null && currActivity.ActivityName != "")
                    {

                        // Becomes true as soon as any category has a matching sale line; a null
                        // category list skips the loop and leads to the refusal below.
                        bool adStatus = false;
                        for (int i = 0; currActivity.lstActivityCategory != null && i < currActivity.lstActivityCategory.Count; i++)
                        {
                            // Category codes here are compared against the sale lines' cateCode,
                            // unlike the other validators, which compare against ItemCode.
                            string cate = currActivity.lstActivityCategory[i].CateCode;
                            // The match compares the first two characters of each sale line's
                            // cateCode with the activity category code. The next line also accepts
                            // a cateCode that starts with the code, so either test is enough.
                            List<SalesDetailMaster> salesList = lstJsales.FindAll(p => p.cateCode.Substring(0, 2) == cate);

                            bool contains = lstJsales.OfType<SalesDetailMaster>().Any(s => s.cateCode.StartsWith(cate, StringComparison.Ordinal));

                            // Stops at the first category that has at least one matching line,
                            // since one is enough to accept the coupon's scope.
                            if (salesList != null && salesList.Count > 0)
                            {
                                adStatus = true;
                                
                                break;
                            }

                            if (contains)
                            {
                                adStatus = true;
                                break;
                            }

                        }


                        // The already-selected coupons are counted only on this path, for the
                        // minimum-spend cap.
                        if (adStatus)
                        {
                            //已选中的代金券 包括有效的活动内的和 非活动内的
                            List<CouponMaster> lstVoucher = lstYiXuanZhongcoupon.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check == true);
                            decimal OrderamtTotal = OrdarAmt;//订单应付款总金额
                            // For example, BaseAmount 100 with order amount 80 is refused before
                            // any count is checked.
                            if (currActivity.OpenMinConsumer && currActivity.BaseAmount > OrderamtTotal)
                            {
                                DrasaRiaMessageBox.ShowMsg("该代金券不满足优惠活动最低消费金额:" + currActivity.BaseAmount, "美团券");
                                accepted = false;
                            }
                            else if (currActivity.OpenMinConsumer)
                            {
                                // One coupon is allowed per full BaseAmount of order value,
                                // rounded down.
                                decimal xj = currActivity.BaseAmount;
                                // For example, order amount 250 with BaseAmount 100 gives 2.5,
                                // floored to 2 coupons.
                                int Total = DataParse.GetInt(Math.Floor(OrderamtTotal / xj));//一笔订单允许使用几张
                                int InActivityCount = lstVoucher.Count;//活动内已选数量
                                int CurrCount = Qty;//录入数量

                                // With Total 2 and one coupon already selected, entering 1 passes
                                // (1+1 = 2), entering 2 fails (3 > 2), and with two already
                                // selected even an entry of 0 fails.
                                if (Total <= InActivityCount)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该代金券优惠活动内只允许使用{0}张", Total), "美团券");
                                    accepted = false;
                                }
                                else if (Total < InActivityCount + CurrCount)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该代金券优惠活动内只允许使用{0}张", Total), "美团券");
                                    accepted = false;
                                }
                                else
                                {
                                    accepted = true;
                                }
                            }
                            else
                            {
                                // Without a minimum-spend rule the count is not capped by the
                                // activity; only MaxAmount limits it.
                                accepted = true;
                            }
                        }
                        else
                        {
                            // The activity exists but none of its categories appears in the sale
                            // lines.
                            DrasaRiaMessageBox.ShowMsg("该代金券不存在优惠活动内可以抵扣的商品", "美团券");
                            accepted = false;
                        }

                       
                    }
                    else
                    {
                        // The activity list is not empty, yet none of its names equals this
                        // coupon's activity id.
                        DrasaRiaMessageBox.ShowMsg("该代金券不在优惠活动内,不允许使用", "美团券");
                        accepted = false;
                    }
                }
                else
                {
                    // No item-type "0" activity applies to this pay type, so the voucher is
                    // accepted.
                    accepted = true;
                }
                
            }
            else
            {
                // The caption here differs from the one MCalculateVoucher uses for its other
                // messages.
                DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "抖音券");
                accepted = false;
            }
            return accepted;
        } 

        /// <summary>
        /// 第三方团券验证
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool MdeductionAmt(CouponMaster coupon)
        {
            //订单使用该类游券张数
            int Qty = DataParse.GetInt(DataParse.ToDBC(txtNumber.Text.Trim()));
            // Checks a group-buy coupon (couponTypeExend "1"). With item-type "1" activities
            // present it finds the coupon's activity, requires a qualifying sale line, and then
            // either applies the minimum-spend cap or, for more than one unit, simulates how many
            // units can each find goods. Otherwise it only requires a sale line whose ItemCode
            // equals the coupon's SKU.
            bool accepted = false;
            // Only used to decide whether the activity rules apply at all; the activity itself is
            // looked up below in the full pay-type list.
            List<ActivityMaster> Repactivity = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.couponItemType == "1").ToList() : null;
            if (Repactivity != null && Repactivity.Count > 0)
            {
                string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
                // Searches all pay-type activities, not only those of item type "1", so the
                // matched activity may be of another item type.
                List<ActivityMaster> currActivity = lstDYActivity.FindAll(p => p.ActivityName.Trim() == couponActivity);
                if (currActivity != null && currActivity.Count > 0)
                {
                    bool isExists = false;
                    // Only the first activity with this name is used for the scope check and the
                    // allocation below.
                    ActivityMaster lstRepactivity = currActivity[0];
                    // A null category list skips the loop and leaves isExists false, so every
                    // later use of lstActivityCategory runs only when it is non-null.
                    for (int i = 0; lstRepactivity.lstActivityCategory != null && i < lstRepactivity.lstActivityCategory.Count; i++)
                    {
                        CategoryMaster cate = lstRepactivity.lstActivityCategory[i];
                        // A sale line qualifies when its MeasureFlag is P, S or J, or Z with
                        // stkmapCode "2", and its ItemCode equals the category's CateCode; here
                        // the category codes hold item codes.
                        List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == cate.CateCode);
                        if (itemAdList != null && itemAdList.Count > 0)
                        {
                            isExists = true;
                            break;
                        }
                    }
                    // Without any qualifying line the coupon is refused before any count logic
                    // runs.
                    if (isExists)
                    {

                        // Already-selected coupons for the same activity, counted only by the
                        // minimum-spend branch.
                        List<CouponMaster> lstVoucher = lstYiXuanZhongcoupon.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check == true);
                      
                        decimal OrderamtTotal = OrdarAmt;//获取订单应付款总金额
                        ActivityMaster currActivityRepter = currActivity[0];
                        // Same minimum-spend rule as MCalculateVoucher: BaseAmount above the order
                        // amount refuses the coupon.
                        if (currActivityRepter.OpenMinConsumer && currActivityRepter.BaseAmount > OrderamtTotal)
                        {
                            DrasaRiaMessageBox.ShowMsg("该团购券不满足优惠活动最低消费金额:" + currActivityRepter.BaseAmount+"元", "美团券");
                            accepted = false;
                        }
                        else if (currActivityRepter.OpenMinConsumer)
                        {

                            decimal xj = currActivityRepter.BaseAmount;
                            // For example, order amount 300 and BaseAmount 100 allow 3 coupons per
                            // order.
                            int Total = DataParse.GetInt(Math.Floor(OrderamtTotal / xj));//一笔订单允许使用几张
                            int InActivityCount = lstVoucher.Count;//活动内已选数量
                            int CurrCount = Qty;//录入数量

                            // With Total 3 and two coupons already chosen, only an entry of 1
                            // passes; 2 gives 4 > 3 and is refused.
                            if (Total <= InActivityCount)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该团购券优惠活动内只允许使用{0}张", Total), "美团券");
                                accepted = false;
                            }
                            else if (Total < InActivityCount + CurrCount)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该团购券优惠活动内只允许使用{0}张", Total), "美团券");
                                accepted = false;
                            }
                            else
                            {
                                accepted = true;
                            }
                        }
                        else if (Qty > 1)
                        {
                            // More than one unit without a minimum-spend rule: each unit must be
                            // able to claim goods of its own, or the count is reduced.
                            List<SalesDetailMaster> lstTotalProdct = new List<SalesDetailMaster>();
                            //优惠范围内的菜品
                            for (int i = 0; lstRepactivity.lstActivityCategory != null && i < lstRepactivity.lstActivityCategory.Count; i++)
                            {
                                CategoryMaster cate = lstRepactivity.lstActivityCategory[i];
                                List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == cate.CateCode);
                                if (itemAdList != null && itemAdList.Count > 0)
                                {
                                    // Only the first qualifying line of each category is
                                    // collected, so ProductQty below sums that single line's
                                    // SalesQty.
                                    lstTotalProdct.Add(itemAdList[0]);
                                }
                            }
                            // Allocations across all coupon units, one entry per item code; it
                            // keeps growing across units, so later units only get what earlier
                            // ones left.
                            List<DYvoucherMaster> vouchDYMasterList = new List<DYvoucherMaster>();
                            // Allocations claimed by the current unit alone; cleared at the start
                            // of each unit.
                            List<DYvoucherMaster> vouchDYReplyMasterList = new List<DYvoucherMaster>();
                          
                            // Rebuilt on every call, so it always reflects the latest entered
                            // count.
                            lstSelectedCoupon.Clear();
                            // Each unit is a separate copy made by a JSON round trip, numbered 1
                            // to Qty through seq and first marked as checked.
                            for (int x = 0; x < Qty; ++x)
                            {
                                CouponMaster newVoucherMaster = new CouponMaster();
                                //代金券
                                newVoucherMaster = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(coupon));

                                //美团券
                                newVoucherMaster.seq = x + 1;
                                newVoucherMaster.check = true;
                                lstSelectedCoupon.Add(newVoucherMaster);
                            }
                            // "0" caps each unit by how many item entries it claims; any other
                            // value caps it by how many units of goods it claims.
                            string deductType = currActivityRepter.deductType;
                            for (int x = 0; x < lstSelectedCoupon.Count; ++x)
                            {

                                CouponMaster item = lstSelectedCoupon[x];
                                vouchDYReplyMasterList.Clear();
                                // The per-unit cap from the activity's ActivityAmt, read as an
                                // integer.
                                int deductedNum = DataParse.GetInt(currActivityRepter.ActivityAmt);
                                // Stays false when this unit claims nothing, which later unchecks
                                // its copy.
                                bool adStatus = false;
                                // Walks categories in their list order, so earlier categories are
                                // used up first.
                                for (int i = 0; i < lstRepactivity.lstActivityCategory.Count; ++i)
                                {
                                    CategoryMaster currItem = lstRepactivity.lstActivityCategory[i];

                                    // Qualifying lines for this category, from the collected list
                                    // rather than all sale lines.
                                    List<SalesDetailMaster> list = lstTotalProdct.FindAll(p => p.ItemCode == currItem.CateCode);
                                    // The running allocation for this item across earlier units,
                                    // or null if none yet.
                                    DYvoucherMaster deduct = vouchDYMasterList.Find(p => p.ItemCode == currItem.CateCode);

                                    // Count mode: each category claim by this unit counts as one,
                                    // whatever its quantity.
                                    if (string.Compare(deductType, "0", true) == 0)
                                    {
                                        // For example, ActivityAmt 2 lets one unit claim from at
                                        // most two categories before it stops.
                                        if (vouchDYReplyMasterList.Count >= deductedNum)
                                            break;

                                        if (list != null && list.Count > 0)
                                        {
                                            // Total quantity of this item on the order, the most
                                            // that all units together can claim.
                                            decimal ProductQty = list.Sum(p => p.SalesQty);
                                            // The item has been partly claimed by earlier units;
                                            // this unit takes up to the category qty of what is
                                            // left.
                                            if (deduct != null && !string.IsNullOrEmpty(deduct.ItemCode) && deduct.SalesQty < ProductQty)
                                            {
                                                adStatus = true;
                                                // For example, ProductQty 5, already claimed 4,
                                                // category qty 2: only 1 is left, so 1 is added,
                                                // SalesQty becomes 5 and the status "1".
                                                if (currItem.qty > (ProductQty - deduct.SalesQty))
                                                {
                                                    deduct.DeductedAmt += (ProductQty - deduct.SalesQty) * list[0].SellingPrice;
                                                    deduct.SalesQty += (ProductQty - deduct.SalesQty);
                                                }
                                                else
                                                {
                                                    deduct.DeductedAmt += (currItem.qty) * list[0].SellingPrice;
                                                    deduct.SalesQty += currItem.qty;
                                                }
                                                // "1" marks an item that is now fully claimed, "0"
                                                // one with quantity left.
                                                deduct.DuctedStatus = deduct.SalesQty == ProductQty ? "1" : "0";
                                                // The shared entry itself goes into this unit's
                                                // list; only its count matters in this mode.
                                                vouchDYReplyMasterList.Add(deduct);
                                            }
                                            else if ((deduct == null ? 0 : deduct.SalesQty) < ProductQty)
                                            {
                                                // First claim on this item: take the category qty or
                                                // the whole quantity, whichever is smaller.
                                                adStatus = true;
                                                DYvoucherMaster newDeduct = new DYvoucherMaster();
                                                newDeduct.ItemCode = list[0].ItemCode;
                                                // For example, category qty 2 with ProductQty 3
                                                // gives 2 and status "0"; qty 4 with ProductQty 3
                                                // gives 3 and status "1".
                                                newDeduct.SalesQty = (currItem.qty >= ProductQty ? (ProductQty) : currItem.qty < ProductQty ? currItem.qty : 1);
                                                newDeduct.SellingPrice = list[0].SellingPrice;
                                                newDeduct.DuctedStatus = ProductQty == newDeduct.SalesQty ? "1" : "0";
                                                newDeduct.DeductedAmt = (newDeduct.SalesQty) * list[0].SellingPrice;
                                                // Records the item's full quantity for this first
                                                // allocation.
                                                newDeduct.DeductedTotal = ProductQty;
                                                newDeduct.ActivityName = couponActivity;
                                                vouchDYMasterList.Add(newDeduct);
                                                vouchDYReplyMasterList.Add(newDeduct);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unit mode: what this unit has claimed so far, in goods
                                        // quantity.
                                        decimal realAmt = vouchDYReplyMasterList.Sum(p => p.SalesQty);
                                        if (realAmt >= deductedNum)
                                            break;

                                        // For example, ActivityAmt 3 after claiming 2 leaves 1
                                        // still to claim from later categories.
                                        decimal remindNum = deductedNum - realAmt;

                                        if (list != null && list.Count > 0)
                                        {
                                            decimal ProductQty = list.Sum(p => p.SalesQty);
                                            // A fresh entry holds only this unit's share, so
                                            // realAmt counts this unit alone while deduct
                                            // accumulates the total across units.
                                            if (deduct != null && !string.IsNullOrEmpty(deduct.ItemCode) && deduct.SalesQty < ProductQty)
                                            {
                                                DYvoucherMaster newDeduct = new DYvoucherMaster();
                                                newDeduct.ItemCode = list[0].ItemCode;
                                                adStatus = true;
                                                // For example, 5 on the order with 4 claimed and 3
                                                // still wanted: only 1 is taken and the item becomes
                                                // fully claimed.
                                                if (remindNum > (ProductQty - deduct.SalesQty))
                                                {
                                                    newDeduct.SalesQty = (ProductQty - deduct.SalesQty);
                                                    deduct.DeductedAmt += (ProductQty - deduct.SalesQty) * list[0].SellingPrice;
                                                    deduct.SalesQty += (ProductQty - deduct.SalesQty);
                                                }
                                                else
                                                {
                                                    newDeduct.SalesQty =  remindNum;
                                                    deduct.DeductedAmt += (remindNum) * list[0].SellingPrice;
                                                    deduct.SalesQty += remindNum;
                                                }

                                                deduct.DuctedStatus = deduct.SalesQty == ProductQty ? "1" : "0";

                                                // Only the new entry joins this unit's list; the
                                                // shared entry stays in the cross-unit list.
                                                vouchDYReplyMasterList.Add(newDeduct);
                                            }
                                            else if ((deduct == null ? 0 : deduct.SalesQty) < ProductQty)
                                            {
                                                // First claim on the item: take the remaining want
                                                // or the whole quantity, whichever is smaller.
                                                adStatus = true;
                                                DYvoucherMaster newDeduct = new DYvoucherMaster();
                                                newDeduct.ItemCode = list[0].ItemCode;
                                                // For example, 3 wanted with 2 on the order takes 2
                                                // and marks the item fully claimed; 1 wanted takes
                                                // 1.
                                                newDeduct.SalesQty = (remindNum >= ProductQty ? (ProductQty) : remindNum < ProductQty ? remindNum : 1);
                                                newDeduct.SellingPrice = list[0].SellingPrice;
                                                newDeduct.DuctedStatus = ProductQty == newDeduct.SalesQty ? "1" : "0";
                                                newDeduct.DeductedAmt = (newDeduct.SalesQty) * list[0].SellingPrice;
                                                newDeduct.DeductedTotal = ProductQty;
                                                newDeduct.ActivityName = couponActivity;
                                                vouchDYMasterList.Add(newDeduct);
                                                vouchDYReplyMasterList.Add(newDeduct);
                                            }
                                        }
                                    }

                                }
                                // Finds the unit by seq, which is unique because it was set to
                                // 1..Qty above.
                                CouponMaster selectItem = lstSelectedCoupon.Find(p => p.seq == item.seq);
                                selectItem.check = adStatus;
                               
                            }

                            // With ActivityAmt 3 in unit mode and items A×2 and B×5: unit 1 takes
                            // A2+B1, unit 2 takes B3, unit 3 takes the last B1, and unit 4 finds
                            // nothing, so entering 4 gives 3 here.
                            int enableNum = lstSelectedCoupon.FindAll(p => p.check == true).Count();

                            // Refused whenever some unit found nothing; the message reports how
                            // many units can be honoured.
                            if (Qty > enableNum)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该团购券满足优惠活动内只允许使用{0}张", enableNum), "美团券");
                                accepted = false;
                            }
                            else
                            {
                                accepted = true;
                            }

                        }
                        else
                        {
                            // A single unit (or 0) needs no allocation check once a qualifying
                            // sale line exists.
                            accepted = true;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在优惠活动内抵扣的商品", "美团券");
                        accepted = false;
                    }
                }
                else
                {
                    // The coupon's activity is not in the list: accepted only if some sale line's
                    // ItemCode equals the coupon's ItemSKU.
                    List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (itemAdList != null && itemAdList.Count > 0)
                    {
                        accepted = true;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", "美团券");
                        accepted = false;
                    }
                }
            }
            else
            {
                // No item-type "1" activities apply, so the same SKU check decides alone.
                List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (itemAdList != null && itemAdList.Count > 0)
                {
                    accepted = true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", "美团券");
                    accepted = false;
                }
            
            }
           
            return accepted;
        } 

        /// <summary>
        /// 第三方次卡验证
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool DdeductionAmt(CouponMaster coupon)
        {
            //订单使用该类游券张数
            int Qty = DataParse.GetInt(DataParse.ToDBC(txtNumber.Text.Trim()));
            // Checks a use-count coupon (couponTypeExend "3") with the same steps as
            // MdeductionAmt, against activities with couponItemType "2" and with its own messages.
            // The one difference is that every qualifying sale line per category is collected for
            // the allocation, not only the first.
            bool accepted = false;
            // Decides only whether activity rules apply; the activity itself comes from the full
            // pay-type list below.
            List<ActivityMaster> Repactivity = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.couponItemType == "2").ToList() : null;
            if (Repactivity != null && Repactivity.Count > 0)
            {
                string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
                // As in MdeductionAmt, the name match is not limited to item type "2" activities.
                List<ActivityMaster> currActivity = lstDYActivity.FindAll(p => p.ActivityName.Trim() == couponActivity);
                if (currActivity != null && currActivity.Count > 0)
                {
                    bool isExists = false;
                    // The first matching activity supplies the categories, minimum spend, deduct
                    // type and per-unit cap.
                    ActivityMaster lstRepactivity = currActivity[0];
                    for (int i = 0; lstRepactivity.lstActivityCategory != null && i < lstRepactivity.lstActivityCategory.Count; i++)
                    {
                        CategoryMaster cate = lstRepactivity.lstActivityCategory[i];
                        // Same qualifying rule as in MdeductionAmt: flags P, S, J, or Z with
                        // stkmapCode "2", and ItemCode equal to the category code.
                        List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == cate.CateCode);
                        if (itemAdList != null && itemAdList.Count > 0)
                        {
                            isExists = true;
                            break;
                        }
                    }
                    if (isExists)
                    {

                        // Selected coupons for the same activity, counted toward the minimum-spend
                        // cap.
                        List<CouponMaster> lstVoucher = lstYiXuanZhongcoupon.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check == true);

                        decimal OrderamtTotal = OrdarAmt;//获取订单应付款总金额
                        ActivityMaster currActivityRepter = currActivity[0];
                        // BaseAmount above the order amount refuses the coupon before the count is
                        // considered.
                        if (currActivityRepter.OpenMinConsumer && currActivityRepter.BaseAmount > OrderamtTotal)
                        {
                            DrasaRiaMessageBox.ShowMsg("该次卡券不满足优惠活动最低消费金额:" + currActivityRepter.BaseAmount + "元", "抖音券");
                            accepted = false;
                        }
                        else if (currActivityRepter.OpenMinConsumer)
                        {

                            decimal xj = currActivityRepter.BaseAmount;
                            // For example, order amount 199 with BaseAmount 100 allows 1 use; with
                            // one already selected, any entry is refused.
                            int Total = DataParse.GetInt(Math.Floor(OrderamtTotal / xj));//一笔订单允许使用几张
                            int InActivityCount = lstVoucher.Count;//活动内已选数量
                            int CurrCount = Qty;//录入数量

                            if (Total <= InActivityCount)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该次卡券优惠活动内只允许使用{0}张", Total), "抖音券");
                                accepted = false;
                            }
                            else if (Total < InActivityCount + CurrCount)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该次卡券优惠活动内只允许使用{0}张", Total), "抖音券");
                                accepted = false;
                            }
                            else
                            {
                                accepted = true;
                            }
                        }
                        else if (Qty > 1)
                        {
                            // More than one use without a minimum-spend rule: simulate per-use
                            // claims as in MdeductionAmt.
                            List<SalesDetailMaster> lstTotalProdct = new List<SalesDetailMaster>();
                            //优惠范围内的菜品
                            for (int i = 0; lstRepactivity.lstActivityCategory != null && i < lstRepactivity.lstActivityCategory.Count; i++)
                            {
                                CategoryMaster cate = lstRepactivity.lstActivityCategory[i];
                                List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2")) && p.ItemCode == cate.CateCode);
                                if (itemAdList != null && itemAdList.Count > 0)
                                {
                                    // All qualifying lines are kept, so ProductQty below sums
                                    // every line of the item; for example, two lines of 2 and 3
                                    // give 5.
                                    foreach (var item in itemAdList)
                                    {
                                        lstTotalProdct.Add(item);
                                    }
                                }
                            }
                            // Shared allocations that persist across uses, so each use gets only
                            // what earlier uses left.
                            List<DYvoucherMaster> vouchDYMasterList = new List<DYvoucherMaster>();
                            List<DYvoucherMaster> vouchDYReplyMasterList = new List<DYvoucherMaster>();

                            // Cleared first so the copies match the count entered this time.
                            lstSelectedCoupon.Clear();
                            for (int x = 0; x < Qty; ++x)
                            {
                                CouponMaster newVoucherMaster = new CouponMaster();
                                //代金券
                                newVoucherMaster = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(coupon));

                                //次卡
                                newVoucherMaster.seq = x + 1;
                                newVoucherMaster.check = true;
                                lstSelectedCoupon.Add(newVoucherMaster);
                            }
                            // "0" caps category claims per use; any other value caps goods
                            // quantity per use.
                            string deductType = currActivityRepter.deductType;
                            for (int x = 0; x < lstSelectedCoupon.Count; ++x)
                            {

                                CouponMaster item = lstSelectedCoupon[x];
                                // Per-use claims start empty so each use's cap is measured on its
                                // own.
                                vouchDYReplyMasterList.Clear();
                                // ActivityAmt is read as an integer cap per use.
                                int deductedNum = DataParse.GetInt(currActivityRepter.ActivityAmt);
                                bool adStatus = false;
                                for (int i = 0; i < lstRepactivity.lstActivityCategory.Count; ++i)
                                {
                                    CategoryMaster currItem = lstRepactivity.lstActivityCategory[i];

                                    List<SalesDetailMaster> list = lstTotalProdct.FindAll(p => p.ItemCode == currItem.CateCode);
                                    DYvoucherMaster deduct = vouchDYMasterList.Find(p => p.ItemCode == currItem.CateCode);

                                    // Count mode is the same as in MdeductionAmt: each category
                                    // claimed counts as one toward the cap.
                                    if (string.Compare(deductType, "0", true) == 0)
                                    {
                                        if (vouchDYReplyMasterList.Count >= deductedNum)
                                            break;

                                        if (list != null && list.Count > 0)
                                        {
                                            decimal ProductQty = list.Sum(p => p.SalesQty);
                                            if (deduct != null && !string.IsNullOrEmpty(deduct.ItemCode) && deduct.SalesQty < ProductQty)
                                            {
                                                adStatus = true;
                                                if (currItem.qty > (ProductQty - deduct.SalesQty))
                                                {
                                                    deduct.DeductedAmt += (ProductQty - deduct.SalesQty) * list[0].SellingPrice;
                                                    deduct.SalesQty += (ProductQty - deduct.SalesQty);
                                                }
                                                else
                                                {
                                                    deduct.DeductedAmt += (currItem.qty) * list[0].SellingPrice;
                                                    deduct.SalesQty += currItem.qty;
                                                }
                                                deduct.DuctedStatus = deduct.SalesQty == ProductQty ? "1" : "0";
                                                vouchDYReplyMasterList.Add(deduct);
                                            }
                                            else if ((deduct == null ? 0 : deduct.SalesQty) < ProductQty)
                                            {
                                                adStatus = true;
                                                DYvoucherMaster newDeduct = new DYvoucherMaster();
                                                newDeduct.ItemCode = list[0].ItemCode;
                                                newDeduct.SalesQty = (currItem.qty >= ProductQty ? (ProductQty) : currItem.qty < ProductQty ? currItem.qty : 1);
                                                newDeduct.SellingPrice = list[0].SellingPrice;
                                                newDeduct.DuctedStatus = ProductQty == newDeduct.SalesQty ? "1" : "0";
                                                newDeduct.DeductedAmt = (newDeduct.SalesQty) * list[0].SellingPrice;
                                                newDeduct.DeductedTotal = ProductQty;
                                                newDeduct.ActivityName = couponActivity;
                                                vouchDYMasterList.Add(newDeduct);
                                                vouchDYReplyMasterList.Add(newDeduct);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unit mode: stop once this use has claimed its full
                                        // quantity.
                                        decimal realAmt = vouchDYReplyMasterList.Sum(p => p.SalesQty);
                                        if (realAmt >= deductedNum)
                                            break;

                                        decimal remindNum = deductedNum - realAmt;

                                        if (list != null && list.Count > 0)
                                        {
                                            decimal ProductQty = list.Sum(p => p.SalesQty);
                                            // Partly claimed item: a fresh entry records this
                                            // use's share while the shared entry takes the running
                                            // total.
                                            if (deduct != null && !string.IsNullOrEmpty(deduct.ItemCode) && deduct.SalesQty < ProductQty)
                                            {
                                                DYvoucherMaster newDeduct = new DYvoucherMaster();
                                                newDeduct.ItemCode = list[0].ItemCode;
                                                adStatus = true;
                                                if (remindNum > (ProductQty - deduct.SalesQty))
                                                {
                                                    newDeduct.SalesQty = (ProductQty - deduct.SalesQty);
                                                    deduct.DeductedAmt += (ProductQty - deduct.SalesQty) * list[0].SellingPrice;
                                                    deduct.SalesQty += (ProductQty - deduct.SalesQty);
                                                }
                                                else
                                                {
                                                    newDeduct.SalesQty = remindNum;
                                                    deduct.DeductedAmt += (remindNum) * list[0].SellingPrice;
                                                    deduct.SalesQty += remindNum;
                                                }

                                                deduct.DuctedStatus = deduct.SalesQty == ProductQty ? "1" : "0";

                                                vouchDYReplyMasterList.Add(newDeduct);
                                            }
                                            else if ((deduct == null ? 0 : deduct.SalesQty) < ProductQty)
                                            {
                                                // First claim on this item for this activity.
                                                adStatus = true;
                                                DYvoucherMaster newDeduct = new DYvoucherMaster();
                                                newDeduct.ItemCode = list[0].ItemCode;
                                                // Claims the smaller of what this use still wants
                                                // and the item's total quantity.
                                                newDeduct.SalesQty = (remindNum >= ProductQty ? (ProductQty) : remindNum < ProductQty ? remindNum : 1);
                                                newDeduct.SellingPrice = list[0].SellingPrice;
                                                newDeduct.DuctedStatus = ProductQty == newDeduct.SalesQty ? "1" : "0";
                                                newDeduct.DeductedAmt = (newDeduct.SalesQty) * list[0].SellingPrice;
                                                newDeduct.DeductedTotal = ProductQty;
                                                newDeduct.ActivityName = couponActivity;
                                                vouchDYMasterList.Add(newDeduct);
                                                vouchDYReplyMasterList.Add(newDeduct);
                                            }
                                        }
                                    }

                                }
                                // Uses that claimed nothing are unchecked and drop out of the
                                // count below.
                                CouponMaster selectItem = lstSelectedCoupon.Find(p => p.seq == item.seq);
                                selectItem.check = adStatus;

                            }

                            // Number of uses that found goods to claim.
                            int enableNum = lstSelectedCoupon.FindAll(p => p.check == true).Count();

                            // For example, entering 3 when only 2 uses found goods is refused with
                            // a limit of 2.
                            if (Qty > enableNum)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该次卡券满足优惠活动内只允许使用{0}张", enableNum), "抖音券");
                                accepted = false;
                            }
                            else
                            {
                                accepted = true;
                            }

                        }
                        else
                        {
                            // A single use passes once a qualifying line exists and no
                            // minimum-spend rule applies.
                            accepted = true;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该次卡券不存在优惠活动内抵扣的商品", "抖音券");
                        accepted = false;
                    }
                }
                else
                {
                    // Fallback when the coupon's activity is not found: a sale line with the
                    // coupon's SKU is required.
                    List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (itemAdList != null && itemAdList.Count > 0)
                    {
                        accepted = true;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该次卡券不存在抵扣的商品", "抖音券");
                        accepted = false;
                    }
                }
            }
            else
            {
                // No item-type "2" activities: acceptance depends only on the SKU match.
                List<SalesDetailMaster> itemAdList = lstJsales.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (itemAdList != null && itemAdList.Count > 0)
                {
                    accepted = true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该次卡券不存在抵扣的商品", "抖音券");
                    accepted = false;
                }

            }

            return accepted;
        }

        /// <summary>
        /// Keyboard shortcuts for the form: Enter runs the same checks as the OK button, and Escape
        /// cancels.
        /// </summary>
        private void FrmDJQCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                 // PerformClick runs btnOk_Click, so Enter goes through the full validation rather
                 // than closing the dialog directly.
                 btnOk.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                 btnCancel.PerformClick();
            }
        }

    }
}
