/*
 * Reprints a sales or return receipt, one element at a time, on a printer driven through the YK
 * command calls, and marks it as a reprint. Layout elements are read from the shared sale ticket
 * template dictionary and converted by PrintTpl into TicketContent objects. Each element is filled
 * with text from the sales header, its detail rows or its payments. It is then collected in a
 * local Ticket and sent to YKCommonPrintCmd.YKPrintLabelComData. The paper order follows the call
 * order: header and shop data, column captions, one block per item, totals and discounts, member
 * data, payments, remark, footer and logos, then a closing call. Column widths and leading spaces
 * come from print settings and from the size of each figure, so that numbers line up on a
 * fixed-width receipt.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {

        /// <summary>
        /// Prints the reprint receipt for one sale. A null salesMaster ends the method silently.
        /// salesPayMaster must be non-null, because a LINQ Where reads it before any null check.
        /// salesDetailMaster must also be non-null, because the total row sums it with LINQ.
        /// Payment lines come only from payments whose changeFlag is 0. Change is printed once from
        /// the header.
        /// </summary>
        public void doReturnPrintCmdYKMYJReprint58(sales salesMaster, List<SalesDetailMaster> salesDetailMaster, List<salesPay> salesPayMaster)
        {
            // Every key read below, from TICKETNAME and TOPLOGO through FOOTER and BOTTOMLOGO,
            // must be present, because the dictionary indexer throws KeyNotFoundException for a
            // missing key. Some entries have their Content rewritten in place further down, and
            // those edits stay in this shared dictionary for later prints.
            var ticketMapContent = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            // A missing or empty template set stops the method with a message, before the header
            // is examined or the printer is touched.
            if (ticketMapContent == null || ticketMapContent.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            // A null header ends the method without a message. This happens after the template
            // check but before the printer is opened.
            if (salesMaster == null)
            {
                return;
            }

            // tc is reassigned for each printed element. Lines that only set Content and print,
            // such as the dashed rules, reuse whichever element was built last, so they carry that
            // element's other template settings.
            TicketContent tc; //打印内容

            // This call is made on every invocation, before the device is opened.
            YKCommonPrintCmd.CopyLabelPrintYKDllFile();

            // The device is opened with the COM connection type. Any non-zero return counts as
            // failure: it is reported and the method ends with nothing printed.
            if (YkPosDll.YkOpenDevice((int)PrintTypeEnum.COM, 0) != 0)
            {
                DrasaRiaMessageBox.ShowMsg("YK指令打印连接打印机失败！");
                return;
            }
            // Copy count: when OpenLocaSalesCpys is "1", the local count LocaSalesCpys, parsed by
            // DataParse.GetInt, is used. Otherwise the general PrintTickerNum setting is used.
            // Either value is cast to short.
            short numTimes = (SysConfig.GetInstance().SysINIData.OpenLocaSalesCpys == "1") ? (short)DataParse.GetInt(SysConfig.GetInstance().SysINIData.LocaSalesCpys) : (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;

            // isPrintSrcPrice selects the wide layout with an original-price column. It is read
            // once and holds for the whole receipt.
            bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;

            // curTicket collects the built elements in the order they are created, alongside the
            // direct printer calls.
            Ticket curTicket = new Ticket();
            if (curTicket == null)
            {
                return;
            }

            // The count from settings is overwritten here, so the loop below makes exactly one
            // pass.
            numTimes = 1;

            // Each pass prints a complete receipt and ends with the closing YK call at the bottom
            // of the loop body.
            for (int printIdx = 0; printIdx < numTimes; printIdx++)
            {
                // The ticket-name line prints unless DisplayTicketName is "1". Its text always
                // carries the reprint mark: an empty template name becomes "重印单" alone, and a name
                // such as "销售单" becomes "销售单-重印单".
                if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                {
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNAME"]);
                        tc.Content = string.IsNullOrEmpty(tc.Content) ? "重印单" : tc.Content + "-重印单";
                        // IsPrint is set to 1 here regardless of the flag stored in the template
                        // element.
                        tc.IsPrint = 1;
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                        // Single-line elements get their trailing newline after being added to
                        // curTicket. The printer call then receives the text with the line break
                        // that closes the row.
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }

                }
                #region 打印图片
                // The top logo is sent with mode 3 inside the image region. Text elements
                // throughout use mode 1.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                YKCommonPrintCmd.YKPrintLabelComData(3, tc, "1");
                #endregion

                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLE"]);
                    // A null stored title is replaced by an empty string in the shared template
                    // entry, so Replace cannot throw. Every literal "rn" pair then becomes CR LF,
                    // so "ABrnCD" prints as two lines, AB and CD. The match is purely textual, so
                    // an rn inside ordinary text is converted as well.
                    ticketMapContent["TITLE"].Content = ticketMapContent["TITLE"].Content ?? "";
                    tc.Content = ticketMapContent["TITLE"].Content.Replace("rn", "\r\n");
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                    // The shop name text comes from CommonLablePrint.GetCustomStoreName; only the
                    // template element's formatting is used.
                    tc.Content = CommonLablePrint.GetCustomStoreName();
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNO"]);
                    // The SHOPNO template is a format string whose {0} receives the fixed value
                    // "01". A template with no placeholder prints unchanged. A template that
                    // refers to {1} or higher makes string.Format throw FormatException.
                    tc.Content = string.Format(ticketMapContent["SHOPNO"].Content, "01");
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }
                {
                    // Cashier line: the cashier code is the default, and it is swapped for the
                    // cashier name when the CASHIERNAME element is enabled (IsPrint == 1). The
                    // chosen text fills the CASHIERNO format string.
                    string strTemp = string.Format("{0}", salesMaster.cashierCode);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNAME"]); if (tc.IsPrint == 1)
                    {
                        //收银员要显示姓名
                        strTemp = string.Format("{0}", salesMaster.cashierName);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNO"]);
                    tc.Content = string.Format(ticketMapContent["CASHIERNO"].Content, strTemp);
                    // When the salesman element is disabled, the cashier line takes the full width
                    // of 100 percent, since no salesman line shares the row.
                    if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]).IsPrint == 0)
                    {
                        tc.WidthPercent = 100;
                    }
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                // The salesman line prints only when salesmanCode1 is set. It uses the same
                // code-or-name choice as the cashier, keyed on the SALESMANNAME element's IsPrint,
                // and fills the SALESNO format.
                if (!string.IsNullOrEmpty(salesMaster.salesmanCode1))
                {
                    string sssa = string.Format("{0}", salesMaster.salesmanCode1);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]); if (tc.IsPrint == 1)
                    {
                        //售货员要显示姓名
                        sssa = string.Format("{0}", salesMaster.salesmanName1);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                    tc.Content = string.Format(ticketMapContent["SALESNO"].Content, sssa);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }
                // The terminal id from salesMaster.pOSId fills the POSID format. This element is
                // sent with FixedMode 4, while the header lines around it use 3.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POSID"]);
                tc.Content = string.Format(ticketMapContent["POSID"].Content, salesMaster.pOSId);
                tc.FixedMode = 4;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                // With SalesPrintFour set to "1", only the last four characters of salesNo print,
                // so "S0001234" gives "1234". salesNo must then be at least four characters long,
                // or Substring throws ArgumentOutOfRangeException. Otherwise the full number fills
                // the TICKETNO format.
                if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                {
                    tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, salesMaster.salesNo.Substring(salesMaster.salesNo.Length - 4, 4));
                }
                else
                {
                    tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, salesMaster.salesNo);
                }
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //展示退单信息
                {
                    string retNo;
                    // Return origin: a set returnSalesNo prints as "原单号:" plus the number. The
                    // TICKETNO element is used only for its formatting; its format string is not
                    // applied.
                    if (!string.IsNullOrEmpty(salesMaster.returnSalesNo))
                    {
                        retNo = salesMaster.returnSalesNo;
                        if (!string.IsNullOrEmpty(retNo))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                            tc.Content = "原单号:" + retNo;
                            tc.FixedMode = 3;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                }

                { string retNo2;
                    // Void origin: voidSalesNo is handled the same way. When both numbers are set,
                    // two 原单号 lines print, the return number first.
                    if (!string.IsNullOrEmpty(salesMaster.voidSalesNo))
                    {
                        retNo2 = salesMaster.voidSalesNo;
                        if (!string.IsNullOrEmpty(retNo2))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                            tc.Content = "原单号:" + retNo2;
                            tc.FixedMode = 3;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                }

                // The sale's serialNum fills the SERIALNO format.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SERIALNO"]);
                tc.Content = string.Format(ticketMapContent["SERIALNO"].Content, salesMaster.serialNum);
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CREATEDTIME"]);
                // CREATEDTIME carries SysConfig.CurrentDateTime in yyyy-MM-dd HH:mm:ss, which is
                // the moment of this reprint. The original sale time is printed further down from
                // salesMaster.salesTime.
                tc.Content = string.Format(ticketMapContent["CREATEDTIME"].Content, SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                string sss;
                // Takes the payTransId of the first payment whose id is neither null nor empty, or
                // "" when no payment has one. A null salesPayMaster makes Where throw
                // ArgumentNullException at this point.
                sss = salesPayMaster.Where((salesPay p) => p.payTransId != "" && p.payTransId != null).ToList() != null && salesPayMaster.Where((salesPay p) => p.payTransId != "" && p.payTransId != null).ToList().Count != 0 ? salesPayMaster.Where((salesPay p) => p.payTransId != "" && p.payTransId != null).ToList()[0].payTransId : "";
                string payTid = sss;
                // The PAYSERIALNO line is printed only when such a transaction id was found.
                if (!string.IsNullOrEmpty(payTid))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAYSERIALNO"]);
                    tc.Content = string.Format(ticketMapContent["PAYSERIALNO"].Content, payTid);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                }

                bool isGoodsSrcPrice = false;//是否显示原价
                bool isBigPrice = false; //是否大票签
                // isBigPrice simply mirrors isPrintSrcPrice. As a result, the captions, item rows
                // and totals switch between two states: the wide layout with original prices and
                // the compact layout without them.
                if (isPrintSrcPrice)
                {
                    isBigPrice = true;
                }

                //简单分行，需根据实际情况分配
                int[] pixMode = { 28, 23, 22, 25 };
                // pixMode holds the compact layout's column widths in percent for name, price,
                // quantity and amount: 28+23+22+25 = 98. With at least two quantity decimals and
                // unit names printed, the quantity column widens to give 17, 22, 37 and 24,
                // summing to 100, so a value such as "1.50公斤" has room.
                if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 2 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    pixMode[0] = 17;
                    pixMode[1] = 22;
                    pixMode[2] = 37;
                    pixMode[3] = 24;
                }
                //清单单价名称右对齐	根据配置项固定数量或单价，否则会出现数量为0时单价列为空的现象
                bool Unit_Default = true;
                // SalesPrintQtyPrice "1" clears Unit_Default. The caption built from TITLEPRICE is
                // then overwritten with "数量", and the one built from TITLEQTY with "单价".
                if (SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice == "1")
                {
                    Unit_Default = false;
                }

                // These padding strings are prepended to captions and values. Their defaults serve
                // the compact layout, and the wide layout replaces them below. Unit_Title_Blank
                // and Unit_Blank are reassigned on every item row. Unit_Fourth is reassigned only
                // when original prices are printed; otherwise it keeps the value set here.
                string Unit_First = "";
                string Unit_Second = "     ";
                string Unit_Title_Second1 = "     ";
                string Unit_Title_Second2 = "     ";
                string Unit_Third = "";
                string Unit_Fourth = "      ";
                string Unit_Title_Blank = "    ";
                string Unit_Blank = "  ";
                string Unit_Total_Fourth = "          ";
                string Unit_Total_Blank = "  ";

                // Wide layout captions. Each caption's plain text is also appended, wrapped in
                // tabs, to the class field OSDstr before any padding is added.
                if (isBigPrice)
                {
                    //大票签
                    isGoodsSrcPrice = true;
                    if (isPrintSrcPrice)
                    {
                        Unit_First = "   ";
                        Unit_Second = "   ";
                        Unit_Title_Second1 = "   ";
                        Unit_Title_Second2 = " ";
                        Unit_Third = "   ";
                        Unit_Fourth = "   ";
                        Unit_Title_Blank = "   ";
                        Unit_Blank = "   ";
                        Unit_Total_Fourth = "          ";
                        Unit_Total_Blank = "  ";

                        // NoShowItemName "1" drops the name caption and leaves only the
                        // original-price caption, right-aligned at 23 percent. Otherwise the name
                        // and original-price captions take 16 percent each.
                        if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                        {//不打商品名称
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            tc.WidthPercent = 23;
                            tc.TextAlign = (int)AlignType.TopRight;
                            OSDstr = OSDstr + '\t' + tc.Content + '\t';
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        else
                        {
                            //品名:
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            // The name caption is always left-aligned, at 16 percent of the row.
                            tc.WidthPercent = 16;
                            tc.TextAlign = (int)AlignType.TopLeft;
                            OSDstr = OSDstr + '\t' + tc.Content + '\t';
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");


                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            tc.WidthPercent = 16;
                            // DetailLeftPrint "1" left-aligns the numeric captions and columns;
                            // otherwise they are right-aligned.
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc.TextAlign = (int)AlignType.TopLeft;
                            }
                            else
                            {
                                tc.TextAlign = (int)AlignType.TopRight;
                            }
                            OSDstr = OSDstr + '\t' + tc.Content + '\t';
                            // Unit_First, three spaces in this layout, is prepended after OSDstr
                            // has already taken the unpadded caption.
                            tc.Content = Unit_First + tc.Content;
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    else
                    {
                        //品名:
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                        }
                        else
                        {
                            tc.WidthPercent = 20;
                        }
                        tc.TextAlign = (int)AlignType.TopLeft;
                        OSDstr = OSDstr + '\t' + tc.Content + '\t';
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }

                    //单价:        
                    {
                        // ITEMPRICE is read only for its IsPrint flag. When the item price column
                        // is disabled, the price caption becomes two spaces, so the captions after
                        // it keep their positions.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                        int tmpIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                        if (tmpIsPrint == 0)
                        {
                            tc.Content = "  ";
                        }
                        // isPrintSrcPrice is true inside this layout, so the width rules resolve
                        // to three cases. Names hidden: 23 percent, right-aligned. DetailLeftPrint
                        // "1": 20 percent, left-aligned. Otherwise: 22 percent, right-aligned.
                        if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                        {//不打商品名称
                            tc.WidthPercent = 23;
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25; //原价比较长，少分配点
                            tc.TextAlign = (int)AlignType.TopLeft;
                        }
                        else
                        {
                            tc.WidthPercent = isPrintSrcPrice ? 22 : 20; //原价比较长，少分配点
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        if (!Unit_Default)
                        {
                            tc.Content = "数量";
                        }
                        curTicket.Content.Add(tc);
                        // Unit_Second is prepended after the element has been added to curTicket.
                        // The caption carries no newline, so the next caption follows on the same
                        // printed row.
                        tc.Content = Unit_Second + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //数量:
                    {
                        // Quantity caption: 29 percent right-aligned when names are hidden.
                        // Otherwise 20 percent left-aligned under DetailLeftPrint "1", else 22
                        // percent right-aligned.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                        if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                        {//不打商品名称
                            tc.WidthPercent = 29;
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25;//原价比较长，少分配点
                            tc.TextAlign = (int)AlignType.TopLeft;
                        }
                        else
                        {
                            tc.WidthPercent = isPrintSrcPrice ? 22 : 29;//原价比较长，少分配点
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        if (!Unit_Default)
                        {
                            tc.Content = "单价";
                        }
                        curTicket.Content.Add(tc);
                        tc.Content = Unit_Title_Second1 + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //金额:
                    {
                        // Amount caption, blanked by the same rule as the price caption but keyed
                        // on ITEMAMT. Widths: 25 percent with names hidden, otherwise 20 (left) or
                        // 22 (right). In the right-aligned case the five captions take
                        // 16+16+22+22+22 = 98 percent.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                        int tmpIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                        if (tmpIsPrint == 0)
                        {
                            tc.Content = "  ";
                        }
                        if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                        {//不打商品名称
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25;//原价比较长，少分配点
                            tc.TextAlign = (int)AlignType.TopLeft;
                        }
                        else
                        {
                            tc.WidthPercent = isPrintSrcPrice ? 22 : 31;//原价比较长，少分配点
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        curTicket.Content.Add(tc);
                        // The newline appended to the amount caption ends the caption row.
                        tc.Content = Unit_Title_Second2 + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }
                else
                {
                    // Compact layout captions. The name caption prints unless NoShowItemName is
                    // "1". Widths come from pixMode. DetailLeftPrint "1" overrides this, giving
                    // each column 25 percent with the numeric ones left-aligned.
                    if (SysConfig.GetInstance().SysINIData.NoShowItemName != "1")
                    {//不打商品名称
                        //品名:
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        tc.TextAlign = (int)AlignType.TopLeft;
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                        }
                        else
                        {
                            tc.WidthPercent = pixMode[0];
                        }
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //单价:
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                        int tmpIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                        if (tmpIsPrint == 0)
                        {
                            // A disabled item price column blanks this caption to four spaces in
                            // the compact layout, against two in the wide layout.
                            tc.Content = "    ";
                        }
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)AlignType.TopLeft;
                        }
                        else
                        {
                            tc.WidthPercent = pixMode[1];
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        // With Unit_Default cleared, the price slot is captioned "数量" before
                        // Unit_Second padding is added in front.
                        if (!Unit_Default)
                        {
                            tc.Content = "数量";
                        }
                        tc.Content = Unit_Second + tc.Content;
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //数量:
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)AlignType.TopLeft;
                        }
                        else
                        {
                            tc.WidthPercent = pixMode[2];
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        // The matching swap puts "单价" in the quantity slot.
                        if (!Unit_Default)
                        {
                            tc.Content = "单价";
                        }
                        curTicket.Content.Add(tc);
                        tc.Content = Unit_Title_Second1 + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //金额:
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                        int tmpIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                        if (tmpIsPrint == 0)
                        {
                            tc.Content = "  ";
                        }
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)AlignType.TopLeft;
                        }
                        else
                        {
                            tc.WidthPercent = pixMode[3];
                            tc.TextAlign = (int)AlignType.TopRight;
                        }
                        curTicket.Content.Add(tc);
                        // As in the wide layout, the amount caption closes the row with a newline.
                        tc.Content = Unit_Title_Second2 + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }
                // Rule line under the captions. tc still refers to the amount caption, so the rule
                // is sent with that element's template settings and only Content replaced.
                tc.Content = "-------------------------------\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                // Builds the amount format from PrintAmountFormat. A value of 2 gives "N2", so
                // 1234.5 renders as "1,234.50" under a culture that groups thousands with commas.
                // The format is used for every price and amount below.
                string strAmtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);

                //品项服务开始
                //显示详细商品列表
                if (salesDetailMaster != null)
                {
                    // tmpCount numbers the rows 1, 2, 3 in LineNo order. It is incremented inside
                    // whichever format call is chosen.
                    int tmpCount = 0;

                    // A Graphics for this form, used to measure item name text with MeasureString.
                    var grap = CreateGraphics();

                    // Rows are sorted by LineNo, so the printed order does not depend on list
                    // order. Each row prints the name line, then one figures row (optional
                    // original price, price, quantity, amount), then at most one remark line.
                    foreach (SalesDetailMaster objDetail in salesDetailMaster.OrderBy(p => p.LineNo))
                    {
                        //品项名称
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                        // ItemNameAfterPersonName "1" appends "(salesperson)" to the name, and a
                        // null SalespersonName still yields "()". With PrintItemCode the text is
                        // sequence, postfix, code, space, name: sequence 1, postfix ".", code
                        // "A01" and name "Tea" give "1.A01 Tea". Without the code it is "1.Tea".
                        if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                        {
                            tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ?
                            string.Format("{0}{3}{1} {2}{4}", ++tmpCount, objDetail.ItemCode, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + objDetail.SalespersonName + ")") :
                            string.Format("{0}{2}{1}{3}", ++tmpCount, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + objDetail.SalespersonName + ")");
                        }
                        else
                        {
                            tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ?
                            string.Format("{0}{3}{1} {2}", ++tmpCount, objDetail.ItemCode, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) :
                            string.Format("{0}{2}{1}", ++tmpCount, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                        }
                        // ItemName keeps the text before the specification and self number are
                        // appended. That shorter text is the one measured below.
                        string ItemName = tc.Content;//商品名称
                        // The specification is appended in parentheses only when the SPECIFICATION
                        // element is enabled and the row has a value, so "1.Tea" becomes
                        // "1.Tea(500ml)".
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1 && !string.IsNullOrEmpty(objDetail.Specificateion))
                        {
                            tc.Content += '(' + objDetail.Specificateion + ')';
                        }


                        // The self number follows under the same rule, keyed on the SELFNUM
                        // element.
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SELFNUM"]).IsPrint == 1 && !string.IsNullOrEmpty(objDetail.SelfNum))
                        {
                            tc.Content += '(' + objDetail.SelfNum + ')';
                        }

                        // Free items get "-(赠)" at most once. The text is split on '-', and the
                        // marker is added only if the last segment is not already "(赠)".
                        if (objDetail.IsFree == "1")
                        {
                            string[] arrTmp = tc.Content.Split('-');
                            if (arrTmp[arrTmp.Length - 1] != "(赠)")
                            {
                                tc.Content += "-(赠)";
                            }
                        }
                        tc.FixedMode = 0;
                        //系统字库字体
                        Font fontObj = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, tc.FontSize);
                        // The measured width in pixels is truncated to an int by the cast.
                        SizeF stringSize = grap.MeasureString(ItemName, fontObj);
                        int nameLen = (int)stringSize.Width;
                        // The name line takes the full width and ends with a newline, so the
                        // figures start on the following row.
                        tc.WidthPercent = 100;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        //如果打印有原价的话
                        if (isPrintSrcPrice)
                        {
                            //原价
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                            tc.Content = DataParse.GetDecimal(objDetail.RetailPrice).ToString(strAmtFormat);
                            tc.WidthPercent = 32;
                            tc.IsLineHead = 1;
                            tc.FixedMode = 0;
                            tc.Content = Unit_Third + tc.Content;
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        //查询折数
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                        tc.Content = objDetail.ShopPrice.ToString(strAmtFormat);
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1)
                        {
                            if (objDetail.ShopPrice != objDetail.RetailPrice)
                            {
                                decimal coeff = objDetail.RetailPrice == 0 ? 0 : (objDetail.ShopPrice / DataParse.GetDecimal(objDetail.RetailPrice)) * 100;
                                if (coeff > 0 && coeff < 100)
                                {
                                    tc.Content += "(" + DataParse.GetDecimal(coeff, 0) + "折)";
                                }
                            }
                        }
                        //单价
                        if (isPrintSrcPrice)
                        {
                            tc.WidthPercent = 20; //标准25，加原件，便量25
                        }
                        else if (isBigPrice)
                        {
                            tc.WidthPercent = 35;
                        }
                        else
                        {
                            tc.WidthPercent = 40;
                        }
                        // With original prices, the leading pad shrinks as the price grows: four
                        // spaces under 10, three under 100, two otherwise, so one more integer
                        // digit costs one space and values end in the same column. POS types AP,
                        // AS and AM test SalesPrice; other types test ShopPrice. For example,
                        // ShopPrice 45.5 gives three spaces.
                        if (isPrintSrcPrice)
                        {
                            #region 

                            if (salesMaster != null)
                            {
                                if (salesMaster.pOSType == "AP" || salesMaster.pOSType == "AS" || salesMaster.pOSType == "AM")
                                {
                                    if (Math.Abs(objDetail.SalesPrice) < 10)
                                    {
                                        Unit_Fourth = "    ";
                                    }
                                    else if (Math.Abs(objDetail.SalesPrice) < 100)
                                    {
                                        Unit_Fourth = "   ";
                                    }
                                    else
                                    {
                                        Unit_Fourth = "  ";
                                    }
                                }
                                else
                                {
                                    if (Math.Abs(objDetail.ShopPrice) < 10)
                                    {
                                        Unit_Fourth = "    ";
                                    }
                                    else if (Math.Abs(objDetail.ShopPrice) < 100)
                                    {
                                        Unit_Fourth = "   ";
                                    }
                                    else
                                    {
                                        Unit_Fourth = "  ";
                                    }
                                }
                            }
                            else
                            {
                                if (Math.Abs(objDetail.ShopPrice) < 10)
                                {
                                    Unit_Fourth = "    ";
                                }
                                else if (Math.Abs(objDetail.ShopPrice) < 100)
                                {
                                    Unit_Fourth = "   ";
                                }
                                else
                                {
                                    Unit_Fourth = "  ";
                                }
                            }
                            #endregion
                        }
                        // The price is flagged IsLineHead 1 only when no original price precedes
                        // it in the row. In the compact layout Unit_Fourth stays at its initial
                        // six spaces.
                        tc.IsLineHead = isPrintSrcPrice ? 0 : 1;
                        tc.Content = Unit_Fourth + tc.Content;
                        tc.FixedMode = 0;
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //数量
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                        // Quantity is printed with QtyNumber decimals, and when IsPrintUnit is set
                        // the unit name follows directly. QtyNumber 2 and a quantity of 1.5 in 公斤
                        // give "1.50公斤".
                        tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) +
                            (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                        tc.TextAlign = (int)AlignType.TopRight;
                        // Quantity width is 22 percent with original prices and 29 percent in the
                        // compact layout.
                        if (isPrintSrcPrice)
                        {
                            tc.WidthPercent = 22; //标准25， 加原价25
                        }
                        else if (isBigPrice)
                        {
                            tc.WidthPercent = 30;
                        }
                        else
                        {
                            tc.WidthPercent = 29;
                        }
                        tc.FixedMode = 0;
                        curTicket.Content.Add(tc);
                        // Quantity padding follows the same magnitude test, applied to the price
                        // and not to the quantity. With original prices it is three, two or one
                        // space. In the compact layout it is five, four or three, for prices under
                        // 10, under 100, and above.
                        if (isPrintSrcPrice)
                        {
                            if (salesMaster != null)
                            {
                                if (salesMaster.pOSType == "AP" || salesMaster.pOSType == "AS" || salesMaster.pOSType == "AM")
                                {
                                    if (Math.Abs(objDetail.SalesPrice) < 10)
                                    {
                                        Unit_Title_Blank = "   ";
                                    }
                                    else if (Math.Abs(objDetail.SalesPrice) < 100)
                                    {
                                        Unit_Title_Blank = "  ";
                                    }
                                    else
                                    {
                                        Unit_Title_Blank = " ";
                                    }
                                }
                                else
                                {
                                    if (Math.Abs(objDetail.ShopPrice) < 10)
                                    {
                                        Unit_Title_Blank = "   ";
                                    }
                                    else if (Math.Abs(objDetail.ShopPrice) < 100)
                                    {
                                        Unit_Title_Blank = "  ";
                                    }
                                    else
                                    {
                                        Unit_Title_Blank = " ";
                                    }
                                }
                            }
                            else
                            {

                                #region 

                                if (Math.Abs(objDetail.ShopPrice) < 10)
                                {
                                    Unit_Title_Blank = "   ";
                                }
                                else if (Math.Abs(objDetail.ShopPrice) < 100)
                                {
                                    Unit_Title_Blank = "  ";
                                }
                                else
                                {
                                    Unit_Title_Blank = " ";
                                }

                                #endregion
                            }
                            tc.Content = Unit_Title_Blank + tc.Content;
                        }
                        else
                        {
                            #region

                            if (salesMaster != null)
                            {
                                if (salesMaster.pOSType == "AP" || salesMaster.pOSType == "AS" || salesMaster.pOSType == "AM")
                                {
                                    if (Math.Abs(objDetail.SalesPrice) < 10)
                                    {
                                        Unit_Title_Blank = "     ";
                                    }
                                    else if (Math.Abs(objDetail.SalesPrice) < 100)
                                    {
                                        Unit_Title_Blank = "    ";
                                    }
                                    else
                                    {
                                        Unit_Title_Blank = "   ";
                                    }
                                }
                                else
                                {
                                    if (Math.Abs(objDetail.ShopPrice) < 10)
                                    {
                                        Unit_Title_Blank = "     ";
                                    }
                                    else if (Math.Abs(objDetail.ShopPrice) < 100)
                                    {
                                        Unit_Title_Blank = "    ";
                                    }
                                    else
                                    {
                                        Unit_Title_Blank = "   ";
                                    }
                                }
                            }
                            else
                            {
                                if (Math.Abs(objDetail.ShopPrice) < 10)
                                {
                                    Unit_Title_Blank = "     ";
                                }
                                else if (Math.Abs(objDetail.ShopPrice) < 100)
                                {
                                    Unit_Title_Blank = "    ";
                                }
                                else
                                {
                                    Unit_Title_Blank = "   ";
                                }
                            }
                            #endregion
                            tc.Content = Unit_Title_Blank + tc.Content;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //金额
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                        // The amount comes from the row's ShopAmt. Its width is 26 percent with
                        // original prices and 31 percent in the compact layout.
                        tc.Content = objDetail.ShopAmt.ToString(strAmtFormat);
                        if (isPrintSrcPrice)
                        {
                            tc.WidthPercent = 26; //标准上限31， 加原价上限18，原价选择时判断最长条件，便量26
                        }
                        else if (isBigPrice)
                        {
                            tc.WidthPercent = 35;
                        }
                        else
                        {
                            tc.WidthPercent = 31; //标准上限31
                        }
                        tc.FixedMode = 0;
                        curTicket.Content.Add(tc);
                        // Amount padding uses the price magnitude again, adjusted by unit name.
                        // With original prices, names containing "*" get one space more than the
                        // plain case. In the compact layout "*" gets one more and "公斤" one fewer.
                        // For example, POS type AP, compact layout, "公斤" and SalesPrice 12.5 give
                        // two spaces. UnitName must be non-null, since Contains is called on it.
                        if (salesMaster != null)
                        {
                            if (salesMaster.pOSType == "AP" || salesMaster.pOSType == "AS" || salesMaster.pOSType == "AM")
                            {
                                if (isPrintSrcPrice)
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (Math.Abs(objDetail.SalesPrice) < 10)
                                        {
                                            Unit_Blank = "    ";
                                        }
                                        else if (Math.Abs(objDetail.SalesPrice) < 100)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else
                                        {
                                            Unit_Blank = "  ";
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(objDetail.SalesPrice) < 10)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else if (Math.Abs(objDetail.SalesPrice) < 100)
                                        {
                                            Unit_Blank = "  ";
                                        }
                                        else
                                        {
                                            Unit_Blank = " ";
                                        }
                                    }
                                }
                                else
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (Math.Abs(objDetail.SalesPrice) < 10)
                                        {
                                            Unit_Blank = "     ";
                                        }
                                        else if (Math.Abs(objDetail.SalesPrice) < 100)
                                        {
                                            Unit_Blank = "    ";
                                        }
                                        else
                                        {
                                            Unit_Blank = "   ";
                                        }
                                    }
                                    else if (objDetail.UnitName.Contains("公斤"))
                                    {
                                        if (Math.Abs(objDetail.SalesPrice) < 10)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else if (Math.Abs(objDetail.SalesPrice) < 100)
                                        {
                                            Unit_Blank = "  ";
                                        }
                                        else
                                        {
                                            Unit_Blank = " ";
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(objDetail.SalesPrice) < 10)
                                        {
                                            Unit_Blank = "    ";
                                        }
                                        else if (Math.Abs(objDetail.SalesPrice) < 100)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else
                                        {
                                            Unit_Blank = "  ";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (isPrintSrcPrice)
                                {
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (Math.Abs(objDetail.ShopPrice) < 10)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else if (Math.Abs(objDetail.ShopPrice) < 100)
                                        {
                                            Unit_Blank = "  ";
                                        }
                                        else
                                        {
                                            Unit_Blank = " ";
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(objDetail.ShopPrice) < 10)
                                        {
                                            Unit_Blank = "  ";
                                        }
                                        else if (Math.Abs(objDetail.ShopPrice) < 100)
                                        {
                                            Unit_Blank = " ";
                                        }
                                        else
                                        {
                                            Unit_Blank = "";
                                        }
                                    }
                                }
                                else
                                {
                                    #region
                                    if (objDetail.UnitName.Contains("*"))
                                    {
                                        if (Math.Abs(objDetail.ShopPrice) < 10)
                                        {
                                            Unit_Blank = "     ";
                                        }
                                        else if (Math.Abs(objDetail.ShopPrice) < 100)
                                        {
                                            Unit_Blank = "    ";
                                        }
                                        else
                                        {
                                            Unit_Blank = "   ";
                                        }
                                    }
                                    else if (objDetail.UnitName.Contains("公斤"))
                                    {
                                        if (Math.Abs(objDetail.ShopPrice) < 10)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else if (Math.Abs(objDetail.ShopPrice) < 100)
                                        {
                                            Unit_Blank = "  ";
                                        }
                                        else
                                        {
                                            Unit_Blank = " ";
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(objDetail.ShopPrice) < 10)
                                        {
                                            Unit_Blank = "    ";
                                        }
                                        else if (Math.Abs(objDetail.ShopPrice) < 100)
                                        {
                                            Unit_Blank = "   ";
                                        }
                                        else
                                        {
                                            Unit_Blank = "  ";
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        // The newline after the amount ends the figures row.
                        tc.Content = Unit_Blank + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        // At most one remark line is printed per row, checked in the order
                        // Define5, Define3, Define1. For Define5 the REMARK format is filled, and
                        // the segment between the first and second ':' follows "编码:", so "备注:X123"
                        // prints as "编码:X123". The filled text must contain a ':', or strtmp[1]
                        // throws IndexOutOfRangeException.
                        if (!string.IsNullOrEmpty(objDetail.Define5))
                        {
                            //打印条码型号
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = string.Format(ticketMapContent["REMARK"].Content, objDetail.Define5);
                            string[] strtmp = tc.Content.Split(':');
                            tc.Content = "编码:" + strtmp[1];
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        else if (!string.IsNullOrEmpty(objDetail.Define3))
                        {
                            //商品备用字段3内容

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            // Define3, and Define1 below, print indented by two spaces at full
                            // width with IsPrint set to 1. Their indented text is also appended to
                            // OSDstr followed by a tab.
                            tc.Content = "  " + objDetail.Define3;
                            OSDstr = OSDstr + tc.Content + '\t';

                            tc.WidthPercent = 100;
                            tc.FixedMode = 0;
                            tc.IsPrint = 1;

                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        else if (!string.IsNullOrEmpty(objDetail.Define1))
                        {
                            //商品备用字段1内容

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = "  " + objDetail.Define1;

                            OSDstr = OSDstr + tc.Content + '\t';

                            tc.WidthPercent = 100;
                            tc.FixedMode = 0;
                            tc.IsPrint = 1;

                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                }

                // Rule line after the item block. It is sent through the last element built in the
                // loop, or through the amount caption when there are no rows.
                tc.Content = "-------------------------------\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //展示本单总金额、总数量、以及相应价格
                if (salesMaster != null)
                {
                    {
                        // Any "合计" in the stored subtotal caption is replaced with "小计" on the
                        // shared template entry itself, so the dictionary keeps the changed text
                        // for every later print that reads it.
                        PrintTemplateMaster totalTitle = ticketMapContent["TOTALTITLE"];
                        if (totalTitle.Content.Contains("合计"))
                        {
                            totalTitle.Content = totalTitle.Content.Replace("合计", "小计");
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(totalTitle);
                        // The totals row uses 20% for the title, amtWidth for the amount and the rest
                        // for the quantity.
                        tc.WidthPercent = 20;//10
                        curTicket.Content.Add(tc);

                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        // The amount share is 25 percent in the wide layout and pixMode[3] in the
                        // compact one.
                        int qtyWidth = 0, amtWidth = 0;
                        if (isBigPrice)
                        {
                            if (isPrintSrcPrice)
                            {
                                amtWidth = 25;
                            }
                            else
                            {
                                amtWidth = 31;
                            }
                        }
                        else
                        {
                            amtWidth = pixMode[3];
                        }
                        // The quantity gets what remains after the title's 20%. For example, the
                        // compact layout with pixMode[3] = 25 gives qtyWidth = 55.
                        qtyWidth = 100 - amtWidth - 20;

                        //总量
                        if (tc.FontSize > 9)
                        {
                            // For fonts larger than 9 points, the title, quantity and amount split
                            // becomes 30, 35 and 35 percent.
                            tc.WidthPercent = 30;
                            amtWidth = 35;
                            qtyWidth = 35;
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALQTY"]);
                        // PrintWeightFormatting "0" prints up to three decimals without trailing
                        // zeros, so 2.5 shows as "2.5" and 3 as "3". Otherwise QtyNumber fixed
                        // decimals apply, giving "2.50" for QtyNumber 2.
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                        {
                            tc.Content = string.Format("{0:0.###}", salesMaster.salesQty);
                        }
                        else
                        {
                            tc.Content = salesMaster.salesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        }

                        tc.WidthPercent = qtyWidth;
                        tc.TextAlign = (int)AlignType.TopRight;
                        tc.FixedMode = 4;
                        // Unit_Total_Fourth is twelve spaces with original prices and ten
                        // otherwise.
                        if (isPrintSrcPrice)
                        {//原价增加空格=12，保证总额数值对齐
                            Unit_Total_Fourth = "            ";
                        }
                        tc.Content = Unit_Total_Fourth + tc.Content;
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");


                        //总额
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALAMT"]);
                        // The total is the sum of the detail rows' ShopAmt values, each parsed
                        // with DataParse.GetDecimal. It is not read from the header.
                        tc.Content = salesDetailMaster.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);

                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Pharmacy)
                        {
                            tc.Content = salesDetailMaster.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                        }

                        tc.WidthPercent = amtWidth;
                        tc.TextAlign = (int)AlignType.TopRight;
                        tc.FixedMode = 4;

                        curTicket.Content.Add(tc);
                        // Padding follows the magnitude of the printed total, parsed back with
                        // DataParse.GetDecimal. With original prices it is four, three or one
                        // space for under 10, under 100, and above; otherwise six, five or four. A
                        // total of 56.00 in the compact layout gets five spaces.
                        if (isPrintSrcPrice)
                        {
                            if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 10)
                            {
                                Unit_Total_Blank = "    ";
                            }
                            else if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 100)
                            {
                                Unit_Total_Blank = "   ";
                            }
                            else
                            {
                                Unit_Total_Blank = " ";
                            }
                        }
                        else
                        {
                            if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 10)
                            {
                                Unit_Total_Blank = "      ";
                            }
                            else if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 100)
                            {
                                Unit_Total_Blank = "     ";
                            }
                            else
                            {
                                Unit_Total_Blank = "    ";
                            }
                        }
                        tc.Content = Unit_Total_Blank + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc.Content = "-------------------------------\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //展示整单抹零或整单折扣				       
                        //整单折扣
                        decimal discountAmt = DataParse.GetDecimal(salesMaster.fullOrderTTLDiscAmt) + DataParse.GetDecimal(salesMaster.discountAmt);
                        if (discountAmt != 0)
                        {
                            string strTTLDiscount = string.Empty;
                            strTTLDiscount = $"优惠:{("-" + discountAmt.ToString(strAmtFormat)).PadLeft(8, ' ')}"; ;
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = strTTLDiscount;
                            tc.FixedMode = 4;
                            tc.TextAlign = (int)AlignType.TopRight;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        // The amount due always prints, from salesMaster.salesAmt padded to eight
                        // characters. It takes its formatting from the TOTALDISCOUNT element.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        tc.Content = "应付: " + salesMaster.salesAmt.ToString(strAmtFormat).PadLeft(8, ' ');
                        tc.FixedMode = 4;
                        tc.TextAlign = (int)AlignType.TopRight;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc.Content = "-------------------------------\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        //零头处理
                        decimal lingTou = 0;
                        // Rounding uses the absolute value of roundAmt and prints with plain
                        // decimal ToString rather than strAmtFormat. SalesPrintLingTou "1"
                        // suppresses the line.
                        lingTou = Math.Abs(DataParse.GetDecimal(salesMaster.roundAmt));
                        if (lingTou != 0)
                        {
                            string strTotalLingTou = string.Empty;
                            if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                            {
                                strTotalLingTou = $"零头处理:{lingTou.ToString().PadLeft(8, ' ')}";
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                tc.Content = strTotalLingTou;
                                tc.FixedMode = 4;
                                tc.TextAlign = (int)AlignType.TopRight;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                        //单笔优惠
                        decimal singleTotalDisAmt = DataParse.GetDecimal(salesMaster.singleTTLDiscAmt) + DataParse.GetDecimal(salesMaster.fullOrderTTLDiscAmt);
                        //整单优惠也算单比优惠
                        if (singleTotalDisAmt != 0)
                        {
                            string strTotalSinglelingTou = string.Empty;
                            strTotalSinglelingTou = $"整单优惠:{singleTotalDisAmt}";
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = strTotalSinglelingTou;
                            tc.FixedMode = 4;
                            tc.TextAlign = (int)AlignType.TopLeft;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        //整单折扣

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ZDDISCOUNTRATE"]);
                        if (tc.IsPrint == 1)
                        {
                            if (salesMaster.salesAmt != salesMaster.retailAmt)
                            {
                                decimal coeff = salesMaster.retailAmt == 0 ? 0 : (salesMaster.salesAmt / salesMaster.retailAmt) * 100;
                                if (coeff > 0 && coeff < 100)
                                {
                                    string graphMsg = string.Format("整单折扣率:{0}%", DataParse.GetDecimal(coeff, 0));
                                    tc.WidthPercent = 100;
                                    tc.Content = graphMsg;
                                    tc.FixedMode = 0;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }
                        }

                        //原价
                        if (salesMaster.retailAmt >= salesMaster.salesAmt)
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SRCPRICETOTALAMT"]);
                            tc.Content = "总原价:" + salesMaster.retailAmt.ToString(strAmtFormat);
                            tc.TextAlign = (int)AlignType.TopLeft;
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }


                        // Member block, printed only when custCode is set. CustCodePrint "1" or
                        // "2" masks the code through Utils.GetHideCustCode in that mode.
                        // CustNamePrint "1" masks the name with GetHideCustName, and "2" passes
                        // the name through GetHideCustPhone with CustVaguePrint. Any other value
                        // prints code or name unchanged.
                        if (!string.IsNullOrEmpty(salesMaster.custCode))
                        {
                            string mem_no = salesMaster.custCode;
                            string mem_Name = salesMaster.custName;
                            string getPtintMem_No = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;//会员编码简单打印
                            if (getPtintMem_No == "1" || getPtintMem_No == "2")
                            {
                                mem_no = DrasaRia.Common.Utils.GetHideCustCode(salesMaster.custCode, getPtintMem_No);
                            }

                            string getMem_NamePrint = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;//会员编姓名
                            string getMem_VaguePrint = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;//会员编姓名
                            if (getMem_NamePrint == "1")
                            {
                                mem_Name = DrasaRia.Common.Utils.GetHideCustName(salesMaster.custName);
                            }
                            else if (getMem_NamePrint == "2")
                            {
                                mem_Name = DrasaRia.Common.Utils.GetHideCustPhone(salesMaster.custName, getMem_VaguePrint);
                            }

                            //显示会员信息
                            {
                                // The member number, name and grade lines use fixed Chinese
                                // labels; their elements supply only formatting.
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                                tc.Content = string.Format("会员号:{0}", mem_no);
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }


                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTNAME"]);
                                tc.Content = string.Format("会员名:{0}", mem_Name);
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }


                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTGRADENAME"]);
                                tc.Content = string.Format("会员级别:{0}", salesMaster.custGradeName);
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }

                            string strCustPhone;

                            {
                                //手机号码
                                strCustPhone = salesMaster.custPhone;
                                // The phone always passes through GetHideCustPhone with the
                                // CustVaguePrint setting before it fills the CUSTPHONE format.
                                strCustPhone = DrasaRia.Common.Utils.GetHideCustPhone(salesMaster.custPhone, getMem_VaguePrint);
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                                tc.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, strCustPhone);
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }

                            // The address line prints only when custAddr is set. Its filled text
                            // is also appended to OSDstr followed by CR LF.
                            if (!string.IsNullOrEmpty(salesMaster.custAddr))
                            {
                                {
                                    //地址打印
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                                    tc.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, salesMaster.custAddr);
                                    OSDstr = OSDstr + tc.Content + "\r\n";
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }

                            // Balance lines need custId set and at least one payment whose payCode
                            // equals SysConfig.ADPayCode, ignoring case. zfHYCZPayAmt is the sum
                            // of all such payments.
                            if (!string.IsNullOrEmpty(salesMaster.custId))
                            {
                                if (salesPayMaster != null)
                                {
                                    if (salesPayMaster.FirstOrDefault(p => string.Compare(p.payCode, SysConfig.ADPayCode, true) == 0) != null)
                                    {

                                        decimal zfHYCZPayAmt = salesPayMaster.FindAll(p => string.Compare(p.payCode, SysConfig.ADPayCode, true) == 0).Sum(p => p.payAmt);
                                        string strTemp = "";
                                        // Before-balance: custBalance plus the stored-value
                                        // payments for most sales, including "R" sales whose
                                        // remark contains "换货退款". For other "R" sales it is
                                        // custBalance alone when BaseForm.SalesMode is true. A
                                        // normal sale with balance 100 and 30 paid prints 130 here
                                        // and 100 after.
                                        if (salesMaster.salesType == "R")
                                        {
                                            if ((salesMaster.remark??"").Contains("换货退款"))
                                            {
                                                strTemp = string.Format("消费前余额:{0}", ((DataParse.GetDecimal(salesMaster.custBalance) + zfHYCZPayAmt).ToString(strAmtFormat)));
                                            }
                                            else
                                            {

                                                if (BaseForm.SalesMode == true)
                                                {
                                                    strTemp = string.Format("消费前余额:{0}", ((DataParse.GetDecimal(salesMaster.custBalance)).ToString(strAmtFormat)));
                                                }
                                                else
                                                {
                                                    strTemp = string.Format("消费前余额:{0}", ((DataParse.GetDecimal(salesMaster.custBalance) + zfHYCZPayAmt).ToString(strAmtFormat)));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            strTemp = string.Format("消费前余额:{0}", ((DataParse.GetDecimal(salesMaster.custBalance) + zfHYCZPayAmt).ToString(strAmtFormat)));
                                        }
                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                        tc.Content = strTemp;
                                        tc.TextAlign = (int)AlignType.TopLeft;
                                        tc.FixedMode = 4;
                                        curTicket.Content.Add(tc);
                                        tc.Content = tc.Content + "\n";
                                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                                        {
                                            // After-balance: custBalance itself in every case
                                            // except an "R" sale outside the 换货退款 case under
                                            // SalesMode true, which prints custBalance minus the
                                            // payments.
                                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                            if (salesMaster.salesType == "R")
                                            {
                                                if ((salesMaster.remark ?? "").Contains("换货退款"))
                                                {
                                                    tc.Content = string.Format("消费后余额:{0}", (DataParse.GetDecimal(salesMaster.custBalance)).ToString(strAmtFormat));
                                                }
                                                else
                                                {

                                                    if (BaseForm.SalesMode == true)
                                                    {
                                                        tc.Content = string.Format("消费后余额:{0}", (DataParse.GetDecimal(salesMaster.custBalance) - zfHYCZPayAmt).ToString(strAmtFormat));
                                                    }
                                                    else
                                                    {
                                                        tc.Content = string.Format("消费后余额:{0}", (DataParse.GetDecimal(salesMaster.custBalance)).ToString(strAmtFormat));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                tc.Content = "消费后余额:" + DataParse.GetDecimal(salesMaster.custBalance).ToString(strAmtFormat);
                                            }
                                        }
                                        tc.TextAlign = (int)AlignType.TopLeft;
                                        tc.FixedMode = 4;
                                        curTicket.Content.Add(tc);
                                        tc.Content = tc.Content + "\n";
                                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                    }
                                }
                            }

                            // The points line fills the POINT format with tTLPointValue and twice
                            // that value. For any staff code other than "1001", IsHiddenCustPoint
                            // replaces the second value with "*****".
                            if (!string.IsNullOrEmpty(salesMaster.custId))
                            {
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                                    tc.Content = string.Format(ticketMapContent["POINT"].Content, salesMaster.tTLPointValue, salesMaster.tTLPointValue + salesMaster.tTLPointValue);
                                    if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                                    {
                                        //会员卡的积分判断是否隐藏
                                        if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                                        {
                                            tc.Content = string.Format(ticketMapContent["POINT"].Content, salesMaster.tTLPointValue, "*****");
                                        }
                                    }
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }

                            // define2 is shown through the REMARK format. The text before the
                            // first ':' has "备注" replaced by "积分抵现:", and the next segment is
                            // appended, so "备注:20" prints as "积分抵现:20". The filled text must
                            // contain a ':'.
                            if (!string.IsNullOrEmpty(salesMaster.define2))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.define2);
                                string[] strTemp = tc.Content.Split(':');
                                tc.Content = strTemp[0].Replace("备注", "积分抵现:") + strTemp[1];
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }


                        //销售日期
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                        // The original sale time from salesMaster.salesTime fills the SALESTIME
                        // format.
                        tc.Content = string.Format(ticketMapContent["SALESTIME"].Content, salesMaster.salesTime);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc.Content = "-------------------------------\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    }
                }
                // The payment block runs only when the list is non-null. Payments with changeFlag
                // other than 0 are left out, and change appears once afterwards from the header.
                if (salesPayMaster != null)
                {
                    bool printMobileName = false;
                    {//支付方式手机号完整显示
                        // The MobileName element's IsPrint flag is read once. It decides whether
                        // define1 replaces the payment name.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MobileName"]);
                        if (tc.IsPrint == 1)
                        {
                            printMobileName = true;
                        }
                    }
                    string strPayName = string.Empty;
                    List<salesPay> listPayNoneChange = salesPayMaster.FindAll(p => p.changeFlag == 0).ToList();

                    // The lambda assigns the outer tc, so after the loop tc holds the last payment
                    // element built.
                    listPayNoneChange.ForEach(objPay =>
                    {
                        //支付方式
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                        // A disabled PAY element suppresses each payment line together with its
                        // balance and YFK extras.
                        if (tc.IsPrint == 1)
                        {
                            // Cash (payCode RB, any case) prints the money handed over: payAmt
                            // plus the header's changeAmt plus any extra in define1. A payment of
                            // 85 with 15 change prints 100.00.
                            if (string.Compare(objPay.payCode, "RB", true) == 0)
                            {//现金实收应+找零
                                decimal extraAmt = 0.00m;
                                if (!string.IsNullOrEmpty(objPay.define1))
                                {
                                    extraAmt = ConvertData.GetDecimalValue(objPay.define1);
                                }
                                tc.Content = string.Format(ticketMapContent["PAY"].Content, objPay.payName, (objPay.payAmt + DataParse.GetDecimal(salesMaster.changeAmt) + extraAmt).ToString(strAmtFormat));
                            }
                            else
                            {
                                // Name choice: define1 when the MobileName flag is on and define1
                                // is set. Otherwise, for a remark holding both "购物卡" and "支", the
                                // text between the first "卡" and the next "支", so "购物卡金卡支付" gives
                                // "金卡". Failing both, payName. A "支" must follow that first "卡",
                                // or Remove receives -1 and throws.
                                if (printMobileName && !string.IsNullOrEmpty(objPay.define1))
                                {//支付方式手机号完整显示
                                    strPayName = objPay.define1;
                                }
                                else if (!string.IsNullOrEmpty(objPay.remark) && objPay.remark.Contains("购物卡") && objPay.remark.Contains("支"))
                                {

                                    //卡名开始标识
                                    string passwordStartSign = "卡";
                                    //卡名结束标识
                                    string passwordEndSign = "支";
                                    int resultPwriter = objPay.remark.IndexOf(passwordStartSign);
                                    string tempPwriter = objPay.remark.Substring(resultPwriter + passwordStartSign.Length);
                                    int endPwriter = tempPwriter.IndexOf(passwordEndSign);
                                    strPayName = tempPwriter.Remove(endPwriter);
                                }
                                else
                                {
                                    strPayName = objPay.payName;
                                }
                                // Credit payments (SZ) take a running total from payInfo, which
                                // must be non-null. The text after the first '总' is taken, and the
                                // part between its ':' and ';' becomes the total, so "总赊账:120.00;"
                                // yields "120.00". SalesNoShowSZAmt "1" prints the amount alone;
                                // otherwise "(总赊账:total)" follows it.
                                if (string.Compare(objPay.payCode, "SZ", true) == 0)//是否显示赊账总额
                                {
                                    string zze = string.Empty;
                                    string payinfo = salesMaster.payInfo;
                                    if (payinfo.Contains("总赊账:"))
                                    {
                                        string[] payinfos = payinfo.Split('总');
                                        if (payinfos != null && payinfos.Length != 0)
                                        {
                                            string payinfos1 = payinfos[1];
                                            int zinde = payinfos1.IndexOf(":");
                                            int zlen = payinfos1.IndexOf(";") - zinde;
                                            if (payinfos1.Length > zlen)
                                            {
                                                zze = payinfos1.Substring(zinde + 1, zlen - 1);
                                            }
                                        }
                                    }
                                    string zze2 = string.Empty;
                                    if (SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt == "1")
                                    {
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.payAmt.ToString(strAmtFormat));
                                    }
                                    else
                                    {
                                        zze2 = "总赊账:" + zze;
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.payAmt.ToString(strAmtFormat) + "(" + zze2 + ")");
                                    }
                                }
                                else
                                {
                                    tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.payAmt.ToString(strAmtFormat));
                                }
                            }
                            tc.FixedMode = 4;
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                            // A lklRemark containing "消费机卡余额" is printed as a separate line after
                            // the payment.
                            if ((objPay.lklRemark??"").Contains("消费机卡余额"))
                            {//是否有卡余额
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                tc.FixedMode = 4;
                                tc.Content = objPay.lklRemark + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }

                            // YFK payments with a lklRemark print it as an extra line, which is
                            // also collected in curTicket.
                            if (string.Compare(objPay.payCode, "YFK", true) == 0 && !string.IsNullOrEmpty(objPay.lklRemark))
                            {
                                //是否显示折扣优惠信息
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                tc.Content = objPay.lklRemark;
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                    });

                    // The change line prints only for a positive changeAmt, shown as its absolute
                    // value.
                    if (salesMaster.changeAmt > 0)
                    {
                        //找零
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                        tc.Content = string.Format(ticketMapContent["CHANGE"].Content, Math.Abs(DataParse.GetDecimal(salesMaster.changeAmt)).ToString(strAmtFormat));
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }
                //显示备注
                if (!string.IsNullOrEmpty(salesMaster.remark))
                {
                    // The remark prints unless the sale is type "V" with one of the two listed
                    // remarks.
                    if (!(salesMaster.salesType == "V" && (salesMaster.remark == "现金方式充回储值卡" || salesMaster.remark == "现金方式对账-赊账退货")))
                    {
                        //储值卡充回赊账退款销售单，打印不应该有备注
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                        tc.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.remark);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                }

                //单号导购条码
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME2"]);
                // The delivery line is sent on every receipt, labelled "配运方式:" with salesmanName2,
                // even when that value is empty.
                tc.Content = string.Format("配运方式:{0}", salesMaster.salesmanName2);
                tc.FixedMode = 4;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //单号条码
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
                // The sale number becomes the content of the SALESBARCODE element.
                tc.Content = salesMaster.salesNo;
                tc.FixedMode = 4;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                //页脚
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
                // A null stored footer is replaced by an empty string in the shared template
                // entry.
                ticketMapContent["FOOTER"].Content = ticketMapContent["FOOTER"].Content ?? "";
                string strLines = tc.Content;
                // When footer text is present, each line is wrapped according to its byte length
                // in Encoding.Default, while the cuts themselves are made by character index.
                if (strLines != null && !string.IsNullOrEmpty(strLines))
                {
                    // Each CR LF is first turned into '@' and the text split on '@', so a literal
                    // '@' in the footer also starts a new line.
                    string[] strTempArr = strLines.Replace("\r\n", "@").Split('@');
                    string strTmp = string.Empty;
                    // With PrintBLXP "1", lines over 42 bytes are cut into 21-character pieces, up
                    // to seven pieces for 294 bytes. Lines of 42 bytes or fewer, and lines over
                    // 294 bytes, pass unchanged. Each piece is followed by CR LF.
                    if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
                    {
                        for (int i = 0; i < strTempArr.Length; i++)
                        {
                            string arrVal = strTempArr[i];
                            int arrLen = Encoding.Default.GetByteCount(arrVal);
                            if (arrLen > 42 && arrLen <= 84)
                            {
                                string footerRow1 = arrVal.Substring(0, 21);
                                string footerRow2 = arrVal.Substring(21, arrVal.Length - 21);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                            }
                            else if (arrLen > 84 && arrLen <= 126)
                            {
                                string footerRow1 = arrVal.Substring(0, 21);
                                string footerRow2 = arrVal.Substring(21, 21);
                                string footerRow3 = arrVal.Substring(42, arrVal.Length - 42);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                            }
                            else if (arrLen > 126 && arrLen <= 168)
                            {
                                string footerRow1 = arrVal.Substring(0, 21);
                                string footerRow2 = arrVal.Substring(21, 21);
                                string footerRow3 = arrVal.Substring(42, 21);
                                string footerRow4 = arrVal.Substring(63, arrVal.Length - 63);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                            }
                            else if (arrLen > 168 && arrLen <= 210)
                            {
                                string footerRow1 = arrVal.Substring(0, 21);
                                string footerRow2 = arrVal.Substring(21, 21);
                                string footerRow3 = arrVal.Substring(42, 21);
                                string footerRow4 = arrVal.Substring(63, 21);
                                string footerRow5 = arrVal.Substring(84, arrVal.Length - 84);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                                strTmp = strTmp + footerRow5 + "\r\n";
                            }
                            else if (arrLen > 210 && arrLen <= 252)
                            {
                                string footerRow1 = arrVal.Substring(0, 21);
                                string footerRow2 = arrVal.Substring(21, 21);
                                string footerRow3 = arrVal.Substring(42, 21);
                                string footerRow4 = arrVal.Substring(63, 21);
                                string footerRow5 = arrVal.Substring(84, 21);
                                string footerRow6 = arrVal.Substring(105, arrVal.Length - 105);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                                strTmp = strTmp + footerRow5 + "\r\n";
                                strTmp = strTmp + footerRow6 + "\r\n";
                            }
                            else if (arrLen > 252 && arrLen <= 294)
                            {
                                string footerRow1 = arrVal.Substring(0, 21);
                                string footerRow2 = arrVal.Substring(21, 21);
                                string footerRow3 = arrVal.Substring(42, 21);
                                string footerRow4 = arrVal.Substring(63, 21);
                                string footerRow5 = arrVal.Substring(84, 21);
                                string footerRow6 = arrVal.Substring(105, 21);
                                string footerRow7 = arrVal.Substring(126, arrVal.Length - 126);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                                strTmp = strTmp + footerRow5 + "\r\n";
                                strTmp = strTmp + footerRow6 + "\r\n";
                                strTmp = strTmp + footerRow7 + "\r\n";
                            }
                            else
                            {
                                strTmp = strTmp + arrVal + "\r\n";
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the threshold is 28 bytes with 14-character pieces, up to six
                        // pieces for 168 bytes. A 30-character line that encodes as 60 bytes falls
                        // in the 56 to 84 tier and prints as 14, 14 and 2 characters.
                        for (int i = 0; i < strTempArr.Length; i++)
                        {
                            string arrVal = strTempArr[i];
                            int arrLen = Encoding.Default.GetByteCount(arrVal);
                            if (arrLen > 28 && arrLen <= 56)
                            {
                                string footerRow1 = arrVal.Substring(0, 14);
                                string footerRow2 = arrVal.Substring(14, arrVal.Length - 14);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                            }
                            else if (arrLen > 56 && arrLen <= 84)
                            {
                                string footerRow1 = arrVal.Substring(0, 14);
                                string footerRow2 = arrVal.Substring(14, 14);
                                string footerRow3 = arrVal.Substring(28, arrVal.Length - 28);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                            }
                            else if (arrLen > 84 && arrLen <= 112)
                            {
                                string footerRow1 = arrVal.Substring(0, 14);
                                string footerRow2 = arrVal.Substring(14, 14);
                                string footerRow3 = arrVal.Substring(28, 14);
                                string footerRow4 = arrVal.Substring(42, arrVal.Length - 42);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                            }
                            else if (arrLen > 112 && arrLen <= 140)
                            {
                                string footerRow1 = arrVal.Substring(0, 14);
                                string footerRow2 = arrVal.Substring(14, 14);
                                string footerRow3 = arrVal.Substring(28, 14);
                                string footerRow4 = arrVal.Substring(42, 14);
                                string footerRow5 = arrVal.Substring(56, arrVal.Length - 56);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                                strTmp = strTmp + footerRow5 + "\r\n";
                            }
                            else if (arrLen > 140 && arrLen <= 168)
                            {
                                string footerRow1 = arrVal.Substring(0, 14);
                                string footerRow2 = arrVal.Substring(14, 14);
                                string footerRow3 = arrVal.Substring(28, 14);
                                string footerRow4 = arrVal.Substring(42, 14);
                                string footerRow5 = arrVal.Substring(56, 14);
                                string footerRow6 = arrVal.Substring(70, arrVal.Length - 70);
                                strTmp = strTmp + footerRow1 + "\r\n";
                                strTmp = strTmp + footerRow2 + "\r\n";
                                strTmp = strTmp + footerRow3 + "\r\n";
                                strTmp = strTmp + footerRow4 + "\r\n";
                                strTmp = strTmp + footerRow5 + "\r\n";
                                strTmp = strTmp + footerRow6 + "\r\n";
                            }
                            else
                            {
                                strTmp = strTmp + arrVal + "\r\n";
                            }
                        }
                    }

                    // The final CR LF is trimmed before the text replaces the element's content.
                    // An empty result leaves the converted template content in place.
                    if (!string.IsNullOrEmpty(strTmp))
                    {
                        if (strTmp.Length >= 2)
                        {
                            strTmp = strTmp.Substring(0, strTmp.Length - 2);
                        }
                        tc.Content = strTmp;
                    }
                }
                // The footer element is sent even when it has no text, with its newline added
                // after it is collected.
                tc.FixedMode = 3;
                curTicket.Content.Add(tc);
                tc.Content = tc.Content + "\n";
                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");


                #region 打印图片
                // The bottom logo uses the same mode 3 as the top logo.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                YKCommonPrintCmd.YKPrintLabelComData(3, tc, "1");
                #endregion

                // Closing call with mode 0 and no element, issued once per pass after all content
                // has been sent.
                YKCommonPrintCmd.YKPrintLabelComData(0, null, "1");

            } //循环打印
        }
    }
}
