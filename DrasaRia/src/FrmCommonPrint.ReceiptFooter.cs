/*
 * Builds the lower part of a thermal sales receipt as plain text and turns a logo bitmap into
 * printer byte commands. getPrintFooter appends its sections in a fixed order: subtotal, discount,
 * payable and rounding rows, member details, sale time, payment lines, change, advisor, remark and
 * footer. Each section depends on the sale header, system config flags and the IsPrint flag of a
 * template fetched by key from the passed dictionary. Row widths come from nTotalChar and
 * lstCharNum, and centered footer lines go through SverageDelimitedString. For the logo,
 * GetPrintLogoImg loads the file named by the BOTTOMLOGO template, bmpToByte converts it to
 * ESC/POS 24-dot bit-image bands, and byteMerger joins the bands with line feeds made by nextLine.
 * Templates are read with the dictionary indexer, so a key that a branch reaches but the
 * dictionary lacks throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Drawing.Printing;
using CommonHelper;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        #region 全局变量设置
        /// <summary>
        /// 换行字符
        /// </summary>
        public static byte LF = (byte)("\n").ToCharArray()[0];
        #endregion

        #region 模板热敏打印

        /// <summary>
        /// Assembles the footer text section by section into one StringBuilder and returns it.
        /// nTotalChar is the printable width in the units measured by Utils.StrLength. lstCharNum
        /// must hold at least five column widths, because indexes 3 (quantity) and 4 (amount) are
        /// used. Most rows are built by padding with getBlankStr so labels and values line up,
        /// while template-driven rows use the template content as a format string.
        /// </summary>
        private string getPrintFooter(SalesCommonMaster objCommon,
            Dictionary<string, PrintTemplateMaster> ticketMapContent,
            String strAmtFormat,
            int nTotalChar,
            List<int> lstCharNum,
            List<byte> lstPrintByte)
        {

            StringBuilder lstSalesStrFooter = new StringBuilder();

            #region 分割线
            // The footer opens with a dotted separator that spans the full width.
            lstSalesStrFooter.Append(getDottedLineStr(nTotalChar));
            #endregion

            #region 小计
            // The subtotal through sale-time sections read the sale header, so all of them are
            // skipped when it is null; the payment and later sections still run.
            if (objCommon.objSalesH != null)
            {
                string strStatisticsTmp = string.Empty; ;
                string strStatisticsLeft = "小计:"; int strLeftLenght = 0; int strStatisticsBlankLeft = 0;
                strLeftLenght = Utils.StrLength(strStatisticsLeft);
                // The label area is the width left after the quantity column (lstCharNum[3]) and
                // the amount column (lstCharNum[4]). For example, nTotalChar 32 with columns of 8
                // and 10 leaves 14, so the label is padded to 14 and each value is right-aligned
                // in its own column.
                strStatisticsBlankLeft = nTotalChar - lstCharNum[3] - lstCharNum[4];

                strStatisticsTmp = strStatisticsLeft + getBlankStr(strStatisticsBlankLeft - strLeftLenght);
                string strStatisticsNumber = "0";
                // Setting "1" prints up to three decimals and drops trailing zeros (12.500 becomes
                // "12.5"). Any other value uses the N format with QtyNumber decimals, so N2 gives
                // "12.50". Group separators are removed in both cases so the column width holds.
                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                {
                    strStatisticsNumber = string.Format("{0:0.###}", objCommon.objSalesH.SalesQty).Replace(",", "");
                }
                else
                {
                    strStatisticsNumber = objCommon.objSalesH.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber).Replace(",", "");
                }
                strLeftLenght = Utils.StrLength(strStatisticsNumber);
                strStatisticsTmp += getBlankStr(lstCharNum[3] - strLeftLenght) + strStatisticsNumber;

                // The value computed here is always replaced by one of the two branches that
                // follow.
                string strStatisticsAmt = objCommon.lstSalesDetail.Sum(p => p.ShopAmt.ToDecimal()).ToString(strAmtFormat);
                // For amounts the switch works the other way round from quantity: only "0" uses
                // strAmtFormat, and every other setting uses the trimmed 0.### form.
                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                {
                    strStatisticsAmt = objCommon.lstSalesDetail.Sum(p => p.ShopAmt.ToDecimal()).ToString(strAmtFormat).Replace(",", "");
                }
                else
                {
                    strStatisticsAmt = string.Format("{0:0.###}", objCommon.lstSalesDetail.Sum(p => p.ShopAmt.ToDecimal())).Replace(",", "");
                }
                // Keeps detail lines whose relatedType is empty or "M" (case-insensitive), ordered
                // by LineNo. Only the wholesale branch uses this list, so in wholesale the
                // subtotal counts only these lines.
                List<SalesDetailMaster> lstSalesDetail = objCommon.lstSalesDetail.FindAll(p => { return string.IsNullOrEmpty(p.relatedType) || string.Compare(p.relatedType, "M", true) == 0; }).OrderBy(p => p.LineNo).ToList();
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.批发销售)
                {
                    // An empty filtered list falls into the else branch, where Sum returns 0 and
                    // the amount prints as "0".
                    if (lstSalesDetail != null && lstSalesDetail.Count > 0 && SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                    {
                        strStatisticsAmt = lstSalesDetail.Sum(p => p.ShopAmt.ToDecimal()).ToString(strAmtFormat).Replace(",", "");
                    }
                    else
                    {
                        strStatisticsAmt = string.Format("{0:0.###}", lstSalesDetail.Sum(p => p.ShopAmt.ToDecimal())).Replace(",", "");
                    }

                }
                strLeftLenght = Utils.StrLength(strStatisticsAmt);
                strStatisticsTmp += getBlankStr(lstCharNum[4] - strLeftLenght);
                strStatisticsTmp += strStatisticsAmt;

                lstSalesStrFooter.Append(strStatisticsTmp + "\n");

                #region 分割线
                lstSalesStrFooter.Append(getDottedLineStr(nTotalChar));
                #endregion
                #region 计算优惠

                // Adds up the whole-order discount stored on each detail line; a total of zero
                // leaves the row out.
                decimal decDiscountFullOder = objCommon.lstSalesDetail.Sum(p => p.FullOrderTTLDiscAmt);
                if (decDiscountFullOder != 0)
                {
                    String strDis = "优惠:";
                    String strDisDis = "-" + decDiscountFullOder.ToString(strAmtFormat);
                    // Right-aligned rows share one layout: blanks, then the label, then a value 10
                    // wide. For nTotalChar 32 and a label of width 5 that gives 17 + 5 + 10 = 32.
                    // The value uses PadLeft, so a value longer than 10 characters pushes the row
                    // past the width.
                    int nMaxLen = nTotalChar - 10 - Utils.StrLength(strDis);

                    String strDisTmp = getBlankStr(nMaxLen) + strDis + strDisDis.PadLeft(10, ' ');
                    lstSalesStrFooter.Append(strDisTmp);
                }

                #endregion

                #region 收款
                string strChargeAmt = "应付:";
                int nleftLenght = Utils.StrLength(strChargeAmt);
                int strChargeAmtblankLeft = nTotalChar - 10 - nleftLenght;
                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                {
                    // The payable figure is the header SalesAmt, formatted by the same
                    // PrintWeightFormatting switch as the subtotal amount.
                    strChargeAmt = getBlankStr(strChargeAmtblankLeft) + strChargeAmt + objCommon.objSalesH.SalesAmt.ToString(strAmtFormat).Replace(",", "").PadLeft(10, ' ');
                }
                else
                {
                    strChargeAmt = getBlankStr(strChargeAmtblankLeft) + strChargeAmt + string.Format("{0:0.###}", objCommon.objSalesH.SalesAmt).Replace(",", "").PadLeft(10, ' ');
                }
                if (Utils.StrLength(strChargeAmt) == nTotalChar)
                {
                    lstSalesStrFooter.Append(strChargeAmt + "\n");
                }
                else
                    lstSalesStrFooter.AppendLine(strChargeAmt);
                #endregion

                #region 零头处理
                decimal decLingTouAmt = 0;
                // The absolute value is used, so a rounding of -0.30 prints as 0.30. The default
                // decimal ToString is used here, not strAmtFormat.
                decLingTouAmt = Math.Abs(objCommon.objSalesH.RoundAmt);

                if (decLingTouAmt != 0)
                {
                    string strLingTou = string.Empty;

                    // The rounding row prints for any SalesPrintLingTou value other than "1".
                    if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                    {
                        string strChargeRingTou = "零头处理:";
                        int nleftRingTouLenght = Utils.StrLength(strChargeRingTou);
                        int strChargeAmtblankRingTou = nTotalChar - 10 - nleftRingTouLenght;

                        strLingTou = getBlankStr(strChargeAmtblankRingTou) + strChargeRingTou + decLingTouAmt.ToString().PadLeft(10, ' ');


                        if (!(string.IsNullOrEmpty(strLingTou)))
                        {
                            lstSalesStrFooter.Append(strLingTou);
                        }
                    }

                }
                #endregion

                #region 总优惠



                // Adds the header's single-item and whole-order discounts. The row is flush-right
                // across the full width, with no fixed value column.
                decimal decSingTTLDiscAmt = objCommon.objSalesH.SingleTTLDiscAmt + objCommon.objSalesH.FullOrderTTLDiscAmt;

                if (decSingTTLDiscAmt != 0)
                {

                    string strSingTTLDiscAmt = string.Format("整单优惠:{0}", decSingTTLDiscAmt);
                    if (!(string.IsNullOrEmpty(strSingTTLDiscAmt)))
                    {
                        int nleftLenght1 = Utils.StrLength(strSingTTLDiscAmt);
                        strSingTTLDiscAmt = getBlankStr(nTotalChar - nleftLenght1) + strSingTTLDiscAmt;
                        lstSalesStrFooter.AppendLine(strSingTTLDiscAmt);
                    }
                }
                #endregion

                #region 总原价
                // The original-price total prints only when it is not below the sales amount and
                // the SRCPRICETOTALAMT template is enabled. Here "1" selects strAmtFormat and any
                // other value selects 0.###, the reverse of the amount switch above.
                if (objCommon.objSalesH.RetailAmt >= objCommon.objSalesH.SalesAmt)
                {
                    string strPriceTotalAmt = "";

                    TicketContent TccontPriceTotalAmt = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SRCPRICETOTALAMT"]);
                    if (TccontPriceTotalAmt.IsPrint == 1)
                    {
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                        {
                            TccontPriceTotalAmt.Content = "总原价:" + objCommon.objSalesH.RetailAmt.ToString(strAmtFormat).Replace(",", "");
                        }
                        else
                        {
                            TccontPriceTotalAmt.Content = "总原价:" + string.Format("{0:0.###}", objCommon.objSalesH.RetailAmt).Replace(",", "");
                        }
                        int nLeftLenght = Utils.StrLength(TccontPriceTotalAmt.Content);
                        strPriceTotalAmt = getBlankStr(nTotalChar - nLeftLenght) + TccontPriceTotalAmt.Content;
                        lstSalesStrFooter.AppendLine(strPriceTotalAmt);
                    }
                }
                #endregion

                lstSalesStrFooter.Append(getDottedLineStr(nTotalChar));

                #region 会员相关信息
                // Member details print only when the sale carries a customer code.
                if (!string.IsNullOrEmpty(objCommon.objSalesH.CustCode))
                {
                    string strBalanceTmp = string.Empty;
                    string strRechargeInfo = string.Empty;
                    //如果是充值
                    if (objCommon.lstSalesPay != null)
                    {
                        // Stored-value payments (PayCode equal to SysConfig.ADPayCode,
                        // case-insensitive) produce a before/after balance pair. The before
                        // balance is the current CustBalance plus all such payments: a balance of
                        // 50 after paying 30 prints 80 before and 50 after.
                        if (objCommon.lstSalesPay.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0) != null)
                        {
                            decimal decUsePayMentAmt = objCommon.lstSalesPay.FindAll(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0).Sum(p => p.PayAmt);
                            strBalanceTmp = "消费前余额:{0}";
                            strBalanceTmp = string.Format(strBalanceTmp, (objCommon.objSalesH.CustBalance + decUsePayMentAmt).ToString(strAmtFormat));
                            strRechargeInfo = "消费后余额:{0}";
                            strRechargeInfo = string.Format(strRechargeInfo, objCommon.objSalesH.CustBalance.ToString(strAmtFormat));
                        }
                    }

                    // A non-empty RechargeInfo replaces the after-balance text, but any
                    // before-balance line built above is kept.
                    if (!string.IsNullOrEmpty(objCommon.objSalesH.RechargeInfo))
                    {
                        strRechargeInfo = string.Format("{0}", objCommon.objSalesH.RechargeInfo);
                    }

                    string strCustCode = objCommon.objSalesH.CustCode;
                    //会员卡号隐放置中心位置
                    string strCustCodePrint = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                    // The card number is masked according to the CustCodePrint setting before
                    // printing.
                    strCustCode = Utils.GetHideCustCode(objCommon.objSalesH.CustCode, strCustCodePrint);
                    //添加会员卡号
                    TicketContent TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                    // The member-number and member-name lines both take their IsPrint flag from
                    // the CUSTOMERNO template, and that template's stored text is replaced by
                    // fixed labels.
                    TccontTmp.Content = string.Format("会员号:{0}", strCustCode);
                    if (!string.IsNullOrEmpty(TccontTmp.Content) && TccontTmp.IsPrint == 1)
                    {
                        lstSalesStrFooter.AppendLine(TccontTmp.Content);
                    }

                    //添加会员姓名
                    //姓名打印方式处理
                    string strCustNameTmp = objCommon.objSalesH.CustName;
                    string CustVaguePrintTmp = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;//处理0位数位数
                    string strCustNamePrint = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;//显示方式

                    // CustNamePrint "1" masks the value as a name, and "2" masks it as a phone
                    // number using CustVaguePrint; any other value prints the name unchanged.
                    if (strCustNamePrint == "1")
                    {
                        //处理会员姓名打印方式
                        strCustNameTmp = Utils.GetHideCustName(strCustNameTmp);
                    }
                    else if (strCustNamePrint == "2")
                    {
                        //手机屏蔽
                        strCustNameTmp = Utils.GetHideCustPhone(strCustNameTmp, CustVaguePrintTmp);
                    }

                    TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                    TccontTmp.Content = string.Format("会员名:{0}", strCustNameTmp);
                    if (!string.IsNullOrEmpty(TccontTmp.Content) && TccontTmp.IsPrint == 1)
                    {
                        lstSalesStrFooter.AppendLine(TccontTmp.Content);
                    }
                    
                    TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTGRADENAME"]);
                    // Template content is used as a composite format string, so braces in it other
                    // than valid placeholders make string.Format throw FormatException.
                    TccontTmp.Content = string.Format(ticketMapContent["CUSTGRADENAME"].Content, objCommon.objSalesH.CustGradeName);
                    if (!string.IsNullOrEmpty(TccontTmp.Content) && TccontTmp.IsPrint == 1)
                    {
                        lstSalesStrFooter.AppendLine(TccontTmp.Content);
                    }


                    //添加手机隐藏设置
                    string strCustPhoneTmp = objCommon.objSalesH.CustPhone;
                    if (!string.IsNullOrEmpty(strCustPhoneTmp))
                    {
                        strCustPhoneTmp = Utils.GetHideCustPhone(strCustPhoneTmp, CustVaguePrintTmp);
                    }

                    TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                    TccontTmp.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, strCustPhoneTmp);
                    if (!string.IsNullOrEmpty(TccontTmp.Content) && TccontTmp.IsPrint == 1)
                    {
                        lstSalesStrFooter.AppendLine(TccontTmp.Content);
                    }
                    
                    TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                    // The address prints only when the template is enabled and has content, and
                    // the customer has an address.
                    if (!string.IsNullOrEmpty(TccontTmp.Content) && TccontTmp.IsPrint == 1 && !string.IsNullOrEmpty(objCommon.objSalesH.CustAddr) && !string.IsNullOrEmpty(objCommon.objSalesH.CustAddr))
                    {
                        TccontTmp.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, objCommon.objSalesH.CustAddr);
                        lstSalesStrFooter.AppendLine(TccontTmp.Content);
                    }


                    #region 余额信息
                    // When CUSTOMERNO is enabled, the before-balance line (if any) comes first,
                    // then the after-balance or recharge text. When it is disabled, only a header
                    // RechargeInfo still prints, regardless of the template flag.
                    if (!string.IsNullOrEmpty(strRechargeInfo))
                    {
                        //添加卡余额
                        TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                        TccontTmp.Content = strRechargeInfo;
                        if (!string.IsNullOrEmpty(TccontTmp.Content) && TccontTmp.IsPrint == 1)
                        {
                            if (!string.IsNullOrEmpty(strBalanceTmp))
                            {
                                lstSalesStrFooter.AppendLine(strBalanceTmp);
                            }
                            lstSalesStrFooter.AppendLine(TccontTmp.Content);
                        }
                        else if (!string.IsNullOrEmpty(objCommon.objSalesH.RechargeInfo))
                        {
                            TccontTmp.IsPrint = 1;
                            lstSalesStrFooter.AppendLine(TccontTmp.Content);
                        }
                    }
                    #endregion
                    #region 获得积分相关的信息
                    // Shows the points earned and the running total, which is earned plus
                    // BeforeTTLPoint (5 + 100 = 105); there is no IsPrint check here. Logged-in
                    // staff whose code is not "1001" and who have IsHiddenCustPoint set see the
                    // total as *****.
                    if (objCommon.objSalesH.TTLPointValue > 0)
                    {
                        
                        TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                        TccontTmp.Content = string.Format(ticketMapContent["POINT"].Content, objCommon.objSalesH.TTLPointValue, (objCommon.objSalesH.TTLPointValue + objCommon.objSalesH.BeforeTTLPoint));
                        if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                        {
                            TccontTmp.Content = string.Format(ticketMapContent["POINT"].Content, objCommon.objSalesH.TTLPointValue, "*****");
                        }
                        TccontTmp.FixedMode = 4;
                        if (!string.IsNullOrEmpty(TccontTmp.Content))
                        {
                            lstSalesStrFooter.AppendLine(TccontTmp.Content);
                        }
                    }
                    if (!string.IsNullOrEmpty(objCommon.objSalesH.Define2))
                    {
                        
                        TccontTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                        TccontTmp.Content = string.Format(ticketMapContent["REMARK"].Content, objCommon.objSalesH.Define2);
                        // Reuses the REMARK template for the points-redeemed value. The formatted
                        // text is split on ':', "备注" in the first part becomes "积分抵现:", and the
                        // second part is appended. Text after a second ':' is dropped, and text
                        // with no ':' makes tempArr[1] throw IndexOutOfRangeException.
                        var tempArr = TccontTmp.Content.Split(':');
                        TccontTmp.Content = tempArr[0].Replace("备注", "积分抵现:") + tempArr[1];

                        if (!string.IsNullOrEmpty(TccontTmp.Content))
                        {
                            lstSalesStrFooter.AppendLine(TccontTmp.Content);
                        }
                    }
                    #endregion

                }
                #endregion

                #region 交易时间
                // The sale time is formatted through the SALESTIME template and printed only if
                // that template is enabled.
                TicketContent TcconTmp = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                TcconTmp.Content = string.Format(ticketMapContent["SALESTIME"].Content, objCommon.objSalesH.SalesTime);
                if (!string.IsNullOrEmpty(TcconTmp.Content) && TcconTmp.IsPrint == 1)
                {
                    lstSalesStrFooter.AppendLine(TcconTmp.Content);
                } 
                #endregion
            }
            #endregion

            #region 交易支付信息
            bool isShowMobilePayName = false;
            // When the MobileName template is enabled, non-RB payments print Define1 in place of
            // PayName whenever Define1 is set.
            TicketContent ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MobileName"]);
            if (ticketCont.IsPrint==1)
            {
                isShowMobilePayName = true;
            }

            string tmpPayName = String.Empty;
            #region 循环交易付款记录
            if (objCommon.lstSalesPay != null)
            {
                foreach (SalesPayMaster objTmp in objCommon.lstSalesPay)
                {
                    // Rows with ChangeFlag 1 are skipped here; change gets its own section further
                    // down.
                    if (objTmp.ChangeFlag != 1)
                    {
                        ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                        if (ticketCont.IsPrint == 1)
                        {
                            // RB rows print PayAmt plus the header ChangeAmt plus the decimal held
                            // in Define1, with an empty Define1 counting as 0. For example, 95 + 5
                            // + 0 prints 100.
                            if (string.Compare(objTmp.PayCode, "RB", true) == 0)
                            {
                                decimal decDZRB = 0.00M;
                                if(!string.IsNullOrEmpty(objTmp.Define1))
                                {
                                    decDZRB = objTmp.Define1.GetDecimalValue();
                                }
                                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                                {
                                    ticketCont.Content = string.Format(ticketMapContent["PAY"].Content, objTmp.PayName, (objTmp.PayAmt + objCommon.objSalesH.ChangeAmt.ToDecimal() + decDZRB).ToString(strAmtFormat).Replace(",", ""));
                                }
                                else
                                {
                                    ticketCont.Content = string.Format(ticketMapContent["PAY"].Content, objTmp.PayName, string.Format("{0:0.###}", (objTmp.PayAmt + objCommon.objSalesH.ChangeAmt.ToDecimal() + decDZRB)).Replace(",", ""));
                                }

                            }
                            else
                            {
                                tmpPayName = objTmp.PayName;
                                if (isShowMobilePayName)
                                {
                                    if (!String.IsNullOrEmpty(objTmp.Define1))
                                        tmpPayName = objTmp.Define1;
                                }

                                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                                {
                                    ticketCont.Content = string.Format(ticketMapContent["PAY"].Content, tmpPayName, objTmp.PayAmt.ToString(strAmtFormat).Replace(",", ""));
                                }
                                else
                                {
                                    ticketCont.Content = string.Format(ticketMapContent["PAY"].Content, tmpPayName, string.Format("{0:0.###}", objTmp.PayAmt).Replace(",", ""));
                                }
                            }


                            if (!string.IsNullOrEmpty(ticketCont.Content))
                            {
                                lstSalesStrFooter.AppendLine(ticketCont.Content);
                            }

                            // Remark text from the payment is printed below the payment line when
                            // it contains "消费机卡余额", and also for any YFK payment with a non-empty
                            // remark.
                            if ((objTmp.LklRemark ?? "").Contains("消费机卡余额"))
                            {
                                lstSalesStrFooter.AppendLine(objTmp.LklRemark);
                            }

                            if (string.Compare(objTmp.PayCode, "YFK", true) == 0 && !(string.IsNullOrEmpty(objTmp.LklRemark)))
                            {
                                lstSalesStrFooter.AppendLine(objTmp.LklRemark);
                            }

                        }
                    }
                }
            }
            #endregion
            #endregion

            #region 交易找零


            // Change prints only when it is positive, as its absolute value, and the CHANGE
            // template's IsPrint flag is not checked.
            if (objCommon.objSalesH.ChangeAmt > 0)
            {
                ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                ticketCont.Content = string.Format(ticketMapContent["CHANGE"].Content, Math.Abs(objCommon.objSalesH.ChangeAmt.ToDecimal()).ToString(strAmtFormat));
                lstSalesStrFooter.AppendLine(ticketCont.Content);
            }
            #endregion

            #region 顾问
            if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanCode2))
            {
                //顾问相关字段以逗号分隔 0 顾问名称,1 联系电话，2身份证
                string[] arrTmp = objCommon.objSalesH.SalesmanCode2.Split(',');
                // SalesmanCode2 must split into at least three comma-separated parts. The name
                // (part 0) and the ID number (part 2) print under their own templates; the phone
                // number in part 1 is not printed.
                if (arrTmp != null && arrTmp.Count() > 2)
                {
                    ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNAME"]);
                    if (ticketCont.IsPrint == 1)
                    {
                        ticketCont.Content = string.Format(ticketMapContent["IDENTITYNAME"].Content, arrTmp[0]);
                        lstSalesStrFooter.AppendLine(ticketCont.Content);
                    }


                    ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNUMBER"]);
                    if (ticketCont.IsPrint == 1)
                    {
                        ticketCont.Content = string.Format(ticketMapContent["IDENTITYNUMBER"].Content, arrTmp[2]);
                        lstSalesStrFooter.AppendLine(ticketCont.Content);
                    }

                }

            }

            //添加交易备注信息
            if (!string.IsNullOrEmpty(objCommon.objSalesH.Remark))
            {
                //特殊情况：现金方式充值回去的单不打印备注
                if (objCommon.objSalesH.SalesType == "V" && (objCommon.objSalesH.Remark == "现金方式充回储值卡" || objCommon.objSalesH.Remark == "现金方式对账-赊账退货")) { }
                else
                {
                    // The remark is formatted through the REMARK template with no IsPrint check;
                    // sales of type V with either of the two fixed cash remarks skip it.
                    ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                    ticketCont.Content = string.Format(ticketMapContent["REMARK"].Content, objCommon.objSalesH.Remark);
                    if (!string.IsNullOrEmpty(ticketCont.Content))
                    {
                        lstSalesStrFooter.AppendLine(ticketCont.Content);
                    }
                }
            }
            #endregion

            #region 条码信息
            ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
            ticketCont.Content = objCommon.objSalesH.SalesNo;
            #endregion

            #region 页脚信息
            ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
            // The null-coalesced text is written back into the shared template entry, so the
            // caller's dictionary also changes.
            ticketMapContent["FOOTER"].Content = ticketMapContent["FOOTER"].Content ?? "";
            // The two-letter sequence "rn" in the stored footer stands for a line break, so any
            // literal "rn" in the text also breaks the line.
            ticketCont.Content = ticketMapContent["FOOTER"].Content.Replace("rn", "\r\n");
            if (!string.IsNullOrEmpty(ticketCont.Content))
            {
                // TextAlign 0 prints the footer as stored; any other value centers it one line at
                // a time.
                if (ticketCont.TextAlign == 0)
                {
                    lstSalesStrFooter.AppendLine(ticketCont.Content);
                }
                else
                {
                    // Lines are split by first turning CRLF into '@', so an '@' in the footer text
                    // also starts a new line.
                    string[] arrFooterString = ticketCont.Content.Replace("\r\n", "@").Split('@');
                    string tmpFooterString = string.Empty;
                    for (int i = 0; i < arrFooterString.Length; i++)
                    {
                        string tmpFooterString2 = arrFooterString[i];
                        // Length is counted in Encoding.Default bytes, so a character that takes
                        // two bytes counts as two. Lines of zero bytes are dropped.
                        int nLenght1 = Encoding.Default.GetByteCount(tmpFooterString2);
                        if (nLenght1 > 0 && nLenght1 <= 28)
                        {
                            SverageDelimitedString(nTotalChar, lstSalesStrFooter, tmpFooterString2, nLenght1);
                        }
                        else if (nLenght1 > 28)
                        {
                            // Lines over 28 bytes are cut into ceil(bytes / 28) chunks of 14
                            // characters, with the last chunk taking whatever remains. Forty
                            // two-byte characters (80 bytes) give 3 chunks of 14, 14 and 12
                            // characters, while 40 ASCII characters give 2 chunks of 14 and 26.
                            int nLoopCountTmp = (int)Math.Ceiling(nLenght1 / 28.0000M);
                            for (int j = 0; j < nLoopCountTmp; j++)
                            {
                                int nLenght2 = 14;

                                if (j != nLoopCountTmp - 1)
                                {
                                    tmpFooterString = tmpFooterString2.Substring(j * 14, 14);
                                }
                                else
                                {
                                    tmpFooterString = tmpFooterString2.Substring(j * 14, tmpFooterString2.Length - j * 14);
                                }

                                nLenght2 = Encoding.Default.GetByteCount(tmpFooterString);
                                SverageDelimitedString(nTotalChar, lstSalesStrFooter, tmpFooterString, nLenght2);
                            }
                        }
                    }
                }

            }

            ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
            #endregion

            return lstSalesStrFooter.ToString();
        }


        /// <summary>
        /// Centers strContent by putting the same number of blanks on each side, appends the result
        /// as a line when a builder is given, and returns the padded text. nLenght is the content
        /// width measured by the caller.
        /// </summary>
        private string SverageDelimitedString(int nTotalChar, StringBuilder strPrintBuilder, string strContent, int nLenght)
        {

            // Halving uses integer division: width 32 and 10 bytes give 11 blanks on each side. An
            // odd difference leaves the line one unit short of the full width.
            int nLenghtConut = (nTotalChar - nLenght) / 2;
            strContent = getBlankStr(nLenghtConut) + strContent + getBlankStr(nLenghtConut);
            // With a null builder the padded line is only returned, not appended.
            if (strPrintBuilder != null)
            {
                strPrintBuilder.AppendLine(strContent);
            }
            return strContent;
        }


        private byte[] GetPrintLogoImgs(SalesCommonMaster objCommon, Dictionary<string, PrintTemplateMaster> ticketMapContent)
        {

            TicketContent ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
            if (ticketCont.IsPrint == 1)
            {
                string tmpPicPath = Application.StartupPath + "\\Img\\PrintImage\\" + ticketCont.Name;
                if (File.Exists(tmpPicPath))
                {
                    Bitmap bitMap = new Bitmap(tmpPicPath);
                    Graphics g = Graphics.FromImage(bitMap);
                    g.Clear(Color.White);
                    g.DrawLine(Pens.Black, 0, 0, 100, 100);
                    bitMap.Save("BitmapImage.bmp");
                    FileStream fs = new FileStream("BitmapImage.bmp", FileMode.Open);
                    Byte[] btBuffer = new Byte[fs.Length];
                    fs.Read(btBuffer, 0, btBuffer.Length);
                    fs.Close();
                    return btBuffer;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the BOTTOMLOGO template and, if it is enabled, loads the image named by its Name
        /// from Img\PrintImage under the application folder and converts it with bmpToByte. Returns
        /// null when the flag is off or the file does not exist.
        /// </summary>
        private byte[] GetPrintLogoImg(SalesCommonMaster objCommon, Dictionary<string, PrintTemplateMaster> ticketMapContent)
        {

            TicketContent ticketCont = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
            if (ticketCont.IsPrint == 1)
            {
                string tmpPicPath = Application.StartupPath + "\\Img\\PrintImage\\" + ticketCont.Name;
                if (File.Exists(tmpPicPath))
                {
                    return bmpToByte(new Bitmap(tmpPicPath));
                }
            }
            return null;
        }
        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static byte[] bmpToByte(Bitmap bmp)
        {
            // The image is sent in bands of 24 pixel rows. Height / 24 + 1 bands means a height of
            // 48 gives 3 bands, the last one blank; bits for rows past the height stay zero.
            int nLenght = bmp.Height / 24 + 1;
            int nLenght2 = bmp.Width;
            // Slot layout: slot 0 holds the line-spacing command; then each band has a bit-image
            // header, one 3-byte slot per column and a line feed; a final slot holds a two-line
            // feed. That is 2 + 2n + n*w slots in total. For n = 3 and w = 300 that is 908, and
            // band r starts at r*(w+2)+1.
            byte[][] Imageps = new byte[2 + 2 * (nLenght) + (nLenght) * (nLenght2)][];
            // ESC 3 0 sets line spacing to 0 dots so that consecutive bands print without gaps.
            Imageps[0] = new byte[] { 0x1B, 0x33, 0x00 };
            // ESC * 33 selects 24-dot double-density bit-image mode. The column count follows as
            // low byte then high byte, so 300 columns become 44, 1.
            byte[] start = new byte[] { 0x1B, 0x2A, 33, (byte)(nLenght2 % 256), (byte)(nLenght2 / 256) };
            // Each column becomes three bytes covering 24 vertical dots, with the top dot in the
            // high bit of the first byte (0x80 >> pp % 8). A dot is set only when the pixel's red
            // component is 0; green and blue are not checked.
            for (int rows = 0; rows < nLenght; rows++) { Imageps[rows * (nLenght2 + 2) + 1] = start; for (int columns = 0; columns < nLenght2; columns++) { byte[] a = new byte[3]; for (int pp = 0; pp < 24; pp++) { if (rows * 24 + pp < bmp.Height) { System.Drawing.Color pixelColor = bmp.GetPixel(columns, rows * 24 + pp); if (pixelColor.R == 0) { a[pp / 8] += (byte)(0x80 >> (pp % 8)); } } } Imageps[rows * (nLenght2 + 2) + columns + 2] = a; } Imageps[(rows + 1) * (nLenght2 + 2)] = nextLine(1); }
            // image end
            Imageps[nLenght * (nLenght2 + 2) + 1] = nextLine(2);
            // byteMerger needs every slot filled; the loops above fill every slot in the layout.
            return byteMerger(Imageps);
        }

        /// <summary>
        /// 合并数组
        /// </summary>
        /// <param name="byteList"></param>
        /// <returns></returns>
        public static byte[] byteMerger(byte[][] byteList)
        {
            // Works in two passes: it first adds up the total length, then copies each array in
            // order into one buffer. A null entry throws NullReferenceException.
            int byteLength = 0;
            for (int i = 0; i < byteList.Length; i++)
            {
                byteLength += byteList[i].Length;
            }
            byte[] bytes = new byte[byteLength];
            int index = 0;
            for (int i = 0; i < byteList.Length; i++)
            {
                byte[] oBytes = byteList[i];
                for (int j = 0; j < byteList[i].Length; j++)
                {
                    bytes[index] = oBytes[j];
                    index++;
                }
            }
            return bytes;
        }

        /// <summary>
        /// 换行
        /// </summary>
        /// <param name="lineNum"></param>
        /// <returns></returns>
        public static byte[] nextLine(int lineNum)
        {

            // Returns lineNum copies of LF. A count of 0 gives an empty array, and a negative
            // count throws OverflowException.
            byte[] nextLine = new byte[lineNum];
            for (int i = 0; i < lineNum; i++)
            {
                nextLine[i] = LF;
            }

            return nextLine;
        }

        #endregion
    }
}
