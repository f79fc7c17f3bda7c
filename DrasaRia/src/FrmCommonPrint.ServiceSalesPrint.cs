/*
 * Builds a sales receipt from the sale-ticket templates and sends it to the front-desk printer.
 * The templates are keyed by name, and each one is turned into a TicketContent cell and appended
 * to a Ticket in print order. The receipt is built in this order: template and printer checks,
 * header lines, column titles, one or more rows per detail line, totals, member details, payments,
 * the remark and barcode, and finally the footer and logo. Column widths are percentages, and in
 * each row they are chosen to sum to 100. The method reads settings from the SysConfig singleton
 * and the shared template dictionary. It writes the form members Reprint and OSDstr, and it only
 * appends to OSDstr.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;


namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        #region 前台小票信息打印
        /// <summary>
        /// 前台小票信息打印
        /// </summary>
        /// <param name="salesMaster">销售主体</param>
        /// <param name="salesDetailMaster">销售明细</param>
        /// <param name="salesPayMaster">销售付款</param>
        /// <param name="isRePrint">是否重印</param>
        private void doServiceSalesPrint(SalesHMaster salesMaster, List<SalesDetailMaster> salesDetailMaster, List<SalesPayMaster> salesPayMaster, bool isRePrint)
        {
            // Every template key read below must be present in this dictionary, or the indexer
            // throws KeyNotFoundException partway through building the receipt.
            var dictTemplateMaster = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            // A dictionary that holds at least one template passes this check, even if it lacks
            // keys that are read further down.
            if (dictTemplateMaster == null || dictTemplateMaster.Count == 0)
            {
                // The message is shown and the method returns. It is void, so the caller cannot
                // tell this stop from a finished print.
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }

            // A missing master or detail list ends the print silently, with no message shown.
            if (salesMaster == null || salesDetailMaster == null)
            {
                return;
            }
            // The PrintDocument is disposed when this using block ends. Every copy and every
            // status check must therefore stay inside the block.
            using (PrintDocument pd = new PrintDocument())
            {
                // The printer name is read from the INI data each time the method runs, so a
                // changed setting applies to the next receipt.
                string printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the system default printer. An
                // unknown name is caught by IsValid below.
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printName) ?
                    pd.DefaultPageSettings.PrinterSettings.PrinterName : printName;
                // IsValid is false when PrinterSettings does not name a printer installed on this
                // machine. In that case a message asks for the front printer to be set up, and
                // nothing prints.
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // Margins are zeroed so that the column percentages are taken from the full paper
                // width.
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                // PrintTickerNum becomes the copy count for the print loop at the end. A zero or
                // negative value prints no copy and shows no message.
                short printNumber = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                // isPrintSrcPrice adds an original-price column to both the title row and every
                // detail row. Each width choice below branches on it so that each row still fills
                // exactly 100 percent.
                bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                // curTicket collects the cells in the order they print. All later code only
                // appends to its Content list and never reorders it.
                Ticket curTicket = new Ticket();
                if (curTicket == null)
                {
                    return;
                }
                // type is compared below with the single letters "V", "R" and "W". Any other
                // value, null included, leaves the name text from the TICKETNAME template
                // unchanged.
                string type = salesMaster.SalesType;
                // The ticket name line is built unless DisplayTicketName is "1". Void, return and
                // wholesale sales get their own name, and a reprint appends a suffix, for example
                // "退货单-重印单". A plain sale that is reprinted shows only "重印单", or its template name
                // followed by the suffix.
                if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                {
                    // The TICKETNAME cell's text is replaced only for the three special sale types
                    // and for reprints. For a plain sale that is not reprinted, the template's own
                    // text prints.
                    TicketContent tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TICKETNAME"]);
                    // Reprint is set only inside this branch, so with DisplayTicketName "1" it
                    // keeps its earlier value.
                    Reprint = isRePrint;
                    if (type == "V")
                    {
                        tc.Content = "取消单";
                    }
                    else if (type == "R")
                    {
                        tc.Content = "退货单";
                    }
                    else if (type == "W")
                    {
                        tc.Content = "批发单";
                    }
                    if (Reprint)
                    {
                        tc.Content = string.IsNullOrEmpty(tc.Content) ? "重印单" : tc.Content + "-重印单";
                    }

                    // IsPrint is forced to 1, so the name line prints even when the template has
                    // it switched off. FixedMode 3 is the same value used for the other header
                    // lines.
                    tc.IsPrint = 1;
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                }
                //左上角图标打印
                TicketContent topLogoTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOPLOGO"]);
                // The logo cell is added as converted, with no field changed, so its content and
                // print flag come entirely from the TOPLOGO template.
                curTicket.Content.Add(topLogoTc);

                TicketContent shopNameTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLE"]);
                // The TITLE text is copied straight from the stored template entry into the cell.
                shopNameTc.Content = dictTemplateMaster["TITLE"].Content;
                shopNameTc.FixedMode = 3; curTicket.Content.Add(shopNameTc);

                // The local shopNameTc is reused here. The TITLE cell is already in curTicket, so
                // assigning a new object to the variable leaves that earlier entry as it was.
                shopNameTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SHOPNAME"]);
                // The store name line prints the value returned by
                // CommonLablePrint.GetCustomStoreName in place of any text in the SHOPNAME
                // template.
                shopNameTc.Content = CommonLablePrint.GetCustomStoreName();
                shopNameTc.FixedMode = 3; curTicket.Content.Add(shopNameTc);

                TicketContent shopNoTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SHOPNO"]);
                // The SHOPNO template text is used as a format string whose {0} gets the fixed
                // text "01". A template with no placeholder prints as it is, and one using {1} or
                // higher makes string.Format throw FormatException.
                shopNoTc.Content = string.Format(dictTemplateMaster["SHOPNO"].Content, "01");
                shopNoTc.FixedMode = 3; curTicket.Content.Add(shopNoTc);

                TicketContent cashierNoTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CASHIERNO"]);
                // The cashier code fills {0} of the CASHIERNO template. A null code is formatted
                // as empty text, so the label still prints.
                cashierNoTc.Content = string.Format(dictTemplateMaster["CASHIERNO"].Content, salesMaster.CashierCode);
                cashierNoTc.FixedMode = 3; curTicket.Content.Add(cashierNoTc);

                // The salesman line is added only when SalesmanCode1 has text. Otherwise the
                // SALESNO template is not used at all.
                if (!string.IsNullOrEmpty(salesMaster.SalesmanCode1))
                {
                    TicketContent salesNoTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SALESNO"]);
                    salesNoTc.Content = string.Format(dictTemplateMaster["SALESNO"].Content, salesMaster.SalesmanCode1);
                    salesNoTc.FixedMode = 3; curTicket.Content.Add(salesNoTc);
                }

                TicketContent ticketNoTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TICKETNO"]);
                // With SalesPrintFour set to "1", only the last four characters of the sales
                // number are printed. SalesNo then needs at least four characters, or Substring
                // throws.
                if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                {
                    ticketNoTc.Content = string.Format(dictTemplateMaster["TICKETNO"].Content, salesMaster.SalesNo.Substring(salesMaster.SalesNo.Length - 4, 4));
                }
                else
                {
                    // The whole sales number is used here, whatever its length, so no length rule
                    // applies on this path.
                    ticketNoTc.Content = string.Format(dictTemplateMaster["TICKETNO"].Content, salesMaster.SalesNo);
                }
                ticketNoTc.FixedMode = 3;
                curTicket.Content.Add(ticketNoTc);

                TicketContent serialNum = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SERIALNO"]);

                // SerialNum fills {0} of the SERIALNO template. This line is added for every
                // receipt, with no check on the value.
                serialNum.Content = string.Format(dictTemplateMaster["SERIALNO"].Content, salesMaster.SerialNum);
                serialNum.FixedMode = 3;
                curTicket.Content.Add(serialNum);
                //餐饮 餐饮行业版增加桌台打印
                if (!string.IsNullOrEmpty(salesMaster.tableNo))
                {
                    // The table line is built only when tableNo has text. Its wording is fixed in
                    // code, and the TABLENO template supplies only the styling and the print flag.
                    TicketContent tablenumber = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TABLENO"]);
                    // Name and number are joined as name(number). For example, table name "A1" and
                    // table number "08" print as "桌台:A1(08)".
                    tablenumber.Content = "桌台:" + salesMaster.tableName + "(" + salesMaster.tableNo + ")";
                    tablenumber.FixedMode = 3;
                    // Near overrides the template alignment, so the table line is left-aligned.
                    tablenumber.TextAlign = (int)StringAlignment.Near;
                    curTicket.Content.Add(tablenumber);
                }
                if (!string.IsNullOrEmpty(salesMaster.personNum.ToString()))
                {
                    // The head-count line reuses the TABLENO template and does not set IsPrint.
                    // Switching that template off therefore hides both the table line and the
                    // head-count line.
                    TicketContent tablenumber = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TABLENO"]);
                    tablenumber.Content = "人数:" + salesMaster.personNum;
                    tablenumber.FixedMode = 3;
                    tablenumber.TextAlign = (int)StringAlignment.Near;
                    curTicket.Content.Add(tablenumber);
                }
                // hasMoreAmt is set only in the IsComNameLine title branch. When that setting is
                // off it stays false, and the wrapped detail rows never use the 35/30/35 set.
                bool hasMoreAmt = false;
                //标题行
                if (SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine)
                {
                    if (salesDetailMaster != null)
                    {
                        // Any single line amount above 100000 sets hasMoreAmt. That changes the
                        // header to wider price and amount columns (20/30/20/30 without the
                        // original price), and the wrapped detail rows use 35/30/35 to match.
                        if (salesDetailMaster.FirstOrDefault(p => p.SalesAmt > 100000) != null)
                        {
                            hasMoreAmt = true;
                            // In this branch the title row uses five columns of 20 with the
                            // original price. Without it, the shares are 20, 30, 20 and 30. Both
                            // sets sum to 100.
                            TicketContent useName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLENAME"]);
                            useName.WidthPercent = 20;
                            curTicket.Content.Add(useName);

                            if (isPrintSrcPrice)
                            {
                                TicketContent srcPriceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLESRCPRICE"]);
                                srcPriceName.WidthPercent = 20;
                                curTicket.Content.Add(srcPriceName);
                            }

                            TicketContent priceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEPRICE"]);
                            priceName.WidthPercent = isPrintSrcPrice ? 20 : 30;
                            curTicket.Content.Add(priceName);

                            TicketContent qtyName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEQTY"]);
                            qtyName.WidthPercent = 20;
                            curTicket.Content.Add(qtyName);

                            TicketContent amtName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEAMT"]);
                            amtName.WidthPercent = isPrintSrcPrice ? 20 : 30;
                            curTicket.Content.Add(amtName);
                        }
                        else
                        {
                            // Without large amounts, the title row uses five columns of 20 with
                            // the original price, or four columns of 25 without it.
                            TicketContent useName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLENAME"]);
                            useName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(useName);

                            if (isPrintSrcPrice)
                            {
                                TicketContent srcPriceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLESRCPRICE"]);
                                srcPriceName.WidthPercent = 20;
                                curTicket.Content.Add(srcPriceName);
                            }

                            TicketContent priceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEPRICE"]);
                            priceName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(priceName);

                            TicketContent qtyName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEQTY"]);
                            qtyName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(qtyName);

                            TicketContent amtName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEAMT"]);
                            amtName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(amtName);
                        }
                    }
                    else
                    {
                        TicketContent useName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLENAME"]);
                        useName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                        curTicket.Content.Add(useName);

                        if (isPrintSrcPrice)
                        {
                            TicketContent srcPriceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLESRCPRICE"]);
                            srcPriceName.WidthPercent = 20;
                            curTicket.Content.Add(srcPriceName);
                        }

                        TicketContent priceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEPRICE"]);
                        priceName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                        curTicket.Content.Add(priceName);

                        TicketContent qtyName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEQTY"]);
                        qtyName.WidthPercent = isPrintSrcPrice ? 20 : 25;
                        curTicket.Content.Add(qtyName);

                        TicketContent amtName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEAMT"]);
                        amtName.WidthPercent = isPrintSrcPrice?20:25;
                        curTicket.Content.Add(amtName);
                    }
                }
                else
                {
                    TicketContent useName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLENAME"]);
                    // Without IsComNameLine, the name title takes 40 and the other three columns
                    // take 20 each. With the original price, all five columns take 20.
                    useName.WidthPercent = isPrintSrcPrice ? 20 : 40;
                    curTicket.Content.Add(useName);

                    if (isPrintSrcPrice)
                    {
                        TicketContent srcPriceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLESRCPRICE"]);
                        srcPriceName.TextAlign = (int)StringAlignment.Far;
                        srcPriceName.WidthPercent = 20;
                        curTicket.Content.Add(srcPriceName);
                    }

                    TicketContent priceName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEPRICE"]);
                    // In this branch the price, quantity and amount titles are right-aligned. The
                    // IsComNameLine branches keep the template's alignment.
                    priceName.TextAlign = (int)StringAlignment.Far;
                    priceName.WidthPercent = isPrintSrcPrice ? 20 : 20;
                    curTicket.Content.Add(priceName);

                    TicketContent qtyName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEQTY"]);
                    qtyName.TextAlign = (int)StringAlignment.Far;
                    qtyName.WidthPercent = isPrintSrcPrice ? 20 : 20;
                    curTicket.Content.Add(qtyName);

                    TicketContent amtName = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TITLEAMT"]);
                    amtName.TextAlign = (int)StringAlignment.Far;
                    amtName.WidthPercent = isPrintSrcPrice?20:20;
                    curTicket.Content.Add(amtName);
                }

                // The SSPLIT1 separator sits between the column titles and the first detail row.
                TicketContent split = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SSPLIT1"]);
                curTicket.Content.Add(split);
                //明细
                string strAmtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                // A "N{digits}" format is built from PrintAmountFormat. For example, 2 gives "N2",
                // and 1234.5 then prints as "1,234.50" in a culture that groups digits with
                // commas.
                if (salesDetailMaster != null)
                {
                    // nSeq is increased inside the string.Format call for each line. The first
                    // line therefore shows 1, whatever LineNo holds.
                    int nSeq = 0;
                    float strWidth = 0;
                    // width is the printable width from the printer's default page settings. Each
                    // measured name is compared with a percentage of this value.
                    float width = pd.DefaultPageSettings.PrintableArea.Width;
                    // The Graphics object comes from this form and is used only to measure item
                    // names with MeasureString.
                    Graphics g = this.CreateGraphics();
                    // Lines print in LineNo order, and nSeq numbers them from 1 in that order,
                    // whatever their stored line numbers are.
                    foreach (var p in salesDetailMaster.OrderBy(p => p.LineNo))
                    {
                        // The ITEMNAME cell's template WidthPercent is read by the wrap test below
                        // before this code overwrites it with 100 or 30.
                        TicketContent ddetail = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMNAME"]);
                        //商品前的序号是从1开始连续的
                        if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                        {
                            // With ItemNameAfterPersonName "1", the salesperson is put in brackets
                            // straight after the name. This happens even when SalespersonName is
                            // empty, which prints "()".
                            ddetail.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}{4}", ++nSeq, p.ItemName, p.ItemCode, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + p.SalespersonName + ")") :
                           string.Format("{0}{2}{1}{3}", ++nSeq, p.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + p.SalespersonName + ")");
                        }
                       else
                        {
                           // Here the format places the sequence number, then the postfix, then
                           // the name. For example, nSeq 3, postfix "." and name "Tea" give
                           // "3.Tea". With PrintItemCode on, the item code follows after a space,
                           // as in "3.Tea 6901".
                           ddetail.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}", ++nSeq, p.ItemName, p.ItemCode, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) :
                          string.Format("{0}{2}{1}", ++nSeq, p.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                        }
                       
                        // The width test below measures cx, which is the numbered name before the
                        // specification, self number and salesperson suffixes are added. A name
                        // can therefore stay in its column even when those suffixes make the
                        // printed text longer.
                        var cx = ddetail.Content;
                        // The SPECIFICATION template is converted only to read its IsPrint flag,
                        // which works as an on/off switch. That cell is never added to the ticket.
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SPECIFICATION"]).IsPrint == 1 && !string.IsNullOrEmpty(p.Specificateion))
                        {
                            ddetail.Content += "(" + p.Specificateion + ")";
                        }

                        // The SELFNUM template serves only as a switch in the same way. When it is
                        // on and SelfNum has text, the value is added in brackets.
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SELFNUM"]).IsPrint == 1 && !string.IsNullOrEmpty(p.SelfNum))
                        {
                            ddetail.Content += "(" + p.SelfNum + ")";
                        }

                        TicketContent itemsalesmanTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMSALESMAN"]);
                        // The salesperson suffix needs an ITEMSALESMAN template that converts to a
                        // non-null cell with IsPrint 1, and a non-empty SalespersonName.
                        if (itemsalesmanTc != null && itemsalesmanTc.IsPrint == 1 && !string.IsNullOrEmpty(p.SalespersonName))
                        {
                            ddetail.Content += "(" + p.SalespersonName + ")";
                        }
                        // Only the exact text "1" marks a line as free. Any other value, null
                        // included, adds no free tag.
                        if (p.IsFree == "1")
                        {
                            // The free tag is appended only when the last '-'-separated part is
                            // not already "(赠)". This keeps it from being doubled.
                            var data = ddetail.Content.Split('-');
                            if (data[data.Length - 1] != "(赠)")
                            {
                                ddetail.Content += "-(赠)";
                            }
                        }
                        // Detail cells use FixedMode 0. The header lines use 3 and the member and
                        // payment lines use 4.
                        ddetail.FixedMode = 0;
                        // The font family comes from SalesFontType and the size from the
                        // template's FontSize. The font is used only for measuring.
                        var f = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, ddetail.FontSize);
                        //获取字符串的大小
                        strWidth = g.MeasureString(cx, f).Width;

                        // The name takes a full line of its own when its measured width is more
                        // than its column share, or always when IsComNameLine is set. For example,
                        // with a printable width of 280 and a WidthPercent of 40, any name wider
                        // than 112 wraps. The price, quantity and amount then follow on the next
                        // line.
                        if (strWidth > width * ddetail.WidthPercent / 100 || SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine) //一行
                        {
                            // A share of 100 makes the name fill its own line, so the price cells
                            // that follow start a new row.
                            ddetail.WidthPercent = 100;
                            curTicket.Content.Add(ddetail);

                            //换行
                            if (isPrintSrcPrice)
                            {
                                TicketContent ddetailSrcPrice = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMSRCPRICE"]);
                                ddetailSrcPrice.Content = p.RetailPrice.ToString(strAmtFormat);
                                // In the wrapped layout the column shares add up to 100 in every
                                // case. With the original price it is 32+20+22+26. With hasMoreAmt
                                // it is 35+30+35. Otherwise it is 40+29+31. Keep each set summing
                                // to 100 when you change one value.
                                ddetailSrcPrice.WidthPercent = 32;
                                // IsLineHead 1 marks this cell as the first one of a new line.
                                // That places the original price under the name rather than beside
                                // it.
                                ddetailSrcPrice.IsLineHead = 1;
                                ddetailSrcPrice.FixedMode = 0;
                                curTicket.Content.Add(ddetailSrcPrice);
                            }

                            TicketContent ddetailPrice = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMPRICE"]);
                            // The sales price uses the same amount format as every other money
                            // value in the detail rows.
                            ddetailPrice.Content = p.SalesPrice.ToString(strAmtFormat);
                            // The DISCOUNTRATE template works only as a switch. Its cell is never
                            // added, and the rate is appended to the price text.
                            if (PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["DISCOUNTRATE"]).IsPrint == 1 && p.SalesPrice != p.RetailPrice)
                            {
                                // The discount is shown as the sales price over the retail price,
                                // in percent with no decimals. For example, retail 10.00 and sales
                                // 8.00 give 80, printed as "(80折)". A zero retail price gives 0
                                // and avoids a division by zero. Only values strictly between 0
                                // and 100 print, so markups and free items get no rate.
                                var percent = p.RetailPrice == decimal.Zero ? decimal.Zero : p.SalesPrice / p.RetailPrice * 100;
                                if (percent > decimal.Zero && percent < 100)
                                {
                                    ddetailPrice.Content += "(" + DataParse.GetDecimal(percent, 0) + "折)";
                                }
                            }

                            if (isPrintSrcPrice)
                            {
                                ddetailPrice.WidthPercent = 20;
                            }
                            else if (hasMoreAmt)
                            {
                                ddetailPrice.WidthPercent = 35;
                            }
                            else
                            {
                                ddetailPrice.WidthPercent = 40;
                            }
                            // The original-price cell starts the new line when it is printed.
                            // Otherwise the price cell has to carry IsLineHead, or the row would
                            // continue on the name line.
                            ddetailPrice.IsLineHead = isPrintSrcPrice ? 0 : 1;
                            ddetailPrice.FixedMode = 0;
                            curTicket.Content.Add(ddetailPrice);


                            TicketContent ddetailQty = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMQTY"]);
                            // The quantity uses the configured quantity decimals, and the unit
                            // name is added only when IsPrintUnit is set.
                            ddetailQty.Content = p.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? p.UnitName : "");
                            // Only the wrapped layout right-aligns the quantity. The side-by-side
                            // layout keeps the template's alignment.
                            ddetailQty.TextAlign = (int)StringAlignment.Far;

                            if (isPrintSrcPrice)
                            {
                                ddetailQty.WidthPercent = 22;
                            }
                            else if (hasMoreAmt)
                            {
                                ddetailQty.WidthPercent = 30;
                            }
                            else
                            {
                                ddetailQty.WidthPercent = 29;
                            }
                            ddetailQty.FixedMode = 0;
                            curTicket.Content.Add(ddetailQty);

                            TicketContent ddetailAmt = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMAMT"]);
                            // The line amount is formatted with strAmtFormat whether it is zero or
                            // not.
                            ddetailAmt.Content = p.SalesAmt == decimal.Zero ? p.SalesAmt.ToString(strAmtFormat) : p.SalesAmt.ToString(strAmtFormat);
                            if (isPrintSrcPrice)
                            {
                                ddetailAmt.WidthPercent = 26;
                            }
                            else if (hasMoreAmt)
                            {
                                ddetailAmt.WidthPercent = 35;
                            }
                            else
                            {
                                ddetailAmt.WidthPercent = 31;
                            }
                            ddetailAmt.FixedMode = 0;
                            curTicket.Content.Add(ddetailAmt);

                            // && binds tighter than ||, so this reads as two alternatives. Outside
                            // fast food, any non-empty Define5 qualifies. In fast food, a Define5
                            // that is neither "1" nor "2" qualifies, and that includes null.
                            if (SysConfig.GetInstance().TradeType != Common.TradeTypeEnum.快餐 && !string.IsNullOrEmpty(p.Define5)
                                || SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.快餐 && p.Define5 != "1" && p.Define5 != "2")
                            {
                                // A null Define5 becomes empty text here. In fast food a null
                                // Define5 can reach this point, and the split below then finds no
                                // tokens.
                                string infoStr = p.Define5 ?? "";
                                string curStr = string.Empty;

                                // For trade type "SV", compared without regard to case, the remark
                                // comes from Define1 instead of the parsed Define5.
                                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "SV", true) == 0)
                                {
                                    // Define1 may be null here. curStr is then null, and the
                                    // remark below prints as empty text.
                                    curStr = p.Define1;
                                }
                                else
                                {
                                    // Define5 is read as space-separated "key:value" tokens, and
                                    // only the values are kept, joined by commas. For example,
                                    // "A:1 B:2" prints as "1,2". Tokens without exactly one colon
                                    // are skipped. If none qualifies, the whole Define5 text is
                                    // printed as it is.
                                    foreach (string str in infoStr.Trim().Split(' '))
                                    {
                                        if (!string.IsNullOrEmpty(str))
                                        {
                                            string[] data = str.Split(':');
                                            if (data.Length == 2)
                                            {
                                                // Each kept value is added with a leading comma, so
                                                // the first comma has to be trimmed off afterwards.
                                                curStr += "," + data[1];
                                            }
                                        }
                                    }
                                    if (string.IsNullOrEmpty(curStr))
                                    {
                                        curStr = infoStr;
                                    }
                                    else
                                    {
                                        // Trim removes every leading and trailing comma, not just
                                        // the one added first. A value that itself ends in commas
                                        // loses them as well.
                                        curStr = curStr.Trim(',');
                                    }
                                }

                                TicketContent dremark = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["REMARK"]);
                                // Two leading spaces indent the remark under its item. A null
                                // curStr, which only the Define1 path can give, prints as an empty
                                // line.
                                dremark.Content = (curStr == null) ? "" : "  " + curStr.Trim(',');
                                // OSDstr gathers every printed remark, separated by tabs, along
                                // with the total and change lines further down.
                                OSDstr += dremark.Content + "\t";
                                dremark.FixedMode = 0;
                                dremark.IsPrint = 1;
                                // The remark takes a full line so that it never shares a row with
                                // the price cells above it.
                                dremark.WidthPercent = 100;
                                curTicket.Content.Add(dremark);
                            }
                            else if (!string.IsNullOrEmpty(p.Define3))
                            {
                                // This Define3 remark is used only when the Define5 condition
                                // above is false. The two remarks are never both printed for one
                                // line.
                                TicketContent dremark = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["REMARK"]);
                                ////如果是4S,显示定义1的字段
                                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "SV", true) == 0)
                                {
                                    dremark.Content = "  " + p.Define1;
                                }
                                else
                                {
                                    //如果不是4S,显示定义3的字段
                                    dremark.Content = "  " + p.Define3;
                                }
                                OSDstr += dremark.Content + "\t";
                                dremark.WidthPercent = 100;
                                dremark.FixedMode = 0;
                                dremark.IsPrint = 1;
                                curTicket.Content.Add(dremark);
                            }
                        }
                        else //横排
                        {
                            // bExt records whether the name took its own line. The price, quantity
                            // and amount shares below switch to their wider set when it did.
                            bool bExt = false;
                            // In the side-by-side layout, a name wider than 40% of the printable
                            // width takes a full line, and the columns below widen to fill the
                            // next line. Ext shares sum to 100 (37+21+21+21, or 44+28+28). The
                            // inline set is 30+15+15+15+15 with the original price and 30+20+30+20
                            // without it.
                            if (strWidth > width * 40 / 100)
                            {
                                ddetail.WidthPercent = 100;
                                bExt = true;
                            }
                            else
                            {
                                ddetail.WidthPercent = 30;
                                bExt = false;
                            }
                            // When the name keeps 30 percent, the cells added next follow it on
                            // the same line to fill the remaining 70.
                            curTicket.Content.Add(ddetail);

                            if (isPrintSrcPrice)
                            {
                                TicketContent ddetailSrcPrice = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMSRCPRICE"]);
                                ddetailSrcPrice.Content = p.RetailPrice.ToString(strAmtFormat);
                                // The original price takes 37 on the next line when the name
                                // wrapped, and 15 beside the name otherwise.
                                ddetailSrcPrice.WidthPercent = (bExt) ? 37 : 15;
                                ddetailSrcPrice.FixedMode = 0;
                                curTicket.Content.Add(ddetailSrcPrice);
                            }

                            TicketContent ddetailPrice = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMPRICE"]);
                            ddetailPrice.Content = p.SalesPrice.ToString(strAmtFormat);
                            if (isPrintSrcPrice)
                            {
                                ddetailPrice.WidthPercent = (bExt) ? 21 : 15;
                            }
                            else
                            {
                                // Without the original price, the price takes 44 when the name
                                // wrapped and 20 beside it. Quantity and amount take 28 and 28, or
                                // 30 and 20, to match.
                                ddetailPrice.WidthPercent = (bExt) ? 44 : 20;
                            }
                            ddetailPrice.FixedMode = 0;
                            curTicket.Content.Add(ddetailPrice);

                            TicketContent ddetailQty = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMQTY"]);
                            ddetailQty.Content = p.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? p.UnitName : "");
                            if (isPrintSrcPrice)
                            {
                                ddetailQty.WidthPercent = (bExt) ? 21 : 15;
                            }
                            else
                            {
                                ddetailQty.WidthPercent = (bExt) ? 28 : 30;
                            }
                            ddetailQty.FixedMode = 0;
                            curTicket.Content.Add(ddetailQty);

                            TicketContent ddetailAmt = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["ITEMAMT"]);
                            ddetailAmt.Content = p.SalesAmt == decimal.Zero ? p.SalesAmt.ToString(strAmtFormat) : p.SalesAmt.ToString(strAmtFormat);
                            if (isPrintSrcPrice)
                            {
                                ddetailAmt.WidthPercent = (bExt) ? 21 : 15;
                            }
                            else
                            {
                                ddetailAmt.WidthPercent = (bExt) ? 28 : 20;
                            }
                            ddetailAmt.FixedMode = 0;
                            curTicket.Content.Add(ddetailAmt);
                            // The condition is the same as in the wrapped layout. Here, though,
                            // Define5 is printed in full, without the key:value parsing done
                            // there.
                            if (SysConfig.GetInstance().TradeType != Common.TradeTypeEnum.快餐 && !string.IsNullOrEmpty(p.Define5)
                               || SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.快餐 && p.Define5 != "1" && p.Define5 != "2")
                            {
                                TicketContent dremark = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["REMARK"]);
                                //如果是4S,显示定义1的字段
                                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "SV", true) == 0)
                                {
                                    dremark.Content = "  " + p.Define1;
                                }
                                else
                                {
                                    // Define5 is printed raw here. For example, "A:1 B:2" shows as
                                    // "  A:1 B:2", not "1,2".
                                    dremark.Content = "  " + p.Define5;
                                }
                                OSDstr += dremark.Content + "\t";
                                // This remark uses TopRight as its fixed mode and keeps the
                                // template's own width, unlike the other remark lines, which are
                                // set to full width.
                                dremark.FixedMode = (int)ContentAlignment.TopRight;
                                dremark.IsPrint = 1;
                                // The remark added here is forced to print whatever the template's
                                // own IsPrint flag says.
                                curTicket.Content.Add(dremark);
                            }
                            else if (!string.IsNullOrEmpty(p.Define3))
                            {
                                // The Define3 remark comes from the same fallback as in the
                                // wrapped layout, and it is also set to full width.
                                TicketContent dremark = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["REMARK"]);
                                //如果是4S,显示定义1的字段
                                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "SV", true) == 0)
                                {
                                    dremark.Content = "  " + p.Define1;
                                }
                                else
                                {
                                    dremark.Content = "  " + p.Define3;
                                }
                                // This remark is added to OSDstr with a trailing tab, like every
                                // other item remark.
                                OSDstr += dremark.Content + "\t";
                                dremark.WidthPercent = 100;
                                dremark.FixedMode = 0;
                                dremark.IsPrint = 1;
                                curTicket.Content.Add(dremark);
                            }
                        }

                        //检查是否KTV商品
                        if (p.ItemType == "S")
                        {
                            //打印开始时间
                            if (!string.IsNullOrEmpty(p.Define2))
                            {
                                // The start time is printed as the raw Define2 text, using the
                                // TOTALDISCOUNT template's styling.
                                TicketContent totaldiscount = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                                totaldiscount.Content = "开始时间:" + p.Define2;
                                totaldiscount.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                                curTicket.Content.Add(totaldiscount);
                            }
                            //打印结束时间
                            if (!string.IsNullOrEmpty(p.Define2))
                            {
                                TicketContent totaldiscount = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                                // The end time comes from Define3, even though the check above
                                // tests Define2.
                                totaldiscount.Content = "结束时间:" + p.Define3;
                                totaldiscount.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                                curTicket.Content.Add(totaldiscount);
                                //打印时长
                                var etime = DataParse.GetDateTime(p.Define3);
                                var stime = DataParse.GetDateTime(p.Define2);
                                var time = JsonFile<string>.HoursMinutesSeconds((etime - stime));

                                // The variable is reused. The end-time cell is already in the
                                // list, so this new cell is added after it.
                                totaldiscount = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                                totaldiscount.Content = "时长:" + time;
                                totaldiscount.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                                curTicket.Content.Add(totaldiscount);
                            }
                        }
                    }
                }
                //增加合计行
                TicketContent spiltInfo = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SSPLIT2"]);
                // SSPLIT2 is used three times: after the detail rows, after the totals, and after
                // the original-price total.
                curTicket.Content.Add(spiltInfo);


                if (salesMaster != null)
                {
                    // This edits the template object held in the shared dictionary, not a copy of
                    // it. "合计" is therefore replaced by "小计" for every later receipt that uses
                    // this dictionary as well.
                    PrintTemplateMaster tmpMaster = dictTemplateMaster["TOTALTITLE"];
                    // Replace changes every "合计" in the template text, not just the first one.
                    if (tmpMaster.Content.Contains("合计"))
                    {
                        tmpMaster.Content = tmpMaster.Content.Replace("合计", "小计");
                    }

                    // The title cell is converted after the replacement, so this receipt already
                    // shows "小计".
                    TicketContent total = PrintTpl.GetInstance().ConvertDB2Ticket(tmpMaster);
                    curTicket.Content.Add(total);

                    TicketContent totalqty = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALQTY"]);
                    // The total quantity comes from the master's SalesQty, not from adding up the
                    // detail lines. It uses the same quantity decimals as the detail rows.
                    totalqty.Content = salesMaster.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    totalqty.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                    curTicket.Content.Add(totalqty);

                    TicketContent totalAmt = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALAMT"]);
                    // The subtotal is the sum of the detail line amounts, while the payable line
                    // uses the master SalesAmt. The two can differ by whole-order discounts and
                    // rounding.
                    totalAmt.Content = salesDetailMaster.Sum(p => p.SalesAmt == decimal.Zero ? p.SalesAmt : p.SalesAmt).ToString(strAmtFormat);
                    totalAmt.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                    curTicket.Content.Add(totalAmt);
                    //打印优惠
                    var fullMarkdownAmt = salesDetailMaster.Sum(p => p.FullMarkdownAmt);
                    if (fullMarkdownAmt != decimal.Zero)
                    {
                        string totalDiscount = string.Empty;
                        // The negated discount is right-padded to 8 characters so amounts line up.
                        // For example, 5.00 prints as "优惠:   -5.00".
                        totalDiscount = string.Format("优惠:{0}", ("-" + fullMarkdownAmt.ToString(strAmtFormat)).PadLeft(8, ' '));

                        TicketContent total1 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                        total1.Content = totalDiscount;
                        total1.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                        total1.TextAlign = (int)StringAlignment.Far;
                        curTicket.Content.Add(total1);
                    }
                    // This separator divides the subtotal and discount lines from the payable
                    // amount.
                    TicketContent spiltInfo1 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SSPLIT2"]);
                    curTicket.Content.Add(spiltInfo1);


                    TicketContent totalDiscount1 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                    // The payable amount is padded to 8 characters, the same as the discount line,
                    // so the two amounts align.
                    totalDiscount1.Content = "应付:" + salesMaster.SalesAmt.ToString(strAmtFormat).PadLeft(8, ' ');
                    totalDiscount1.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                    totalDiscount1.TextAlign = (int)StringAlignment.Far;
                    curTicket.Content.Add(totalDiscount1);

                    //增加零头显示--begin
                    decimal decRoundAmt = 0;
                    // Only the size of the rounding is printed. Rounding of 0.30 and of -0.30 both
                    // show "0.30", so the direction is not visible on the receipt. Setting
                    // SalesPrintLingTou to "1" hides this line.
                    decRoundAmt = Math.Abs(salesMaster.RoundAmt.GetDecimal());
                    // A rounding amount of zero adds no line, whatever SalesPrintLingTou is set
                    // to.
                    if (decRoundAmt != decimal.Zero)
                    {
                        string Round = string.Empty;
                        if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                        {
                            // The rounding amount uses decimal's default ToString, which keeps the
                            // stored scale. A value stored as 0.30 therefore prints as "0.30", not
                            // in strAmtFormat.
                            Round = string.Format("零头处理:{0}", decRoundAmt.ToString().PadLeft(8, ' '));
                            TicketContent totalDiscount2 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                            totalDiscount2.Content = Round;
                            totalDiscount2.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                            totalDiscount2.TextAlign = (int)StringAlignment.Far;
                            curTicket.Content.Add(totalDiscount2);
                        }
                    }
                    //增加零头显示--end

                    //增加整单折让、优惠显示--begin
                    decimal decDisAmt = salesMaster.SingleTTLDiscAmt.GetDecimal() + salesMaster.FullOrderTTLDiscAmt.GetDecimal();
                    if (decDisAmt != decimal.Zero)
                    {
                        string Dis = string.Empty;
                        // The whole-order discount is printed with the default decimal format, not
                        // strAmtFormat.
                        Dis = string.Format("整单优惠:{0}", decDisAmt);

                        TicketContent totalDiscount3 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["TOTALDISCOUNT"]);
                        totalDiscount3.Content = Dis;
                        totalDiscount3.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                        totalDiscount3.TextAlign = (int)StringAlignment.Near;
                        // Unlike the other total lines, which use Far, this one sets its text
                        // alignment to Near.
                        curTicket.Content.Add(totalDiscount3);
                    }
                    //总原价=电脑小票打印金额（SalesAmt+优惠折让金额）---begin
                    if (salesMaster.SalesAmt + decDisAmt >= salesMaster.SalesAmt)
                    {
                        TicketContent totalSrc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SRCPRICETOTALAMT"]);
                        totalSrc.Content = "总原价:" + (salesMaster.SalesAmt + decDisAmt).ToString(strAmtFormat);
                        // The original-price total is added to OSDstr with a line break rather
                        // than a tab, which ends the remarks collected so far.
                        OSDstr += totalSrc.Content + "\r\n";
                        totalSrc.TextAlign = (int)StringAlignment.Near;
                        totalSrc.FixedMode = (int)System.Drawing.ContentAlignment.TopRight;
                        curTicket.Content.Add(totalSrc);
                    }
                    //总原价--------------end
                    TicketContent spiltInfoEnd = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SSPLIT2"]);
                    // This separator closes the totals block, whether or not a member is attached.
                    curTicket.Content.Add(spiltInfoEnd);

                    //会员信息--begin
                    if (!String.IsNullOrEmpty(salesMaster.CustCode))
                    {
                        string balanceInfo = string.Empty;
                        if (salesPayMaster != null)
                        {
                            // A balance line is prepared only when some payment uses the
                            // stored-value pay code, matched without regard to case. Non-empty
                            // RechargeInfo below replaces it whatever the payment was.
                            var curPayMaster = salesPayMaster.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0);
                            if (curPayMaster != null)
                            {
                                // The balance is read from the master's CustBalance, not worked
                                // out from the payments.
                                balanceInfo = string.Format("会员余额:{0}", salesMaster.CustBalance.GetDecimal().ToString(strAmtFormat));
                            }
                        }

                        if (!string.IsNullOrEmpty(salesMaster.RechargeInfo))
                        {
                            balanceInfo = salesMaster.RechargeInfo;
                        }
                        //隐藏会员卡号
                        string custCode = salesMaster.CustCode;
                        string cardHide = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                        // The card number is masked only for modes "1" and "2". Any other value
                        // prints it in full.
                        if (cardHide == "1" || cardHide == "2")
                        {
                            // Utils.GetHideCustCode gets the original code and the mode, and its
                            // result is printed in place of the card number.
                            custCode = Utils.GetHideCustCode(salesMaster.CustCode, cardHide);
                        }
                        TicketContent custCodeTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CUSTOMERNO"]);
                        // The card number, masked or not, fills {0} of the CUSTOMERNO template.
                        custCodeTc.Content = string.Format(dictTemplateMaster["CUSTOMERNO"].Content, custCode);
                        custCodeTc.FixedMode = 4;
                        curTicket.Content.Add(custCodeTc);

                        //隐藏会员姓名
                        string custName = salesMaster.CustName;
                        string custVague = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;
                        string custNameHide = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;
                        // Name mode "1" masks the name like a card number. Mode "2" masks it like
                        // a phone number, using the vague-print mode. Any other value prints the
                        // name as stored.
                        if (custNameHide == "1")
                        {
                            custName = Utils.GetHideCustCode(salesMaster.CustName, custNameHide);
                        }
                        else if (custNameHide == "2")
                        {
                            custName = Utils.GetHideCustPhone(salesMaster.CustName, custVague);
                        }
                        TicketContent custNameTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CUSTNAME"]);
                        // The name, masked or not, fills {0} of the CUSTNAME template.
                        custNameTc.Content = string.Format(dictTemplateMaster["CUSTNAME"].Content, custName);
                        custNameTc.FixedMode = 4;
                        curTicket.Content.Add(custNameTc);

                        var hiddenPhone = "";
                        // The phone number is masked only for vague modes "1" and "2". With any
                        // other mode it is printed as it is stored, null included.
                        if (custVague == "1" || custVague == "2")
                        {
                            if (!string.IsNullOrEmpty(salesMaster.CustPhone))
                            {
                                hiddenPhone = Utils.GetHideCustPhone(salesMaster.CustPhone, custVague);
                            }
                        }
                        else
                        {
                            hiddenPhone = salesMaster.CustPhone;
                        }
                        TicketContent custPhoneTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CUSTPHONE"]);
                        // When the vague mode is "1" or "2" and no phone is stored, hiddenPhone
                        // stays empty, so only the template label prints.
                        custPhoneTc.Content = string.Format(dictTemplateMaster["CUSTPHONE"].Content, hiddenPhone);
                        custPhoneTc.FixedMode = 4;
                        curTicket.Content.Add(custPhoneTc);

                        TicketContent custAddressTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CUSTADDRESS"]);
                        // The address is printed as stored, with no masking. A null address is
                        // formatted as empty text.
                        custAddressTc.Content = string.Format(dictTemplateMaster["CUSTADDRESS"].Content, salesMaster.CustAddr);
                        custAddressTc.FixedMode = 4;
                        curTicket.Content.Add(custAddressTc);

                        // The balance cell is added only when there is balance or recharge text.
                        // Otherwise the CUSTBALANCE template is not used.
                        if (!string.IsNullOrEmpty(balanceInfo))
                        {
                            TicketContent custBalanceTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CUSTBALANCE"]);
                            custBalanceTc.Content = balanceInfo;
                            custBalanceTc.FixedMode = 4;
                            // Recharge text is forced to print even if the template switches the
                            // balance field off. A plain balance line follows the template's
                            // IsPrint flag.
                            if (!string.IsNullOrEmpty(salesMaster.RechargeInfo))
                            {
                                custBalanceTc.IsPrint = 1;
                            }
                            curTicket.Content.Add(custBalanceTc);
                        }

                        // Points print only when the new total is above zero. A total of zero
                        // hides the line even if points were used.
                        if (salesMaster.TTLPointValue > 0)
                        {
                            TicketContent custBalanceTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["POINT"]);
                            // The first placeholder is the points from this sale, and the second
                            // is the new total. For example, 150 total with 120 before prints 30
                            // and 150.
                            custBalanceTc.Content = string.Format(dictTemplateMaster["POINT"].Content, salesMaster.TTLPointValue - salesMaster.BeforeTTLPoint, salesMaster.TTLPointValue);
                            custBalanceTc.FixedMode = 4;
                            curTicket.Content.Add(custBalanceTc);
                        }
                        //积分抵现
                        if (!string.IsNullOrEmpty(salesMaster.Define2))
                        {
                            TicketContent remark = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["REMARK"]);
                            // The point-redemption text first fills {0} of the REMARK template,
                            // and the result is then split at its colons.
                            remark.Content = string.Format(dictTemplateMaster["REMARK"].Content, salesMaster.Define2);
                            //将备注前缀改为积分抵现
                            string[] remarkData = remark.Content.Split(':');
                            // The REMARK template needs a ':' before its placeholder, or index 1
                            // is out of range. With template "备注:{0}" and Define2 "100", the
                            // result is "积分抵现:100". Only the text between the first and second
                            // colons is kept.
                            remark.Content = remarkData[0].Replace("备注", "积分抵现:") + remarkData[1];

                            remark.FixedMode = 4;
                            curTicket.Content.Add(remark);
                        }
                    }
                    TicketContent salesTime = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SALESTIME"]);
                    // The sale time fills {0} of the SALESTIME template. Any format shown for it
                    // comes from the template text.
                    salesTime.Content = string.Format(dictTemplateMaster["SALESTIME"].Content, salesMaster.SalesTime);
                    salesTime.FixedMode = 4;
                    curTicket.Content.Add(salesTime);
                    //主单与明细的分割
                    TicketContent spiltInfo2 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SSPLIT3"]);
                    curTicket.Content.Add(spiltInfo2);
                    //会员信息--end
                }

                if (salesPayMaster != null)
                {
                    //支付方式
                    var payInfo = salesPayMaster.FindAll(p => p.ChangeFlag == 0).GroupBy(p => p.PayName).Select(pp => new { PayName = pp.Key, PayAmt = pp.Sum(x => x.PayAmt) }).ToList();

                    payInfo.ForEach(objPay =>
                    {
                        TicketContent payment = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["PAY"]);
                        // The PAY template takes the payment name as {0} and the formatted amount
                        // as {1}.
                        payment.Content = string.Format(dictTemplateMaster["PAY"].Content, objPay.PayName, objPay.PayAmt.ToString(strAmtFormat));
                        payment.FixedMode = 4;
                        curTicket.Content.Add(payment);
                    });

                    // This change block runs only when a payment list exists. When salesPayMaster
                    // is null, no change line prints even if ChangeAmt is positive.
                    if (salesMaster.ChangeAmt > 0)
                    {
                        TicketContent change = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["CHANGE"]);
                        // The change is printed as a positive amount. The check above already
                        // limits this line to change greater than zero.
                        change.Content = string.Format(dictTemplateMaster["CHANGE"].Content, Math.Abs(salesMaster.ChangeAmt.GetDecimal()).ToString(strAmtFormat));
                        // The change line is the last text this method adds to OSDstr, and it ends
                        // with a line break.
                        OSDstr += change.Content + "\r\n";
                        change.FixedMode = 4;
                        curTicket.Content.Add(change);
                    }
                }

                // The master remark prints only when it has text. It uses the REMARK template,
                // which is the same template used for the item remarks.
                if (!string.IsNullOrEmpty(salesMaster.Remark))
                {
                    //在零售单打印的时候，不打印这两句Remark；否则当现金方式充卡零售注册不干净
                    if (!(salesMaster.SalesType == "V" && (salesMaster.Remark == "现金方式充回储值卡" || salesMaster.Remark == "现金方式对账-赊账退货")))
                    {
                        TicketContent remark = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["REMARK"]);
                        remark.Content = string.Format(dictTemplateMaster["REMARK"].Content, salesMaster.Remark);
                        remark.FixedMode = 4;
                        curTicket.Content.Add(remark);
                    }
                }

                TicketContent tcSalesNo = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["SALESBARCODE"]);
                // The barcode cell always gets the full SalesNo, even when SalesPrintFour
                // shortened the ticket number above.
                tcSalesNo.Content = salesMaster.SalesNo;
                tcSalesNo.FixedMode = 4;
                curTicket.Content.Add(tcSalesNo);

                TicketContent footer = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["FOOTER"]);
                // The footer text is copied straight from the template and printed with the same
                // FixedMode as the header lines.
                footer.Content = dictTemplateMaster["FOOTER"].Content;
                footer.FixedMode = 3;
                curTicket.Content.Add(footer);

                TicketContent bottomLogoTc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplateMaster["BOTTOMLOGO"]);
                // The bottom logo, like the top one, is added unchanged from its template.
                curTicket.Content.Add(bottomLogoTc);

                // result holds the text returned by the last DoPrint call. A non-empty value is
                // treated as an error message.
                string result = null;
                //打印票据
                for (int i = 0; i < printNumber; i++)
                {
                    //调用打印机
                    result = Printer.GetInstance().DoPrint(pd, curTicket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(result))
                    {
                        // A failed copy shows its message, and the loop goes on, so several copies
                        // can show the message several times.
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    {
                        // This hint appears when DoPrint reported no error but GetPrintStatus
                        // returned false for the named printer. It is checked once for each copy.
                        DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                    }
                }
            }
        }
        #endregion
    }
}
