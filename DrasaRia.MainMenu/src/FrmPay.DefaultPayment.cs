/*
 * SelectDefaultPay picks a starting payment method on the payment form. It tries a fixed order of
 * stages: the table deposit rule, the configured scan-pay defaults, two default codes that submit
 * at once, the member payment rules, the configured default button and a final fallback. A stage
 * applies its choice in one of two ways. It may raise Click on the matching TButton in
 * tableLayoutPanel1, or it may set CurrentPayment directly and call ShowRemainderInfo, sometimes
 * followed by btnOK.PerformClick to submit. PayClick highlights the clicked button and resolves
 * CurrentPayment from the button's Name, checks member and point payments, and then leaves it to
 * SetOnlinePay to submit or only apply rounding. GetCustSimplyQuery asks for a member when none is
 * set and, for table sales, saves the sale again and reruns SelectDefaultPay; CurrentPayment,
 * lstPayment, lstSalesPay, SelectedCustomer and TableParam are shared by all of these.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu {
    public partial class FrmPay : DrasaRia.BaseForm {
        /// <summary>
        /// 自动支付
        /// </summary>
        private void SelectDefaultPay() {
            #region 开台支付
            // Records whether a stage has already chosen a method; each later stage checks it and
            // runs only while it is still false.
            bool isPayClick = false;
            // Counts every child control of the panel, not only buttons; most loops below stop at
            // the first child that is not a TButton, so buttons placed after such a child are
            // never examined.
            int len = tableLayoutPanel1.Controls.Count;
            // The deposit stage applies only to table sales whose store table data is loaded;
            // otherwise control drops through to the scan-pay stage.
            if (cashType == CashType.Table && TableParam != null && TableParam.apiStoreTable != null) {
                //开台金额大于或等于销售金额          
                if (strPreAmtBigSalesAmt == "1" || strPreAmtBigSalesAmt == "2") {
                    // PayCode is compared case-insensitively and only entries whose Disabled flag
                    // is "0" qualify; if no "RB" entry qualifies, CurrentPayment becomes null and
                    // the later stages run.
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, "RB", true) == 0 && p.Disabled == "0");
                    if (CurrentPayment != null) {
                        lblShowPayName.Text = CurrentPayment.PayName;
                       // Flag "1" puts 0 in the amount box and flag "2" puts the deposit there.
                       // For example, with preAmt 100 and flag "2" the box shows "100"; both paths
                       // return without submitting.
                       if (strPreAmtBigSalesAmt == "1") {
                            txtPayValue.Text = "0";
                            return;
                        } else
                            txtPayValue.Text = DataParse.GetDecimal(TableParam.apiStoreTable.preAmt).ToString();
                        return;
                    }
                }
            }
            #endregion
            #region 自定义默认付款方式
            // At most one of these two flags can be true, because PayType is compared with two
            // different enum values. Third-party scan needs a non-empty G_FkmCode and a
            // DefaultYdPayCode; quick scan needs the IsShowYdPay INI flag and a DefaultPayCode.
            bool isThirdScanPay = string.IsNullOrEmpty(G_FkmCode) == false && PayType == YdPayType.ThirdScanPay && string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode) == false;
            bool isQuickScanPay = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowYdPay && PayType == YdPayType.QuickScanPay && string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode) == false;
            if (isThirdScanPay || isQuickScanPay) {
                #region 第三方扫码付款/快捷扫码付款
                // Button Name holds the PaymentMaster Id, matched case-insensitively. Third-party
                // scan also requires OnlinePay "1", and the first matching button is clicked.
                for (int index = 0; index < len; index++) {
                    TButton btn = tableLayoutPanel1.Controls[index] as TButton;
                    if (btn == null) {
                        break;
                    }
                    PaymentMaster p = lstPayment.FirstOrDefault(m => string.Compare(m.Id, btn.Name, true) == 0);
                    if (p != null) {
                        if (isThirdScanPay && string.Compare(p.PayCode, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode, true) == 0 && p.Disabled == "0" && p.OnlinePay == "1") {
                            isPayClick = true;
                            btn.PerformClick();
                            break;
                        }
                        if (isQuickScanPay && string.Compare(p.PayCode, SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode, true) == 0 && p.Disabled == "0") {
                            isPayClick = true;
                            btn.PerformClick();
                            break;
                        }
                    }
                }
                #endregion
                // When no visible button matched, the method is taken straight from lstPayment, so
                // no button is highlighted, and the sale is submitted through btnOK.
                if (isPayClick == false) {
                    #region 第三方扫码付款
                    if (isThirdScanPay) {
                        // The lookup filters on the IsOnlinePay property, while the check below
                        // uses the OnlinePay string or the RB code. A match that passes neither
                        // shows a message and stops every later stage.
                        PaymentMaster payMaster = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode, true) == 0 && p.Disabled == "0" && p.IsOnlinePay);
                        if (payMaster != null) {
                            #region 快捷扫码或线上支付才能支付
                            if (payMaster.OnlinePay == "1" || string.Compare(payMaster.PayCode, SysConfig.RBPayCode, true) == 0) {
                                CurrentPayment = payMaster;
                                ShowRemainderInfo();
                                isPayClick = true;
                                PlayVoice();
                                btnOK.PerformClick();
                                return;
                            } else {
                                DrasaRiaMessageBox.ShowMsg("当前快捷扫码支付OnlinePay支付异常不允许支付", "快捷扫码支付");
                                return;
                            }
                            #endregion
                        }
                    }
                    #endregion
                    #region 快捷扫码付款
                    // Quick scan submits any enabled DefaultPayCode entry, with no online check;
                    // if none exists, control continues to the next stage.
                    if (isQuickScanPay) {
                        PaymentMaster payMaster = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode, true) == 0 && p.Disabled == "0");
                        if (payMaster != null) {
                            CurrentPayment = payMaster;
                            ShowRemainderInfo();
                            isPayClick = true;
                            PlayVoice();
                            btnOK.PerformClick();
                            return;
                        }
                    }
                    #endregion
                }
            }
            #endregion
            #region 自动设置支付方式
            // Only DefaultPayCode values "KLXFJ" or "WKZF" auto-submit here. The DefaultPayCode
            // match is case-insensitive, but the Equals checks are exact, so a stored PayCode
            // "klxfj" never qualifies.
            if (isPayClick == false) {
                PaymentMaster payMaster = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode, true) == 0 && p.Disabled == "0" && (p.PayCode.Equals("KLXFJ") || p.PayCode.Equals("WKZF")));
                if (payMaster != null) {
                    CurrentPayment = payMaster;
                    ShowRemainderInfo();
                    PlayVoice();
                    isPayClick = true;
                    btnOK.PerformClick();
                    return;
                }
            }
            // The member stage needs a selected customer; the configured CustPayTypes decides
            // which of the two branches runs.
            if (isPayClick == false && SelectedCustomer != null) {
                CustPayType custPayType = SysConfig.GetInstance().G_BaseParamConfig.CustPayTypes;
                // OnlyRemainder needs a positive ttlUseRecharge, while Custom applies whatever the
                // balance. If this test fails, the else-if below is entered because && binds
                // tighter than ||: either BackRemainder with a balance, or any non-empty
                // lstPayCust whatever the type.
                if ((custPayType == CustPayType.OnlyRemainder && SelectedCustomer.ttlUseRecharge > 0)
                   || custPayType == CustPayType.Custom) {
                    //会员默认支付方式
                    for (int index = 0; index < len; index++) {
                        // Clicks the first enabled "AD" button found among the leading TButton
                        // controls, and returns at once.
                        TButton btn = tableLayoutPanel1.Controls[index] as TButton;
                        if (btn == null) {
                            break;
                        }
                        PaymentMaster p = lstPayment.FirstOrDefault(m => string.Compare(m.Id, btn.Name, true) == 0);
                        if (p != null && SelectedCustomer != null && string.Compare(p.PayCode, "AD", true) == 0 && p.Disabled == "0") {
                            isPayClick = true;
                            btn.PerformClick();
                            return;
                        }
                    }
                    // With no "AD" button, an "AD" entry is selected even when its Disabled flag
                    // is set. All buttons are then unhighlighted, since no button stands for the
                    // choice.
                    if (isPayClick == false) {
                        CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, "AD", true) == 0);
                        if (CurrentPayment != null) {
                            for (int index = 0; index < len; index++) {
                                TButton btn = tableLayoutPanel1.Controls[index] as TButton;
                                if (btn != null) {
                                    // TransparencyKey serves as the unselected colour, the same
                                    // one PayClick uses when resetting buttons.
                                    btn.BackColor = this.TransparencyKey;
                                }
                            }
                            ShowRemainderInfo();
                            return;
                        } else {
                            //找不到会员资金支付时默认选中默认付款方式
                            CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode, true) == 0 && p.Disabled == "0");
                            if (CurrentPayment != null)
                                ShowRemainderInfo();
                            return;
                        }
                    }
                } else if (custPayType == CustPayType.BackRemainder && SelectedCustomer.ttlUseRecharge > 0 || (lstPayCust!=null && lstPayCust.Count>0)) {
                    //会员返回支付方式
                    if (lstPayCust !=null && lstPayCust.Count>0) {
                        // Targets ADPayCode. The button test uses exact Equals, while the fallback
                        // below compares case-insensitively, so a case mismatch is caught only by
                        // the fallback.
                        var adMdPayCode = SysConfig.ADPayCode;
                        for (int index=0;index<len;index++) {
                            TButton btn = tableLayoutPanel1.Controls[index] as TButton;
                            if(btn == null) {
                                break;
                            }
                            PaymentMaster p = lstPayment.FirstOrDefault(m => string.Compare(m.Id,btn.Name,true)==0 && m.Disabled=="0");
                            if(p!=null && p.PayCode.Equals(adMdPayCode)) {
                                isPayClick = true;
                                CurrentPayment = p;
                                // After break, isPayClick is true, so the fallback and every
                                // remaining stage are skipped.
                                btn.PerformClick();
                                break;
                            }
                        }
                        if(!isPayClick) {
                            var payMaster = lstPayment.FirstOrDefault(p=>string.Compare(p.PayCode,adMdPayCode,true)==0 && p.Disabled=="0");
                            if(payMaster != null) {
                                isPayClick = true;
                                CurrentPayment = payMaster;
                                ShowRemainderInfo();
                                return;
                            }
                        }
                    }else {
                         // Reached for BackRemainder with a balance and an empty lstPayCust. The
                         // configured default is used unless it is empty or exactly "AD".
                         var defaultPayCode = SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode;
                        if(!string.IsNullOrEmpty(defaultPayCode) && defaultPayCode != "AD") { 
                        for (int index = 0; index < len; index++) {
                            TButton btn = tableLayoutPanel1.Controls[index] as TButton;
                            if (btn == null) {
                                break;
                            }
                            PaymentMaster p = lstPayment.FirstOrDefault(m => string.Compare(m.Id, btn.Name, true) == 0 && m.Disabled == "0");
                            if (p != null && p.PayCode.Equals(defaultPayCode)) {
                                isPayClick = true;
                                CurrentPayment = p;
                                btn.PerformClick();
                                break;
                            }
                        }
                        if (!isPayClick) {
                            var payMaster = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, defaultPayCode, true) == 0 && p.Disabled == "0");
                            if (payMaster != null) {
                                isPayClick = true;
                                CurrentPayment = payMaster;
                                ShowRemainderInfo();
                                // The fallback submits only online methods; offline ones just
                                // refresh the remainder and wait for input.
                                if (payMaster.IsOnlinePay) {
                                    PlayVoice();
                                    btnOK.PerformClick();
                                }
                                    return;
                            }
                        }
                    }
                     }
                }
            }

            // General stage: clicks the enabled button whose PayCode equals DefaultPayCode,
            // ignoring customers entirely.
            if (isPayClick == false) {
                #region 设置到第一个付款方式
                if (len > 0) {
                    for (int index = 0; index < len; index++) {
                        TButton btn = tableLayoutPanel1.Controls[index] as TButton;
                        if (btn == null) {
                            break;
                        }
                        PaymentMaster p = lstPayment.FirstOrDefault(m => string.Compare(m.Id, btn.Name, true) == 0);
                        if (p != null && string.Compare(p.PayCode, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode, true) == 0 && p.Disabled == "0") {
                            isPayClick = true;
                            btn.PerformClick();
                            break;
                        }
                    }
                }
                #endregion
            }
            if (isPayClick == false) {
                // Final fallback, which skips the Disabled check: "AD" when the customer has
                // recharge balance, else DefaultPayCode. A customer with a code and lstPayCust
                // entries always forces "AD".
                if (SelectedCustomer != null && SelectedCustomer.ttlUseRecharge > 0) {
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, "AD", true) == 0);
                } else {
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode, true) == 0);
                }
                if (SelectedCustomer != null && SelectedCustomer.custCode!=null && lstPayCust !=null && lstPayCust.Count>0) {
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, "AD", true) == 0);
                }
                if (CurrentPayment != null) {
                    // Rounding is applied only before any payment line has been recorded, so
                    // adding a second tender never rounds again.
                    if (lstSalesPay == null || lstSalesPay.Count == 0) {
                        #region 设置销售找零
                        if (CurrentPayment.PayCode.Equals("RB")) {
                            // RoundType "6" maps to AllRound and "7" to CashRound; any other value
                            // leaves the amount unrounded.
                            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6") ||
                                DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                                DrasaRia.Common.RoundType roundType = RoundType.AllRound;
                                if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                                    roundType = RoundType.CashRound;
                                }
                                ModifyAmtByRound(roundType, false);
                            }
                        }
                        #endregion
                    }
                    ShowRemainderInfo();
                    PlayVoice();
                    return;
                } else {
                    // With no method resolved, the last panel control is clicked if it is a
                    // TButton; if it is not, nothing is selected.
                    TButton btn = tableLayoutPanel1.Controls[len - 1] as TButton;
                    if (btn == null) {
                        return;
                    }
                    btn.PerformClick();
                }
            }
            #endregion
        }
        /// <summary>
        /// The voice prompt plays only when the INI setting ShowWxZfbPayCode is exactly "1"; every
        /// auto-selection path calls this after choosing.
        /// </summary>
        private void PlayVoice() {
            if (SysConfig.GetInstance().SysINIData.ShowWxZfbPayCode=="1") {
                DrasaRia.Common.Voice.ShowPayCodeQZF();
            }
        }
        /// <summary>
        /// 选择付款
        /// </summary>
        private void PayClick(object sender, EventArgs e) {
            #region 开台押金大于或等于销售金额时只能用现金支付
          // Checks the CurrentPayment held before this click. While the deposit rule is active and
          // that payment is "RB", the click is ignored and highlighting stays unchanged.
          if (GetIsPreAmtBigSalesAmt() == false) {
                return;
            }
            #endregion
            // Every button in buttons is reset before the sender is marked light grey
            // (220,220,220), so only one button looks selected.
            foreach (TButton btn in buttons) {
                btn.BackColor = this.TransparencyKey;
            }
            TButton btn1 = sender as TButton;
            if (btn1 != null) {
                btn1.BackColor = Color.FromArgb(220, 220, 220);
                if (lstPayment != null) {
                    //记录当前选择的是会员资金方式(选择好会员进行暂存)
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn1.Name, true) == 0);
                    #region 平台会员付款(余额，积分，优惠)
                    // Member-platform payments need a customer; GetCustSimplyQuery opens the
                    // lookup dialog only when none is selected yet.
                    if (CurrentPayment != null && CurrentPayment.PayCode.Equals(SysConfig.ADMDPayCode)) {
                        // When payments already exist, the selection is reverted to the paid
                        // method whose name contains the label text. Find returns null if none
                        // matches, and the selection is then cleared.
                        if (lstSalesPay != null && lstSalesPay.Count > 0) {
                            CurrentPayment = lstPayment.FirstOrDefault(p =>
                                p.PayCode.Equals(lstSalesPay.Find(pay => pay.PayName.Contains(lblShowPayName.Text))?.PayCode));
                            DrasaRiaMessageBox.ShowMsg("已经支付!");
                            this.ActiveControl = txtPayValue;
                            txtPayValue.Focus();
                            txtPayValue.SelectAll();
                            return;
                        }

                            // A cancelled lookup aborts the click, so no remainder refresh, voice
                            // prompt or submission follows.
                            if (this.GetCustSimplyQuery() == false) {
                                return;
                            }
                    }
                    #endregion
                    #region 线下积分的话去判断是否线上支付
                    // Point cash is allowed only when CustPoint enables it and ApplyRange contains
                    // "0", with a null ApplyRange treated as empty. Otherwise CurrentPayment is
                    // cleared and the click ends after the message.
                    if (CurrentPayment != null && CurrentPayment.PayCode.Equals(DrasaRia.SysConfig.PCPayCode)) {
                        string msg = "积分抵现不可用于线下支付!!!\r\n请前往云后台会员制度开启线下支付!!!";
                        if (CustPoint != null) {
                            string apply = CustPoint.ApplyRange??"";
                            // When allowed, the checkbox is unchecked and its change handler is
                            // called directly, since setting Checked here may not be enough to run
                            // that logic.
                            if (CustPoint.CustOpenPointCash && apply.Contains("0")) {
                                ckbPointCash.Checked = false;
                                CkbPointCashCheckedChanged();
                            }else {
                                DrasaRiaMessageBox.ShowMsg(msg);
                                CurrentPayment = null;
                                return;
                            }
                        } else {
                            CurrentPayment = null;
                            DrasaRiaMessageBox.ShowMsg(msg);
                            return;
                        }
                    }
                    #endregion
                    else if (lstSalesPay == null || lstSalesPay.Count == 0) {
                        #region 设置销售找零                       
                        // This else-if belongs to the point check, so it applies only to non-point
                        // methods with no recorded payments. RoundTTLAmt is used for both
                        // RoundType "6" and "7".
                        if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6") ||
                            DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                            if (FullOrderDis == FullOrderDisType.RoundTTLAmt) {
                                ModifyAmtByRound(RoundType.RoundTTLAmt, false);
                            }
                        }
                        #endregion
                    }
                    ShowRemainderInfo();
                    PlayVoice();
                    // Runs only while the sale is unfinished. With a non-AD method, a customer and
                    // bCustNotAdNeedPass set, "RB" only rounds and returns, which also skips
                    // PreAmtSetPayValue, and other codes submit; every other case goes to
                    // SetOnlinePay.
                    if (IsSalesOk == false) {
                        if(CurrentPayment != null && CurrentPayment.PayCode.Equals(DrasaRia.SysConfig.ADPayCode) == false && SelectedCustomer != null) {
                            if(DrasaRia.SysConfig.GetInstance().G_CustPointConfig.bCustNotAdNeedPass) {
                                if(CurrentPayment != null && CurrentPayment.PayCode == "RB") {
                                    if(DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6")) {
                                        ModifyAmtByRound(DrasaRia.Common.RoundType.AllRound, false);
                                    }
                                    if(DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                                        ModifyAmtByRound(DrasaRia.Common.RoundType.CashRound, false);
                                    }
                                    return;
                                }else {
                                    btnOK.PerformClick();
                                }
                            }else {
                                SetOnlinePay("PayClick");
                            }
                        }else {
                            SetOnlinePay("PayClick");
                        }
                    }
                }
            }
            // Reached unless an earlier branch returned; it overwrites the amount box with the
            // deposit-based figure.
            PreAmtSetPayValue();
        }

        /// <summary>
        /// Returns false only when the dialog closes without OK. If a customer is already selected,
        /// it returns true without showing anything.
        /// </summary>
        private bool GetCustSimplyQuery() {
            if (SelectedCustomer == null) {
                using (FrmCustSimplyQuery frmCustSimply = new FrmCustSimplyQuery(this)) {
                    frmCustSimply.WindowState = FormWindowState.Normal;
                    frmCustSimply.ShowDialog();
                    if (frmCustSimply.DialogResult != DialogResult.OK) {
                        // On cancel, btnOtherClick is invoked with null arguments before failure
                        // is reported.
                        btnOtherClick(null, null);
                        return false;
                    }
                    else {

                        // Keeps the chosen customer for this form; the table path below also
                        // copies it into TableParam.
                        SelectedCustomer = frmCustSimply.SelectCustomer;
                        
                        //如果查到会员之后，就查询会员等级以及会员折扣，从而变更小计和应收
                        if (cashType == CashType.Table && JsMode!="BtnPos") {
                            #region 开台处理
                            // Table sales outside BtnPos mode reload member level and discount,
                            // save the sale locally or remotely per TradeSVIsLocal, refresh the
                            // full-order discount and amounts, and rerun SelectDefaultPay for the
                            // new customer.
                            if (TableParam != null){
                                TableParam.SelectedCustomer = SelectedCustomer;
                            }
                            CommonSales.GetCustInfoByCustCodeAPI(TableParam, TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList);    //查询会员等级会员折扣
                            if (DrasaRia.Common.CommonParam.GetInstance().TradeSVIsLocal) {
                                TableParam = CommonSales.SaveSalesLocal(TableParam);
                            } else {
                                TableParam = CommonSales.SaveSales(TableParam);
                            }
                            if (TableParam != null && TableParam.apiStoreTable != null &&
                                 TableParam.apiStoreTable.preSaleshDto != null) {
                                TTLDiscAmt = DataParse.GetDecimal(TableParam.apiStoreTable.preSaleshDto.fullOrderTTLDiscAmt);
                            }
                            RefreshServerPayAmt();
                            SelectDefaultPay();
                            RefreshCustInfo();
                            txtPayValue.Focus();
                            txtPayValue.SelectAll();
                            #endregion
                        }
                        else {
                            if (TableParam != null) {
                                TableParam.SelectedCustomer = SelectedCustomer;
                            }
                            RefreshCustInfo();
                        }
                        // Overrides whatever SelectDefaultPay chose with the ADMDPayCode entry;
                        // List.Find gives null when no such entry exists.
                        CurrentPayment = lstPayment.Find(p => p.PayCode.Equals(DrasaRia.SysConfig.ADMDPayCode));
                    }
                }
                // Reached only after a successful lookup, because a cancel has already returned;
                // it rounds the total once the customer's discounts are in place.
                if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6") ||
                    DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                    if (FullOrderDis == FullOrderDisType.RoundTTLAmt) {
                        ModifyAmtByRound(RoundType.RoundTTLAmt, false);
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// 根据开台押金和券抵用金额设置付款金额
        /// </summary>
        private void PreAmtSetPayValue() {
            // Applies only when both the deposit and the amount due after discounts are positive.
            // Due 80 with deposit 100 shows "100", due 150 shows "50", and equal values show "0".
            if (TableParam != null && TableParam.apiStoreTable != null &&
                TableParam.apiStoreTable.preSaleshDto != null) {
                if (TableParam.apiStoreTable.preAmt > 0 && DisLaterPayAmt > 0) {
                    if (DisLaterPayAmt < TableParam.apiStoreTable.preAmt) {
                        txtPayValue.Text = DataParse.GetDecimal(TableParam.apiStoreTable.preAmt).ToString();
                    } else if (DisLaterPayAmt > TableParam.apiStoreTable.preAmt) {
                        txtPayValue.Text = (DisLaterPayAmt - DataParse.GetDecimal(TableParam.apiStoreTable.preAmt)).ToString();
                    } else {
                        txtPayValue.Text = "0";
                    }
                }
            }
        }
        /// <summary>
        /// 设置线上付款方式
        /// </summary>
        private void SetOnlinePay(string sender) {

            // The online branch runs when the method is online, when quick-scan mode has a
            // DefaultYdPayCode (whatever the method), or when the code is one of the listed codes.
            if (CurrentPayment.IsOnlinePay || (DrasaRia.SysConfig.GetInstance().SysINIData.IsShowYdPay && PayType == YdPayType.QuickScanPay && string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode) == false) ||
                string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.YFKPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.JFYKTPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.YKTPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.SYKTPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.DQPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.NSBoxPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.GYNYBoxPayCode, true) == 0 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.DJQPayCode, true) == 0

                || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.PCPayCode, true) == 0
                 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.KLXFJPayCode, true) == 0
                 || string.Compare(CurrentPayment.PayCode, DrasaRia.SysConfig.XKXFJPayCode, true) == 0
                ) {

                // "RB" submits while TradingTraded is false. A call tagged "OtherClick" first
                // clears PayIsBegin if the sale is unfinished, error-free and a payment had begun.
                if (CurrentPayment != null && CurrentPayment.PayCode == "RB" && TradingTraded == false) {
                    if(string.IsNullOrEmpty(sender) == false && sender.Equals("OtherClick") && IsSalesOk == false && IsError == false && PayIsBegin == true) {
                        PayIsBegin = false;
                    }
                    
                    btnOK.PerformClick();
                    return;
                }
                else if (DrasaRia.BaseForm.SalesMode && CurrentPayment != null && CurrentPayment.PayCode == "PC") {
                    if (CustPoint != null) {
                        string apply = CustPoint.ApplyRange??"";
                        if (CustPoint.CustOpenPointCash && apply.Contains("0")) {
                            this.CkbPointCashCheckedChanged();
                        } 
                    }
                    return;
                }
                else if (CurrentPayment != null && CurrentPayment.PayCode != "AD" && CurrentPayment.PayCode != "RB") {
                        if(string.IsNullOrEmpty(sender) == false && sender.Equals("OtherClick") && IsSalesOk == false && IsError == false && PayIsBegin == true) {
                            PayIsBegin = false;
                        }
                        btnOK.PerformClick();
                }

                
            } else {//选择线下支付方式
                // Offline "RB" rounds only under FullOrderDis RoundTTLAmt with RoundType "6" or
                // "7". The initial RoundTTLAmt value is always replaced before ModifyAmtByRound is
                // called.
                if (CurrentPayment != null && CurrentPayment.PayCode == "RB") {//选择找零
                    DrasaRia.Common.RoundType roundType = RoundType.RoundTTLAmt;
                    if (FullOrderDis == FullOrderDisType.RoundTTLAmt) {
                        if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6") ||
                            DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6")) {
                                roundType = RoundType.AllRound;
                            }
                            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7")) {
                                roundType = RoundType.CashRound;
                            }
                            ModifyAmtByRound(roundType, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 开台金额大于或等于销售金额时不允许使用非现金其他支付方式支付
        /// </summary>
        /// <returns></returns>
        private bool GetIsPreAmtBigSalesAmt() {
            // Returns false only for a loaded table sale with flag "1" or "2" whose current method
            // is "RB", after showing the message; every other case returns true.
            if (cashType == CashType.Table && TableParam != null && TableParam.apiStoreTable != null) {
                //开台金额大于或等于销售金额          
                if (strPreAmtBigSalesAmt == "1" || strPreAmtBigSalesAmt == "2") {
                if (CurrentPayment != null && CurrentPayment.PayCode == "RB") {
                        DrasaRiaMessageBox.ShowMsg("开台押金大于或等于销售金额,会产生找零金额,只能用现金支付!");
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
