/*
 * Builds and prints a receipt for a cancel, return or wholesale sale from a sale ticket template,
 * whose entries are looked up by section keys such as TITLE, ITEMNAME and PAY. The single method
 * first checks the template and the configured printer and decides how many copies to print. It
 * then fills one Ticket in print order: header, column titles, one block of rows per sale line,
 * totals, member details, payments, remark, barcode and footer. Finally it sends the same Ticket
 * to the printer once per copy. Along the way it writes the form's Reprint and OSDstr members,
 * which other code in the partial class can read.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// Builds the whole ticket from the sale header, its lines and its payments, then prints
        /// it. When isRePrint is true, exactly one copy is printed and the title gains a reprint
        /// suffix. Otherwise the configured return copy count is used, and a count of zero or less
        /// prints nothing. PrintInvoiceURL is only passed on to the printer call. Every template
        /// row is made by passing a template entry to ConvertDB2Ticket and then overriding its
        /// Content, width, alignment or FixedMode.
        /// </summary>
        private void doReturmReprint(sales salesMaster, List<SalesDetailMaster> salesDetailMaster, List<salesPay> salesPayMaster, bool isRePrint, PrintInvoiceMaster PrintInvoiceURL = null)
        {
            // Every section key read below is looked up in this template collection. A missing or
            // empty template shows an error and stops before any printer is touched.
            var ticketMapContent = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            if (ticketMapContent == null || ticketMapContent.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            // With no sale header or no sale lines, the method returns without any message and
            // prints nothing.
            if (salesMaster != null && salesDetailMaster != null)
            {
                using (PrintDocument pd = new PrintDocument())
                {
                    // An empty SalePrinter setting falls back to the system's default printer
                    // name. If the resolved name is not a valid printer, the user is told to set
                    // up the front printer and nothing is built.
                    string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                    pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                    if (!pd.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        return;
                    }
                    // Zero margins let the ticket rows use the whole printable width of the paper.
                    // The item lines later measure against that width.
                    pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                    pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                    pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                    pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                    //打印退货联张数
                    short printNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum;
                    // Reprint is a member of the form, not a local. It is read again in the member
                    // balance section, so it must be set before the ticket is built.
                    Reprint = isRePrint;
                    if (Reprint)
                    {
                        // A reprint ignores the configured return copy count and always produces
                        // one copy.
                        printNum = 1;
                    }
                    else
                    {
                        // For a first print, a configured count of zero or less is logged as a
                        // business event and the method returns silently.
                        if (printNum <= 0)
                        {
                            TLog.Log.SaveLogByBusiness("打印退货张数设置为0,故不打印!");
                            return;
                        }
                    }
                    // This flag adds an original (retail) price column. It is read by both the
                    // header and the item rows to choose their column widths, so it must stay
                    // consistent across both.
                    bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                    Ticket curTicket = new Ticket();
                    TicketContent tc;

                    if (curTicket == null) return;

                    string salesType = salesMaster.salesType;
                    var ret = "";

                    // The title row is added only when DisplayTicketName is not "1". The row names
                    // the sale type: V is cancel, R is return, W is wholesale. Any other type
                    // keeps the template's own text. On a reprint, "-重印单" is appended, or "重印单"
                    // alone when the text is empty. For example, type R on a reprint gives
                    // "退货单-重印单".
                    if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNAME"]);
                        Reprint = isRePrint;
                        if (salesType == "V")
                            tc.Content = "取消单";
                        else if (salesType == "R")
                            tc.Content = "退货单";
                        else if (salesType == "W")
                            tc.Content = "批发单";
                        if (Reprint)
                        {
                            tc.Content = string.IsNullOrEmpty(tc.Content) ? "重印单" : tc.Content + "-重印单";
                        }
                        tc.IsPrint = 1;
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);

                    }

                    #region 打印头部
                    // Header rows use FixedMode 3, item rows use 0 and footer rows use 4. Rows are
                    // printed in the order they are added to curTicket.Content.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                    curTicket.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLE"]);
                    tc.Content = ticketMapContent["TITLE"].Content;
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                    tc.Content = CommonLablePrint.GetCustomStoreName();
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNO"]);
                    // The shop number is filled into the template with the literal "01" instead of
                    // a value from the sale.
                    tc.Content = string.Format(ticketMapContent["SHOPNO"].Content, "01");
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNO"]);
                    tc.Content = string.Format(ticketMapContent["CASHIERNO"].Content, salesMaster.cashierCode);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);

                    // The salesman row appears only when the sale has a first salesman code.
                    if (!string.IsNullOrEmpty(salesMaster.salesmanCode1))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                        tc.Content = string.Format(ticketMapContent["SALESNO"].Content, salesMaster.salesmanCode1);
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                    // With SalesPrintFour set to "1", only the last four characters of the sale
                    // number are shown. For example, "R2024000123" prints as "0123". This path
                    // needs salesNo to be at least four characters long. The barcode near the end
                    // still uses the full number.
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

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SERIALNO"]);
                    tc.Content = string.Format(ticketMapContent["SERIALNO"].Content, salesMaster.serialNum);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);

                    // Takes the transaction id of the first payment whose payTransId is neither
                    // null nor empty, or an empty string when there is none. That id becomes a pay
                    // serial row and is also appended, with a line break, to the form's OSDstr
                    // text.
                    string payTransId = salesPayMaster.Where(p => p.payTransId != "" && p.payTransId != null) != null && salesPayMaster.Where(p => p.payTransId != "" && p.payTransId != null).ToList().Count != 0 ? salesPayMaster.Where(p => p.payTransId != "" && p.payTransId != null).ToList()[0].payTransId : "";
                    if (!string.IsNullOrEmpty(payTransId))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAYSERIALNO"]);
                        tc.Content = string.Format(ticketMapContent["PAYSERIALNO"].Content, payTransId);
                        OSDstr += tc.Content + "\r\n";
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                    }
                    // TradeType is compared to "sv" ignoring case. Only that trade type prints
                    // table and head-count rows. Both rows borrow the SHOPNAME template for
                    // styling but are left aligned (TextAlign 0).
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        // The table row reads, for example, "桌台:A1(T01)", built from the table
                        // name followed by its code in brackets.
                        if (!string.IsNullOrEmpty(salesMaster.tableName))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                            tc.Content = "桌台:" + salesMaster.tableName + "(" + salesMaster.tableCode + ")";
                            tc.FixedMode = 3;
                            tc.TextAlign = 0;
                            curTicket.Content.Add(tc);
                        }
                        if (!string.IsNullOrEmpty(salesMaster.personNum.ToString()))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                            tc.Content = "人数:" + salesMaster.personNum;
                            tc.FixedMode = 3;
                            tc.TextAlign = 0;
                            curTicket.Content.Add(tc);
                        }
                    }
                    #endregion 打印头部

                    #region 打印小票明细头
                    // isOffsetIcon becomes true only when IsComNameLine is on and at least one
                    // sale line has a SalesAmt above 100000. The item rows then use the 35/30/35
                    // price, qty and amount split instead of 40/29/31.
                    bool isOffsetIcon = false;
                    if (SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine)
                    {
                        SalesDetailMaster data = null;
                        if (salesDetailMaster != null)
                        {
                            data = salesDetailMaster.FirstOrDefault(p => p.SalesAmt > 100000);
                        }
                        // For wide amounts, the title widths add up to 100 either way. With the
                        // original price column it is 20 five times. Without it, the name, qty,
                        // price and amount columns are 20, 20, 30 and 30.
                        if (data != null)
                        {
                            isOffsetIcon = true;
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            tc.WidthPercent = 20;
                            curTicket.Content.Add(tc);

                            if (isPrintSrcPrice)
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                tc.WidthPercent = 20;
                                curTicket.Content.Add(tc);
                            }

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 30;
                            curTicket.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                            tc.WidthPercent = 20;
                            curTicket.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 30;
                            curTicket.Content.Add(tc);
                        }
                        else
                        {
                            // With IsComNameLine on and no large amount, the title columns are 20
                            // each when the original price is shown (five columns), or 25 each
                            // without it (four columns). Both total 100.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(tc);

                            if (isPrintSrcPrice)
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                tc.WidthPercent = 20;
                                curTicket.Content.Add(tc);
                            }

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                            tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                            curTicket.Content.Add(tc);
                        }
                    }
                    else
                    {
                        // Without IsComNameLine, the name column takes 40 percent and price, qty
                        // and amount take 20 each (total 100). With the original price column, all
                        // five columns are 20. The number columns use TextAlign 2 here, unlike the
                        // IsComNameLine branch.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        tc.WidthPercent = isPrintSrcPrice ? 20 : 40;
                        curTicket.Content.Add(tc);
                        if (isPrintSrcPrice)
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            tc.TextAlign = 2;
                            tc.WidthPercent = 20;
                            curTicket.Content.Add(tc);
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                        tc.TextAlign = 2;
                        tc.WidthPercent = isPrintSrcPrice ? 20 : 20;
                        curTicket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                        tc.TextAlign = 2;
                        tc.WidthPercent = isPrintSrcPrice ? 20 : 20;
                        curTicket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                        tc.TextAlign = 2;
                        tc.WidthPercent = isPrintSrcPrice ? 20 : 20;
                        curTicket.Content.Add(tc);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT1"]);
                    curTicket.Content.Add(tc);
                    #endregion 打印小票明细头

                    #region 打印商品信息
                    // Amounts are formatted as "N" plus the configured decimal count. For example,
                    // a setting of 2 gives "N2", so 1234.5 prints as "1,234.50".
                    string strAmtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                    if (salesDetailMaster != null)
                    {
                        //序号
                        int itemIndex = 0;
                        string output;
                        float itemSize = 0.0f;
                        // The printable width of the paper is the reference for deciding whether
                        // an item name fits its column. Names are measured with the form's own
                        // Graphics object.
                        RectangleF paperSize = pd.DefaultPageSettings.PrintableArea;
                        float sizeWidth = paperSize.Width;
                        Graphics drawingArea = this.CreateGraphics();
                        // Lines are printed in LineNo order, whatever order the list arrives in.
                        // itemIndex numbers them from 1 in that order.
                        foreach (SalesDetailMaster detail in salesDetailMaster.OrderBy(p => p.LineNo))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                            // The name row is built as index, PrintSeqPostfix, item name and
                            // optionally the item code after a space. With ItemNameAfterPersonName
                            // set to "1", the salesperson name is added in brackets. For example,
                            // index 1, postfix ".", name "Tea" and code "A01" give "1.Tea A01".
                            if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                            {
                                tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ?
                                    string.Format("{0}{3}{1} {2}{4}", ++itemIndex, detail.ItemName, detail.ItemCode, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + detail.SalespersonName + ")")
                                    : string.Format("{0}{2}{1}{3}", ++itemIndex, detail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + detail.SalespersonName + ")");
                            }
                            else
                            {
                                tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ?
                                    string.Format("{0}{3}{1} {2}", ++itemIndex, detail.ItemName, detail.ItemCode, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix)
                                    : string.Format("{0}{2}{1}", ++itemIndex, detail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                            }
                            // output keeps the text before the specification, self-number and
                            // free-item suffixes are added. Only this shorter text is measured for
                            // width below.
                            output = tc.Content;
                            // The SPECIFICATION and SELFNUM template entries act only as on/off
                            // switches, through their IsPrint value. When a switch is on and the
                            // line has a value, that value is appended in brackets.
                            if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1 && !string.IsNullOrEmpty(detail.Specificateion))
                            {
                                tc.Content = tc.Content + "(" + detail.Specificateion + ")";
                            }

                            //商品自编号
                            if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SELFNUM"]).IsPrint == 1 && !string.IsNullOrEmpty(detail.SelfNum))
                            {
                                tc.Content = tc.Content + "(" + detail.SelfNum + ")";
                            }

                            // A free line gets "-(赠)" appended unless the text after its last '-'
                            // is already "(赠)". This keeps the mark from being added twice.
                            if (detail.IsFree == "1")
                            {
                                var dfz = tc.Content.Split('-');
                                if (dfz[dfz.Length - 1] != "(赠)")
                                {
                                    tc.Content = tc.Content + "-(赠)";
                                }
                            }

                            tc.FixedMode = 0;
                            // The measuring font uses the configured sales font family and the
                            // size from the ITEMNAME template.
                            Font fontNameAndSrcPrice = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, tc.FontSize);
                            // 计算「字串」的大小
                            SizeF itemSizeSize = drawingArea.MeasureString(output, fontNameAndSrcPrice);
                            itemSize = itemSizeSize.Width;
                            // The name gets its own full-width row when it is wider than its
                            // template column share, or whenever IsComNameLine is on. For example,
                            // with a printable width of 280 and WidthPercent 25, the limit is 70,
                            // so a name measuring 90 goes full width. The numbers then follow on
                            // the next row.
                            if (itemSize > sizeWidth * tc.WidthPercent / 100 || SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine)
                            {
                                tc.WidthPercent = 100;
                                curTicket.Content.Add(tc);
                                if (isPrintSrcPrice)
                                {
                                    // On the full-width layout, the original price column takes 32
                                    // percent and is marked as the head of the number row. Price,
                                    // qty and amount then take 20, 22 and 26, for a total of 100.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    tc.Content = detail.RetailPrice.ToString(strAmtFormat);
                                    tc.WidthPercent = 32;
                                    tc.IsLineHead = 1;
                                    tc.FixedMode = 0;
                                    curTicket.Content.Add(tc);
                                }

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                                // The shop price is printed when it is non-zero. Otherwise the
                                // sales price is used.
                                tc.Content = detail.ShopPrice == decimal.Zero ? detail.SalesPrice.ToString(strAmtFormat) : detail.ShopPrice.ToString(strAmtFormat);
                                // The discount mark needs the DISCOUNTRATE switch on and a shop
                                // price that differs from the retail price. The rate is the
                                // effective price divided by the retail price, times 100. For
                                // example, 8 against 10 gives 80, shown as "(80折)". A rate of 0,
                                // or 100 and above, or a zero retail price adds nothing.
                                if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1 && detail.ShopPrice != detail.RetailPrice)
                                {
                                    var sp = detail.ShopPrice == decimal.Zero ? detail.SalesPrice : detail.ShopPrice;
                                    decimal discountProportion = detail.RetailPrice == decimal.Zero ? decimal.Zero : sp / detail.RetailPrice * 100;
                                    if (discountProportion > decimal.Zero && discountProportion < 100)
                                    {
                                        tc.Content = tc.Content + "(" + DataParse.GetDecimal(discountProportion, 0) + "折)";
                                    }
                                }
                                if (isPrintSrcPrice)
                                {
                                    tc.WidthPercent = 20;
                                }
                                else
                                {
                                    // Without the original price column, the price starts the
                                    // number row. The widths are 35/30/35 when a large amount was
                                    // found, or 40/29/31 otherwise. Each split totals 100.
                                    if (isOffsetIcon)
                                    {
                                        tc.WidthPercent = 35;
                                    }
                                    else
                                    {
                                        tc.WidthPercent = 40;
                                    }
                                }

                                tc.IsLineHead = isPrintSrcPrice ? 0 : 1;
                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                                // Quantity uses "N" plus QtyNumber decimals. The unit name is
                                // appended when IsPrintUnit is on. For example, 2 with QtyNumber 0
                                // and unit "pcs" prints "2pcs".
                                tc.Content = detail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? detail.UnitName : "");
                                tc.TextAlign = 2;
                                if (isPrintSrcPrice)
                                {
                                    tc.WidthPercent = 22;
                                }
                                else
                                {
                                    if (isOffsetIcon)
                                    {
                                        tc.WidthPercent = 30;
                                    }
                                    else
                                    {
                                        tc.WidthPercent = 29;
                                    }
                                }

                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);


                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                                // A zero ShopAmt falls back to SalesAmt. The same rule is used for
                                // the total amount further down.
                                tc.Content = detail.ShopAmt == decimal.Zero ? detail.SalesAmt.ToString(strAmtFormat) : DataParse.GetDecimal(detail.ShopAmt).ToString(strAmtFormat);
                                if (isPrintSrcPrice)
                                {
                                    tc.WidthPercent = 26;
                                }
                                else
                                {
                                    if (isOffsetIcon)
                                    {
                                        tc.WidthPercent = 35;
                                    }
                                    else
                                    {
                                        tc.WidthPercent = 31;
                                    }
                                }

                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);
                                // Define5 takes precedence over Define1, so only one extra note
                                // row is printed per line. The REMARK template is filled with
                                // Define5 and split on ':'. Only the text between the first and
                                // second colon is kept, after the "编码:" label. The filled template
                                // must therefore contain an ASCII colon.
                                if (!string.IsNullOrEmpty(detail.Define5))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    tc.Content = string.Format(ticketMapContent["REMARK"].Content, detail.Define5);
                                    string[] remark = tc.Content.Split(':');
                                    tc.Content = "编码:" + remark[1];
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                }
                                else if (!string.IsNullOrEmpty(detail.Define1))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    // Define1 is printed as-is, indented by two spaces, under the
                                    // item row.
                                    tc.Content = "  " + detail.Define1;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                }
                            }
                            else
                            {
                                // This layout is reached only when IsComNameLine is off and the
                                // name fit its template share. Even then, a name wider than 40
                                // percent of the paper is moved to its own full row (isWidth).
                                // Otherwise the name keeps a 30 percent column on the same row as
                                // the numbers.
                                bool isWidth = false;
                                if (itemSize > sizeWidth * 40 / 100)
                                {
                                    tc.WidthPercent = 100;
                                    isWidth = true;
                                }
                                else
                                {
                                    tc.WidthPercent = 30;
                                    isWidth = false;
                                }
                                curTicket.Content.Add(tc);
                                if (isPrintSrcPrice)
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    tc.Content = detail.RetailPrice.ToString(strAmtFormat);
                                    // On the wide layout, the number columns are 37/21/21/21 with
                                    // the original price, or 44/28/28 without it (both total 100).
                                    // On the narrow layout, the name's 30 is followed by
                                    // 15/15/15/15 (total 90), or by 20/30/20 (total 100).
                                    tc.WidthPercent = isWidth ? 37 : 15;
                                    tc.FixedMode = 0;
                                    curTicket.Content.Add(tc);
                                }
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                                tc.Content = detail.ShopPrice == decimal.Zero ? detail.SalesPrice.ToString(strAmtFormat) : detail.ShopPrice.ToString(strAmtFormat);
                                if (isPrintSrcPrice)
                                {
                                    tc.WidthPercent = isWidth ? 21 : 15;
                                }
                                else
                                {
                                    tc.WidthPercent = isWidth ? 44 : 20;
                                }

                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                                tc.Content = detail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? detail.UnitName : "");
                                if (isPrintSrcPrice)
                                {
                                    tc.WidthPercent = isWidth ? 21 : 15;
                                }
                                else
                                {
                                    tc.WidthPercent = isWidth ? 28 : 30;
                                }

                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                                tc.Content = detail.ShopAmt == decimal.Zero ? detail.SalesAmt.ToString(strAmtFormat) : DataParse.GetDecimal(detail.ShopAmt).ToString(strAmtFormat);
                                if (isPrintSrcPrice)
                                {
                                    tc.WidthPercent = isWidth ? 21 : 15;
                                }
                                else
                                {
                                    tc.WidthPercent = isWidth ? 28 : 20;
                                }

                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);
                                if (!string.IsNullOrEmpty(detail.Define5))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    tc.Content = string.Format(ticketMapContent["REMARK"].Content, detail.Define5);
                                    string[] remark = tc.Content.Split(':');
                                    tc.Content = "编码:" + remark[1];
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                }
                                else if (!string.IsNullOrEmpty(detail.Define1))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    tc.Content = "  " + detail.Define1;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                }
                            }
                            // For the "sv" trade type, lines with ItemType "S" get start time, end
                            // time and duration rows. All three borrow the TOTALDISCOUNT template
                            // style. Both blocks are guarded by whether Define2 is set.
                            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0 && detail.ItemType == "S")
                            {
                                if (!string.IsNullOrEmpty(detail.Define2))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                    tc.Content = "开始时间:" + detail.Define2;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                }
                                if (!string.IsNullOrEmpty(detail.Define2))
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                    tc.Content = "结束时间:" + detail.Define3;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);

                                    // The duration is the end time (Define3) minus the start time
                                    // (Define2), both parsed by DataParse.GetDateTime. The
                                    // resulting TimeSpan is turned into text by
                                    // HoursMinutesSeconds.
                                    DateTime differenceDate = DataParse.GetDateTime(detail.Define3);
                                    DateTime addDate = DataParse.GetDateTime(detail.Define2);
                                    DateTime dateTime = differenceDate;
                                    string message = string.Format("{0}", JsonFile<string>.HoursMinutesSeconds(dateTime.Subtract(addDate)));

                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                    tc.Content = "时长:" + message;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);

                                }
                            }
                        }
                    }

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                    curTicket.Content.Add(tc);
                    #endregion 打印商品信息

                    #region 打印小票尾
                    if (salesMaster != null)
                    {
                        //合计
                        var sumTitleTemplet = ticketMapContent["TOTALTITLE"];
                        if (sumTitleTemplet.Content.Contains("合计"))
                        {
                            sumTitleTemplet.Content = sumTitleTemplet.Content.Replace("合计", "小计");
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(sumTitleTemplet);
                        curTicket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALQTY"]);
                        // The total quantity comes from the sale header. The total amount below is
                        // recomputed from the lines instead.
                        tc.Content = salesMaster.salesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALAMT"]);
                        // Each line contributes its ShopAmt, or its SalesAmt when ShopAmt is zero.
                        // For example, lines with ShopAmt 0/SalesAmt 10 and ShopAmt 15 sum to
                        // 15.00 under "N2". This total can therefore differ from
                        // salesMaster.salesAmt, which is printed as the payable amount.
                        tc.Content = salesDetailMaster.Sum(p => p.ShopAmt == decimal.Zero ? p.SalesAmt : DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);

                        // The 优惠 row combines the full-order discount and discountAmt, and is
                        // skipped when that sum is zero. The value is shown negative and padded to
                        // 8 characters. For example, 5 becomes "   -5.00" under "N2".
                        decimal discountTotalAmt = DataParse.GetDecimal(salesMaster.fullOrderTTLDiscAmt) + DataParse.GetDecimal(salesMaster.discountAmt);
                        if (discountTotalAmt != decimal.Zero)
                        {
                            var pt = string.Empty;
                            pt = string.Format("优惠:{0}", ("-" + discountTotalAmt.ToString(strAmtFormat)).PadLeft(8));
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = pt;
                            tc.FixedMode = 4;
                            tc.TextAlign = 2;
                            curTicket.Content.Add(tc);
                        }
                        //应付
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                        curTicket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        // The payable line prints the header's salesAmt, left-padded to 8
                        // characters so the amounts line up when TextAlign 2 is applied.
                        tc.Content = "应付:" + salesMaster.salesAmt.ToString(strAmtFormat).PadLeft(8);
                        tc.FixedMode = 4;
                        tc.TextAlign = 2;
                        curTicket.Content.Add(tc);
                        //零头
                        decimal roundAmt = 0;
                        // The rounding amount is printed as an absolute value in its default
                        // decimal form, not strAmtFormat. It is hidden when zero or when
                        // SalesPrintLingTou is "1".
                        roundAmt = Math.Abs(DataParse.GetDecimal(salesMaster.roundAmt));
                        if (roundAmt != decimal.Zero)
                        {
                            var rm = string.Empty;
                            if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                            {
                                rm = string.Format("零头处理:{0}", (roundAmt.ToString()).PadLeft(8));
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                tc.Content = rm;
                                tc.FixedMode = 4;
                                tc.TextAlign = 2;
                                curTicket.Content.Add(tc);
                            }
                        }
                        //优惠
                        decimal discountAmt = DataParse.GetDecimal(salesMaster.singleTTLDiscAmt) + DataParse.GetDecimal(salesMaster.fullOrderTTLDiscAmt);
                        if (discountAmt != decimal.Zero)
                        {
                            var rt = string.Empty;
                            rt = string.Format("整单优惠:{0}", discountAmt);
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = rt;
                            tc.FixedMode = 4;
                            tc.TextAlign = 0;
                            curTicket.Content.Add(tc);
                        }

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                        curTicket.Content.Add(tc);

                        //会员
                        if (!string.IsNullOrEmpty(salesMaster.custCode))
                        {
                            var custCode = salesMaster.custCode;
                            var custCodeCfg = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                            // Any CustCodePrint setting other than "0" passes the code through
                            // GetHideCustCode with that setting.
                            if (custCodeCfg != "0" && !string.IsNullOrEmpty(custCode))
                                custCode = Common.Utils.GetHideCustCode(salesMaster.custCode, custCodeCfg);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                            tc.Content = string.Format(ticketMapContent["CUSTOMERNO"].Content, custCode);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);

                            var custName = salesMaster.custName;
                            var custNameCfg = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;
                            var custVague = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;
                            // CustNamePrint "1" masks the name with GetHideCustName. "2" runs it
                            // through the phone masking with CustVaguePrint. "0" or any other
                            // value prints it unchanged.
                            if (custNameCfg != "0")
                            {
                                if (custNameCfg == "1")
                                {
                                    custName = Common.Utils.GetHideCustName(salesMaster.custName);
                                }
                                else if (custNameCfg == "2")
                                {
                                    custName = Common.Utils.GetHideCustPhone(salesMaster.custName, custVague);
                                }
                            }

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTNAME"]);
                            tc.Content = string.Format(ticketMapContent["CUSTNAME"].Content, custName);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);

                            var custPhone = "";
                            // The phone is masked only when CustVaguePrint is not "0" and a phone
                            // exists. Otherwise it is printed as stored.
                            if (custVague != "0" && !string.IsNullOrEmpty(salesMaster.custPhone))
                            {
                                custPhone = Common.Utils.GetHideCustPhone(salesMaster.custPhone, custVague);
                            }
                            else
                            {
                                custPhone = salesMaster.custPhone;
                            }
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                            tc.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, custPhone);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                            tc.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, salesMaster.custAddr);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);

                            //会员余额
                            string custBalanceContent = string.Empty;
                            bool isPrintCustBalance = true;
                            if (salesPayMaster != null)
                            {
                                // A balance row is printed only when some payment's payCode
                                // matches ADPayCode, ignoring case. A null payment list skips this
                                // check.
                                if (salesPayMaster.FirstOrDefault(p => string.Compare(p.payCode, SysConfig.ADPayCode, true) == 0) != null)
                                {
                                    custBalanceContent = string.Format("会员余额:{0}", DataParse.GetDecimal(salesMaster.custBalance).ToString(strAmtFormat));
                                    // For a reprint of type "S", two rows replace the single
                                    // balance row. The balance before is the stored balance plus
                                    // all ADPayCode payments in salesMaster.payments, and the
                                    // balance after is the stored balance. For example, 50 left
                                    // after paying 20 prints 70.00 and 50.00. isPrintCustBalance
                                    // then stops the single row below.
                                    if (Reprint && salesType.Equals("S"))
                                    {
                                        var afterCustBalanceAmt = salesMaster.payments.FindAll(p => string.Compare(p.payCode, SysConfig.ADPayCode, true) == 0).Sum(p => p.payAmt);
                                        custBalanceContent = string.Format("消费前余额:{0}", DataParse.GetDecimal(salesMaster.custBalance + afterCustBalanceAmt).ToString(strAmtFormat));
                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                        tc.Content = custBalanceContent;
                                        tc.TextAlign = 0;
                                        tc.FixedMode = 4;
                                        tc.IsPrint = 1;
                                        curTicket.Content.Add(tc);
                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                        tc.Content = "消费后余额:" + DataParse.GetDecimal(salesMaster.custBalance).ToString(strAmtFormat);
                                        tc.IsPrint = 1;
                                        tc.TextAlign = 0;
                                        tc.FixedMode = 4;
                                        curTicket.Content.Add(tc);
                                        isPrintCustBalance = false;
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(custBalanceContent) & isPrintCustBalance)
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                tc.Content = custBalanceContent;
                                tc.FixedMode = 4;
                                tc.IsPrint = 1;
                                curTicket.Content.Add(tc);
                            }
                            //会员积分
                            if (salesMaster.tTLPointValue != 0)
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                                tc.Content = string.Format(ticketMapContent["POINT"].Content, salesMaster.tTLPointValue, salesMaster.tTLPointValue + salesMaster.beforeTTLPoint);
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                            }
                            // The header's define2 is printed through the REMARK template. The
                            // "备注" label in the part before the first ':' is replaced with
                            // "积分抵现:", and the part after that colon is appended.
                            if (!string.IsNullOrEmpty(salesMaster.define2))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.define2);
                                string[] remark = tc.Content.Split(':');
                                tc.Content = remark[0].Replace("备注", "积分抵现:") + remark[1];
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                            }
                        }
                        //销售日期
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                        tc.Content = string.Format(ticketMapContent["SALESTIME"].Content, salesMaster.salesTime);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);



                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT3"]);
                        curTicket.Content.Add(tc);
                    }
                    if (salesPayMaster != null)
                    {
                        // Payments that are not change (changeFlag 0) are grouped by payment name,
                        // and each group prints one row with its summed amount. For example, two
                        // cash payments of 10 and 5 print a single cash row of 15.
                        var listPay = salesPayMaster.FindAll(p => p.changeFlag == 0).GroupBy(p => p.payName).Select(pp => new { PayName = pp.Key, PayAmt = pp.Sum(x => x.payAmt) }).ToList();
                        salesPayMaster.FindAll(p => p.changeFlag == 1).GroupBy(p => p.payName).Select(pp => new { PayName = pp.Key, PayAmt = pp.Sum(x => x.payAmt) }).ToList();
                        listPay.ForEach(objPay =>
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                            tc.Content = string.Format(ticketMapContent["PAY"].Content, objPay.PayName, objPay.PayAmt.ToString(strAmtFormat));
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                        });

                        // A change row is printed only for a positive change amount. Its value is
                        // also appended to the form's OSDstr text.
                        if (salesMaster.changeAmt > 0)
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                            tc.Content = string.Format(ticketMapContent["CHANGE"].Content, Math.Abs(DataParse.GetDecimal(salesMaster.changeAmt)).ToString(strAmtFormat));
                            OSDstr += tc.Content + "\r\n";
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                        }
                    }
                    //备注
                    if (!string.IsNullOrEmpty(salesMaster.remark))
                    {
                        // A cancel sale (type V) whose remark is one of these two fixed texts
                        // prints no remark row. Any other non-empty remark is printed through the
                        // REMARK template.
                        if ((salesMaster.salesType == "V" && (salesMaster.remark == "现金方式充回储值卡" || salesMaster.remark == "现金方式对账-赊账退货")))
                        {

                        }
                        else 
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.remark);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                        }
                        
                    }
                    //小票条码 
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
                    // The barcode row carries the full sale number, even when the ticket number
                    // above shows only its last four characters.
                    tc.Content = salesMaster.salesNo;
                    tc.FixedMode = 4;
                    curTicket.Content.Add(tc);
                    //小票尾的标题
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
                    tc.Content = ticketMapContent["FOOTER"].Content;
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                    curTicket.Content.Add(tc);
                    #endregion 打印小票尾

                    #region 打印小票
                    ret = null;
                    // The same curTicket is sent once per copy. When DoPrint returns a non-empty
                    // string, that text is shown as a message. An empty return triggers a printer
                    // status check, and a failed check points the user to the hardware settings
                    // form. Both messages repeat for each remaining copy.
                    for (int printCount = 0; printCount < printNum; printCount++)
                    {
                        ret = Device.Printer.Printer.GetInstance().DoPrint(pd, curTicket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, PrintInvoiceURL);
                        if (!string.IsNullOrEmpty(ret))
                        {
                            DrasaRiaMessageBox.ShowMsg(ret, "提示");
                        }
                        else
                        {
                            if (!Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", new int[] { (int)OpenFormType.CustomerSystemSettingForm });
                            }
                        }
                    }
                    #endregion 打印小票
                }

            }
        }
    }
}
