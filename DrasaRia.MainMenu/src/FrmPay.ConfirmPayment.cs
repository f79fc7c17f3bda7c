/*
 * Drives the payment dialog's confirm step for one payment line, and the charge-to-account call
 * that this step can trigger. btnOK_Click checks the typed amount against the configured ceilings
 * and the member, salesman and meal-number rules. It then opens the screen that belongs to
 * CurrentPayment.PayCode and appends or merges the resulting SalesPayMaster into lstSalesPay. Once
 * AlreadyPayAmt reaches TTLFactPayAmt, it saves through SaveSalesData. In live-service mode it
 * instead settles credit and stored value and saves through SaveLiveServerData or
 * SaveLiveServerDataLocal, calling ExecuteChargeAccount only after FrmChargeAccount returns
 * without Cancel. The form-level flags PayIsBegin, IsError and IsSalesOk are shared by every click
 * and decide whether the next click is accepted.
 */
using System;
using System.Net.Http;
using System.Linq;
using System.Threading;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 支付窗体
    /// </summary>
    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// Confirm handler for one payment line. It checks the entered amount, routes it to the
        /// screen for the chosen payment code, appends the result to lstSalesPay, and saves and
        /// closes once the running total covers TTLFactPayAmt. Every early return falls through to
        /// the finally block, which reopens the handler unless the sale errored or completed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The whole handler sits in one try so that any exception from a payment screen, a
            // save or a device call becomes a message box instead of escaping the click event. The
            // finally block then runs on every path, whether the handler returns early, finishes
            // or throws.
            try
            {
                #region 支付逻辑

                // Re-entry guard. While a payment is in progress, or after an error or a completed
                // sale, a second click only logs and returns. Only a completed sale also closes
                // the form.
                if (PayIsBegin)
                {
                    // The error case only writes to the error log; no message box is shown, so
                    // from the cashier's side the click does nothing.
                    if (IsError)
                    {
                        TLog.Log.SaveLogByError("支付存在错误不允许再次支付！");
                    }
                    // A completed sale that is clicked again warns the user and closes the form a
                    // second time, instead of starting another payment.
                    if (IsSalesOk)
                    {
                        TLog.Log.SaveLogByError("已经支付完成不允许再次支付！");
                        DrasaRiaMessageBox.ShowMsg("已经支付完成不允许再次支付！", 10);
                        Close();
                    }
                    return;
                }
                // Set before any validation so a double click cannot start two payments. The
                // finally block clears it again on any return that is neither an error nor a
                // completed sale.
                PayIsBegin = true;
                // With no payment method selected yet, only move focus back to the amount box.
                if (CurrentPayment == null)
                {
                    // Nothing is added here. Because neither IsError nor IsSalesOk is set, the
                    // finally block clears PayIsBegin and the next click is accepted again.
                    ActiveControl = txtPayValue;
                    txtPayValue.Focus();
                    txtPayValue.SelectAll();
                    return;
                }
                // Quick top-up (ADMD) is refused once any payment line exists.
                if (CurrentPayment.PayCode.Equals(SysConfig.ADMDPayCode) && lstSalesPay != null && lstSalesPay.Count > 0)
                {
                    // The quick top-up code is only meant as the first and only line. Any existing
                    // payment line blocks it, whatever its code.
                    DrasaRiaMessageBox.ShowMsg("已经支付!");
                    ActiveControl = txtPayValue;
                    txtPayValue.Focus();
                    txtPayValue.SelectAll();
                    return;
                }
                // TradingTraded is raised before the amount is even parsed, and none of the early
                // returns below lower it again.
                TradingTraded = true;
                // These locals collect what the chosen payment screen hands back, such as
                // transaction id, remarks and display name. Methods that open no screen, such as a
                // plain amount entry, leave them null or empty, and they still go unchanged into
                // AddSalesPay further down.
                string payTransId = null, remark = string.Empty, payRemark = string.Empty, PayType = string.Empty;
                string LklRemark = string.Empty;

                string payActAmt = string.Empty;
                string G_TransId = string.Empty;
                // Only the prepaid-card branch assigns this list. It is read only inside that
                // branch to build the balance remark.
                List<posPrecardledgerList> precardledgerLists;
                // The trimmed box text is the only source of the amount. An empty box skips the
                // whole block below, so no line is added, nothing is saved and the finally block
                // re-arms the button.
                var strPayValue = txtPayValue.Text.Trim();

                List<CustCardPay> lstad = null;
                if (!string.IsNullOrEmpty(strPayValue))
                {
                    // Counts the digits after the last dot: "12.345" gives 3 and is rejected. A
                    // leading dot such as ".5" gives index 0, so it counts as 0 digits and passes
                    // this check.
                    int strlastIndex = strPayValue.LastIndexOf('.');
                    int strFormatLength = strlastIndex > 0 ? strPayValue.Substring(strlastIndex + 1).Length : 0;

                    decimal payValue;
                    // Either a parse failure or more than two decimals gives the same message. At
                    // this point nothing has been added to lstSalesPay, so the retry starts clean.
                    if (!decimal.TryParse(strPayValue, out payValue) || strFormatLength > 2)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的金额.", "付款");
                        return;
                    }
                    // Already at most two decimals here, so this only normalises the scale, e.g.
                    // 12.5 stays 12.5.
                    payValue = decimal.Round(payValue, 2);

                    #region 判断是否超出最大允许支付额度

                    // Abs lets refunds (negative totals) hit the same ceiling. The limit applies
                    // unless OpenSalesAmtNoCeiling is "1".
                    decimal ceilingAmt = Math.Abs(TTLFactPayAmt);
                    // The test uses >=, so a due amount of exactly 99999999 is already refused,
                    // while 99999998.99 passes. The typed amount itself is checked against the
                    // same limit later, against AlreadyPayAmt.
                    if (ceilingAmt >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("应收金额[{0}]不能大于1亿.", ceilingAmt));
                        return;
                    }

                    #endregion

                    #region 牌号相关

                    // SalesMode false means a return or refund. That path skips meal numbers, the
                    // per-method payment screens and the change ceiling, and only runs the refund
                    // limit check further down.
                    if (SalesMode)
                    {
                        bool isMealNo = SysConfig.GetInstance().SysINIData.IsMealNo;
                        bool isInputMealNo = SysConfig.GetInstance().SysINIData.IsInputMealNo;
                        if (isMealNo || isInputMealNo)
                        {
                            // The meal number is only checked here, not stored. When neither
                            // meal-number setting is on, the box is ignored completely.
                            string mealNo = txtMealNo.Text.Trim();
                            // The configured prefix is added only when manual meal-number entry is
                            // on. A prefix alone still counts as non-empty below.
                            if (isInputMealNo)
                            {
                                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrefixMealNo))
                                {
                                    mealNo = SysConfig.GetInstance().SysINIData.PrefixMealNo + mealNo;
                                }
                            }
                            // Only the "RB" payment code requires a meal number.
                            if (CurrentPayment.PayCode == "RB")
                            {
                                if (string.IsNullOrEmpty(mealNo))
                                {
                                    DrasaRiaMessageBox.ShowMsg("请输入牌号!");
                                    txtMealNo.Focus();
                                    return;
                                }
                            }
                        }
                    }

                    #endregion

                    #region 检测赊账

                    // Charge-to-account needs a member who is allowed credit. If
                    // StoreSysCodeIsNull is true the till is standalone and charging is refused
                    // outright.
                    if (string.Compare(CurrentPayment.PayCode, SysConfig.SZPayCode, true) == 0)
                    {
                        // A missing member stops credit before the per-member and standalone
                        // checks, which both read SelectedCustomer.
                        if (SelectedCustomer == null)
                        {
                            DrasaRiaMessageBox.ShowMsg("赊账支付只对会员开放.", "付款");
                            return;
                        }
                        if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            if (!SelectedCustomer.IsChargeAccount)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("会员：{0} 不允许赊账!", SelectedCustomer.custName), "付款");
                                return;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("单机版本不允许赊账.", "付款");
                            return;
                        }
                    }

                    #endregion

                    #region 赊账还款

                    // Repayment of earlier credit also needs a member. Unlike charging, it does
                    // not look at IsChargeAccount or StoreSysCodeIsNull.
                    if (string.Compare(CurrentPayment.PayCode, "SZHK", true) == 0)
                    {
                        if (SelectedCustomer == null)
                        {
                            DrasaRiaMessageBox.ShowMsg("赊账还款只对会员开放.", "付款");
                            return;
                        }

                        // Repayment dialog may change the amount. Its ReturnPayValue replaces what
                        // was typed.
                        using (FrmCustRepayment frm = new FrmCustRepayment(CurrentPayment, SelectedCustomer, payValue, false))
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            // Any result other than OK, including closing the window, returns. The
                            // typed amount then stays in the box and lstSalesPay is untouched.
                            frm.ShowDialog();
                            if (frm.DialogResult != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                payValue = frm.ReturnPayValue;
                                payRemark = string.Empty;
                                payTransId = frm.ReturnTransId;
                                PayType = CurrentPayment.PayName;
                            }
                        }
                    }

                    #endregion

                    #region 获取会员密码安全验证
                    // Records that identity was already verified here, so the stored-value branch
                    // below does not ask a second time.
                    bool bVfmsg = false;
                    // With no member selected, no verification runs here and bVfmsg stays false.
                    // The stored-value branch later refuses to continue anyway without a member.
                    if (SelectedCustomer != null)
                    {
                        // When IsOpenCustPayNoneedPwd is "1", this whole block is skipped. The
                        // stored-value branch then asks only for the keyboard check instead of
                        // full identity verification.
                        if (SysConfig.GetInstance().SysINIData.IsOpenCustPayNoneedPwd != "1")
                        {
                            #region 检测会员结算所需验证
                            // Stored-value pay with a positive recharge total needs both the
                            // keyboard check and the full identity check. Other codes need
                            // identity only when bCustNotAdNeedPass is set.
                            if (CurrentPayment.PayCode.Equals(SysConfig.ADPayCode) && SelectedCustomer.ttlUseRecharge > 0)
                            {
                                // VerifyKeyboard is asked first, with isKbdInput. Only if it
                                // passes does VerifyIdentity(true) run, so a keyboard failure
                                // never opens the identity prompt.
                                if (!VerifyKeyboard(isKbdInput))
                                {
                                    return;
                                }
                                //会员储值所需基本验证
                                if (!VerifyIdentity(true))
                                {
                                    return;
                                }
                                bVfmsg = true;
                            }
                            else if (SysConfig.GetInstance().G_CustPointConfig.bCustNotAdNeedPass)
                            {
                                if (!VerifyIdentity(false))
                                {
                                    return;
                                }
                                bVfmsg = true;
                            }
                            #endregion
                        }
                    }
                    #endregion

                    #region 操作员相关
                    // The live-service cashier in "BtnBill" mode picks its salesman through a
                    // different selector. Either one returning false aborts the payment.
                    if (cashType == CashType.LiveCashier && JsMode == "BtnBill")
                    {
                        // A false result from the salesman selector aborts before any payment
                        // screen opens, so no money has been taken yet.
                        if (!SelectManLiveServer())
                        {
                            return;
                        }
                    }
                    else
                    {
                        // This path covers every mode except live service in BtnBill mode. It is
                        // the same gate as above, using the general selector.
                        if (!SelectManIsnull())
                        {
                            return;
                        }
                    }
                    #endregion

                    #region 检测会员信息

                    //以前支付方式设置了 需要验证卡号 比如微信端会员登记获取有卡号 被弹层界面支付无法获取 但是实际上是有卡号
                    if (!SpecialSalesIsOk)
                    {
                        // The result of CheckCustInfo is not checked here. Whatever it does to the
                        // member state is what the later branches see.
                        CheckCustInfo();
                    }

                    #endregion

                    #region 自动弹出储值面板,如果没有 手工选择会员
                    // Quick top-up: if no member is chosen, the member search opens. If one is
                    // still missing afterwards, RechargeType is reset and the payment stops.
                    if (CurrentPayment.PayCode.Equals(SysConfig.ADMDPayCode))
                    {
                        if (SelectedCustomer == null)
                        {
                            //如果为空的话，弹出会员查询界面
                            RechargeType = "F";
                            // The member search is started by calling the button handler directly
                            // with null arguments. SelectedCustomer is read straight afterwards to
                            // see whether a member was picked.
                            btnCustomer_Click(null, null);
                            if (SelectedCustomer == null)
                            {
                                RechargeType = "0";
                                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                                ActiveControl = txtPayValue;
                                txtPayValue.Focus();
                                txtPayValue.SelectAll();
                                return;
                            }
                        }
                        // The recharge screen gets the chosen member and the amount. Only an OK
                        // result lets the flow continue to the main validation with payValue
                        // unchanged.
                        using (FrmRecharge frm = new FrmRecharge(SelectedCustomer))
                        {
                            frm.RechargeType = "F";//快速储值时，会员密码验证方式默认设为 F：手机号+验证码
                            // Re-reads the box text instead of using payValue. The text already
                            // passed TryParse above, so Parse succeeds here.
                            frm.SalesAmt = decimal.Parse(txtPayValue.Text.Trim());
                            frm.WindowState = FormWindowState.Normal;
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            if (frm.DialogResult != DialogResult.OK)
                            {
                                ActiveControl = txtPayValue;
                                txtPayValue.Focus();
                                txtPayValue.SelectAll();
                                return;
                            }
                        }
                    }
                    #endregion
                    //支付主要逻辑
                    if (CurrentPayment.IsOnlinePay || string.Compare(CurrentPayment.PayCode, SysConfig.SZPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.YHJPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.PCPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.ADPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.YDJPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.YFKPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.DQPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.DJQPayCode, true) == 0 ||
                        string.Compare(CurrentPayment.PayCode, SysConfig.ADMDPayCode, true) == 0 ||
                        CurrentPayment.defPayAmt != 0)
                    {
                        #region 线上支付

                        //付款方式判断是否已经存在 不存在则加入付款方式循环
                        if (lstSalesPay != null && lstSalesPay.Count > 0)
                        {
                            // Each of these methods (online, credit, vouchers, stored value, fixed
                            // face value) may appear only once per sale. The check also stops if a
                            // GWK line is already present, whatever code is current.
                            if (lstSalesPay.FirstOrDefault(p => string.Compare(p.PayCode, CurrentPayment.PayCode, true) == 0 ||
                                string.Compare(p.PayCode, SysConfig.GWKPayCode, true) == 0) != null)
                            {
                                // A non-zero defPayAmt marks a fixed face-value method. It picks
                                // the face-value wording. Every other once-only method gets the
                                // mobile-payment wording.
                                if (CurrentPayment.defPayAmt != 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg("自定义面值只允许支付一次" + Environment.NewLine
                                   + "如遇到不能关闭窗口，请按alt+F4关闭窗口", "付款");
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("微信、储值卡、预付卡、嘀券等移动支付只允许支付一次" + Environment.NewLine
                                   + "如遇到不能关闭窗口，请按alt+F4关闭窗口", "付款");
                                }
                                // The return leaves lstSalesPay as it was, so the earlier line of
                                // the same method stays the only one.
                                return;
                            }
                        }

                        #endregion
                    }

                    #region 点击确定支付按钮时，会把SalesPayMaster的addlist带到下一界面，然后点过去

                    // Validation runs on a copy of the pay lines with this payment merged in. A
                    // rejected amount therefore leaves lstSalesPay untouched.
                    if (SalesMode)
                    {
                        //逻辑上界面支付方式可能没有变化却在付款方式中添加支付方式
                        var cloneSalesPayList = new List<SalesPayMaster>();
                        // Only the six fields read by the checks below are copied. The copies are
                        // never added to lstSalesPay, so the checks cannot change real lines.
                        if (lstSalesPay != null)
                        {
                            foreach (var p in lstSalesPay)
                            {
                                var newSalesPayMaster = new SalesPayMaster();
                                newSalesPayMaster.PayCode = p.PayCode;
                                newSalesPayMaster.PayAmt = p.PayAmt;
                                newSalesPayMaster.IsAllowChange = p.IsAllowChange;
                                newSalesPayMaster.OnlinePay = p.OnlinePay;
                                newSalesPayMaster.AllowPoint = p.AllowPoint;
                                newSalesPayMaster.AllowBonus = p.AllowBonus;
                                cloneSalesPayList.Add(newSalesPayMaster);
                            }
                        }

                        #region 查询是否存在对应的付款方式
                        // The match is case-insensitive, the same rule the once-only check uses,
                        // so "ad" and "AD" count as the same line.
                        if (cloneSalesPayList != null && cloneSalesPayList.FirstOrDefault(p => string.Compare(p.PayCode, CurrentPayment.PayCode, true) == 0) != null)
                        {
                            var gepm = cloneSalesPayList.FirstOrDefault(p => string.Compare(p.PayCode, CurrentPayment.PayCode, true) == 0);
                            // A repeated code adds into its existing line, e.g. 30.00 already plus
                            // 20.005 typed gives 50.01 after rounding.
                            gepm.PayAmt = decimal.Round(gepm.PayAmt + payValue, 2);
                        }
                        else
                        {
                            var dr = new SalesPayMaster();
                            //销售金额的变化流水(变化标识,详细看参数字典2976),0:验证,4:输入金额,1:直接点击
                            dr.ChangeFlag = 0;
                            dr.PayCode = CurrentPayment.PayCode;
                            dr.PayAmt = payValue;
                            // AllowChange value 1 marks a method that may overpay and give change.
                            // Any other value makes the line count toward the no-overpay sum just
                            // below.
                            dr.IsAllowChange = CurrentPayment.AllowChange == 1 ? true : false;
                            dr.OnlinePay = CurrentPayment.OnlinePay;
                            dr.AllowPoint = CurrentPayment.AllowPoint;
                            dr.AllowBonus = CurrentPayment.AllowBonus;
                            cloneSalesPayList.Add(dr);
                        }
                        #endregion

                        #region 仅允许支付做找零,其它支付金额不能大于应收金额
                        // Methods that give no change may not sum past the amount due. For
                        // example, 80 due with 50 on card plus 40 voucher is rejected, while cash
                        // (IsAllowChange) can exceed it.
                        if (cloneSalesPayList.Where(p => !p.IsAllowChange).Sum(p => p.PayAmt) > TTLFactPayAmt)
                        {
                            // The typed amount is kept in the box after this message, so the
                            // cashier can lower it and click again.
                            DrasaRiaMessageBox.ShowMsg("仅允许现金支付找零,其它支付金额不能大于应收金额.", "付款");
                            return;
                        }
                        #endregion

                        #region 其它支付方式总金额不允许超过1亿
                        // The clone already holds the current payment, so typing with the YDJ code
                        // itself also skips the change-ceiling test. Only the 1e8 limit in the
                        // outer else then applies.
                        if (cloneSalesPayList.Find(p => p.PayCode.Equals(SysConfig.YDJPayCode)) == null)
                        {
                            // Change ceiling comes from OverstepRemind and defaults to 100 when
                            // empty. A ceiling of 0 turns the change check off, and in that case
                            // the 1e8 check in the else-branch is skipped too.
                            long ceiling = ConvertData.GetInt64Value(string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.OverstepRemind) ? "100" : SysConfig.GetInstance().G_BaseParamConfig.OverstepRemind);
                            // Overpayment equals change. With 95.00 already paid, 60 typed and 100
                            // due, 55 is under a ceiling of 100 and passes.
                            if (payValue + AlreadyPayAmt - CommonSales.GetRoundValue(TTLFactPayAmt) >= ceiling)
                            {
                                // With a ceiling of 0 this test is always true for a non-negative
                                // overpay, but no message is shown and the code falls through to
                                // the payment branches.
                                if (ceiling != 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("找零金额不允许超过{0}.", ceiling), "付款");
                                    ActiveControl = txtPayValue;
                                    // The box is reset to RemainderPayAmt, so after the message
                                    // the cashier sees the amount still owed rather than the
                                    // rejected value.
                                    txtPayValue.Text = RemainderPayAmt.ToString();
                                    txtPayValue.SelectAll();
                                    return;
                                }
                            }
                            else if (payValue + AlreadyPayAmt >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
                            {
                                DrasaRiaMessageBox.ShowMsg("付款金额不允许超过1亿.", "付款");
                                ActiveControl = txtPayValue;
                                txtPayValue.Text = RemainderPayAmt.ToString();
                                txtPayValue.SelectAll();
                                return;
                            }
                        }
                        else if (payValue + AlreadyPayAmt >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
                        {
                            DrasaRiaMessageBox.ShowMsg("付款金额不允许超过1亿.", "付款");
                            ActiveControl = txtPayValue;
                            txtPayValue.Text = RemainderPayAmt.ToString();
                            txtPayValue.SelectAll();
                            return;
                        }
                        #endregion

                        #region 第三方推单
                        // Pushes the order to the third party before the payment screen opens. The
                        // file name is kept in custPutOrderName for deletion later.
                        ThirdPayPutOrder(CurrentPayment.OnlinePay, CurrentPayment.PayCode);
                        #endregion

                        #region 支付判断
                        // The chain below picks exactly one branch by CurrentPayment.PayCode. A
                        // code that matches none of them, such as a plain amount-only method,
                        // keeps payValue as typed and goes straight to adding the line.
                        if (string.Compare(CurrentPayment.PayCode, SysConfig.ADPayCode, true) == 0)//储值卡支付 
                        {
                            // The file name from ThirdPayPutOrder is dropped again for stored
                            // value, so the save path later has no pushed order file to delete for
                            // this line.
                            custPutOrderName = string.Empty;//重置储值卡推单支付的文件名
                            //单笔支付存使用该方式 校验时置空 校验成功才使用该值
                            if (SelectedCustomer == null)
                            {
                                DrasaRiaMessageBox.ShowMsg("请先选择会员.", "付款");
                                return;
                            }

                            // In SentGold mode, a stored-value payment smaller than the amount due
                            // recalculates member amounts before the balance is read.
                            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.SentGold && payValue < TTLFactPayAmt)
                            {
                                // Two flags are set before recalculation: the shared
                                // CommonParam.IsADPay is lowered, and the form's own IsAdPay is
                                // raised. CalcCustPayAmt runs with that state.
                                CommonParam.GetInstance().IsADPay = false;
                                IsAdPay = true;
                                CalcCustPayAmt();
                            }
                            // These are filled by GetCustBalance for the typed amount. Only the
                            // balance, the message and the card-line list are used below; the
                            // score, gift-certificate and free-amount values are not read.
                            decimal custBalance;
                            decimal custScore;
                            decimal custGiftCert;
                            decimal custFreeAmt;
                            string custMsg = null;
                            List<CustCardPay> custLstCustCardPay;

                            //校验 会员储值太小 且没有其它支付方式
                            GetCustBalance(out custBalance,
                                out custScore,
                                out custGiftCert,
                                out custFreeAmt,
                                out custMsg,
                                out custLstCustCardPay, payValue);

                            // A positive balance with card lines means stored value can pay.
                            // Otherwise control jumps to another method via
                            // GetPayMentByFindControl.
                            if (custBalance > 0 && custLstCustCardPay != null && custLstCustCardPay.Count > 0)
                            {
                                #region 余额支付 自动填充取小的值

                                //将实收金额替换成可以支付的金额
                                if (payValue != custBalance)
                                {
                                    // The handler is detached so that writing the balance into the
                                    // box does not fire TextChanged recalculation. It must be
                                    // reattached even when the values differ.
                                    txtPayValue.TextChanged -= txtPayValue_TextChanged;
                                    txtPayValue.Text = custBalance.ToString();
                                    txtPayValue.TextChanged += txtPayValue_TextChanged;
                                    payValue = custBalance;
                                }
                                
                                // In no-password mode only the keyboard check guards stored value.
                                // A failure also lowers the shared IsADPay flag, which the
                                // identity-failure path below does not do.
                                if (SysConfig.GetInstance().SysINIData.IsOpenCustPayNoneedPwd == "1")
                                {
                                    if (!VerifyKeyboard(isKbdInput))
                                    {
                                        CommonParam.GetInstance().IsADPay = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    #region 当前只存在一种支付储值卡且该储值卡支付金额小于等于赠送金额不需要验证码
                                    // Verification is skipped only when the single card line is a
                                    // gift-certificate line.
                                    var customerGiftCertPay = custLstCustCardPay.FindAll(p => p.PayCode.Equals
                                       (SysConfig.GWKPayCode));
                                    // bVfmsg true means the member was already verified above for
                                    // this click, so a second prompt is skipped.
                                    if (!bVfmsg)
                                    {
                                        // For example, a single GWK line passes without a prompt,
                                        // while a list holding an AD line and a GWK line, or a
                                        // single AD line, needs VerifyIdentity(true).
                                        if (!(custLstCustCardPay.Count == 1 && customerGiftCertPay.Count == 1))
                                        {
                                            if (!VerifyIdentity(true))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                    #endregion
                                }

                                // An empty custMsg skips all of the following: no confirmation,
                                // IsADPay is not raised, lstAgPay is not replaced and the pay-all
                                // button stays visible. The line is still added later with the
                                // adjusted payValue.
                                if (!string.IsNullOrEmpty(custMsg))
                                {
                                    #region 提示

                                    // Shown as "still owed" when the balance does not cover the
                                    // remainder. For example, 120 remaining and 100 balance gives
                                    // 20.
                                    decimal diffValue = RemainderPayAmt - custBalance;

                                    // When there is no shortfall, param stays null and the
                                    // confirmation is shown without the extra "still owed" text.
                                    MessageParam param = null;
                                    if (diffValue > 0)
                                    {
                                        param = new MessageParam() { Content = string.Format("本单购物付款还差{0}元", diffValue) };
                                    }
                                    // With ClosePayCustADTip set to "1", the confirmation appears
                                    // only when a shortfall remains.
                                    if (SysConfig.GetInstance().SysINIData.ClosePayCustADTip != "1")
                                    {
                                        if (DrasaRiaMessageBox.ShowConfirmMsg(custMsg, "储值卡支付提示", param) == DialogResult.No)
                                        {
                                            CommonParam.GetInstance().IsADPay = false;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        //有差额才去提示
                                        if (diffValue > 0)
                                        {
                                            if (DrasaRiaMessageBox.ShowConfirmMsg(custMsg, "储值卡支付提示", param) == DialogResult.No)
                                            {
                                                CommonParam.GetInstance().IsADPay = false;
                                                return;
                                            }
                                        }
                                    }

                                    #endregion

                                    // IsADPay is raised only after the cashier has accepted, or no
                                    // prompt was needed. Every refusal above lowers it instead.
                                    CommonParam.GetInstance().IsADPay = true;
                                    // The card split (principal, gift, free amount) is kept in
                                    // lstAgPay and is settled later by ExecuteReChargePay.
                                    lstAgPay = custLstCustCardPay;

                                    //禁用多笔支付按钮
                                    BtnPayAll.Visible = false;

                                    // BtnPayAll is hidden once stored value is in use, so the rest
                                    // of the sale has to be paid line by line.
                                    IsCustPay = false;
                                }
                                #endregion
                            }
                            else
                            {
                                // With no usable balance or card lines, no line is added.
                                // GetPayMentByFindControl receives custMsg and moves focus to
                                // another method, and the return lets the finally block re-arm the
                                // button.
                                CommonParam.GetInstance().IsADPay = false;
                                //跳转真正支付方式
                                GetPayMentByFindControl(custMsg);
                                return;
                            }


                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.SDSZPayCode, true) == 0)//闪电赊账（只做记录非金额）
                        {
                            // The flash-credit screen receives the sale id. On OK its amount and
                            // transaction id replace the typed ones, and the line is labelled with
                            // a fixed display name rather than the method name.
                            using (FrmSZPay frm = new FrmSZPay(payValue, CurrentSalesCommmon.objSalesH.Id))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                PayType = "银联";
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.FBPOSPayCode, true) == 0)//收付银联
                        {
                            // The card-terminal screen may change the amount. Its order file name
                            // is stored in both custPutOrderName and remark, and custPutOrderName
                            // is what the normal save path later deletes.
                            using (FrmFBPosPay frm = new FrmFBPosPay(payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                LklRemark = frm.LklRemark;
                                PayType = frm.PayType;
                                custPutOrderName = remark = frm.orderFileName;
                                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]已经支付成功", CurrentPayment.PayCode));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.PCPayCode, true) == 0)//积分抵现
                        {
                            // Points-for-cash only asks for confirmation and verification when the
                            // checkbox is ticked. An unticked box lets the PC line through with no
                            // prompt.
                            if (ckbPointCash.Checked)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前会员：{0} ,积分抵现：{1}", SelectedCustomer.custCode, ckbPointCash.Text.Trim()) + "\r\n确认是否支付？", "支付提示") == DialogResult.No)
                                {
                                    // Declining or failing verification undoes points-for-cash: it
                                    // unchecks the box, removes the PC line and falls back to the
                                    // RB payment.
                                    ckbPointCash.Checked = bCkbPointState = false;
                                    ckbPointCash.ForeColor = System.Drawing.Color.Black;
                                    lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.PCPayCode));
                                    // The fallback payment is looked up in orgLstPayment by the RB
                                    // code. The remainder display is refreshed so it no longer
                                    // counts the removed points line.
                                    CurrentPayment = orgLstPayment.FirstOrDefault(p => p.PayCode == SysConfig.RBPayCode);
                                    ShowRemainderInfo();
                                    return;
                                }
                                //密码安全验证判断
                                if (!VerifyKeyboard(isKbdInput))
                                {
                                    // A keyboard failure just returns. Unlike the identity failure
                                    // below, it leaves the checkbox ticked and the PC line in
                                    // place.
                                    return;
                                }
                                if (!VerifyIdentity(false))
                                {
                                    ckbPointCash.Checked = bCkbPointState = false;
                                    ckbPointCash.ForeColor = System.Drawing.Color.Black;
                                    lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.PCPayCode));
                                    CurrentPayment = orgLstPayment.FirstOrDefault(p => p.PayCode == SysConfig.RBPayCode);
                                    ShowRemainderInfo();
                                    return;
                                }
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.XFJPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, SysConfig.XHSKPayCode, true) == 0
                            || string.Compare(CurrentPayment.PayCode, SysConfig.XKXFJPayCode, true) == 0)
                        {
                            // Three voucher or card codes share one screen, which receives the
                            // code to tell them apart.
                            using (FrmXFJPay frm = new FrmXFJPay(CurrentPayment.PayCode, payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                //向上透传变量
                                IsGZXFJofflinePay = frm.IsGZXFJofflinePay;
                                // The dialog's offline flag counts as success even without OK. Its
                                // return values are used regardless.
                                if (frm.DialogResult != DialogResult.OK && !IsGZXFJofflinePay)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payRemark = frm.PayRemark;
                                payTransId = frm.ReturnTransId;
                                PayType = CurrentPayment.PayName;
                                remark = frm.orderFileName;
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.GetInstance().HFZFPayCode, true) == 0)
                        {
                            // This code is read from the SysConfig instance rather than a static
                            // field, unlike the other codes in the chain.
                            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付订单金额:{1}", CurrentPayment.PayName, payValue));
                            // ZFBPYPItem runs before the screen opens, using the amount about to
                            // be charged.
                            ZFBPYPItem(payValue);
                            using (FrmHFZFPay frm = new FrmHFZFPay(CurrentPayment.PayCode, payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon, G_FkmCode, false))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    // G_FkmCode is passed into the screen and cleared on cancel,
                                    // so the next attempt opens the screen without it.
                                    G_FkmCode = string.Empty;
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                PayType = frm.PayType;
                                payRemark = frm.PayRemark;
                                G_TransId = frm.G_TransId;
                                merchantId = frm.merchantId;
                                // Both pre-order flags are forced off for this method, so the
                                // direct pre-order finish in the SalesMode block is never taken
                                // after it.
                                bYuOrder = false;
                                iSYuOrder = false;

                                custPutOrderName = remark = frm.orderFileName;
                                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]已经支付成功", CurrentPayment.PayCode));
                            }
                        }
                        else if (CurrentPayment.IsOnlinePay && string.Compare(CurrentPayment.PayCode, SysConfig.SZPayCode, true) != 0 &&
                                string.Compare(CurrentPayment.PayCode, SysConfig.YHJPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.PCPayCode, true) != 0
                                && string.Compare(CurrentPayment.PayCode, SysConfig.ADPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.YFKPayCode, true) != 0
                                && string.Compare(CurrentPayment.PayCode, SysConfig.ADPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.YKTPayCode, true) != 0
                                && string.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.NSBoxPayCode, true) != 0
                                && string.Compare(CurrentPayment.PayCode, SysConfig.GYNYBoxPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0
                                && string.Compare(CurrentPayment.PayCode, SysConfig.ABHYPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.ADMDPayCode, true) != 0
                                && string.Compare(CurrentPayment.PayCode, SysConfig.XKXFJPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.DJQPayCode, true) != 0)
                        {
                            // Only online codes that none of the earlier branches handle and that
                            // are outside the exclusion list reach this generic online screen.
                            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付订单金额:{1}", CurrentPayment.PayName, payValue));
                            // Partial online payments give up the scan-to-become-member price and
                            // are logged as such.
                            if (payValue != TTLFactPayAmt)
                            {
                                PayIsCust = false;
                                PaybyCust = false;
                                string rem = "不享扫码即会员优惠结算";
                                if (SelectedCustomer != null)
                                {
                                    rem = "手动会员," + rem;
                                }
                                TLog.Log.SaveLogOnlinePay(rem);
                            }
                            ZFBPYPItem(payValue);
                            // PaybyCust is handed to the screen after the partial-payment test may
                            // already have cleared it, so a split payment never offers
                            // pay-by-member.
                            using (FrmLinePay frm = new FrmLinePay(CurrentPayment.PayCode, payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon, G_FkmCode, false))
                            {
                                frm.iSPay = true;
                                frm.PaybyCust = PaybyCust;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                // strPayTypeCode stays empty unless the screen returns a non-empty
                                // channel code. Only then is CurrentPayment swapped below.
                                string strPayTypeCode = "";
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    PayIsCust = false;
                                    // On cancel with pay-by-member in use, the pushed order file
                                    // is deleted so it is not left behind.
                                    if (frm.UsePaybyCust && SelectedCustomer != null && PaybyCust)
                                    {
                                        // The order file is deleted only in the pay-by-member
                                        // case. Other cancels keep any pushed order file.
                                        ReplaceOrder.ReplaceDeletePutOrder(frm.orderFileName);
                                    }
                                    G_FkmCode = string.Empty;
                                    return;
                                }
                                // Pay-by-member: the scan turns into stored-value payment. The
                                // online line and the stored order are dropped and CurrentPayment
                                // switches to "AD".
                                if (frm.UsePaybyCust && SelectedCustomer != null && PaybyCust)
                                {
                                    if (lstSalesPay != null && lstSalesPay.Count > 0)
                                    {
                                        lstSalesPay.RemoveAll(p => p.PayCode.Equals(CurrentPayment.PayCode));
                                    }
                                    // The stored order for this sale id is deleted, because the
                                    // payment will now be settled as stored value instead of
                                    // through the online order.
                                    BLog.GetInstance().DeleteOrderByOrderId(CurrentSalesCommmon.objSalesH.Id);
                                    CurrentPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
                                    payValue = frm.ReturnPayValue;
                                    // PayIsCust marks that the amount came back from the online
                                    // screen. The finally block clears it again at the end of the
                                    // click.
                                    PayIsCust = true;
                                }
                                else
                                {
                                    var newValue = frm.ReturnPayValue;
                                    if (newValue != payValue)
                                    {
                                        // A changed amount from the online screen is also marked
                                        // PayIsCust. The finally block resets the flag.
                                        PayIsCust = true;
                                    }
                                    // payValue always takes the screen's amount, whether or not it
                                    // changed, so the line records what was actually charged.
                                    payValue = newValue;
                                    payTransId = frm.ReturnTransId;
                                    PayType = frm.PayType;
                                    // Remark preference is buyer id, then Define3, then LklRemark.
                                    LklRemark = !string.IsNullOrEmpty(frm.ReturnbuyerId) ? frm.ReturnbuyerId : (!string.IsNullOrEmpty(frm.Define3) ? frm.Define3 : frm.LklRemark);
                                    payRemark = frm.PayRemark;
                                    G_TransId = frm.G_TransId;
                                    merchantId = frm.merchantId;
                                    bYuOrder = frm.bYuOrder;
                                    iSYuOrder = frm.iSYuOrder;

                                    custPutOrderName = remark = frm.orderFileName;
                                    if (frm.ReturnPayTypeCode != null)
                                    {
                                        // The outer null test and the inner empty test together
                                        // accept only a non-empty code. The ?? fallbacks never
                                        // change the outcome.
                                        if (!string.IsNullOrEmpty(frm.ReturnPayTypeCode ?? ""))
                                        {
                                            strPayTypeCode = frm.ReturnPayTypeCode ?? "";
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(strPayTypeCode))
                                    {
                                        // The online screen may report the actual channel. The
                                        // matching payment replaces CurrentPayment, and it is
                                        // kept if no code matches.
                                        var matchedPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, strPayTypeCode, true) == 0);
                                        // The lookup searches lstPayment, not orgLstPayment. An
                                        // unknown code keeps the method that was chosen on the
                                        // form.
                                        if (matchedPayment != null)
                                        {
                                            CurrentPayment = matchedPayment;
                                        }
                                    }
                                    TLog.Log.SaveLogOnlinePay(string.Format("[{0}]已经支付成功", CurrentPayment.PayCode));
                                }

                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.YFKPayCode, true) == 0)
                        {
                            // The prepaid-card screen receives the payable label's text as shown,
                            // along with the member, which may be null.
                            using (FrmPreCardPay frm = new FrmPreCardPay(CurrentPayment, payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon, SelectedCustomer, lblPayableAmt.Text))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payTransId = frm.ReturnTransId;
                                payValue = frm.ReturnPayValue;
                                payRemark = frm.PayRemark;
                                precardledgerLists = frm.ReturnposPrecardledgerLists;
                                custPutOrderName = remark = frm.orderFileName;
                                // payActAmt is turned into a string here and later passed to
                                // AddSalesPay alongside the charged amount.
                                payActAmt = frm.payActAmt.ToString();
                                #region  预付卡交易流水账号
                                if (precardledgerLists != null && precardledgerLists.Count > 0)
                                {
                                    // Each card with a leftover balance adds one entry, joined by
                                    // commas. For example, two cards with 150 and 30 left give
                                    // "预付卡余额:150.00,预付卡余额:30.00".
                                    foreach (posPrecardledgerList posprecardledgerList in precardledgerLists)
                                    {
                                        // Only cards with a non-zero remaining balance are noted.
                                        // For example, ttlBeforeAmt 200 and salesAmt -50 gives
                                        // "预付卡余额:150.00".
                                        if (posprecardledgerList.ttlBeforeAmt.GetValueOrDefault() - Math.Abs(posprecardledgerList.salesAmt.GetValueOrDefault()) != 0)
                                        {
                                            if (string.IsNullOrEmpty(LklRemark))
                                            {
                                                LklRemark = "预付卡余额:" + (posprecardledgerList.ttlBeforeAmt.GetValueOrDefault() - Math.Abs(posprecardledgerList.salesAmt.GetValueOrDefault())).ToString("N2");

                                            }
                                            else
                                            {
                                                LklRemark = LklRemark + ",预付卡余额:" + (posprecardledgerList.ttlBeforeAmt.GetValueOrDefault() - Math.Abs(posprecardledgerList.salesAmt.GetValueOrDefault())).ToString("N2");
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.DQPayCode, true) == 0)
                        {
                            // The voucher screen returns only an amount and a remark. No
                            // transaction id or order file is recorded for this method.
                            using (FrmTicketPay frm = new FrmTicketPay(payValue, CurrentSalesCommmon.objSalesH.Id))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payRemark = frm.PayRemark;
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.YKTPayCode, true) == 0)
                        {
                            // The card screen's order file is kept so the normal save path can
                            // delete it after the sale is saved.
                            using (FrmYKTPay frm = new FrmYKTPay(payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                payRemark = frm.PayRemark;
                                custPutOrderName = remark = frm.orderFileName;
                                TLog.Log.SaveLogOnlinePay(string.Format("[一卡通]已经支付成功"));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) == 0 ||
                            string.Compare(CurrentPayment.PayCode, SysConfig.JFYKTPayCode, true) == 0)
                        {
                            // Two card codes share one socket screen, which receives the code to
                            // know which card type it is serving.
                            using (FrmSocketYKT frm = new FrmSocketYKT(payValue, CurrentSalesCommmon.objSalesH.Id, CurrentPayment.PayCode, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                payRemark = frm.PayRemark;
                                custPutOrderName = remark = frm.orderFileName;
                                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]已经支付成功", CurrentPayment.PayCode));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.NSBoxPayCode, true) == 0 ||
                            string.Compare(CurrentPayment.PayCode, SysConfig.GYNYBoxPayCode, true) == 0)
                        {
                            // Two terminal codes share one screen. Its PayType becomes the line's
                            // display name.
                            using (FrmNSBoxPay frm = new FrmNSBoxPay(CurrentPayment.PayCode, payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                payRemark = frm.PayRemark;
                                PayType = frm.PayType;
                                TLog.Log.SaveLogOnlinePay(string.Format("[农行盒子支付]已经支付成功"));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) == 0)
                        {
                            // payActAmt comes back from this screen as a string and is parsed with
                            // DataParse.GetDecimal below.
                            using (FrmABYXFJPay frm = new FrmABYXFJPay(payValue, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                payRemark = frm.PayRemark;
                                payActAmt = frm.payActAmt;
                                PayType = frm.PayType;
                                if (frm.ABYXFJCust != null)
                                {
                                    // The remark shows the card's total recharge value from the
                                    // returned card record, with no fixed number of decimals.
                                    LklRemark = string.Format("消费机卡余额:{0}", frm.ABYXFJCust.ttlRecharge.GetValueOrDefault().ToString());
                                    // If this card pays the whole bill, the bill shrinks to the
                                    // device's actual charge, and the difference is booked as
                                    // discount. For example, 100 due and 90 charged adds 10 to
                                    // TTLDiscAmt.
                                    if (TTLFactPayAmt == payValue)
                                    {
                                        TTLFactPayAmt = DataParse.GetDecimal(payActAmt);
                                        TTLDiscAmt = TTLDiscAmt + payValue - DataParse.GetDecimal(payActAmt);
                                        payValue = DataParse.GetDecimal(payActAmt);
                                    }
                                }
                                TLog.Log.SaveLogOnlinePay(string.Format("[星禾云消费机]已经支付成功"));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.DJQPayCode, true) == 0)
                        {
                            // The voucher screen also receives TTLRoundAmt, so the rounding amount
                            // is available to it when it sets the charged value.
                            using (FrmDJQNew frm = new FrmDJQNew(payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon, TTLRoundAmt))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                PayType = frm.PayType;
                                payRemark = frm.PayRemark;
                                custPutOrderName = remark = frm.orderFileName;
                                payTransId = frm.ReturnTransId;
                                payActAmt = frm.payActAmt.ToString();
                                // Maps the voucher platform code to a display name. Any code other
                                // than "M" that is unmatched is shown as the retail variant.
                                if (PayType == "D")
                                {
                                    PayType = "抖音券";
                                }
                                else if (PayType == "DQ")
                                {
                                    PayType = "蛋券";
                                }
                                else if (PayType == "KS")
                                {
                                    PayType = "快手";
                                }
                                else
                                {
                                    PayType = PayType == "M" ? "美团餐饮" : "美团零售";
                                }
                                // Voucher orders delete their pushed order file right away instead
                                // of waiting for the sale to be saved.
                                ReplaceOrder.ReplaceDeletePutOrder(custPutOrderName);
                                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]已经支付成功", PayType));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.KLXFJPayCode, true) == 0)
                        {
                            // This consumption-machine screen returns only amount, transaction id
                            // and remark, and opens no order file.
                            using (FrmKLXFJPay frm = new FrmKLXFJPay(payValue, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                payRemark = frm.PayRemark;

                                TLog.Log.SaveLogOnlinePay(string.Format("[卡联消费机]已经支付成功"));
                            }
                        }
                        else if (string.Compare(CurrentPayment.PayCode, SysConfig.ABHYPayCode, true) == 0)
                        {
                            // The member screen's order file name goes to both custPutOrderName
                            // and remark, the same as the other online screens.
                            using (FrmSYLANIXCustPay frm = new FrmSYLANIXCustPay(payValue, CurrentSalesCommmon.objSalesH.Id, CurrentSalesCommmon))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                payValue = frm.ReturnPayValue;
                                payTransId = frm.ReturnTransId;
                                custPutOrderName = remark = frm.orderFileName;
                                TLog.Log.SaveLogOnlinePay(string.Format("[星禾会员]已经支付成功"));
                            }
                        }
                        #endregion

                    }
                    else//退款判断
                    {
                        // With SalesMode false this is a return or refund. Its total may not go
                        // past the amount due.
                        if ((payValue + AlreadyPayAmt - TTLFactPayAmt) > 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("退款金额不允许超过{0}.", TTLFactPayAmt.ToString("N2")), "退款");
                            return;
                        }
                    }
                    #endregion


                    #region 整合付款方式

                    // When the current code is the change code and already has a line, the amount
                    // is merged into that line so change comes from a single line.
                    if (lstSalesPay != null && string.Compare(ChangePayCode, CurrentPayment.PayCode, true) == 0 && lstSalesPay.FirstOrDefault(p => string.Compare(p.PayCode, CurrentPayment.PayCode, true) == 0) != null)
                    {
                        //找零优先考虑
                        var gpm = lstSalesPay.FirstOrDefault(p => string.Compare(p.PayCode, CurrentPayment.PayCode, true) == 0);
                        // Merging into the change line skips AddSalesPay, LineNo and the customer
                        // display, so that line keeps its original transaction data.
                        gpm.PayAmt = decimal.Round(gpm.PayAmt + payValue, 2);
                    }
                    else
                    {
                        // lastpayAmt is the amount that AddSalesPay records. It is separate from
                        // payValue, which the customer display still shows.
                        decimal lastpayAmt = payValue;
                        //如果存在 则加上用掉的储值与赠金值
                        if (lstad != null && lstad.Count > 0)
                        {
                            // lstad is never filled in this method, so lastpayAmt stays payValue.
                            lastpayAmt = lstad.Sum(p => p.PayAmt);
                        }

                        //自由组合模式部分
                        var sz = AddSalesPay(payTransId, LklRemark, payRemark, PayType, lastpayAmt, CurrentPayment, payActAmt, G_TransId);


                        // AddSalesPay builds the line from the values collected above. LineNo is
                        // set here, before the list null check, so a null list discards a line
                        // that is already numbered.
                        if (lstSalesPay != null && lstSalesPay.Count >= 1)
                        {
                            // LineNo is 1-based and follows insertion order, e.g. the third line
                            // gets 3.
                            sz.LineNo = lstSalesPay.Count + 1;
                        }
                        else
                        {
                            sz.LineNo = 1;
                        }

                        // The line is discarded and the sale is not continued when no pay list
                        // exists.
                        if (lstSalesPay == null) return;

                        // The completion checks below read AlreadyPayAmt only after this Add, so
                        // the new line already counts toward the total.
                        lstSalesPay.Add(sz);

                        // The customer-facing display shows the typed or returned payValue with
                        // two decimals, through the configured port and baud rate.
                        if (SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
                        {
                            DrasaRia.Device.CustomerDisplayUtil.Show(
                                                 SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort,
                                                 SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate,
                                                 ShowType.Payment, payValue.ToString("N2"));
                        }
                    }

                    #endregion

                    if (SalesMode)
                    {
                        // Pre-order online payment finishes the sale directly, without saving
                        // here. The handler is removed twice so that a double subscription is also
                        // cleared.
                        if (iSYuOrder && bYuOrder)
                        {
                            SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
                            SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
                            // After both unsubscriptions, ClearScanCustChkPay clears the event on
                            // the config object, so no scan callback reaches a closed form.
                            SysConfig.GetInstance().ClearScanCustChkPay();
                            IsSalesOk = true;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                            // DisposeMemory runs after Close on the pre-order path. Unlike the
                            // normal path, no save, print or coupon clearing happens here.
                            DisposeMemory();
                        }
                        #region 生活服务---that
                        else if (cashType == CashType.LiveCashier && TableParam != null && TableParam.jsMode != "BtnPos")
                        {
                            // CurPayAmt is a local copy, so adding the table deposit does not
                            // change AlreadyPayAmt itself.
                            var CurPayAmt = AlreadyPayAmt;
                            // A prepaid deposit on the table counts toward the amount paid.
                            if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preAmt.GetValueOrDefault() > 0)
                            {
                                CurPayAmt = AlreadyPayAmt + DataParse.GetDecimal(TableParam.apiStoreTable.preAmt);
                            }


                            // For example, a 20 deposit plus 80 paid against 100 due gives 100 >=
                            // 100, and the sale is settled. With 70 paid, the else-branch asks for
                            // another payment.
                            if (CurPayAmt >= TTLFactPayAmt)
                            {
                                /*又需要保存数据库，然后却没支付方式的支付方式*/
                                var szpay = lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.SZPayCode, true) == 0);
                                // Only one credit line is looked at; Find returns the first one.
                                // Its SalesType is copied from the sale header when one is set.
                                if (szpay != null)
                                {
                                    if (CurrentSalesCommmon != null && CurrentSalesCommmon.objSalesH != null && !string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.SalesType))
                                    {
                                        szpay.SalesType = CurrentSalesCommmon.objSalesH.SalesType;
                                    }
                                    // The confirmation screen gets the member and the credit
                                    // amount as a string. Cancel removes every SZ line, so the
                                    // remainder includes it again on the next click.
                                    using (FrmChargeAccount frm = new FrmChargeAccount(SelectedCustomer,
                                        szpay.PayAmt.ToString()))
                                    {
                                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                        frm.ShowDialog();
                                        if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                                        {
                                            //记账支付不成功时去掉记账支付方式，否则直接扣掉消费金额了，生活服务记账无法打印
                                            lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.SZPayCode));

                                            return;
                                        }

                                        // Without a table pre-sale record, SalesId and SalesNo
                                        // stay as they were on the line. ExecuteChargeAccount
                                        // sends exactly these two values as the transaction id and
                                        // number.
                                        if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                                        {
                                            szpay.SalesId = TableParam.apiStoreTable.preSaleshDto.id;
                                            szpay.SalesNo = TableParam.apiStoreTable.preSaleshDto.salesNo;
                                        }

                                        if (!ExecuteChargeAccount(szpay))
                                        {
                                            //如果还款不成功，需要撤销赊账记录，然后退出

                                            //记账支付不成功时去掉记账支付方式，否则直接扣掉消费金额了，生活服务记账无法打印
                                            lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.SZPayCode));
                                            return;
                                        }
                                    }
                                }

                                // MainXxChangeAmt is zeroed before settlement and is later copied
                                // into the printed sale header as its change amount.
                                MainXxChangeAmt = 0.00M;
                                decimal adpayamt = 0.00M;
                                decimal fsztrust = 0.00M;
                                decimal fszfree = 0.00M;
                                List<CustCardPay> crp = null;
                                CustCardPay adPay = null;
                                CustCardPay gwk = null;
                                // The stored-value line is matched case-insensitively. Without it,
                                // the whole stored-value settlement is skipped and the save starts
                                // directly.
                                var adMsaterPay = lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0);
                                if (adMsaterPay != null)
                                {
                                    ReturnType result = ReturnType.Success;
                                    adpayamt = adMsaterPay.PayAmt;
                                    fsztrust = 0.00M;
                                    // Splits stored value into principal (AD), gift cards (GWK)
                                    // and free amount (ZJ) for settlement. Without lstAgPay the
                                    // whole line is treated as principal.
                                    if (lstAgPay != null && lstAgPay.Count > 0)
                                    {
                                        adPay = lstAgPay.Find(p => p.PayCode.Equals(SysConfig.ADPayCode));
                                        adpayamt = adPay != null ? adPay.PayAmt : 0.00M;
                                        crp = lstAgPay.FindAll(p => p.PayCode.Equals(SysConfig.GWKPayCode));
                                        fsztrust = crp != null && crp.Count > 0 ? crp.Sum(p => p.PayAmt) : 0.00M;
                                        gwk = lstAgPay.Find(p => p.PayCode.Equals(SysConfig.ZJPayCode));
                                        fszfree = gwk != null ? gwk.PayAmt : 0.00M;
                                    }
                                    // result is passed by ref so that ExecuteReChargePay can
                                    // report Success, Timeout or Refund besides its bool return.
                                    bool returnC = ExecuteReChargePay(adMsaterPay, ref result, adpayamt, fsztrust, crp, fszfree);
                                    //支付失败
                                    if (!returnC && result != ReturnType.Timeout)
                                    {
                                        // A Refund result drops the stored-value line and the card
                                        // split and returns, so the cashier must pay that share
                                        // another way.
                                        if (result == ReturnType.Refund)
                                        {
                                            lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.ADPayCode));
                                            lstAgPay.Clear();
                                            return;
                                        }
                                        // Any other failure, except a timeout, opens the
                                        // order-sheet screen with the principal and gift-card
                                        // amounts so the stored-value charge can be confirmed a
                                        // second way.
                                        using (FrmOrderSheet frm = new FrmOrderSheet(adpayamt, svSalesHId, SelectedCustomer, fsztrust))
                                        {
                                            frm.StartPosition = FormStartPosition.CenterScreen;
                                            frm.TopMost = true;
                                            frm.ShowDialog();
                                            if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                                            {
                                                lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.ADPayCode));//移除先前添加的储值卡付款方式
                                                lstAgPay.Clear();
                                                DrasaRiaMessageBox.ShowConfirmMsg(string.Format("储值卡支付确定订单支付失败，\r\n可以尝试使用其他支付方式"), "提示");
                                                frm.Dispose();
                                                // The dialog is disposed, a garbage collection is
                                                // forced and the thread pauses for 50 ms before
                                                // returning. The same sequence runs on the success
                                                // path below.
                                                GC.Collect();
                                                GC.WaitForPendingFinalizers();
                                                Thread.Sleep(50);
                                                return;
                                            }
                                            //活动记账结算成功时回显示会员余额信息
                                            if (SelectedCustomer.posCustrechargeledger != null)
                                            {
                                                var cvc = SelectedCustomer.posCustrechargeledger;
                                                decimal cz = Math.Abs(cvc.orgCzAmt.GetValueOrDefault());
                                                decimal zj = Math.Abs(cvc.freeAmt);
                                                // Define2 is appended to, not replaced. For example,
                                                // orgCzAmt −100 and freeAmt −20 add "本金:100,赠金:20"
                                                // to whatever Define2 already holds.
                                                adMsaterPay.Define2 += string.Format("本金:{0},赠金:{1}", cz, zj);
                                            }
                                            adMsaterPay.PayTransId = frm.ReturnTransId;
                                            frm.Dispose();
                                            GC.Collect();
                                            GC.WaitForPendingFinalizers();
                                            Thread.Sleep(50);
                                        }
                                    }
                                }

                                //无须判断储值加减时间问题
                                var retZ = CommonParam.GetInstance().TradeSVIsLocal ? SaveLiveServerDataLocal() : SaveLiveServerData();
                                // TradeSVIsLocal picks the local save over the server save. Either
                                // way, a false result lands in the error branch below.
                                if (retZ)
                                {
                                    SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
                                    SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
                                    SysConfig.GetInstance().ClearScanCustChkPay();
                                    // lstSalesPayReturn points at the same list object, so the
                                    // deposit line added for printing below is also visible to
                                    // whoever reads it.
                                    lstSalesPayReturn = lstSalesPay;
                                    if (AllowPrint)
                                    {
                                        // The sale header for printing is rebuilt from TableParam,
                                        // and the change amount is set on it, before the deposit
                                        // line is added.
                                        SalesHMaster salesH = SetSalesReplaceWM(TableParam);
                                        salesH.ChangeAmt = MainXxChangeAmt;
                                        //服务券跟储值赠送都按储值的方式记录
                                        //储值卡消费时兼容处理赠送的披萨券,需要按储值处理 这里兼容储值本位币和储值赠送的披萨券 解决在生活服务下打印会员余额的问题
                                        if (TableParam != null && TableParam.apiStoreTable != null)
                                        {
                                            // A deposit larger than the sale adds a line for the
                                            // excess before printing. This happens only when
                                            // printing.
                                            if (TableParam.apiStoreTable.preAmt.GetValueOrDefault() > 0 && TableParam.apiStoreTable.preAmt > salesH.SalesAmt)
                                            {
                                                var szs = GetZLPreAmtBigSalesAmt(salesH, TableParam);
                                                lstSalesPay.Add(szs);
                                            }
                                        }
                                        // Printing runs on a background thread so the form is not
                                        // blocked. Because lstSalesPay is captured, later changes
                                        // to it are visible to the print.
                                        new Thread(new ThreadStart(() =>
                                        {
                                            // The print call receives the header, its detail lines
                                            // and the live pay list, and runs after the handler
                                            // may already have returned.
                                            CommonBasePrint.PrintServiceByModel(salesH, salesH.salesDetailMasterslist, lstSalesPay, false);
                                        })) { IsBackground = true }.Start();
                                    }
                                    // Counted-item consumption runs in the background only when
                                    // CustCkDgSales is "1" and there is at least one counted
                                    // entry.
                                    if (SysConfig.GetInstance().G_CustPointConfig.CustCkDgSales == "1" && objCustItemTimes != null
                                        && objCustItemTimes.custtimesList != null && objCustItemTimes.custtimesList.Count > 0)
                                    {
                                        new Thread(new ThreadStart(() => { ConsumeCustTimes(); })) { IsBackground = true }.Start();
                                    }
                                    // Used coupons are cleared in both the form field and the
                                    // shared CommonFormSet list, so the next sale starts with
                                    // none.
                                    if (lstCoupons != null && lstCoupons.Count > 0)
                                    {
                                        lstCoupons = null;
                                        CommonFormSet.GetInstance().lstCoupons.Clear();
                                    }
                                    IsSalesOk = true;

                                    // Live service closes with Yes, not OK. Callers can tell the
                                    // two flows apart by this result.
                                    DialogResult = DialogResult.Yes;
                                }
                                else
                                {
                                    // After a failed save the pay list is cleared. IsError also
                                    // keeps the finally block from reopening the handler, so any
                                    // later click is refused.
                                    IsError = true;
                                    // The list is replaced rather than cleared, so
                                    // lstSalesPayReturn, if it pointed at the old list, keeps the
                                    // old lines.
                                    lstSalesPay = new List<SalesPayMaster>();
                                    TLog.Log.SaveLogByError("生活服务行业收银失败.");
                                    return;
                                }
                            }
                            else
                            {
                                // Not yet covered: the remainder is refreshed and focus moves to a
                                // new payment method, and the finally block re-arms the button.
                                ShowRemainderInfo();
                                GetPayMentByFindControl("");
                            }
                        }
                        #endregion

                        else if (AlreadyPayAmt >= TTLFactPayAmt)
                        {
                            // On a failed save the form stays open with the remainder shown, and
                            // the user can retry.
                            if (!SaveSalesData())
                            {
                                // ShowRemainderInfo runs first, so the screen reflects the lines
                                // already added, including the one just merged.
                                ShowRemainderInfo();
                                return;
                            }
                            // remark is overwritten with the kept order file name, whatever the
                            // payment screen put there earlier.
                            remark = custPutOrderName;
                            // The pushed order file is deleted only after the save succeeds.
                            ReplaceOrder.ReplaceDeletePutOrder(remark);
                            lstSalesPayReturn = lstSalesPay;

                            // Cloud printing, counted-item consumption and the meal-number push
                            // each run on their own background thread, so closing the form does
                            // not wait for them.
                            if (SysConfig.GetInstance().SysINIData.IsYunPrintNew)
                            {
                                new Thread(new ThreadStart(doYunPrintItem)) { IsBackground = true }.Start();
                            }

                            if (SysConfig.GetInstance().G_CustPointConfig.CustCkDgSales == "1" && objCustItemTimes != null
                                && objCustItemTimes.custtimesList != null && objCustItemTimes.custtimesList.Count > 0)
                            {
                                new Thread(new ThreadStart(ConsumeCustTimes)) { IsBackground = true }.Start();
                            }
                            if (lstCoupons != null && lstCoupons.Count > 0)
                            {
                                lstCoupons = null;
                                CommonFormSet.GetInstance().lstCoupons.Clear();
                            }
                            //判断是否叫号 显示 牌号大屏幕
                            if (cashType == CashType.Fast)
                            {

                                //webscoket send 请求后台

                                if (SysConfig.GetInstance().SendDownMealNo == "1")
                                {
                                    // The meal number is sent to the pickup screen only in fast
                                    // mode, when the setting is "1" and a meal number exists.
                                    if (CurrentSalesCommmon != null && CurrentSalesCommmon.objSalesH != null && !string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.mealNo))
                                    {
                                        // The pickup-screen push runs only when the sale header
                                        // exists and carries a non-empty meal number.
                                        new Thread(new ThreadStart(IsSalesMealAdd)) { IsBackground = true }.Start();
                                    }
                                }
                                else
                                {
                                    // When the setting is anything other than "1", only its
                                    // current value is logged.
                                    TLog.Log.SaveLogByBusiness("收银端订单牌号推至牌号大屏设置状态:" + SysConfig.GetInstance().SendDownMealNo);
                                }
                            }

                            // IsSalesOk is raised before closing, so the finally block keeps
                            // PayIsBegin set and any late click is refused.
                            IsSalesOk = true;

                            TLog.Log.SaveLogByBusiness("销售成功,开始关闭支付界面.");
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            // A partial sale shows the remainder and moves to a new payment
                            // method. The added line stays in lstSalesPay for the next click.
                            ShowRemainderInfo();
                            GetPayMentByFindControl("");
                        }
                    }
                    else
                    {
                        // Refunds must match the amount due exactly. A smaller total waits for
                        // more lines.
                        if (AlreadyPayAmt == TTLFactPayAmt)
                        {
                            // A salesman is required when configured. It defaults to the member's
                            // linked salesman, and the picker opens if there is none.
                            if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.Equals("1") && string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.SalesmanCode1))
                            {
                                // The member's linked salesman is used only when IsRefCustDg is
                                // on, the member has a salesManId, and CommonSales finds that
                                // staff record. Every other case opens the salesman picker.
                                if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg && SelectedCustomer != null &&
                                    !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                                {
                                    StaffMaster sm = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                                    if (sm != null)
                                    {
                                        GetSalesMan(sm.StaffCode, sm.Id, sm.StaffName, sm.SalesDeductRate);
                                    }
                                    else
                                    {
                                        ShowSalesMan();
                                    }
                                }
                                else
                                {
                                    ShowSalesMan();
                                }
                            }
                            // A failed refund save returns with no message from this method. The
                            // finally block then re-arms the button for a retry.
                            if (!SaveSalesData())
                            {
                                return;
                            }
                            IsSalesOk = true;
                            lstSalesPayReturn = lstSalesPay;
                            DialogResult = DialogResult.OK;
                            // The refund path sets DialogResult and calls DisposeMemory without an
                            // explicit Close call, unlike the sales path.
                            DisposeMemory();
                        }
                        else if (AlreadyPayAmt > TTLFactPayAmt)
                        {
                            // An overshoot is refused after the line was already added, so that
                            // line stays in lstSalesPay.
                            DrasaRiaMessageBox.ShowMsg(string.Format("退款金额不允许超过{0}.", TTLFactPayAmt.ToString("N2")), "退款");
                            return;
                        }
                        else
                        {
                            // A refund that is not yet complete only refreshes the remainder.
                            // Unlike the sales path, it does not move to another payment method.
                            ShowRemainderInfo();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The attempt ends here; the finally block re-arms the handler, so the keys work again.
                TLog.Log.SaveLogByError("销售出错:" + ex.Message);
                // Only the exception message is shown and logged. Any line added before the throw
                // stays in lstSalesPay.
                DrasaRiaMessageBox.ShowMsg("销售出错:" + ex.Message, "付款");
            }
            finally
            {

                // PayIsCust is cleared on every exit, so a value set by the online screen never
                // carries over into the next click.
                PayIsCust = false;
                // Re-arms the button after validation returns and cancelled screens. It stays
                // locked after an error or a completed sale.
                if (!IsError && PayIsBegin && !IsSalesOk)
                {
                    PayIsBegin = false;
                }
            }
        }
    

        /// <summary>
        /// 赊账: 把记账付款行提交到云端, 成功后把返回的赊账记录存到本地
        /// </summary>
        private bool ExecuteChargeAccount(SalesPayMaster salesPay)
        {
            ResultModel<CustReturnData> rm = null;
            // The request is built from the terminal, store, member and pay-line fields. salesPay
            // must already carry SalesId, SalesNo and PayId, because they are sent as they are.
            CustChargeAccountJson json = new CustChargeAccountJson();
            json.posId = this.POSId;
            json.storeId = this.StoreId;
            json.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            json.custId = SelectedCustomer.id;
            json.custCode = SelectedCustomer.custCode;
            json.custName = SelectedCustomer.custName;
            json.custMobile = SelectedCustomer.custMobile;
            json.transId = salesPay.SalesId;
            json.transNo = salesPay.SalesNo;
            json.transDate = Utils.CurrentDateToString;
            // The quantity is always "1", and the amount is the line's PayAmt as a string, with
            // the decimal's own formatting.
            json.ttlQty = "1";
            json.ttlAmt = salesPay.PayAmt.ToString();
            json.createdTime = Utils.CurrentDateTimeToString;
            json.createdBy = this.StaffId;
            json.handoverId = SysConfig.GetInstance().HandoverHId;
            json.payId = salesPay.PayId;
            json.payCode = salesPay.PayCode;
            json.payName = salesPay.PayName;
            json.orderType = salesPay.SalesType;
            // FrmWaiting runs the cloud call while the dialog is open. rm is filled by the
            // closure, and the 30 passed in sits next to the wait message.
            FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                rm = CustManage.BLL.CustomerBLL.GetInstance().DoCustChargeAccount(json);
            }, 30, "正在飞速执行中,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            // A non-empty wait message is treated as a failure, whatever rm holds, so the cloud
            // result is not used in that case.
            string waitMsg = fw.Message;
            fw.Dispose();
            if (!string.IsNullOrEmpty(waitMsg) || rm == null || !rm.IsSuccess)
            {
                // The log takes the wait message when there is one, and otherwise the result's
                // error text. A null rm logs null.
                TLog.Log.SaveLogByBusiness(!string.IsNullOrEmpty(waitMsg) ? waitMsg : rm?.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg("赊账失败！.", "提示");
                return false;
            }
            // A transport success can still carry a business refusal. Only code "0" counts as
            // success, and any other code shows its own message.
            if (!rm.Data.code.Equals("0"))
            {
                TLog.Log.SaveLogByBusiness(rm.Data.msg);
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                return false;
            }
            CustChargeAccountJson result = new JsonFile<CustChargeAccountJson>().GetInstanceByStr(rm.Data.data);
            // If the returned data does not parse, no local ledger row is written, yet the method
            // still returns true.
            if (result != null)
            {
                result.remark = "会员：" + json.custCode + "本次赊账：" + result.transAmt;
                result.isDelete = "0";
                // The local row is saved as not deleted and already uploaded, so it is not sent to
                // the cloud again.
                result.isUpload = "1";
                CustManage.BLL.CustBLL.GetInstance().AddCustChargeLedger(new List<CustChargeAccountJson>() { result });
                TLog.Log.SaveLogByBusiness(result.remark);
            }
            return true;
        }
    }
}
