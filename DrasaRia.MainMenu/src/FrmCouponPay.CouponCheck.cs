/*
 * Checks a typed coupon code against the mall service and turns an accepted coupon into a
 * CouponMaster plus the sales lines it pays for. It also reports a set of coupons as used to the
 * customer service. CheckCoupon runs the remote check inside a modal FrmWaiting. For type "2"
 * coupons it resolves one exchange item, and for type "8" coupons it resolves one or several. On
 * success it appends the coupon to lstThisTicket and lstcoupExchangItems, then calls
 * couponBindExtend with the whole exchange list. FlavorSelected collects flavour choices into
 * DicFlaor, and CancelYHQCoupon records confirmed coupons in lstSuccedTicket.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using TextBoxWatermark;

namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : BaseForm
    {
        /// <summary>
        /// Validates one coupon code and, if accepted, adds it to the current ticket. Every
        /// rejection shows a message and returns without touching lstThisTicket or
        /// lstcoupExchangItems. Those two lists only grow together, at the end of a successful
        /// branch.
        /// </summary>
        private void CheckCoupon(string strCouponNo)
        {
            if ((strCouponNo != "") && (!string.IsNullOrEmpty(strCouponNo)))
            {
                // Rejects a code already on this ticket; the comparison uses the trimmed input, so
                // " A1 " matches an existing "A1".
                List<CouponMaster> lstData = this.lstThisTicket.FindAll(c => c.couponCode == strCouponNo.Trim());
                if (lstData != null && lstData.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("券码已存在");
                    this.txtCouponCode.SelectAll();
                    this.txtCouponCode.Focus();
                    return;
                }
                // Starts as an empty object so that later reads of data.Success work even if the
                // delegate never assigns it.
                CouponData data = new CouponData();
                // The delegate runs the remote check while FrmWaiting shows for up to 30 seconds;
                // its result reaches this method only through the captured data variable.
                FrmWaiting waiting = new FrmWaiting(delegate (object sends, EventArgs obj)
                {//调用商城的核券接口
                    data = CouponBLL.GetInstance().GetCheckCoupon(this.StoreId, strCouponNo, string.Empty, string.Empty, string.Empty);
                }, 30, "正在飞速查询优惠券信息,请稍后...", false)
                { TopMost = true };
                // ShowDialog blocks until the waiting form closes, so data is read only after the
                // remote call has finished or the form gave up.
                waiting.ShowDialog();
                // A non-empty Message from the waiting form is treated as a failed call; its text
                // is shown as it stands and no coupon is built.
                string strMsg = waiting.Message ?? "";
                // The form's two timers are disposed and cleared before the form itself, and the
                // message is copied out first so it survives disposal.
                waiting._Timer.Dispose();
                waiting._Timer = null;
                waiting.timer1.Dispose();
                waiting.timer1 = null;
                waiting.Dispose();
                if (!string.IsNullOrEmpty(strMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    return;
                }
                // Two levels of result: Success means the transport worked, and code 0 means the
                // service accepted the coupon; any other code goes to the branch that shows
                // data.msg.
                if (data.Success)
                {
                    if (data.code.Equals(0))
                    {//0:成功
                     //使用成功返回数据
                        if (data.data != null && data.data.couponType == "2")//代金券
                        {
                            // Null becomes "" so the later check for "1" needs no null test; "1"
                            // enables the common-code path used when no per-coupon detail is
                            // returned.
                            string isOpenCommonCode = data.data.isOpenCommonCode ?? "";
                            PosCoupondetail posCoupondetail = data.data.posCoupondetail;
                            // With a detail record the coupon is keyed by its own couponNo;
                            // without one it can still be accepted under data.data.commonCode, in
                            // the else branch below.
                            if (posCoupondetail != null)
                            {
                                CouponMaster cm = new CouponMaster();
                                cm.couponCode = posCoupondetail.couponNo;
                                cm.couponName = data.data.couponName;
                                cm.Validity = data.data.endDate;
                                // This branch is reached only when couponType is "2", so
                                // couponType becomes "套餐券" and couponTypeExend becomes "2".
                                cm.couponType = data.data.couponType == "2" ? "套餐券" : "代金券";
                                cm.couponTypeExend = data.data.couponType == "1" ? "1" : "2";
                                // consume_second is "1", and the same value is later passed to
                                // ScanSKUByBase, so the exchanged item is scanned with quantity 1.
                                cm.consume_second = "1";
                                cm.maxConsume_second = "1";
                                cm.discount = data.data.couponValue.ToString();

                                string strSKU = string.Empty;
                                CoupExchangItem cei = new CoupExchangItem();
                                var lstSales = new List<SalesDetailMaster>(); //销售商品
                                // Every itemCode listed on the coupon is collected, but
                                // getExchangeItem returns a single ItemMaster or null, with a
                                // reason in strMessage.
                                var itemCodes = data.data.couponItems.Select(p => p.itemCode).ToList();
                                // Codes are joined with "','", so codes A and B give A','B, which
                                // reads 'A','B' once enclosed in outer single quotes.
                                string itemStrs = string.Join("','", itemCodes);
                                // A null limitCheckRule becomes the default value of its type
                                // before being turned into text for getExchangeItem.
                                var limitCheckRule = data.data.limitCheckRule.GetValueOrDefault().ToString();
                                var strMessage = string.Empty;
                                ItemMaster newItem = getExchangeItem(itemStrs, out strMessage, limitCheckRule);
                                if (newItem != null)
                                {
                                    strSKU = newItem.ItemCode;
                                    cm.actImage = null;
                                    // Turns the found item into one SalesDetailMaster line; this
                                    // line's price times quantity is what the discount check
                                    // further down compares.
                                    var objSD = ScanSKUByBase(newItem, DataParse.GetDecimal(cm.consume_second));
                                    lstSales.Add(objSD);
                                    //口味
                                    if (objSD.DynamicAttrList != null && objSD.DynamicAttrList.Count > 0)
                                    {
                                        // Only items with dynamic attributes open the flavour
                                        // picker; picks come back through FlavorSelected into
                                        // DicFlaor, and the form is disposed by the using block.
                                        using (FrmFlavor frm = new FrmFlavor(objSD, this.pnlTilte.BackColor))
                                        {
                                            frm.FlavorSelected += FlavorSelected;
                                            frm.StartPosition = FormStartPosition.CenterScreen;
                                            frm.ShowDialog(this);
                                        }
                                    }
                                }
                                else
                                {
                                    // When no exchange item is found, the reason from
                                    // getExchangeItem is shown and the coupon is not added.
                                    DrasaRiaMessageBox.ShowMsg(strMessage, "优惠券");
                                    return;
                                }
                                cm.sku_id = strSKU;
                                cm.ItemSKU = strSKU;
                                cm.CouponPayType = "优惠券";
                                cm.status = "0";
                                cm.statusName = "未核销";
                                cm.ChildCoupon = false;
                                // MaxDeduction and AlreadyDeduction are both 1, so the coupon
                                // counts as one use, fully consumed on this ticket.
                                cm.MaxDeduction = 1;
                                cm.AlreadyDeduction = 1;
                                // couponRetialPrice is converted with DataParse.GetDecimal and
                                // kept as pay_amount, separate from discount, which holds
                                // couponValue as text.
                                cm.pay_amount = DataParse.GetDecimal(data.data.couponRetialPrice);
                                cm.coponActivityId = string.Empty;
                                cm.isShow = false;//成功优惠券一致绑定小票
                                cm.check = true;
                                cei.coupon = cm;
                                cei.lstSales = lstSales;
                                // The total of the lines this coupon pays for: SalesPrice times
                                // sItemQty summed over lstSales, which holds a single line here.
                                var amount = lstSales.Sum(p => p.SalesPrice * p.sItemQty);
                                // The coupon is accepted only when that total equals its face
                                // value exactly; discount "25" with a line priced 25 at quantity 1
                                // passes, while a price of 24.5 is refused with the message below.
                                if (amount == DataParse.GetDecimal(cm.discount))
                                {
                                    // Both lists are updated together and couponBindExtend gets
                                    // the full exchange list, not just the new entry; the box is
                                    // then cleared for the next code.
                                    this.lstcoupExchangItems.Add(cei);
                                    this.lstThisTicket.Add(cm);
                                    couponBindExtend(lstcoupExchangItems);
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                }
                                else
                                {
                                    // Shows the coupon code, its face value and the computed line
                                    // total so the cashier can see why the two differ.
                                    DrasaRiaMessageBox.ShowMsg(string.Format("券:[{0}]优惠金额:{1}元,不等于抵扣商品销售总金额:{2}", cm.couponCode, cm.discount, amount));
                                    this.txtCouponCode.SelectAll();
                                    return;
                                }
                            }
                            else
                            {
                                // Without detail, the coupon is accepted only if the common-code
                                // flag is exactly "1"; otherwise the method ends with no message
                                // and the input left as typed.
                                if (!string.IsNullOrEmpty(isOpenCommonCode) && isOpenCommonCode.Equals("1"))
                                {
                                    // Same build as the detailed branch above, except that the
                                    // coupon is keyed by data.data.commonCode rather than a
                                    // per-coupon number.
                                    CouponMaster cm = new CouponMaster();
                                    cm.couponCode = data.data.commonCode;
                                    cm.couponName = data.data.couponName;
                                    cm.Validity = data.data.endDate;
                                    cm.couponType = data.data.couponType == "2" ? "套餐券" : "代金券";
                                    cm.couponTypeExend = data.data.couponType == "1" ? "1" : "2";
                                    cm.consume_second = "1";
                                    cm.maxConsume_second = "1";
                                    cm.discount = data.data.couponValue.ToString();

                                    string strSKU = string.Empty;
                                    CoupExchangItem cei = new CoupExchangItem();
                                    var lstSales = new List<SalesDetailMaster>();  //销售商品
                                    var itemCodes = data.data.couponItems.Select(p => p.itemCode).ToList();
                                    string itemStrs = string.Join("','", itemCodes);
                                    var limitCheckRule = data.data.limitCheckRule.GetValueOrDefault().ToString();
                                    var strMessage = string.Empty;
                                    ItemMaster newItem = getExchangeItem(itemStrs, out strMessage, limitCheckRule);
                                    if (newItem != null)
                                    {
                                        strSKU = newItem.ItemCode;
                                        cm.actImage = null;
                                        var objSD = ScanSKUByBase(newItem, DataParse.GetDecimal(cm.consume_second));
                                        lstSales.Add(objSD);
                                        //口味
                                        if (objSD.DynamicAttrList != null && objSD.DynamicAttrList.Count > 0)
                                        {
                                            using (FrmFlavor frm = new FrmFlavor(objSD, this.pnlTilte.BackColor))
                                            {
                                                frm.FlavorSelected += FlavorSelected;
                                                frm.StartPosition = FormStartPosition.CenterScreen;
                                                frm.ShowDialog(this);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg(strMessage, "优惠券");
                                        return;
                                    }
                                    cm.sku_id = strSKU;
                                    cm.ItemSKU = strSKU;
                                    cm.CouponPayType = "优惠券";
                                    cm.status = "0";
                                    cm.statusName = "未核销";
                                    cm.ChildCoupon = false;
                                    cm.MaxDeduction = 1;
                                    cm.AlreadyDeduction = 1;
                                    cm.pay_amount = DataParse.GetDecimal(data.data.couponRetialPrice);
                                    cm.coponActivityId = string.Empty;
                                    cm.isShow = false;//成功优惠券一致绑定小票
                                    cm.check = true;
                                    cei.coupon = cm;
                                    cei.lstSales = lstSales;
                                    // The same exact-equality rule as above applies to coupons
                                    // entered by common code.
                                    var amount = lstSales.Sum(p => p.SalesPrice * p.sItemQty);
                                    if (amount == DataParse.GetDecimal(cm.discount))
                                    {
                                        this.lstcoupExchangItems.Add(cei);
                                        this.lstThisTicket.Add(cm);
                                        couponBindExtend(lstcoupExchangItems);
                                        this.txtCouponCode.Text = string.Empty;
                                        this.txtCouponCode.Focus();
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg(string.Format("券:[{0}]优惠金额:{1}元,不等于抵扣商品销售总金额:{2}", cm.couponCode, cm.discount, amount));
                                        this.txtCouponCode.SelectAll();
                                        return;
                                    }
                                }
                            }
                        }
                        else if (data.data != null && data.data.couponType == "8")//兑换券
                        {
                            // Type "8" coupons take the same detail or common-code split, but
                            // build their sales lines from quantities on the coupon and skip the
                            // face-value check.
                            string isOpenCommonCode = data.data.isOpenCommonCode ?? "";
                            PosCoupondetail posCoupondetail = data.data.posCoupondetail;
                            if (posCoupondetail != null)
                            {
                                CouponMaster cm = new CouponMaster();
                                cm.couponCode = posCoupondetail.couponNo;
                                cm.couponName = data.data.couponName;
                                cm.Validity = data.data.endDate;
                                // The label is fixed as "单品兑换券" whatever the coupon data says;
                                // couponTypeExend comes out as "2" because couponType is "8" here.
                                cm.couponType = "单品兑换券";
                                cm.couponTypeExend = data.data.couponType == "1" ? "1" : "2";
                                cm.consume_second = "1";
                                cm.maxConsume_second = "1";
                                cm.discount = data.data.couponValue.ToString();

                                string strSKU = string.Empty;
                                List<ItemMaster> lstitems = new List<ItemMaster>();
                                CoupExchangItem cei = new CoupExchangItem();
                                var lstSales = new List<SalesDetailMaster>();  //销售商品
                                var strMessage = string.Empty;
                                // More than one listed item means the cashier must choose; exactly
                                // one is taken directly, and none rejects the coupon.
                                if (data.data.couponItems != null && data.data.couponItems.Count > 1)
                                {
                                    foreach (var ci in data.data.couponItems)
                                    {
                                        var item = getCouponDKitems(ci.itemCode, out strMessage);
                                        if (item != null && !string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            item.IsShow = false;
                                            // Each candidate carries the quantity the coupon
                                            // grants, so the selection form and ScanSKUByBase both
                                            // see that amount rather than 1.
                                            item.SalesQty = ConvertData.GetDecimalValue(ci.itemQty);
                                            lstitems.Add(item);
                                        }
                                        else
                                        {
                                            DrasaRiaMessageBox.ShowMsg(string.Format("未获取到兑换商品信息[{0}]", ci.itemCode), "优惠券");
                                            // The coupon is refused at the first item that cannot
                                            // be found.
                                            return;
                                        }
                                    }
                                    // strMessage holds only the value left by the last
                                    // getCouponDKitems call in the loop; the selection form opens
                                    // only when that value is empty.
                                    if (string.IsNullOrWhiteSpace(strMessage))
                                    {
                                        //输入券码，从指定商品中选择
                                        FrmDJQSelectItems frm = new FrmDJQSelectItems(lstitems, null, new List<CouponMaster>() { cm }, "YHQ");
                                        // The selection form receives the candidates and this one
                                        // coupon under the "YHQ" mode; only OK followed by a
                                        // non-empty lstSelectItems produces sales lines.
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                        if (frm.DialogResult == DialogResult.OK)
                                        {
                                            var lstSelectData = frm.lstSelectItems;
                                            if (lstSelectData != null && lstSelectData.Count > 0)
                                            {
                                                cm.actImage = null;
                                                foreach (var item in lstSelectData)
                                                {
                                                    // Each chosen item becomes a sales line at the
                                                    // SalesQty set on it, so a coupon granting 2 of an
                                                    // item yields a line with quantity 2.
                                                    var objSD = ScanSKUByBase(item, DataParse.GetDecimal(item.SalesQty));
                                                    lstSales.Add(objSD);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Cancelling the choice drops the coupon silently and
                                            // clears the box, so the cashier can scan another
                                            // code.
                                            this.txtCouponCode.Text = string.Empty;
                                            this.txtCouponCode.Focus();//重新获取焦点
                                            return;
                                        }
                                    }
                                }
                                else if (data.data.couponItems != null && data.data.couponItems.Count == 1)
                                {
                                    // With a single listed item no choice is offered; it is
                                    // scanned at the coupon's itemQty, for example 3 gives one
                                    // line with quantity 3.
                                    var ci = data.data.couponItems[0];
                                    var item = getCouponDKitems(ci.itemCode, out strMessage);
                                    if (item != null && !string.IsNullOrWhiteSpace(item.ItemCode))
                                    {
                                        item.IsShow = false;
                                        item.SalesQty = ConvertData.GetDecimalValue(ci.itemQty);
                                        lstitems.Add(item);
                                        cm.actImage = null;
                                        var objSD = ScanSKUByBase(item, DataParse.GetDecimal(ci.itemQty));
                                        lstSales.Add(objSD);
                                    }
                                    else
                                    {
                                        this.txtCouponCode.Text = string.Empty;
                                        this.txtCouponCode.Focus();//重新获取焦点
                                        DrasaRiaMessageBox.ShowMsg(string.Format("未获取到兑换商品信息[{0}]", ci.itemCode), "优惠券");
                                        return;
                                    }
                                }
                                else
                                {
                                    // A type "8" coupon that lists no items at all cannot be
                                    // exchanged, so it is refused outright.
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();//重新获取焦点
                                    DrasaRiaMessageBox.ShowMsg("未获取到兑换商品信息", "优惠券");
                                    return;
                                }

                                // strSKU is never assigned in the type "8" path, so sku_id and
                                // ItemSKU stay empty; the chosen items live only in cei.lstSales.
                                cm.sku_id = strSKU;
                                cm.ItemSKU = strSKU;
                                cm.CouponPayType = "优惠券";
                                cm.status = "0";
                                cm.statusName = "未核销";
                                cm.ChildCoupon = false;
                                cm.MaxDeduction = 1;
                                cm.AlreadyDeduction = 1;
                                cm.pay_amount = DataParse.GetDecimal(data.data.couponRetialPrice);
                                cm.coponActivityId = string.Empty;
                                cm.isShow = false;//成功优惠券一致绑定小票
                                cm.check = true;
                                cei.coupon = cm;
                                cei.lstSales = lstSales;
                                // No comparison with the face value is made for exchange coupons;
                                // the coupon is added with whatever lines were built above.
                                this.lstcoupExchangItems.Add(cei);
                                this.lstThisTicket.Add(cm);
                                couponBindExtend(lstcoupExchangItems);
                                this.txtCouponCode.Text = string.Empty;
                                this.txtCouponCode.Focus();
                            }
                            else
                            {
                                // Common-code version of the type "8" flow: the coupon is keyed by
                                // commonCode and goes through the same item steps.
                                if (!string.IsNullOrEmpty(isOpenCommonCode) && isOpenCommonCode.Equals("1"))
                                {
                                    CouponMaster cm = new CouponMaster();
                                    cm.couponCode = data.data.commonCode;
                                    cm.couponName = data.data.couponName;
                                    cm.Validity = data.data.endDate;
                                    cm.couponType = "单品兑换券";
                                    cm.couponTypeExend = data.data.couponType == "1" ? "1" : "2";
                                    cm.consume_second = "1";
                                    cm.maxConsume_second = "1";
                                    cm.discount = data.data.couponValue.ToString();

                                    CoupExchangItem cei = new CoupExchangItem();
                                    var lstSales = new List<SalesDetailMaster>();  //销售商品
                                    List<ItemMaster> lstitems = new List<ItemMaster>();
                                    var strMessage = string.Empty;
                                    // Same three-way split on the number of listed items as the
                                    // detailed branch: choose from several, take the only one, or
                                    // refuse.
                                    if (data.data.couponItems != null && data.data.couponItems.Count > 1)
                                    {
                                        foreach (var ci in data.data.couponItems)
                                        {
                                            var item = getCouponDKitems(ci.itemCode, out strMessage);
                                            if (item != null && !string.IsNullOrWhiteSpace(item.ItemCode))
                                            {
                                                item.IsShow = false;
                                                item.SalesQty = ConvertData.GetDecimalValue(ci.itemQty);
                                                lstitems.Add(item);
                                            }
                                            else
                                            {
                                                DrasaRiaMessageBox.ShowMsg(string.Format("未获取到兑换商品信息[{0}]", ci.itemCode), "优惠券");
                                                return;
                                            }
                                        }
                                        // As in the detailed branch, the chooser opens only if the
                                        // last item lookup left no message.
                                        if (string.IsNullOrWhiteSpace(strMessage))
                                        {
                                            //输入券码，从指定商品中选择
                                            FrmDJQSelectItems frm = new FrmDJQSelectItems(lstitems, null, new List<CouponMaster>() { cm }, "YHQ");
                                            frm.StartPosition = FormStartPosition.CenterParent;
                                            frm.ShowDialog();
                                            if (frm.DialogResult == DialogResult.OK)
                                            {
                                                var lstSelectData = frm.lstSelectItems;
                                                if (lstSelectData != null && lstSelectData.Count > 0)
                                                {
                                                    cm.actImage = null;
                                                    foreach (var item in lstSelectData)
                                                    {
                                                        var objSD = ScanSKUByBase(item, DataParse.GetDecimal(item.SalesQty));
                                                        lstSales.Add(objSD);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                this.txtCouponCode.Text = string.Empty;
                                                this.txtCouponCode.Focus();//重新获取焦点
                                                return;
                                            }
                                        }
                                    }
                                    else if (data.data.couponItems != null && data.data.couponItems.Count == 1)
                                    {
                                        var ci = data.data.couponItems[0];
                                        var item = getCouponDKitems(ci.itemCode, out strMessage);
                                        if (item != null && !string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            item.IsShow = false;
                                            item.SalesQty = ConvertData.GetDecimalValue(ci.itemQty);
                                            lstitems.Add(item);
                                            cm.actImage = null;
                                            var objSD = ScanSKUByBase(item, DataParse.GetDecimal(ci.itemQty));
                                            lstSales.Add(objSD);
                                        }
                                        else
                                        {
                                            this.txtCouponCode.Text = string.Empty;
                                            this.txtCouponCode.Focus();//重新获取焦点
                                            DrasaRiaMessageBox.ShowMsg(string.Format("未获取到兑换商品信息[{0}]", ci.itemCode), "优惠券");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        this.txtCouponCode.Text = string.Empty;
                                        this.txtCouponCode.Focus();//重新获取焦点
                                        DrasaRiaMessageBox.ShowMsg("未获取到兑换商品信息", "优惠券");
                                        return;
                                    }
                                    // This branch sets no sku_id or ItemSKU, so both keep whatever
                                    // value a new CouponMaster has.
                                    cm.CouponPayType = "优惠券";
                                    cm.status = "0";
                                    cm.statusName = "未核销";
                                    cm.ChildCoupon = false;
                                    cm.MaxDeduction = 1;
                                    cm.AlreadyDeduction = 1;
                                    cm.pay_amount = DataParse.GetDecimal(data.data.couponRetialPrice);
                                    cm.coponActivityId = string.Empty;
                                    cm.isShow = false;//成功优惠券一致绑定小票
                                    cm.check = true;
                                    cei.coupon = cm;
                                    cei.lstSales = lstSales;
                                    this.lstcoupExchangItems.Add(cei);
                                    this.lstThisTicket.Add(cm);
                                    couponBindExtend(lstcoupExchangItems);
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                }
                            }
                        }
                        else
                        {
                            // Any coupon type other than "2" or "8", or a null data.data, is
                            // refused here even though the service accepted the code.
                            DrasaRiaMessageBox.ShowMsg("不支持该类型的券核销");
                            this.txtCouponCode.SelectAll();
                            this.txtCouponCode.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // When the service rejects the code, its own message is shown if present;
                        // with no message, the box is just reselected so the code can be
                        // corrected.
                        if (!string.IsNullOrEmpty(data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(data.msg);
                        }
                        this.txtCouponCode.SelectAll();
                        this.txtCouponCode.Focus();
                        return;
                    }
                }
            }
            else
            {
                // Reached for a null or empty code.
                DrasaRiaMessageBox.ShowMsg("请输入券码");
                this.txtCouponCode.Focus();
            }
        }

        #region 拟物选择口味器,选择事件
        /// <summary>
        /// Stores the flavour picks for one key, replacing any earlier picks for that key, so
        /// reopening the picker for the same line keeps only the latest choice.
        /// </summary>
        private void FlavorSelected(string key, List<ItemDynamicAttrHMaster> values)
        {
            if (DicFlaor.ContainsKey(key))
                DicFlaor[key] = values;
            else
                DicFlaor.Add(key, values);
        }
        #endregion

        #region 取消优惠券 方法
        /// <summary>
        /// Reports every coupon in lstInpTicket to the customer service in one call and returns
        /// true only when the service answers with code "0"; otherwise strMsg carries the reason.
        /// </summary>
        public bool CancelYHQCoupon(List<CouponMaster> lstInpTicket, out string strMsg)
        {
            ResultModel<CustReturnData> data = null;
            CouponsUsedData cud = new CouponsUsedData();
            // A fresh id is generated on each call, so two calls for the same coupons are sent
            // with different salesId values.
            cud.salesId = Utils.GuidToStringID();
            cud.usedStoreId = this.StoreId;
            cud.salesNo = string.Empty;
            cud.cashierId = this.StaffId;
            cud.cashierCode = this.StaffName;
            cud.cashierName = this.StaffCode;
            cud.createdBy = this.StaffCode;
            // Totals the discount values and builds the coupon list by prepending; coupons A and B
            // with discounts "10" and "5" give 15 and "B,A," before trimming.
            decimal totalDkAmount = 0;
            string strCoupons = string.Empty;
            // Coupons are added to lstSuccedTicket only after the server confirms the call.
            foreach (CouponMaster obj in lstInpTicket)
            {
                totalDkAmount += DataParse.GetDecimal(obj.discount);
                strCoupons = obj.couponCode + "," + strCoupons;
            }
            cud.ttlSalesAmt = totalDkAmount;
            // Trim removes the trailing comma added by the loop, so "B,A," becomes "B,A"; an empty
            // input list gives "".
            cud.couponNos = strCoupons.Trim(',');
            // The used-coupon call runs inside FrmWaiting with a 15-second limit, and its result
            // comes back through the captured data variable.
            FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                data = CustomerBLL.GetInstance().CouponUsed(cud);
            }, 15, "正在核销券，请稍等...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty Message from the waiting form makes the method return false with that
            // text before data is examined.
            string strMesage = frm.Message;
            if (!string.IsNullOrEmpty(strMesage))
            {
                strMsg = strMesage;
                return false;
            }
            // The waiting form is released and the garbage collector run and awaited before the
            // result is read; none of this changes data.
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.Dispose();
            frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            // IsSuccess covers the transport; Data.code is compared as the string "0", unlike the
            // numeric check in CheckCoupon.
            if (data.IsSuccess)
            {
                if (data.Data.code.Equals("0"))
                {
                    // Every coupon sent in this call is kept in lstSuccedTicket, and only on a "0"
                    // reply.
                    foreach (CouponMaster ticket in lstInpTicket)
                    {
                        lstSuccedTicket.Add(ticket);//核销成功的券 保存起来，方便以后优惠券退货
                    }
                    strMsg = string.Empty;
                    return true;
                }
                else
                {
                    strMsg = data.Data.msg;
                    return false;
                }
            }
            else
            {
                // Transport failure returns a fixed message rather than one from the service.
                strMsg = "核券失败";
                return false;
            }
        }
        #endregion
    }
}
