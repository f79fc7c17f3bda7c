/*
 * Redeems or reverses the coupons picked on the coupon payment form. One of several coupon back
 * ends is chosen by the form's PayType code, and one of two modes by the tag on the OK button. In
 * redeem mode ("H"), the checked tickets from lstThisTicket go to a back-end helper, and the
 * tickets it reports as done in lstSuccedTicket are summed into payActAmt and written into
 * PayRemark and ReturnTransId. If only some tickets succeed, the button flips to cancel mode
 * ("C"). In cancel mode, the tickets in lstSuccedTicket go to the matching cancel helper, and a
 * successful reversal puts the button back to "H". Most helper calls run inside a modal FrmWaiting
 * dialog, and their outcome is read only after ShowDialog returns.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.Common;
    using DrasaRia.Pay.CommBLL;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json;

    public partial class FrmCouponPay
    {
        /// <summary>
        /// Returns true after a successful redemption, which sets payActAmt, or after a successful
        /// reversal. Returns false on any helper failure, on a dialog error, on an empty selection,
        /// on a cancel request for YHQ and on a PayType that matches no branch. Every path inside a
        /// matched branch returns, so at most one back end is tried per call.
        /// </summary>
        public bool cancelCoupon()
        {
            // PayType is compared case-insensitively, so "dy" and "DY" take the same branch.
            if (string.Compare(this.PayType, "DY", true) == 0)
            {
                // btnOk.Tag must be non-null here because ToString is called on it directly. "H"
                // in any case selects redemption; any other tag value falls through to the
                // reversal path.
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    // Cleared before the helper runs, so afterwards lstSuccedTicket holds only
                    // tickets from this attempt. Both the totals and the switch to cancel mode
                    // below depend on that.
                    lstSuccedTicket.Clear();
                    // Logs the exchange items as JSON before any back-end call, so their state is
                    // on record even when redemption fails later.
                    TLog.Log.SaveLogOnlinePay($"代金券核销前信息:{JsonConvert.SerializeObject(lstcoupExchangItems)}");
                    // Only tickets the operator has checked are sent. The DY and KS branches send
                    // every checked ticket, while the MTCY, MTLS and YHQ branches also leave out
                    // child coupons.
                    var lstUseTicket = lstThisTicket.FindAll(p => p.check == true).ToList();
                    // ToList never returns null, so the Count test is what sends an empty
                    // selection to the prompt further down.
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        // The lambda stores the helper's result in the captured isSuccend local,
                        // which is read only after ShowDialog returns.
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            isSuccend = UseDYTicket(lstUseTicket);
                        }, 100, "正在核销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        // ShowDialog(this) makes the waiting dialog modal to this form, so the
                        // coupon form cannot be used until it closes.
                        f.ShowDialog(this);


                        // A non-empty Message from the waiting dialog counts as a failure. It is
                        // checked before isSuccend, so it wins even if the helper returned true.
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            // Some tickets may already have been redeemed when the error occurred.
                            // Switching to cancel mode lets the operator reverse exactly those
                            // tickets, which stay in lstSuccedTicket for the cancel path.
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        if (isSuccend)
                        {
                            // exetenList gets one CouponExendMaster per redeemed ticket. Each one
                            // is copied by serializing the ticket to JSON and reading it back, so
                            // only properties whose JSON names match are carried over.
                            List<CouponExendMaster> exetenList = new List<CouponExendMaster>();
                            
                            decimal _PayAmt = 0;
                            // Each redeemed ticket adds pay_amount times consume_second, parsed by
                            // DataParse.GetDecimal, to the posted total. For example, pay_amount
                            // 25 with consume_second "2" adds 50, and a second ticket with 30 and
                            // "1" brings the total to 80.
                            foreach (var item in lstSuccedTicket)
                            {
                                CouponExendMaster _CouponExendMaster = new CouponExendMaster();
                                _CouponExendMaster =JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                exetenList.Add(_CouponExendMaster);

                                // The remark records the coupon code, its discount and the posted
                                // amount. For discount 20, pay_amount 15 and consume_second "1",
                                // the posted part reads 15.
                                var mark = $"券:{item.couponCode}抵扣:{item.discount},入账:{item.pay_amount *DataParse.GetDecimal(item.consume_second)},";
                                string ReturnTran = $"{item.couponCode},";
                                // PayRemark and ReturnTransId are not reset in this method, so
                                // each ticket's text goes in front of whatever they already hold.
                                // With tickets A then B and an empty ReturnTransId, the id becomes
                                // "B,A,".
                                PayRemark = mark + PayRemark;
                                ReturnTransId =ReturnTran+ ReturnTransId;
                                _PayAmt = _PayAmt + (item.pay_amount *DataParse.GetDecimal(item.consume_second));
                            }
                            // An id longer than 45 characters is cut to its first 45. A shorter
                            // one has leading and trailing commas trimmed, so "B,A," becomes
                            // "B,A".
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(new char[] { ',' });
                            // payActAmt is assigned only on this success path; the failure paths
                            // of this method leave it as it was.
                            payActAmt = _PayAmt;
                            return true;
                        }
                        else
                        {
                            // If the helper failed but some tickets were already redeemed, the
                            // form moves to cancel mode so those redemptions can be reversed. If
                            // none were redeemed, the button stays in redeem mode and the operator
                            // is asked to try again.
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // With nothing checked, no back-end call is made and focus returns to the
                        // code box.
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        txtCouponCode.Focus();
                        return false;
                    }
                }
                else
                {
                    // lstCanceTicket is the same list object as lstSuccedTicket, not a copy. The
                    // cancel helper therefore reverses exactly the set the last redemption
                    // reported as done.
                    var lstCanceTicket = lstSuccedTicket;
                    // An empty list means nothing from the last redemption is left to reverse, so
                    // no helper call is made.
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {

                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            // Reversal for DY goes through CancelDYCoupon inside the same kind of
                            // waiting dialog as redemption.
                            isSuccend = CancelDYCoupon(lstCanceTicket);
                        }, 100, "正在撤销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);
                        // On a dialog error the button stays in cancel mode, so the reversal can
                        // be retried without re-entering coupons.
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        // After a full reversal the form returns to redeem mode. The three ticket
                        // lists and the code box are emptied, so the next redemption starts from
                        // nothing.
                        if (isSuccend)
                        {
                            this.btnOk.BtnText = "核券Enter";
                            this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "抖音券", 1);
                            lstThisTicket.Clear();
                            lstCurrenTicket.Clear();
                            lstSuccedTicket.Clear();
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            return true;
                        }
                        else
                        {
                            // A failed reversal keeps cancel mode and leaves lstSuccedTicket
                            // untouched, so a retry sends the same tickets again.
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "抖音券");
                            return false;
                        }

                    }
                    else
                    {
                        // Reached when no ticket is recorded as redeemed, so there is nothing to
                        // reverse.
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "抖音券");
                        this.txtCouponCode.Focus();
                        return false;
                    }
                }
            }
            // MTCY follows the same flow as DY. Both its redeem and cancel calls use the shared MT
            // helpers with "MT" as the second argument.
            if (string.Compare(this.PayType, "MTCY", true) == 0)
            {
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {

                    lstSuccedTicket.Clear();
                    TLog.Log.SaveLogOnlinePay($"代金券核销前信息:{JsonConvert.SerializeObject(lstcoupExchangItems)}");
                    // Child coupons are left out of the redemption even when checked.
                    var lstUseTicket =lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon==false).ToList();
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            // UseMTTicket is shared with the MTLS branch, and the second argument
                            // is the only difference between the two calls.
                            isSuccend = UseMTTicket(lstUseTicket, "MT");
                        }, 100, "正在核销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);


                        // Same precedence as the DY branch: a dialog message is handled before the
                        // helper's result is looked at.
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.BtnText = "撤销Enter";
                                this.btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        if (isSuccend)
                        {
                            List<CouponExendMaster> exetenList = new List<CouponExendMaster>(); 
                            decimal _PayAmt = 0;
                            // The amount rule matches DY: consume_second parsed to decimal, times
                            // pay_amount, summed over lstSuccedTicket.
                            foreach (var item in lstSuccedTicket)
                            {
                                CouponExendMaster _CouponExendMaster = new CouponExendMaster();
                                _CouponExendMaster=JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                exetenList.Add(_CouponExendMaster);
                                // This remark also records consume_second as a count. For discount
                                // 10, consume_second "2" and pay_amount 10, it shows 10 as the
                                // amount, 2 as the count and 20 as posted.
                                var mark = $"券:{item.couponCode}金额:{item.discount}张数:{item.consume_second}入账{DataParse.GetDecimal(item.consume_second) * item.pay_amount},";
                                string ReturnTran = $"{item.couponCode},";
                                PayRemark =mark+ PayRemark;
                                ReturnTransId = ReturnTran + ReturnTransId;
                                _PayAmt = _PayAmt + (DataParse.GetDecimal(item.consume_second) * item.pay_amount);
                            }
                            JsonFile<CouponExendMaster> Cou = new JsonFile<CouponExendMaster>();
                            string _CouponExendMasterJSONStr = Cou.GetListToJson(exetenList);
                            payActAmt = _PayAmt;
                            // The 45-character cut runs after payActAmt is set, and the amount
                            // does not depend on the id text.
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(new char[] { ',' });
                            return true;
                        }
                        else
                        {
                            // A failure with partial success again switches to cancel mode, so
                            // tickets redeemed before the failure can be reversed.
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.BtnText = "撤销Enter";
                                this.btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        txtCouponCode.Focus();
                        return false;
                    }
                }
                else
                {
                    // The cancel path reuses the redeemed list by reference, as in the DY branch.
                    var lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            // "MT" is passed here to match the argument used for redemption in
                            // this branch.
                            isSuccend = CancelMTCoupon(lstCanceTicket, "MT");
                        }, 100, "正在撤销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        // A successful reversal empties all three ticket lists and resets the
                        // button to redeem mode, as in the DY branch.
                        if (isSuccend)
                        {
                            this.btnOk.BtnText = "核券Enter";
                            this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "美团券", 1);
                            lstThisTicket.Clear();
                            lstCurrenTicket.Clear();
                            lstSuccedTicket.Clear();
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            return true;
                        }
                        else
                        {
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "美团券");
                            return false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "美团券");
                        this.txtCouponCode.Focus();
                        return false;
                    }
                }
            }
            // MTLS follows the same flow as MTCY but passes "MTLS" to the shared MT helpers, and
            // it also logs the redeemed tickets after a successful redemption.
            if (string.Compare(this.PayType, "MTLS", true) == 0)
            {
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    lstSuccedTicket.Clear();
                    // Here the selection is built before the pre-redemption log; neither step
                    // depends on the other.
                    var lstUseTicket =lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon == false).ToList();
                    TLog.Log.SaveLogOnlinePay($"代金券核销前信息:{JsonConvert.SerializeObject(lstcoupExchangItems)}");
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            // Same helper as MTCY, told apart only by the "MTLS" argument.
                            isSuccend = UseMTTicket(lstUseTicket, "MTLS");
                        }, 100, "正在核销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);


                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.BtnText = "撤销Enter";
                                this.btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        // On success, the per-ticket totals, remark and id are built exactly as in
                        // the MTCY branch.
                        if (isSuccend)
                        {
                            List<CouponExendMaster> exetenList = new List<CouponExendMaster>();

                            decimal _PayAmt = 0;
                            string _CouponExendMasterJSONStr = null;
                            foreach (var item in lstSuccedTicket)
                            {
                                CouponExendMaster _CouponExendMaster = new CouponExendMaster();
                                _CouponExendMaster=JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                exetenList.Add(_CouponExendMaster);

                                var mark = $"券:{item.couponCode}金额:{item.discount}张数:{item.consume_second}入账{DataParse.GetDecimal(item.consume_second) * item.pay_amount},";
                                string ReturnTran = $"{item.couponCode},";
                                PayRemark = mark + PayRemark;
                                ReturnTransId = ReturnTran + ReturnTransId;
                                _PayAmt = _PayAmt + (DataParse.GetDecimal(item.consume_second) * item.pay_amount);
                                
                            }
                            JsonFile<CouponExendMaster> Cou = new JsonFile<CouponExendMaster>();
                            _CouponExendMasterJSONStr = Cou.GetListToJson(exetenList);
                            // The log uses ReturnTransId before the 45-character cut below, so it
                            // keeps every code. It also records StaffName and the JSON of
                            // exetenList.
                            TLog.Log.SaveLogOnlinePay($"代金券本次核销券信息:{_CouponExendMasterJSONStr},核销人:{StaffName},订单号:{ReturnTransId}");
                            payActAmt = _PayAmt;
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(new char[] { ',' });
                            return true;
                        }
                        else
                        {
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.BtnText = "撤销Enter";
                                this.btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        txtCouponCode.Focus();
                        return false;
                    }
                }
                else
                {
                    // As in the other branches, reversal works on the tickets the last redemption
                    // left in lstSuccedTicket.
                    var lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            // Cancels through the shared MT helper with "MTLS", matching the
                            // redemption call.
                            isSuccend = CancelMTCoupon(lstCanceTicket, "MTLS");
                        }, 100, "正在撤销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);
                        // A dialog error keeps cancel mode so the reversal can be retried.
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        if (isSuccend)
                        {
                            this.btnOk.BtnText = "核券Enter";
                            this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "美团券", 1);
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            return true;
                        }
                        else
                        {
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "美团券");
                            return false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "美团券");
                        this.txtCouponCode.Focus();
                        return false;
                    }
                }
            }
            // YHQ supports redemption only. Its helper is called directly, without a waiting
            // dialog, and a cancel request is refused.
            if (string.Compare(this.PayType, "YHQ", true) == 0)
            {
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    lstSuccedTicket.Clear();
                    // errorInfo starts empty and is filled through the out parameter of the helper
                    // call below.
                    string errorInfo = string.Empty;
                    var lstUseTicket =lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon == false).ToList();
                    TLog.Log.SaveLogOnlinePay($"代金券核销前信息:{JsonConvert.SerializeObject(lstcoupExchangItems)}");
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        // A true result from CancelYHQCoupon is taken as redemption success.
                        // lstSuccedTicket is read afterwards, so the tickets counted are whatever
                        // that call left in it.
                        if (CancelYHQCoupon(lstUseTicket, out errorInfo))
                        {
                            List<CouponExendMaster> exetenList = new List<CouponExendMaster>();
                            decimal _PayAmt = 0;
                            string _CouponExendMasterJSONStr = null;
                            // Totals, remark and id are built with the same rule as MTCY and MTLS.
                            foreach (var item in lstSuccedTicket)
                            {
                                CouponExendMaster _CouponExendMaster = new CouponExendMaster();
                                _CouponExendMaster=JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                exetenList.Add(_CouponExendMaster);
                                var mark = $"券:{item.couponCode}金额:{item.discount}张数:{item.consume_second}入账{DataParse.GetDecimal(item.consume_second) * item.pay_amount},";
                                string ReturnTran = $"{item.couponCode},";
                                PayRemark = mark + PayRemark;
                                ReturnTransId = ReturnTran + ReturnTransId;
                                _PayAmt = _PayAmt + (DataParse.GetDecimal(item.consume_second) * item.pay_amount);
                            }
                            JsonFile<CouponExendMaster> Cou = new JsonFile<CouponExendMaster>();
                            _CouponExendMasterJSONStr = Cou.GetListToJson(exetenList);
                            // Logged before the 45-character cut, so the full list of codes is
                            // kept in the log.
                            TLog.Log.SaveLogOnlinePay($"代金券本次核销券信息:{_CouponExendMasterJSONStr},核销人:{StaffName},订单号:{ReturnTransId}");
                            payActAmt = _PayAmt;
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(new char[] { ',' });
                            return true;
                        }
                        else
                        {

                            // The helper's own error text is shown when it returned one; otherwise
                            // a default message appears. As in the other branches, partial and no
                            // redemption are handled differently.
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                this.btnOk.BtnText = "撤销Enter";
                                this.btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg((errorInfo != "" && !string.IsNullOrEmpty(errorInfo)) ? errorInfo : "核销失败,请撤销" , "优惠券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(errorInfo != "" && !string.IsNullOrEmpty(errorInfo) ? errorInfo : "核销失败,请重新核券", "优惠券");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        txtCouponCode.Focus();
                        return false;
                    }
                }
                else
                {
                    // Any tag other than "H" ends here with false, and no reversal call is made
                    // for this PayType.
                    DrasaRiaMessageBox.ShowMsg("优惠券不支持撤销", "优惠券");
                    return false;
                }
            }
            // KS follows the same flow and amount rule as DY, using UseKSTicket and
            // CancelKSCoupon.
            if (string.Compare(this.PayType, "KS", true) == 0)
            {
                if (string.Compare(this.btnOk.Tag.ToString(), "H", true) == 0)
                {
                    lstSuccedTicket.Clear();
                    TLog.Log.SaveLogOnlinePay($"代金券核销前信息:{JsonConvert.SerializeObject(lstcoupExchangItems)}");
                    // Like DY, KS sends every checked ticket, child coupons included.
                    var lstUseTicket = lstThisTicket.FindAll(p => p.check == true).ToList();
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            isSuccend = UseKSTicket(lstUseTicket);
                        }, 100, "正在核销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);


                        // A dialog message takes precedence over the helper result. If tickets
                        // were already redeemed, the form moves to cancel mode first.
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                            }
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        if (isSuccend)
                        {

                            List<CouponExendMaster> exetenList = new List<CouponExendMaster>();

                            decimal _PayAmt = 0;
                            // Each redeemed ticket adds pay_amount times the parsed consume_second
                            // to the total. For example, 12 with "3" adds 36.
                            foreach (var item in lstSuccedTicket)
                            {
                                CouponExendMaster _CouponExendMaster = new CouponExendMaster();
                                _CouponExendMaster=JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                exetenList.Add(_CouponExendMaster);

                                var mark = $"券:{item.couponCode}抵扣:{item.discount},入账:{item.pay_amount * DataParse.GetDecimal(item.consume_second)},";
                                string ReturnTran = $"{item.couponCode},";
                                PayRemark = mark + PayRemark;
                                ReturnTransId = ReturnTran + ReturnTransId;
                                _PayAmt = _PayAmt + (item.pay_amount * DataParse.GetDecimal(item.consume_second));
                            }
                            // Same 45-character cut or comma trim as the DY branch.
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(new char[] { ',' });
                            payActAmt = _PayAmt;
                            return true;
                        }
                        else
                        {
                            // With partial success the form moves to cancel mode; otherwise the
                            // operator is asked to redeem again.
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "快手券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "快手券");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "快手券");
                        txtCouponCode.Focus();
                        return false;
                    }
                }
                else
                {
                    // The cancel helper receives the redeemed list itself, not a copy.
                    var lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {

                        bool isSuccend = false;
                        FrmWaiting f = new FrmWaiting((objYun, args) =>
                        {
                            isSuccend = CancelKSCoupon(lstCanceTicket);
                        }, 100, "正在撤销券，请稍等...");
                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.ShowDialog(this);
                        if (!string.IsNullOrEmpty(f.Message))
                        {
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg(f.Message);
                            return false;
                        }
                        // A full reversal resets the button, the three ticket lists and the code
                        // box for the next coupon.
                        if (isSuccend)
                        {

                            this.btnOk.BtnText = "核券Enter";
                            this.btnOk.Tag = "H";
                            DrasaRiaMessageBox.ShowMsg("撤销成功", "快手券", 1);
                            lstThisTicket.Clear();
                            lstCurrenTicket.Clear();
                            lstSuccedTicket.Clear();
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                            return true;

                        }
                        else
                        {
                            // A failed reversal keeps cancel mode with the same tickets, so the
                            // operator can retry.
                            this.btnOk.BtnText = "撤销Enter";
                            this.btnOk.Tag = "C";
                            DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "快手券");
                            return false;
                        }

                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "快手券");
                        this.txtCouponCode.Focus();
                        return false;
                    }
                }
            }
            // Reached only when PayType matches none of the five codes. Nothing is logged or
            // shown, and the button tag is left unchanged.
            return false;
        }

    }
}
