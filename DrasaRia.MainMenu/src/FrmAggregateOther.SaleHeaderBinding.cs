/*
 * Shows sales, handover, recharge, times-card and other records on a tabbed query form, and loads
 * one sale's header into labels while working out whether that sale may be voided. btnSearch_Click
 * and btnRefresh_Click send the chosen tab to its loader method. BindSalesHData reloads the full
 * sale by Id and builds a "name:amount;" payment summary. The number of entries in that summary
 * picks the branch that enables or disables btnVoidSales. Along the way it fills form fields
 * (isVIPPay, thisTimeVIPPayAmt, isOnlinePay, OnlinePayCode, OnlinePayOrderId, OnlinePayAmt,
 * Define3, strPayType, AllowReturnAccount), which the void and return actions can then read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TextBoxWatermark;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.TBLog;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Pay;
using System.Linq;
using System.Net.Http;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        /// <summary>
        /// Sends the search to the loader for the selected tab. Most tabs are chosen by
        /// SelectedIndex, but two are chosen by their Tag text ("12" and "13"). The Tag checks run
        /// only after indexes 0, 1, 2, 5 and 6 have failed to match.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Tab 4 treats the keyword box as a sale time and skips the date-range check below.
            if (tabControl.SelectedIndex == 4)
            {
                var saleTime = this.txtKeyword.Text;
                AbnormalData(saleTime);
            }
            else
            {
                // Only the date parts are compared, so a start of 10:00 and an end of 09:00 on the
                // same day still pass.
                if (DateTime.Compare(dtpStartTime.Value.Date, dtpEndTime.Value.Date) > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间");
                    return;
                }

                if (tabControl.SelectedIndex == 0)
                {
                    // Each search resets its tab's pager to page 1, so a new filter never opens on
                    // a page that may no longer exist.
                    pagerControl4.PageIndex = 1;
                    //客户端编号， 单据号
                    var q = this.txtKeyword.Text.Trim();

                    // Tab 0 brings back the return, void and reprint buttons and the
                    // return-quantity columns before it loads sales.
                    this.btnReturnAll.Visible = true;
                    this.btnReturn.Visible = true;
                    this.btnVoidSales.Visible = true;
                    this.btnRePrint.Visible = true;

                    this.dgvDetail.Columns["AllowReturnQty"].Visible = true;
                    this.dgvDetail.Columns["ReturnQty"].Visible = true;
                    this.SearchData();
                }
                else if (tabControl.SelectedIndex == 1)
                {
                    pagerControl5.PageIndex = 1;
                    //交接班

                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        // The "sv" trade type is compared without regard to case and uses its own
                        // handover binding.
                        BindSvHandover();
                    }
                    else
                    {
                        LoadHandoverData(false);
                    }
                }
                else if (tabControl.SelectedIndex == 2)
                {
                    pagerControl2.PageIndex = 1;
                    //充值
                    this.SearchRechargeData();
                }
                else if (tabControl.SelectedIndex == 5)
                {
                    //销售员
                    this.GetPromoterRecord();
                }
                else if (tabControl.SelectedIndex == 6)
                {
                    //日结表
                    this.GetHandOverDayEnd();
                }
                else if (tabControl.SelectedTab.Tag.ToString() == "12")
                {
                    // The tab tagged "12" loads sale items and does not reset any pager.
                    this.LoadSaleItemData();
                }
                else if (tabControl.SelectedTab.Tag.ToString() == "13")
                {
                    //退货审批
                    QueryExtItem();
                }
                else
                {
                    // Any tab not matched above (for example index 3) falls through to the
                    // times-card search.
                    pagerControl3.PageIndex = 1;
                    //次数卡
                    this.SearchCustTimesData();
                }
            }
        }

        /// <summary>
        /// Reloads the selected tab without resetting any pager index, so the user stays on the
        /// current page. Unlike search, it always calls LoadHandoverData(false) for tab 1, without
        /// checking the trade type. It sends index 7 to the consumed times-card query. Indexes 3 to
        /// 6 fall to the times-card search.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            //刷新数据
            if (tabControl.SelectedIndex == 0)
            {
                //客户端编号， 单据号
                var q = this.txtKeyword.Text.Trim();

                this.SearchData();
            }
            else if (tabControl.SelectedIndex == 1)
            {
                LoadHandoverData(false);
            }
            else if (tabControl.SelectedIndex == 2)
            {
                //充值
                this.SearchRechargeData();
            }
            else if (tabControl.SelectedIndex == 7)
            {
                //消费次数卡
                GetConsumeCustTimes();
            }
            else
            {
                //次数卡
                this.SearchCustTimesData();
            }
        }

        /// <summary>
        /// 绑定销售单到界面
        /// </summary>
        /// <param name="obj"></param>
        private void BindSalesHData(SalesHMaster obj)
        {
            // Clears the stored-value and online-pay state first, so values from the previously
            // shown sale cannot carry into this one's void.
            isVIPPay = false;
            thisTimeVIPPoint = 0;
            thisTimeVIPPayAmt = 0;

            isOnlinePay = false;
            OnlinePayCode = string.Empty;
            OnlinePayAmt = 0;
            OnlinePayOrderId = string.Empty;
            OnlinePayName = string.Empty;

            #region 支付方式
            string strPayInfo = "";

            // Reloads the full sale by Id to get its payment rows; the obj passed in supplies the
            // header fields shown below.
            SalesCommonMaster objSales = SalesCommonBLL.GetInstance().GetModelById(obj.Id, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            if (objSales != null && objSales.lstSalesPay != null)
            {
                foreach (var item in objSales.lstSalesPay)
                {
                    // Each payment adds one "name:amount;" entry, for example
                    // "现金:50.00;优惠券:10.00;".
                    strPayInfo += item.PayName + ":" + item.PayAmt.ToString("N2") + ";";
                }
                if (!string.IsNullOrEmpty(strPayInfo))
                {
                    // The trailing ';' leaves an empty last element, so payNumber is the number of
                    // payments plus one. One payment gives 2 and two payments give 3, and the
                    // branches below depend on this.
                    string[] arrPay = strPayInfo.Split(';');
                    payNumber = arrPay.Length;
                }

                // Keeps the payment rows so later lookups by PayCode can read transaction ids and
                // amounts.
                this.lstSalesPays = objSales.lstSalesPay;
            }

            #endregion

            this.lblCustCode.Text = string.Empty;
            this.lblNumber.Text = string.Empty;
            this.lblAmt.Text = string.Empty;
            this.lblPhone.Text = string.Empty;
            this.lblAddress.Text = string.Empty;
            this.lblSalesmanName2.Text = string.Empty;
            this.lblSalesTime.Text = string.Empty;

            if (obj != null)
            {
                if (!string.IsNullOrEmpty(obj.CustCode))
                {
                    // Shown as name followed by code in brackets; format argument {1} is the name
                    // and {0} is the code.
                    lblCustCode.Text = string.Format("会员:{1}({0}) ", obj.CustCode, obj.CustName);
                }
                else
                {
                    lblCustCode.Text = "会员:";
                }

                // Math.Abs keeps the count positive even when the sale quantity is stored as
                // negative.
                lblNumber.Text = "共: " + Math.Abs(obj.SalesQty) + "件";


                if (objSales.objSalesH.ChangeAmt != 0)
                {
                    // Actual received is the change plus the sale amount. For example, SalesAmt 95
                    // with change 5 gives 实收:100.00;找零:5. This is appended after payNumber was
                    // computed, so it does not change the count, and the first entry's pay name
                    // stays at the front for the checks below.
                    strPayInfo += string.Format("实收:{0};", (DataParse.GetDecimal(objSales.objSalesH.ChangeAmt) + obj.SalesAmt).ToString("N2")) + string.Format("找零:{0}", objSales.objSalesH.ChangeAmt);
                }

                this.lblAmt.Text = "金额: " + SysConfig.GetInstance().paySymbol + obj.SalesAmt.ToString("N2") + "(" + strPayInfo + ")";

                // The phone is masked through Utils.GetHideCustPhone only when the hide setting is
                // "1"; otherwise it is shown in full.
                if (SysConfig.GetInstance().G_CustPointConfig.CustTelHidden == "1")
                {
                    string ph = Utils.GetHideCustPhone(obj.CustPhone, SysConfig.GetInstance().G_CustPointConfig.CustTelHidden);
                    lblPhone.Text = "电话: " + ph;
                }
                else
                {
                    lblPhone.Text = "电话: " + obj.CustPhone;
                }

                string salemanName = "";
                if (!string.IsNullOrEmpty(obj.SalesmanName1))
                {
                    salemanName = "导购员:" + obj.SalesmanName1;
                }
                lblAddress.Text = "地址: " + obj.CustAddr;
                // The delivery-method label is hidden when SalesmanName2 is empty, so no bare
                // caption is left showing.
                if (!string.IsNullOrEmpty(obj.SalesmanName2))
				{
                    lblSalesmanName2.Visible = true;
                    lblSalesmanName2.Text = "配运方式:" + obj.SalesmanName2;
				}
                else
                {
                    lblSalesmanName2.Visible = false;
                }
                lblSalesTime.Text = "销售时间: " + obj.SalesTime;
                string smanName = obj.SalesmanCode2;
                // The remark shows the original return number if there is one, otherwise the
                // original void number. For a plain sale it shows SalesmanCode2 next to the remark
                // instead.
                if (obj.ReturnSalesNo != null && obj.ReturnSalesNo != "")
                {
                    lblRemark.Text = "备注:" + obj.Remark + "原单号:" + obj.ReturnSalesNo + "  " + salemanName;
                }
                else if (obj.VoidSalesNo != null && obj.VoidSalesNo != "")
                {
                    lblRemark.Text = "备注:" + obj.Remark + "  原单号:" + obj.VoidSalesNo + "  " + salemanName;
                }
                else
                {
                    lblRemark.Text = "备注:" + (string.IsNullOrEmpty(smanName) ? obj.Remark : obj.Remark + " " + smanName) + "  " + salemanName;
                }
            }

            //退货获得积分
            if (obj != null && !string.IsNullOrEmpty(obj.Id))
            {
                // Points recorded for this sale are kept in thisTimeVIPPoint. When they are zero,
                // the caption is still added with no value.
                decimal earnedPoints = PointLedgerBLL.GetInstance().GetPointValue(obj.Id);
                if (earnedPoints != 0)
                {
                    thisTimeVIPPoint = earnedPoints;
                    this.lblAmt.Text += " 积分:" + earnedPoints.ToString();
                }
                else
                {
                    this.lblAmt.Text += " 积分:";
                }
            }

            //设置退货状态值
            //1.设置赊账支付方式状态
            DataSet dsChargeMst = CustBLL.GetInstance().GetCustChargeLedger(obj.SalesNo);
            // Credit payment is detected by the "赊账" text inside the sale's PayInfo string.
            isCustCharge = obj.PayInfo.Contains("赊账");
            // Table 0 holds the credit ledger rows for this sales number and table 1 holds
            // repayments. A credit sale can be reversed only when ledger rows exist and no
            // repayment has been made.
            if (dsChargeMst != null && dsChargeMst.Tables != null && dsChargeMst.Tables[0] != null && dsChargeMst.Tables[0].Rows != null && dsChargeMst.Tables[0].Rows.Count > 0)
            {
                //是否已经还款
                if (dsChargeMst.Tables[1] != null && dsChargeMst.Tables[1].Rows != null && dsChargeMst.Tables[1].Rows.Count > 0)
                {
                    //已经还款了
                    AllowReturnAccount = false;
                }
                else
                {
                    AllowReturnAccount = true;
                }
            }
            else
            {
                AllowReturnAccount = false;
            }

            // This branch covers a single payment (payNumber 2). It changes the void button only
            // while isVoidSales is set.
            if (payNumber <= 2)
            {
                if (isVoidSales)
                {
                    List<SalesPayMaster> lsPayMaster = objSales.lstSalesPay;

                    if (!String.IsNullOrEmpty(strPayInfo))
                    {
                        // Splitting on ':' puts the first pay name in arrPay[0] and the text after
                        // it in arrPay[1]. For example, "储值卡:30.00;" gives "储值卡" and "30.00;".
                        string[] arrPay = strPayInfo.Split(':');
                        //现金可以作废
                        if (arrPay[0] == "现金")
                        {
                            this.btnVoidSales.Enabled = true;
                        }
                        //赊账退货
                        else if (arrPay[0] == "赊账")
                        {
                            if (AllowReturnAccount)
                            {
                                this.btnVoidSales.Enabled = true;
                            }
                            else
                            {
                                this.btnVoidSales.Enabled = false;
                            }
                        }
                        else
                        {
                            //支付方式允许退货操作
                            string payName = arrPay[0].ToString();
                            // A payment that is neither online nor a system method is voidable
                            // only when the bookkeeping-return setting is on.
                            List<PaymentMaster> lstPayOk1 = SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payName && p.OnlinePay == "0" && p.IsSys != 1);
                            if (lstPayOk1 != null && lstPayOk1.Count > 0 && SysConfig.GetInstance().G_BaseParamConfig.BaseIsReturnBookkeeping)
                            {
                                this.btnVoidSales.Enabled = true;
                            }
                            else if (payNumber == 2 && arrPay[0] == "储值卡")
                            {
                                isVIPPay = true;
                                // The stored-value amount is the text after the colon with ';'
                                // trimmed, so "30.00;" becomes 30.00. It is kept both as
                                // returnCost and as thisTimeVIPPayAmt.
                                returnCost = DataParse.GetDecimal(arrPay[1].Trim(';'));
                                thisTimeVIPPayAmt = DataParse.GetDecimal(arrPay[1].Trim(';'));

                                this.btnVoidSales.Enabled = true;
                            }
                            else if (payNumber == 2)
                            {
                                //使用在线支付，允许退货
                                if (arrPay[0] == "建设银行" || arrPay[0] == "乐刷" || arrPay[0] == "云消费机")
                                {
                                    // With one payment, lsPayMaster[0] is that payment. Its code,
                                    // transaction id, amount, LklRemark and Define1 are copied
                                    // into the online-refund fields.
                                    this.OnlinePayName = lsPayMaster[0].PayName;
                                    this.OnlinePayCode = lsPayMaster[0].PayCode;
                                    isOnlinePay = true;
                                    this.OnlinePayOrderId = lsPayMaster[0].PayTransId;
                                    OnlinePayAmt = lsPayMaster[0].PayAmt;
                                    Define3 = lsPayMaster[0].LklRemark;
                                    strPayType = lsPayMaster[0].Define1;
                                    this.btnVoidSales.Enabled = true;
                                }
                                else
                                {
                                    this.btnVoidSales.Enabled = false;
                                }
                            }
                            else
                            {
                                this.btnVoidSales.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        this.btnVoidSales.Enabled = false;
                    }
                }
            }
            else
            {
                if (isVoidSales)
                {
                    SalesPayMaster obSales = new SalesPayMaster();
                    // payNumber 3 means exactly two payments. The checks run in order and the
                    // first one that matches decides the button.
                    if (payNumber == 3)
                    {
                        //三种支付方式作废判断
                        //优惠券不能为0
                        DataSet dsQuan = SalesPayBLL.GetInstance().GetYHJAmt(obj.Id);
                        decimal decAmt = 0;
                        if (dsQuan != null && dsQuan.Tables[0].Rows.Count > 0)
                        {
                            decAmt = DataParse.GetDecimal(dsQuan.Tables[0].Rows[0]["PayAmt"]);
                        }

                        // arr1[0] and arr1[1] are the two "name:amount" entries, and one[0] and
                        // second[0] are their pay names, in either order.
                        string[] arr1 = strPayInfo.Split(';');
                        string[] one = arr1[0].Split(':');
                        string[] second = arr1[1].Split(':');
                        if (decAmt > 0 && ((one[0] == "现金" && second[0] == "优惠券") || (one[0] == "优惠券" && second[0] == "现金")))
                        {
                            this.btnVoidSales.Enabled = true;
                        }
                        else if ((one[0] == "现金" && second[0] == "储值卡") || (one[0] == "储值卡" && second[0] == "现金"))
                        {
                            isVIPPay = true;
                            // The stored-value share is read from the saved payment row whose
                            // PayCode is "AD".
                            thisTimeVIPPayAmt = lstSalesPays.Find(p => p.PayCode == "AD").PayAmt;
                            this.btnVoidSales.Enabled = true;
                        }
                        else if (one[0] != second[0])
                        {
                            //查看是哪种在线支付支付方式
                            string payNameOne = one[0].ToString();
                            string payNameTwo = second[0].ToString();
                            //乐刷 微信刷卡，支付宝刷卡
                            List<PaymentMaster> lstPayOkNoOnlinePayOne = SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameOne && p.OnlinePay == "0" && p.IsSys != 1);
                            List<PaymentMaster> lstPayOkNoOnlinePayTwo = SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameTwo && p.OnlinePay == "0" && p.IsSys != 1);

                            List<PaymentMaster> lstPayOkOnlinePayOne = SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameOne && p.OnlinePay == "1" && p.IsSys == 1);
                            List<PaymentMaster> lstPayOkOnlinePayTwo = SysConfig.GetInstance().G_LstPayment.FindAll(p => p.PayName == payNameTwo && p.OnlinePay == "1" && p.IsSys == 1);

                            // Cash with an offline method, or two offline methods, can be voided
                            // with no online refund data.
                            if (payNameOne == "现金" && (lstPayOkNoOnlinePayTwo != null && lstPayOkNoOnlinePayTwo.Count > 0))
                            {
                                this.btnVoidSales.Enabled = true;
                            }
                            else if (payNameTwo == "现金" && (lstPayOkNoOnlinePayOne != null && lstPayOkNoOnlinePayOne.Count > 0))
                            {
                                this.btnVoidSales.Enabled = true;
                            }
                            else if (lstPayOkNoOnlinePayOne != null && lstPayOkNoOnlinePayOne.Count > 0
                                && lstPayOkNoOnlinePayTwo != null && lstPayOkNoOnlinePayTwo.Count > 0)
                            {
                                this.btnVoidSales.Enabled = true;
                            }
                            else if ((payNameOne == "现金" && (lstPayOkOnlinePayTwo != null && lstPayOkOnlinePayTwo.Count > 0))
                                || (payNameTwo == "现金" && (lstPayOkOnlinePayOne != null && lstPayOkOnlinePayOne.Count > 0))
                                || (lstPayOkNoOnlinePayTwo != null && lstPayOkNoOnlinePayTwo.Count > 0 && lstPayOkOnlinePayOne != null && lstPayOkOnlinePayOne.Count > 0)
                                || (lstPayOkNoOnlinePayOne != null && lstPayOkNoOnlinePayOne.Count > 0 && lstPayOkOnlinePayTwo != null && lstPayOkOnlinePayTwo.Count > 0))
                            {
                                // A mixed pair that includes an online method marks the sale for
                                // an online refund. The first name's online match is checked
                                // before the second's.
                                isOnlinePay = true;

                                if (lstPayOkOnlinePayOne != null && lstPayOkOnlinePayOne.Count > 0)
                                {
                                    OnlinePayCode = lstPayOkOnlinePayOne[0].PayCode;
                                    // The refund fields are read from the saved payment row with
                                    // the matched online PayCode.
                                    SalesPayMaster sm = lstSalesPays.Find(p => p.PayCode == OnlinePayCode);
                                    OnlinePayOrderId = sm.PayTransId;
                                    Define3 = sm.LklRemark;
                                    OnlinePayAmt = sm.PayAmt;
                                    strPayType = sm.Define1;
                                    OnlinePayName = sm.PayName;
                                }
                                else if (lstPayOkOnlinePayTwo != null && lstPayOkOnlinePayTwo.Count > 0)
                                {
                                    OnlinePayCode = lstPayOkOnlinePayTwo[0].PayCode;
                                    SalesPayMaster sm = lstSalesPays.Find(p => p.PayCode == OnlinePayCode);
                                    OnlinePayOrderId = sm.PayTransId;
                                    OnlinePayAmt = sm.PayAmt;
                                    Define3 = sm.LklRemark;
                                    strPayType = sm.Define1;
                                    OnlinePayName = sm.PayName;
                                }

                                this.btnVoidSales.Enabled = true;
                            }
                            else if (payNameOne == "储值卡" && (lstPayOkNoOnlinePayTwo != null && lstPayOkNoOnlinePayTwo.Count > 0))
                            {
                                isVIPPay = true;
                                thisTimeVIPPayAmt = lstSalesPays.Find(p => p.PayCode == "AD").PayAmt;
                                this.btnVoidSales.Enabled = true;
                            }
                            else if (payNameTwo == "储值卡" && (lstPayOkNoOnlinePayOne != null && lstPayOkNoOnlinePayOne.Count > 0))
                            {
                                isVIPPay = true;
                                thisTimeVIPPayAmt = lstSalesPays.Find(p => p.PayCode == "AD").PayAmt;
                                this.btnVoidSales.Enabled = true;
                            }
                            else
                            {
                                this.btnVoidSales.Enabled = false;
                            }
                        }
                        else
                        {
                            this.btnVoidSales.Enabled = false;
                        }
                    }
                    else
                    {
                        //退货情况下允许使用在线支付退货
                        if (((lstSalesPays != null && lstSalesPays.Count >= 3) && (multiplePayCodeShown(lstSalesPays, true, out obSales)) >= 3))
                        {
                            this.btnVoidSales.Enabled = true;

                            if (obSales != null && !string.IsNullOrEmpty(obSales.PayCode))
                            {
                                OnlinePayCode = obSales.PayCode;
                                isOnlinePay = true;
                                OnlinePayOrderId = obSales.PayTransId;
                                OnlinePayAmt = obSales.PayAmt;
                                Define3 = obSales.LklRemark;
                                strPayType = obSales.Define1;
                                OnlinePayName = obSales.PayName;
                                return;
                            }
                        }
                        else if (strPayInfo.Contains("储值卡"))
                        {
                            //退货情况下会员储值购物

                            this.btnVoidSales.Enabled = false;
                            return;
                        }
                    }
                }
            }
        }
    }
}
