/*
 * Handles two payment-form buttons: choosing a member customer and applying a whole-order discount
 * or price change. Customer selection is refused once a customer is set, payment lines exist, or
 * the sales header already carries an order discount. In fast-food mode outside "BtnPos", the
 * chosen customer is pushed into the pending order, which is saved locally or remotely before
 * amounts are refreshed; other modes only store the customer and show coupon tips. The discount
 * handler checks head-office control and staff authority, then gathers totals from whichever row
 * list matches cashType. It opens FrmDiscount, rounds the result, and writes the discount into the
 * sales header and logs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;

using OpenCvSharp;
using Newtonsoft.Json;


using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage;
using DrasaRia.ManageUI;
using DrasaRia.Report;
using DrasaRia.Common;
using ZXing;
using ZXing.Common;
using DrasaRia.API;
using DrasaRia.MainMenu.Properties;
using DrasaRia.CustManageUI;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// 正在开始支付
        /// </summary>
        private bool PayIsBegin { get; set; }

        /// <summary>
        /// 用于判断是否因为错误需要初始化等操作
        /// </summary>
        private bool IsError { get; set; }

        private bool PayIsCust { get; set; }

        /// <summary>
        /// IsCustPay is reset before the guards run, so a refused click also leaves it false, even
        /// when a customer was selected earlier.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            IsCustPay = false;
            if (SelectedCustomer != null)
            {
                DrasaRiaMessageBox.ShowMsg("已经选择会员不允许修改.", "会员");
                return;
            }
            if (lstSalesPay != null && lstSalesPay.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("已经开始支付不允许选择会员,请退出付款界面;\r\n再点付款按钮先选会员再选择支付.", "会员");
                return;
            }
            // Any nonzero header discount blocks selection, negative values included, so a
            // whole-order price change made before payment forces the cashier back to the item
            // screen.
            if (CurrentSalesCommmon.objSalesH.DiscountAmt!=decimal.Zero)
            {
                DrasaRiaMessageBox.ShowMsg("必须在整单改价前选择会员,请返回商品界面重新操作！.", "会员");
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.CustVoice();
            }
            using (FrmCustSelect frmCustMaget = new FrmCustSelect(keyboard, AccessType.none))
            {
                frmCustMaget.RechargeType = RechargeType;
                frmCustMaget.StartPosition = FormStartPosition.CenterScreen;
                frmCustMaget.ShowDialog();
                if (frmCustMaget.DialogResult == DialogResult.OK)
                {
                    IsCustPay = true;
                    SelectedCustomer = frmCustMaget.SelectCustomer;
                    // Fast-food orders outside "BtnPos" are held as a pending order, so member
                    // data and the save go through CommonSales instead of only updating this form.
                    if (cashType == CashType.快餐 && JsMode != "BtnPos")
                    {
                        if (TableParam != null)
                        {
                            TableParam.SelectedCustomer = SelectedCustomer;
                        }
                        // Fetches member information for the pending order's detail lines before
                        // the order is saved.
                        CommonSales.GetCustInfoByCustCodeAPI(TableParam,TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList);
                        //挂单统一返回前保存一次挂单
                        if (CommonParam.GetInstance().TradeSVIsLocal)
                        {
                            // The save returns a new TableParam that replaces the field, which is
                            // why the following check tests it again for null.
                            TableParam = CommonSales.SaveSalesLocal(TableParam);
                        }
                        else
                        {
                            TableParam = CommonSales.SaveSales(TableParam);
                        }
                        if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                        {
                            // The order discount now comes from the saved pending order rather
                            // than from this form's own calculation.
                            TTLDiscAmt = TableParam.apiStoreTable.preSaleshDto.fullOrderTTLDiscAmt.GetDecimal();
                        }
                        // Refresh order matters: server amounts first, then the default payment,
                        // then the customer panel. SelectAll lets the next keystroke overwrite the
                        // amount, and the return skips CouponTip for this mode.
                        RefreshServerPayAmt();
                        //服务器计算金额
                        SelectDefaultPay();
                        RefreshCustInfo();
                        txtPayValue.Focus();
                        txtPayValue.SelectAll();
                        return;
                    }
                    // For all other modes the customer is only attached locally, and CouponTip
                    // runs after the customer panel is refreshed.
                    if (TableParam != null)
                    {
                        TableParam.SelectedCustomer = SelectedCustomer;
                    }
                    RefreshCustInfo();
                    CouponTip();
                }
                else
                {
                    // A cancelled dialog clears the customer in three places (form, global config
                    // and TableParam), so no stale member survives a cancel.
                    SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;
                    if (TableParam != null)
                    {
                        TableParam.SelectedCustomer = null;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a whole-order discount as a rate or a final amount and records the resulting
        /// discount on the sales header; the amount is worked out from the current mode's sales
        /// lines.
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // The StoreDisc flag in the linkage config lets head office forbid order discounts; a
            // null config allows them.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行优惠！", "总店控制");
                return;
            }          
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.UpPriceVoice();
            }
            int authorityvalue = 0;
            // A null or empty result for "TotalDiscount" ends the click silently; otherwise the
            // list is handed to the dialog and authorityvalue becomes 1.
            List<DictionaryEntry> lstResult = CommonSales.GetAuthority(base.StaffCode, "TotalDiscount");
            if (lstResult == null || lstResult.Count <= 0)
            {
                return;
            }
            authorityvalue = 1;
            // Only fast-food orders outside "BtnPos" may be discounted after payment lines exist;
            // every other mode refuses.
            if (!(cashType == CashType.快餐 && JsMode != "BtnPos"))
            {
                if (lstSalesPay != null && lstSalesPay.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("已开始支付不允许整单折扣.", "整单折扣");
                    return;
                }
            }
            // Each cashType branch below fills the sale total, the FullMarkdownAmt field, the
            // lines without member pricing, and the lines used for the lowest-price floor. A mode
            // matching no branch leaves the totals at zero and the lists null.
            decimal SumSalesAmt = 0.00M;
            decimal NoConvNoDicsAmt = 0.00M;
            List<SalesDetailMaster> allNoVIPlist = null;
            List<SalesDetailMaster> allInLowestList = null;
            //快餐  
            if (cashType == CashType.小票 || cashType == CashType.快餐 && JsMode == "BtnPos")
            {
                //计算能打折商品金额
                if (JsMode == "BtnPos")
                {
                    //非整单折扣已经折扣的金额
                    SumSalesAmt = TableParam.lstSalesDetail.Sum(p => p.SalesPrice * p.SalesQty);
                    // "BtnPos" computes the total as SalesPrice times SalesQty from TableParam,
                    // and lines with FixedFullOrgPrice contribute their FullMarkdownAmt, which is
                    // later taken out of the discountable amount.
                    FullMarkdownAmt = TableParam.lstSalesDetail.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                    // IsEnjoyVIPPrice equal to "0", compared case-insensitively, marks a line that
                    // is kept at full value when a percentage rate is applied.
                    allNoVIPlist = TableParam.lstSalesDetail.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                    allInLowestList = TableParam.lstSalesDetail;
                }
                else
                {
                    SumSalesAmt = frmMainData.ucSalesRowList1.ShopTTLSalesAmt;
                    FullMarkdownAmt = frmMainData.ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                    allNoVIPlist = frmMainData.ucSalesRowList1.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                    allInLowestList = frmMainData.ucSalesRowList1.SalesItemList;
                }
            }
            if (cashType == CashType.团购)
            {
                SumSalesAmt = G_SalesHGrid.ShopTTLSalesAmt;
                FullMarkdownAmt = G_SalesHGrid.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                allNoVIPlist = G_SalesHGrid.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                allInLowestList = G_SalesHGrid.SalesItemList;
            }
            if (cashType == CashType.净菜)
            {
                SumSalesAmt = FrmMs.UcMsSalesRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = FrmMs.UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                allNoVIPlist = FrmMs.UcMsSalesRowList.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                 allInLowestList = FrmMs.UcMsSalesRowList.SalesItemList;
            }
            if (cashType == CashType.快餐 && JsMode != "BtnPos")
            {
                // Fast-food orders outside "BtnPos" sum each line's SalesAmt directly instead of
                // multiplying price by quantity.
                SumSalesAmt = lstSalesDetail.Sum(p => p.SalesAmt);
                FullMarkdownAmt = lstSalesDetail.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                allNoVIPlist = lstSalesDetail.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                allInLowestList = lstSalesDetail;
            }
            if (cashType == CashType.生鲜)
            {
                SumSalesAmt = FrmFresh.UcFreshSalesRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = FrmFresh.UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                allNoVIPlist = FrmFresh.UcFreshSalesRowList.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                allInLowestList = FrmFresh.UcFreshSalesRowList.SalesItemList;
            }

            if (cashType == CashType.美业)
            {
                SumSalesAmt = FrmBeauty.UcBeautyRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = FrmBeauty.UcBeautyRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                allNoVIPlist = FrmBeauty.UcBeautyRowList.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                allInLowestList = FrmBeauty.UcBeautyRowList.SalesItemList;
            }

            if (cashType == CashType.零售扩展)
            {
                SumSalesAmt = FrmSmExt.UcSalesRowList.ShopTTLSalesAmt;
                FullMarkdownAmt = FrmSmExt.UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                allNoVIPlist = FrmSmExt.UcSalesRowList.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
                allInLowestList = FrmSmExt.UcSalesRowList.SalesItemList;
            }


            if (allNoVIPlist != null && allNoVIPlist.Count > 0)
            {
                 // The full-value part uses ShopSalesPrice times quantity, e.g. one line at 25.00
                 // with quantity 2 gives 50.00.
                 NoConvNoDicsAmt = allNoVIPlist.Sum(p => p.ShopSalesPrice * p.SalesQty);
            }
            //需打折的商品
            decimal NeedDicsSalesAmt = SumSalesAmt - FullMarkdownAmt;
            //最低价
            decimal LowestAmt = 0;
            // The floor is each line's lowestPrice times quantity, rounded to two places and
            // clamped at zero. For example, 3.333 × 3 = 9.999, which rounds to 10.00.
            if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice)
            {
                LowestAmt = decimal.Round(allInLowestList.Sum(p => p.lowestPrice * p.SalesQty), 2);
                if (LowestAmt < 0)
                {
                    LowestAmt = 0;
                }
            }
            using (FrmDiscount fmeWholePay = new FrmDiscount("整单折扣", NeedDicsSalesAmt, true, authorityvalue))
            {
                fmeWholePay.StartPosition = FormStartPosition.CenterParent;
                fmeWholePay.TTLNoDiscountValue = NoConvNoDicsAmt;
                fmeWholePay.DicAuthority = lstResult;
                fmeWholePay.LowestAmt = LowestAmt;
                fmeWholePay.ShowDialog();
                if (fmeWholePay.DialogResult == DialogResult.OK)
                {
                    this.FullOrderDis = fmeWholePay.FullOrderDis;
                    // IsDiscountAmt 0 or 2 means ReturnValue is already the amount to pay; any
                    // other value treats it as a percentage rate.
                    if (fmeWholePay.IsDiscountAmt == 0 || fmeWholePay.IsDiscountAmt == 2)
                    {
                        //折扣后的金额
                        TTLFactPayAmt = fmeWholePay.ReturnValue;
                    }
                    else
                    {
                        DisRoundType = fmeWholePay.DisRoundType;
                        DisRate = fmeWholePay.ReturnValue;
                        this.DicAuthority = fmeWholePay.DicAuthority;
                        // Only the member-priced part is scaled. For example, NeedDicsSalesAmt
                        // 200, NoConvNoDicsAmt 50 and rate 80 give 150 × 0.8 + 50 = 170.00.
                        TTLFactPayAmt = decimal.Round((NeedDicsSalesAmt - NoConvNoDicsAmt) * (fmeWholePay.ReturnValue / 100) + NoConvNoDicsAmt, 2);
                        String strFactPayAmt = TTLFactPayAmt.ToString();
                        // Rounding works on the decimal string; 取商品顺序 leaves the rounded value
                        // untouched.
                        if (this.DisRoundType != RoundType.取商品顺序)
                        {
                            if (strFactPayAmt.Contains("."))
                            {
                                if (this.DisRoundType == RoundType.四舍五入)
                                {
                                    string[] amtParts = strFactPayAmt.Split(new char[] { '.' });
                                    string strTmb = amtParts[1];
                                    // Despite the name, this moves down to a half step. For
                                    // example, 123.78 becomes 123.5 and 123.40 becomes 123, and a
                                    // fraction that rounds to 0.00 is truncated to the integer.
                                    decimal Value = decimal.Round(decimal.Parse("0." + strTmb), 2);
                                    if (Value > 0)
                                    {
                                        if (Value >= 0.5M)
                                        {
                                            TTLFactPayAmt = decimal.Parse(amtParts[0]) + 0.5M;
                                        }
                                        else
                                        {
                                            TTLFactPayAmt = decimal.Parse(amtParts[0]);
                                        }
                                    }
                                    else
                                    {
                                        TTLFactPayAmt = decimal.Truncate(decimal.Parse(strFactPayAmt));
                                    }
                                }

                                else if (this.DisRoundType == RoundType.整数)
                                {

                                    // Drops the fraction, e.g. 170.90 becomes 170.
                                    TTLFactPayAmt = decimal.Truncate(decimal.Parse(strFactPayAmt));
                                }
                                else if (this.DisRoundType == RoundType.一位)
                                {
                                    // Keeps one decimal by truncation: 12.39 becomes 123.9, then
                                    // 123, then 12.3.
                                    TTLFactPayAmt = decimal.Truncate(decimal.Parse(strFactPayAmt) * 10) / 10;
                                }
                                else
                                {
                                    // Any other rounding type keeps the two-place value as parsed.
                                    TTLFactPayAmt = decimal.Parse(strFactPayAmt);
                                }
                            }
                            else
                            {
                                TTLFactPayAmt = decimal.Parse(strFactPayAmt);
                            }
                        }
                    }
                    //针对单据支付后金额小于预结账金额
                    if (cashType == CashType.快餐 && JsMode == "BtnBill")
                    {
                        if (TableParam != null)
                        {
                            if (TableParam.apiStoreTable != null)
                            {
                              
                                if (TableParam.apiStoreTable.preSaleshDto != null)
                                {
                                    if (TableParam.apiStoreTable.preAmt > 0)
                                    {
                                        DisLaterPayAmt = CommonSales.GetRoundValue(TTLFactPayAmt);
                                        if (TableParam.apiStoreTable.preAmt <= DisLaterPayAmt)
                                        {
                                            IsPreAmtBigSalesAmt = true;
                                        }
                                        else
                                        {
                                            IsPreAmtBigSalesAmt = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The discount is derived from the final rounded pay amount, e.g. 200 − 170 =
                    // 30.00, so both values share the same rounding.
                    TTLFactPayAmt = CommonSales.GetRoundValue(TTLFactPayAmt);
                    TTLDiscAmt = CommonSales.GetRoundValue(decimal.Round((NeedDicsSalesAmt - TTLFactPayAmt), 2));
                    // Both header discount fields receive the same value, and the nonzero
                    // DiscountAmt is what later blocks member selection in btnCustomer_Click.
                    CurrentSalesCommmon.objSalesH.DiscountAmt = TTLDiscAmt;
                    CurrentSalesCommmon.objSalesH.fwDiscountAmt = TTLDiscAmt;
                    String detailLog = string.Format("收银员:{0},整单改价优惠{1}", base.StaffCode, TTLDiscAmt);
                    // Operation code "11" records the discount with the original amount and the
                    // authorizer. The authorizer is then cleared so the next operation does not
                    // inherit it.
                    DailyOperateLog.SaveOpeLog("11", detailLog + ",原金额:" + NeedDicsSalesAmt, null, strauthorizer);
                    TLog.Log.SaveLogByBusiness(detailLog + ",授权人:" + strauthorizer);
                    strauthorizer = string.Empty;
                    ShowPayInfo(allInLowestList, NeedDicsSalesAmt);
                    //20211125 适配横屏
                    if (SysConfig.G_frmHorizontalScreen != null)
                    {
                        // The horizontal-screen form, when open, is refreshed with the same lines
                        // and pay amount.
                        SysConfig.G_frmHorizontalScreen.TabHeghitSwit(allInLowestList, TTLFactPayAmt);
                    }
                    // A negative discount means the entered amount exceeds the discountable total;
                    // the cashier is only warned and the values stay applied.
                    if (TTLDiscAmt<0)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前整单优惠|抹零金额大于零!请注意!!", "收银提示");
                    }
                }
            }
        }
    }
}
