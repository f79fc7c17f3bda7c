/*
 * Builds the payment state of the POS payment form and runs a face-payment flow. RefreshCustInfo
 * picks the sales lines and total from whichever sales screen matches cashType and subtracts
 * full-order markdowns. It feeds the resulting payable amount into SetPayData, point deduction,
 * the display and the default pay choice. ThirdPayPutOrder copies customer, cashier and discount
 * totals onto the shared sales header in CurrentSalesCommmon for online or listed pay codes.
 * btnFacePay_Click checks the entered amount against TTLFactPayAmt and sends a face-pay request
 * through a second-screen dialog or a direct call. On success it appends a payment line, saves the
 * sale and closes the form with OK; all of these share form state such as SelectedCustomer,
 * FullMarkdownAmt and lstSalesPay.
 */
using DrasaRia.API;
using DrasaRia.Common;
using System.Linq;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 付款窗口
    /// </summary>
    public partial class FrmPay
    {
        /// <summary>
        /// 刷新客户信息
        /// </summary>
        void RefreshCustInfo()
        {
            // If cashType matches none of the branches below, the list stays null and the total
            // stays zero, and those values go on to SetPayData and ShowPayInfo.
            List<SalesDetailMaster> lstSalesData = null;
            decimal shopTtlSalesAmt = 0;

            // Reprices all sales lines by promotion for the selected customer before CheckCustInfo
            // runs; the same call repeats after the check when IsRefreshUI is set.
            CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.PAY);
            CheckCustInfo();

            if (IsRefreshUI)
            {
                CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.PAY);
            }

            this.SpecialSalesIsOk = true;

            // Table mode, and live-service mode when JsMode is "BtnPos", share this branch; inside
            // it, JsMode decides whether lines come from TableParam or from the main form's row
            // list.
            if (cashType == CashType.TableType || (cashType == CashType.LiveServerType && JsMode == "BtnPos"))
            {
                if (JsMode == "BtnPos")
                {
                    SetItemCustTimes(this.SelectedCustomer, this.TableParam.lstSalesDetail);
                    lstSalesData = this.TableParam.lstSalesDetail;
                    shopTtlSalesAmt = this.TableParam.lstSalesDetail.Sum(p => p.SalesPrice * p.SalesQty);
                    // Only lines flagged FixedFullOrgPrice add their FullMarkdownAmt; this sum is
                    // subtracted from the total at the end to give the payable amount.
                    FullMarkdownAmt = TableParam.lstSalesDetail.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

                }
                else
                {
                    SetItemCustTimes(this.SelectedCustomer, this.frmMainData.ucSalesRowList1.SalesItemList);
                    lstSalesData = this.frmMainData.ucSalesRowList1.SalesItemList;
                    shopTtlSalesAmt = this.frmMainData.ucSalesRowList1.ShopTTLSalesAmt;
                    FullMarkdownAmt = frmMainData.ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

                }
            }
            if (cashType == CashType.HGridType)
            {
                SetItemCustTimes(this.SelectedCustomer, G_SalesHGrid.SalesItemList);
                lstSalesData = G_SalesHGrid.SalesItemList;
                shopTtlSalesAmt = G_SalesHGrid.ShopTTLSalesAmt;
                FullMarkdownAmt = G_SalesHGrid.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            }
            if (cashType == CashType.TableMsType)
            {
                SetItemCustTimes(this.SelectedCustomer, this.FrmMs.UcMsSalesRowList.SalesItemList);
                lstSalesData = this.FrmMs.UcMsSalesRowList.SalesItemList;
                shopTtlSalesAmt = this.FrmMs.UcMsSalesRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = this.FrmMs.UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                // In this mode each line's DBAmt, converted with GetDecimal, is added on top of
                // the row list's shop total; for example, a shop total of 100 with DBAmt values 20
                // and 0 gives 120.
                var dblAmt=FrmMs.UcMsSalesRowList.SalesItemList.Sum(p=>p.DBAmt.GetDecimal());
                shopTtlSalesAmt += dblAmt;
            }

            // Live-service mode outside BtnPos reads this.listSalesDetail and sums SalesAmt, with
            // no SetItemCustTimes call.
            if (cashType == CashType.LiveServerType && JsMode != "BtnPos")
            {
                lstSalesData = this.listSalesDetail;
                shopTtlSalesAmt = this.listSalesDetail.Sum(p => p.SalesAmt);
                // A prepaid table amount is deducted only when it is positive and strictly below
                // the total. For example, a total of 150 with preAmt 50 gives 100, while preAmt
                // 200 leaves 150, and SetLiveServerPayValue later fills 200 into the pay box. When
                // preAmt equals the total, neither step changes anything.
                if (this.TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preAmt > 0 && TableParam.apiStoreTable.preAmt < shopTtlSalesAmt)
                {
                    shopTtlSalesAmt -= TableParam.apiStoreTable.preAmt.GetDecimal();
                }
                FullMarkdownAmt = this.listSalesDetail.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            }

            if (cashType == CashType.FreshType)
            {
                SetItemCustTimes(this.SelectedCustomer, this.FrmFresh.UcFreshSalesRowList.SalesItemList);
                lstSalesData = this.FrmFresh.UcFreshSalesRowList.SalesItemList;
                shopTtlSalesAmt = this.FrmFresh.UcFreshSalesRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = this.FrmFresh.UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            }
            if (cashType == CashType.BeautyType)
            {
                SetItemCustTimes(this.SelectedCustomer, this.FrmBeauty.UcBeautyRowList.SalesItemList);
                lstSalesData = FrmBeauty.UcBeautyRowList.SalesItemList;
                shopTtlSalesAmt = this.FrmBeauty.UcBeautyRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = this.FrmBeauty.UcBeautyRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            }

            if (cashType == CashType.TableSmType)
            {
                // This mode takes the list and total without calling SetItemCustTimes.
                lstSalesData = this.FrmSmExt.UcSalesRowList.SalesItemList;
                shopTtlSalesAmt = this.FrmSmExt.UcSalesRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = this.FrmSmExt.UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            }

            // The payable amount is the shop total minus the full markdown, for example 120 − 15 =
            // 105. This value, not the raw total, drives SetPayData, ShowPayInfo and
            // SetLiveServerPayValue.
            decimal FactPayAmt = shopTtlSalesAmt - FullMarkdownAmt;

            SetPayData(lstSalesData, FactPayAmt);

            //计算可抵扣积分
            CalcDeductiblePoint();

            ShowCustomerInfo();
            ShowPayInfo(lstSalesData, FactPayAmt);
            SelectDefaultPay();
            // Runs after SelectDefaultPay, so in the prepaid case the amount it writes is what
            // stays in txtPayValue, which is then focused and fully selected for overtyping.
            SetLiveServerPayValue(FactPayAmt);
            txtPayValue.Focus();
            this.txtPayValue.SelectAll();
        }

        /// <summary>
        /// Receives the payable amount after markdown, despite the parameter name. In live-service
        /// mode outside BtnPos, a positive prepaid table amount larger than that value replaces the
        /// pay box text. This is the case RefreshCustInfo did not deduct.
        /// </summary>
        private void SetLiveServerPayValue(decimal shopTtlSalesAmt)
        {
            if (cashType == DrasaRia.Common.CashType.LiveServerType && JsMode != "BtnPos" && this.TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preAmt > 0 && TableParam.apiStoreTable.preAmt > shopTtlSalesAmt)
            {
                this.txtPayValue.Text = TableParam.apiStoreTable.preAmt.GetDecimal().ToString();
            }
        }

        /// <summary>
        /// 第三方支付同步订单
        /// </summary>
        /// <param name="IsOnlinePay"></param>
        /// <param name="payCode"></param>
        public void ThirdPayPutOrder(string IsOnlinePay, string payCode)
        {
            // Writes nothing unless IsOnlinePay is "1" or payCode matches one of seven configured
            // SysConfig pay codes; every comparison ignores case.
            if (string.Compare(IsOnlinePay, "1", true) == 0
              || string.Compare(payCode, SysConfig.YFKPayCode, true) == 0
              || string.Compare(payCode, SysConfig.YKTPayCode, true) == 0
              || string.Compare(payCode, SysConfig.XFJPayCode, true) == 0
              || string.Compare(payCode, SysConfig.DJQPayCode, true) == 0
              || string.Compare(payCode, SysConfig.JFYKTPayCode, true) == 0
              || string.Compare(payCode, SysConfig.KLXFJPayCode, true) == 0
              || string.Compare(payCode, SysConfig.XKXFJPayCode, true) == 0)
            {
                // Customer fields are copied only when a customer is selected; otherwise the
                // header keeps whatever customer values it already held.
                if (this.SelectedCustomer != null)
                {
                    this.CurrentSalesCommmon.objSalesH.BirthDay = this.SelectedCustomer.birthDay;
                    this.CurrentSalesCommmon.objSalesH.CustGradeId = this.SelectedCustomer.gradeId;
                    if (!string.IsNullOrEmpty(this.SelectedCustomer.WxCustCode))
                    {
                        // A non-empty WxCustCode overwrites CustGradeCode with a "wx:" prefix, for
                        // example "wx:" plus the code; without one, CustGradeCode is left as it
                        // was.
                        this.CurrentSalesCommmon.objSalesH.CustGradeCode = string.Format("wx:{0}", this.SelectedCustomer.WxCustCode);
                    }
                    this.CurrentSalesCommmon.objSalesH.CustName = this.SelectedCustomer.custName;
                    this.CurrentSalesCommmon.objSalesH.CustPhone = this.SelectedCustomer.custMobile;
                    this.CurrentSalesCommmon.objSalesH.CustId = this.SelectedCustomer.id;
                    this.CurrentSalesCommmon.objSalesH.CustCode = SelectedCustomer.custCode;
                    this.CurrentSalesCommmon.objSalesH.CustAddr = SelectedCustomer.addr;
                }
                this.CurrentSalesCommmon.objSalesH.TTLDiscAmt = TTLDiscAmt;
                this.CurrentSalesCommmon.objSalesH.CashierId = this.StaffId;
                this.CurrentSalesCommmon.objSalesH.CashierName = this.StaffName;
                this.CurrentSalesCommmon.objSalesH.CashierCode = this.StaffCode;

                // When BaseCashierAsSalesman is on, the cashier fills an empty first-salesman slot
                // on the header; a salesman already set is kept.
                if (string.IsNullOrEmpty(this.CurrentSalesCommmon.objSalesH.SalesmanId1) && SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                {
                    this.CurrentSalesCommmon.objSalesH.SalesmanId1 = this.CurrentSalesCommmon.objSalesH.CashierId;
                    this.CurrentSalesCommmon.objSalesH.SalesmanCode1 = this.CurrentSalesCommmon.objSalesH.CashierCode;
                    this.CurrentSalesCommmon.objSalesH.SalesmanName1 = this.CurrentSalesCommmon.objSalesH.CashierName;
                }

                // Only lines from ShareALLDisAmt(null) whose IsFree and IsTimesDK are both "0" are
                // kept. They drive the VIP discount sum, become the sale's detail list, and get
                // the same cashier-as-salesperson fill per line.
                List<SalesDetailMaster> lstTemdetail = ShareALLDisAmt(null).FindAll(p => p.IsFree.Equals("0") && p.IsTimesDK.Equals("0"));
                foreach (SalesDetailMaster model in lstTemdetail)
                {
                    if (string.IsNullOrEmpty(model.SalespersonId) && SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                    {
                        model.SalespersonId = this.CurrentSalesCommmon.objSalesH.CashierId;
                        model.SalespersonCode = this.CurrentSalesCommmon.objSalesH.CashierCode;
                        model.SalespersonName = this.CurrentSalesCommmon.objSalesH.CashierName;
                    }
                }

                // Per-unit VIP discount times quantity, summed and rounded to two places with
                // Decimal.Round's default banker's rounding. For example, 0.333×3 + 1.5×2 = 3.999
                // becomes 4.00, and an exact 2.125 becomes 2.12.
                this.CurrentSalesCommmon.objSalesH.VIPDiscAmt = Decimal.Round(lstTemdetail.Sum(p => p.VIPDiscAmt * p.SalesQty), 2);
                // Single-item discount total is the single-line discount plus the all-free value.
                CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt = SingleDiscountAmt + ALLFreeValue;

                //整单折扣金额=全单折扣金额+总单折扣金额+手工折扣
                CurrentSalesCommmon.objSalesH.FullOrderTTLDiscAmt = FullMarkdownAmt + FullOrderDiscountAmt + TTLDiscAmt;
                // The rounding amount is taken from the active row list in only four modes; other
                // modes leave RoundAmt unchanged here.
                if (cashType == CashType.TableType)
                {
                    CurrentSalesCommmon.objSalesH.RoundAmt = frmMainData.ucSalesRowList1.RoundAmt;
                }
                else if (cashType == CashType.HGridType)
                {
                    CurrentSalesCommmon.objSalesH.RoundAmt = this.G_SalesHGrid.RoundAmt;
                }
                else if (cashType == CashType.TableMsType)
                {
                    CurrentSalesCommmon.objSalesH.RoundAmt = FrmMs.UcMsSalesRowList.RoundAmt;
                }
                else if (cashType == CashType.TableSmType)
                {
                    CurrentSalesCommmon.objSalesH.RoundAmt = FrmSmExt.UcSalesRowList.RoundAmt;
                }
                this.CurrentSalesCommmon.objSalesH.DiscountAmt = TTLDiscAmt;
                this.CurrentSalesCommmon.lstSalesDetail = lstTemdetail;
                // The header now refers to the same list instance, so payments added to
                // lstSalesPay later also show here as long as the field is not replaced.
                this.CurrentSalesCommmon.lstSalesPay = lstSalesPay;
            }
        }

        private void btnFacePay_Click(object sender, EventArgs e)
        {
            #region 数据验证

            // An empty or unparsable amount stops the click with a message before any payment
            // request is built.
            string strPayVal = this.txtPayValue.Text.Trim();
            decimal decPayValue = 0;
            if (!string.IsNullOrEmpty(strPayVal))
            {
                if (!decimal.TryParse(strPayVal, out decPayValue))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的金额.", "付款");
                    return;
                }

                // Rounded to two places before the comparison; for example, 10.005 becomes 10.00
                // under banker's rounding and passes when 10.00 is due.
                decPayValue = Decimal.Round(decPayValue, 2);
                //如果支付金额大于需要支付的金额
                if (decPayValue > TTLFactPayAmt)
                {
                    DrasaRiaMessageBox.ShowMsg("仅允许现金支付找零,其它支付金额不能大于应收金额.", "付款");
                    txtPayValue.Text = TTLFactPayAmt.ToString();
                    return;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的金额.", "付款");
                return;
            }
            #endregion

            // The double-screen setting picks both the screen index sent ("2" or "1") and whether
            // the payment runs through FrmFaceTwo or a direct API call.
            bool isDouble = SysConfig.GetInstance().IsDoubleScreen;
            WXpayFaceMaster payface = new WXpayFaceMaster();
            payface.store_id = POSId;
            payface.storeCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            payface.store_name = SysConfig.GetInstance().G_StoreInfo.StoreName;
            payface.PayWay = SysConfig.GetInstance().SysINIData.FacePayChannl;
            // The sales header Id becomes the order number, tying the face payment to this sale.
            payface.order_no = this.CurrentSalesCommmon.objSalesH.Id;
            payface.amt = decPayValue;//付款金额
            payface.screen_index = isDouble ? "2" : "1";
            payface.InternetIP = SysConfig.GetInstance().strPayInternetIp;
            payface.PayIP = SysConfig.GetInstance().strPayIp;

            // The payment method is looked up by the configured face-pay channel; if none is
            // found, the click ends before any money is requested.
            PaymentMaster currentPayment = SysConfig.GetInstance().GetPaymentByCache(payface.PayWay);
            if (currentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("该支付方式禁止销售"));
                return;
            }
            Pay.WXPayfaceBLL.WXPayfaceAPI.ReturnPayMaster returnPayface = new Pay.WXPayfaceBLL.WXPayfaceAPI.ReturnPayMaster();

            if (isDouble)
            {
                // The second-screen dialog performs the payment itself; its ReturnPay is inspected
                // only when the dialog closes with OK, and any other result does nothing.
                using (FrmFaceTwo frmTwo = new FrmFaceTwo(payface))
                {
                    frmTwo.StartPosition = FormStartPosition.CenterScreen;
                    frmTwo.ShowDialog();
                    if (frmTwo.DialogResult == DialogResult.OK)
                    {
                        //支付成功
                        Pay.WXPayfaceBLL.WXPayfaceAPI.ReturnPayMaster payFaceReturn = frmTwo.ReturnPay;
                        // Success requires returnCode "SUCCESS", ignoring case. The payment line
                        // then records the transaction_id and the validated amount under the
                        // cached payment method.
                        if (payFaceReturn != null && string.Compare(payFaceReturn.returnCode, "SUCCESS", true) == 0)
                        {
                            DrasaRia.ItemManage.Entity.SalesPayMaster model = AddSalesPay(payFaceReturn.transaction_id, string.Empty, currentPayment.PayName + "刷脸完成订单支付", "微信", decPayValue, currentPayment);
                            if (lstSalesPay != null && lstSalesPay.Count >= 1)
                            {
                                model.LineNo = lstSalesPay.Count + 1;
                            }
                            else
                            {
                                model.LineNo = 1;
                            }
                            lstSalesPay.Add(model);
                            // If saving fails, the handler returns with the form still open and
                            // IsSalesOk unchanged; only a successful save sets OK and closes the
                            // form.
                            if (!SaveSalesData())
                            {
                                return;
                            }
                            IsSalesOk = true;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            string returnCode = payFaceReturn != null ? payFaceReturn.returnCode : string.Empty;
                            string returnMsg = payFaceReturn != null ? payFaceReturn.returnMessage : "接口无返回信息";
                            // SCAN_PAYMENT hands control to the OK button's handler with
                            // CurrentPayment set to this payment method instead of recording a
                            // payment here.
                            if (returnCode != null && string.Compare(returnCode, "SCAN_PAYMENT", true) == 0)
                            {
                                this.CurrentPayment = currentPayment;
                                this.btnOK.PerformClick();
                                return;
                            }
                            else if (string.Compare(returnCode, "USER_CANCEL", true) == 0)
                            {
                                return;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("刷脸支付失败,错误码:{0},错误描述:{1}", returnCode, returnMsg));

                            }
                        }
                    }
                }
            }
            else
            {
                // Single-screen path: the request is made directly and the handler waits for its
                // result. The outcome then goes through the same SUCCESS, SCAN_PAYMENT,
                // USER_CANCEL and error handling as the dialog path.
                returnPayface = Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.WXPayFaceExtend(payface);
                if (returnPayface != null && string.Compare(returnPayface.returnCode, "SUCCESS", true) == 0)
                {
                    DrasaRia.ItemManage.Entity.SalesPayMaster model = AddSalesPay(returnPayface.transaction_id, string.Empty, currentPayment.PayName + "刷脸完成订单支付", "微信", decPayValue, currentPayment);
                    if (lstSalesPay != null && lstSalesPay.Count >= 1)
                    {
                        model.LineNo = lstSalesPay.Count + 1;
                    }
                    else
                    {
                        model.LineNo = 1;
                    }
                    lstSalesPay.Add(model);
                    if (!SaveSalesData())
                    {
                        return;
                    }
                    IsSalesOk = true;
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    string returnCode = returnPayface != null ? returnPayface.returnCode : string.Empty;
                    string returnMsg = returnPayface != null ? returnPayface.returnMessage : "接口无返回信息";
                    if (returnCode != null && string.Compare(returnCode, "SCAN_PAYMENT", true) == 0)
                    {
                        this.CurrentPayment = currentPayment;
                        this.btnOK.PerformClick();
                        return;
                    }
                    else if (string.Compare(returnCode, "USER_CANCEL", true) == 0)
                    {
                        return;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("刷脸支付失败,错误码:{0},错误描述:{1}", returnCode, returnMsg));
                        return;
                    }

                }
            }
        }

        #region 二维码演示

        private void lklFace_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens FrmMainScreen modally and topmost so it stays above the payment form until it
            // is closed.
            using (FrmMainScreen frm = new FrmMainScreen())
            {
                frm.TopMost = true;
                frm.ShowDialog();
            }
        }


        #endregion
    }
}
