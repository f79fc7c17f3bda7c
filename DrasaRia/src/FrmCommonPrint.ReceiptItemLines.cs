/*
 * Builds the item and subtotal sections of a printed sales receipt as plain text with fixed-width
 * columns. getColValueStr writes one block per main sales detail: name, retail price, deal price,
 * quantity and amount, then optional remark, discount and combo-component lines. getPrintTtlStr
 * writes the subtotal line between dotted rules, followed by a whole-order discount line when
 * there is one. Both methods share the same five column widths in lstCharNum and read the print
 * template entries in ticketMapContent, so the columns in both sections line up. They only return
 * text and leave the sale objects unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.API;
using DrasaRia.Sockets;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.Device.Printer;

using CommonHelper;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// Returns the item section of the receipt. lstCharNum must hold at least five widths, in
        /// this order: name, retail price, deal price, quantity, amount. ticketMapContent must
        /// contain the SPECIFICATION, ITEMSALESMAN, ITEMPRICE, ITEMAMT, DISCOUNTRATE and GITEM
        /// keys, because the dictionary indexer throws when a key is missing. nTtlWordNum is not
        /// read here. When lstSalesDetail is null, the result is an empty string.
        /// </summary>
        private string getColValueStr(SalesCommonMaster objCommon, bool isPrintSrcPrice, bool IsComNameLine, string strAmtFormat, List<int> lstCharNum,int nTtlWordNum, Dictionary<string, PrintTemplateMaster> ticketMapContent)
        {
            StringBuilder resultSB = new StringBuilder(); //最终返回
            // 数量格式
            string strQtyFmt = string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);


            if (objCommon.lstSalesDetail != null)
            {
                // Only main rows are printed at the top level: rows whose relatedType is empty or
                // equals "M" in any case, sorted by LineNo. Combo component rows (relatedType "G")
                // are printed later, indented under their parent.
                foreach (var objDetail in objCommon.lstSalesDetail.FindAll(p => string.IsNullOrEmpty(p.relatedType) || string.Compare(p.relatedType, "M", true) == 0).OrderBy(p => p.LineNo).ToList())
                {
                    string strLine = string.Empty;

                    // The default label is "LineNo.ItemName", for example "3.Milk". With
                    // PrintItemCode set, the item code is appended directly after the name, giving
                    // "3.Milk6901".
                    string strName = string.Format("{0}.{1}", objDetail.LineNo, objDetail.ItemName);
                    if (SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode) //如果需要打印Code，则打印编号+商品名称
                    {
                        strName = string.Format("{2}.{0}{1}", objDetail.ItemName, objDetail.ItemCode, objDetail.LineNo);
                    }
                    if (objDetail.IsFree == "1") //如果是赠送，则打一个赠送标签
                    {
                        strName += "-(赠)";
                    }
                    // The name is decorated in a fixed order: free-gift tag, then specification,
                    // then salesperson, each added in parentheses where it applies.
                    if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1 && !string.IsNullOrEmpty(objDetail.Specificateion))
                    {
                        strName = strName + "(" + objDetail.Specificateion + ")";
                    }

                    TicketContent NewTicketinfo = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSALESMAN"]);
                    if (NewTicketinfo != null && NewTicketinfo.IsPrint == 1 && !string.IsNullOrEmpty(objDetail.SalespersonName))
                    {
                        strName = strName + "(" + objDetail.SalespersonName + ")";
                    }

                    int nLeftLen = 0;
                    // When IsComNameLine is set, the name always gets its own line, and the price
                    // columns start under a blank name column.
                    if (IsComNameLine) //如果商品名称强制独占一行，则先换行再打空格
                    {
                        resultSB.AppendLine(strName);
                        strLine += getBlankStr(lstCharNum[0]);
                    }
                    else //如果不是，则先判断商品名称的实际长度，如果大于设置的位数，则换行，如果小于，则打空格补齐
                    {
                        // Otherwise the name is padded to the first column width, as measured by
                        // Utils.StrLength. With a width of 10, "3.Milk" (length 6) gets 4 blanks.
                        // A longer name wraps onto its own line, and the values line starts with a
                        // blank column.
                        nLeftLen = Utils.StrLength(strName);
                        int tempColNum = lstCharNum[0];
                        if (nLeftLen > tempColNum)
                        {
                            resultSB.Append(strName + "\n");
                            strLine += getBlankStr(tempColNum);
                        }
                        else
                        {
                            strLine += strName + getBlankStr(tempColNum - nLeftLen);
                        }
                    }

                    int nCharNum = lstCharNum[1];
                    string strRetailPrice = string.Empty;
                    // When PrintWeightFormatting is "1", prices use the caller's amount format. In
                    // any other case they use "0.###", which keeps up to three decimals and drops
                    // trailing zeros, so 12.500 prints as "12.5". Commas are removed so that group
                    // separators do not widen the column.
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                    {
                        strRetailPrice = objDetail.RetailPrice.ToString(strAmtFormat).Replace(",", "");
                    }
                    else
                    {
                        strRetailPrice = string.Format("{0:0.###}", objDetail.RetailPrice).Replace(",", "");
                    }


                    // The value is right-aligned: with a width of 8, "12.5" becomes four blanks
                    // followed by "12.5". When the text is as wide as the column or wider,
                    // Substring keeps the leftmost nCharNum characters.
                    if (isPrintSrcPrice) //打印零售价
                    {
                        nLeftLen = Utils.StrLength(strRetailPrice);
                        if (nCharNum > nLeftLen)
                        {
                            strLine = strLine + getBlankStr(nCharNum - nLeftLen) + strRetailPrice;
                        }
                        else
                        {
                            strLine += strRetailPrice.Substring(0, nCharNum);
                        }
                    }
                    else //不打印零售价
                    {
                        strLine += getBlankStr(nCharNum);
                    }

                    string strItemPrice = string.Empty;
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                    {
                        strItemPrice = objDetail.ShopPrice.ToString(strAmtFormat).Replace(",", "");
                    }
                    else
                    {
                        strItemPrice = string.Format("{0:0.###}", objDetail.ShopPrice).Replace(",", "");
                    }

                    // 成交价
                    TicketContent NewTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                    // The deal price follows the same right-alignment rule as the retail price.
                    // When the template turns it off, a fixed run of five spaces is written
                    // instead of a run as wide as the column, so later columns can shift if that
                    // width is not 5.
                    nLeftLen = Utils.StrLength(strItemPrice);
                    nCharNum = lstCharNum[2];
                    if (nCharNum > nLeftLen)
                    {
                        if (NewTicketContent.IsPrint == 1)
                        {
                            strLine = strLine + getBlankStr(nCharNum - nLeftLen) + strItemPrice;
                        }
                        else
                        {
                            strLine += "     ";
                        }
                    }
                    else
                    {
                        if (NewTicketContent.IsPrint == 1)
                        {
                            strLine += strItemPrice.Substring(0, nCharNum);
                        }
                        else
                        {
                            strLine += "     ";
                        }
                    }

                    // 数量
                    string strQty = string.Empty;
                    // The quantity check is the reverse of the price check. Only "0" gives
                    // "0.###"; any other value uses the "N" format built from QtyNumber. For
                    // example, with QtyNumber 2, 1.5 prints as "1.50". The unit name is appended
                    // only when IsPrintUnit is set.
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                    {
                        strQty = string.Format("{0:0.###}", objDetail.SalesQty).Replace(",", "")
                                + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                    }
                    else
                    {
                        strQty = objDetail.SalesQty.ToString(strQtyFmt).Replace(",", "")
                                 + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                    }
                    nLeftLen = Utils.StrLength(strQty);


                    nCharNum = lstCharNum[3];
                    // The quantity is right-aligned in its column. A longer quantity is cut from
                    // the right so the amount stays in place.
                    if (nCharNum >= nLeftLen)
                    {
                        strLine = strLine + getBlankStr(nCharNum - nLeftLen) + strQty;
                    }
                    else
                    {
                        strLine += strQty.Substring(0, Math.Min(nCharNum, strQty.Length));
                    }

                    // 金额

                    TicketContent NewTicketAmt = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                    // The line amount is first passed through DataParse.GetDecimal before the
                    // amount format is applied. In the "0.###" branch it is formatted directly.
                    string strItemAmt = string.Empty;
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                    {
                        strItemAmt = DataParse.GetDecimal(objDetail.ShopAmt).ToString(strAmtFormat).Replace(",", "");
                    }
                    else
                    {
                        strItemAmt = string.Format("{0:0.###}", objDetail.ShopAmt).Replace(",", "");
                    }


                    nLeftLen = Utils.StrLength(strItemAmt);

                    nCharNum = lstCharNum[4];
                    // As with the deal price, a disabled amount column writes a fixed eight
                    // spaces, not a run as wide as the column.
                    if (nCharNum > nLeftLen)
                    {
                        if (NewTicketAmt.IsPrint == 1)
                        {
                            strLine = strLine + getBlankStr(nCharNum - nLeftLen) + strItemAmt;
                        }
                        else
                        {
                            strLine += "        ";
                        }
                    }
                    else
                    {
                        if (NewTicketAmt.IsPrint == 1)
                        {
                            strLine += strItemAmt.Substring(0, nCharNum);
                        }
                        else
                        {
                            strLine += "        ";
                        }
                    }

                    // The values line ends with "\n", while the remark and discount lines below
                    // use Environment.NewLine, so one receipt can mix both line endings.
                    resultSB.Append(strLine + "\n");

                    //记录批次及备注
                    if (!string.IsNullOrEmpty(objDetail.Define5))
                    {
                        // Only one remark line is printed. Define5 takes priority, and Define3 is
                        // used only when Define5 is empty. The text is indented by two spaces.
                        resultSB.Append(string.Format("  {0}", objDetail.Define5) + Environment.NewLine);
                    }
                    else if (!string.IsNullOrEmpty(objDetail.Define3))
                    {
                        resultSB.Append(string.Format("  {0}", objDetail.Define3) + Environment.NewLine);
                    }

                    #region 热敏促销
                    // The discount line appears only when the template enables it and the deal
                    // price differs from the retail price.
                    if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1 && objDetail.ShopPrice != objDetail.RetailPrice)
                    {
                        decimal disRetPrice = 0;
                        if (objDetail.RetailPrice == 0)
                        {
                            disRetPrice = 0;
                        }
                        else
                        {
                            // The rate is the deal price as a percentage of the retail price: 8 /
                            // 10 * 100 = 80. A zero retail price sets the rate to 0, which avoids
                            // dividing by zero and also suppresses the line.
                            disRetPrice = objDetail.ShopPrice / objDetail.RetailPrice * 100;
                        }

                        // The line is printed only for a rate strictly between 0 and 100. A price
                        // above retail or a zero deal price prints nothing.
                        if (disRetPrice > 0 && disRetPrice < 100)
                        {
                            // The rate goes through DataParse.GetDecimal with 0 digits, and the
                            // per-line discount amount SingleTTLDiscAmt with 2 digits.
                            string strPro = string.Format("折扣率:{0}% 折扣金额:{1}", DataParse.GetDecimal(disRetPrice, 0), DataParse.GetDecimal(objDetail.SingleTTLDiscAmt, 2));
                            resultSB.Append(strPro + Environment.NewLine);
                        }
                    }
                    #endregion

                    //判断此子件是否打开打印控制，并且此子件是套餐类型，则循环打印构成商品
                    TicketContent objTicketContentG = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GITEM"]);
                    // All further output for this row, including the LoadDicItemByCmd calls, runs
                    // only when the GITEM template entry is present and enabled.
                    if (objTicketContentG != null && objTicketContentG.IsPrint == 1)
                    {
                        if (objDetail.ItemType == "G")
                        {
                            // In the 解决方案 trade type, combo components come from the sale itself.
                            // In other trade types they are loaded from item data.
                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.解决方案)
                            {
                                List<int> tempLen = new List<int>();
                                // Component lines use two columns. The first spans the first four
                                // widths minus 2, and the second is the amount width plus 2. With
                                // widths [12,6,6,5,7], that gives [27, 9], so component quantities
                                // end at the same right edge as line amounts.
                                tempLen.Add(lstCharNum[0] + lstCharNum[1] + lstCharNum[2] + lstCharNum[3] - 2);
                                tempLen.Add(lstCharNum[4] + 2);
                                // A component row must share the parent's parentSpuId, have
                                // relatedType "G", and have mPid equal to the parent's id.
                                List<SalesDetailMaster> lstChild = objCommon.lstSalesDetail.FindAll(p => !string.IsNullOrEmpty(p.parentSpuId) && p.parentSpuId.Equals(objDetail.parentSpuId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G")
                                    && !string.IsNullOrEmpty(p.mPid) && p.mPid.Equals(objDetail.id));
                                // When no matching rows are found, the parent's LstComboSales list
                                // is used if it has entries. If both sources are empty, no
                                // component lines are written.
                                if (lstChild == null || lstChild.Count <= 0)
                                {
                                    if (objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0)
                                    {
                                        if (lstChild == null)
                                        {
                                            lstChild = new List<SalesDetailMaster>();
                                        }
                                        lstChild = objDetail.LstComboSales;
                                    }
                                }
                                foreach (var objda in lstChild)
                                {
                                    strLine = string.Empty;
                                    // Component names are indented with "  |_". A name longer than
                                    // the first column is not cut, so the quantity after it shifts
                                    // right.
                                    string strName1 = string.Format("  |_{0} ", objda.ItemName);
                                    nLeftLen = Utils.StrLength(strName1);
                                    {
                                        if (tempLen[0] > nLeftLen)
                                        {
                                            strLine += strName1 + getBlankStr(tempLen[0] - nLeftLen);
                                        }
                                        else
                                        {
                                            strLine += strName1;
                                        }
                                    }
                                    // Component quantities here always use "0.###" plus the unit
                                    // name, whatever PrintWeightFormatting is set to.
                                    string strInfo = string.Format("{0}{1}",
                                        string.Format("{0:0.###}", objda.SalesQty),
                                        objda.UnitName);
                                    nLeftLen = Utils.StrLength(strInfo);
                                    if (tempLen[1] > nLeftLen)
                                    {
                                        strLine += getBlankStr(tempLen[1] - nLeftLen) + strInfo;
                                    }
                                    else
                                    {
                                        strLine += strInfo;
                                    }
                                    resultSB.Append(strLine + "\n");
                                }
                            }
                            else
                            {
                                // For multi-package items, no component list is printed. Only in
                                // the 超市 trade type does the row go on to LoadDicItemByCmd.
                                ItemMaster objItem = ItemBLL.getInstance().GetModel(objDetail.ItemId);
                                if (objItem != null && objItem.IsMultiPackage == 1)
                                {
                                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.超市)
                                    {
                                        LoadDicItemByCmd(objCommon, objDetail, resultSB, lstCharNum);
                                    }
                                }
                                else
                                {
                                    List<int> tempLen = new List<int>();
                                    tempLen.Add(lstCharNum[0] + lstCharNum[1] + lstCharNum[2] + lstCharNum[3] - 2);
                                    tempLen.Add(lstCharNum[4] + 2);
                                    // Components are read from the combo definition by ItemId, not
                                    // from the sale rows.
                                    List<ItemCommealMaster> lstItemC = ItemCommealBLL.GetInstance().ItemCommeal(objDetail.ItemId);
                                    foreach (var obj in lstItemC)
                                    {
                                        strLine = string.Empty;
                                        string strSubName = string.Format("  |_{0} ", obj.ItemName);
                                        nLeftLen = Utils.StrLength(strSubName);
                                        {
                                            if (tempLen[0] > nLeftLen)
                                            {
                                                strLine += strSubName + getBlankStr(tempLen[0] - nLeftLen);
                                            }
                                            else
                                            {
                                                strLine += strSubName;
                                            }
                                        }
                                        // The printed quantity is the per-combo quantity times the
                                        // combos sold. For example, 2 per combo × 3 sold = 6,
                                        // printed as "6.00" with QtyNumber 2.
                                        string strInfo = string.Format("{0}{1}",
                                            (obj.ItemQty * objDetail.SalesQty).ToString(strQtyFmt),
                                            obj.UnitName);
                                        nLeftLen = Utils.StrLength(strInfo);
                                        if (tempLen[1] > nLeftLen)
                                        {
                                            strLine += getBlankStr(tempLen[1] - nLeftLen) + strInfo;
                                        }
                                        else
                                        {
                                            strLine += strInfo;
                                        }
                                        resultSB.Append(strLine + "\n");
                                    }

                                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.超市)
                                    {
                                        LoadDicItemByCmd(objCommon, objDetail, resultSB, lstCharNum);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-combo row in the 超市 trade type is also passed to
                            // LoadDicItemByCmd, along with the shared builder and column widths.
                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.超市)
                            {
                                LoadDicItemByCmd(objCommon, objDetail, resultSB, lstCharNum);
                            }
                        }
                    }

                }
            }

            return resultSB.ToString();
        }


        /// <summary>
        /// Returns the subtotal section: a dotted line, the subtotal line, another dotted line, and
        /// an order discount line when one applies. If objSalesH is null, only the first dotted
        /// line is returned. lstSalesDetail must not be null, because it is summed without a check.
        /// </summary>
        private string getPrintTtlStr(SalesCommonMaster objCommon,Dictionary<string,PrintTemplateMaster> ticketMapContent,string strAmtFormat,int nTotalChar, List<int> lstCharNum)
        {
            StringBuilder resultSB = new StringBuilder();

            resultSB.Append(getDottedLineStr(nTotalChar));
            if (objCommon.objSalesH != null)
            {
                string resultStr = string.Empty;
                string strTemp = "小计:";
                int leftLen = Utils.StrLength(strTemp);
                // The label is padded to the combined width of every column before quantity and
                // amount. This makes the total quantity and amount fall under the item quantity
                // and amount columns. For example, 32 − 5 − 7 = 20.
                int tempSum = nTotalChar - lstCharNum[3] - lstCharNum[4];
                resultStr = strTemp + getBlankStr(tempSum - leftLen);

                // The total quantity comes from the sales header, not from the detail rows, and
                // always uses the "N" format built from QtyNumber.
                string strTemp2 = objCommon.objSalesH.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber).Replace(",","");
                leftLen = Utils.StrLength(strTemp2);
                resultStr = resultStr + getBlankStr(lstCharNum[3] - leftLen) + strTemp2;

                // This first value is always replaced by one of the two branches below. The amount
                // is the ShopAmt of every detail row, combo component rows included, not only the
                // main rows printed in the item section.
                string strTemp3 = objCommon.lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                {
                    strTemp3 = objCommon.lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                }
                else
                {
                    strTemp3 = string.Format("{0:0.###}",objCommon.lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt))).Replace(",","");
                }
                leftLen = Utils.StrLength(strTemp3);
                resultStr = resultStr + getBlankStr(lstCharNum[4] - leftLen) + strTemp3;
                resultSB.Append(resultStr + "\n");

                resultSB.Append(getDottedLineStr(nTotalChar));

                // The whole-order discount is the sum of FullOrderTTLDiscAmt across all detail
                // rows. When that sum is zero, the line is left out.
                decimal fullPreAmt = objCommon.lstSalesDetail.Sum(p => p.FullOrderTTLDiscAmt);
                if (fullPreAmt != 0)
                {
                    string strTemp4 = "优惠:";
                    leftLen = Utils.StrLength(strTemp4);
                    // The amount is written as "-" plus the formatted value and left-padded to 10
                    // characters, with the label and blanks placed before it, so the value ends at
                    // nTotalChar. No line break is appended after this line.
                    string strPre = getBlankStr(nTotalChar - 10 - leftLen) + strTemp4 + ("-" + fullPreAmt.ToString(strAmtFormat)).PadLeft(10,' ');
                    resultSB.Append(strPre);
                }
            }
            return resultSB.ToString();
        }


    }
}
