/*
 * Handles the coupon, member and deposit parts of the payment form: manual and automatic coupon
 * payment, member recharge, multi-member payment and advance-order deposit payment. Coupons chosen
 * in FrmLstCoupon are read back from the shared CommonFormSet.GetInstance().lstCoupons into
 * lstCoupons. Their total, capped at the amount still owed, is written into txtPayValue with its
 * TextChanged handler detached, and then passed on through btnOK.PerformClick. ResetCoupon
 * reverses a coupon selection and removes the coupon line from lstSalesPay. CalcCustPay and
 * CalcCustPayAmt re-price the sale lines for a member only while lstSalesPay is still empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.ReportUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using System.Threading;
using DateTime = System.DateTime;
using DrasaRia.Device;
using DrasaRia.ManageUI;
using System.Xml.Linq;

namespace DrasaRia.MainMenu
{
    ///<summary>
    ///销售管理系统--销售付款窗体
    ///</summary>
    public partial class FrmPay : DrasaRia.BaseForm
    {
        /// <summary>
        /// 优惠券支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCouponClick(object sender, EventArgs e)
        {
            // Coupon payment needs a store system code and SalesMode set; if either is missing,
            // the button shows a message and stops.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || !DrasaRia.BaseForm.SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("非云版本，无法使用优惠券方式支付!\r\n请先升级到云版本！！");
                return;
            }
            // A remaining amount of zero or less means nothing is left for a coupon to cover.
            if (RemainderPayAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("剩余支付金额为零，无法使用优惠券方式支付");
                return;
            }
            // The coupon payment method is matched in orgLstPayment by PayCode, ignoring case. It
            // must exist because CurrentPayment is later taken from this list and its PayName is
            // read without a null check.
            if (null == orgLstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.YHJPayCode, true) == 0))
            {
                DrasaRiaMessageBox.ShowMsg("系统缺少优惠券支付方式，无法使用优惠券方式支付\r\n请先到系统设置中开启/添加优惠券支付方式");
                return;
            }
            // If coupons were applied before, the existing coupon payment line (exact PayCode
            // match) is removed and the remainder is shown again. A new selection then replaces
            // the earlier amount instead of adding to it.
            if (lstCoupons != null && lstCoupons.Count > 0)
            {
                SalesPayMaster tmpPay = lstSalesPay.Find(p => p.PayCode.Equals(SysConfig.YHJPayCode));
                if (tmpPay != null)
                {
                    lstSalesPay.Remove(tmpPay);
                    ShowRemainderInfo();
                }
            }
            // With false, CalcCustPay refreshes the lines with a null customer, so the member
            // discount is left out before coupons are chosen. This only happens while no payment
            // exists and the coupon-related config flags allow it.
            CalcCustPay(false);

            // Only lines whose IsFree and IsTimesDK are both "0" are offered for coupon matching.
            var lstTmp = ShareALLDisAmt().FindAll(p => p.IsFree.Equals("0") && p.IsTimesDK.Equals("0")).ToList();
            // The dialog receives the previous LstCoupondetail and LstComCoupon, so reopening it
            // starts from the last selection.
            using (FrmLstCoupon FrmLstCoupon1 = new FrmLstCoupon(SelectedCustomer, lstTmp, RemainderPayAmt, LstCoupondetail, LstComCoupon))
            {
                FrmLstCoupon1.WindowState = FormWindowState.Normal;
                FrmLstCoupon1.StartPosition = FormStartPosition.CenterScreen;
                FrmLstCoupon1.ShowDialog();
                if (FrmLstCoupon1.DialogResult == DialogResult.OK)
                {
                    //优惠券核销记录信息对象
                    LstCoupondetail = FrmLstCoupon1.LstCoupondetail;
                    //优惠券使用统计信息
                    LstComCoupon = FrmLstCoupon1.LstComCoupon;
                    // The applied coupons are read from the CommonFormSet singleton, not from the
                    // dialog's own properties.
                    lstCoupons = CommonFormSet.GetInstance().lstCoupons;
                    if (lstCoupons != null && lstCoupons.Count > 0)
                    {
                        // The coupon value is the sum of CouponAmt rounded to two decimals, e.g.
                        // 12.345 + 7.5 = 19.845, which becomes 19.84 under decimal's default
                        // banker's rounding.
                        decimal rate = Math.Round(lstCoupons.Sum(p => p.CouponAmt), 2);
                        // Outstanding amount is the total due minus what is already paid. If it is
                        // zero or less, the method returns and the coupons stay selected without a
                        // payment line.
                        decimal waitPay = TTLFactPayAmt - AlreadyPayAmt;
                        if (waitPay <= 0)
                        {
                            return;
                        }
                        decimal payVal = 0.00M;
                        // The payment is the smaller of the coupon value and the outstanding
                        // amount. With coupons 30.00 and 25.50 owed it is 25.50; with coupons
                        // 20.00 and 50.00 owed it is 20.00.
                        if (waitPay >= rate)
                        {
                            payVal = rate;
                        }
                        else
                        {
                            payVal = waitPay;
                        }
                        //付款方式列表
                        CurrentPayment = orgLstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.YHJPayCode, true) == 0);
                        // The handler is detached so that writing the amount does not run
                        // txtPayValue_TextChanged; it is attached again right after.
                        txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
                        txtPayValue.Text = payVal.ToString("N2");
                        lblShowPayName.Text = CurrentPayment.PayName;
                        txtPayValue.Focus();
                        txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
                        // Puts the caret after the last character of the amount.
                        if (!string.IsNullOrEmpty(txtPayValue.Text))
                            txtPayValue.Select(txtPayValue.Text.Length, 0);
                        // The amount and CurrentPayment are submitted by running the OK button's
                        // click handler in code.
                        btnOK.PerformClick();
                    }
                }
                else
                {
                    //清理优惠券操作
                    lstCoupons = null;
                    // On cancel, both the local and the shared coupon lists are cleared and the
                    // customer's coupons are unchecked. The coupon payment line is dropped, and
                    // CalcCustPay(true) re-prices with the member restored.
                    CommonFormSet.GetInstance().lstCoupons.Clear();
                    if (SelectedCustomer != null && SelectedCustomer.couponList != null && SelectedCustomer.couponList.Count > 0)
                    {
                        SelectedCustomer.couponList.ForEach(p => p.Check = false);
                    }
                    SalesPayMaster tmpPay = lstSalesPay.Find(p => p.PayCode.Equals(SysConfig.YHJPayCode));
                    if (tmpPay != null)
                    {
                        lstSalesPay.Remove(tmpPay);
                        ShowRemainderInfo();
                    }
                    CalcCustPay(true);
                }
            }
            txtPayValue.Focus();
        }

        /// <summary>
        /// 优惠券提示
        /// </summary>
        private void CouponTip()
        {
            // Uses the same checks as BtnCouponClick, but returns silently. It also needs a
            // customer that has coupons, and IsAutoCoupon must be set.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || !DrasaRia.BaseForm.SalesMode) { return; }

            if (SelectedCustomer == null) { return; }
            if (SelectedCustomer.couponList == null || SelectedCustomer.couponList.Count == 0) { return; }

            //不自动优惠券支付
            if (!IsAutoCoupon) { return; }

            if (RemainderPayAmt <= 0)
            {
                return;
            }
            if (null == orgLstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.YHJPayCode, true) == 0))
            {
                return;
            }
            if (lstCoupons != null && lstCoupons.Count > 0)
            {
                SalesPayMaster tmpPay = lstSalesPay.Find(p => p.PayCode.Equals(SysConfig.YHJPayCode));
                if (tmpPay != null)
                {
                    lstSalesPay.Remove(tmpPay);
                    ShowRemainderInfo();
                }
            }
            CalcCustPay(false);

            var lstTmp = ShareALLDisAmt().FindAll(p => p.IsFree.Equals("0") && p.IsTimesDK.Equals("0")).ToList();

            // The eligible lines are passed through Clone.GetObject, and that result, not lstTmp,
            // goes to the background matching; lstTmp is still what the dialog receives.
            List<SalesDetailMaster> lstCoup = DrasaRia.Common.Clone<List<SalesDetailMaster>>.GetObject(lstTmp);

            // FrmWaiting runs CommonFormSet.CouponTip with the number 15 and the waiting text. Its
            // outcome is not returned, so it is read afterwards from CommonFormSet's lstCoupons.
            FrmWaiting Frm = new FrmWaiting((o,e)=>
            {
                CommonFormSet.GetInstance().CouponTip(lstCoup, SelectedCustomer.couponList,RemainderPayAmt, SelectedCustomer);
            }, 15, "自动核销优惠券,请稍后...");
            Frm.StartPosition = FormStartPosition.CenterScreen;
            Frm.ShowDialog(this);
            // Both timers of the waiting form are disposed and set to null before the form is
            // disposed. A full garbage collection and a wait for finalizers then run before the
            // results are read.
            Frm._Timer.Dispose();
            Frm._Timer = null;
            Frm.timer1.Dispose();
            Frm.timer1 = null;
            Frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(1);
            lstCoupons = CommonFormSet.GetInstance().lstCoupons;
            if (lstCoupons != null && lstCoupons.Count > 0)
            {
                // Each auto-matched coupon's detail is marked Check and passed to FrmLstCoupon as
                // the preselection, so the cashier confirms or changes it.
                List<PosCoupondetail> lstDetail = new List<PosCoupondetail>();
                lstCoupons.ForEach(p =>
                {
                    p.Coupondetail.Check = true;
                    lstDetail.Add(p.Coupondetail);
                });
                using (FrmLstCoupon FrmLstCoupon1 = new FrmLstCoupon(SelectedCustomer, lstTmp, RemainderPayAmt, lstDetail, LstComCoupon))
                {
                    FrmLstCoupon1.WindowState = FormWindowState.Normal;
                    FrmLstCoupon1.StartPosition = FormStartPosition.CenterScreen;
                    FrmLstCoupon1.ShowDialog();
                    if (FrmLstCoupon1.DialogResult == DialogResult.OK)
                    {
                        //优惠券核销记录信息对象
                        LstCoupondetail = FrmLstCoupon1.LstCoupondetail;
                        //优惠券使用统计信息
                        LstComCoupon = FrmLstCoupon1.LstComCoupon;
                        lstCoupons = CommonFormSet.GetInstance().lstCoupons;
                        if (lstCoupons != null && lstCoupons.Count > 0)
                        {
                            // If the summed CouponAmt is zero or less, the first coupon's
                            // CouponValue is used instead. If that is also zero or less, the
                            // selection is undone.
                            decimal rate = Math.Round(lstCoupons.Sum(p => p.CouponAmt), 2);
                            if (rate <= 0)
                            {
                                rate = lstCoupons[0].CouponValue;
                            }
                            if (rate <= 0)
                            {
                                ResetCoupon();
                                return;
                            }
                            decimal waitPay = TTLFactPayAmt - AlreadyPayAmt;
                            // Unlike the manual button, a zero outstanding amount here resets the
                            // coupons instead of leaving them selected.
                            if (waitPay <= 0)
                            {
                                ResetCoupon();
                                return;
                            }
                            decimal payVal = 0.00M;
                            if (waitPay >= rate)
                            {
                                payVal = rate;
                            }
                            else
                            {
                                payVal = waitPay;
                            }
                            //付款方式列表
                            CurrentPayment = orgLstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.YHJPayCode, true) == 0);
                            txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
                            txtPayValue.Text = payVal.ToString("N2");
                            lblShowPayName.Text = CurrentPayment.PayName;
                            txtPayValue.Focus();
                            txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
                            if (!string.IsNullOrEmpty(txtPayValue.Text))
                                txtPayValue.Select(txtPayValue.Text.Length, 0);
                            btnOK.PerformClick();
                        }
                    }
                    else
                    {
                        // A cancelled confirmation dialog undoes the automatic selection
                        // completely.
                        ResetCoupon();
                    }
                }
                txtPayValue.Focus();
            }
            else
            {
                // When nothing was matched, the state is reset. The recommendation dialog
                // FrmCouponTip is shown only if IsCouponTip is set.
                ResetCoupon();
                if (!IsCouponTip)
                {
                    return;
                }
                //优惠券推介
                using (FrmCouponTip FrmTip = new FrmCouponTip(this))
                {
                    FrmTip.StartPosition = FormStartPosition.CenterScreen;
                    FrmTip.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 设置优惠券未支付情况
        /// </summary>
        private void ResetCoupon()
        {
            //清理优惠券操作
            lstCoupons = null;
            // The local reference is cleared to null, while the shared list is emptied in place
            // rather than replaced.
            CommonFormSet.GetInstance().lstCoupons.Clear();
            if (SelectedCustomer != null && SelectedCustomer.couponList != null && SelectedCustomer.couponList.Count > 0)
            {
                SelectedCustomer.couponList.ForEach(p => p.Check = false);
            }
            SalesPayMaster tmpPay = lstSalesPay.Find(p => p.PayCode.Equals(SysConfig.YHJPayCode));
            if (tmpPay != null)
            {
                lstSalesPay.Remove(tmpPay);
                ShowRemainderInfo();
            }
            // With true, member pricing is recalculated for SelectedCustomer once the coupon is
            // gone.
            CalcCustPay(true);
            txtPayValue.Focus();
        }

        /// <summary>
        /// 计算客户使用积分/储值/赠券抵扣金额并自动付款
        /// </summary>
        /// <param name="flag">
        /// true:根据规则计算最大值
        /// false:按客户输入的预计值进行计算
        /// </param>
        private void CalcCustPay(bool flag)
        {
            // flag chooses the customer passed to the refresh: the selected member when true, null
            // when false.
            var custInfo = flag ? SelectedCustomer : null;
            // Runs only before any payment line exists; once payments are recorded, the method
            // does nothing.
            if (lstSalesPay == null || (lstSalesPay != null && lstSalesPay.Count == 0))
            {
                // Recalculation happens only if IsCouponNoDis is on, or the non-member discount
                // type is 入会蹭券后再做会员优惠, and a customer is selected.
                if (SysConfig.GetInstance().G_CustPointConfig.IsCouponNoDis || SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.入会蹭券后再做会员优惠)
                {
                    if (SelectedCustomer != null)
                    {
                        decimal nSalesAmt, nTTLDiscAmt, exNoPointAmt;
                        //入会时先支付获赠券金额,剩余部分再按会员优惠
                        this.TTLDiscAmt = 0.00M;
                        //保存会员折扣金额
                        CurrentSalesCommmon.objSalesH.TTLDiscAmt = TTLDiscAmt;
                                               
                        // The sale lines are refreshed by RefreshCustchkPayByScan. Its out values
                        // give the sales total, the discount total and the amount excluded from
                        // points.
                        listSalesDetail = CommonSales.RefreshCustchkPayByScan(lstSalesDetail, custInfo, true, DrasaRia.BaseForm.SalesMode, SalesStatus, out nSalesAmt, out nTTLDiscAmt, out exNoPointAmt);
                        // The shop total is the absolute difference, so both sales and returns
                        // give a positive figure. For example, 100 and 20 give 80, and −100 and
                        // −20 also give 80.
                        Decimal nShopTTLSalesAmt = Math.Abs(nSalesAmt - exNoPointAmt);

                        // The three display updates run through Invoke on the form's UI thread,
                        // each using the refreshed list and total.
                        Invoke(new MethodInvoker(() =>
                            {
                                SetPayData(listSalesDetail, nShopTTLSalesAmt);
                                ShowCustomerInfo();
                                ShowPayInfo(listSalesDetail, nShopTTLSalesAmt);
                            }));
                    }
                }
            }
        }

        /// <summary>
        /// 计算会员使用积分/储值/赠券抵扣金额(传入金额)
        /// </summary>
        private void CalcCustPayAmt()
        {
            // Same as CalcCustPay(true), but it reacts only to the 入会蹭券后再做会员优惠 setting and always
            // uses SelectedCustomer.
            if (lstSalesPay == null || (lstSalesPay != null && lstSalesPay.Count == 0))
            {
                if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.入会蹭券后再做会员优惠 && SelectedCustomer != null)
                {
                    decimal nSalesAmt, nTTLDiscAmt, exNoPointAmt;
                    //入会时先支付获赠券金额,剩余部分再按会员优惠
                    this.TTLDiscAmt = 0.00M;
                    //保存会员折扣金额
                    CurrentSalesCommmon.objSalesH.TTLDiscAmt = TTLDiscAmt;                  
                    listSalesDetail = CommonSales.RefreshCustchkPayByScan(lstSalesDetail, SelectedCustomer, true, DrasaRia.BaseForm.SalesMode, SalesStatus, out nSalesAmt, out nTTLDiscAmt, out exNoPointAmt);
                    Decimal nShopTTLSalesAmt = Math.Abs(nSalesAmt - exNoPointAmt);
                    Invoke(new MethodInvoker(() =>
                    {
                        SetPayData(listSalesDetail, nShopTTLSalesAmt);
                        ShowCustomerInfo();
                        ShowPayInfo(listSalesDetail, nShopTTLSalesAmt);
                    }));
                }
            }
        }

        /// <summary>
        /// 预约定付款（预定使用时）
        /// </summary>
        private void AdvanceOrder()
        {
            // Runs only when CommonSales.AdvanceOrder has entries; only the first entry's Value is
            // used.
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                CurrentPayment = orgLstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.YDJPayCode, true) == 0);
                // Without a deposit payment method, the message is shown and btnOK is disabled,
                // which blocks finishing payment on this form.
                if (CurrentPayment == null)
                {
                    DrasaRiaMessageBox.ShowMsg("系统缺少预定金支付方式，无法使用预定金方式支付\r\n请先到系统设置中开启/添加预定金支付方式");
                    btnOK.Enabled = false;
                    return;
                }
                decimal payValue = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                // A zero deposit value leaves the form unchanged.
                if (payValue == 0)
                {
                    return;
                }
                txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
                txtPayValue.Text = payValue.ToString("N2");
                lblShowPayName.Text = CurrentPayment.PayName;
                txtPayValue.Focus();
                txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
                if (!string.IsNullOrEmpty(txtPayValue.Text))
                    txtPayValue.Select(txtPayValue.Text.Length, 0);
                // The deposit amount is submitted through the OK button in the same way as a
                // coupon payment.
                btnOK.PerformClick();
            }
        }


        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRechargeClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                DrasaRiaMessageBox.ShowMsg("单机版不支持此功能，请先升级至云版本！");
                return;
            }

            // With no member selected, the customer button is clicked and the method returns;
            // recharge must be pressed again afterwards.
            if (SelectedCustomer == null)
            {
                btnCustomer.PerformClick();
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.CustRechargeVoice();
            }
            //会员限制充值判断处理
            if (!string.IsNullOrEmpty(SelectedCustomer.allowRecharge) && SelectedCustomer.allowRecharge.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                return;
            }
            // Once a payment with code "AD" (matched ignoring case) exists, recharge is refused so
            // the balance cannot change in the middle of that payment.
            if (lstSalesPay != null && lstSalesPay.Count > 0)
            {
                var tmpStoreVal = lstSalesPay.FindAll(p => string.Compare(p.PayCode, "AD", true) == 0);
                if (tmpStoreVal != null && tmpStoreVal.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("已开始储值卡支付不允许充值.", "会员");
                    return;
                }
            }
            // If the current staff lacks the Recharge right, the cashier may confirm and log in as
            // an authorised user. That user's Id is stored on the customer's aprrovedBy; a
            // cancelled login ends the method.
            if (!StaffBLL.GetInstance().GetModel(StaffId).Recharge)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示", null) == DialogResult.No)
                {
                    return;
                }
                using (FrmVerifyLogin FrmVerifyLogin = new FrmVerifyLogin("充值用户授权", Authorize.Recharge))
                {
                    FrmVerifyLogin.StartPosition = FormStartPosition.CenterScreen;
                    FrmVerifyLogin.ShowDialog();
                    if (FrmVerifyLogin.DialogResult == DialogResult.OK)
                    {
                        if (FrmVerifyLogin.ApproveStaff != null)
                            SelectedCustomer.aprrovedBy = FrmVerifyLogin.ApproveStaff.Id;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // cust keeps the object that was passed to FrmRecharge. Its ttlRecharge is logged as
            // the balance before, next to the returned customer's balance.
            CustMaster cust = SelectedCustomer;
            using (FrmRecharge FrmR = new FrmRecharge(cust, null))
            {
                FrmR.StartPosition = FormStartPosition.CenterScreen;
                FrmR.ShowDialog();
                if (FrmR.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = FrmR.SelectCustomer;
                    string content = string.Format("业务按钮日志：会员充值操作 充值前余额 ：{0} 充值后余额：{1}", cust.ttlRecharge, SelectedCustomer.ttlRecharge);
                    DailyOperateLog.SaveOpeLog("19", content, null, DrasaRia.BaseForm.strauthorizer);
                    ShowCustomerInfo();
                    // After recharge the displayed customer and the pay value are refreshed, and
                    // other listeners are notified through CommonSales.RefreshCustInfo.
                    SetTxtPayValue();
                    CommonSales.RefreshCustInfo(sender, new CustNotifyEventArgs() { CustInfo = SelectedCustomer });
                }
            }
        }

        /// <summary>
        /// 客户信息重新变动是否需要重新计算价格
        /// </summary>
        public void CheckCustInfo()
        {
            if (SelectedCustomer == null)
            {
                return;
            }
            // Re-pricing is skipped when no member is selected or IsCloudVer(false) reports a
            // non-cloud version.
            if (!DrasaRia.BaseForm.IsCloudVer(false))
            {
                return;
            }
            // The lines checked come from the grid of the current cash mode; any other mode keeps
            // lstSalesDetail.
            var salesItem = lstSalesDetail;
            if (cashType == Common.CashType.普通模式)
            {
                salesItem = frmMainData.ucSalesRowList1.SalesItemList;
            }
            else if (cashType == Common.CashType.生鲜模式)
            {
                salesItem = G_SalesHGrid.SalesItemList;
            }
            else if (cashType == Common.CashType.民生模式)
            {
                salesItem = FrmMs.UcMsSalesRowList.SalesItemList;
            }
            else if (cashType == Common.CashType.商超扩展模式)
            {
                salesItem = FrmSmExt.UcSalesRowList.SalesItemList;
            }
            List<CheckPromInfo> lstCheckProm = new List<CheckPromInfo>();
            //是否需要重新计算价格
            string reMsg=CommonSales.CheckSalesBySpecialProm(salesItem, SelectedCustomer, ref lstCheckProm);
            if (!string.IsNullOrEmpty(reMsg))
            {
                if (lstCheckProm != null && lstCheckProm.Count > 0)
                {
                    // IsRefreshUI is set to true before re-pricing and back to false only when the
                    // refreshed list has lines.
                    IsRefreshUI = true;
                    List<SalesDetailMaster> resultList = CommonSales.RefreshSpecialSales(salesItem, lstCheckProm, SelectedCustomer);
                    if (resultList != null && resultList.Count > 0)
                    {
                        CommonSales.AgainSalesBySpecial(this, resultList, SelectedCustomer);
                        IsRefreshUI = false;
                    }
                }
            }
        }

        /// <summary>
        /// 会员充值转账/积分兑换处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChargeTransClick(object sender, EventArgs e)
        {
            // The 生活服务 cash type, store-code-less installs and a missing member each stop the
            // method with a message.
            if (cashType == Common.CashType.生活服务)
            {
                DrasaRiaMessageBox.ShowMsg("生活服务行业不支持此功能.");
                return;
            }
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                DrasaRiaMessageBox.ShowMsg("单机版不支持此功能，请先升级至云版本！");
                return;
            }
            if (SelectedCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                return;
            }
            // When the current payment method is not "AD", MainCustPayAmt is set to the member's
            // stored value balance before it is passed to the dialog.
            if (CurrentPayment != null && CurrentPayment.PayCode != "AD")
            {
                MainCustPayAmt = SelectedCustomer.ttlRecharge;
            }
            decimal integralBalance;
            decimal giveCouponBalance;
            decimal storeValueBalance;
            decimal creditBalance;
            string storeValueBalanceInfo;
            List<CustCardPay> lstCardPay;
            // The amount owed is the total minus the parsed paid label; the same figure is used
            // for the balance query and for the dialog.
            GetCustBalance(out integralBalance, out giveCouponBalance, out storeValueBalance, out creditBalance, out storeValueBalanceInfo, out lstCardPay, TTLFactPayAmt - DataParse.GetDecimal(lblHavePay.Text.Trim()));
            using (FrmCustMorePay FrmCustMorePay1 = new FrmCustMorePay(SelectedCustomer, TTLFactPayAmt - DataParse.GetDecimal(lblHavePay.Text.Trim()), MainCustPayAmt))
            {
                FrmCustMorePay1.StartPosition = FormStartPosition.CenterParent;
                FrmCustMorePay1.ShowDialog();
                if (FrmCustMorePay1.DialogResult == DialogResult.OK)
                {
                    List<CustMaster> lstCust = FrmCustMorePay1.lstPayCust;
                    // A "Pay" result (ignoring case) with at least one member starts a
                    // multi-member payment. Any other OK result switches to the dialog's customer.
                    if (string.Compare(FrmCustMorePay1.SelectFunct, "Pay", true) == 0 && lstCust != null && lstCust.Count > 0)
                    {
                        lstPayCust = lstCust;
                        // The handler stays detached while SetTxtPayValue and SetWaitPayValue
                        // write the split amounts, so those writes do not run it.
                        txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
                        this.ActiveControl = txtPayValue;
                        //计算各会员的付款情况.
                        SetTxtPayValue();
                        SetWaitPayValue(txtPayValue.Text.Trim());
                        txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
                        //自动选中默认配置的付款方式
                        SelectDefaultPay();
                        // After the default payment method is selected, the multi-member payment
                        // is submitted through the OK button.
                        btnOK.PerformClick();
                    }
                    else
                    {
                        SelectedCustomer = FrmCustMorePay1.Customer;
                        RefreshCustInfo();
                    }
                }
            }
            txtPayValue.Focus();
        }
    }
}
