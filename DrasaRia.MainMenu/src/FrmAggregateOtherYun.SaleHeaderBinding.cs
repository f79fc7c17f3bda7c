/*
 * Drives the search and refresh buttons of this query form and shows the header of one selected
 * sale. The search handler checks the date range, then routes to one loader per selected tab and
 * resets that tab's pager to page one. Refresh reruns the current tab's loader without those
 * checks. BindSalesHData reads the form's pay rows (salesPays) and the given sale, fills the
 * header labels, and decides from the mix of pay methods whether the void/return button is
 * enabled. It also records stored-value or online-payment details in form fields for later refund
 * steps. The form fields salesPays and isVoidSales must be set before it is called, and
 * GetIsChargHuankuan supplies the recharge and repayment flags it uses.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using TextBoxWatermark;
using DrasaRia.TData;
using System.Drawing;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.BLL;
using System.Data;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Linq;
using System.Net.NetworkInformation;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 整合其它云
    /// </summary>
    public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
    {
        #region 重构退货二维码
        /// <summary>
        /// Routes a search to the loader of the selected tab. Tab 4 is handled first, with the
        /// untrimmed keyword, so it runs before the date-range check.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string keyword;
            if (this.tabControl.SelectedIndex == 4)
            {
                keyword = this.txtKeyword.Text;
                AbnormalData(keyword);
                return;
            }
            // Only the date parts are compared, so a start and end on the same day always pass
            // whatever their times.
            if (DateTime.Compare(dtpStartTime.Value.Date, dtpEndTime.Value.Date) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间");
                return;
            }
            if (this.tabControl.SelectedIndex == 0)
            {
                // Resets the sales pager so a new search starts from the first page of the new
                // results.
                this.pagerControl4.PageIndex = 1;
                keyword = this.txtKeyword.Text.Trim();
                // CompareDate with 1 rejects ranges longer than one month, as the message states.
                if (DrasaRia.Common.Utils.CompareDate(dtpStartTime.Text, dtpEndTime.Text, 1))
                {
                    DrasaRiaMessageBox.ShowMsg("开始时间与结束时间的时间差不能超过一个月");
                    return;
                }
                // The return-quantity columns of the detail grid are hidden for a plain sales
                // search.
                this.dgvDetail.Columns["AllowReturnQty"].Visible = false;
                this.dgvDetail.Columns["ReturnQty"].Visible = false;
                Bind();
                return;
            }
            if (this.tabControl.SelectedIndex == 1)
            {

                // TradeType is compared with "sv" ignoring case. In both branches the handover
                // pager is reset and reprint is shown; "sv" stores load through BindSvHandover and
                // other stores through LoadHandoverData.
                if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    this.btnRePrint.Visible = true;
                    this.pagerControl5.PageIndex = 1;
                    BindSvHandover();
                }
                else
                {
                    this.btnRePrint.Visible = true;
                    pagerControl5.PageIndex = 1;
                    LoadHandoverData(false);
                }


                return;
            }
            if (this.tabControl.SelectedIndex == 2)
            {
                this.btnRePrint.Visible = true;
                this.pagerControl2.PageIndex = 1;
                SearchRechargeData();
                return;
            }
            if (this.tabControl.SelectedIndex == 3)
            {

                // Tab 3 loads only for "sv" stores; for other trade types the search does nothing.
                if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    BindOrderSheet();
                }


                return;
            }
            else if (this.tabControl.SelectedIndex == 4)
            {

                if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    GetPromoterRecord();
                }


                return;
            }
            else if (this.tabControl.SelectedIndex == 5)
            {

                // On tab 5, "sv" stores get the day-end handover and other stores get the order
                // sheet.
                if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    GetHandOverDayEnd();
                }
                else
                {
                    BindOrderSheet();
                }


                return;
            }
            else if (this.tabControl.SelectedIndex == 6)
            {
                // Tab 6 has no return of its own and simply reaches the end of the method; no
                // pager is reset here.
                GetConsumeCustTimes();
            }
            else if (this.tabControl.SelectedIndex == 7)
            {

                GetHandOverDayEnd();


                return;
            }
            else
            {
                // Every other index, including any tab beyond 7, goes to the times-card search
                // with pager 3 reset to page one.
                this.btnRePrint.Visible = true;
                this.pagerControl3.PageIndex = 1;
                SearchCustTimesData();
                return;
            }
        }

        /// <summary>
        /// Reruns the current tab's loader, keeping the current page and skipping the date checks.
        /// Tabs 0 to 2 are matched by index and the rest by tab page object. Tab 1 always calls
        /// LoadHandoverData, whatever the trade type, unlike the search button.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedIndex == 0)
            {
                var keyword = this.txtKeyword.Text.Trim();
                Bind();
            }
            else if (this.tabControl.SelectedIndex == 1)
            {
                LoadHandoverData(false);
            }
            else if (this.tabControl.SelectedIndex == 2)
            {
                SearchRechargeData();
            }
            else if (this.tabControl.SelectedTab == tabPage6)
            {
                BindOrderSheet();
            }
            else if (this.tabControl.SelectedTab == tabPage7)
            {
                GetPromoterRecord();
            }
            else if (this.tabControl.SelectedTab == tabPage8)
            {
                GetHandOverDayEnd();
            }
            else if (this.tabControl.SelectedTab == tabPage9)
            {
                GetConsumeCustTimes();
            }
            else
            {

                SearchCustTimesData();
            }
        }

        /// <summary>
        /// 绑定销售单数据，并按支付方式设置退款按钮状态
        /// </summary>
        /// <param name="obj"></param>
        private void BindSalesHData(DrasaRia.API.sales obj)
        {
            // Resets the per-sale refund state so nothing carries over from the previously shown
            // sale; the branches below set only the fields that apply.
            isVIPPay = false;
            thisTimeVIPPoint = 0.00M;
            thisTimeVIPPayAmt = 0.00M;
            isOnlinePay = false;
            OnlinePayCode = "";
            OnlinePayAmt = 0.00M;
            OnlinePayOrderId = "";
            OnlinePayName = "";

            string strPayType = "";
            if (salesPays != null)
            {
                // Builds one "Name:amount;" entry per pay row, for example two rows give
                // "现金:10.00;储值卡:5.00;".
                List<SalesPayMaster> lstSalesPayMaster = SetSalesPay(salesPays);
                if (lstSalesPayMaster != null)
                {
                    foreach (SalesPayMaster paytype in lstSalesPayMaster)
                    {
                        strPayType += paytype.PayName + ":" + paytype.PayAmt.ToString("N2") + ";";
                    }
                    if (!string.IsNullOrEmpty(strPayType))
                    {
                        string[] arraySalesPay = strPayType.Split(';');
                        // Every entry ends with ';', so Split yields one more element than there
                        // are pay rows: the two-row example gives 3. So payNumber 3 means two pay
                        // rows and payNumber above 2 means at least two. When there are no pay
                        // rows, payNumber is not assigned and keeps its previous value.
                        payNumber = arraySalesPay.Length;
                    }
                    // These rows are searched below by pay code to get amounts, transaction ids
                    // and remarks.
                    lstSalesPays = lstSalesPayMaster;
                }
            }
            // The labels are cleared first so that a null sale leaves an empty header.
            lblCustCode.Text = string.Empty;
            lblNumber.Text = string.Empty;
            lblAmt.Text = string.Empty;
            lblPhone.Text = string.Empty;
            lblAddress.Text = string.Empty;
            lblSalesmanName2.Text = string.Empty;
            lblSalesTime.Text = string.Empty;
            if (obj != null)
            {
                lblCustCode.Text = string.Format("会员:{1}({0}) ", obj.custCode, obj.custName);
                lblNumber.Text = "共: " + Math.Abs(obj.salesQty) + "件";
                if (obj.changeAmt != 0.00M)
                {
                    // Paid and change are appended after payNumber was counted, and at the end of
                    // the string, so the first entries still name pay methods. Example: salesAmt
                    // 95 and changeAmt 5 add "实收:100.00;找零:5".
                    strPayType += string.Format("实收:{0};", (DrasaRia.TData.DataParse.GetDecimal(obj.changeAmt) + obj.salesAmt).ToString("N2")) +
                    string.Format("找零:{0}", obj.changeAmt);
                }

                // When no pay rows were built, the server's payInfo text is shown instead.
                lblAmt.Text = "金额: " + DrasaRia.SysConfig.GetInstance().paySymbol + obj.salesAmt.ToString("N2") + "(" + (strPayType == "" ? obj.payInfo : strPayType) + ")";

                // The phone number is masked when CustTelHidden is "1".
                if (DrasaRia.SysConfig.GetInstance().G_CustPointConfig.CustTelHidden == "1")
                {
                    string custPhone = DrasaRia.Common.Utils.GetHideCustPhone(obj.custPhone, "1");
                    lblPhone.Text = "电话: " + custPhone;
                }
                else
                {
                    lblPhone.Text = "电话: " + obj.custPhone;
                }
                string salesmanName1 = "";
                if (!string.IsNullOrEmpty(obj.salesmanName1))
                {
                    salesmanName1 = "导购员:" + obj.salesmanName1;
                }
                lblAddress.Text = "地址: " + obj.custAddr;
                // The delivery label is shown only when the sale carries a value for it.
                if (!string.IsNullOrEmpty(obj.salesmanName2))
                {
                    lblSalesmanName2.Visible = true;
                    lblSalesmanName2.Text = "配运方式: " + obj.salesmanName2;
                }
                else
                {
                    lblSalesmanName2.Visible = false;
                }

                lblSalesTime.Text = "销售时间: " + obj.salesTime;
                // The return's original number takes precedence over the void's original number;
                // the salesman text is appended in all three cases.
                if (obj.returnSalesNo != null && obj.returnSalesNo != "")
                {
                    lblRemark.Text = "备注:" + obj.remark + "原单号:" + obj.returnSalesNo + "  " + salesmanName1;
                }
                else if (obj.voidSalesNo != null && obj.voidSalesNo != "")
                {
                    lblRemark.Text = "备注:" + obj.remark + "  原单号:" + obj.voidSalesNo + "  " + salesmanName1;
                }
                else
                {
                    lblRemark.Text = "备注:" + obj.remark + "  " + salesmanName1;
                }
            }
            if (obj != null && !string.IsNullOrEmpty(obj.id))
            {
                // A null point list is treated as a failed detail call. The return and void
                // buttons are disabled and grayed, an error is logged, and the method returns
                // before charge info, the void decision and the state label.
                lstPointBouns = GetPointBonusList(obj.id);
                if (lstPointBouns != null)
                {
                    // Sums the ledger entries whose type is non-empty and not "PC". Example: a
                    // type "S" entry of 10 and a "PC" entry of 3 show "积分:10"; a total of zero
                    // shows the label with no number.
                    decimal thisTimePoint = lstPointBouns.posCustpointledgerList
                          .FindAll(p => !string.IsNullOrEmpty(p.pointType) && p.pointType != "PC").Sum(p => p.pointValue);
                    if (thisTimePoint != 0.00M)
                    {
                        lblAmt.Text += " 积分:" + thisTimePoint;
                    }
                    else
                    {
                        lblAmt.Text += " 积分:";
                    }
                }
                else
                {
                    this.btnReturnAll.Enabled = false;
                    this.btnReturnAll.BackColor = Color.Gray;

                    this.btnReturn.Enabled = false;
                    this.btnReturn.BackColor = Color.Gray;

                    this.btnVoidSales.Enabled = false;
                    this.btnVoidSales.BackColor = Color.Gray;
                    DrasaRia.TLog.Log.SaveLogByError("查询销售单信息接口异常:/order/posSalesh/thirdDetails");
                    return;
                }
            }

            //会员充值
            DrasaRia.API.ReturnChargInfo returnChargInfo = null;
            if (obj != null)
            {
                // Looked up by sale number. A null result leaves isCustCharge and
                // AllowReturnAccount at their previous values.
                returnChargInfo = GetIsChargHuankuan(obj.salesNo);
            }
            if (returnChargInfo != null)
            {
                isCustCharge = returnChargInfo.isCharge;
                if (returnChargInfo.isHuankuan)
                {
                    // AllowReturnAccount follows isHuankuan and is used below to block voiding
                    // on-account sales.
                    AllowReturnAccount = true;
                }
                else
                {
                    AllowReturnAccount = false;
                }
            }

            //退款显示逻辑
            //支付明细有两条或大于两条
            if (payNumber > 2)
            {
                // The button is decided only when isVoidSales is set; otherwise its state is left
                // as it was.
                if (isVoidSales)
                {

                    #region 判断支付方式
                    SalesPayMaster lstSpayMaster = new SalesPayMaster();

                    // payNumber 3 means exactly two pay rows. The coupon amount comes from the
                    // PayAmt of the first row GetYHJAmt returns, and is 0 when there are no rows.
                    if (payNumber == 3)
                    {
                        //判断是否含有优惠卷
                        DataSet dataSetYHJ = SalesPayBLL.GetInstance().GetYHJAmt(obj.id);
                        decimal YHJAmt = 0.00M;
                        if (dataSetYHJ != null && dataSetYHJ.Tables[0].Rows.Count > 0)
                        {
                            YHJAmt = DrasaRia.TData.DataParse.GetDecimal(dataSetYHJ.Tables[0].Rows[0]["PayAmt"]);
                        }

                        // The two pay names come from the first two "Name:amount" entries.
                        string[] strpayTypeAraay = strPayType.Split(';');

                        string[] arrayPayType1 = strpayTypeAraay[0].Split(':');
                        string[] arrayPayType2 = strpayTypeAraay[1].Split(':');

                        // Cash plus coupon is voidable only when a coupon amount above zero was
                        // found.
                        if (YHJAmt > 0 && ((arrayPayType1[0] == "现金" && arrayPayType2[0] == "优惠券") || (arrayPayType1[0] == "优惠券" && arrayPayType2[0] == "现金")))
                        {
                            this.btnVoidSales.Enabled = true;
                            this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                        }
                        //是现金和储值卡组合
                        else if (((arrayPayType1[0] == "现金" && arrayPayType2[0] == "储值卡") || (arrayPayType1[0] == "储值卡" && arrayPayType2[0] == "现金")))
                        {
                            isVIPPay = true;
                            // For cash plus stored-value card, the card amount is taken from the
                            // pay row with code "AD" and isVIPPay marks the sale for a card
                            // refund.
                            thisTimeVIPPayAmt = lstSalesPays.Find(p => p.PayCode == "AD").PayAmt;
                            this.btnVoidSales.Enabled = true;
                            this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                        }
                        //除掉现金和赊账的支付方式一样
                        else if (arrayPayType1[0] != arrayPayType2[0])
                        {
                            var payNameOne = arrayPayType1[0].ToString();
                            var payNameTwo = arrayPayType2[0].ToString();
                            #region 3个结果集
                            // YY and YE hold non-online, non-system methods named like the first
                            // and second pay. Both and Two hold online system methods named like
                            // the first and second pay.
                            var payListPaymentMasterYY = DrasaRia.SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameOne && p.OnlinePay == "0" && p.IsSys != 1);
                            var payListPaymentMasterYE = DrasaRia.SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameTwo && p.OnlinePay == "0" && p.IsSys != 1);
                            var payListPaymentMasterBoth = DrasaRia.SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameOne && p.OnlinePay == "1" && p.IsSys == 1);
                            var payListPaymentMasterTwo = DrasaRia.SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameTwo && p.OnlinePay == "1" && p.IsSys == 1);
                            #endregion

                            //包含现金支付 （现金+赊账）
                            if ((payNameOne == "现金" && payListPaymentMasterYE != null && payListPaymentMasterYE.Count > 0) || (payNameTwo == "现金" && payListPaymentMasterYY != null && payListPaymentMasterYY.Count > 0) ||
                                (payListPaymentMasterYE != null && payListPaymentMasterYE.Count > 0 && payListPaymentMasterYY != null && payListPaymentMasterYY.Count > 0))
                            {
                                this.btnVoidSales.Enabled = true;
                                this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");

                            }
                            //包含储值卡 （储值卡+赊账）
                            else if ((payNameOne == "储值卡" && payListPaymentMasterYE != null && payListPaymentMasterYE.Count > 0) || (payNameTwo == "储值卡" && payListPaymentMasterYY != null && payListPaymentMasterYY.Count > 0))
                            {
                                // A stored-value card with a non-online method is voidable as a
                                // card refund, using the "AD" row's amount.
                                isVIPPay = true;
                                thisTimeVIPPayAmt = lstSalesPays.Find(p => p.PayCode == "AD").PayAmt;
                                this.btnVoidSales.Enabled = true;
                                this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                            }
                            //包含扫码（扫码+现金）
                            else if ((payNameOne == "现金" && payListPaymentMasterTwo != null && payListPaymentMasterTwo.Count > 0) || (payNameTwo == "现金" && payListPaymentMasterBoth != null && payListPaymentMasterBoth.Count > 0) ||
                                (payListPaymentMasterYE != null && payListPaymentMasterYE.Count > 0 && payListPaymentMasterBoth != null && payListPaymentMasterBoth.Count > 0) ||
                                (payListPaymentMasterYY != null && payListPaymentMasterYY.Count > 0 && payListPaymentMasterTwo != null && payListPaymentMasterTwo.Count > 0))
                            {
                                isOnlinePay = true;
                                if (payListPaymentMasterBoth != null && payListPaymentMasterBoth.Count > 0)
                                {
                                    OnlinePayCode = payListPaymentMasterBoth[0].PayCode;
                                    SalesPayMaster lstpayCode = lstSalesPays.Find(p => p.PayCode == OnlinePayCode);
                                    OnlinePayOrderId = lstpayCode.PayTransId;
                                    Define3 = lstpayCode.LklRemark;
                                    OnlinePayAmt = lstpayCode.PayAmt;
                                    // this.strPayType is the form field, not the local string
                                    // built above; it receives the pay row's Define1.
                                    this.strPayType = lstpayCode.Define1;
                                    OnlinePayName = lstpayCode.PayName;
                                }
                                else if (payListPaymentMasterTwo != null && payListPaymentMasterTwo.Count > 0)
                                {
                                    OnlinePayCode = payListPaymentMasterTwo[0].PayCode;
                                    SalesPayMaster lstpayCode = lstSalesPays.Find(p => p.PayCode == OnlinePayCode);
                                    OnlinePayOrderId = lstpayCode.PayTransId;
                                    OnlinePayAmt = lstpayCode.PayAmt;
                                    Define3 = lstpayCode.LklRemark;
                                    this.strPayType = lstpayCode.Define1;
                                    OnlinePayName = lstpayCode.PayName;
                                }
                                this.btnVoidSales.Enabled = true;
                                this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                            }
                            else
                            {
                                btnVoidSales.Enabled = false;
                                btnVoidSales.BackColor = Color.Gray;
                            }

                        }
                    }
                    else if (lstSalesPays != null && lstSalesPays.Count >= 3 && multiplePayCodeShown(lstSalesPays, true, out lstSpayMaster) >= 3)
                    {
                        //此处是3条或3条以上
                        this.btnVoidSales.Enabled = true;
                        if (lstSpayMaster != null && !string.IsNullOrEmpty(lstSpayMaster.PayCode))
                        {
                            OnlinePayCode = lstSpayMaster.PayCode;
                            isOnlinePay = true;
                            OnlinePayOrderId = lstSpayMaster.PayTransId;
                            OnlinePayAmt = lstSpayMaster.PayAmt;
                            Define3 = lstSpayMaster.LklRemark;
                            this.strPayType = lstSpayMaster.Define1;
                            OnlinePayName = lstSpayMaster.PayName;
                        }
                    }
                    else if (strPayType.Contains("储值卡"))
                    {
                        this.btnVoidSales.Enabled = false;
                        this.btnVoidSales.BackColor = Color.Gray;
                    }

                    #endregion
                }
            }
            else
            {
                // This covers one pay row, no rows, or a payNumber left over from an earlier sale.
                if (isVoidSales)
                {
                    if (strPayType != "")
                    {
                        // Splitting on ':' puts the first pay name at index 0 and its amount, with
                        // the following ';', at index 1.
                        string[] typeArray = strPayType.Split(':');
                        if (typeArray[0] == "现金")
                        {
                            btnVoidSales.Enabled = true;
                            btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                        }
                        else if (typeArray[0] == "赊账")
                        {
                            // An on-account sale with a recorded repayment (AllowReturnAccount)
                            // cannot be voided; otherwise it can.
                            if (AllowReturnAccount)
                            {
                                btnVoidSales.Enabled = false;
                                btnVoidSales.BackColor = Color.Gray;
                            }
                            else
                            {
                                btnVoidSales.Enabled = true;
                                btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                            }
                        }
                        else
                        {
                            string payName = typeArray[0].ToString();
                            var payPaymentMaster = DrasaRia.SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payName && p.OnlinePay == "0" && p.IsSys != 1);
                            // A non-online custom method is voidable only when
                            // BaseIsReturnBookkeeping is on.
                            if (payPaymentMaster != null && payPaymentMaster.Count > 0 &&
                                DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseIsReturnBookkeeping)
                            {                         
                                this.btnVoidSales.Enabled = true;
                                this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                            }
                            else if (payNumber == 2 && typeArray[0] == "储值卡")
                            {
                                isVIPPay = true;
                                returnCost = DataParse.GetDecimal(typeArray[1].Trim(';'));
                                thisTimeVIPPayAmt = returnCost;
                                this.btnVoidSales.Enabled = true;
                                this.btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                            }
                        }
                    }
                    else
                    {
                        // With no pay entries at all, the sale cannot be voided.
                        btnVoidSales.Enabled = false;
                        btnVoidSales.BackColor = Color.Gray;
                    }
                }

            }

            if (obj != null)
            {
                // A cancelStatus of "1" overrides every other state; otherwise the label is set
                // only when the sale has items.
                if (obj.cancelStatus != "1")
                {
                    if (obj.items != null && obj.items.Count > 0)
                    {
                        if (obj.salesType == "S" || obj.salesType == "W")
                        {
                            // For sales types S and W, sold and returned quantities are totalled,
                            // with returned quantities parsed to the QtyNumber precision. Example:
                            // 3 sold and 1 returned shows "部分退货".
                            decimal salesQtyTotal = 0.00M;
                            decimal allReturnTotal = 0.00M;
                            obj.items.ForEach(p =>
                            {
                                salesQtyTotal += System.Convert.ToDecimal(p.salesQty);
                                allReturnTotal += (DrasaRia.TData.DataParse.GetDecimal(p.allReturnQty, DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                            }
                            );
                            // When the returned total exceeds the sold total, none of these
                            // branches runs and the label keeps its previous text.
                            if (allReturnTotal != 0.00M && allReturnTotal == salesQtyTotal)
                            {
                                lblState.Visible = true;
                                lblState.Text = "已退货";
                            }
                            else if (allReturnTotal != 0.00M && allReturnTotal < salesQtyTotal)
                            {
                                lblState.Visible = true;
                                lblState.Text = "部分退货";
                            }
                            else if (allReturnTotal == 0.00M)
                            {
                                lblState.Visible = false;
                                lblState.Text = "";
                            }
                        }
                        else if (obj.salesType == "R")
                        {
                            // Type R is shown as returned and type V as a cancelled sale, without
                            // looking at quantities.
                            lblState.Visible = true;
                            lblState.Text = "已退货";
                        }
                        else if (obj.salesType == "V")
                        {
                            lblState.Visible = true;
                            lblState.Text = "取消单";
                        }
                    }
                }
                else
                {
                    lblState.Visible = true;
                    lblState.Text = "已取消单据";
                }
            }

        }




        /// <summary>
        /// 获取会员消费状态是否充值和退款
        /// </summary>
        /// <param name="tranNo"></param>
        /// <returns></returns>
        private DrasaRia.API.ReturnChargInfo GetIsChargHuankuan(string tranNo)
        {
            // Asks the item service whether the sale involved a member recharge and an account
            // repayment, and decodes the answer into ReturnChargInfo.
            DrasaRia.ResultModel<DrasaRia.API.ResultComDataBinDing> resultModel = null;
            resultModel = DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().GetIsChargHuankuan(tranNo);
            // A non-empty error message is shown to the user and null is returned.
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
                return null;
            }
            else if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
            {
                DrasaRia.API.ResultComDataBinDing resultModelData = resultModel.Data;
                var jsonFile = new DrasaRia.Common.JsonFile<DrasaRia.API.ReturnChargInfo>();
                // The payload's data string is deserialized from JSON into the form field
                // chargInfo.
                chargInfo = jsonFile.GetInstanceByStr(resultModelData.data);

            }
            // Returns the field, so when the call neither reports an error nor returns code "0",
            // the value from an earlier call comes back.
            return chargInfo;
        }

        #endregion
    }
}
