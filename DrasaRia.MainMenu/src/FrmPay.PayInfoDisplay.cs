/*
 * Fills the payment form's amount labels, pre-fills the pay-value box and builds the
 * payment-method buttons. ShowPayInfo totals the sales lines, sets the labels and calls
 * SetTxtPayValue to pick the default amount. SetTxtPayValue goes through GetCustBalance and
 * RoundCustPay when a member's account payment is current, and through GetDefPayAmt otherwise. All
 * of these read and change shared form state such as RemainderPayAmt, IsAdPay, IsCustPay and the
 * singleton CommonParam.IsADPay flag, calling CalcCustPayAmt after each flag change. ShowPayment
 * filters a deep copy of the configured payment list and creates up to four F-key buttons with
 * cached images.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using System.Drawing;
using System.Linq;
using DrasaRia.ItemManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.CustManage;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.Device;
using DrasaRia.API;
using DrasaRia.StockManage;
using DrasaRia.TControl;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 支付窗体
    /// </summary>
    public partial class FrmPay : BaseForm
    {
        #region 属性

        /// <summary>
        /// 显示支付信息
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="nShopTTLSalesAmt"></param>
        private void ShowPayInfo(List<SalesDetailMaster> lstSales, decimal nShopTTLSalesAmt)
        {
            string strTTLSalesAmt = string.Empty;
            decimal nShopSalesAmt = 0;
            // A reservation-sync bill takes its goods amount straight from SVTotalAmt; every other
            // case sums the lines below.
            if (cashType == CashType.DBAfter && JsMode == "BtnBill")//预约同步单
            {
                nShopSalesAmt = SVTotalAmt;
            }
            else
            {
                lstSales.ForEach(p =>
                {
                    // Each line is rounded on its own before summing, so the total is a sum of
                    // rounded lines. For example, price 3.335 × qty 1 gives 3.34 here, or 3.33
                    // after the floor below when no-rounding is configured.
                    decimal nShopSalesAmt1 = decimal.Round(p.RetailPrice * p.SalesQty, 2, MidpointRounding.AwayFromZero);
                    if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.不四舍五入)
                    {
                        nShopSalesAmt1 = Math.Floor(p.RetailPrice * p.SalesQty * 100) / 100;
                    }
                    nShopSalesAmt += nShopSalesAmt1;
                });

            }
            // Addition and dish amounts are summed across all lines and then rounded to three
            // places, unlike the per-line goods amounts.
            decimal addAmt = decimal.Round(lstSales.Sum(p => p.AdditionAmt), 3);
            decimal dicAmt = decimal.Round(lstSales.Sum(p => p.DicItemAmt), 3);
            decimal dbAmt = 0;
            // The DBAmt column only counts toward the total in Mrts mode.
            if (cashType == CashType.Mrts)
            {
                dbAmt = decimal.Round(lstSales.Sum(p => DataParse.GetDecimal(p.DBAmt)), 3);
            }

            // Example: goods 100.00, additions 5.00, dish 2.50 and DB 0 give 107.50, shown as
            // "107.50" with N2 grouping.
            decimal ttlSalesAmt = nShopSalesAmt + addAmt + dicAmt + dbAmt;
            strTTLSalesAmt = ttlSalesAmt.ToString("N2");

            lblTTLSalesAmt.Text = strTTLSalesAmt;//消费金额
            lblPayableAmt.Text = TTLFactPayAmt.ToString("N2");//优惠后消费总额
            SetWaitPayValue((RemainderPayAmt).ToString("N2"));//还需支付

            // The handler is detached so the text set by SetTxtPayValue does not run
            // txtPayValue_TextChanged. It is attached again right after, so the later assignments
            // to txtPayValue.Text in the reservation branch do raise it.
            txtPayValue.TextChanged -= txtPayValue_TextChanged;
            // Focus is placed on the box before SetTxtPayValue, which also focuses it and selects
            // all of its text.
            ActiveControl = txtPayValue;
            SetTxtPayValue();
            txtPayValue.TextChanged += txtPayValue_TextChanged;

            decimal alldisAmt = 0;
            // In reservation-sync mode the discount is worked out from the prepaid amount (preAmt)
            // and DisLaterPayAmt. Every other mode uses ALLDiscountValue as it is.
            if (cashType == CashType.DBAfter && JsMode == "BtnBill")
            {
                // This branch applies only when a prepaid amount exists, is positive and is below
                // the consumption total.
                if (TableParam != null && TableParam.apiStoreTable != null
                    && TableParam.apiStoreTable.preSaleshDto != null
                    && TableParam.apiStoreTable.preAmt > 0
                    && TableParam.apiStoreTable.preAmt < DataParse.GetDecimal(strTTLSalesAmt))
                {

                    if (DisLaterPayAmt > 0 && DisLaterPayAmt < DataParse.GetDecimal(strTTLSalesAmt))
                    {
                        // Example: total 200.00 and DisLaterPayAmt 180 give a discount of 20.
                        alldisAmt = Math.Abs(DisLaterPayAmt - DataParse.GetDecimal(strTTLSalesAmt));//实收-消费
                    }
                    else if (DisLaterPayAmt > 0 && DisLaterPayAmt > DataParse.GetDecimal(strTTLSalesAmt))
                    {
                        alldisAmt = (DataParse.GetDecimal(strTTLSalesAmt) - DisLaterPayAmt);//优惠金额
                    }
                    else if (DisLaterPayAmt > 0 && DisLaterPayAmt == DataParse.GetDecimal(strTTLSalesAmt))
                    {
                        alldisAmt = 0;//优惠金额
                    }
                    else
                    {
                        // With no positive DisLaterPayAmt, the discount is what remains after the
                        // payable amount and the prepayment. For example, 200 − 120 − 50 gives 30.
                        alldisAmt = DataParse.GetDecimal(strTTLSalesAmt) - TTLFactPayAmt - DataParse.GetDecimal(TableParam.apiStoreTable.preAmt);//优惠金额
                    }
                }
                else
                {
                    // With no usable prepayment, the discount is the consumption total minus the
                    // payable amount after discounts.
                    alldisAmt = DataParse.GetDecimal(strTTLSalesAmt) - TTLFactPayAmt;//优惠金额
                }
                // When the prepayment is larger than the consumption total, the pay box is preset
                // to the whole prepaid amount.
                if (TableParam != null && TableParam.apiStoreTable != null
                    && TableParam.apiStoreTable.preSaleshDto != null
                    && TableParam.apiStoreTable.preAmt > 0
                    && TableParam.apiStoreTable.preAmt > DataParse.GetDecimal(strTTLSalesAmt))
                {
                    txtPayValue.Text = DataParse.GetDecimal(TableParam.apiStoreTable.preAmt).ToString();
                }
                // This block runs after the one above and can overwrite its value. It presets the
                // box from how DisLaterPayAmt compares with preAmt.
                if (TableParam != null && TableParam.apiStoreTable != null
                    && TableParam.apiStoreTable.preSaleshDto != null
                    && TableParam.apiStoreTable.preAmt > 0 && DisLaterPayAmt > 0)
                {
                    if (DisLaterPayAmt < TableParam.apiStoreTable.preAmt)
                    {
                        txtPayValue.Text = DataParse.GetDecimal(TableParam.apiStoreTable.preAmt).ToString();
                    }
                    else if (DisLaterPayAmt > TableParam.apiStoreTable.preAmt)
                    {
                        // Example: DisLaterPayAmt 180 and preAmt 50 preset the box to 130.
                        txtPayValue.Text = (DisLaterPayAmt - DataParse.GetDecimal(TableParam.apiStoreTable.preAmt)).ToString();
                    }
                    else
                    {
                        txtPayValue.Text = "0";
                    }
                }
            }
            else
            {
                alldisAmt = ALLDiscountValue;
            }

            // The header shows the computed discount as title, padding and amount (see
            // GetAllDisAmtToString).
            this.tPanel1.HeaderText = GetAllDisAmtToString(alldisAmt);
            lblSingleDisCountAmt.Text = SingleDiscountAmt.ToString("N2");//商品优惠金额
            // The whole-order part of the discount is the total discount with the item-level
            // discount taken out.
            lblTTLDiscount.Text = (ALLDiscountValue - SingleDiscountAmt).ToString("N2");//整单优惠金额
            lblRoundAmt.Text = TTLRoundAmt.ToString("N2");
            lblCtDisAmt.Text = TTLCtDisAmt.ToString("N2");

            // Screen updates go to a background thread, so a slow serial customer display does not
            // hold up the form. Any exception there is swallowed.
            if (DrasaRia.SysConfig.G_SecondScreenConfig.IsOenScreen || DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                var asy = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    try
                    {
                        // Which secondary-screen target gets the transfer data depends only on
                        // cashType. Modes not listed update no secondary window.
                        if (cashType == CashType.Take)
                        {
                            frmMainData.Secondary(CommonSales.GetTransferData(TTLFactPayAmt, alldisAmt, ShopOrPay.Pay, TTLRoundAmt, SelectedCustomer, "0.000"));
                        }
                        if (cashType == CashType.Smart)
                        {
                            FrmSmExt.Secondary(CommonSales.GetTransferData(TTLFactPayAmt, alldisAmt, ShopOrPay.Pay, TTLRoundAmt, SelectedCustomer, "0.000"));
                        }
                        if (cashType == CashType.Eat)
                        {
                            CommonSales.RefreshSecondScreen(G_SalesHGrid, "0.000", 0, cashType, CommonSales.GetTransferData(TTLFactPayAmt, alldisAmt, ShopOrPay.Pay, TTLRoundAmt, SelectedCustomer, "0.000"));
                        }
                        if (cashType == CashType.Mrts)
                        {
                            FrmMs.ShowSecondary(CommonSales.GetTransferData(TTLFactPayAmt, alldisAmt, ShopOrPay.Pay, TTLRoundAmt, SelectedCustomer, "0.000"));
                        }
                        if (cashType == CashType.Fresh)
                        {
                            FrmFresh.ShowSecondary(CommonSales.GetTransferData(TTLFactPayAmt, alldisAmt, ShopOrPay.Pay, TTLRoundAmt, SelectedCustomer, "0.000"));
                        }
                        // The serial customer display gets the remaining amount to pay, using the
                        // configured port and baud rate.
                        if (DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
                        {
                            CustomerDisplayUtil.Show(DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort, DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate, ShowType.等待用户支付, RemainderPayAmt.ToString("N2"));
                        }
                    }
                    catch
                    {
                    }
                }));
                // As a background thread it does not keep the process alive after the form closes.
                asy.IsBackground = true;
                asy.Start();
            }
        }

        /// <summary>
        /// 重设txt值
        /// </summary>
        private void SetTxtPayValue()
        {
            // The default is the remaining amount. It stays that way when a customer is selected
            // but nothing remains or PaybyCust is set.
            decimal payValue = RemainderPayAmt;
            if (SelectedCustomer != null)
            {
                if (RemainderPayAmt > 0 && !CommonParam.GetInstance().PaybyCust)
                {
                    // The member-account path is taken only when the currently chosen payment is
                    // the ADPayCode method. Any other method falls through to GetDefPayAmt.
                    if (CurrentPayment != null && CurrentPayment.PayCode.Equals(SysConfig.ADPayCode))
                    {
                        //有选择会员，并且会员余额足够支付时，判断是否默认选中会员账户付款
                        if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.会员账户配置有效 && !CommonParam.GetInstance().IsADPay && !IsAdPay && SelectedCustomer.ttlUseRecharge >= RemainderPayAmt)
                        {
                            // The account is auto-selected only once: both IsADPay flags must be
                            // off and the recharge balance must cover the remainder.
                            // CalcCustPayAmt then recomputes RemainderPayAmt, which is read again.
                            CommonParam.GetInstance().IsADPay = true;
                            CalcCustPayAmt();

                            payValue = RemainderPayAmt;
                        }
                        decimal RemainAmt, GwkAmt, RechargeAmt, FreePayAmt;
                        string StrErrMsg;
                        List<CustCardPay> listCardPays;
                        // This fills the spendable balance (RemainAmt) and the card payment lines
                        // for the current payValue.
                        GetCustBalance(out RemainAmt, out GwkAmt, out RechargeAmt, out FreePayAmt, out StrErrMsg, out listCardPays, payValue);

                        if (RemainAmt > 0 && listCardPays != null && listCardPays.Count > 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.会员账户配置有效 && CommonParam.GetInstance().IsADPay)
                            {
                                // If the balance cannot cover the full payable amount,
                                // auto-selection is undone. Setting the form's IsAdPay to true
                                // keeps the check above from selecting the account again on the
                                // next call.
                                if (RemainAmt < TTLFactPayAmt)
                                {
                                    //设置为false，默认非AD
                                    //IsAdPay为true，不选中AD。
                                    CommonParam.GetInstance().IsADPay = false;
                                    IsAdPay = true;
                                    CalcCustPayAmt();

                                    payValue = RemainderPayAmt;
                                }
                            }
                            else
                            {
                                string ttlPayAmt = TTLFactPayAmt.ToString();
                                decimal nPayValue = RemainAmt;
                                // The fractional-digit handling applies only when the balance is
                                // short, the amount's text has a decimal point and the total
                                // exceeds 1. Otherwise the whole balance becomes the pay value.
                                if (RemainAmt < TTLFactPayAmt && ttlPayAmt.Contains(".") && TTLFactPayAmt > 1)//如果余额小于总金额，并且金额有小数。
                                {
                                    // With the balance button already shown and no split
                                    // requested, the balance is used as it is, without rounding.
                                    if (this.BtnPayAll.Visible && !IsCustPay) { payValue = RemainAmt; }//如果面值余额查询按钮可见并且不进行分摊，则不进行格式化操作
                                    else if (!this.BtnPayAll.Visible)
                                    {
                                        //如果按钮不可见，说明接口返回余额小于应扣总额
                                        RoundCustPay(ref payValue, RemainAmt, ttlPayAmt, ref nPayValue, true);
                                    }
                                    //泰国定制：三位小数的商品选择余额支付的时候，金额只能到小数点后两位，差额自动差异调整
                                    else if (IsCustPay)
                                    {
                                        // With the button visible and IsCustPay set, rounding runs
                                        // in split mode, which clears IsCustPay when no payment
                                        // has been recorded yet.
                                        RoundCustPay(ref payValue, RemainAmt, ttlPayAmt, ref nPayValue, false);
                                    }
                                }
                                else
                                {
                                    payValue = RemainAmt;
                                }
                            }
                        }
                    }
                    else
                    {
                        payValue = GetDefPayAmt(payValue);
                    }
                }
            }
            else
            {
                payValue = GetDefPayAmt(payValue);
            }

            // Whatever path was taken, the result is shown with two decimals and selected so
            // typing replaces it.
            txtPayValue.Text = payValue.ToString("N2");
            txtPayValue.Focus();
            txtPayValue.SelectAll();
        }

        /// <summary>
        /// 泰国的小数位问题
        /// </summary>
        /// <param name="payValue"></param>
        /// <param name="nPayValue"></param>
        /// <param name="ttlPayAmt"></param>
        /// <param name="roundAmt"></param>
        /// <param name="ctlOrVar"></param>
        private void RoundCustPay(ref decimal payValue, decimal nPayValue, string ttlPayAmt, ref decimal roundAmt, bool ctlOrVar)
        {
            // The payable amount's text is split at '.', and only its fractional part is used.
            // Text without exactly one '.' leaves both ref values unchanged.
            string[] tmpNum = ttlPayAmt.Split('.');
            if (tmpNum.Length == 2)
            {
                // The fraction is rounded to two places with the default midpoint-to-even rule.
                // For example, "105.375" gives 0.375, which becomes 0.38.
                decimal fraction = decimal.Round(decimal.Parse("0." + tmpNum[1]), 2);
                if (fraction > 0)
                {
                    // The pay value becomes the smaller of that fraction and the balance. Example:
                    // balance 50 and fraction 0.38 give 0.38, while balance 0.20 gives 0.20.
                    if (fraction >= nPayValue)
                    {
                        roundAmt = nPayValue;
                    }
                    else
                    {
                        roundAmt = fraction;
                    }
                    payValue = roundAmt;
                    // Only before any payment has been added does the mode flag change what comes
                    // next: true shows the balance button, false turns off splitting.
                    if (lstSalesPay == null || lstSalesPay.Count == 0)
                    {
                        if (ctlOrVar)
                            this.BtnPayAll.Visible = true;//面值余额按钮可见
                        if (!ctlOrVar)
                            IsCustPay = false;//不进行分摊
                    }
                }
                else
                {
                    // A fraction that rounds to zero, such as "105.004", leaves the full balance
                    // as the pay value.
                    payValue = nPayValue;
                }
            }
        }

        /// <summary>
        /// 默认金额
        /// </summary>
        /// <param name="payValue"></param>
        /// <returns></returns>
        private decimal GetDefPayAmt(decimal payValue)
        {
            //默认金额
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.会员账户配置有效 && CommonParam.GetInstance().IsADPay)
            {
                //如果上一次结算ad账户支付了，但是这一次结算不需要了，还原回来
                CommonParam.GetInstance().IsADPay = false;
                // Leaving the member account this time clears the flag and recalculates, so
                // RemainderPayAmt below reflects non-account payment.
                CalcCustPayAmt();
            }
            // A configured default amount is capped at what remains. Example: default 100 with
            // 35.50 remaining gives 35.50, and default 20 gives 20. A zero default means pay the
            // full remainder.
            if (CurrentPayment != null && CurrentPayment.defPayAmt != 0)
            {
                decimal defPay = CurrentPayment.defPayAmt;
                if (defPay >= RemainderPayAmt)
                {
                    payValue = RemainderPayAmt;
                }
                else
                {
                    payValue = defPay;
                }
            }
            else
            {
                payValue = RemainderPayAmt;
            }
            return payValue;
        }
        /// <summary>
        /// 获取会员金额信息
        /// </summary>
        /// <param name="nPayOutValue"></param>
        /// <param name="nGwkAmt"></param>
        /// <param name="nRechargeAmt"></param>
        /// <param name="nFreePayAmt"></param>
        /// <param name="strMsg"></param>
        /// <param name="lstDicPay"></param>
        /// <param name="payInValue"></param>
        private void GetCustBalance(out decimal nPayOutValue, out decimal nGwkAmt, out decimal nRechargeAmt, out decimal nFreePayAmt, out string strMsg, out List<CustCardPay> lstDicPay, decimal payInValue)
        {
            // All outputs and MainCustPayAmt are reset first, so an empty or failed lookup leaves
            // zeros and a null card list.
            MainCustPayAmt = 0;
            nPayOutValue = 0.00M;
            nGwkAmt = 0.00M;
            nRechargeAmt = 0.00M;
            nFreePayAmt = 0.00M;
            strMsg = "";
            lstDicPay = null;
            // Only non-free lines that are not times-deduction ('0' in both flags) are offered to
            // the balance calculation. They come after ShareALLDisAmt spreads the whole-order
            // discount.
            List<SalesDetailMaster> lstSalesDetail = ShareALLDisAmt(null).FindAll(p => p.IsFree.Equals("0") && p.IsTimesDK.Equals("0"));
            // The check for a gift-card payment method matches PayCode without regard to case
            // against the unfiltered configured list.
            bool isHasGWPay = orgLstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.GWKPayCode, true) == 0) == null ? false : true;
            CommonSales.GetCustBalance(SelectedCustomer, lstSalesDetail, isHasGWPay, payInValue, lstPayCust, ref nPayOutValue, ref nGwkAmt, ref nRechargeAmt, ref nFreePayAmt, ref strMsg, ref lstDicPay);
            // MainCustPayAmt keeps only the selected member's own payable part, before other
            // customers' amounts are added.
            MainCustPayAmt = nPayOutValue;
            if (lstPayCust != null && lstPayCust.Count > 0 && SelectedCustomer != null && SelectedCustomer.custCode != null)
            {
                // The returned payable amount includes every extra customer's custPayAmt when
                // extra paying customers exist.
                nPayOutValue = nPayOutValue + lstPayCust.Sum(p => p.custPayAmt);
            }
        }

        /// <summary>
        /// 获取整单优惠文字
        /// </summary>
        /// <param name="allDis"></param>
        /// <returns></returns>
        private string GetAllDisAmtToString(decimal allDis)
        {
            string discountTitle = "整单优惠";
            int length = 4;
            int totalLength = 25;
            // Padding keeps the title plus spaces plus amount at 29 characters after the title.
            // For example, "12.50" (length 5) gets 24 spaces and "0.00" gets 25.
            string strAllDis = allDis.ToString("N2");
            int strLength = strAllDis.Length;
            int sub = 0;
            if (strLength >= length)
            {
                sub = strLength - length;
                totalLength -= sub;
            }
            else
            {
                sub = length - strLength;
                totalLength += sub;
            }
            string lv = "";
            for (int i = 0; i < totalLength; i++)
            {
                lv += " ";
            }

            return discountTitle + lv + strAllDis;
        }

        #endregion

        #region 付款界面

        /// <summary>
        /// 显示付款界面
        /// </summary>
        private void ShowPayment()
        {
            // The configured list is shared, so filtering works on a deep copy and the config list
            // is left untouched.
            orgLstPayment = SysConfig.GetInstance().G_LstPayment;
            //初始化显示支付方式
            lstPayment = CommonClone.ObjClone<List<PaymentMaster>>.DeepClone(orgLstPayment);
            //隐藏和假删除支付方式= 1 会被过滤掉
            lstPayment.RemoveAll(p => p.IsHidden.Equals(1) && p.PayCode != "PC");
            // When SalesMode is false, methods with AllowReturn "0", PC and the ADMD method are
            // removed. In sales mode only SZHK is removed.
            if (!SalesMode)
            {
                lstPayment.RemoveAll(p => p.AllowReturn == "0" || p.PayCode == "PC" || p.PayCode.Equals(SysConfig.ADMDPayCode));
            }
            else { lstPayment.RemoveAll(p => p.PayCode == "SZHK"); }
            // Without a store system code, methods SZ, YDJ and SZHK are removed.
            if (lstPayment != null && SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                lstPayment.RemoveAll(p => p.PayCode.Equals("SZ") || p.PayCode.Equals("YDJ") || p.PayCode.Equals("SZHK"));
            }
            // A trade type of "sv", matched without regard to case, also drops YDJ, SZHK, YHJ and
            // PC.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                lstPayment.RemoveAll(p => p.PayCode.Equals("YDJ") || p.PayCode.Equals("SZHK") || p.PayCode.Equals("YHJ") || p.PayCode.Equals("PC"));
            }
            if (!SalesMode && lstPayment != null && SelectedCustomer == null)
            {
                lstPayment.RemoveAll(p => p.PayCode.Equals("AD"));
            }
            // With fewer than five methods left, all of them fit on the F1–F4 buttons, so the
            // "other" button and its F5 label are hidden.
            if (lstPayment != null && lstPayment.Count < 5)
            {
                this.btnOther.Visible = false;
                lblF5.Visible = false;
            }
            else
            {
                buttons.Add(btnOther);
            }
            // Pay-method images are cached in the config singleton, keyed by PayCode, so bitmaps
            // load from disk only once.
            if (SysConfig.GetInstance().PayImgList == null)
            {
                SysConfig.GetInstance().PayImgList = new List<ItemImage>();
            }
            // Only the first four remaining methods get buttons. The button's Tag carries the
            // PayCode and its Name the method Id, which PayClick can use.
            for (int i = 0; lstPayment != null && i < lstPayment.Count && i < 4; i++)
            {
                PaymentMaster objPay = lstPayment[i];
                if (objPay != null)
                {
                    TButton button = new TButton();
                    buttons.Add(button);
                    button.Name = objPay.Id;
                    button.Tag = objPay.PayCode;

                    button.BackColor = Color.White;
                    button.FlatStyle = FlatStyle.Flat;
                    button.Click += PayClick;
                    button.Location = new System.Drawing.Point(4, 4);
                    button.Size = new System.Drawing.Size(50, 44);
                    button.Dock = DockStyle.Fill;
                    button.UseVisualStyleBackColor = false;
                    if (i == 0)
                    {
                        lblF1.Visible = true;
                        button.KeyCode = Keys.F1;
                        button.Text = objPay.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        lblF2.Visible = true;
                        button.KeyCode = Keys.F2;
                        button.Text = objPay.PayName + Environment.NewLine;
                    }
                    else if (i == 2)
                    {
                        lblF3.Visible = true;
                        button.KeyCode = Keys.F3;
                        button.Text = objPay.PayName + Environment.NewLine;
                    }
                    else if (i == 3)
                    {
                        lblF4.Visible = true;
                        button.KeyCode = Keys.F4;
                        button.Text = objPay.PayName + Environment.NewLine;
                    }
                    else if (i == 4)
                    {
                        lblF5.Visible = true;
                        button.KeyCode = Keys.F5;
                        button.Text = objPay.PayName + Environment.NewLine;
                    }

                    //根据支付方式加载对应的图片信息
                    ItemImage itemImage = SysConfig.GetInstance().PayImgList.FirstOrDefault(p => p.ItemCode == objPay.PayCode);
                    if (itemImage != null)
                    {
                        button.Text = string.Empty;
                        button.BackgroundImage = itemImage.Img;
                        button.FlatAppearance.BorderSize = 0;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.BackColor = base.TransparencyKey;
                    }
                    else
                    {
                        string filename = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", objPay.PayCode));

                        if (!string.IsNullOrEmpty(filename))
                        {
                            Bitmap temImg = new Bitmap(filename);
                            SysConfig.GetInstance().PayImgList.Add(new ItemImage { ItemCode = objPay.PayCode, Img = temImg });

                            button.Text = string.Empty;
                            button.BackgroundImage = temImg;
                            button.FlatAppearance.BorderSize = 0;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.BackColor = base.TransparencyKey;
                        }
                        else
                        {
                            button.Font = new Font("Microsoft JhengHei", 13F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                            button.TextAlign = ContentAlignment.MiddleCenter;

                            button.FlatAppearance.BorderSize = 0;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.BackColor = base.TransparencyKey;
                            //填充默认的类型
                            ItemImage itemDefImage = SysConfig.GetInstance().PayImgList.FirstOrDefault(p => p.ItemCode == "aibaopay");
                            if (itemDefImage != null)
                            {
                                button.BackgroundImage = itemDefImage.Img;
                            }
                            else
                            {
                                filename = Utils.GetFilePath("icon/PayPic/payType_bg.png");

                                if (!string.IsNullOrEmpty(filename))
                                {
                                    Bitmap defTemImg = new Bitmap(filename);
                                    SysConfig.GetInstance().PayImgList.Add(new ItemImage { ItemCode = "aibaopay", Img = defTemImg });
                                    button.BackgroundImage = defTemImg;
                                }
                            }
                        }
                    }
                    if (i <= 4)
                    {
                        // Each button goes into row 0 of the layout, in the column equal to its
                        // position.
                        this.tableLayoutPanel1.Controls.Add(button, i, 0);
                    }
                    else
                    {
                        this.tableLayoutPanel1.Controls.Add(button, i - 5, 1);
                    }
                }
            }
        }
        #endregion
    }
}
