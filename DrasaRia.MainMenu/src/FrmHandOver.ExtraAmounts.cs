/*
 * Builds the handover summary text, computes the business-received total, submits the handover to
 * the cloud API and releases AI and collector resources. BindOtherAmtShow reads totals from
 * svAPIHandOverH when the trade type is "sv" and from objHandoverH plus form fields otherwise. It
 * joins "label:symbol amount;" segments into lblAllAmtStr, replacing amounts with "***" when
 * BaseHiddenAmount is "1", and ends with the head-store recharge line from BindShowCustZRecharge.
 * GetHandBusinessIn merges stored detail rows with lstCPHandoverdetail and lstHandoverdetail, then
 * sums PayAmt while skipping pay codes listed in lstNoYYSS. SvYunSubmitHandoverData fills inputAmt
 * and endTime, posts svAPIHandOverH behind a waiting dialog, and on code "0" prints, may open the
 * cash drawer and closes the form through DialogResult; ExitAI tears down AI sockets, helper
 * processes, capture objects and the collector serial port.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 交班-Form
    /// </summary>
    public partial class FrmHandOver : BaseForm
    {
        /// <summary>
        /// 显示其他明细金额
        /// </summary>
        private void BindOtherAmtShow()
        {
            // Accumulates "label:symbol amount;" segments. Each segment is added only when its
            // total is nonzero, so when every total is zero the label ends up empty.
            string strAmt = string.Empty;
            // The comparison ignores case, so "SV" or "Sv" also select this branch. The "sv"
            // branch reads its totals from svAPIHandOverH; every other trade type reads them from
            // objHandoverH and the form's own total fields.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                // When BaseHiddenAmount is "1", every amount is replaced by "***". Quantities and
                // ticket counts still appear, so staff see how many items or transactions there
                // were but not their value.
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    if (svAPIHandOverH.ttlSalesFreeAmt != 0)
                    {
                        // The currency symbol is concatenated into the format string before
                        // formatting. Placeholder {0} receives the mask and {1} receives the
                        // free-gift quantity.
                        string msg = string.Format("销售赠送:" + SysConfig.GetInstance().paySymbol + "{0}(数量:{1})", "***", objHandoverH.ttlSalesFreeQty);
                        strAmt += msg + ";";
                    }
                    if (svAPIHandOverH.ttlfreeAmt != 0)
                    {
                        string msg = string.Format("充值赠送:" + SysConfig.GetInstance().paySymbol + "{0}", "***");
                        strAmt += msg + ";";
                    }
                    if (svAPIHandOverH.ttlHkAmt != 0)
                    {
                        // The ticket count is wrapped in parentheses with a 笔 suffix, for example
                        // "(3笔)", while the amount itself stays masked.
                        string msg = "赊账还款金额:" + SysConfig.GetInstance().paySymbol + "***" + "(" + svAPIHandOverH.ttlHkTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    if (svAPIHandOverH.ttlYdjAmt != 0)
                    {
                        string msg = "预定金:" + SysConfig.GetInstance().paySymbol + "***" + "(" + svAPIHandOverH.ttlYdjTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    // The order-amount line needs every nested condition to hold: a nonzero
                    // ttlOrderAmt, a trade type other than "sv", at least one of the three
                    // binding-status flags equal to "1", a non-empty StoreSysCode, IsOrder
                    // enabled, and OpenHandoverShopAmt equal to "1".
                    if (ttlOrderAmt != 0 && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1"
                            )
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                            {
                                if (SysConfig.GetInstance().SysINIData.IsOrder)
                                {
                                    if (SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt == "1")
                                    {
                                        // Only the ticket count ttlOrderTicket is shown in this
                                        // line; the amount is masked.
                                        string msg = string.Format("订单金额:" + SysConfig.GetInstance().paySymbol + "{0}({1}笔)", "***", ttlOrderTicket);
                                        strAmt += msg + ";";
                                    }
                                }
                            }
                        }
                    }
                    // custReturnAmt is compared with null below, so it is a nullable value. A null
                    // compares unequal to 0 under lifted operators, which is why the inner null
                    // check is what actually keeps a null out of the text.
                    if (svAPIHandOverH.custReturnAmt != 0)
                    {
                        if (svAPIHandOverH.custReturnAmt != null)
                        {
                            string msg = "退款总金额:" + SysConfig.GetInstance().paySymbol + "***";
                            strAmt += msg + ";";
                        }
                    }
                    if (svAPIHandOverH.custProAmt != 0)
                    {
                        if (svAPIHandOverH.custProAmt != null)
                        {
                            string msg = "购买产品:" + SysConfig.GetInstance().paySymbol + "***";
                            strAmt += msg + ";";
                        }
                    }
                    // HandYYSSShow makes the business-received amount appear in full even while
                    // other amounts are hidden. The value uses default string conversion, not N2
                    // formatting.
                    if (ttlHandBusinessIn != 0)
                    {
                        string msg = string.Empty;
                        if (SysConfig.GetInstance().HandYYSSShow)
                        {
                            msg = "营业实收金额:" + SysConfig.GetInstance().paySymbol + ttlHandBusinessIn;
                        }
                        else
                        {
                            msg = "营业实收金额:" + SysConfig.GetInstance().paySymbol + "***";
                        }

                        strAmt += msg + ";";
                    }
                }
                else
                {
                    // Amounts are shown unmasked here. DataParse.GetDecimal converts the value and
                    // "N2" formats it with group separators and two decimals, so 1234.5 becomes
                    // "1,234.50" under a culture that uses commas.
                    if (svAPIHandOverH.ttlSalesFreeAmt != 0)
                    {
                        string msg =
                            string.Format(
                                "销售赠送:" + SysConfig.GetInstance().paySymbol + "{0}(数量:{1})",
                                DataParse.GetDecimal(svAPIHandOverH.ttlSalesFreeAmt).ToString("N2"),
                                svAPIHandOverH.ttlsalesFreeQty);
                        strAmt += msg + ";";
                    }
                    if (svAPIHandOverH.ttlfreeAmt != 0)
                    {
                        string msg =
                            string.Format("充值赠送:" + SysConfig.GetInstance().paySymbol + "{0}",
                                DataParse.GetDecimal(svAPIHandOverH.ttlfreeAmt).ToString("N2"));
                        strAmt += msg + ";";
                    }

                    if (svAPIHandOverH.ttlHkAmt != 0)
                    {
                        // This amount is concatenated with its default string conversion rather
                        // than "N2". A decimal keeps its scale, so 12.5 prints as "12.5" and 12.50
                        // prints as "12.50".
                        string msg = "赊账还款金额:" + SysConfig.GetInstance().paySymbol + svAPIHandOverH.ttlHkAmt + "(" +
                                     svAPIHandOverH.ttlHkTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    if (svAPIHandOverH.ttlYdjAmt != 0)
                    {
                        string msg = "预定金:" + SysConfig.GetInstance().paySymbol + svAPIHandOverH.ttlYdjAmt + "(" +
                                     svAPIHandOverH.ttlYdjTicket + "笔)";
                        strAmt += msg + ";";
                    }

                    if (ttlOrderAmt != 0 && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1"
                            )
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                            {
                                if (SysConfig.GetInstance().SysINIData.IsOrder)
                                {
                                    if (SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt == "1")
                                    {
                                        // ttlOrderAmt is a form field rather than a field of the
                                        // handover header. It is formatted with "N2" together with
                                        // the ticket count.
                                        string msg = string.Format("订单金额:" + SysConfig.GetInstance().paySymbol + "{0}({1}笔)", ttlOrderAmt.ToString("N2"), ttlOrderTicket);
                                        strAmt += msg + ";";
                                    }
                                }
                            }
                        }
                    }
                    if (svAPIHandOverH.custReturnAmt != 0)
                    {
                        if (svAPIHandOverH.custReturnAmt != null)
                        {
                            // The refund total is taken from svAPIHandOverH and printed with its
                            // default string conversion.
                            string msg = "退款总金额:" + SysConfig.GetInstance().paySymbol + svAPIHandOverH.custReturnAmt;
                            strAmt += msg + ";";
                        }
                    }
                    if (svAPIHandOverH.custProAmt != 0)
                    {
                        if (svAPIHandOverH.custProAmt != null)
                        {
                            string msg = "购买产品:" + SysConfig.GetInstance().paySymbol + svAPIHandOverH.custProAmt;
                            strAmt += msg + ";";
                        }
                    }
                    // ttlHandBusinessIn is shown unmasked in this branch regardless of
                    // HandYYSSShow.
                    if (ttlHandBusinessIn != 0)
                    {
                        string msg = "营业实收金额:" + SysConfig.GetInstance().paySymbol + ttlHandBusinessIn;
                        strAmt += msg + ";";
                    }
                    //展示会员充值到总店
                    strAmt += BindShowCustZRecharge(true);

                }
            }
            else
            {
                // Non-"sv" trade types follow the same masking pattern. They add lines for the
                // sales discount, the 工本费 total and prepaid-card purchases, and in the unmasked
                // branch a coupon line.
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    // The field names here differ in case from those of svAPIHandOverH, for
                    // example TtlHkAmt versus ttlHkAmt, because they belong to objHandoverH.
                    if (objHandoverH.TtlDiscoutAmt != 0)
                    {
                        string msg = string.Format("销售优惠:" + SysConfig.GetInstance().paySymbol + "{0}", "***");
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.ttlSalesFreeAmt != 0)
                    {
                        string msg = string.Format("销售赠送:" + SysConfig.GetInstance().paySymbol + "{0}(数量:{1})", "***", objHandoverH.ttlSalesFreeQty);
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.TTLFreeAmt != 0)
                    {
                        string msg = string.Format("充值赠送:" + SysConfig.GetInstance().paySymbol + "{0}", "***");
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.TtlHkAmt != 0)
                    {
                        string msg = "赊账还款金额:" + SysConfig.GetInstance().paySymbol + "***" + "(" + objHandoverH.TtlHkTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.ttlYdjAmt != 0)
                    {
                        string msg = "预定金:" + SysConfig.GetInstance().paySymbol + "***" + "(" + objHandoverH.ttlYdjTicket + "笔)";
                        strAmt += msg + ";";
                    }

                    if (ttlOrderAmt != 0 && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1"
                            )
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                            {
                                if (SysConfig.GetInstance().SysINIData.IsOrder)
                                {
                                    if (SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt == "1")
                                    {
                                        string msg = string.Format("订单金额:" + SysConfig.GetInstance().paySymbol + "{0}({1}笔)", "***", ttlOrderTicket);
                                        strAmt += msg + ";";
                                    }
                                }
                            }
                        }
                    }

                    // ttlGBAmt and ttlGBTicket are form fields, not header fields. The count stays
                    // visible while the amount is masked.
                    if (ttlGBAmt != 0)
                    {
                        string msg = "工本费:" + SysConfig.GetInstance().paySymbol + "***" + "(" + ttlGBTicket + "笔)";
                        strAmt += msg + ";";
                    }

                    if (ttlPrecpAmt != 0)
                    {
                        string msg = "购买预付卡金额:" + SysConfig.GetInstance().paySymbol + "***" + "(" + ttlPrecpTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    // This branch uses the form-level custReturnAmt and custProAmt, not the copies
                    // held on svAPIHandOverH.
                    if (custReturnAmt != 0)
                    {
                        string msg = "退款总金额:" + SysConfig.GetInstance().paySymbol + "***" ;
                        strAmt += msg + ";";
                    }
                    if (custProAmt != 0)
                    {
                        string msg = "购买产品:" + SysConfig.GetInstance().paySymbol + "***";
                        strAmt += msg + ";";
                    }

                    // As in the "sv" branch, HandYYSSShow controls whether the business-received
                    // amount is revealed while other amounts are hidden.
                    if (ttlHandBusinessIn != 0)
                    {
                        string msg =string.Empty;
                        if (SysConfig.GetInstance().HandYYSSShow)
                        {
                            msg = "营业实收金额:" + SysConfig.GetInstance().paySymbol + ttlHandBusinessIn;
                        }
                        else
                        {
                            msg = "营业实收金额:" + SysConfig.GetInstance().paySymbol + "***";
                        }
                        
                        strAmt += msg + ";";
                    }
                    //展示会员充值到总店
                    strAmt += BindShowCustZRecharge(false);
                }
                else
                {
                    if (objHandoverH.TtlDiscoutAmt != 0)
                    {
                        string msg = string.Format("销售优惠:" + SysConfig.GetInstance().paySymbol + "{0}", objHandoverH.TtlDiscoutAmt.ToString("N2"));
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.ttlSalesFreeAmt != 0)
                    {
                        string msg = string.Format("销售赠送:" + SysConfig.GetInstance().paySymbol + "{0}(数量:{1})", objHandoverH.ttlSalesFreeAmt.ToString("N2"), objHandoverH.ttlSalesFreeQty);
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.TTLFreeAmt != 0)
                    {
                        string msg = string.Format("充值赠送:" + SysConfig.GetInstance().paySymbol + "{0}", objHandoverH.TTLFreeAmt.ToString("N2"));
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.TtlHkAmt != 0)
                    {
                        // Hk amount and ticket count are both shown. The amount uses default
                        // conversion, while the discount, free and gift amounts above use "N2".
                        string msg = "赊账还款金额:" + SysConfig.GetInstance().paySymbol + objHandoverH.TtlHkAmt + "(" + objHandoverH.TtlHkTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    if (objHandoverH.ttlYdjAmt != 0)
                    {
                        string msg = "预定金:" + SysConfig.GetInstance().paySymbol + objHandoverH.ttlYdjAmt + "(" + objHandoverH.ttlYdjTicket + "笔)";
                        strAmt += msg + ";";
                    }

                    if (ttlOrderAmt != 0 && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" ||
                            SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1"
                            )
                        {
                            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                            {
                                if (SysConfig.GetInstance().SysINIData.IsOrder)
                                {
                                    if (SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt == "1")
                                    {
                                        string msg = string.Format("订单金额:" + SysConfig.GetInstance().paySymbol + "{0}({1}笔)", ttlOrderAmt.ToString("N2"), ttlOrderTicket);
                                        strAmt += msg + ";";
                                    }
                                }
                            }
                        }
                    }

                    if (ttlGBAmt != 0)
                    {
                        string msg = "工本费:" + SysConfig.GetInstance().paySymbol + ttlGBAmt + "(" + ttlGBTicket + "笔)";
                        strAmt += msg + ";";
                    }

                    if (ttlPrecpAmt != 0)
                    {
                        string msg = "购买预付卡金额:" + SysConfig.GetInstance().paySymbol + ttlPrecpAmt + "(" + ttlPrecpTicket + "笔)";
                        strAmt += msg + ";";
                    }
                    if (custReturnAmt != 0)
                    {
                        string msg = "退款总金额:" + SysConfig.GetInstance().paySymbol + custReturnAmt;
                        strAmt += msg + ";";
                    }
                    if (custProAmt != 0)
                    {
                        string msg = "购买产品:" + SysConfig.GetInstance().paySymbol + custProAmt;
                        strAmt += msg + ";";
                    }

                    if (ttlHandBusinessIn != 0)
                    {
                        string msg = "营业实收金额:" + SysConfig.GetInstance().paySymbol + ttlHandBusinessIn;
                        strAmt += msg + ";";
                    }

                    // The coupon actual-received line appears only in this unmasked, non-"sv"
                    // branch.
                    if (payCouponActAmt != 0)
                    {
                        string msg = "代金券实收金额:" + SysConfig.GetInstance().paySymbol + payCouponActAmt;
                        strAmt += msg + ";";
                    }
                    //展示会员充值到总店
                    strAmt += BindShowCustZRecharge(true);
                }
            }

            // The label is assigned once, after all segments are built. Any non-empty text ends
            // with ";".
            lblAllAmtStr.Text = strAmt;
        }

        /// <summary>
        /// 展示会员充值到总店
        /// </summary>
        private string BindShowCustZRecharge(bool isShown)
        {
            // Returns an empty string unless ttlCustZRechargeAmt is positive; the free amount
            // alone never produces a line. With isShown false the text is fixed with "**" in place
            // of both amounts. With isShown true, an amount of 200 and a free amount of 20 give
            // "会员充值至总店总金额:" + paySymbol + "200,赠送总金额:" + paySymbol + "20;". The trailing ";" lets
            // callers append the result directly.
            string result = string.Empty;
            if (!isShown)
            {
                if (ttlCustZRechargeAmt > 0)
                {
                    result = "会员充值至总店总金额:**,赠送总金额:**;" ;
                }
            }
            else
            {
                if (ttlCustZRechargeAmt > 0)
                {
                    result = "会员充值至总店总金额:" + SysConfig.GetInstance().paySymbol + ttlCustZRechargeAmt + ",赠送总金额:" + SysConfig.GetInstance().paySymbol + ttlCustZRechargeFreeAmt + ";";
                }
            }
            return result;
        }

        /// <summary>
        /// 获得营业实收金额
        /// </summary>
        /// <returns></returns>
        private decimal GetHandBusinessIn()
        {
            // Running total of PayAmt over every counted detail row. It starts at zero, so the
            // method returns 0 when no rows are found.
            decimal ttest = new decimal(0);
            List<HandoverDetailMater> objListHandDetail = null;
            // Loads the stored detail rows for the current handover header id held in SysConfig.
            objListHandDetail = HandoverDetailBLL.GetInstance().GetHandDetailbyHandId(SysConfig.GetInstance().HandoverHId);
            // A null result is replaced with an empty list so that the Add calls further down
            // always have a list to append to.
            if (objListHandDetail == null)
            {
                objListHandDetail = new List<HandoverDetailMater>();
            }
            else
            {
                // Rows whose DocType is "CP" or "TU" are dropped from the stored set. CP payments
                // re-enter only through lstCPHandoverdetail below, and only when that list is
                // non-empty and ttlcpSalesAmt is positive.
                objListHandDetail = objListHandDetail.Where(p => p.DocType != "CP" && p.DocType != "TU").ToList();
            }
            if (lstCPHandoverdetail != null && lstCPHandoverdetail.Count > 0 && ttlcpSalesAmt > 0)
            {
                if (objListHandDetail != null && objListHandDetail.Count > 0)
                {
                    objListHandDetail = objListHandDetail.Where(p => p.DocType != "CP" && p.DocType != "TU").ToList();
                }
                if (objListHandDetail == null)
                {
                    objListHandDetail = new List<HandoverDetailMater>();
                }
                foreach (var item in lstCPHandoverdetail)
                {
                    // Each CP entry is copied field by field into a HandoverDetailMater so that it
                    // can be summed alongside the stored rows. A null payAmt becomes 0 through
                    // GetValueOrDefault.
                    HandoverDetailMater m = new HandoverDetailMater();
                    m.DocNo = item.SalesNo;
                    m.PayCode = item.PayCode;
                    m.PayName = item.PayName;
                    m.PayAmt = item.payAmt.GetValueOrDefault();
                    m.PayTime = item.PayTime;
                    m.CreatedBy = item.CreatedBy;
                    m.CreatedTime = item.CreatedTime;
                    m.PayDate = item.PayDate;
                    objListHandDetail.Add(m);
                }
            }
            // Order detail rows from lstHandoverdetail are added only when ttlOrderAmt is
            // positive. With a zero or negative order total they are left out of the sum.
            if (ttlOrderAmt > 0)
            {

                if (lstHandoverdetail != null && lstHandoverdetail.Count > 0)
                {
                    for (int i = 0; i < lstHandoverdetail.Count; i++)
                    {
                        objListHandDetail.Add(lstHandoverdetail[i]);
                    }
                }
            }

            if (objListHandDetail != null)
            {
                foreach (var item in objListHandDetail)
                {
                    // lstNoYYSS lists pay codes that must not count toward the business-received
                    // total; when it is null or empty, every row counts. For example, rows of 100
                    // under code A and 30 under code B with B listed give 100.
                    if (lstNoYYSS != null && lstNoYYSS.Count > 0)
                    {
                        if (!lstNoYYSS.Contains(item.PayCode))
                        {
                            // DataParse.GetDecimal turns each PayAmt into a decimal before it is
                            // added to the total.
                            ttest += DataParse.GetDecimal(item.PayAmt);
                        }
                    }
                    else
                    {
                        ttest += DataParse.GetDecimal(item.PayAmt);
                    }
                }
            }

            return ttest;
        }

        /// <summary>
        /// 新版云数据提交交班接口
        /// </summary>
        private void SvYunSubmitHandoverData()
        {
            // A null header shows an "empty handover" message and submits nothing.
            if (this.svAPIHandOverH != null)
            {
                // For staff code "1001" the declared input amount is the system cash total
                // ttlcash, as for non-blind staff. This check comes first, so it overrides blind
                // handover for that code.
                if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                {
                    svAPIHandOverH.inputAmt = svAPIHandOverH.ttlcash;
                }
                else if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                {
                    // For a blind handover the amount already stored in SysConfig.inputAmt is sent
                    // instead of ttlcash, and define1 is set to "1" alongside it.
                    svAPIHandOverH.inputAmt = SysConfig.GetInstance().inputAmt;
                    svAPIHandOverH.define1 = "1";
                }
                else
                {
                    svAPIHandOverH.inputAmt = svAPIHandOverH.ttlcash;
                }
                // endTime is copied onto the header before posting so that the submitted record
                // carries the handover end time.
                if (!string.IsNullOrEmpty(endTime.ToString()))
                {
                    svAPIHandOverH.endTime = endTime;
                }
                // resultInfo starts as an empty model and is replaced inside the waiting form's
                // callback. The lambda captures it by closure, and ShowDialog blocks until the
                // callback finishes or the waiting form closes.
                ResultModel<TableReturnData> resultInfo = new ResultModel<TableReturnData>();
                FrmWaiting frm = new FrmWaiting((send, args) =>
                {
                    resultInfo = APITableBLL.PosFinishHandover(this.svAPIHandOverH);
                }
                , 30, "正在交班,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // A non-empty frm.Message means the wait itself did not complete normally. It is
                // logged and shown, and the method returns before resultInfo is inspected.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    Log.SaveLogByBusiness(frm.Message);
                    DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                    return;
                }
                // A failed call shows a generic failure message. Both the transport error and the
                // server message, when present, are written to the error log.
                if (!resultInfo.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("交班失败");
                    if (!string.IsNullOrEmpty(resultInfo.ErrorMessage))
                    {
                        Log.SaveLogByError(resultInfo.ErrorMessage);
                    }
                    if (resultInfo.Data != null && !string.IsNullOrEmpty(resultInfo.Data.msg))
                    {
                        Log.SaveLogByError(resultInfo.Data.msg);
                    }
                    return;
                }
                else
                {
                    if (resultInfo.IsSuccess)
                    {
                        // Success also needs the server code "0"; any other code shows and logs
                        // Data.msg without closing the form. Data is read here without a null
                        // check.
                        if (resultInfo.Data.code.Equals("0"))
                        {
                            bool isPrinted = false;
                            //打印交班小票
                            if (SysConfig.GetInstance().HOIsNeedPrint)
                            {
                                // The handover receipt is printed when printing is enabled and the
                                // staff member is either not blind or has code "1001". Orientation
                                // becomes 1 only when the INI value is exactly "true"; the
                                // comparison is case-sensitive.
                                if ((!SysConfig.GetInstance().G_LoginStaff.BlindHandOver) || (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001")))
                                {
                                    int orient = 0;
                                    string enableLandscape = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.EnableLandscape.ToString());//横着打印、竖着打印
                                    if (enableLandscape == "true")
                                    {
                                        orient = 1;
                                    }

                                    // The print form is built with the header, the HandOverDetail
                                    // type and the orientation, then disposed as the using block
                                    // ends, since the block body is empty. isPrinted is set
                                    // afterwards, whatever that form did.
                                    using (FrmCommonPrint frm1 = new FrmCommonPrint(this.svAPIHandOverH, PRINTDOCTYPE.HandOverDetail, orient))
                                    {

                                    }
                                    isPrinted = true;
                                }
                            }
                            //盲收情况下打印员工登出
                            if (!isPrinted && SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                            {
                                bool isNoPrintMore = false; //是否只打印盲收员工
                                if (!string.IsNullOrEmpty(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.NoPrintMore.ToString())))
                                {
                                    isNoPrintMore = DrasaRia.Common.ConvertData.GetBoolValue(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.NoPrintMore.ToString()));
                                }
                                bool isEnableLandscape = !string.IsNullOrEmpty(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.BlindEnableLandscape.ToString())) && DrasaRia.Common.ConvertData.GetBoolValue(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.BlindEnableLandscape.ToString()));
                                if (isNoPrintMore)
                                {
                                    int orient = 0;
                                    if (isEnableLandscape)//横着打印、竖着打印
                                    {
                                        orient = 1;
                                    }

                                    using (FrmCommonPrint frm1 = new FrmCommonPrint(this.svAPIHandOverH, PRINTDOCTYPE.HandOverDetail, orient))
                                    {

                                    }
                                }
                            }

                            // With EixtShowMsg set, the form closes with OK and shows no message.
                            // Otherwise it shows a success message, logs the handover and logout,
                            // and closes with Yes, so the caller can tell the two paths apart.
                            if (EixtShowMsg)
                            {
                                // The cash drawer opens after handover only when HandAfterBombBox
                                // is "1" and a cash box is linked.
                                if (SysConfig.GetInstance().SysINIData.HandAfterBombBox == "1")
                                {
                                    if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                                    {
                                        //交班弹开钱箱
                                        using (PrintDocument pd = new PrintDocument())
                                        {
                                            // The drawer command goes to SalePrinter when one is
                                            // configured and to the system default printer
                                            // otherwise.
                                            string printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                                            if (!string.IsNullOrEmpty(printName))
                                            {
                                                pd.PrinterSettings.PrinterName = printName;
                                            }
                                            else
                                            {
                                                pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                                            }
                                            //判断打印机是否可用
                                            if (pd.PrinterSettings.IsValid)
                                            {
                                                // The drawer-open instruction is set from
                                                // LinkCashBoxInst before sending, so the command
                                                // sent matches the configured cash box.
                                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                                PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.OpenCashdraw);//调用函数直接打印
                                            }
                                        }
                                    }
                                }
                                // Setting DialogResult on a form shown modally closes it and
                                // returns OK to the caller.
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("交班成功.");
                                Log.SaveLogByBusiness(string.Format("交班成功,收银号:{0},交班编号:{1}.", base.POSId, SysConfig.GetInstance().HandoverHId));
                                Log.SaveLogByBusiness(string.Format("登出：[{0}]成功登出系统.", base.StaffCode));
                                if (SysConfig.GetInstance().SysINIData.HandAfterBombBox == "1")
                                {
                                    if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                                    {
                                        //交班弹开钱箱
                                        using (PrintDocument pd = new PrintDocument())
                                        {
                                            // This is the same drawer-opening sequence as in the
                                            // EixtShowMsg path, run after the success message has
                                            // been shown and logged.
                                            string printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                                            if (!string.IsNullOrEmpty(printName))
                                            {
                                                pd.PrinterSettings.PrinterName = printName;
                                            }
                                            else
                                            {
                                                pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                                            }
                                            //判断打印机是否可用
                                            if (pd.PrinterSettings.IsValid)
                                            {
                                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                                PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.OpenCashdraw);//调用函数直接打印
                                            }
                                        }
                                    }
                                }

                                // Yes, not OK, tells the caller that the success message path was
                                // taken.
                                this.DialogResult = DialogResult.Yes;
                            }
                            return;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(resultInfo.Data.msg))
                            {
                                DrasaRia.TLog.Log.SaveLogByBusiness(resultInfo.Data.msg);
                                DrasaRiaMessageBox.ShowMsg(resultInfo.Data.msg);
                            }
                            return;
                        }
                    }
                }

            }
            else
            {
                // Shown when svAPIHandOverH is null; nothing is posted or printed.
                DrasaRiaMessageBox.ShowMsg("交班信息为空!");
                return;
            }
        }

        /// <summary>
        /// AI 退出服务操作
        /// </summary>
        private static void ExitAI()
        {
            // Every teardown step runs inside one try with an empty catch. An exception stops the
            // remaining steps, including the serial-port close, but is never passed to the caller.
            try
            {
                // The AI teardown runs only when IsOpenIntel is "1". The collector serial port at
                // the end is checked whatever that setting is.
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    if (SysConfig.GetInstance().pAITCPScoket != null)
                    {
                        //退出服务
                        if (SysConfig.GetInstance().pAITCPScoket.TcpScoketData != null)
                        {
                            // The socket data is closed and the holder is set to null, so later
                            // checks see no connection. The holder is left in place when
                            // TcpScoketData is already null.
                            SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Close();
                            SysConfig.GetInstance().pAITCPScoket = null;
                        }
                    }
                    // Brand-specific shutdown depends on AiBrandType. "4" calls the YoTooAi exit,
                    // and "7" ends its plugin process.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
                    {
                        YoTooAi.GetInstance().Exit();
                    }
                    //顺丰
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
                    {
                        // GetServerIsRun is checked before indexing [0], so the array is expected
                        // to hold at least one process. Only the first process with that name is
                        // killed.
                        if (Utils.GetServerIsRun("SFScalePlugin"))
                        {
                            System.Diagnostics.Process pr = System.Diagnostics.Process.GetProcessesByName("SFScalePlugin")[0];
                            pr.Kill();
                        }
                    }
                    //萃坊智能
                    if (Utils.GetServerIsRun("craft_cata_32"))
                    {
                        System.Diagnostics.Process pr = System.Diagnostics.Process.GetProcessesByName("craft_cata_32")[0];
                        pr.Kill();
                    }
                    if (Utils.GetServerIsRun("OSAIService"))
                    {
                        System.Diagnostics.Process pr = System.Diagnostics.Process.GetProcessesByName("OSAIService")[0];
                        pr.Kill();
                    }
                    //释放摄像头资源
                    if ((SysConfig.GetInstance().SysINIData.AiBrandType == "0") || (SysConfig.GetInstance().SysINIData.AiBrandType == "1"))
                    {
                        // For brand "0" or "1", the frame is disposed before the capture device.
                        // Each is set to null so that a second call skips it.
                        if (SysConfig.GetInstance().capVideo != null)
                        {
                            if (SysConfig.GetInstance().capVideo.frame != null)
                            {
                                SysConfig.GetInstance().capVideo.frame.Dispose();
                                SysConfig.GetInstance().capVideo.frame = null;
                            }
                            if (SysConfig.GetInstance().capVideo.capture != null)
                            {
                                SysConfig.GetInstance().capVideo.capture.Dispose();
                                SysConfig.GetInstance().capVideo.capture = null;
                            }
                        }
                    }
                }
                //采集器退出服务
                if (Pay.WKXFJBLL.WKXFJHelper.SerialPort != null && Pay.WKXFJBLL.WKXFJHelper.SerialPort.IsOpen)
                {
                    Pay.WKXFJBLL.WKXFJHelper.CloseSerialPort();
                }
            }
            catch
            {
            }
        }
    }
}
