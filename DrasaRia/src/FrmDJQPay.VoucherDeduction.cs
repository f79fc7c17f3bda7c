/*
 * Checks and applies coupons from two group-buying platforms, Douyin (PayWay "DY") and Meituan
 * ("MT" and "MTLS"), while a sale is being paid in this form. The Select methods read the code
 * typed in txtCouponCode and query it through commCouponPay behind a FrmWaiting dialog. A single
 * hit is passed to addTicket through lstCurrenTicket; several Douyin hits go to a FrmDJQSelect
 * picker, whose choice is written straight into lstThisTicket. The validation methods compare a
 * coupon with the activities in lstDYActivity, the sale lines in lstSalesDetail, the due amount
 * shown in lbldueAmt and the coupons already checked in lstThisTicket, showing a message and
 * refocusing the code box when they reject it. UseDYTicket redeems Douyin coupons into
 * lstSuccedTicket and writes verify_id and certificate_id onto each coupon; CancelDYCoupon uses
 * those two fields to reverse the redemption, and the query and cancel paths overwrite fields of
 * the shared queryCoupon object on every call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using DrasaRia.SysManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage;
using DrasaRia.TLog;
using DrasaRia.TControl;
using TextBoxWatermark;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia
{
    public partial class FrmDJQPay : BaseForm
    {
        #region 抖音相关
        /// <summary>
        /// 抖音 验证当前券是否满足优惠活动抵扣
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool CalculateVoucher(CouponMaster coupon)
        {
            // Validates a Douyin cash voucher against activities whose couponItemType is "0" for
            // the current PayType, and returns true when no such activity exists. Otherwise the
            // coupon must name a configured activity, the sale must hold a product in one of that
            // activity's categories, and both the minimum-spend and per-sale count rules must
            // hold.
            bool blDeductionFlag = false;

            List<ActivityMaster> lstDYActivityTemp = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayType && p.couponItemType == "0").ToList() : null;

            #region 代金券抵扣

            if (lstDYActivityTemp != null && lstDYActivityTemp.Count > 0)
            {
                // string.Format turns a null coponActivityId into an empty string, so Trim cannot
                // fail here; the trimmed value is matched against trimmed activity names.
                string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
                ActivityMaster activity = lstDYActivityTemp.Find(p => p.ActivityName.Trim() == couponActivity);
                if (activity != null && activity.ActivityName != "")
                {
                    // A category matches a sale line either by an equal cateCode or by the line's
                    // first two characters, so a category code "01" covers every line whose
                    // cateCode starts with "01". The loop stops at the first category that hits,
                    // and a null lstActivityCategory leaves the flag false, so the voucher is
                    // rejected.
                    bool blCateContainFlag = false;
                    //验证是否指定商品
                    for (int i = 0; activity.lstActivityCategory != null && i < activity.lstActivityCategory.Count; i++)
                    {
                        string cate = activity.lstActivityCategory[i].CateCode;

                        List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => p.cateCode == cate);
                        if (lstSales != null && lstSales.Count > 0)
                        {
                            blCateContainFlag = true;
                            break;
                        }

                        List<SalesDetailMaster> lstSales2 = lstSalesDetail.FindAll(p => p.cateCode.Substring(0, 2) == cate);
                        if (lstSales2 != null && lstSales2.Count > 0)
                        {
                            blCateContainFlag = true;
                            break;
                        }
                    }

                    if (blCateContainFlag)
                    {
                        List<CouponMaster> lstCouponTemp = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check);
                        // The due amount is parsed from the label text, so the rules below use
                        // whatever amount the form currently displays.
                        decimal dueAmt = DataParse.GetDecimal(lbldueAmt.Text);

                        // Minimum spend: with BaseAmount 100 and a due amount of 80, the voucher
                        // is refused outright.
                        if (activity.OpenMinConsumer && activity.BaseAmount > dueAmt)
                        {
                            DrasaRiaMessageBox.ShowMsg("该代金券不满足优惠活动最低消费金额:" + activity.BaseAmount + "元", PayTypeName + "券");
                            txtCouponCode.Focus();
                            blDeductionFlag = false;
                        }
                        else
                        {
                            // Count limit: each full BaseAmount contained in the due amount allows
                            // one voucher of this activity. With due 250 and BaseAmount 100,
                            // Math.Floor gives 2, so the voucher is refused once two vouchers with
                            // this activity id are already checked in lstThisTicket.
                            if (activity.OpenMinConsumer)
                            {
                                decimal dive = activity.BaseAmount;
                                int dCount = DataParse.GetInt(Math.Floor(dueAmt / dive));
                                if (lstCouponTemp != null && lstCouponTemp.Count > 0 && lstCouponTemp.Count >= dCount)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该代金券优惠活动内只允许使用{0}张", dCount), PayTypeName + "券");
                                    txtCouponCode.Focus();
                                    blDeductionFlag = false;
                                }
                                else
                                {
                                    blDeductionFlag = true;
                                }
                            }
                            else
                            {
                                blDeductionFlag = true;
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该代金券不存在优惠活动内抵扣的商品", PayTypeName + "券");
                        txtCouponCode.Focus();
                        blDeductionFlag = false;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该代金券不在优惠活动内,不允许使用,当前券活动:[" + couponActivity + "]", PayTypeName + "券");
                    txtCouponCode.Focus();
                    blDeductionFlag = false;
                }
            }
            else
            {
                // When no type "0" activity is configured for this PayType, any voucher passes.
                blDeductionFlag = true;
            }
            #endregion

            return blDeductionFlag;
        }

        /// <summary>
        /// 抖音 团购券抵扣商品验证
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool deductionAmt(CouponMaster coupon)
        {
            // Validates a Douyin group-buy coupon, whose activities have couponItemType "1". If
            // the coupon's activity id names one of these activities, a sale line with MeasureFlag
            // P, S or J must have an ItemCode equal to one of that activity's CateCode values, and
            // the same spend and count rules as CalculateVoucher apply. If no activity matches, or
            // none of this type exists, the coupon passes only when a sale line's ItemCode equals
            // the coupon's ItemSKU.
            bool blDeductionFlag = false;
            List<ActivityMaster> lstDYActivityTemp = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayType && p.couponItemType == "1").ToList() : null;

            if (lstDYActivityTemp != null && lstDYActivityTemp.Count > 0)
            {

                #region  可以指定手工券叠加其它活动使用
                string couponActivity = coupon.coponActivityId;
                // When several activities share the name, only the first one is used.
                List<ActivityMaster> lstDYActivityTemp2 = lstDYActivityTemp.FindAll(p => p.ActivityName.Trim() == couponActivity);
                if (lstDYActivityTemp2 != null && lstDYActivityTemp2.Count > 0)
                {
                    bool blMatch = false;
                    ActivityMaster activity = lstDYActivityTemp2[0];
                    for (int i = 0; activity.lstActivityCategory != null && i < activity.lstActivityCategory.Count; i++)
                    {
                        var item = activity.lstActivityCategory[i];
                        // Here the CateCode entries are compared with ItemCode rather than
                        // cateCode, and only lines with one of the three listed MeasureFlag values
                        // count.
                        List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.CateCode);
                        if (lstSales != null && lstSales.Count > 0)
                        {
                            blMatch = true;
                            break;
                        }
                    }

                    if (blMatch)
                    {
                        List<CouponMaster> lstCouponTemp = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check);
                        decimal dueAmt = DataParse.GetDecimal(lbldueAmt.Text);
                        ActivityMaster activity2 = lstDYActivityTemp2[0];

                        if (activity2.OpenMinConsumer && activity2.BaseAmount > dueAmt)
                        {
                            DrasaRiaMessageBox.ShowMsg("该团购券不满足优惠活动最低消费金额:" + activity2.BaseAmount + "元", PayTypeName + "券");
                            txtCouponCode.Focus();
                            blDeductionFlag = false;
                        }
                        else
                        {
                            if (activity2.OpenMinConsumer)
                            {
                                decimal dive = activity2.BaseAmount;
                                // Same rule as in CalculateVoucher: floor(due / BaseAmount)
                                // coupons of this activity are allowed per sale. For example, due
                                // 199 with BaseAmount 100 allows one.
                                int dCount = DataParse.GetInt(Math.Floor(dueAmt / dive));
                                if (lstCouponTemp != null && lstCouponTemp.Count > 0 && lstCouponTemp.Count >= dCount)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该团购券优惠活动内只允许使用{0}张", dCount), PayTypeName + "券");
                                    txtCouponCode.Focus();
                                    blDeductionFlag = false;
                                }
                                else
                                {
                                    blDeductionFlag = true;
                                }
                            }
                            else
                            {
                                blDeductionFlag = true;
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在优惠活动内抵扣的商品,当前券活动:[" + couponActivity + "]", PayTypeName + "券");
                        txtCouponCode.Focus();
                        blDeductionFlag = false;
                    }
                }
                else
                {
                    // For a coupon outside every configured activity, the sale only has to contain
                    // the coupon's SKU; no amount or count check runs.
                    List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (lstSales != null && lstSales.Count > 0)
                    {
                        txtCouponCode.Focus();
                        return true;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", PayTypeName + "券");
                        txtCouponCode.Focus();
                        blDeductionFlag = false;
                    }
                }
                #endregion
            }
            else
            {
                // With no group-buy activity configured, the SKU check is the only rule.
                List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (lstSales != null && lstSales.Count > 0)
                {
                    txtCouponCode.Focus();
                    return true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", PayTypeName + "券");
                    txtCouponCode.Focus();
                    blDeductionFlag = false;
                }
            }
            return blDeductionFlag;
        }

        /// <summary>
        /// 抖音次卡 验证抵扣金额
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool DYCiKadeductionAmt(CouponMaster coupon)
        {
            // Douyin count-card coupons (couponItemType "2") take the same steps as deductionAmt.
            // When the coupon names an activity, the activity match, the P/S/J item match and the
            // spend and count limits apply; otherwise the sale needs an ItemSKU match. Only the
            // message texts differ.
            bool blDeductionFlag = false;
            List<ActivityMaster> lstDYActivityTemp = lstDYActivity != null && lstDYActivity.Count > 0 ? lstDYActivity.FindAll(p => p.ActivityType == PayType && p.couponItemType == "2").ToList() : null;

            if (lstDYActivityTemp != null && lstDYActivityTemp.Count > 0)
            {

                #region  可以指定手工券叠加其它活动使用
                string couponActivity = coupon.coponActivityId;
                List<ActivityMaster> lstDYActivityTemp2 = lstDYActivityTemp.FindAll(p => p.ActivityName.Trim() == couponActivity);
                if (lstDYActivityTemp2 != null && lstDYActivityTemp2.Count > 0)
                {
                    bool blMatch = false;
                    ActivityMaster activity = lstDYActivityTemp2[0];
                    for (int i = 0; activity.lstActivityCategory != null && i < activity.lstActivityCategory.Count; i++)
                    {
                        var item = activity.lstActivityCategory[i];
                        List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J") && p.ItemCode == item.CateCode);
                        if (lstSales != null && lstSales.Count > 0)
                        {
                            blMatch = true;
                            break;
                        }
                    }

                    if (blMatch)
                    {
                        // Coupons of the same activity already checked in lstThisTicket count
                        // toward the floor(due / BaseAmount) limit applied below.
                        List<CouponMaster> lstCouponTemp = lstThisTicket.FindAll(p => p.coponActivityId.Trim() == couponActivity && p.check);
                        decimal dueAmt = DataParse.GetDecimal(lbldueAmt.Text);
                        ActivityMaster activity2 = lstDYActivityTemp2[0];

                        if (activity2.OpenMinConsumer && activity2.BaseAmount > dueAmt)
                        {
                            DrasaRiaMessageBox.ShowMsg("该次卡券不满足优惠活动最低消费金额:" + activity2.BaseAmount + "元", PayTypeName + "券");
                            txtCouponCode.Focus();
                            blDeductionFlag = false;
                        }
                        else
                        {
                            if (activity2.OpenMinConsumer)
                            {
                                decimal dive = activity2.BaseAmount;
                                int dCount = DataParse.GetInt(Math.Floor(dueAmt / dive));
                                if (lstCouponTemp != null && lstCouponTemp.Count > 0 && lstCouponTemp.Count >= dCount)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该次卡券优惠活动内只允许使用{0}张", dCount), PayTypeName + "券");
                                    txtCouponCode.Focus();
                                    blDeductionFlag = false;
                                }
                                else
                                {
                                    blDeductionFlag = true;
                                }
                            }
                            else
                            {
                                blDeductionFlag = true;
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该次卡券不存在优惠活动内抵扣的商品,当前券活动:[" + couponActivity + "]", PayTypeName + "券");
                        txtCouponCode.Focus();
                        blDeductionFlag = false;
                    }
                }
                else
                {
                    // A coupon not bound to a configured activity passes when the sale contains
                    // its SKU.
                    List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (lstSales != null && lstSales.Count > 0)
                    {
                        txtCouponCode.Focus();
                        return true;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该次卡券不存在抵扣的商品", PayTypeName + "券");
                        txtCouponCode.Focus();
                        blDeductionFlag = false;
                    }
                }
                #endregion
            }
            else
            {
                List<SalesDetailMaster> lstSales = lstSalesDetail.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (lstSales != null && lstSales.Count > 0)
                {
                    txtCouponCode.Focus();
                    return true;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该次卡券不存在抵扣的商品", PayTypeName + "券");
                    txtCouponCode.Focus();
                    blDeductionFlag = false;
                }
            }
            return blDeductionFlag;
        }

        /// <summary>
        /// 查询抖音券
        /// </summary>
        public void SelectDYTicket()
        {
            // Queries a Douyin coupon from the code in txtCouponCode. lstCurrenTicket is cleared
            // first so that a failed query leaves nothing pending for addTicket.
            lstCurrenTicket.Clear();

            string couponCode = txtCouponCode.Text.Trim();
            // Codes of three characters or fewer are rejected here, which also keeps the
            // four-character Substring below inside the string.
            if (couponCode.Length <= 0 || couponCode.Length <= 3)
            {
                DrasaRiaMessageBox.ShowMsg("请输入无效券码", "抖音");
                txtCouponCode.Focus();
                return;
            }

            // Both fields are cleared so a value left from the previous query is not sent along
            // with the new one.
            queryCoupon.PayAuthNo = string.Empty;
            queryCoupon.PayAuthNoUrl = string.Empty;

            // A code that starts with "http" in any letter case is sent as PayAuthNoUrl; any other
            // code is sent as PayAuthNo.
            if (string.Compare(couponCode.Substring(0, 4),"http",true)==0)
                queryCoupon.PayAuthNoUrl = couponCode;
            else
                queryCoupon.PayAuthNo = couponCode;

            queryCoupon.PayWay = "DY";

            QueryCouponReturnMaster tickNewMaster = new QueryCouponReturnMaster();
            // The query is handed to FrmWaiting as a delegate together with a status text.
            // tickNewMaster is assigned inside that delegate, so its value is read only after
            // ShowDialog returns. A non-empty frmWaite.Message is shown before the result is
            // examined.
            FrmWaiting frmWaite = new FrmWaiting((objYun, args) =>
            {
                tickNewMaster = commCouponPay.CommQueryCoupon(queryCoupon);
            }, 40, "正在获取券信息，请稍等...");
            frmWaite.StartPosition = FormStartPosition.CenterScreen;
            frmWaite.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaite.Message))
                DrasaRiaMessageBox.ShowMsg(frmWaite.Message);

            if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0)
            {
                // A single returned coupon goes to addTicket through lstCurrenTicket. Several
                // coupons go to FrmDJQSelect in mode "D", together with the sale lines, the unpaid
                // and due amounts, the current tickets and the activities.
                if (tickNewMaster.lstcoupon.Count == 1)
                {
                    lstCurrenTicket.Add(tickNewMaster.lstcoupon[0]);
                    addTicket();
                }
                else if (tickNewMaster.lstcoupon.Count > 1)
                {
                    FrmDJQSelect frmDJQSelect = new FrmDJQSelect(tickNewMaster.lstcoupon, lstSalesDetail, DataParse.GetDecimal(lblunpaidAmt.Text), lstThisTicket, lstDYActivity, DataParse.GetDecimal(lbldueAmt.Text), "D");
                    frmDJQSelect.StartPosition = FormStartPosition.CenterParent;
                    frmDJQSelect.ShowDialog();

                    if (frmDJQSelect.DialogResult == DialogResult.OK && frmDJQSelect.lstSelectedCoupon != null && frmDJQSelect.lstSelectedCoupon.Count > 0)
                    {
                        List<CouponMaster> lstSelectCoupon = frmDJQSelect.lstSelectedCoupon;
                        //移除当前交易中同一订单的抖音券
                        lstThisTicket.RemoveAll(p =>p.order_id == lstSelectCoupon[0].order_id);

                        foreach (var coupon in lstSelectCoupon)
                        {
                            // A coupon whose couponCode is already in lstThisTicket is not added a
                            // second time.
                            List<CouponMaster> lstThisTicketTemp = lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode);
                            if (lstThisTicketTemp == null || lstThisTicketTemp.Count <= 0)
                            {
                                lstThisTicket.Add(coupon);
                            }
                        }

                        // After the list changes, the order amount is recalculated and the ticket
                        // list is passed through couponBind and couponBindExtend. The code box is
                        // then emptied for the next entry.
                        CalculateOrderAmt();

                        couponBindExtend(couponBind(lstThisTicket));

                        lstCurrenTicket.Clear();
                        txtCouponCode.Text = string.Empty;
                        txtCouponCode.Focus();
                    }
                }
            }
            else
            {
                // A platform message other than the success text is shown as it is; otherwise a
                // generic invalid-code message appears.
                if (tickNewMaster != null && tickNewMaster.msg != null && !string.IsNullOrEmpty(tickNewMaster.msg) && string.Compare(tickNewMaster.msg, "操作成功", true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg(tickNewMaster.msg, "抖音券");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入有效券码", "抖音券");
                }
            }

            // Selecting the text lets the next scan or entry overwrite the old code.
            txtCouponCode.Focus();
            txtCouponCode.SelectAll();
        }

        public bool UseDYTicket(List<CouponMaster> lstInpTicket)
        {
            // Redeems Douyin coupons and returns true only when every request succeeds. Coupons
            // that share a verify_token are sent together in one request, and every other coupon
            // gets a request of its own. An empty list sends nothing and returns false.
            bool blRslt = false;
            List<QueryPayMaster> lstMain = new List<QueryPayMaster>();
            #region 重复抖音券合并处理

            // Example: coupons A and B with token T1 and coupon C with T2 make T1 the only
            // repeated key. The first loop builds one request with codes A and B, and the second
            // adds one request for C because no request carries T2 yet.
            List<string> lstEqualTicket = lstInpTicket.GroupBy(x => x.verify_token).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            for (int i = 0; lstEqualTicket != null && i < lstEqualTicket.Count; i++)
            {
                List<CouponMaster> lstCoupon = lstInpTicket.FindAll(p => p.verify_token == lstEqualTicket[i]);
                if (lstCoupon != null && lstCoupon.Count > 0)
                {
                    QueryPayMaster query = new QueryPayMaster();
                    // The staff id goes in Define1, the staff name in DeviceNo and the
                    // verify_token in Define2; the second loop reads Define2 to find coupons that
                    // a request already covers.
                    query.Define1 = StaffId;
                    query.DeviceNo = StaffName;
                    query.PayWay = "DY";
                    query.StoreId = StoreId;
                    query.Define2 = lstEqualTicket[i];
                    List<string> lstCode = new List<string>();
                    foreach (var item in lstCoupon) { lstCode.Add(item.couponCode); }
                    query.lstPayAuthNo = lstCode;
                    lstMain.Add(query);
                }
            }
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster coupon = lstInpTicket[i];
                List<QueryPayMaster> existQuery = lstMain.FindAll(p => p.Define2 == coupon.verify_token);
                if (existQuery == null || existQuery.Count <= 0)
                {
                    QueryPayMaster query = new QueryPayMaster();
                    query.Define1 = StaffId;
                    query.DeviceNo = StaffName;
                    query.StoreId = StoreId;
                    query.Define2 = coupon.verify_token;
                    query.PayWay = "DY";
                    List<string> lstCode = new List<string>();
                    lstCode.Add(coupon.couponCode);
                    query.lstPayAuthNo = lstCode;
                    lstMain.Add(query);
                }
            }
            #endregion

            #region 抖音券核销
            for (int i = 0; lstMain != null && i < lstMain.Count; i++)
            {
                QueryPayMaster queryMain = lstMain[i];
                QueryCouponReturnMaster tickNewMaster = commCouponPay.CommConsumeCoupon(queryMain);

                // A request counts as successful only when the first returned coupon carries a
                // verify_id. Returned items are matched back to input coupons where Define1 equals
                // the input couponCode. The matched coupon takes the returned verify_id,
                // certificate_id and couponCode and is then added to lstSuccedTicket.
                if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0 && tickNewMaster.lstcoupon[0].verify_id != null && !string.IsNullOrEmpty(tickNewMaster.lstcoupon[0].verify_id))
                {
                    foreach (var item in tickNewMaster.lstcoupon)
                    {
                        List<CouponMaster> lstTemp = lstInpTicket.FindAll(p => p.couponCode == item.Define1);
                        if (lstTemp != null && lstTemp.Count >= 1)
                        {
                            lstTemp[0].verify_id = item.verify_id;
                            lstTemp[0].certificate_id = item.certificate_id;
                            lstTemp[0].couponCode = item.couponCode;
                            lstSuccedTicket.Add(lstTemp[0]);
                        }
                    }
                    blRslt = true;
                }
                else
                {
                    // The loop stops at the first failed request. Coupons redeemed by earlier
                    // requests stay in lstSuccedTicket with verify_id and certificate_id set.
                    blRslt = false;
                    break;
                }
            }
            #endregion

            return blRslt;
        }

        /// <summary>
        /// 取消抖音券
        /// </summary>
        /// <returns></returns>
        public bool CancelDYCoupon(List<CouponMaster> lstInpTicket)
        {
            // Cancels redeemed Douyin coupons one request at a time, using the certificate_id and
            // verify_id that UseDYTicket wrote onto each coupon. Returns true only when every
            // cancel succeeds. It stops at the first failure, so later coupons stay uncancelled,
            // and an empty list returns false.
            bool blRslt = false;

            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster coupon = lstInpTicket[i];

                queryCoupon.PayWay = "DY";           //支付方式
                queryCoupon.Define2 = coupon.certificate_id;    //记录抖音交易号
                queryCoupon.Define1 = coupon.verify_id;  //记录核销码
                queryCoupon.QueryOrderId = coupon.couponCode;    //券码

                CancelCouponReturnMaster cancelTicket = commCouponPay.CommCancelCoupon(queryCoupon);
                // A cancel succeeds only when both code and result equal "0".
                if (cancelTicket != null && string.Compare(cancelTicket.code, "0", true) == 0 && string.Compare(cancelTicket.result, "0", true) == 0)
                {
                    txtCouponCode.Focus();
                    blRslt = true;
                }
                else
                {
                    blRslt = false;
                    break;
                }
            }
            return blRslt;
        }

        /// <summary>
        /// 美团券金额验证
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool MTDeductonAmt(CouponMaster coupon)
        {
            // Checks whether a Meituan coupon still fits the due amount, using its discount plus
            // the discounts of all checked coupons in lstThisTicket. A coupon that overshoots the
            // due amount is still accepted, as long as the amount was not already fully covered
            // before it.
            bool blReturnFlag = false;
            decimal discount = DataParse.GetDecimal(coupon.discount);
            decimal dueAmt = DataParse.GetDecimal(lbldueAmt.Text);

            decimal haveUseAmt = lstThisTicket.FindAll(p => p.check).Sum(p => DataParse.GetDecimal(p.discount));

            if (dueAmt - haveUseAmt - discount >= 0)
            {
                blReturnFlag = true;
            }
            else if (dueAmt - haveUseAmt - discount < 0)
            {
                // diff is how far the coupons would exceed the due amount. With due 100, used 80
                // and discount 30, diff is 10, less than 30, so the coupon is accepted. With used
                // 100, diff is 30, equal to the discount, so it is refused; diff >= discount holds
                // exactly when haveUseAmt >= dueAmt.
                decimal diff = Math.Abs(dueAmt - haveUseAmt - discount);  //分差额

                if (diff >= discount)
                {
                    DrasaRiaMessageBox.ShowMsg("该订单金额已到达最高抵扣金额,无需使用券抵扣", "美团券");
                    txtCouponCode.Focus();
                    blReturnFlag = false;
                }
                else if (diff < discount)
                {
                    blReturnFlag = true;
                }
                else
                {
                    blReturnFlag = false;
                }
            }

            return blReturnFlag;
        }

        public void SelectMTTicket()
        {
            // Queries a Meituan coupon with PayWay "MT" from the code box. When the platform
            // returns several coupons, only the first is passed to addTicket.
            string tkNo = txtCouponCode.Text.Trim();
            // Trim never returns null, so the emptiness test is the check that rejects a blank
            // entry.
            if (tkNo == null || string.IsNullOrEmpty(tkNo))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "美团券");
                txtCouponCode.Focus();
                return;
            }

            queryCoupon.PayAuthNo = tkNo;
            queryCoupon.PayWay = "MT";
            QueryCouponReturnMaster tickNewMaster = new QueryCouponReturnMaster();
            FrmWaiting frmWaite = new FrmWaiting((objYun, args) =>
            {
                tickNewMaster = commCouponPay.CommQueryCoupon(queryCoupon);
            }, 40, "正在获取券信息，请稍等...");
            frmWaite.StartPosition = FormStartPosition.CenterScreen;
            frmWaite.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaite.Message))
                DrasaRiaMessageBox.ShowMsg(frmWaite.Message);

            if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0)
            {
                // lstCurrenTicket is cleared only after a successful query, whereas the Douyin
                // path clears it before validating the code.
                lstCurrenTicket.Clear();

                CouponMaster coupon = tickNewMaster.lstcoupon[0];
                lstCurrenTicket.Add(coupon);
                addTicket();
            }
            else
            {
                if (tickNewMaster != null && tickNewMaster.msg != null && !string.IsNullOrEmpty(tickNewMaster.msg) && string.Compare(tickNewMaster.msg, "操作成功", true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg(tickNewMaster.msg, "美团券");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入有效券码", "美团券");
                }
            }

            txtCouponCode.Focus();
            txtCouponCode.SelectAll();
        }

        /// <summary>
        /// 美团券查询(MTLS)
        /// </summary>
        public void SelectMTLSTicket()
        {
            // Same flow as SelectMTTicket but with PayWay "MTLS"; only the first returned coupon
            // is passed to addTicket.
            string tkNo = txtCouponCode.Text.Trim();

            if (tkNo == null || string.IsNullOrEmpty(tkNo))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "美团券");
                txtCouponCode.Focus();
                return;
            }

            queryCoupon.PayAuthNo = tkNo;
            queryCoupon.PayWay = "MTLS";

            QueryCouponReturnMaster tickNewMaster = new QueryCouponReturnMaster();
            FrmWaiting frmWaite = new FrmWaiting((objYun, args) =>
            {
                tickNewMaster = commCouponPay.CommQueryCoupon(queryCoupon);
            }, 40, "正在获取券信息，请稍等...");
            frmWaite.StartPosition = FormStartPosition.CenterScreen;
            frmWaite.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaite.Message))
                DrasaRiaMessageBox.ShowMsg(frmWaite.Message);

            if (tickNewMaster != null && tickNewMaster.lstcoupon != null && tickNewMaster.lstcoupon.Count > 0)
            {
                lstCurrenTicket.Clear();

                CouponMaster coupon = tickNewMaster.lstcoupon[0];

                lstCurrenTicket.Add(coupon);
                addTicket();
            }
            else
            {
                // The message handling matches the other query paths: a non-success platform
                // message is shown as it is, otherwise a generic invalid-code message.
                if (tickNewMaster != null && tickNewMaster.msg != null && !string.IsNullOrEmpty(tickNewMaster.msg) && string.Compare(tickNewMaster.msg, "操作成功", true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg(tickNewMaster.msg, "美团券");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入有效券码", "美团券");
                }
            }

            txtCouponCode.Focus();
            txtCouponCode.SelectAll();
        }
        #endregion
    }
}
