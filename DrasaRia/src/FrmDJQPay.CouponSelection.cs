/*
 * Handles the coupon side of an order payment form. UseMTTicket and CancelMTCoupon send coupons
 * one at a time through commCouponPay and stop at the first failure. DeleCoup_click and
 * SelectedCoup_click respond to clicks on coupon cards in flpCoupon: they edit or re-flag entries
 * in lstThisTicket, recompute the order amount with CalculateOrderAmt and rebuild the cards with
 * couponBindExtend. When PayType is "D", a card is matched to its coupon by order_id; otherwise it
 * is matched by couponCode. getDYActivity turns the cached activity records from APICommonData
 * into ActivityMaster objects, and the key handler maps Enter, Escape, F1 and F2 to the form's
 * buttons.
 */
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia
{
    public partial class FrmDJQPay : BaseForm
    {
        /// <summary>
        /// Consumes each coupon in the list in order, reusing one request object whose PayOrder
        /// timestamp is fixed before the loop, so every coupon in a call shares the same payment
        /// serial. A coupon counts as consumed only when a reply exists, its lstcoupon is not null
        /// and its code equals "0" (case-insensitive). Consumed coupons are appended to
        /// lstSuccedTicket. The first failure stops the loop and returns false, and coupons
        /// consumed before it stay in lstSuccedTicket. An empty list returns false.
        /// </summary>
        public bool UseMTTicket(List<CouponMaster> lstInpTicket, string PayWay)
        {
            bool Succed = false;
            QueryPayMaster qi = new QueryPayMaster();
            qi.Define1 = this.StaffId;
            qi.DeviceNo = this.StaffName;
            qi.PayWay = PayWay;//支付渠道ID
            qi.StoreId = this.StoreId;
            qi.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            qi.Define1 = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // The millisecond timestamp gives a 17-digit serial, for example "20240101093015123".
            qi.PayOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster tik = lstInpTicket[i];
                // Only the coupon code and the use count change per coupon; every other field of
                // qi carries over between iterations.
                qi.PayAuthNo = tik.couponCode;
                qi.UserCount = DataParse.GetInt(tik.consume_second);//消费次数 M-券扣用次数
                //消费券的支付流水应该一致
                QueryCouponReturnMaster qcrm = commCouponPay.CommConsumeCoupon(qi);
                if (qcrm != null)
                {
                    if (qcrm.lstcoupon != null && string.Compare(qcrm.code, "0", true) == 0)
                    {
                        lstSuccedTicket.Add(tik);
                        Succed = true;
                    }
                    else
                    {
                        Succed = false;
                        break;
                    }
                }
                else
                {
                    Succed = false;
                    break;
                }
            }

            return Succed;
        }

        /// <summary>
        /// Cancels each coupon through the shared queryCoupon field, overwriting its fields on
        /// every iteration. A cancel succeeds only when the reply exists and both code and result
        /// equal "0". The first failure breaks the loop and returns false without undoing earlier
        /// cancellations. An empty list returns false.
        /// </summary>
        public bool CancelMTCoupon(List<CouponMaster> lstInpTicket, string PayWay)
        {
            bool succed = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster tik = lstInpTicket[i];
                queryCoupon.PayWay = PayWay;
                queryCoupon.StoreId = this.StoreId;
                queryCoupon.StoreCode = this.StoreCode;
                queryCoupon.PayAuthNo = tik.couponCode;
                queryCoupon.Define1 = SysConfig.GetInstance().G_StoreInfo.StoreName;
                CancelCouponReturnMaster cancelCoupon = commCouponPay.CommCancelCoupon(queryCoupon);
                if (cancelCoupon != null && string.Compare(cancelCoupon.code, "0", true) == 0 && string.Compare(cancelCoupon.result, "0", true) == 0)
                {
                    succed = true;
                }
                else
                {
                    succed = false;
                    break;
                }
            }
            return succed;
        }
        /// <summary>
        /// Removes a clicked coupon card and its entries from lstThisTicket. Confirmation is asked
        /// only for a checked coupon, and the order amount is recalculated only in that case. The
        /// card is found by comparing its Tag to order_id when PayType is "D", or to couponCode
        /// otherwise. RemoveAll drops every entry sharing that key, not just one. The list is
        /// rebound before the card itself is removed from the panel.
        /// </summary>
        public void DeleCoup_click(object sender)
        {
            CouponMaster coupon = (CouponMaster)sender;
            if (coupon != null)
            {
                if (coupon.check)
                {
                    var check = DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确定删除券[{0}]", coupon.couponName));
                    if (check == DialogResult.No)
                    {
                        return;
                    }
                }
                if (flpCoupon.Controls != null && flpCoupon.Controls.Count > 0)
                {
                    // The scan stops at the first matching card, so at most one card is removed
                    // per click.
                    for (int i = 0; i < flpCoupon.Controls.Count; i++)
                    {
                        if (flpCoupon.Controls[i] is UCCashCouponExtend)
                        {
                            UCCashCouponExtend ucc = (UCCashCouponExtend)flpCoupon.Controls[i];
                            if (string.Compare(PayType, "D", true) == 0)//电子券
                            {
                                if (ucc != null && ucc.Tag.ToString() == coupon.order_id)
                                {
                                    lstThisTicket.RemoveAll(p => p.order_id == coupon.order_id);
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    couponBindExtend(lstThisTicket);
                                    if (coupon.check)
                                    {
                                        CalculateOrderAmt();
                                    }
                                    flpCoupon.Controls.Remove(ucc);
                                    break;
                                }
                            }
                            else//优惠券
                            {
                                if (ucc != null && ucc.Tag.ToString() == coupon.couponCode)
                                {
                                    lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode);
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    couponBindExtend(lstThisTicket);
                                    if (coupon.check)
                                    {
                                        CalculateOrderAmt();
                                    }
                                    flpCoupon.Controls.Remove(ucc);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            this.txtCouponCode.Focus();
        }

        /// <summary>
        /// Toggles a coupon's checked state, then rebuilds the panel. Unchecking never fails.
        /// Checking first runs the type-specific amount check: "2" uses CalculateVoucher, "1" uses
        /// deductionAmt, and "3" uses DYCiKadeductionAmt, which applies only when PayType is "D".
        /// If that check returns false, the method returns before any flag changes and the panel is
        /// left as it was.
        /// </summary>
        public void SelectedCoup_click(object sender)
        {
            CouponMaster coupon = (CouponMaster)sender;
            if (coupon != null)
            {
                if (flpCoupon.Controls != null && flpCoupon.Controls.Count > 0)
                {
                    for (int i = 0; i < flpCoupon.Controls.Count; i++)
                    {
                        if (flpCoupon.Controls[i] is UCCashCouponExtend)
                        {
                            UCCashCouponExtend ucc = (UCCashCouponExtend)flpCoupon.Controls[i];
                            if (string.Compare(PayType, "D", true) == 0)
                            {
                                if (ucc != null && ucc.Tag.ToString() == coupon.order_id)
                                {
                                    if (coupon.check)
                                    {
                                        // For type "3", every entry with the same couponCode is
                                        // unchecked. Other types clear only the first matching
                                        // entry.
                                        if (coupon.couponTypeExend == "3")//抵用券
                                        {
                                            lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = false);
                                        }
                                        else
                                        {
                                            lstThisTicket.Find(p => p.couponCode == coupon.couponCode).check = false;
                                        }
                                        this.txtCouponCode.Focus();
                                        this.txtCouponCode.SelectAll();
                                    }
                                    else if (!coupon.check)
                                    {
                                        if (coupon.couponTypeExend == "2")//折扣券
                                        {
                                            if (!CalculateVoucher(coupon))
                                            {
                                                return;
                                            }
                                        }
                                        else if (coupon.couponTypeExend == "1")//代金券
                                        {
                                            if (!deductionAmt(coupon))
                                            {
                                                return;
                                            }
                                        }
                                        else if (coupon.couponTypeExend == "3")//抵用券
                                        {
                                            if (!DYCiKadeductionAmt(coupon))
                                            {
                                                return;
                                            }
                                        }
                                        // Checking marks every entry sharing the coupon code, so
                                        // duplicate entries of one code move together.
                                        lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = true);
                                        this.txtCouponCode.Focus();
                                        this.txtCouponCode.SelectAll();
                                    }
                                    // The panel is cleared, and then the amount is recalculated
                                    // before the cards are rebuilt from the updated list. After
                                    // Clear the control indexes are gone, which is why the loop
                                    // breaks here.
                                    this.flpCoupon.Controls.Clear();
                                    CalculateOrderAmt();
                                    couponBindExtend(couponBind(lstThisTicket));
                                    break;
                                }
                            }
                            else
                            {
                                // When PayType is not "D", cards are keyed by couponCode, and type
                                // "3" has no amount check on this path.
                                if (ucc != null && ucc.Tag.ToString() == coupon.couponCode)
                                {
                                    if (coupon.check)
                                    {
                                        lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = false);
                                        this.txtCouponCode.Focus();
                                        this.txtCouponCode.SelectAll();
                                    }
                                    else if (!coupon.check)
                                    {
                                        if (coupon.couponTypeExend == "2")//折扣券
                                        {
                                            if (!CalculateVoucher(coupon))
                                            {
                                                return;
                                            }
                                        }
                                        else if (coupon.couponTypeExend == "1")//代金券
                                        {
                                            if (!deductionAmt(coupon))
                                            {
                                                return;
                                            }
                                        }
                                        lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = true);
                                        this.txtCouponCode.Focus();
                                        this.txtCouponCode.SelectAll();
                                    }
                                    this.flpCoupon.Controls.Clear();
                                    CalculateOrderAmt();
                                    couponBindExtend(couponBind(lstThisTicket));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            this.txtCouponCode.Focus();
        }


        /// <summary>
        /// 缓存抵用券活动
        /// </summary>
        /// <returns></returns>
        private List<ActivityMaster> getDYActivity()
        {
            List<ActivityMaster> lsam = null;
            lsam = new List<ActivityMaster>();
            ReturnCouponhActiveMaster caMast = APICommonData.GetInstance().activeMaster;
            if (caMast != null && caMast.records != null && caMast.records.Count > 0)
            {
                foreach (var allc in caMast.records)
                {
                    List<CategoryMaster> lsCa = new List<CategoryMaster>();
                    ActivityMaster am = new ActivityMaster();
                    am.Name = allc.activeName.Trim();
                    am.ActivityType = allc.couponType == "0" ? "M" : "D";
                    am.ActivityName = allc.couponName.Trim();
                    // The value is parsed to a decimal and trailing zeros are dropped, so "12.50"
                    // becomes "12.5" and "30.00" becomes "30".
                    am.ActivityAmt = DataParse.GetDecimal(allc.couponValue).ToString("0.#####");
                    am.ActivitySdate = allc.startDate;
                    am.ActivityEdate = allc.endDate;
                    am.couponItemType = allc.couponItemType;
                    // A null or empty deductType defaults to "0".
                    am.deductType = allc.deductType != "" && !string.IsNullOrEmpty(allc.deductType) ? allc.deductType : "0";
                    var netCouponItemList = allc.netCouponItemList;
                    if (netCouponItemList != null)
                    {
                        for (int j = 0; netCouponItemList != null && j < netCouponItemList.Count; j++)
                        {
                            NetCouponItemListItem ni = netCouponItemList[j];
                            CategoryMaster cmm = new CategoryMaster();
                            cmm.Id = ni.itemId;
                            cmm.CateCode = ni.itemCode;
                            cmm.CateName = ni.itemName;
                            cmm.qty = DataParse.GetDecimal(ni.qty);
                            lsCa.Add(cmm);
                        }
                    }
                    string useConditionsJson = allc.useConditionsJson;
                    // Malformed JSON makes JToken.Parse throw, and nothing in this method catches
                    // it.
                    if (useConditionsJson != null && !string.IsNullOrEmpty(useConditionsJson))
                    {
                        // A JSON array is read through its first object. For example,
                        // [{"checked":true,"value":"50"}] is read as that plain object. An empty
                        // array or missing keys leave the defaults in place.
                        JToken t1 = JToken.Parse(useConditionsJson);
                        JObject o1 = (t1 is JArray ? t1.First : t1) as JObject;
                        if (o1 != null)
                        {
                            string checkd = o1["checked"] != null ? o1["checked"].ToString() : null;
                            // The check is case-insensitive, so "True" and "true" both enable the
                            // minimum-spend condition. Any other value, or a missing key, leaves
                            // it off.
                            am.OpenMinConsumer = checkd != null && !string.IsNullOrEmpty(checkd) && checkd.ToLower() == "true" ? true : false;
                            if (o1["value"] != null)
                            {
                                // BaseAmount is set only when a "value" key is present, so it
                                // keeps its default otherwise.
                                am.BaseAmount = DataParse.GetDecimal(o1["value"].ToString());
                            }
                        }
                    }
                    am.useCount = 1;
                    am.lstActivityCategory = lsCa;
                    lsam.Add(am);
                }
            }
            return lsam;
        }
        /// <summary>
        /// Enter with text in the code box runs a search. Enter with an empty box confirms payment,
        /// but only if coupon cards exist and the paid-amount label parses above zero; otherwise it
        /// prompts for a code. Escape closes the form. F1 and F2 open the coupon view named by the
        /// Tag of ptbDY and ptbMT.
        /// </summary>
        private void FrmDJQPay_KeyDown(object sender, KeyEventArgs e)
        {
            string cupcode = this.txtCouponCode.Text.Trim();
            if (e.KeyCode == Keys.Enter)
            {
                //输入券码查询
                if (cupcode != "" && !string.IsNullOrEmpty(cupcode))
                {
                    // There is no return after the search, but the key checks below cannot match
                    // Enter, so nothing else runs.
                    this.btnSearch_Click(null, null);
                }
                else if (flpCoupon != null && flpCoupon.Controls.Count > 0 && DataParse.GetDecimal(lblpaidAmt.Text.Trim()) > 0M)
                {
                    this.btnOk_Click(null, null);
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入券码查询", "代金券");
                    this.txtCouponCode.Focus();
                    return;
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnClose_Click(null, null);
            }
            if (e.KeyCode == Keys.F1)
            {
                this.ShownCoupon(ptbDY.Tag.ToString());
            }
            if (e.KeyCode == Keys.F2)
            {
                this.ShownCoupon(ptbMT.Tag.ToString());
            }
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // Flips the on-screen number pad between shown and hidden on each click.
            if (ucKeyNum1.Visible)
            {
                ucKeyNum1.Visible = false;
            }
            else
            {
                ucKeyNum1.Visible = true;
            }

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base form dispose its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
