/*
 * Handles the confirm button of the coupon form for five coupon channels, chosen by PayType. It
 * also picks between verifying the selected coupons and cancelling ones already verified, based on
 * btnOk.Tag. Verification takes the checked entries of lstThisTicket and asks the operator to
 * confirm unless closeTicket is set. It then runs the channel's use method inside a modal
 * FrmWaiting. On success it fills ReturnPayValue, payActAmt, PayRemark and ReturnTransId and
 * closes the form with DialogResult.OK. If verification fails after some coupons landed in
 * lstSuccedTicket, the button switches to cancel mode (Tag "C"), and the next click sends that
 * list to the channel's cancel method; a successful cancel clears the lists and labels and puts
 * the button back to Tag "H".
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 代金券消费操作
    /// </summary>
    public partial class FrmDJQNew : BaseForm
    {
        /// <summary>
        /// Everything this handler does depends on form state set elsewhere: PayType, openType,
        /// btnOk.Tag, closeTicket, isHit and the amount labels. A PayType outside the five values
        /// tested below makes the click do nothing beyond the exchange check.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // In exchange mode (openType compared with "exChang" ignoring case), the coupons must
            // cover the whole due amount before any channel code runs. For example, due 100 with a
            // coupon deduction of 80 leaves an unpaid 20, so the message is shown and nothing is
            // sent.
            if (string.Compare(openType, "exChang", true) == 0 && DataParse.GetDecimal(lblunpaidAmt.Text) > 0)
            {
                // The message quotes the paid and due labels as displayed text, not the parsed
                // numbers.
                DrasaRiaMessageBox.ShowMsg(string.Format("券抵扣金额:[{0}]小于应付金额;[{1}]不允许核销", lblpaidAmt.Text, lbldueAmt.Text), "代金券", 3);
                return;
            }

            // string.Compare with ignoreCase true, so a lowercase "d" selects this branch as well.
            if (string.Compare(PayType, "D", true) == 0)
            {
                // A negative unpaid amount means the coupons exceed what is due. The check sits
                // before the Tag test, so this state blocks both verification and cancel for this
                // channel.
                if (DataParse.GetDecimal(lblunpaidAmt.Text) < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("不允许核销", "抖音券");
                    return;
                }
                //核销
                if (string.Compare(btnOk.Tag.ToString(), "H", true) == 0)
                {
                    // Tag "H" means verify mode, and any other Tag value takes the cancel path.
                    // The list is emptied first so entries left from an earlier attempt cannot
                    // count toward the partial-success checks made after the call.
                    lstSuccedTicket.Clear();
                    // Only rows ticked in the grid (check == true) are sent for verification.
                    List<CouponMaster> lstUseTicket = lstThisTicket.FindAll(p => p.check == true).ToList();
                    //使用券
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        // Coupons of couponTypeExend "1" that could deduct more items than they
                        // actually did are picked out so their shortfall appears in the
                        // confirmation prompt.
                        List<CouponMaster> lstUseTicket1 = lstUseTicket.FindAll(p => p.couponTypeExend == "1" && p.MaxDeduction > p.AlreadyDeduction).ToList();
                        string strCheckMsg = $"本次总共选择券张数[{lstUseTicket.Count}]是否确定核销";
                        foreach (var item in lstUseTicket1)
                        {
                            // Each line is prepended, so the count question stays last; with
                            // coupons X then Y the prompt reads Y's line, then X's line, then the
                            // count.
                            strCheckMsg = $"券:[{item.couponName}],可抵扣商品数量:[{item.MaxDeduction}],实际抵扣数量:[{item.AlreadyDeduction}]," + strCheckMsg;
                        }
                        // When closeTicket is true no confirmation is asked. Answering No returns
                        // with nothing changed except that lstSuccedTicket has already been
                        // cleared.
                        if (!closeTicket && DrasaRiaMessageBox.ShowConfirmMsg(strCheckMsg) == DialogResult.No)
                        {
                            return;
                        }
                        // isDeal is set before the call and is not reset by this handler, even on
                        // failure.
                        isDeal = true;
                        bool isSuccend = false;
                        // The delegate passed to FrmWaiting calls UseDYTicket. Its result comes
                        // back only through the captured isSuccend local, which is read after
                        // ShowDialog returns.
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isSuccend = UseDYTicket(lstUseTicket);
                        }, 100, "正在核销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            // ShowDialog blocks this handler until the waiting form closes, so the
                            // code below sees the outcome of the finished call.
                            frmWaiting.ShowDialog(this);
                            #region 错误提示
                            // A non-empty Message on the waiting form is shown before the success
                            // check. If some coupons already went through, the button is switched
                            // to cancel mode first so they can be undone.
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                                {
                                    btnOk.Text = "撤销Enter";
                                    btnOk.Tag = "C";
                                }
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            #endregion
                            if (isSuccend)
                            {
                                // Both amounts are read from the label text before any popup is
                                // shown.
                                decimal ghgPaidAmt = DataParse.GetDecimal(this.lblpaidAmt.Text);
                                decimal ghgDueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());
                                // isHit suppresses only the success popup; the return values below
                                // are still filled in.
                                if (!isHit)
                                {
                                    DrasaRiaMessageBox.ShowMsg("核销成功", "抖音券", 1);
                                }
                                List<CouponExendMaster> lstTicketExtend = new List<CouponExendMaster>();
                                decimal haxPayAmt = 0;
                                // The loop goes over lstSuccedTicket rather than the selection, so
                                // only coupons recorded as used contribute to the remark, the
                                // transaction id and payActAmt.
                                foreach (CouponMaster item in lstSuccedTicket)
                                {
                                    CouponExendMaster ghCoupon = new CouponExendMaster();
                                    ghCoupon = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                    lstTicketExtend.Add(ghCoupon);
                                    // Each coupon's remark records its code, its discount and its
                                    // pay_amount as the entered amount.
                                    string tempPayRemark = string.Format("券:{0}抵扣:{1},入账:{2},", item.couponCode, item.discount, item.pay_amount);
                                    string tempReturnTransId = string.Format("{0},", item.couponCode);
                                    // Both strings are prepended onto their current values, which
                                    // this branch does not reset. With coupons A then B and empty
                                    // starting values, ReturnTransId becomes "B,A,".
                                    this.PayRemark = tempPayRemark + this.PayRemark;
                                    this.ReturnTransId = tempReturnTransId + this.ReturnTransId;
                                    // payActAmt ends as the sum of pay_amount over the used
                                    // coupons. This can differ from the deducted amount shown in
                                    // the paid label.
                                    haxPayAmt = haxPayAmt + item.pay_amount;
                                }
                                // The pay value is the smaller of paid and due: paid 120 against
                                // due 100 gives 100, and paid 80 against due 100 gives 80.
                                decimal ghgPayValue = ghgPaidAmt > ghgDueAmt ? ghgDueAmt : ghgPaidAmt;
                                this.ReturnPayValue = ghgPayValue;
                                // A string longer than 45 characters is cut to its first 45
                                // characters with no comma trim. A shorter one only loses its edge
                                // commas, so "B,A," becomes "B,A".
                                this.ReturnTransId = this.ReturnTransId.Length > 45 ? this.ReturnTransId.Substring(0, 45) : this.ReturnTransId.Trim(',');
                                this.payActAmt = haxPayAmt;
                                // The log records the accumulated remark, the staff name, TransId,
                                // orderTotalAmt and the uncapped paid amount.
                                Log.SaveLogOnlinePay(string.Format("代金券本次核销券信息:{0},核销人:{1},订单号:{2},应付金额:{3},优惠金额:{4}"
                                    , this.PayRemark, this.StaffName, TransId, orderTotalAmt, ghgPaidAmt));
                                // Setting DialogResult on a modally shown form closes it, leaving
                                // ReturnPayValue, payActAmt, PayRemark and ReturnTransId for the
                                // caller to read.
                                this.DialogResult = DialogResult.OK;
                                return;
                            }
                            // Failure with a non-empty lstSuccedTicket means only part of the
                            // selection was verified. The button switches to cancel mode and the
                            // next click sends those coupons to CancelDYCoupon.
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "抖音券");
                            }
                            else
                            {
                                // Nothing was recorded as used, so the form stays in verify mode
                                // and the operator can scan and try again.
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "抖音券");
                            }
                        }
                    }
                    else
                    {
                        // Reached when no grid row is checked.
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "抖音券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    // The cancel path works on lstSuccedTicket itself, not a copy. Clearing
                    // lstSuccedTicket after success therefore also empties the list that was just
                    // cancelled.
                    List<CouponMaster> lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {
                        // The cancel call runs through a waiting form in the same way as
                        // verification.
                        bool isSuccend = false;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // CancelDYCoupon receives exactly the coupons recorded by the previous
                            // verification attempt.
                            isSuccend = CancelDYCoupon(lstCanceTicket);
                        }, 100, "正在撤销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            // Any message keeps the button in cancel mode. If the call still
                            // reports success, the block below switches it back to verify.
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            if (isSuccend)
                            {
                                // After a successful cancel the button returns to verify mode.
                                btnOk.Text = "核券Enter";
                                btnOk.Tag = "H";
                                DrasaRiaMessageBox.ShowMsg("撤销成功", "抖音券", 1);
                                // The form is reset to its starting state: all three lists
                                // cleared, the grid rebound with null, the code box emptied and
                                // focused, paid and count set to "0", and unpaid copied from due,
                                // so the next scan starts from nothing.
                                this.dgvCoupon.Refresh();
                                lstThisTicket.Clear();
                                lstCurrenTicket.Clear();
                                lstSuccedTicket.Clear();
                                couponBind(null);
                                this.txtCouponCode.Text = string.Empty;
                                this.txtCouponCode.Focus();
                                this.lblpaidAmt.Text = "0";
                                this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                                this.lblNumber.Text = "0";
                            }
                            else
                            {
                                // A failed cancel leaves lstSuccedTicket as it was, so the next
                                // click retries the same coupons.
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "抖音券");
                            }
                        }
                    }
                    else
                    {
                        // Reached when no coupons are recorded as verified.
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "抖音券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
            else if (string.Compare(PayType, "M", true) == 0)
            {
                // Same two-mode flow as PayType "D", but without the negative-unpaid check in
                // front of it.
                if (string.Compare(btnOk.Tag.ToString(), "H", true) == 0)
                {
                    // Emptied so that only this attempt's results count toward the partial-success
                    // checks.
                    lstSuccedTicket.Clear();
                    //使用券
                    List<CouponMaster> lstUseTicket = lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon == false).ToList();
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        // The count shown here comes from lblNumber rather than
                        // lstUseTicket.Count, so it reflects whatever the label currently holds.
                        if (!closeTicket && DrasaRiaMessageBox.ShowConfirmMsg($"本次总共选择券张数[{lblNumber.Text}]是否确定核销") == DialogResult.No)
                        {
                            return;
                        }
                        bool isSuccend = false;
                        isDeal = true;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // UseMTTicket is called with "MT" here; the "MLS" branch passes "MTLS"
                            // instead.
                            isSuccend = UseMTTicket(lstUseTicket, "MT");

                        }, 100, "正在核销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            #region 错误提示
                            // As in the "D" branch, any message is shown first, and the button
                            // moves to cancel mode if some coupons are already recorded.
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                                {
                                    btnOk.Text = "撤销Enter";
                                    btnOk.Tag = "C";
                                }
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            #endregion
                            if (isSuccend)
                            {
                                if (!isHit)
                                {
                                    DrasaRiaMessageBox.ShowMsg("核销成功", "美团券", 1);
                                }
                                List<CouponExendMaster> lstTicketExtend = new List<CouponExendMaster>();
                                decimal haxPayAmt = 0;
                                // Unlike "D", the entered amount per coupon is pay_amount
                                // multiplied by consume_second parsed as a number. For example,
                                // consume_second "3" with pay_amount 25 puts 75 into the remark
                                // and adds 75 to payActAmt.
                                foreach (CouponMaster item in lstSuccedTicket)
                                {
                                    CouponExendMaster ghCoupon = new CouponExendMaster();
                                    // A JSON round trip copies the same-named properties of each
                                    // CouponMaster into a new CouponExendMaster for the log entry.
                                    ghCoupon = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                    lstTicketExtend.Add(ghCoupon);
                                    string tempPayRemark = $"券:{item.couponCode}金额:{item.discount}张数:{item.consume_second}入账{DataParse.GetDecimal(item.consume_second) * item.pay_amount},";
                                    string tempReturnTransId = $"{item.couponCode},";
                                    // The remark and id are prepended to their existing values,
                                    // the same way as in "D".
                                    PayRemark = tempPayRemark + PayRemark;
                                    ReturnTransId = tempReturnTransId + ReturnTransId;
                                    haxPayAmt = haxPayAmt + (DataParse.GetDecimal(item.consume_second) * item.pay_amount);
                                }
                                // In this branch the log carries the serialized coupon list rather
                                // than PayRemark, along with the paid label text.
                                var strJson = new JsonFile<CouponExendMaster>().GetListToJson(lstTicketExtend);
                                Log.SaveLogOnlinePay($"代金券本次核销券信息:{strJson},核销人:{StaffName},订单号:{TransId},应付金额:{orderTotalAmt},优惠金额:{lblpaidAmt.Text}");
                                // Same rule as "D", taking the smaller of paid and due and
                                // re-parsing the labels for each use: paid 50 against due 40 gives
                                // 40.
                                decimal ghgPayValue = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim()) > DataParse.GetDecimal(this.lbldueAmt.Text.Trim()) ? DataParse.GetDecimal(this.lbldueAmt.Text.Trim()) : DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
                                this.ReturnPayValue = ghgPayValue;
                                // payActAmt is the sum of consume_second × pay_amount, not the
                                // capped pay value.
                                payActAmt = haxPayAmt;
                                // Same 45-character cut or comma trim as in the "D" branch.
                                this.ReturnTransId = this.ReturnTransId.Length > 45 ? this.ReturnTransId.Substring(0, 45) : this.ReturnTransId.Trim(',');
                                this.DialogResult = DialogResult.OK;
                                return;
                            }
                            // A partial verification switches the button to cancel mode, as in
                            // "D".
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "美团券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "美团券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "美团券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    // The cancel path reuses lstSuccedTicket directly, as in "D".
                    List<CouponMaster> lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // Cancel here passes "ML", while verification in this branch passed
                            // "MT".
                            isSuccend = CancelMTCoupon(lstCanceTicket, "ML");
                        }, 100, "正在撤销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            // On success the form goes back to verify mode and resets the same way
                            // as in "D".
                            if (isSuccend)
                            {
                                btnOk.Text = "核券Enter";
                                btnOk.Tag = "H";
                                DrasaRiaMessageBox.ShowMsg("撤销成功", "美团券", 1);
                                // Grid, lists, code box and amount labels are reset so the next
                                // scan starts empty.
                                this.dgvCoupon.Refresh();
                                lstThisTicket.Clear();
                                lstCurrenTicket.Clear();
                                lstSuccedTicket.Clear();
                                couponBind(null);
                                this.txtCouponCode.Text = string.Empty;
                                this.txtCouponCode.Focus();
                                this.lblpaidAmt.Text = "0";
                                this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                                this.lblNumber.Text = "0";
                            }
                            else
                            {
                                // A failed cancel keeps cancel mode and the recorded coupons for a
                                // retry.
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "美团券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "美团券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
            else if (string.Compare(PayType, "MLS", true) == 0)
            {
                // This branch matches the "M" branch except for the channel string, which is
                // "MTLS" for both verification and cancel.
                if (string.Compare(btnOk.Tag.ToString(), "H", true) == 0)
                {
                    lstSuccedTicket.Clear();
                    //使用券
                    List<CouponMaster> lstUseTicket = lstThisTicket.FindAll(p => p.check == true && p.ChildCoupon == false).ToList();
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        if (!closeTicket && DrasaRiaMessageBox.ShowConfirmMsg($"本次总共选择券张数[{lblNumber.Text}]是否确定核销") == DialogResult.No)
                        {
                            return;
                        }
                        bool isSuccend = false;
                        isDeal = true;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // The same use method as "M", called with "MTLS".
                            isSuccend = UseMTTicket(lstUseTicket, "MTLS");
                        }, 100, "正在核销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            #region 错误提示
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                                {
                                    btnOk.Text = "撤销Enter";
                                    btnOk.Tag = "C";
                                }
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            #endregion
                            if (isSuccend)
                            {
                                if (!isHit)
                                {
                                    DrasaRiaMessageBox.ShowMsg("核销成功", "美团券", 1);
                                }
                                List<CouponExendMaster> lstTicketExtend = new List<CouponExendMaster>();
                                decimal haxPayAmt = 0;
                                // Entered amount per coupon is consume_second × pay_amount, as in
                                // "M".
                                foreach (CouponMaster item in lstSuccedTicket)
                                {
                                    CouponExendMaster ghCoupon = new CouponExendMaster();
                                    ghCoupon = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                    lstTicketExtend.Add(ghCoupon);
                                    string tempPayRemark = $"券:{item.couponCode}金额:{item.discount}张数:{item.consume_second}入账{DataParse.GetDecimal(item.consume_second) * item.pay_amount},";
                                    string tempReturnTransId = $"{item.couponCode},";
                                    PayRemark = tempPayRemark + PayRemark;
                                    ReturnTransId = tempReturnTransId + ReturnTransId;
                                    haxPayAmt = haxPayAmt + (DataParse.GetDecimal(item.consume_second) * item.pay_amount);
                                }
                                // The log carries the converted coupon list, as in "M".
                                var strJson = new JsonFile<CouponExendMaster>().GetListToJson(lstTicketExtend);
                                Log.SaveLogOnlinePay($"代金券本次核销券信息:{strJson},核销人:{StaffName},订单号:{TransId},应付金额:{orderTotalAmt},优惠金额:{lblpaidAmt.Text}");
                                // The pay value is capped at the due amount: paid 30 against due
                                // 45 stays 30.
                                decimal ghgPayValue = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim()) > DataParse.GetDecimal(this.lbldueAmt.Text.Trim()) ? DataParse.GetDecimal(this.lbldueAmt.Text.Trim()) : DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
                                this.ReturnPayValue = ghgPayValue;
                                payActAmt = haxPayAmt;
                                // Same 45-character cut or comma trim.
                                this.ReturnTransId = this.ReturnTransId.Length > 45 ? this.ReturnTransId.Substring(0, 45) : this.ReturnTransId.Trim(',');
                                this.DialogResult = DialogResult.OK;
                                return;
                            }
                            if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("核销失败,请撤销", "美团券");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("核销失败,请重新核券", "美团券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "美团券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    // Cancel operates on lstSuccedTicket itself.
                    List<CouponMaster> lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // "MTLS" is also passed for cancel here, unlike "M", which verifies
                            // with "MT" and cancels with "ML".
                            isSuccend = CancelMTCoupon(lstCanceTicket, "MTLS");
                        }, 100, "正在撤销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            if (isSuccend)
                            {
                                btnOk.Text = "核券Enter";
                                btnOk.Tag = "H";
                                DrasaRiaMessageBox.ShowMsg("撤销成功", "美团券", 1);
                                // Resets the form to its empty state after a successful cancel.
                                this.dgvCoupon.Refresh();
                                lstThisTicket.Clear();
                                lstCurrenTicket.Clear();
                                lstSuccedTicket.Clear();
                                couponBind(null);
                                this.txtCouponCode.Text = string.Empty;
                                this.txtCouponCode.Focus();
                                this.lblpaidAmt.Text = "0";
                                this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                                this.lblNumber.Text = "0";
                            }
                            else
                            {
                                // The recorded coupons stay in place so the cancel can be retried.
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "美团券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "美团券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
            else if (PayType.Equals("DQ"))
            {
                //核销
                List<CouponMaster> lstUseTicket = lstThisTicket.FindAll(p => p.check == true).ToList();
                //使用券
                if (lstUseTicket != null && lstUseTicket.Count > 0)
                {
                    // The discount strings of the checked coupons are parsed with decimal.Parse
                    // and summed. A total of zero or less falls through to the "please select"
                    // prompt, the same as an empty selection. This branch ignores btnOk.Tag and
                    // has no cancel mode.
                    decimal totalPrice = lstUseTicket.Sum(p => decimal.Parse(p.discount));
                    if (totalPrice > 0)
                    {
                        // This prompt counts lstUseTicket directly, not lblNumber.
                        string strCheckMsg = $"本次总共选择券张数[{lstUseTicket.Count}]是否确定核销";
                        if (!closeTicket && DrasaRiaMessageBox.ShowConfirmMsg(strCheckMsg) == DialogResult.No)
                        {
                            return;
                        }
                        isDeal = true;
                        bool isSuccend = false;
                        // strMsg receives the out message from SubmitDQ and is used as the failure
                        // text.
                        string strMsg = "";
                        // Here the waiting form sits in a using block, so it is disposed when the
                        // block exits.
                        using (FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isSuccend = SubmitDQ(lstUseTicket, out strMsg);
                        }, 100, "正在核销蛋券，请稍等...", false, true))
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            // When the waiting form reports a message, the handler shows it, tears
                            // down the timers and returns without reading isSuccend, so no payment
                            // values are set.
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                                // Both timers are disposed and set to null, followed by a forced
                                // collection, a wait for finalizers and a 10 ms sleep. The same
                                // sequence runs on the no-message path below.
                                frmWaiting._Timer.Dispose();
                                frmWaiting._Timer = null;
                                frmWaiting.timer1.Dispose();
                                frmWaiting.timer1 = null;
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                Thread.Sleep(10);
                                return;
                            }
                            frmWaiting._Timer.Dispose();
                            frmWaiting._Timer = null;
                            frmWaiting.timer1.Dispose();
                            frmWaiting.timer1 = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            Thread.Sleep(10);
                        }
                        if (isSuccend)
                        {
                            // ReturnTransId is reset here, unlike the other branches; PayRemark is
                            // not.
                            ReturnTransId = "";
                            // The pay value is the paid label taken as is, with no cap at the due
                            // amount.
                            decimal ghgPayValue = DataParse.GetDecimal(this.lblpaidAmt.Text);
                            if (!isHit)
                            {
                                DrasaRiaMessageBox.ShowMsg("核销成功", "蛋券", 1);
                            }
                            // The loop goes over the selection, since this branch does not use
                            // lstSuccedTicket. Codes A then B put "B,A," in front of both fields.
                            foreach (CouponMaster item in lstUseTicket)
                            {
                                string tempPayRemark = $"{item.couponCode},";
                                PayRemark = tempPayRemark + PayRemark;
                                ReturnTransId = tempPayRemark + ReturnTransId;
                            }
                            // Adds the 券 prefix and drops trailing commas, so "B,A," becomes
                            // "券B,A".
                            PayRemark = $"券{PayRemark}".TrimEnd(',');
                            ReturnPayValue = ghgPayValue;
                            ReturnTransId = ReturnTransId.Length > 45 ? ReturnTransId.Substring(0, 45) : ReturnTransId.Trim(',');
                            // payActAmt equals the same uncapped paid amount.
                            payActAmt = ghgPayValue;
                            Log.SaveLogOnlinePay($"蛋券本次核销券信息:{PayRemark},核销人:{StaffName},订单号:{TransId},实际支付金额:{ghgPayValue}");
                            DialogResult = DialogResult.OK;
                            return;
                        }
                        else
                        {
                            // Uses a fallback text when SubmitDQ gave no message.
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                strMsg = "核销失败,请重新核券";
                            }
                            DrasaRiaMessageBox.ShowMsg(strMsg, "蛋券");
                            return;
                        }
                    }
                }
                // Reached when nothing is checked or when the checked discounts total zero or
                // less.
                DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "蛋券");
                this.txtCouponCode.Focus();
            }
            else if (string.Compare(PayType, "KS", true) == 0)
            {
                // As in "D", a negative unpaid amount blocks both verification and cancel for this
                // channel.
                if (DataParse.GetDecimal(lblunpaidAmt.Text) < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("不允许核销", "快手券");
                    return;
                }
                //核销
                if (string.Compare(btnOk.Tag.ToString(), "H", true) == 0)
                {
                    // Emptied so only this attempt's results feed the partial-success checks.
                    lstSuccedTicket.Clear();
                    List<CouponMaster> lstUseTicket = lstThisTicket.FindAll(p => p.check == true).ToList();
                    //使用券
                    if (lstUseTicket != null && lstUseTicket.Count > 0)
                    {
                        // Coupons of couponTypeExend "1" whose MaxDeduction exceeds
                        // AlreadyDeduction get their own line in the prompt, prepended before the
                        // count question.
                        List<CouponMaster> lstUseTicket1 = lstUseTicket.FindAll(p => p.couponTypeExend == "1" && p.MaxDeduction > p.AlreadyDeduction).ToList();
                        string strCheckMsg = string.Format("本次总共选择券张数[{0}]是否确定核销", lstUseTicket.Count);
                        foreach (var item in lstUseTicket1)
                        {
                            strCheckMsg = string.Format("券:[{0}],可抵扣商品数量:[{1}],实际抵扣数量:[{2}],", item.couponName, item.MaxDeduction, item.AlreadyDeduction) + strCheckMsg;
                        }
                        // When closeTicket is set, no confirmation is asked.
                        if (!closeTicket && DrasaRiaMessageBox.ShowConfirmMsg(strCheckMsg) == DialogResult.No)
                        {
                            return;
                        }
                        isDeal = true;
                        bool isSuccend = false;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            // UseKSTicket runs inside the waiting form, and its result returns
                            // through isSuccend.
                            isSuccend = UseKSTicket(lstUseTicket);
                        }, 100, "正在核销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            #region 错误提示
                            // As in "D", the message is shown after switching to cancel mode if
                            // some coupons are already recorded.
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                if (lstSuccedTicket != null && lstSuccedTicket.Count > 0)
                                {
                                    btnOk.Text = "撤销Enter";
                                    btnOk.Tag = "C";
                                }
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            #endregion
                            if (isSuccend)
                            {
                                decimal ghgPaidAmt = DataParse.GetDecimal(this.lblpaidAmt.Text);
                                decimal ghgDueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());
                                if (!isHit)
                                {
                                    DrasaRiaMessageBox.ShowMsg("核销成功", "快手券", 1);
                                }
                                List<CouponExendMaster> lstTicketExtend = new List<CouponExendMaster>();
                                decimal haxPayAmt = 0;
                                // payActAmt is summed from pay_amount of each recorded coupon, as
                                // in "D", without the consume_second factor.
                                foreach (CouponMaster item in lstSuccedTicket)
                                {
                                    CouponExendMaster CouponExendMaster = new CouponExendMaster();
                                    CouponExendMaster = JsonConvert.DeserializeObject<CouponExendMaster>(JsonConvert.SerializeObject(item));
                                    lstTicketExtend.Add(CouponExendMaster);
                                    string tempPayRemark = string.Format("券:{0}抵扣:{1},入账:{2},", item.couponCode, item.discount, item.pay_amount);
                                    string tempReturnTransId = string.Format("{0},", item.couponCode);
                                    this.PayRemark = tempPayRemark + this.PayRemark;
                                    this.ReturnTransId = tempReturnTransId + this.ReturnTransId;
                                    haxPayAmt = haxPayAmt + item.pay_amount;
                                }
                                // The smaller of paid and due: paid 60 against due 50 gives 50.
                                decimal ghgPayValue = ghgPaidAmt > ghgDueAmt ? ghgDueAmt : ghgPaidAmt;
                                this.ReturnPayValue = ghgPayValue;
                                // Same 45-character cut or comma trim.
                                this.ReturnTransId = this.ReturnTransId.Length > 45 ? this.ReturnTransId.Substring(0, 45) : this.ReturnTransId.Trim(',');
                                payActAmt = haxPayAmt;
                                Log.SaveLogOnlinePay(string.Format("代金券本次核销券信息:{0},核销人:{1},订单号:{2},应付金额:{3},优惠金额:{4}"
                                    , this.PayRemark, this.StaffName, TransId, this.orderTotalAmt, ghgPaidAmt));
                                this.DialogResult = DialogResult.OK;
                                return;
                            }
                            // A partial verification leaves the form in cancel mode for the
                            // recorded coupons.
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
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要核销的券", "快手券");
                        this.txtCouponCode.Focus();
                    }
                }
                else
                {
                    // Cancel sends lstSuccedTicket itself to CancelKSCoupon.
                    List<CouponMaster> lstCanceTicket = lstSuccedTicket;
                    if (lstCanceTicket != null && lstCanceTicket.Count > 0)
                    {
                        bool isSuccend = false;
                        FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                        {
                            isSuccend = CancelKSCoupon(lstCanceTicket);
                        }, 100, "正在撤销券，请稍等...", false, true);
                        {
                            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                            frmWaiting.ShowDialog(this);
                            // Any message keeps cancel mode; success below switches the button
                            // back to verify.
                            if (!string.IsNullOrEmpty(frmWaiting.Message))
                            {
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                            }
                            if (isSuccend)
                            {
                                btnOk.Text = "核券Enter";
                                btnOk.Tag = "H";
                                DrasaRiaMessageBox.ShowMsg("撤销成功", "快手券", 1);
                                // Resets lists, grid, code box and amount labels after a
                                // successful cancel.
                                this.dgvCoupon.Refresh();
                                lstThisTicket.Clear();
                                lstCurrenTicket.Clear();
                                lstSuccedTicket.Clear();
                                couponBind(null);
                                this.txtCouponCode.Text = string.Empty;
                                this.txtCouponCode.Focus();
                                this.lblpaidAmt.Text = "0";
                                this.lblunpaidAmt.Text = this.lbldueAmt.Text;
                                this.lblNumber.Text = "0";
                            }
                            else
                            {
                                // A failed cancel keeps the recorded coupons so the next click
                                // retries them.
                                btnOk.Text = "撤销Enter";
                                btnOk.Tag = "C";
                                DrasaRiaMessageBox.ShowMsg("撤销券失败,请重新撤销", "快手券");
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要撤销的券", "快手券");
                        this.txtCouponCode.Focus();
                    }
                }
            }
        }
    }
}
